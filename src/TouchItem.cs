/*
 * Applies a one-time change when clicked: an optional new position, rotation, scale or sprite, a
 * sound, and removal of the collider. Other code can ask checkDone whether this has happened.
 */
using UnityEngine;

public class TouchItem : MonoBehaviour {
	public bool useNewPos;
	public bool useNewScale;
	public bool useNewRotation;
	public bool useNewSprite;
	public bool DelColWhenEnd;
	public Transform newPos;
	public Vector3 newScale;
	public Vector3 newRotaion;
	public Sprite newSprite;
	public AudioClip soundOnTouch;
	bool isDone=false;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	void OnMouseDown(){
		if(isDone==true){
			return ;
		}
		if(useNewPos==true){
			transform.position = newPos.position;
		}
		if(useNewRotation==true){
			transform.localRotation = Quaternion.Euler(newRotaion);
		}
		if(useNewScale==true){
			transform.localScale = newScale;
		}
		if(useNewSprite==true){
			GetComponent<SpriteRenderer>().sprite = newSprite;
		}
		if(soundOnTouch!=null){
			AudioSource.PlayClipAtPoint(soundOnTouch, Vector3.zero);
		}
		if(DelColWhenEnd==true){
			Destroy(collider2D);
		}
		// Further clicks are ignored after the first, even if the collider stays.
		isDone=true;
	}
	public bool checkDone(){
		return isDone;
	}
}
