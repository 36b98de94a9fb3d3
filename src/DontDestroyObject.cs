using UnityEngine;

public class DontDestroyObject : MonoBehaviour {


	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
    void Awake() {
        DontDestroyOnLoad(this);
    }
}
