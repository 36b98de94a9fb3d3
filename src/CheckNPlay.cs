/*
 * Waits until this object has no children, then spawns the optional effect at the animator's
 * object, or at myO when no animator is set. Three seconds later it either sets the animator's
 * stage to 1 or tweens myO to newPos.
 */
using UnityEngine;
// use for change animator w/ event
public class CheckNPlay : MonoBehaviour {
	public Animator myAni;
	public GameObject myO;
	public Transform newPos;
	public GameObject effect;
	bool isDone;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		if(isDone==true){
			return;
		}
		if(transform.childCount<=0){
			if(myAni!=null){
				if(effect!=null){
					Instantiate(effect,myAni.transform.position,Quaternion.identity);
				}
			}else{
				if(effect!=null){
					Instantiate(effect,myO.transform.position,Quaternion.identity);
				}
			}
				Invoke ("NextSt",3f);
				// Latches so the effect and the delayed call fire only once.
				isDone=true;
			}
	}
	void NextSt(){
		if(myAni!=null){
			myAni.SetInteger("stage",1);
						Destroy(this);
		}else{
			Debug.Log("Move"+myO.name);
			if(myO.activeSelf==false){
				myO.SetActive(true);
			}
			iTween.MoveTo (myO,iTween.Hash("position",newPos.position,"time",1,"oncomplete","ReUpdate"));
		}
		}
	void OnE(){
		Drag temp = myO.GetComponent<Drag>();
		if(temp!=null){
			temp.setStartPoint(myO.transform.localPosition);
		}
		Destroy(this);
	}
}
