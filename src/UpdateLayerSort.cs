/*
 * When this item touches the target cached from its DragItemToTarget, half a second later it moves
 * to the ClotherUp layer, ordered by x like P5Manager's initial sort.
 */
using UnityEngine;

public class UpdateLayerSort : MonoBehaviour {

	DragItemToTarget drag;
	Collider2D myTarget;

	// Use this for initialization
	void Start () {
		drag = GetComponent<DragItemToTarget>();
		myTarget = drag.target;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D other){
		if (other.Equals(myTarget)) {
			Invoke("UpdateLayer",0.5f);
		}
	}

	void UpdateLayer(){
		SpriteRenderer s = GetComponent<SpriteRenderer>();
		s.sortingLayerName="ClotherUp";
		s.sortingOrder = (int)(transform.position.x*100);
	}
}
