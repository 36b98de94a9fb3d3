/*
 * Turns this object to track the mouse and swaps to a drawn sprite on left-button press. On
 * release it sends Fire with 50 to every child not tagged Invision and plays a sound. The Invision
 * child marks where new children spawn. Fire loads a frame countdown into tempSpawn, which Update
 * lowers every frame, and SpawnTen creates a child only when the countdown has run out and the
 * marker is the only child.
 */
using UnityEngine;

public class Cung : MonoBehaviour
{
    /// <summary>
    /// Counted in frames, not seconds; at 60 frames per second, 50 is about 0.8 s.
    /// </summary>
    public int TimeSpawn = 50;

    public GameObject ten;

    public AudioClip au;

    public Sprite cung1s, cung0s;
    Vector3 mousePosition;

    Transform myPoint;
    bool Counting;
    int tempSpawn;

    SpriteRenderer sr;
    // Use this for initialization
    void Start()
    {
        sr = GetComponent<SpriteRenderer>();
        // The last child tagged Invision is kept, and one must exist because SpawnTen reads its
        // position.
        foreach (Transform t in transform)
        {
            if (t.tag == "Invision")
            {
                myPoint = t;

            }
        }
	}

    // Update is called once per frame
    void Update()
    {

        mousePosition = Input.mousePosition;
        mousePosition = Camera.main.ScreenToWorldPoint(mousePosition);

        // Uses the mouse-to-object direction as forward with world forward as up; only the z angle
        // is kept so the sprite stays flat in 2D.
        Quaternion rotation = Quaternion.LookRotation(transform.position - mousePosition, Vector3.forward);
        transform.rotation = rotation;
        transform.eulerAngles = new Vector3(0, 0, transform.eulerAngles.z);

        if (Input.GetMouseButtonDown(0))
        {
            Counting = true;

            sr.sprite = cung1s;

        }
        if (Input.GetMouseButton(0))
        {

        }

        if (Input.GetMouseButtonUp(0))
        {
            Counting = false;
            Fire();
        }

        // A childCount of 1 means only the spawn marker remains.
        if (transform.childCount <= 1)
        {
            SpawnTen();
        }

        // The counter keeps falling below zero; SpawnTen only checks whether it is above 0.
        tempSpawn--;
    }

    void SpawnTen()
    {
        if (transform.childCount > 1)
        {
            return;
        }
        if (tempSpawn > 0)
        {
            return;
        }

        GameObject g = (GameObject)Instantiate(ten, myPoint.position, transform.rotation);
 
        // Parenting makes the new child follow this rotation and count toward childCount.
        g.transform.parent = transform;
    }

    void Fire()
    {
        foreach (Transform t in transform)
        {
            if (t.tag != "Invision")
            {
                // The sound plays once for each child that gets the message.
                t.gameObject.SendMessage("Fire", 50);
                AudioSource.PlayClipAtPoint(au, transform.position);
            }
        }

        sr.sprite = cung0s;

        // Restarts the countdown, so SpawnTen waits TimeSpawn frames.
        tempSpawn = TimeSpawn;
    }
}
