/*
 * Turns a Drag item into a placeable piece. When its trigger touches the chosen target collider,
 * it marks the Drag as on goal and picks a landing point from the target's bounds center plus an
 * optional random spread and offset. It then tweens there, reparents itself under the target and
 * removes the Drag component. When the move tween ends, OnTargetAction applies the configured
 * scale, sprite, rotation and sorting changes, or destroys the object. An optional sound and
 * effect play after DelayTimeSoundPlay seconds. isDone makes the sequence run once.
 */
using UnityEngine;

public class DragItemToTarget : MonoBehaviour {
	public Collider2D target ;
	public AudioClip soundPlay ;
    public GameObject winffect;
    public float DelayTimeSoundPlay;
	public bool scaleOnTarget,useNewRotation,useEndMovoNewPos;
    public Transform EndMoveNewPos;
	public Vector3 onTargetScale = Vector3.one;
	public bool useNewSprite;
	public Sprite newSprite;
	public bool DestroyOnDone;
	public enum SPRITECHANGEMODE{changeOnTriggerEnter,changeOnDoneMove};
	public SPRITECHANGEMODE SpriteChangeMode = SPRITECHANGEMODE.changeOnDoneMove;
    Vector3 startPoint;
	Vector3 onTargetPos;
	public bool useMoveEffect = true;
	public bool useScaleEffect = true;
	public bool useRange = true;
	public bool useRangeByTargetSize = true;
	public Vector3 onTargetRangeByManual = Vector3.zero;
	public Vector3 onTargetRangeByTargetSize = new Vector3 (0.25f,0,0);
	public bool useOffset = true;
	public bool useOffsetByTargetSize = true;
	public Vector3 onTargetOffsetByManual = Vector3.zero;
	public Vector3 onTargetOffsetByTargetSize = Vector3.zero;
    public Vector3 newRotation = Vector3.zero;
	private Drag drag;
	private bool isDone;
	public bool useUpdateLayername,useUpdateNewLayerSorting;
	public string newLayerName = string.Empty;
	public int newSortingLayer;

	// Use this for initialization
	void Start () {
		drag = GetComponent<Drag>();
		startPoint = transform.localPosition;
	}

	
	void OnTriggerEnter2D (Collider2D other) {
		if(enabled==false){
			return;
		}
		if(isDone==true){
			return;
		}
		if(other.Equals(target)){
			drag.onGoal=true;
			Vector3 targetV = other.collider2D.bounds.center;
			float x = other.collider2D.bounds.size.x;
			float y = other.collider2D.bounds.size.y;
			float z = other.collider2D.bounds.size.z;
			Vector3 touchRandomPos = Vector3.zero;
			if(useRange==true){
				if(useRangeByTargetSize==true){
					// The spread scales with the target's size: a target 4 units wide with
					// onTargetRangeByTargetSize.x of 0.25 gives a random x offset between -1 and
					// 1.
					touchRandomPos.x = Random.Range(-x* onTargetRangeByTargetSize.x,x*onTargetRangeByTargetSize.x);
					touchRandomPos.y = Random.Range(-y* onTargetRangeByTargetSize.y,y*onTargetRangeByTargetSize.y);
					touchRandomPos.z = Random.Range(-z* onTargetRangeByTargetSize.z,z*onTargetRangeByTargetSize.z);
				}else{
					touchRandomPos.x = Random.Range(-onTargetRangeByManual.x,onTargetRangeByManual.x);
					touchRandomPos.y = Random.Range(-onTargetRangeByManual.y,onTargetRangeByManual.y);
					touchRandomPos.z = Random.Range(-onTargetRangeByManual.z,onTargetRangeByManual.z);
				}
			}
			Vector3 offsetPos = Vector3.zero;
			if(useOffset==true){
				if(useOffsetByTargetSize==true){
					// Each axis is a fraction of the bounds size, e.g. y of 0.5 on a target 2
					// units tall lifts the landing point by 1.
					offsetPos.x = x*onTargetOffsetByTargetSize.x;
					offsetPos.y = y*onTargetOffsetByTargetSize.y;
					offsetPos.z = z*onTargetOffsetByTargetSize.z;
				}else{
					offsetPos.x = onTargetOffsetByManual.x;
					offsetPos.y = onTargetOffsetByManual.y;
					offsetPos.z = onTargetOffsetByManual.z;
				}
			}
			// When enabled, EndMoveNewPos replaces the computed point, so spread and offset are
			// ignored.
			if(useEndMovoNewPos==false){
				onTargetPos =targetV + touchRandomPos + offsetPos;
			}else{
				onTargetPos = EndMoveNewPos.position;
			}
			if(useMoveEffect==true){
				// The item spins about three full turns over 2 s while rising 2 units above the
				// target for 1 s. A second tween, delayed 1 s, then carries it to the landing
				// point.
				iTween .RotateTo (gameObject,new Vector3(0,0,Random.Range(1080,1110)),2f);
				iTween.MoveTo(gameObject,iTween.Hash("position",other.transform.position + Vector3.up*2,
				                                     "time",1));
				iTween .MoveTo (gameObject,iTween.Hash("position",onTargetPos,"time",1,"delay",1,
				                                       "oncomplete","OnTargetAction"));
			}else{
				iTween .MoveTo (gameObject,iTween.Hash("position",onTargetPos,"time",1,
				                                       "oncomplete","OnTargetAction"));
			}
			if(scaleOnTarget==true && useScaleEffect==true){

				iTween.ScaleTo(gameObject,iTween.Hash("scale",onTargetScale,"time",1,"delay",1));
			}
			// Parenting to the target makes the item move with it after landing.
			gameObject.transform.parent = other.transform;
			if(useNewSprite==true){
				if(SpriteChangeMode==SPRITECHANGEMODE.changeOnTriggerEnter){
					GetComponent<SpriteRenderer>().sprite=newSprite;
				}
			}

			if(soundPlay!=null){
                Invoke("PlaySound", DelayTimeSoundPlay);
			}



			// Removing Drag keeps its Update and mouse handlers from pulling the item back while
			// the tweens run.
			Destroy(drag);
			isDone=true;
		}
	}
	public void OnTargetAction(){
		// Scale is set instantly only when the scale tween was not used.
		if(scaleOnTarget==true && useScaleEffect == false){
			transform.localScale = onTargetScale;
		}
		if(useNewSprite==true){
			if(SpriteChangeMode==SPRITECHANGEMODE.changeOnDoneMove){
				GetComponent<SpriteRenderer>().sprite=newSprite;
			}
		}
		if(useNewRotation==true){
            transform.localRotation = Quaternion.Euler(newRotation);
		}
		if(useUpdateLayername==true){
			GetComponent<SpriteRenderer>().sortingLayerName=newLayerName;
		}
		if(useUpdateNewLayerSorting==true){
			GetComponent<SpriteRenderer>().sortingOrder=newSortingLayer;
		}
		if(DestroyOnDone==true){
			Destroy(this.gameObject);
		}
	}
	public bool checkDone(){
		return isDone;
	}
    void PlaySound() {
        if (soundPlay != null) {
            AudioSource.PlayClipAtPoint(soundPlay, Vector3.zero);
        }
        if (winffect!=null) {
            Instantiate(winffect, transform.position, Quaternion.identity);
        }
    }
}
