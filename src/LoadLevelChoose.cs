/*
 * Greys out a level button and disables its clicks when its number is above the level saved under
 * "Level" in PlayerPrefs. With no saved key, GetInt returns 0, so any myLevel above 0 starts
 * locked.
 */
using UnityEngine;

public class LoadLevelChoose : MonoBehaviour
{
    public int myLevel;
    int currentLevel;

	// Use this for initialization
	void Start () {
        currentLevel = PlayerPrefs.GetInt("Level");

        if ( myLevel > currentLevel)
        {
            UpdateColor();

            if (collider2D != null)
            {
                collider2D.enabled = false;
            }
        }
	}
	
	// Update is called once per frame
	void Update () {


	}

    void UpdateColor()
    {
        GetComponent<SpriteRenderer>().color = Color.gray;

        
        foreach (Transform t in transform)
        {
            // Every direct child needs a SpriteRenderer.
            t.GetComponent<SpriteRenderer>().color = Color.gray;
        }
    }
}
