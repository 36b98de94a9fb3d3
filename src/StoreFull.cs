/*
 * Clothes that, dropped into the open door, snap to its centre at 0.6 scale, become its child and
 * set MayGiat.store and hasClothers; after the wash Back2Start returns them home and ends their
 * part.
 */
using UnityEngine;

public class StoreFull : MonoBehaviour {

	public MayGiat.STORE myStore;

	public Animator door;

	bool isDone;
	Drag drag;
	Vector3 startPos;

	// Use this for initialization
	void Start () {
		startPos = transform.position;
		drag = GetComponent<Drag> ();
	}
	
	// Update is called once per frame
	void Update () {
		if (isDone)
			return;
		// Dragging follows MayGiat.isActive until Back2Start sets isDone, after which the enabled
		// state is left as it is.
		if (!MayGiat.isActive) {
			if(drag.enabled)
				drag.enabled=false;
				} else{
				if(!drag.enabled)
					drag.enabled=true;
				}
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.tag == "Door" && MayGiat.isOpen && drag != null) {

			drag.onGoal = true;
			transform.position = other.bounds.center;
			transform.localScale = new Vector3(0.6f,0.6f,1f);
			transform.parent = other.transform;
			MayGiat.store = myStore;
			door.SetInteger("stage",-1);
			other.GetComponent<HintDoor>().showHint();
			MayGiat.isOpen = false;
			MayGiat.hasClothers = true;
				}
	}

	public void UpdateStartPos(){
		startPos = transform.position;
	}

	public void Back2Start(){
		isDone = true;
		transform.parent = null;
		transform.localScale = new Vector3 (1f,1f,1f);
		transform.position = startPos;
		// With the collider off the item cannot re-enter the door, so it counts toward numDone
		// once.
		collider2D.enabled = false;
		MayGiat.hasXP = false;
		MayGiat.hasClothers = false;
		MayGiat.isRuning = false;
		MayGiat.isOpen = false;
		MayGiat.store = MayGiat.STORE.NOP;
		MayGiat.numDone++;
	}
}
