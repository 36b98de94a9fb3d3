using UnityEngine;

public class OpenUrl : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		Application.OpenURL(GameManager.myURL);
	}
}
