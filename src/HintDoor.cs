/*
 * showHint, called by StoreFull when clothes land in the door, swaps the door hint for the
 * detergent hint matching MayGiat.store; with NOP both stay hidden.
 */
using UnityEngine;

public class HintDoor : MonoBehaviour {

	public GameObject myHint;

	public GameObject XPColorHint;
	public GameObject XPWhileHint;
	
	// Use this for initialization
	void Start () {
		XPColorHint.SetActive (false);
		XPWhileHint.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void showHint(){
		myHint.SetActive (false);
		if (MayGiat.store == MayGiat.STORE.COLOR)
			XPColorHint.SetActive (true);
		if (MayGiat.store == MayGiat.STORE.WHILE)
			XPWhileHint.SetActive (true);
	}
}
