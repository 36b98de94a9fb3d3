/*
 * Plays the washing-machine level through the shared MayGiat static flags. The player first tidies
 * the toy into the basket, which activates the machine. Each of the two stores then needs its
 * clothes, then its own detergent, then a play press, and the win comes after both washes. A
 * helper walks through one wash and checks that each step is refused until its turn. Separate
 * tests cover DayCam and DoorOpenNPut.
 */
using UnityEngine;
using Xunit;

public class WashingLevelTests : Play
{
	[Fact]
	public void BothWashesWinAndEachStepRefusesUntilItsTurn()
	{
		GameObject doorHint = Make("DoorHint"), playHint = Make("PlayHint"), pour = Make("Pour");
		MayGiat machine = Make<MayGiat>("MayGiat", 0, 4);
		GameObject next = machine.nextBtn = Next(out machine.effectWin);
		ActiveMayGiat tidy = Make<ActiveMayGiat>("Tidy", -4, 3);
		tidy.nextHint = doorHint;
		DragItemToTarget toy = Make<DragItemToTarget>("Toy", -4, 3, 0.5f);
		toy.gameObject.AddComponent<Drag>();
		toy.transform.parent = tidy.transform;
		toy.target = Make("Basket", -4, -4, 1).collider2D;
		toy.useMoveEffect = false;
		GameObject door = Make("Door", 0, 0, 1.5f);
		door.tag = "Door";
		door.AddComponent<SpriteRenderer>();
		door.AddComponent<MayGiat_Door>();
		HintDoor hints = door.AddComponent<HintDoor>();
		hints.myHint = doorHint;
		hints.XPWhileHint = Make("WhiteHint");
		hints.XPColorHint = Make("ColourHint");
		PlayMayGiat play = Make<PlayMayGiat>("Play", 3, 3, 1);
		play.gameObject.AddComponent<AudioSource>();
		play.viewOnOFF = play.gameObject.AddComponent<SpriteRenderer>();
		play.myDoor = door;
		play.MyHint = playHint;
		SpriteRenderer drawer = Make<SpriteRenderer>("DropXP", 0, 3, 1);
		// White items sit on the negative side (clothes at x -2, detergent at x -4) and colour
		// items on the positive side. The two stores share one door animator, one drawer and one
		// pour animator.
		foreach (MayGiat.STORE store in new[] { MayGiat.STORE.WHILE, MayGiat.STORE.COLOR })
		{
			int side = store == MayGiat.STORE.WHILE ? -1 : 1;
			StoreFull clothes = Make<StoreFull>(store + "Clothes", 2 * side, -2, 0.5f);
			clothes.gameObject.AddComponent<Drag>();
			clothes.myStore = store;
			clothes.door = door.GetComponent<Animator>() ?? door.AddComponent<Animator>();
			DropXP detergent = Make<DropXP>(store + "Detergent", 4 * side, 0, 0.5f);
			detergent.gameObject.AddComponent<Drag>();
			detergent.myStore = store;
			detergent.myHint = side < 0 ? hints.XPWhileHint : hints.XPColorHint;
			detergent.ButtonPlayHint = playHint;
			detergent.openSR = drawer;
			detergent.targetAni = pour.AddComponent<Animator>();
		}
		Player.Step();

		// Clothes dragged before the machine is active return to their start.
		Move(-2, -2, 0, 0);
		Transform white = GameObject.Find("WHILEClothes").transform;
		Assert.Equal(At(-2, -2), white.position);
		Move(-4, 3, -4, -4);
		// The machine activates between 0.9 and 1.1 seconds after the toy is dropped, and it shows
		// the door hint.
		Player.Run(0.9f);
		Assert.False(MayGiat.isActive);
		Player.Run(0.2f);
		Assert.True(MayGiat.isActive && doorHint.activeSelf);
		// Play is refused before anything is loaded.
		Click(3, 3);
		Assert.False(MayGiat.isRuning);

		Wash(-2, -4, 4);
		Assert.Equal(1, MayGiat.numDone);
		// After the first wash, the white clothes are back at (-2, -2) and the win has not fired
		// yet.
		Assert.Equal(At(-2, -2), white.position);
		Assert.False(next.activeSelf);
		Wash(2, 4, -4);
		// The second wash is followed by a 2.1 s wait before the win. AssertWon expects the next
		// button active and one Win effect at its position (4, -4).
		Player.Run(2.1f);
		Assert.Equal(2, MayGiat.numDone);
		AssertWon(next);
	}

	// Opens the door, puts in the clothes at x, refuses play and the other store's detergent, then
	// pours the detergent at x and washes.
	static void Wash(float clothesX, float detergentX, float otherDetergentX)
	{
		// Clicking the door at the origin opens it, and dropping clothes there closes it.
		Click(0, 0);
		Assert.True(MayGiat.isOpen);
		Move(clothesX, -2, 0, 0);
		Assert.True(MayGiat.hasClothers && !MayGiat.isOpen);
		Assert.NotNull(GameObject.Find(clothesX < 0 ? "WhiteHint" : "ColourHint"));
		// Play and the other store's detergent are both refused while the clothes lack their own
		// detergent.
		Click(3, 3);
		Move(otherDetergentX, 0, 0, 3);
		Move(detergentX, 0, 0, 3);
		// Pouring takes between 3.9 and 4.1 seconds, and the wash takes up to 11.1 seconds before
		// the store resets to NOP.
		Player.Run(3.9f);
		Assert.False(MayGiat.hasXP || MayGiat.isRuning);
		Player.Run(0.2f);
		Assert.True(MayGiat.hasXP);
		Click(3, 3);
		Assert.True(MayGiat.isRuning);
		Player.Run(11.1f);
		Assert.Equal(MayGiat.STORE.NOP, MayGiat.store);
	}

	[Fact]
	public void DayCamSnapsOnBackActivatesTheMachineAndMovesTheStore()
	{
		Make<MayGiat>("MayGiat");
		DayCam cam = Make<DayCam>("Cam", 1.2f, 0, 0.3f);
		cam.store = Make("Store");
		cam.ts = Make("Ts", 0, -3).transform;
		cam.myHint = Make("Hint");
		cam.nextHint = Make("NextHint");
		StoreFull clothes = Make<StoreFull>("Clothes", 0, 0, 0.5f);
		clothes.gameObject.AddComponent<Drag>();
		clothes.transform.parent = cam.store.transform;
		Make("back", 1.7f, 1, 0.2f);
		Player.Step();
		// The machine stays inactive until the camera is dragged.
		Assert.False(MayGiat.isActive || cam.nextHint.activeSelf);
		Move(1.2f, 0, 5, 5);
		// The drag leaves the camera at a set point rather than at the pointer.
		Assert.Equal(At(-1.38f, -0.37f), cam.transform.position);
		Assert.True(MayGiat.isActive && !cam.myHint.activeSelf);
		Player.Run(2.1f);
		Assert.Equal(At(0, -3), cam.store.transform.position);
		Assert.True(cam.nextHint.activeSelf);
		// After the store moves to ts, Back2Start returns the clothes to (0, -3), not to their
		// original origin.
		clothes.Back2Start();
		Assert.Equal(At(0, -3), clothes.transform.position);
	}

	[Fact]
	public void DoorsOpenAndCloseOnClick()
	{
		DoorOpenNPut door = Make<DoorOpenNPut>("Door", -2, 0, 1);
		SpriteRenderer sprite = door.gameObject.AddComponent<SpriteRenderer>();
		door.openS = NewSprite();
		door.CloseS = NewSprite();
		door.myDroper = Make("Drop", 0, 3, 1).collider2D;
		door.myHint = Make("Hint");
		Make<MayGiat>("MayGiat");
		Animator machineDoor = Make<Animator>("MachineDoor", 2, 0, 1);
		machineDoor.gameObject.AddComponent<MayGiat_Door>();
		machineDoor.gameObject.AddComponent<SpriteRenderer>();
		// While the machine is inactive, door clicks change nothing.
		Click(2, 0);
		Assert.False(MayGiat.isOpen || door.myDroper.enabled);
		MayGiat.isActive = true;
		// Once active, the door and then the machine door open with stage 1. Clicking the pair
		// again closes them with stage -1.
		Click(-2, 0);
		Click(2, 0);
		Assert.Same(door.openS, sprite.sprite);
		Assert.True(door.myDroper.enabled && !door.myHint.activeSelf);
		Assert.True(MayGiat.isOpen && machineDoor.GetInteger("stage") == 1);
		Click(-2, 0);
		Click(2, 0);
		Assert.Same(door.CloseS, sprite.sprite);
		Assert.False(door.myDroper.enabled || MayGiat.isOpen);
		Assert.Equal(-1, machineDoor.GetInteger("stage"));
	}
}
