/*
 * Once every listed renderer holds a sprite, spawns the win effect at the next button and shows
 * that button, only once, latched by isDone.
 */
using UnityEngine;

public class P3Manager : MonoBehaviour
{
    public GameObject effectWin;
    public GameObject nextBtn;
    public SpriteRenderer[] srs;
    bool isDone;

	// Use this for initialization
	void Start ()
    {
	
	}
	
	// Update is called once per frame
	void Update ()
    {
        if ( isDone )
        {
          return;
        }
        if ( checkDone())
        {
            isDone = true;
            Instantiate(effectWin, nextBtn.transform.position, Quaternion.identity);
            nextBtn.SetActive(true);

        }
	}

    bool checkDone()
    {
       // An empty srs array counts as done on the first frame.
       foreach(SpriteRenderer sr in srs)
        {
            if ( sr.sprite == null)
            {
                return false;
            }
        }
       return true;
    }
}
