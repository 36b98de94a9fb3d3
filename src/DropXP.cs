/*
 * A detergent item: dropped onto DropXP while the machine holds its matching store, it hides its
 * children, opens the lid, holds the drag and plays targetAni for four seconds; Done then restores
 * the lid and children, sets MayGiat.hasXP and shows the play hint.
 */
using UnityEngine;

public class DropXP : MonoBehaviour {

	public MayGiat.STORE myStore;
	public GameObject myHint;
	public GameObject ButtonPlayHint;
	public SpriteRenderer openSR;
	public Sprite openS;
	public Sprite closeS;
	public Animator targetAni;

	Drag myDrag;

	bool isDone;

	// Use this for initialization
	void Start () {
		targetAni.enabled=false;
		targetAni.gameObject.SetActive (false);
		myDrag = GetComponent<Drag> ();
		ButtonPlayHint.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if (isDone)
			return;
		if (other.name == "DropXP") {
						Debug.Log ("NOW:" + MayGiat.store);
						// A mismatch does nothing and leaves isDone false, so a later drop can
						// still succeed.
						if (MayGiat.store == myStore) {
								foreach (Transform t in transform) {
										t.gameObject.SetActive (false);
								}
								openSR.sprite = openS;
								myHint.SetActive (false);
								Debug.Log ("RUN");	
								myDrag.onGoal = true;		
								targetAni.gameObject.SetActive (true);							
								targetAni.enabled = true;
								Invoke ("Done", 4f);
								isDone = true;
						}
				}
	}

	void Done(){
		openSR.sprite = closeS;
		targetAni.gameObject.SetActive (false);
		myDrag.onGoal = false;
		MayGiat.hasXP = true;
		ButtonPlayHint.SetActive (true);
		foreach (Transform t in transform) {
			t.gameObject.SetActive (true);
		}
	}
}
