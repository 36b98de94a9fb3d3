/*
 * Starts the object at startPoint and tweens it back to where it was placed. Awake saves that spot
 * before overwriting it, and when the move ends a Drag on the object takes the spot as its home.
 */
using UnityEngine;

public class MoveToMeEffect : MonoBehaviour {
	public Transform startPoint;
	Vector3 endPoint;
	public iTween.EaseType easetype;
	public float time,delay;
	void Awake () {
		endPoint = transform.position;
		transform.position = startPoint.position;
	}
	
	// Use this for initialization
	void Start () {
		iTween.MoveTo(gameObject,iTween.Hash("position",endPoint,"easetype",easetype,
		                                     "time",time,"delay",delay,"oncomplete","onC"));
	}
	void onC(){
		Drag drag =GetComponent<Drag>();
		if(drag!=null){
			drag.setStartPoint(transform.localPosition);
		}
	}

	// Update is called once per frame
	void Update () {
	
	}
}
