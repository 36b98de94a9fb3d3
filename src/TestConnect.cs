using UnityEngine;
using System.Collections;

// On "LoadAdsApp": Connected turns true when the request to URL answers without error.
public class TestConnect : MonoBehaviour {
	public string URL;
	public bool Connected;

	IEnumerator Start () {
		WWW www = new WWW(URL);
		yield return www;
		Connected = www.error == null;
	}

	public bool InternetConnect(){
		return Application.internetReachability != NetworkReachability.NotReachable;
	}
}
