/*
 * Fifty clicks on this object spawn the win effect at it, erase all PlayerPrefs and restart the
 * count.
 */
using UnityEngine;

public class Trick : MonoBehaviour {

	public GameObject winEffect;
	int count;

	// Use this for initialization
	void Start () {
		count = 0;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		count++;
		if (count >= 50) {
			count=0;
			Instantiate(winEffect,transform.position,Quaternion.identity);
			PlayerPrefs.DeleteAll();
				}
	}
}
