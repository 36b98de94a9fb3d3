using UnityEngine;

public class PlaySoundOnClick : MonoBehaviour {
	public AudioClip sound;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		AudioSource.PlayClipAtPoint(sound, transform.position);
	}
}
