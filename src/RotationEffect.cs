using UnityEngine;

public class RotationEffect : MonoBehaviour {
	Vector3 startRotation;
	public Vector3 targetRotation;
	public float time,delay;
	public iTween.LoopType loopType;
	public iTween.EaseType easetype;
	// Use this for initialization
	void Start () {
		iTween.RotateTo(gameObject,iTween.Hash("rotation",targetRotation,"time",time,"delay",delay,
		                                       "looptype",loopType,"easetype",easetype));

	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
