/*
 * Plays the washing-machine level on the stand-in engine. It does the host's part alone: it builds
 * each scene's objects with the project's own components, as the scene holds them, and gives the
 * pointer input and time a player would. The scripts' own log comes out as they run; after each
 * action the level's state is printed. Washing and the next button lead through Loading to DressUp.
 */
using System;
using UnityEngine;

/// <summary>
/// Drives the level from outside. Each Act gives one player action as pointer frames and runs the
/// clock. It then prints the machine's shared static state and whether the next button is active.
/// </summary>
static class Program
{
	/// <summary>
	/// The Next button, set by Washing and kept so Act can report its activeSelf after each action.
	/// </summary>
	static GameObject next;

	static void Main()
	{
		// Scene must be in place before the first load, since Player builds each loaded level by
		// calling SceneBuilder with the level's name.
		Player.SceneBuilder = Scene;
		Application.LoadLevel("Washing");
		Player.Step();
		Act("drag the white clothes before the machine is ready", () => Drag(-2, -2, 0, 0), 0);
		Act("drag the toy into the basket", () => Drag(-4, 3, -4, -4), 1.1f);
		Act("press play with nothing in the machine", () => Click(3, 3), 0);
		Wash("white", -2, -4, 4);
		Wash("colour", 2, 4, -4);
		Act("wait for the win", () => { }, 2.1f);
		Console.WriteLine("> press the next button");
		Click(4, -4);
		Player.Run(1.1f);
		Console.WriteLine("level loaded: " + Player.LoadedLevel);
		Player.Run(7.1f);
		Console.WriteLine("level loaded: " + Player.LoadedLevel);
	}

	/// <summary>
	/// The x values are where Washing puts this load's clothes and detergents: side is -1 for WHILE
	/// and 1 for COLOR, so white clothes sit at -2 and white detergent at -4. Every detergent is
	/// dragged up to the drawer at (0, 3).
	/// </summary>
	static void Wash(string load, float clothesX, float detergentX, float otherDetergentX)
	{
		Act("open the door", () => Click(0, 0), 0);
		Act("drag the " + load + " clothes into the door", () => Drag(clothesX, -2, 0, 0), 0);
		Act("press play before the detergent", () => Click(3, 3), 0);
		Act("pour the other store's detergent", () => Drag(otherDetergentX, 0, 0, 3), 5);
		Act("pour the " + load + " detergent", () => Drag(detergentX, 0, 0, 3), 4.1f);
		Act("press play", () => Click(3, 3), 0);
		Act("wait out the wash", () => { }, 11.1f);
	}

	static void Act(string action, Action play, float wait)
	{
		Console.WriteLine("> " + action);
		play();
		// Run takes whole 0.02 s frames, Math.Round(wait / 0.02) of them. A wait of 0 adds none
		// beyond the pointer's own frames, and 11.1 s gives 555.
		Player.Run(wait);
		Console.WriteLine(string.Format("  store={0} hasClothers={1} hasXP={2} isRuning={3} numDone={4} next button active={5}",
			MayGiat.store, MayGiat.hasClothers, MayGiat.hasXP, MayGiat.isRuning, MayGiat.numDone, next.activeSelf));
	}

	/// <summary>
	/// Any level other than these two, such as DressUp, is built empty.
	/// </summary>
	static void Scene(string level)
	{
		if (level == "Washing")
			Washing();
		if (level == "Loading")
		{
			GameObject bar = Thing("Bar", 0, 0, 0);
			bar.AddComponent<SpriteRenderer>().sprite = Sprite.Create(new Texture2D(100, 10), new Rect(0, 0, 100, 10), Vector2.zero);
			bar.AddComponent<LoadingScript>();
		}
	}

	static void Washing()
	{
		// Camera.main finds only an enabled camera tagged MainCamera, and a Step with no main
		// camera takes no press, so the tag must be set for any click to land.
		Thing("Main Camera", 0, 0, 0).AddComponent<Camera>().gameObject.tag = "MainCamera";
		Camera.main.transform.position = new Vector3(0, 0, -10);
		GameManager manager = Thing("GameManager", 0, 0, 0).AddComponent<GameManager>();
		manager.gameObject.AddComponent<DontDestroyObject>();
		// As a prefab, Stars is outside the scene: it gets no Start or Update and GameObject.Find
		// skips it until Instantiate copies it.
		GameObject stars = Player.Prefab(new GameObject("Stars") { tag = "par" });
		GameObject doorHint = Thing("DoorHint", 0, 1, 0), whiteHint = Thing("WhiteHint", -4, 1, 0), colourHint = Thing("ColourHint", 4, 1, 0);
		GameObject playHint = Thing("PlayHint", 3, 4, 0), pouring = Thing("Pouring", 0, 3, 0);
		next = Thing("Next", 4, -4, 1);
		// While inactive, the button's collider is not live, so a click at (4, -4) presses nothing
		// until the game activates it.
		next.SetActive(false);
		nextScene load = next.AddComponent<nextScene>();
		load.nameLever = "DressUp";
		load.autoPlay = false;
		load.useLoad = true;
		load.thing2Destroy = new GameObject[0];
		MayGiat machine = Thing("MayGiat", 0, 4, 0).AddComponent<MayGiat>();
		machine.effectWin = stars;
		machine.nextBtn = next;

		ActiveMayGiat tidy = Thing("Tidy", -4, 3, 0).AddComponent<ActiveMayGiat>();
		tidy.nextHint = doorHint;
		GameObject toy = Thing("Toy", -4, 3, 0.5f);
		// The parent setter keeps the toy's world position, so it stays at (-4, 3) under Tidy.
		// Tidy has size 0 and so no collider of its own.
		toy.transform.parent = tidy.transform;
		toy.AddComponent<Drag>();
		DragItemToTarget put = toy.AddComponent<DragItemToTarget>();
		put.target = Thing("Basket", -4, -4, 1).GetComponent<Collider2D>();

		GameObject door = Thing("Door", 0, 0, 1.5f);
		door.tag = "Door";
		door.AddComponent<SpriteRenderer>();
		door.AddComponent<Animator>();
		door.AddComponent<MayGiat_Door>();
		HintDoor hints = door.AddComponent<HintDoor>();
		hints.myHint = doorHint;
		hints.XPWhileHint = whiteHint;
		hints.XPColorHint = colourHint;

		PlayMayGiat play = Thing("Play", 3, 3, 1).AddComponent<PlayMayGiat>();
		play.gameObject.AddComponent<AudioSource>();
		play.viewOnOFF = play.gameObject.AddComponent<SpriteRenderer>();
		play.myDoor = door;
		play.MyHint = playHint;

		// The drawer's box is what detergent is dragged onto; Pouring, at the same spot, has no
		// collider.
		SpriteRenderer drawer = Thing("DropXP", 0, 3, 1).AddComponent<SpriteRenderer>();
		foreach (MayGiat.STORE store in new[] { MayGiat.STORE.WHILE, MayGiat.STORE.COLOR })
		{
			float side = store == MayGiat.STORE.WHILE ? -1 : 1;
			StoreFull clothes = Thing(store + " clothes", 2 * side, -2, 0.5f).AddComponent<StoreFull>();
			clothes.gameObject.AddComponent<Drag>();
			clothes.myStore = store;
			clothes.door = door.GetComponent<Animator>();
			DropXP detergent = Thing(store + " detergent", 4 * side, 0, 0.5f).AddComponent<DropXP>();
			detergent.gameObject.AddComponent<Drag>();
			detergent.myStore = store;
			detergent.myHint = side < 0 ? whiteHint : colourHint;
			detergent.ButtonPlayHint = playHint;
			detergent.openSR = drawer;
			// Each pass adds another Animator to Pouring, so the two detergents drive separate
			// animators on one object. GetComponent on Pouring would return the white one's, added
			// first.
			detergent.targetAni = pouring.AddComponent<Animator>();
		}
	}

	// An object at (x, y), with a box collider of that size when it has one.
	static GameObject Thing(string name, float x, float y, float size)
	{
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, 0);
		// Without a collider an object can't be pressed and takes no part in trigger checks.
		if (size > 0)
			g.AddComponent<Collider2D>().size = new Vector2(size, size);
		return g;
	}

	// The camera shows 10 units on the 1000-pixel screen: 100 pixels a unit.
	static void Point(float x, float y, bool held)
	{
		// ScreenWidth / 2 is 500, so Point(3, 3) puts the pointer at pixel (800, 800).
		Player.Pointer(new Vector2(Player.ScreenWidth / 2 + 100 * x, Player.ScreenHeight / 2 + 100 * y), held);
		// Each Point is one frame, so a Click is a press frame followed by a release frame.
		Player.Step();
	}

	static void Click(float x, float y)
	{
		Point(x, y, true);
		Point(x, y, false);
	}

	static void Drag(float fromX, float fromY, float toX, float toY)
	{
		// Eleven held frames walk from start to end in tenths; Drag(-4, 3, -4, -4) moves y by -0.7
		// a frame. The first frame is the press, the rest drag, and the release lands on the end
		// point.
		for (int i = 0; i <= 10; i++)
			Point(fromX + (toX - fromX) * i / 10, fromY + (toY - fromY) * i / 10, true);
		Point(toX, toY, false);
	}
}
