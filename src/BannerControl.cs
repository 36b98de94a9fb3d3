using UnityEngine;

// Set in a scene that shows the banner; DialogExitAddon hides it while a dialog is open.
public class BannerControl : MonoBehaviour {
	public bool showBanner;
}
