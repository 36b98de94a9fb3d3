/*
 * Lets the player drag a sprite and, when it is released off a goal, slides it back to its start
 * position at speedMoveBack units per second. OnMouseDown records the offset between pointer and
 * object, OnMouseDrag follows the pointer unless onGoal is set, and OnMouseUp records the drop
 * point and bounds and starts the return in Update. Other components read the drop data and touch
 * state, and can move the home point through setStartPoint or ReUpdate.
 */
using UnityEngine;

public class Drag : MonoBehaviour {

	public bool onGoal, colJustInDrop;
	public float speedMoveBack=10f;
	private Vector3 screenPoint;
	private Vector3 offset,thingStartPosition;
	private bool onMove;
	private bool onTouch;
	private Vector3 dropPotision;
	private Bounds dropBounds;
	private int tempSortLayer;

	// Use this for initialization
	void Start () {
		thingStartPosition =transform.localPosition ;
		dropBounds=gameObject.collider2D.bounds;
		dropPotision = transform.position;
	}
	public void setStartPoint(Vector3 x){
		thingStartPosition = x;
	}
	public bool checkThingInAction(){
		// True once the item is more than 2 units from its home point in local space.
		if(Vector3.Distance (transform.localPosition,thingStartPosition)>2f){
			return true;
		}
		return false;
	}
	bool checkDestroy(){
		// Within 0.2 units the item snaps home, re-enables its collider and stops moving back.
		if(Vector3.Distance(transform.localPosition,thingStartPosition)<0.2f){
			return true;
		}
		return false;
	}
	// Update is called once per frame
	void Update () {
			if(onMove==true){
			if(onGoal==false){
				transform.localPosition=Vector3.MoveTowards(transform.localPosition
				                                            ,thingStartPosition,speedMoveBack*Time.deltaTime);
			
			}
			if(checkDestroy()){
					transform.localPosition=thingStartPosition;
								if(collider2D!=null){
									collider2D.enabled=true;
				}
							onMove=false;
			
			}

		}
								
	}
	public void SelfD(){
		onMove = false;
		onGoal = false;
		this.transform.localPosition = thingStartPosition;
	}
	void OnMouseDown(){
		if(enabled==false){
			return;
		}
		onTouch = true;
		onMove = false;
		// screenPoint is never set, so its z is 0 here; the offset keeps the grabbed spot under
		// the pointer.
		offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
		if(colJustInDrop==true){
			collider2D.enabled=false;
		}



	}
	
	void OnMouseDrag(){
		if(enabled==false){
			return;
		}
		onTouch=true;
		if(onGoal==false){
			onMove=false;
			Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);

			Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
			transform.position = curPosition;
		}else{
			onMove=false;
		}
	}
	
	void OnMouseUp(){
		dropPotision=transform.position;
		if(enabled==false){
			return;
		}
		dropBounds=gameObject.collider2D.bounds;
		if(collider2D!=null){
			collider2D.enabled=false;
		}
		if(colJustInDrop==true){
			// With colJustInDrop the collider stays enabled for 0.1 s so a trigger at the drop
			// spot can fire before EndWait turns it off and starts the return.
			Invoke ("EndWait",0.1f);
			if(collider2D!=null){
				collider2D.enabled=true;
			}
		}else{
			onTouch=false;
			onMove=true;
		}
	}
	void EndWait(){
		if(collider2D!=null){
			collider2D.enabled=false;
		}
		onTouch=false;
		onMove=true;
	}
	public bool isOnTouch(){
		return onTouch;
	}
	public Bounds getDropBounds(){
		return dropBounds;
	}
	public Vector3 getDropPotision(){
		return dropPotision;
	}
	public void Reset(){
		transform.localPosition=thingStartPosition;
		onGoal=false;
		onTouch=false;
		onMove=false;
	}
	public void ReUpdate(){
		thingStartPosition = transform.localPosition;
		onGoal = false;
		onTouch = false;
		onMove = false;
	}
	public Vector3 getStartPos(){
		return thingStartPosition;
	}
}
