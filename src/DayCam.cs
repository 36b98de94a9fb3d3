/*
 * Lets the player drag this item inside a small box until it touches the object named back; it
 * then snaps into place, activates the machine and moves store to ts, after which every StoreFull
 * records its new start position and the next hint appears.
 */
using UnityEngine;

public class DayCam : MonoBehaviour {
	//the Store
	public GameObject store;
	public Transform ts;

	public GameObject myHint;
	public GameObject nextHint;
	public AudioClip au;

	bool onTouch;
	bool onMove;
	bool onGoal;
	bool onDone;

	Vector3 offset;

	// Use this for initialization
	void Start () {
		myHint.SetActive (true);
		nextHint.SetActive (false);
		onDone = false;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if (!enabled)
			return;
		onTouch = true;
		onMove = false;
		// The offset keeps the grab point under the cursor instead of jumping the item's centre to
		// it.
		offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
	}

	void OnMouseDrag(){
		if (!enabled)
			return;

		onTouch = true;
		if (!onGoal) {
			onMove = false;
			var cursorPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
			var cursorPosition = Camera.main.ScreenToWorldPoint(cursorPoint)+offset;

			// Confines the item to x from 1 to 1.7 and y from -0.8 to 1 in world units.
			cursorPosition.x = Mathf.Clamp(cursorPosition.x,1f,1.7f);
			cursorPosition.y = Mathf.Clamp(cursorPosition.y,-0.8f,1f);

			transform.position = cursorPosition;
				} else {
				
					onMove=false;
				}
	}
	
	void OnMouseUp(){
		if (!enabled)
			return;
		onTouch = false;
		onMove = true;
	}

	void OnTriggerEnter2D(Collider2D other){
		if (onDone)
			return;
		if (other.name == "back") {
			if( au != null){
				AudioSource.PlayClipAtPoint(au,Vector3.zero);
			}
			onDone = true;
			// onGoal stops further dragging; onDone makes this trigger act only once.
			onGoal = true;
			transform.localPosition = new Vector3 (-1.38f,-0.37f,0f);
			iTween.MoveTo(store,iTween.Hash("position",ts,"time",1,"delay",1,"oncomplete","onEnd","oncompletetarget",this.gameObject));
			MayGiat.isActive = true;
			myHint.SetActive(false);
				}
	}

	public void onEnd(){
		// Runs when the move ends, so start positions are taken at store's new place, where
		// Back2Start later returns the clothes.
		foreach (StoreFull s in FindObjectsOfType (typeof(StoreFull))) {
			s.UpdateStartPos();
				}
		nextHint.SetActive (true);
	}
}
