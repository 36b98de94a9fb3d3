using UnityEngine;

public class GameManager : MonoBehaviour {
	static int numAdsShow;
	public AudioClip[] backMusic;
	public static string myURL="https://play.google.com/store/apps/developer?id=Sample+Studio";
	static GameObject _HomeDialog, _QuitDialog;
	public static string nextLevelname;
	public GameObject WinnerEffect,QuitDialog;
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
		
	}
	void Start () {
	}

	// Update is called once per frame
	void Update () {
	
	}
	public static void showHomeDialog(){
		
	}
	public void showQuitDialog(){
	
	}
    public  static void ShowBanner() {
      
    }
    public static void HideBanner() {
    }
    public  static void ShowInterStitial() {
        
    }
    void OnDestroy() {
        
    }
}
