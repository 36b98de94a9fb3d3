/*
 * Opens the shared privacy link in the browser when this object is clicked.
 */
using UnityEngine;

public class OpenURLOnTerm : MonoBehaviour {

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
		
	void OnMouseDown(){
		Application.OpenURL (TermMaker.TermLink);
	}
}
