/*
 * Toggles game sound by switching AudioListener volume between 1 and 0, saving the choice under
 * the PlayerPrefs key Sound and showing the matching sprite. Start also restarts the GameManager's
 * music if it is not playing.
 */
using UnityEngine;

public class SoundButtonScript : MonoBehaviour {
	GameManager _gm;
	public Sprite[] next;
	SpriteRenderer render;
	const int SOUND_ON = 0;
	const int SOUND_OFF= 1;
	// Use this for initialization
	void Start () {
		_gm = FindObjectOfType<GameManager>();
		if(_gm!=null && _gm.audio.isPlaying==false){
			_gm.audio.enabled=true;
			_gm.audio.Play();
		}
		render = GetComponent<SpriteRenderer>();
		if(PlayerPrefs.GetInt("Sound")==SOUND_ON){
			TurnOnSound();
		}else{
			TurnOffSound();
		}
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		// The current sprite stands for the state, so it decides which way to toggle.
		if(render.sprite.Equals(next[SOUND_ON])){
			TurnOffSound();
		}else{
			TurnOnSound();
		}
	}
	void TurnOnSound(){
		PlayerPrefs.SetInt("Sound",SOUND_ON);
		render.sprite=next[SOUND_ON];
		AudioListener.volume =1;
	}
	void TurnOffSound(){
		PlayerPrefs.SetInt("Sound",SOUND_OFF);
		render.sprite=next[SOUND_OFF];
		AudioListener.volume =0;
	}
}
