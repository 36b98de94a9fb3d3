using UnityEngine;

public class EyeController : MonoBehaviour {
	Vector3 center;
	// Use this for initialization
	void Start () {
		center = transform.localPosition ;
	}
	
	// Update is called once per frame
	void Update () {
		Vector3 tracspoint = Camera.main.ScreenToWorldPoint(Input.mousePosition) ;
		tracspoint.z=0;
		Vector3 target = tracspoint -center;
		target /= target.magnitude;
		target *= 0.03f;
		transform.localPosition = center + target;
	}
}
