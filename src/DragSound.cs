using UnityEngine;

public class DragSound : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(audio!=null){
			audio.Play();
		}
	}
	void OnMouseDrag(){
		
	}
	void OnMouseUp(){
		if(audio!=null){
			audio.Stop();
		}
	}
}
