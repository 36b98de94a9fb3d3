/*
 * Once this object has no children left, after two seconds store moves to ts and MG to tmg over
 * one second, only once.
 */
using UnityEngine;

public class StoreDone : MonoBehaviour {

	public GameObject store;
	public GameObject MG;
	public Transform ts;
	public Transform tmg;

	bool isDone;

	// Use this for initialization
	void Start () {
		isDone = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (isDone)
			return;
		if (transform.childCount <= 0) {
			isDone = true;
			iTween.MoveTo(store,iTween.Hash("position",ts,"time",1,"delay",2));
			iTween.MoveTo(MG,iTween.Hash("position",tmg,"time",1,"delay",2));
				}
	}
}
