/*
 * Keeps the machine inactive until this object has no children left, then one second later sets
 * MayGiat.isActive and shows the next hint.
 */
using UnityEngine;

public class ActiveMayGiat : MonoBehaviour {

	public GameObject nextHint;

	bool done;

	// Use this for initialization
	void Start () {
		nextHint.SetActive (false);
		MayGiat.isActive = false;
		done = false;
	}
	
	// Update is called once per frame
	void Update () {

		if (done)
			return;
		if (transform.childCount <= 0) {
						done= true;
						Invoke("NextStep",1f);
		}
	
	}

	void NextStep(){
		MayGiat.isActive = true;
		nextHint.SetActive (true);
	}
}
