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
			while (true) {
				int tempRandowmorder = Random.Range(0,5);
				if(tempRandowmorder!=index){
					index=tempRandowmorder;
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
