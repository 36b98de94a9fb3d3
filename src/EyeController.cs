using UnityEngine;

public class EyeController : MonoBehaviour {
	Vector3 center;
	// Use this for initialization
	void Start () {
		center = transform.localPosition ;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 trackPoint = Camera.main.ScreenToWorldPoint(Input.mousePosition) ;
		trackPoint.z=0;
		Vector3 target = trackPoint -center;
		target /= target.magnitude;
		target *= 0.03f;
		transform.localPosition = center + target;
	}
}
