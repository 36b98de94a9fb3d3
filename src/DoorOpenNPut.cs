/*
 * Each click toggles the door between its open and closed sprite, enables the drop collider only
 * while open, and hides the hint from the first click on.
 */
using UnityEngine;

public class DoorOpenNPut : MonoBehaviour {

	public Collider2D myDroper;

	public Sprite openS;
	public Sprite CloseS;

	public AudioClip openSound;
	public GameObject myHint;
	SpriteRenderer sr;

	bool isOpen;

	// Use this for initialization
	void Start () {
		sr = GetComponent<SpriteRenderer>();
		isOpen = false;
		myDroper.enabled = false;
		myHint.SetActive(true);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		Debug.Log("Kick me");
		if (openSound != null) {
						AudioSource.PlayClipAtPoint(openSound, Vector3.zero);		
				}
		// The state is read from the current sprite, not isOpen, so a door showing any other
		// sprite opens first.
		if (sr.sprite != openS) {
			sr.sprite = openS;
			isOpen = true;
			myDroper.enabled = true;
				} else {
			sr.sprite = CloseS;
			isOpen = false;
			myDroper.enabled= false;
				}

		if (myHint != null)
						myHint.SetActive (false);
	}
}
