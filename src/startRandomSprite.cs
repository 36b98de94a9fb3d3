/*
 * RandomSprite replaces the SpriteRenderer's sprite with a random entry of s; an empty s throws.
 */
using UnityEngine;

public class startRandomSprite : MonoBehaviour {

	public Sprite[] s;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void RandomSprite(){
		Debug.Log ("SHOW");
		GetComponent<SpriteRenderer> ().sprite = s [Random.Range (0,s.Length)];
	}
}
