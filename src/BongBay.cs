using UnityEngine;

public class BongBay : MonoBehaviour
{
    public Animator bong;
    // Use this for initialization
    void Start()
    {

    }
	
    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
		Debug.Log ("AAA");
        p2GamePlay.score++;
        bong.SetInteger("stage", 1);
    }
}
