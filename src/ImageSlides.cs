/*
 * Shows one of the first five pics at random, switches to a different one on Escape, and opens the
 * matching url when clicked.
 */
using UnityEngine;

public class ImageSlides : MonoBehaviour {
	public Sprite[] pics;
	public string[] url;
	int index;
	// Use this for initialization
	void Start () {
		index = Random.Range(0,5);
		GetComponent<SpriteRenderer>().sprite = pics[index];
	}
	
	// Update is called once per frame
	void Update () {
		if(Input.GetKeyDown(KeyCode.Escape)){
			// Draws until the index differs from the current one.
			while (true) {
				int newIndex = Random.Range(0,5);
				if(newIndex!=index){
					index=newIndex;
					break;
				}
			}
			GetComponent<SpriteRenderer>().sprite = pics[index];
		}
	}
	void OnMouseDown(){
		Application.OpenURL(url[index]);
	}
}
