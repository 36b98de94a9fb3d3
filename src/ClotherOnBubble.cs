/*
 * Spawns a bubble that carries a random clothing sprite at a random x below the view and moves it
 * under 2D physics. Once the bubble animator's "stage" leaves 0, the clothing falls with normal
 * gravity. Awake picks the look, tint, start point and mass, and Update destroys the whole object
 * once it or its clothing leaves the vertical band.
 */
using UnityEngine;

public class ClotherOnBubble : MonoBehaviour
{
    public Sprite[] Aos, Bongs;
    public GameObject ao, bong;
    Animator bongAni;
    bool isDone;

	// Use this for initialization
    void Awake()
    {
        ao.GetComponent<SpriteRenderer>().sprite = Aos [Random.Range(0, Aos.Length)];
        int x = Random.Range(0, Bongs.Length);
        bongAni = bong.GetComponent<Animator>();
        
        Color color = Color.white;

        // Integer Random.Range excludes its upper bound, so this picks 0 to 4, one case per tint.
        switch (Random.Range(0, 5))
        {
            case 0:
                color = Color.red;
                break;
            case 1:
                color = Color.green;
                break;
            case 2:
                color = Color.blue;
                break;
            case 3:
                color = Color.yellow;
                break;
            case 4:
                color = Color.white;
                break;
            default:
                break;
        }
             
        bong.GetComponent<SpriteRenderer>().color = color;
        transform.position = new Vector3(Random.Range(-3f, 3f), -5, 0);
		// A mass between 0.05 and 0.7 makes each bubble respond differently to forces; Update
		// resets it to 1 on release.
		rigidbody2D.mass = Random.Range(0.05f,0.7f);
    }
    void Start()
    {

    }

    void Update()
    {
        // The object survives only while both y values stay strictly between -10 and 5; for
        // example, y = 5 on either one destroys it.
        if (ao.transform.position.y >= 5 || ao.transform.position.y <=-10 || transform.position.y >= 5 || transform.position.y <= -10)
        {
            Destroy(gameObject);
        }


        // isDone latches, so the mass and gravity change runs only once.
        if (isDone)
        {
            return;
        }
        // Any non-zero "stage" on the bubble animator counts as popped.
        if ( bongAni.GetInteger("stage") != 0)
        {
            isDone = true;
            rigidbody2D.mass = 1;
            rigidbody2D.gravityScale = 1;
        }
    }

    void OnBecameInvisible()
    {
        Destroy(gameObject);
    }
}
