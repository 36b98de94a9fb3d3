/*
 * Holds static entry points for scene loading, dialogs and ads, backed by the last GameManager to
 * wake. LoadLevel stores the target scene name and opens the Loading scene, which later reads
 * nextLevelname. Awake creates the bottom banner and the first interstitial only once per run,
 * since banner is static and stays set across scenes.
 */
using UnityEngine;
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;

public class GameManager : MonoBehaviour {
	static int numAdsShow;
	public AudioClip[] backMusic;
	public static string myURL="https://play.google.com/store/apps/developer?id=Sample+Studio";
	static GameObject _HomeDialog, _QuitDialog;
	public static string nextLevelname;
	public GameObject WinnerEffect,QuitDialog,HomeDialog;
	public string bannerUnitId, interstitialUnitId;
	static GameManager _instance;
	static IBannerClient banner;
	static InterstitialAd interstitial;
	public static void LoadLevel(string nameLevel ){
        nextLevelname = nameLevel;
		Application.LoadLevel("Loading");
	}
	public void changeBackGround(int ID){
		audio.clip = backMusic[ID];
		audio.Play();
	}
	// Use this for initialization
	void Awake () {
		_instance = this;
		if (banner == null) {
			banner = new BannerClient();
			banner.CreateBannerView(bannerUnitId, AdSize.Banner, AdPosition.Bottom);
			banner.LoadAd(new AdRequest());
			RequestInterstitial();
		}
	}
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}
	/// <summary>
	/// Reuses one home dialog while it exists; once it is destroyed, Unity's null comparison on the
	/// static field succeeds and a new copy is made.
	/// </summary>
	public static void showHomeDialog(){
		if (_HomeDialog == null) {
			_HomeDialog = (GameObject)Instantiate(_instance.HomeDialog,_instance.HomeDialog.transform.position,_instance.HomeDialog.transform.rotation);
		}
	}
	public void showQuitDialog(){
		if (_QuitDialog == null) {
			_QuitDialog = (GameObject)Instantiate(QuitDialog,QuitDialog.transform.position,QuitDialog.transform.rotation);
		}
	}
    public  static void ShowBanner() {
        banner.ShowBannerView();
    }
    public static void HideBanner() {
        banner.HideBannerView();
    }
    /// <summary>
    /// Shows the current interstitial, counts it and at once requests the next.
    /// </summary>
    public  static void ShowInterStitial() {
        interstitial.Show();
        numAdsShow++;
        RequestInterstitial();
    }
    // An interstitial is shown once; each show needs a new one, loaded.
    static void RequestInterstitial() {
        interstitial = new InterstitialAd(_instance.interstitialUnitId);
        interstitial.LoadAd(new AdRequest());
    }
    void OnDestroy() {
        
    }
}
