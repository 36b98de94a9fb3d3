/*
 * Holds a projectile inert until Fire detaches and launches it; each Bong-tagged hit before
 * p2GamePlay.isDone adds a point, and leaving the screen destroys it.
 */
using UnityEngine;

public class Ten : MonoBehaviour {

	// Use this for initialization
	void Start () {
		collider2D.enabled = false;
		rigidbody2D.isKinematic = true;
	}
	
	// Update is called once per frame
	void Update () {
	
	}

	public void Fire( int power ){
		// Fire(5) pushes with 10, Fire(80) with 50.
		power = Mathf.Clamp (power, 10, 50);
		collider2D.enabled = true;
		rigidbody2D.isKinematic = false;
		transform.parent = null;
		rigidbody2D.AddRelativeForce (Vector2.up * power );
	}

	void OnTriggerEnter2D(Collider2D other){
		if (p2GamePlay.isDone)
			return;
		if( other.tag=="Bong"){
			p2GamePlay.score++;
			other.GetComponent<Animator>().SetInteger("stage",1);
		}
	}

	void OnBecameInvisible(){
		Destroy (gameObject);
	}

}
