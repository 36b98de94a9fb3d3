/*
 * Loads the scene named in nameLever after DelayTime seconds, on start when autoPlay is set or on
 * a click, pulsing this object while it waits. Before loading, it destroys every object tagged
 * "par" and each entry in thing2Destroy. It loads through GameManager.LoadLevel when useLoad is
 * set, or Application.LoadLevel otherwise.
 */
using UnityEngine;
using System.Collections;

public class nextScene : MonoBehaviour
{


    public string nameLever;
    public bool autoPlay = true;

    public AudioClip soundOnClick;
    public bool useLoad;

    public float DelayTime;

    public GameObject[] thing2Destroy;
    // Use this for initialization
    void Start()
    {

        // An empty name turns off both autoplay and click loading.
        if (!string.IsNullOrEmpty(nameLever) && autoPlay)
        {
            if (soundOnClick != null)
            {
                AudioSource.PlayClipAtPoint(soundOnClick, transform.position);
            }

            StartCoroutine(LoadLever());
        }
        else
        {

        }
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnMouseDown()
    {
        if (!string.IsNullOrEmpty(nameLever))
        {
            if (soundOnClick != null)
            {
                AudioSource.PlayClipAtPoint(soundOnClick, transform.position);
            }

            StartCoroutine(LoadLever());
        }
        else
        {
            Debug.Log("NO NAME LEVER");
        }
    }

    /// <summary>
    /// Public entry point so UI events can reuse the click path.
    /// </summary>
    public void OnClick()
    {
        Debug.Log("On Click");
        OnMouseDown();
    }

    public void TestClick()
    {
        Debug.Log("You're test");
    }
    IEnumerator LoadLever()
    {
        yield return new WaitForSeconds(DelayTime);
        // The scale pulses between the current size and 1.2 times it in one-second legs during the
        // wait that follows.
        iTween.ScaleTo(gameObject, iTween.Hash("scale", Vector3.one * 1.2f, "time", 1, "looptype", iTween.LoopType.pingPong));
        yield return new WaitForSeconds(1);
		// Tagged objects are looked up after the waits, so ones created during the delay are
		// included.
		GameObject [] temp =  GameObject.FindGameObjectsWithTag("par");
		foreach(GameObject g in temp)
		{
			Destroy(g);
		}
        foreach (GameObject g in thing2Destroy)
        {
            Destroy(g);
        }
        if (useLoad)
        {
            GameManager.LoadLevel(nameLever);
        }
        else
        {
            Application.LoadLevel(nameLever);
        }
    }

}
