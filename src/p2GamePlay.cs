/*
 * Runs the bubble round: spawns a sample each second, shows the static score that Ten increments,
 * and at 50 freezes play and shows the win effect and next button three seconds later.
 */
using UnityEngine;
using UnityEngine.UI;

public class p2GamePlay : MonoBehaviour {

	public GameObject sample;
	public GameObject Effect;
	public GameObject nextBtn;
	public Text scoreText;
	[HideInInspector]
	public static int score;

	public static bool isDone = false;

	// Use this for initialization
	void Start () {
		isDone = false;
		InvokeRepeating ("Spawn", 0f, 1f);
		score = 0;
	}
	
	// Update is called once per frame
	void Update () {
		if (isDone)
			return;
		if (score >= 50) {
			// Caps the shown total at 50; isDone then stops Update, so Win is scheduled once.
			score = 50;
			isDone = true;
			Invoke("Win",3f);
		}
		scoreText.text = string.Empty+score;
	}

	void Win(){
		if( nextBtn!=null){
			Instantiate(Effect,nextBtn.transform.position,Quaternion.identity);
			nextBtn.SetActive(true);
		}
	}

	void Spawn(){
		if (isDone)
			return;
		Instantiate(sample,new Vector3(0,-4f,0),Quaternion.identity);
	}
}
