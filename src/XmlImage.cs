/*
 * Shows a cross-promotion image from LoadXmlImage: isFirst picks the first or the end image and
 * store id, and Awake deactivates the object when offline or when that image or id is missing.
 * gotoLink removes it and opens the store page for the id; DestroyXmlImage only removes it.
 */
using UnityEngine;

public class XmlImage : MonoBehaviour {
	
	public SpriteRenderer myXmlImage;
	public bool isFirst;

	private TestConnect Testconnect;
	private LoadXmlImage loadXmlImage;
	
	void Awake(){
		if (isFirst) {
				loadXmlImage = GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage> ();
				Testconnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
				// Both TestConnect checks must pass; when Connected is false the next block is
				// skipped too, leaving the object inactive.
				if (!Testconnect.InternetConnect() || !Testconnect.Connected)
						gameObject.SetActive (false);
				if (Testconnect.Connected) {
						// A null or empty id counts as missing; the sprite is copied only when
						// both image and id exist.
						if (loadXmlImage.mySprite == null || loadXmlImage.GooglePlayId == string.Empty || loadXmlImage.GooglePlayId == null)
								gameObject.SetActive (false);
						else
								myXmlImage.sprite = loadXmlImage.mySprite;
				}
		} else {
			loadXmlImage = GameObject.Find ("LoadAdsApp").GetComponent<LoadXmlImage> ();
			Testconnect = GameObject.Find ("LoadAdsApp").GetComponent<TestConnect> ();
			if (!Testconnect.InternetConnect() || !Testconnect.Connected)
				gameObject.SetActive (false);
			if (Testconnect.Connected) {
				if (loadXmlImage.mySpriteEnd == null || loadXmlImage.GooglePlayIdEnd == string.Empty || loadXmlImage.GooglePlayIdEnd == null)
					gameObject.SetActive (false);
				else
					myXmlImage.sprite = loadXmlImage.mySpriteEnd;
			}
				}
	}
	
	void gotoLink(){
		if (isFirst) {
						if (loadXmlImage.mySprite != null || loadXmlImage.GooglePlayId != string.Empty || loadXmlImage.GooglePlayId != null){
								Destroy (this.gameObject);
								// Destroy takes effect at the end of the frame, so OpenURL still
								// runs.
								Application.OpenURL ("market://details?id=" + loadXmlImage.GooglePlayId);
						}
		}else{
			if (loadXmlImage.mySpriteEnd != null || loadXmlImage.GooglePlayIdEnd != string.Empty || loadXmlImage.GooglePlayIdEnd != null){
				Destroy (this.gameObject);
				Application.OpenURL ("market://details?id=" + loadXmlImage.GooglePlayIdEnd);
			}
				}
	}
	
	void DestroyXmlImage(){
		Destroy (this.gameObject);
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
