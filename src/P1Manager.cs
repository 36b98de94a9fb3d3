using UnityEngine;

public class P1Manager : MonoBehaviour
{
    public Transform Checker;
    public GameObject nextBtn;

    public GameObject WinEffect;
    bool isDone ;
	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if ( isDone ==false && Checker.childCount <=0)
        {
            isDone = true;
            nextBtn.SetActive(true);
            Instantiate(WinEffect, nextBtn.transform.position, Quaternion.identity);
        }
	}
}
