/*
 * Drives GameManager, the loading screen, the dialogs and the hanger level through Play's
 * simulated Player, checking the banner and interstitial clients it records. Manager builds a
 * GameManager with two music clips, an audio source and both dialog prefabs, then shows the banner
 * and asserts it is visible, so most tests begin there. Time moves only through Player.Step and
 * Player.Run, so each assertion holds for the seconds run before it.
 */
using GoogleMobileAds.Api;
using GoogleMobileAds.Common;
using UnityEngine;
using Xunit;

public class AdsTests : Play
{
	// A scene's GameManager; the banner is then shown.
	static GameManager Manager()
	{
		GameManager manager = null;
		Player.Build(() => {
			manager = Make<GameManager>("GameManager");
			manager.backMusic = new[] { new AudioClip(), new AudioClip() };
			manager.gameObject.AddComponent<AudioSource>();
			manager.QuitDialog = Prefab("Quit", "Dialog");
			manager.HomeDialog = Prefab("Home", "Dialog");
		});
		GameManager.ShowBanner();
		Assert.True(BannerClient.Last.Visible);
		return manager;
	}

	static LoadingScript Loading()
	{
		Make<SpriteRenderer>("Bar").sprite = NewSprite(10, 70);
		return GameObject.Find("Bar").AddComponent<LoadingScript>();
	}

	[Fact]
	public void TheBannerAndInterstitialAreMadeOnceAndReached()
	{
		Manager();
		BannerClient banner = BannerClient.Last;
		InterstitialAd interstitial = InterstitialAd.Last;
		GameManager.HideBanner();
		Assert.False(banner.Visible);
		// A second Manager builds another GameManager, yet the banner and interstitial stay the
		// same objects and the banner has loaded once.
		Manager();
		Assert.Same(banner, BannerClient.Last);
		Assert.Same(interstitial, InterstitialAd.Last);
		Assert.Equal(1, banner.Loads);
	}

	[Fact]
	public void LoadLevelGoesThroughLoadingAndMusicChanges()
	{
		GameManager manager = Manager();
		manager.changeBackGround(1);
		Assert.Same(manager.backMusic[1], manager.audio.clip);
		Assert.True(manager.audio.isPlaying);
		GameManager.LoadLevel("Two");
		// Levels load at the end of the frame, so a Step is needed before the loading scene
		// appears, while the asked-for name waits in nextLevelname.
		Player.Step();
		Assert.Equal("Two", GameManager.nextLevelname);
		Assert.Equal("Loading", Player.LoadedLevel);
	}

	[Fact]
	public void EachDialogOpensOnceWhileItExists()
	{
		GameManager manager = Manager();
		manager.showQuitDialog();
		manager.showQuitDialog();
		GameManager.showHomeDialog();
		GameManager.showHomeDialog();
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Dialog").Length);
		Object.Destroy(GameObject.Find("Quit(Clone)"));
		Object.Destroy(GameObject.Find("Home(Clone)"));
		// The Step lets both destroys take effect, so the next calls find no open dialog and open
		// one of each again.
		Player.Step();
		manager.showQuitDialog();
		GameManager.showHomeDialog();
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Dialog").Length);
	}

	[Fact]
	public void ADialogHidesTheBannerUntilEscapeClosesIt()
	{
		Manager();
		Make<BannerControl>("Banner").showBanner = true;
		Make<DialogExitAddon>("Dialog");
		Player.Step();
		Assert.False(BannerClient.Last.Visible);
		Escape();
		Assert.Null(GameObject.Find("Dialog"));
		Assert.True(BannerClient.Last.Visible);
	}

	[Fact]
	public void LoadingFillsTheBarShowsTheInterstitialAndLoadsTheLevel()
	{
		Manager();
		// A load by index 0 gives Menu, where the second pass below ends once nextLevelname is
		// null.
		Player.Levels = new[] { "Menu" };
		GameManager.nextLevelname = "Two";
		SpriteRenderer bar = Loading().GetComponent<SpriteRenderer>();
		InterstitialAd first = InterstitialAd.Last;
		Player.Run(3.1f);
		Assert.False(BannerClient.Last.Visible);
		// At 3.1 s the banner is hidden and the bar is 30 high, of the 70 its sprite was made
		// with.
		Assert.Equal(30, bar.sprite.textureRect.height, 3);
		Player.Run(1.8f);
		// The first interstitial is shown between 4.9 and 5.1 s.
		Assert.Equal(0, first.Shows);
		Player.Run(0.2f);
		Assert.Equal(1, first.Shows);
		InterstitialAd second = InterstitialAd.Last;
		Player.Run(2);
		Assert.Equal("Two", Player.LoadedLevel);
		Assert.True(BannerClient.Last.Visible);
		GameManager.nextLevelname = null;
		// From here every built scene gets a fresh Bar with a LoadingScript, so loading Loading by
		// name runs the screen again.
		Player.SceneBuilder = level => Loading();
		Application.LoadLevel("Loading");
		Player.Run(7.1f);
		Assert.Equal("Menu", Player.LoadedLevel);
		Assert.True(second.Loads == 1 && second.Shows == 1);
		InterstitialAd third = InterstitialAd.Last;
		GameManager.nextLevelname = "Two";
		GameObject.Find("Bar").GetComponent<LoadingScript>().showInterStitial();
		// Calling showInterStitial directly shows the current interstitial and loads the waiting
		// level within 0.04 s.
		Player.Run(0.04f);
		Assert.Equal(1, third.Shows);
		Assert.Equal("Two", Player.LoadedLevel);
	}

	[Fact]
	public void TheHangerLevelSortsClothesWinsAndOnTheEndLevelShowsTheMenus()
	{
		Manager();
		SpriteRenderer clothes = Make<SpriteRenderer>("Shirt", 1.25f, 0);
		clothes.gameObject.tag = "C";
		GameObject checker = Make("Checker"), menu1 = Make("Menu1"), menu2 = Make("Menu2");
		Make("Peg").transform.parent = checker.transform;
		menu1.SetActive(false);
		menu2.SetActive(false);
		TestConnect connect = Make<TestConnect>("LoadAdsApp");
		connect.enabled = false;
		connect.Connected = true;
		FullScreen full = Make<FullScreen>("CamLanscape");
		P5Manager hanger = Make<P5Manager>("P5");
		hanger.checker = new[] { checker.transform };
		GameObject next = hanger.nextBtn = Next(out hanger.WinEffect);
		hanger.isEnd = true;
		hanger.menu1 = menu1;
		hanger.menu2 = menu2;
		Player.Run(0.1f);
		Assert.Equal("Clother", clothes.sortingLayerName);
		Assert.Equal(125, clothes.sortingOrder);
		Assert.False(next.activeSelf);
		Object.Destroy(GameObject.Find("Peg"));
		Player.Run(0.1f);
		// With the peg gone the checker is empty and the level wins, and since isEnd is set, both
		// menus open while the banner stays off.
		AssertWon(next);
		Assert.True(menu1.activeSelf && menu2.activeSelf);
		Assert.False(full.EnableBanner || BannerClient.Last.Visible);
	}
}
