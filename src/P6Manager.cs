/*
 * Waits until every hint object is deactivated, then moves stores to correctPos over two seconds,
 * once; an empty hints array finishes on the first frame.
 */
using UnityEngine;

public class P6Manager : MonoBehaviour {

	public GameObject[] hints;
	public GameObject stores;
	public Transform correctPos;
	
	bool isDone;

	// Use this for initialization
	void Start () {
		isDone = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!isDone && checkDone ()) {
			isDone = true;
			iTween.MoveTo(stores,correctPos.position,2f);
			}
	}

	bool checkDone(){
		foreach (GameObject h in hints) {
			if(h.activeSelf)
				return false;
				}
		return true;

	}
}
