/*
 * Plays sounds through this object's AudioSource: crying, drinking, and a random smile clip every
 * 5 seconds starting 5 seconds after Start. The smile is skipped while isCry is set; BabyCry and
 * BabyDrink set it and BabySmile clears it.
 */
using UnityEngine;

public class babyControl : MonoBehaviour
{
    public AudioClip Au_cry, Au_drink;
    public AudioClip[] Au_Smile;

    public GameObject myGUI;

    public Transform newPos;

    bool isCry;

	// Use this for initialization
	void Start ()
    {
        InvokeRepeating("Make_Smile", 5,5);
	}
	
	// Update is called once per frame
	void Update ()
    {
	
	}

    public void BabyCry()
    {
        isCry = true;
        audio.clip = Au_cry;
        // A repeated call while a clip is already playing leaves it playing.
        if (!audio.isPlaying)
            audio.Play();
    }


    public void BabySmile()
    {
        isCry = false;
    }

    public void BabyDrink()
    {
        isCry = true;

        audio.clip = Au_drink;
        // Stopping first makes each call restart the drink clip from the beginning.
        audio.Stop();
        audio.Play();
    }
    
    public void StopbabySound()
    {
        audio.Stop();
    }

    void Make_Smile()
    {
        if ( isCry)
        {
            return;
        }

        audio.clip = Au_Smile[Random.Range(0, Au_Smile.Length)];
        audio.Play();
    }

    public void ShowBabyGUI()
    {
        // Moves the GUI object to newPos over 2 seconds.
        iTween.MoveTo(myGUI, newPos.position, 2);
    }
}
