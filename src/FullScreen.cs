using UnityEngine;

// On the landscape camera; P5Manager clears EnableBanner when the end level takes the screen.
public class FullScreen : MonoBehaviour {
	public bool EnableBanner = true;
}
