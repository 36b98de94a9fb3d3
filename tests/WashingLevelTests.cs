using UnityEngine;
using Xunit;

// J36: the washing level, played with the pointer as a player would, through both washes to the win.
public class WashingLevelTests : Play
{
	[Fact]
	public void BothWashesWinAndEachStepRefusesUntilItsTurn()
	{
		GameObject next = Make("Next", 4, -4), doorHint = Make("DoorHint", 0, 0), whiteHint = Make("WhiteHint", 0, 0);
		GameObject colourHint = Make("ColourHint", 0, 0), playHint = Make("PlayHint", 0, 0), pour = Make("Pour", 0, 3);
		next.SetActive(false);
		MayGiat machine = Make<MayGiat>("MayGiat", 0, 4);
		machine.nextBtn = next;
		machine.effectWin = Player.Prefab(new GameObject("Win"));
		ActiveMayGiat tidy = Make<ActiveMayGiat>("Tidy", -4, 3);
		tidy.nextHint = doorHint;
		Collider2D basket = Make("Basket", -4, -4, 1).collider2D;
		GameObject toy = Make("Toy", -4, 3, 0.5f);
		toy.transform.parent = tidy.transform;
		toy.AddComponent<Drag>();
		toy.AddComponent<DragItemToTarget>().target = basket;
		toy.GetComponent<DragItemToTarget>().useMoveEffect = false;
		GameObject door = Make("Door", 0, 0, 1.5f);
		door.tag = "Door";
		door.AddComponent<SpriteRenderer>();
		Animator doorAnimator = door.AddComponent<Animator>();
		door.AddComponent<MayGiat_Door>();
		HintDoor hintDoor = door.AddComponent<HintDoor>();
		hintDoor.myHint = doorHint;
		hintDoor.XPWhileHint = whiteHint;
		hintDoor.XPColorHint = colourHint;
		SpriteRenderer drawer = Make<SpriteRenderer>("DropXP", 0, 3, 1);
		PlayMayGiat play = Make<PlayMayGiat>("Play", 3, 3, 1);
		play.gameObject.AddComponent<AudioSource>();
		play.viewOnOFF = play.gameObject.AddComponent<SpriteRenderer>();
		play.Ons = NewSprite();
		play.myDoor = door;
		play.MyHint = playHint;
		StoreFull white = Clothes(MayGiat.STORE.WHILE, -2, doorAnimator), colour = Clothes(MayGiat.STORE.COLOR, 2, doorAnimator);
		Detergent(MayGiat.STORE.WHILE, -4, whiteHint, playHint, drawer, pour);
		Detergent(MayGiat.STORE.COLOR, 4, colourHint, playHint, drawer, pour);
		Player.Step();

		Move(-2, -2, 0, 0);
		Assert.Equal(new Vector3(-2, -2, 0), white.transform.position);
		Move(-4, 3, -4, -4);
		Player.Run(1.1f);
		Assert.True(MayGiat.isActive && doorHint.activeSelf);
		Click(3, 3);
		Assert.False(MayGiat.isRuning);

		Wash(-2, -4, 4);
		Assert.Equal(1, MayGiat.numDone);
		Assert.Equal(new Vector3(-2, -2, 0), white.transform.position);
		Assert.False(next.activeSelf);
		Wash(2, 4, -4);
		Player.Run(2.1f);
		Assert.Equal(2, MayGiat.numDone);
		Assert.True(next.activeSelf);
		Assert.NotNull(GameObject.Find("Win(Clone)"));
	}

	// Opens the door, puts in the clothes at x, refuses play and the other store's detergent, then
	// pours the detergent at x and washes.
	static void Wash(float clothesX, float detergentX, float otherDetergentX)
	{
		Click(0, 0);
		Assert.True(MayGiat.isOpen);
		Move(clothesX, -2, 0, 0);
		Assert.True(MayGiat.hasClothers && !MayGiat.isOpen);
		Click(3, 3);
		Move(otherDetergentX, 0, 0, 3);
		Player.Run(5);
		Assert.False(MayGiat.hasXP || MayGiat.isRuning);
		Move(detergentX, 0, 0, 3);
		Player.Run(4.1f);
		Assert.True(MayGiat.hasXP);
		Click(3, 3);
		Assert.True(MayGiat.isRuning);
		Player.Run(11.1f);
		Assert.Equal(MayGiat.STORE.NOP, MayGiat.store);
	}

	static StoreFull Clothes(MayGiat.STORE store, float x, Animator door)
	{
		StoreFull clothes = Make<StoreFull>(store + "Clothes", x, -2, 0.5f);
		clothes.gameObject.AddComponent<Drag>();
		clothes.myStore = store;
		clothes.door = door;
		return clothes;
	}

	static void Detergent(MayGiat.STORE store, float x, GameObject hint, GameObject playHint, SpriteRenderer drawer, GameObject pour)
	{
		DropXP detergent = Make<DropXP>(store + "Detergent", x, 0, 0.5f);
		detergent.gameObject.AddComponent<Drag>();
		detergent.myStore = store;
		detergent.myHint = hint;
		detergent.ButtonPlayHint = playHint;
		detergent.openSR = drawer;
		detergent.targetAni = pour.AddComponent<Animator>();
	}
}
