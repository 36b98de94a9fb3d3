/*
 * Drives the menu, level-select, swipe and promo-slide components through the Play helpers and
 * checks the objects, stored PlayerPrefs and what Player recorded as played, opened, loaded or
 * quit. Each test starts on the scene that Play's constructor builds, so nothing carries over
 * between tests. Click, Press and Move take world units, and Play turns them into pixels as 500
 * plus 100 times the unit. A size-1 collider at x 2 is therefore hit by a press at pixel 700. Menu
 * builds the three-button swipe menu that the swipe tests share.
 */
using UnityEngine;
using Xunit;

public class MenuTests : Play
{
	[Fact]
	public void TermMakerKeepsItsLayoutPublishesItsLinkAndOpensOneQuitDialog()
	{
		GameObject port = Make("Port"), land = Make("Land");
		port.SetActive(false);
		TermMaker term = Make<TermMaker>("Term");
		term.PortPart = port;
		term.LandPart = land;
		term.mySceneType = TermMaker.SCENETYPE.PORTABLE;
		term.myTermLink = "http://terms";
		term.QuitDialog = Prefab("Quit", "Dialog");
		// Escape is pressed twice to show that a second press does not add a dialog while the
		// first one still exists.
		Escape();
		Escape();
		// The portable scene type keeps the portrait part, reactivating it, and destroys the
		// landscape part.
		Assert.True(port.activeSelf && land == null);
		Assert.Equal("http://terms", TermMaker.TermLink);
		Assert.Single(GameObject.FindGameObjectsWithTag("Dialog"));
		Object.Destroy(GameObject.Find("Quit(Clone)"));
		// Destroy takes effect at the end of a frame, so the step is needed before Escape can open
		// a fresh dialog.
		Player.Step();
		Escape();
		Assert.Single(GameObject.FindGameObjectsWithTag("Dialog"));
	}

	[Fact]
	public void ClicksOpenTheLinksQuitAndClose()
	{
		Make<OpenURLOnTerm>("Terms", -3, 0, 1);
		Make<OpenUrl>("More", -1, 0, 1);
		Make<ExitClick>("Exit", 1, 0, 1);
		Make<ExitOnClick>("Close", 3, 0, 1).thing2Del = Make("Dialog", 3, 3);
		// The click order fixes the order of Player.OpenedUrls: the terms link first, then
		// GameManager's link. The Close click removes its Dialog.
		Click(-3, 0);
		Click(-1, 0);
		Click(3, 0);
		Assert.Equal(new[] { TermMaker.TermLink, GameManager.myURL }, Player.OpenedUrls);
		Assert.Null(GameObject.Find("Dialog"));
		Click(1, 0);
		Assert.True(Player.QuitAsked);
		// The flag is cleared so that the next assertion proves QuitButton asks to quit on its
		// own.
		Player.QuitAsked = false;
		Make<QuitButton>("Quit", 1, 2, 1);
		Click(1, 2);
		Assert.True(Player.QuitAsked);
	}

	[Fact]
	public void TheSoundButtonStartsTheMusicAndTogglesTheStoredSetting()
	{
		Make<GameManager>("GameManager").gameObject.AddComponent<AudioSource>();
		SoundButtonScript button = Make<SoundButtonScript>("Sound", 0, 0, 1);
		SpriteRenderer sprite = button.gameObject.AddComponent<SpriteRenderer>();
		button.next = new[] { NewSprite(), NewSprite() };
		// A stored Sound of 1 starts muted: sprite next[1] and volume 0. One click flips this to
		// next[0], volume 1 and a stored 0.
		PlayerPrefs.SetInt("Sound", 1);
		Player.Step();
		Assert.True(Object.FindObjectOfType<GameManager>().audio.isPlaying);
		Assert.Same(button.next[1], sprite.sprite);
		Assert.Equal(0, AudioListener.volume);
		Click(0, 0);
		Assert.Same(button.next[0], sprite.sprite);
		Assert.Equal(1, AudioListener.volume);
		Assert.Equal(0, PlayerPrefs.GetInt("Sound"));
	}

	[Fact]
	public void LevelsAboveTheReachedOneAreLockedAndUnlockingNeverLowers()
	{
		// With level 2 reached, only level 3 is locked: its collider is off and its child Star
		// turns gray, while level 2 stays white and clickable.
		PlayerPrefs.SetInt("Level", 2);
		LoadLevelChoose open = Make<LoadLevelChoose>("Two", 0, 0, 1), locked = Make<LoadLevelChoose>("Three", 2, 0, 1);
		open.myLevel = 2;
		locked.myLevel = 3;
		Make<SpriteRenderer>("Star", 2, 0).transform.parent = locked.transform;
		open.gameObject.AddComponent<SpriteRenderer>();
		locked.gameObject.AddComponent<SpriteRenderer>();
		Player.Step();
		Assert.True(open.collider2D.enabled);
		Assert.False(locked.collider2D.enabled);
		Assert.Equal(Color.gray, GameObject.Find("Star").GetComponent<SpriteRenderer>().color);
		Assert.Equal(Color.white, open.GetComponent<SpriteRenderer>().color);
		Make<UpdateLevel>("Unlock4", -2, 0, 1).LevelToUnlock = 4;
		Make<UpdateLevel>("Unlock1", -4, 0, 1).LevelToUnlock = 1;
		// Unlocking 4 and then 1 leaves 4 stored, since a lower unlock never replaces a higher
		// one.
		Click(-2, 0);
		Click(-4, 0);
		Assert.Equal(4, PlayerPrefs.GetInt("Level"));
	}

	[Fact]
	public void FiftyClicksOnTheTrickEraseThePrefsAndStartAgain()
	{
		Make<Trick>("Trick", 0, 0, 1).winEffect = Prefab("Win", "Win");
		PlayerPrefs.SetInt("Level", 5);
		// Of the 99 clicks, the first 49 leave level 5 and the 50th erases it to 0. Later clicks
		// still add no second Win effect.
		for (int i = 1; i < 100; i++)
		{
			Click(0, 0);
			Assert.Equal(i < 50 ? 5 : 0, PlayerPrefs.GetInt("Level"));
		}
		Assert.Single(GameObject.FindGameObjectsWithTag("Win"));
	}

	[Fact]
	public void NextSceneClearsTheSceneAndLoadsItsLevel()
	{
		nextScene next = Make<nextScene>("Next", 0, 0, 1);
		next.nameLever = "Two";
		next.autoPlay = false;
		next.DelayTime = 0.5f;
		next.soundOnClick = new AudioClip();
		next.thing2Destroy = new[] { Make("Thing") };
		Make("Sparks").tag = "par";
		Player.Step();
		// With autoPlay off, the level only starts on OnClick, which plays soundOnClick once.
		next.OnClick();
		Assert.Equal(new[] { next.soundOnClick }, Player.Played);
		// One second in, the button is scaling and the par-tagged Sparks remain. By 1.6 seconds,
		// thing2Destroy and Sparks are gone and nameLever is loaded.
		Player.Run(1);
		Assert.NotEqual(Vector3.one, next.transform.localScale);
		Assert.NotNull(GameObject.Find("Sparks"));
		Player.Run(0.6f);
		Assert.Null(GameObject.Find("Thing") ?? GameObject.Find("Sparks"));
		Assert.Equal("Two", Player.LoadedLevel);
		next = Make<nextScene>("AutoNext");
		next.nameLever = "Three";
		next.useLoad = true;
		next.thing2Destroy = new GameObject[0];
		// No OnClick is sent here, yet within 1.1 seconds a level loads. Because useLoad is set,
		// it is Loading rather than nameLever.
		Player.Run(1.1f);
		Assert.Equal("Loading", Player.LoadedLevel);
	}

	[Fact]
	public void DontDestroyObjectSurvivesALevelLoad()
	{
		Make<DontDestroyObject>("Kept");
		Application.LoadLevel("Two");
		Player.Step();
		Assert.NotNull(GameObject.Find("Kept"));
	}

	// A menu of three buttons at x -2, 0 and 2, each with DragOnMenu2 holding a thing at y 3.
	static SwipeMenu Menu(bool across)
	{
		// The menu is assigned inside the Build callback, so it is declared outside it.
		SwipeMenu menu = null;
		Player.Build(() => {
			menu = Make<SwipeMenu>("Menu", 0, 0, 6);
			menu.Ngang = across;
			menu.Doc = !across;
			// The bounds are -1 to 1 on both axes. A drag past them springs back to the nearest
			// bound: x 1 after a drag of +3 across, or y -1 after -3 down.
			menu.L = menu.D = -1;
			menu.R = menu.U = 1;
			menu.ButtonEffect = Make("Glow");
			menu.onButtonCickSound = new AudioClip();
			for (int x = -2; x <= 2; x += 2)
			{
				DragOnMenu2 button = Make<DragOnMenu2>("Button" + x, x, 0, 1);
				button.transform.parent = menu.transform;
				button.thing = Make("Thing" + x, x, 3, 0.5f);
			}
		});
		return menu;
	}

	[Fact]
	public void TheMenuFollowsADragAlongItsAxisAndSpringsBack()
	{
		foreach (bool across in new[] { true, false })
		{
			SwipeMenu menu = Menu(across);
			// The point (0, 2) lies inside the size-6 menu collider but outside every button and
			// thing, so these clicks press nothing.
			for (int i = 0; i < 15; i++)
				Click(0, 2);
			Move(0, 0, across ? 3 : 0, across ? 0 : -3);
			// While held, the menu follows the whole 3-unit drag along its own axis, checked to
			// three decimals.
			Assert.Equal(across ? 3 : -3, across ? menu.transform.position.x : menu.transform.position.y, 3);
			Player.Run(1.1f);
			Assert.Equal(across ? At(1, 0) : At(0, -1), menu.transform.position);
			Assert.Equal(Vector3.one, GameObject.Find("Button0").transform.localScale);
			Object.Destroy(menu.gameObject);
		}
	}

	[Fact]
	public void ATapAHoldOrACrossDragPressesTheButtonUnderThePointer()
	{
		Menu(true);
		Click(2, 0);
		Transform button = GameObject.Find("Button2").transform;
		Assert.Equal(new Vector3(1.2f, 1.2f, 1), button.localScale);
		Assert.Same(button, GameObject.Find("Glow").transform.parent);
		Assert.Single(Player.Played);
		// On an across menu, a vertical drag starting over Button-2 presses that button and
		// restores Button2 to scale 1.
		Move(-2, 0, -2, 1);
		Assert.Equal(Vector3.one, button.localScale);
		Assert.Equal(new Vector3(1.2f, 1.2f, 1), GameObject.Find("Button-2").transform.localScale);
		// Twenty presses without a release count as a hold and press Button0.
		for (int i = 0; i < 20; i++)
			Press(0, 0);
		Assert.Equal(new Vector3(1.2f, 1.2f, 1), GameObject.Find("Button0").transform.localScale);
	}

	[Fact]
	public void AMenuItemsThingFollowsThePointerThenHeadsBack()
	{
		Menu(true);
		Transform thing = GameObject.Find("Thing0").transform;
		Press(0, 0);
		Press(0, 0.3f);
		Press(3, 3);
		// After pressing at 0.3 and then at (3, 3), the thing sits 0.3 units below the pointer.
		Assert.Equal(At(3, 2.7f), thing.position);
		Release();
		// After release, the thing's collider turns off while it heads back, and within 0.6
		// seconds it is under 2 units from the origin.
		Player.Run(0.1f);
		Assert.False(thing.collider2D.enabled);
		Player.Run(0.5f);
		Assert.True(Vector3.Distance(thing.position, Vector3.zero) < 2);
		DragOnMenu2 item = GameObject.Find("Button2").GetComponent<DragOnMenu2>();
		// With destroyWhenEndMove set, a thing dropped at (2, 3) stays there instead of returning.
		item.destroyWhenEndMove = true;
		Move(2, 0, 2, 3);
		Player.Run(0.6f);
		Assert.Equal(At(2, 3), item.thing.transform.position);
		Press(2, 0);
		Press(2, 0.3f);
		// After SelfD, further pointer moves no longer carry the thing.
		item.SelfD();
		Press(4, 4);
		Assert.Equal(At(2, 3), item.thing.transform.position);
	}

	class Swiper : SwipeScript
	{
		public string swiped = "";

		public override void OnSwipeRight() { swiped += "right "; NewPotision = At(3, 0); }
		public override void OnSwipeDown() { swiped += "down "; }
	}

	[Fact]
	public void AQuickLongSwipeCallsItsDirectionAndTheObjectEasesThere()
	{
		Swiper swiper = Make<Swiper>("Swiper");
		Player.Step();
		// Only a quick, long swipe counts. 100 pixels in 0.1 s fires right and then down. The same
		// distance over 0.6 s is too slow, and 30 pixels is too short.
		Swipe(100, 0, 0.1f);
		Swipe(0, -100, 0.1f);
		Swipe(100, 0, 0.6f);
		Swipe(30, 0, 0.1f);
		Assert.Equal("right down ", swiper.swiped);
		// OnSwipeRight sets NewPotision to (3, 0), and the object eases there within a second,
		// checked to two decimals.
		Player.Run(1);
		Assert.Equal(3, swiper.transform.position.x, 2);
	}

	static void Swipe(float x, float y, float seconds)
	{
		// Each swipe begins at pixel (500, 500), the screen centre.
		Player.Touches(new Touch { phase = TouchPhase.Began, position = new Vector2(500, 500) });
		Player.Run(seconds);
		Player.Touches(new Touch { phase = TouchPhase.Ended, position = new Vector2(500 + x, 500 + y) });
		Player.Step();
	}

	[Fact]
	public void PromoSlidesShowARandomPictureChangeOnEscapeAndOpenItsLink()
	{
		Sprite[] pictures = { NewSprite(), NewSprite(), NewSprite(), NewSprite(), NewSprite() };
		ImageSlides slides = Make<ImageSlides>("Slides", -2, 0, 1);
		SliderScripts slider = Make<SliderScripts>("Slider", 2, 0, 1);
		slides.pics = slider.img = pictures;
		slides.url = slider.link = new[] { "0", "1", "2", "3", "4" };
		SpriteRenderer[] shown = { slides.gameObject.AddComponent<SpriteRenderer>(), slider.gameObject.AddComponent<SpriteRenderer>() };
		Player.Step();
		Sprite[] before = { shown[0].sprite, shown[1].sprite };
		// Escape changes both pictures. Each click then opens the link whose index matches the
		// picture now shown, in click order.
		Escape();
		Click(-2, 0);
		Click(2, 0);
		for (int i = 0; i < 2; i++)
		{
			Assert.NotSame(before[i], shown[i].sprite);
			Assert.Equal(System.Array.IndexOf(pictures, shown[i].sprite).ToString(), Player.OpenedUrls[i]);
		}
	}
}
