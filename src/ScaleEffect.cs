using UnityEngine;

public class ScaleEffect : MonoBehaviour {
	Vector3 startScale;
	public Vector3 targetScale;
	public float time,delay;
	public iTween.LoopType loopType;
	public iTween.EaseType easetype;
	// Use this for initialization
	void Awake () {
		startScale=transform.localScale;
	}
	void Start () {
		iTween.ScaleTo(gameObject,iTween.Hash("scale",targetScale,"time",time,"delay",delay,
		                                      "looptype",loopType,"easetype",easetype));
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
