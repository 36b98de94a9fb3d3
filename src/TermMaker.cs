/*
 * Keeps only the layout that matches the configured scene type, publishes the inspector link
 * through the static TermLink that OpenURLOnTerm reads, and opens the quit dialog on the back key.
 */
using UnityEngine;

public class TermMaker : MonoBehaviour {

	public GameObject QuitDialog;
	[Header("Input")]
	public GameObject PortPart;
	public GameObject LandPart;

	public enum SCENETYPE
	{
		PORTABLE = 0,
		LANDSCAPE = 1
	};
	private static GameObject _QuitDialog;

	[Header("Config")]
	public SCENETYPE mySceneType = SCENETYPE.LANDSCAPE;
	public string myTermLink = "http://www.privacy-site.example/PrivacyPolicy.php";
	public static string TermLink = "http://www.privacy-site.example/PrivacyPolicy.php";


	// Use this for initialization
	void Start () {
		// Copied at Start, so clicks that happen before this runs use the default link.
		TermLink = myTermLink;
		switch (mySceneType) {
		case SCENETYPE.PORTABLE:
			PortPart.SetActive (true);
			Destroy (LandPart);
			break;
		case SCENETYPE.LANDSCAPE:
			LandPart.SetActive (true);
			Destroy (PortPart);
			break;

		}
	
	}
	
	// Update is called once per frame
	void Update () {

		if (Input.GetKeyDown (KeyCode.Escape)) {		
			showQuitDialog ();
		}
	
	}


	public void showQuitDialog()
	{
		// Static, so only one copy exists across all instances; a destroyed copy compares equal to
		// null, so the dialog can open again.
		if (_QuitDialog == null) {
			_QuitDialog = (GameObject)Instantiate(QuitDialog,QuitDialog.transform.position,QuitDialog.transform.rotation);
		}
	}
}
