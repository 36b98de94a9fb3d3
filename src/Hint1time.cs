using UnityEngine;

public class Hint1time : MonoBehaviour {
	public GameObject MyHint;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		MyHint.SetActive(false);
		Destroy(this);
	}
}
