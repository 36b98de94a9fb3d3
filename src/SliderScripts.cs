/*
 * Shows a random image, picks a different one on Escape and opens the matching link when clicked.
 */
using UnityEngine;

public class SliderScripts : MonoBehaviour {
	public Sprite[] img;
	public string[] link;
	int index;
	// Use this for initialization
	void Start () {
		makeNewLink();
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			makeNewLink();
		}
	}
	void OnMouseDown(){
		Application.OpenURL(link[index]);
	}
	void makeNewLink(){
		int temp;
		do {
			temp =Random.Range(0,img.Length);
		} while(temp==index && img.Length>1);
		index = temp;
		GetComponent<SpriteRenderer>().sprite = img[index];
	}
}
