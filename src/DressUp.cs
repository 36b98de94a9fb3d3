/*
 * Makes a clickable clothing item. On click, a hidden copy of its sprite appears at the item and
 * flies to the target renderer over one second with iTween. When the flight ends, it replaces the
 * target's sprite and plays a sound. Awake takes the sprite from the field, the SpriteRenderer or
 * the UI Image, and builds the temporary object used for the flight.
 */
using UnityEngine;
using UnityEngine.UI;

public class DressUp : MonoBehaviour
{


    public SpriteRenderer dressTarget;
    public Sprite Mydresses;
    public GameObject effecttemp;
    GameObject effect;

    public AudioClip sound;
    Vector3 startPos;

    GameObject temp;
    SpriteRenderer tempsr;

    SpriteRenderer mysr;
    Image myImage;
    void Awake()
    {
        //Get sprite of Image

        mysr = GetComponent<SpriteRenderer>();
        myImage = GetComponent<Image>();

        // With no sprite assigned, the object's own SpriteRenderer wins over an Image, and one of
        // the two must be present.
        if (Mydresses == null)
        {
            if (mysr != null)
            {
                Mydresses = mysr.sprite;
            }
            else
            {
                Mydresses = myImage.sprite;
            }
        }

        // One flying object per item, reused on every click.
        temp = new GameObject("temp");
        tempsr = temp.AddComponent<SpriteRenderer>();
        tempsr.enabled = false;

        // Sorts with the GUI layer at order 5.
        tempsr.sortingLayerName = "GUI";
        tempsr.sortingOrder = 5;

        temp.transform.position = transform.position;
        startPos = temp.transform.localPosition;
    }
    void Start()
    {

    }

    // Update is called once per frame
    void Update()
    {

    }

    public void OnMouseDown()
    {
        temp.transform.position = transform.position;
        tempsr.sprite = Mydresses;

        // The effect is created on the first click only; later clicks move and re-parent the same
        // instance.
        if (effect == null)
        {
            effect = (GameObject)Instantiate(effecttemp, temp.transform.position, effecttemp.transform.rotation);
        }
        effect.transform.parent = temp.transform;
        effect.transform.position = transform.position;
        tempsr.enabled = true;
        // oncompletetarget makes iTween call ChangeSprite on this object rather than on temp.
        iTween.MoveTo(temp, iTween.Hash("position", dressTarget.transform.position, "time", 1, "oncomplete", "ChangeSprite", "oncompletetarget", gameObject));
    }

    public void ChangeSprite()
    {
        if (sound != null)
        {
            AudioSource.PlayClipAtPoint(sound, transform.position);
        }

        tempsr.enabled = false;
        dressTarget.sprite = Mydresses;
    }

}
