/*
 * Moves this sprite to a new sorting layer and order when its trigger touches the target, which is
 * taken from DragItemToTarget or set by hand.
 */
using UnityEngine;

public class UpdateMyLayerOnTarget : MonoBehaviour {
	public Collider2D target;
	public string newLayer;
	public int newSort;
	Collider2D myTarget;
	public bool useFromDrag =true;
	// Use this for initialization
	void Start () {
		if(useFromDrag==true){
			myTarget = GetComponent<DragItemToTarget>().target;
		}else{
			myTarget =target;
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnTriggerEnter2D(Collider2D other){
		if (other.Equals (myTarget)) {
						SpriteRenderer temp =GetComponent<SpriteRenderer> ();
						temp.sortingLayerName=newLayer;
						temp.sortingOrder=newSort;
				}
	}
}
