/*
 * Shows a hint object at the drag target while the item is held and hides it on release or when
 * the item touches the target. The target comes from DragItemToTarget or a manual collider, and
 * the hint is spawned hidden in Start.
 */
using UnityEngine;

public class ShowHint : MonoBehaviour {
	public bool getFromDrag;
	public Collider2D manualTarget;
	public GameObject HintSample;
	GameObject myHint;
	Collider2D targetTemp;
	bool canShow;
	bool firstTime = true;

	// Use this for initialization
	void Start () {
		if(getFromDrag==true){
			targetTemp = GetComponent<DragItemToTarget>().target;
		}else{
			targetTemp = manualTarget;
		}
			myHint = (GameObject)Instantiate(HintSample,targetTemp.transform.position,Quaternion.identity);
			myHint.SetActive(false);
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(enabled == false){
			return;
		}
		canShow = true;
		if(firstTime==true){
			doShowHint();
			firstTime=false;
		}else{
			// Later presses defer the show through Invoke with zero delay instead of showing at
			// once.
			Invoke ("doShowHint",0);
		}
	
	}
	void OnMouseUp(){
		if(enabled == false){
			return;
		}
		myHint.SetActive(false);
		canShow = false;
	}
	void doShowHint(){
		if(canShow == true && myHint.activeSelf == false){
				myHint.SetActive(true);
		}
	}
	void OnTriggerEnter2D(Collider2D other){
		if(enabled==false){
			return;
		}
		if(other.Equals(targetTemp)){
			canShow = false;
			myHint.SetActive(false);
		}
	}
}
