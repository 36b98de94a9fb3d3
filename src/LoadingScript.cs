/*
 * Runs a seven-second loading screen. Each second the sprite is recropped to a taller slice of the
 * original, and the interstitial is shown at second five. After that it loads the scene named in
 * GameManager.nextLevelname, or scene 0.
 */
using UnityEngine;
using System.Collections;

public class LoadingScript : MonoBehaviour {
    Sprite fullSprite;
    SpriteRenderer sr;
    int TimeToLoad = 7;
	// Use this for initialization
	void Start () {
        GameManager.HideBanner();
        sr = GetComponent<SpriteRenderer>();
        fullSprite = sr.sprite;
        StartCoroutine(CallTimeCount());
    }
	
	// Update is called once per frame
	void Update () {
	
	}
    public  IEnumerator CallTimeCount() {
        for (int i = 1; i <= TimeToLoad; i++) {
            Debug.Log(i+" s");
            yield return new WaitForSeconds(1);
            // The height fraction grows by 1/7 each second: at i = 3 the sprite keeps the bottom
            // 3/7 of its rect.
            sr.sprite = SpriteCutter.Cut(  fullSprite , 1 , i * (1.0f / TimeToLoad), new Vector2(0, 0));
            if (i==5) {
               GameManager.ShowInterStitial();
            }
        }
        Debug.Log("LOAD DONE");
        if (GameManager.nextLevelname != null)
        {
            Application.LoadLevel(GameManager.nextLevelname);
        }
        else
        {
            Application.LoadLevel(0);
        }
    } 
    public void showInterStitial() {
        GameManager.ShowInterStitial();
        Invoke("NextScene",0.02f);
    }
    public void NextScene() {
        Application.LoadLevel(GameManager.nextLevelname);
    }
    void OnDestroy() { GameManager.ShowBanner(); }
}
