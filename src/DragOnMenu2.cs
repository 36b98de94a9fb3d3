/*
 * Drags a separate thing object with the mouse and, when the button is released, slides it toward
 * this object's position. Selection begins in onMouseDown, a plain method reached by message, such
 * as the one SwipeMenu sends. Update then polls the mouse, sending held frames to onMouseDrag and
 * the release to onMouseUp. onMouseUp's coroutine turns the thing's collider on briefly before the
 * slide starts.
 */
using UnityEngine;
using System.Collections;

public class DragOnMenu2 : MonoBehaviour
{
    Vector3 screenPoint;
    Vector3 offset;

    Vector3 thingStartPosition;
    public GameObject thing;

    /// <summary>
    /// When true, the thing jumps back to its start once it arrives.
    /// </summary>
    public bool destroyWhenEndMove;

    bool onMove;
    bool onDestroy;

    bool onSelect;
    public float speedMoveBack=30f;
    // Use this for initialization
    void Start()
    {
        // The start is a world position read once, in Start.
        thingStartPosition = thing.transform.position;
    }

    #region Select system
    public bool isSelect()
    {
        return onSelect;
    }
    #endregion

    #region Take Action check
    public bool checkThingInAction()
    {
        // More than 2 world units from the start counts as in action.
        if (Vector3.Distance(thing.transform.position, thingStartPosition) > 2)
        {
            return true;
        }

        return false;
    }

    bool checkDestroy()
    {
        // Arrival is measured against this object, not the start; for example, 1.5 units away
        // stops the slide.
        if (Vector3.Distance(thing.transform.position, transform.position) < 2)
        {
            return true;
        }

        return false;
    }
    #endregion
    void Update()
    {
        #region onSelect
        // Polling the button each frame keeps the drag going after a selection that came by
        // message.
        if (onSelect)
        {
            if (Input.GetMouseButton(0))
            {
                onMouseDrag();
            }
            else
            {
                onMouseUp();
            }

        }
        #endregion


        #region OnMove
        if (onMove)
        {
            // After SelfD, onDestroy blocks both dragging and sliding until the next onMouseDown
            // clears it.
            if (!onDestroy)
            {
                thing.transform.position = Vector3.MoveTowards(thing.transform.position, transform.position, speedMoveBack * Time.deltaTime);
            }

            if (checkDestroy())
            {
                Debug.Log("potision = nhau");
                onMove = false;
                if (destroyWhenEndMove)
                {
                    thing.transform.position = thingStartPosition;
                }
            }

        }
        #endregion
    }

    public void SelfD()
    {
        onMove = false;
        onDestroy = true;
        thing.transform.position = thingStartPosition;
    }

    void onMouseDown()
    {
        if (!enabled)
        {
            return;
        }

        onSelect = true;
        onDestroy = false;
        onMove = false;
        // The offset is taken from this object's position; onMouseDrag adds it to the cursor point
        // to place the thing.
        offset = transform.position - Camera.main.ScreenToWorldPoint(new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z));
    }

    void onMouseDrag()
    {
        if (!enabled)
        {
            return;
        }
        if (!onSelect)
        {
            return;
        }
        if (!onDestroy)
        {
            onMove = false;
            Vector3 curScreenPoint = new Vector3(Input.mousePosition.x, Input.mousePosition.y, screenPoint.z);
            Vector3 curPosition = Camera.main.ScreenToWorldPoint(curScreenPoint) + offset;
            thing.transform.position = curPosition;
        }
        else
        {
            onMove = false;
        }
    }

    void onMouseUp()
    {
        if (!enabled)
        {
            return;
        }
        if (!onSelect)
        {
            return;
        }

        onSelect = false;
		StartCoroutine("endTouch");

    }

	IEnumerator endTouch() {
		// With a collider, the thing's collider is on for 0.1 s and then off; without one, the
		// slide starts at once.
		if (thing.collider2D != null) {
						thing.collider2D.enabled = true;
						yield return new WaitForSeconds (.1f);
			thing.collider2D.enabled = false;
			onSelect = false;
				}
		onMove = true;
		}
}
