using UnityEngine;

public class BinhSua : MonoBehaviour
{
    public Animator char_Ani;
    // Use this for initialization
    void Start()
    {

    }
	
    // Update is called once per frame
    void Update()
    {

    }

    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.name == "Baby_Mouth")
        {
            char_Ani.SetInteger("stage", -1);

            Destroy(gameObject);
        }
    }
}
