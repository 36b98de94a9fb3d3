/*
 * Starts a wash on click once the machine is active, holds clothes and detergent and is not
 * already running: for ten seconds it spins and shakes the door's children and plays audio, then
 * opens the door, and a second later sends each StoreFull back and closes it.
 */
using UnityEngine;

public class PlayMayGiat : MonoBehaviour {

	public SpriteRenderer viewOnOFF;
	public Sprite Ons;
	public Sprite OFFs;

	public GameObject myDoor;
	public GameObject MyHint;

	Animator myAni;

	// Use this for initialization
	void Start () {
		myAni = myDoor.GetComponent<Animator> ();
		MyHint.SetActive (false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		Debug.Log ("CLCIK PLAY");
		if (!MayGiat.isActive) {
			Debug.Log ("MAY GIAT NOT ACTIVE");
			return;
		}
		if (MayGiat.store == MayGiat.STORE.NOP) {
			Debug.Log ("MAY GIAT HAVE NO THING");
			return;
		}
		if (!MayGiat.hasClothers) {
			Debug.Log ("MAY GIAT NOT CLOTHERs");
			return;
		}
		if (!MayGiat.hasXP) {
			Debug.Log ("MAY GIAT NOT XP");
			return;
				}
		if (!MayGiat.isRuning) {
			if(MyHint.activeSelf)
				MyHint.SetActive(false);
			MayGiat.isRuning = true;
			viewOnOFF.sprite = Ons;
			foreach (Transform t in myDoor.transform) {
					// 20000 degrees in ten seconds is about 55 full turns, so the load visibly
					// spins.
					iTween.RotateTo(t.gameObject,iTween.Hash("rotation", new Vector3(0,0,20000f),"time",10));
					iTween.ShakePosition(t.gameObject,iTween.Hash("amount", Vector3.one/10,"time",10));
				}
			audio.Play();
			Invoke("StopMachine",10f);
				}
	}

	void StopMachine(){
		audio.Stop ();
		viewOnOFF.sprite = OFFs;
		myAni.SetInteger ("stage", 1);
		Invoke ("StopMachine2", 1f);
	}

	void StopMachine2(){
		foreach (Transform t in myDoor.transform) {
			// Children without StoreFull are skipped; Back2Start resets the shared flags and
			// counts one finished wash.
			StoreFull sf = t.gameObject.GetComponent<StoreFull>();
			if(sf!=null)
				sf.Back2Start();
				}
		myAni.SetInteger ("stage", -1);
	}
}
