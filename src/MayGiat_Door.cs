/*
 * A click opens or closes the machine door through the Animator's stage value and MayGiat.isOpen,
 * only while the machine is active and still empty.
 */
using UnityEngine;

public class MayGiat_Door : MonoBehaviour {

	Animator ani;
	SpriteRenderer sr;

	// Use this for initialization
	void Start () {
		ani = GetComponent<Animator> ();
		sr = GetComponent<SpriteRenderer> ();
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnMouseDown(){
		if (!MayGiat.isActive)
			return;
		if (MayGiat.store != MayGiat.STORE.NOP)
						return;
		sr.sortingLayerName = "Frondground";
		if (ani.GetInteger ("stage") != 1) {
				ani.SetInteger("stage",1);
				MayGiat.isOpen = true;
				} else {
				ani.SetInteger("stage",-1);
						MayGiat.isOpen = false;
		}
	}
}
