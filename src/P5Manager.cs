/*
 * Drives the hanger level: at start every C-tagged clothing sprite is layered by its x position,
 * and once every checker slot has no children left the level is won, the win effect and next
 * button appear, and on the final level with a connection the banner is hidden and both menus
 * shown.
 */
using UnityEngine;

public class P5Manager : MonoBehaviour {

	public bool isEnd;
	public GameObject menu1;
	public GameObject menu2;
	TestConnect Connect;

	GameObject[] temps;

	public Transform[] checker;
	public GameObject WinEffect;
	public GameObject nextBtn;

	bool isDone = false;

	bool showEndOnce = true;

	// Use this for initialization
	void Start () {
	
		temps = GameObject.FindGameObjectsWithTag ("C");
		foreach (GameObject g in temps) {
			SpriteRenderer s = g.GetComponent<SpriteRenderer>();
			s.sortingLayerName = "Clother";
			// An x of 1.25 gives sortingOrder 125, so items further right draw on top.
			s.sortingOrder = (int)(g.transform.position.x*100);
		}
	}
	
	// Update is called once per frame
	void Update () {
		if (isDone)
			return;
		if( checkDone() ){
			isDone = true;
			Instantiate(WinEffect,nextBtn.transform.position,Quaternion.identity);
			nextBtn.SetActive(true);

			if(isEnd){
				Debug.Log("aaa");
				if(showEndOnce){
					showEndOnce=false;
					Connect = GameObject.Find("LoadAdsApp").GetComponent<TestConnect>();
					if(Connect.Connected){
						GameManager.HideBanner();
						GameObject.Find("CamLanscape").GetComponent<FullScreen>().EnableBanner = false;

						menu1.SetActive (true);
						menu2.SetActive(true);
					}
				}
			}
			
		}
	}

	bool checkDone(){
		foreach (Transform t in checker) {
			if( t.childCount >0)
				return false;
		}
		
		return true;
	}
}
