/*
 * Hides the ad banner while this dialog exists if the scene's BannerControl has showBanner set,
 * closes the dialog on Escape, and shows the banner again when destroyed.
 */
using UnityEngine;

public class DialogExitAddon : MonoBehaviour {
    BannerControl bc;
    // Use this for initialization
    void Start () {
        bc = FindObjectOfType(typeof(BannerControl)) as BannerControl;
        if (bc != null && bc.showBanner) {
            GameManager.HideBanner();
        }
    }
	
	// Update is called once per frame
	void Update () {
        if (Input.GetKeyDown(KeyCode.Escape)) {

            Destroy(gameObject);

        }
	}
    void OnDestroy() {
        if (bc != null && bc.showBanner) {
            GameManager.ShowBanner();
        }
    }
}
