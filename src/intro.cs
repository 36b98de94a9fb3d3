/*
 * Plays the attached AudioSource one and a half seconds after the scene starts.
 */
using UnityEngine;

public class intro : MonoBehaviour {

	// Use this for initialization
	void Start () {
		GetComponent<AudioSource>().PlayDelayed( 1.5f );
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
