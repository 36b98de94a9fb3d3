/*
 * Scrolls a strip of child buttons by dragging and, on release, eases it back inside set limits
 * with iTween. It also decides when a press is a button click. Ngang enables movement along x,
 * bounded by L and R; Doc enables y, bounded by D and U. Update starts a touch only when the
 * pointer hits this object's collider, then calls doMouseDrag on held frames and doMouseUp on
 * release. A short still press, a hold of more than 15 frames, or a move of over 20 pixels across
 * the scroll axis leads to doButtonDown, which highlights the button under the pointer and sends
 * it onMouseDown.
 */
using UnityEngine;
using System.Collections.Generic;

//Class: Di chuyen cac button
public class SwipeMenu : MonoBehaviour
{
    #region Direct Swipe
	public bool Ngang;
	public bool Doc;
    #endregion

    #region Touch
    Vector3 touchPositionStart;
    Vector3 touchPositionUpdate;
    Vector3 curScreenPoint;

    bool onTouch;
    #endregion

    /// <summary>
    /// Filled in Awake with the direct children present at that moment.
    /// </summary>
    List<GameObject> buttons;
    Vector3 offset;

    GameObject MinButton;
    GameObject MaxButton;

    /// <summary>
    /// touchTime counts drag frames in one press; holdTime counts consecutive frames near the start
    /// point.
    /// </summary>
    int touchTime;
    int holdTime;

    /// <summary>
    /// Scroll limits in world units, applied on release.
    /// </summary>
    public float L;
    public float R;

    public float U;
    public float D;

    public iTween.EaseType easetype;

    #region Button Effect
    public GameObject ButtonEffect;
    public AudioClip onButtonCickSound;

    #endregion

    Vector3 directDrag;
    bool takeAction;
    void Awake()
    {
        buttons = new List<GameObject>();

        float minPosX = 0;
        float maxPosX = 0;
        int Count = 0;
		foreach (Transform t in transform)
		{
			buttons.Add(t.gameObject);
			float posx = t.position.x;
			if ( Count == 0 )
			{

				minPosX = posx;
				maxPosX = posx;
			}

			// Comparisons are strict, so a later child with an equal x does not replace the stored
			// button.
			if (posx < minPosX) 
			{
				minPosX = posx;
				this.MinButton = t.gameObject;
			}

			if (posx > maxPosX ) 
			{
				maxPosX = posx;
				MaxButton = t.gameObject;
			}

			Count++;
		}
    }
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {


        if (Input.GetMouseButtonDown(0))
        {

            // RaycastAll lets the touch start even when other colliders lie over this one.
            if (checkTouch(gameObject))
            {
                onTouch = true;
                doMouseDown();
            }
        }
        if (onTouch)
        {
            if (Input.GetMouseButton(0))
            {
                doMouseDrag();
            }
            if (Input.GetMouseButtonUp(0))
            {
                onTouch = false;
                
                doMouseUp();
            }
        }
        else
        {

        }
    }

	bool checkTouch(GameObject t) {
        
		Vector3 touchPosition = Camera.main.ScreenToWorldPoint(Input.mousePosition);
		// A zero direction makes the cast test only the point itself.
		RaycastHit2D[] hit = Physics2D.RaycastAll (touchPosition, Vector2.zero);

		for (int i =0;i<hit.Length;i++) {
			if (hit[i].collider != null) {
				if (hit[i].collider.gameObject.Equals(t)) {
					return true;
				}
			}
                }
                return false;
    }
    void doMouseDown()
    {
		holdTime = 0;
		touchPositionStart = Input.mousePosition;
		// Screen pixels with z cleared, so later distances compare x and y only.
		touchPositionStart.z = 0;

		// The offset keeps the strip's grab point under the pointer during the drag.
		offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0));
    }

    void doMouseDrag()
    {
        if (!this.enabled)
        {
           

            return;
        }
        touchTime++;

        curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, 0);
		float holddistance = Vector3.Distance (curScreenPoint, touchPositionStart);
        //Check Swipe
		directDrag = curScreenPoint -touchPositionStart ;
		Debug.Log ("DRAG DIRECT:" + (curScreenPoint - touchPositionStart));
		// A move across the scroll axis beyond 20 pixels, such as dy = 25 on a horizontal strip,
		// is treated as a button press, not a scroll.
		if (Ngang && Mathf.Abs(directDrag.y)>20)
		{
			takeAction = true;

		}
		if (Doc && Mathf.Abs(directDrag.x)>20)
		{
			takeAction = true;
		}

		// Staying within 5 pixels of the start raises the hold counter, and any larger move resets
		// it; at 60 fps, 16 still frames is about a quarter second.
		if (holddistance < 5) {
						holdTime++;
				} else {
						holdTime = 0;
				}
		// Clearing onTouch stops Update from calling drag again, and doMouseUp still clamps the
		// strip.
		if (holdTime > 15 || takeAction) {
			doButtonDown ();
						onTouch = false;
						doMouseUp ();
						holdTime = 0;
				} else {
						Vector3 curPosition = Camera.main.ScreenToWorldPoint (curScreenPoint) + offset;

						// Only enabled axes follow the pointer; the others keep their current
						// value.
						if (!Ngang) {
				curPosition.x = transform.position.x;
						}
						if (!Doc) {
				curPosition.y = transform.position.y;
						}

		
			transform.position = curPosition; 
		

		}
    }

    void doMouseUp()
    {
        if (!this.enabled)
        {
         
            return;
        }
		
			// Cleared so the next touch starts without a pending action.
			if (takeAction) {
				takeAction = false;
			}
		Debug.Log ("TOUCH TIME:" + touchTime);

		float distance = Vector3.Distance (touchPositionStart, curScreenPoint);
		// A click needs fewer than 10 drag frames and under 1 pixel of total movement, measured at
		// the last drag frame.
		if (touchTime < 10 && distance < 1) {
			doButtonDown ();
				}
		if (Ngang ) { 
		// Past a limit the strip eases back to it over one second; a release inside the limits
		// leaves the strip where it is.
		if (transform.position.x < L  ) {
						iTween.MoveTo (this.gameObject, iTween.Hash ("easetype", this.easetype , "time", 1, "position", new Vector3 (L, this.transform.position.y, this.transform.position.z))); 
				} 
		if (transform.position.x > R ) {
			iTween.MoveTo (this.gameObject, iTween.Hash ("easetype", this.easetype , "time", 1, "position", new Vector3 (R, this.transform.position.y, this.transform.position.z))); 
				}
				
				
		}
		if (Doc) {
			if (transform.position.y < D  ) {
				iTween.MoveTo (this.gameObject, iTween.Hash ("easetype", this.easetype, "time", 1, "position", new Vector3 (this.transform.position.x,D, this.transform.position.z)));
				} 
			if (transform.position.y > U ) {
				iTween.MoveTo (this.gameObject, iTween.Hash ("easetype", this.easetype,"time", 1, "position", new Vector3 (this.transform.position.x,U, this.transform.position.z))); 
				}
				
				
		}
				touchTime = 0;
    }

   

    void doButtonDown()
    {
        foreach (GameObject t in buttons)
        {
			// The first button under the pointer wins and the loop stops, so only one button
			// receives the message.
			if ( checkTouch (t)) {
				ResetButton ();
				// ResetButton first returns every child to scale 1, so only this button stays
				// enlarged.
				t.transform.localScale = new Vector3 (1.2f, 1.2f, 1.0f);
			
				
				if (ButtonEffect != null) {
					// The single shared effect object moves under the chosen button.
					ButtonEffect.transform.parent = t.transform;
					ButtonEffect.transform.position = t.transform.position;
					ButtonEffect.transform.localScale = Vector3.one;
				}

					Debug.Log ("PRESS:" + t.gameObject.name);

					if (onButtonCickSound != null)
						AudioSource.PlayClipAtPoint (onButtonCickSound, Vector3.zero);
					
					// DontRequireReceiver lets a button with no onMouseDown method be pressed
					// without an error.
					t.SendMessage ("onMouseDown", SendMessageOptions.DontRequireReceiver);
					
			
				break;
			}
           
        }
    }

    void ResetButton()
    {
        foreach (Transform t in transform)
        {
            t.localScale = Vector3.one;
        }
    }
}
