/*
 * Base class that eases its object toward NewPotision every frame and turns finished touches into
 * swipes in one of four directions. Each swipe calls a virtual handler that subclasses override,
 * usually by setting NewPotision.
 */
using UnityEngine;

public class SwipeScript : MonoBehaviour
{
    private Vector2 fingerStartPos = Vector2.zero;
    private float fingerStartTime;

    /// <summary>
    /// A swipe needs at least 50 pixels of travel in under 0.5 seconds.
    /// </summary>
    private float minSwipeDist = 50.0f;
    private float maxSwipeTime = 0.5f;

    private bool isSwipe;

    protected Vector3 NewPotision;


    void Start()
    {
        NewPotision = transform.position;

    }
    void Update()
    {
        // A factor of 10 times deltaTime covers about a sixth of the remaining distance per frame
        // at 60 fps, so the motion slows as it nears the target.
        transform.position = Vector3.Lerp(transform.position, NewPotision, 10 * Time.deltaTime);

        if (Input.touchCount > 0)
        {
            // All touches share one start position and time, so the latest Began touch overwrites
            // them.
            foreach (Touch touch in Input.touches)
            {
                switch (touch.phase)
                {
                    case TouchPhase.Began:
                        isSwipe = true;
                        fingerStartTime = Time.time;
                        fingerStartPos = touch.position;
                        break;

                    case TouchPhase.Canceled:
                        isSwipe = false;
                        break;
					case TouchPhase.Ended:
					
						float gestureTime = Time.time - fingerStartTime;
						float gestureDist = (touch.position - fingerStartPos).magnitude;
						
						// For example, 80 px in 0.3 s is a swipe; 40 px, or any distance in 0.6 s,
						// is not.
						if (isSwipe && gestureTime < maxSwipeTime && gestureDist> minSwipeDist)
						{
							Vector2 direction = touch.position - fingerStartPos;
							Vector2 swipeType = Vector2.zero;

							// The larger axis decides, and a tie goes to vertical; only one
							// component of swipeType is non-zero, so exactly one handler runs.
							if (Mathf.Abs(direction.x) > Mathf.Abs(direction.y))
								swipeType = Vector2.right * Mathf.Sign(direction.x);
							else
								swipeType = Vector2.up * Mathf.Sign(direction.y);

						
							if (swipeType.x != 0.0f)
							{
								if (swipeType.x > 0.0f)
									OnSwipeRight();
								else
									OnSwipeLeft();
							}

							if (swipeType.y != 0.0f)
							{
								if (swipeType.y > 0.0f)
									OnSwipeUp();
								else
									OnSwipeDown();
							}
						}
						
						break;
                }
            }
        }
    }

    public virtual void OnSwipeRight() { }
    public virtual void OnSwipeLeft() { }
    public virtual void OnSwipeUp() { }
    public virtual void OnSwipeDown() { }
}
