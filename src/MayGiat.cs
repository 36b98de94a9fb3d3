/*
 * Holds the washing level's shared static state, which the door, clothes, detergent and play
 * button scripts read and set; Start resets it, and two finished washes show the win effect and
 * next button.
 */
using UnityEngine;

public class MayGiat : MonoBehaviour {

	public enum STORE{
		NOP,
		WHILE,
		COLOR
	}

	public static bool isOpen;
	public static bool hasClothers;
	public static bool hasXP;
	public static bool isActive=false;
	public static bool isRuning;
	public static int numDone;

	public GameObject effectWin;

	public static STORE store;
	public GameObject nextBtn;

	bool isDone;

	// Use this for initialization
	void Start () {
		numDone = 0;
		isOpen = false;
		isActive = false;
		hasClothers = false;
		hasXP = false;
		isRuning = false;
		store = STORE.NOP;
		isDone = false;
	}
	
	// Update is called once per frame
	void Update () {
		if (!isDone && numDone >= 2) {
				
						// This reschedules every frame until ActiveBtn runs; its isDone check
						// makes the later calls do nothing.
						Invoke("ActiveBtn",2f);
				}
	}

	void ActiveBtn(){
		if (!isDone) {
						isDone = true;
						Debug.Log ("WIN");
						Instantiate(effectWin,nextBtn.transform.position,Quaternion.identity);
						nextBtn.SetActive(true);
				}
	}
}
