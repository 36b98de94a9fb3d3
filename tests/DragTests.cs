/*
 * Exercises the drag, drop, touch and effect scripts by pressing, moving and releasing a simulated
 * pointer through Play's helpers, then running Player time and checking positions, colliders,
 * layers and recorded sounds. Objects made with a third number carry a collider that presses hit.
 * Item builds a DragItemToTarget with its Drag and SpriteRenderer.
 */
using UnityEngine;
using Xunit;

public class DragTests : Play
{
	[Fact]
	public void ADraggedItemKeepsItsGrabOffsetAndSlidesBackWithItsColliderOffUntilHome()
	{
		Collider2D box = Make("Item", 0, 0, 1).collider2D;
		Drag drag = box.gameObject.AddComponent<Drag>();
		drag.colJustInDrop = true;
		// Grabbing 0.2 right of the centre and moving to (2.2, 1) leaves the item at (2, 1), so
		// the grab offset is kept.
		Press(0.2f, 0);
		Assert.False(box.enabled);
		Press(2.2f, 1);
		Assert.Equal(At(2, 1), box.transform.position);
		Assert.True(drag.checkThingInAction());
		Release();
		// With colJustInDrop the collider returns at release, goes off for the slide home, and is
		// back on when the item reaches zero 0.4 s later.
		Assert.True(box.enabled);
		Player.Run(0.1f);
		Assert.False(box.enabled);
		Player.Run(0.3f);
		Assert.Equal(Vector3.zero, box.transform.position);
		Assert.True(box.enabled);
		drag.setStartPoint(At(-1, 0));
		drag.colJustInDrop = false;
		Move(0, 0, 1, 1);
		Assert.False(box.enabled);
		Player.Run(0.3f);
		Assert.Equal(At(-1, 0), box.transform.position);
		box.transform.parent = Make("Shelf", 5, 0).transform;
		// SelfD places the item at its start point (-1, 0) taken from the shelf at x=5, giving (4,
		// 0).
		drag.SelfD();
		Assert.Equal(At(4, 0), box.transform.position);
	}

	[Fact]
	public void AMenuDragTurnsItsColliderOffWhileHeldAndGoesBackAMomentAfterRelease()
	{
		DragOnMenu drag = Make<DragOnMenu>("Item", 0, 0, 1);
		Player.Step();
		Press(0, 0);
		Press(2, 0);
		Assert.False(drag.collider2D.enabled);
		Release();
		Assert.True(drag.collider2D.enabled);
		// 0.1 s after release the item still rests where it was dropped. By 0.3 s it is home with
		// its collider on.
		Player.Run(0.1f);
		Assert.Equal(At(2, 0), drag.transform.position);
		Player.Run(0.2f);
		Assert.Equal(Vector3.zero, drag.transform.position);
		Assert.True(drag.collider2D.enabled);
		drag.transform.parent = Make("Shelf", 5, 0).transform;
		drag.SelfD();
		Assert.Equal(At(5, 0), drag.transform.position);
		Assert.False(drag.checkThingInAction());
	}

	static DragItemToTarget Item(string name, float x, Collider2D target)
	{
		DragItemToTarget item = Make("Item" + name, x, 0, 0.5f).AddComponent<DragItemToTarget>();
		item.gameObject.AddComponent<Drag>();
		item.gameObject.AddComponent<SpriteRenderer>();
		item.target = target;
		return item;
	}

	[Fact]
	public void AnItemDroppedOnItsTargetFliesThereAndTakesItsNewLook()
	{
		Collider2D target = Make("Target", 0, 3, 2).collider2D;
		DragItemToTarget item = Item("", -3, target), gone = Item("Gone", 3, target);
		item.scaleOnTarget = item.useNewSprite = item.useNewRotation = item.useUpdateLayername = item.useUpdateNewLayerSorting = true;
		item.onTargetScale = new Vector3(2, 2, 1);
		item.newSprite = NewSprite();
		item.newRotation = new Vector3(0, 0, 90);
		item.newLayerName = "Top";
		item.newSortingLayer = 7;
		item.soundPlay = new AudioClip();
		item.winffect = Prefab("Win");
		item.DelayTimeSoundPlay = 1.5f;
		gone.useMoveEffect = false;
		gone.DestroyOnDone = true;
		// Dropping at (-1, 2) overlaps the target of size 2 centred at (0, 3).
		Move(-3, 0, -1, 2);
		Player.Run(0.8f);
		Assert.Same(target.transform, item.transform.parent);
		// At 0.8 s the item is parented to the target and still above y=4 on its flight. The
		// sound, delayed 1.5 s, has not played.
		Assert.True(item.transform.position.y > 4);
		Assert.Empty(Player.Played);
		Player.Run(1.3f);
		Assert.True(Mathf.Abs(item.transform.position.x) <= 0.5f && item.transform.position.y == 3);
		Assert.Equal(new Vector3(2, 2, 1), item.transform.localScale);
		Assert.Same(item.newSprite, item.GetComponent<SpriteRenderer>().sprite);
		Assert.Equal(90, item.transform.eulerAngles.z, 3);
		Assert.Equal("Top", item.GetComponent<SpriteRenderer>().sortingLayerName);
		Assert.Equal(7, item.GetComponent<SpriteRenderer>().sortingOrder);
		Assert.Single(Player.Played);
		Assert.NotNull(GameObject.Find("Win(Clone)"));
		Move(3, 0, 1, 2);
		Player.Run(1.1f);
		// The second item, with no move effect and DestroyOnDone, is gone 1.1 s after its drop.
		Assert.Null(GameObject.Find("ItemGone"));
	}

	[Fact]
	public void HoldingAnItemShowsTheHintAtItsTargetUntilReleaseOrArrival()
	{
		DragItemToTarget item = Item("", -3, Make("Target", 3, 0, 1).collider2D);
		ShowHint hint = item.gameObject.AddComponent<ShowHint>();
		hint.getFromDrag = true;
		hint.HintSample = Prefab("Hint");
		Player.Step();
		Assert.Null(GameObject.Find("Hint(Clone)"));
		Press(-3, 0);
		GameObject shown = GameObject.Find("Hint(Clone)");
		Assert.Equal(At(3, 0), shown.transform.position);
		Release();
		Assert.False(shown.activeSelf);
		Press(-3, 0);
		Assert.True(shown.activeSelf);
		// Dropping on the target counts as arrival and hides the hint.
		Move(-3, 0, 3, 0);
		Assert.False(shown.activeSelf);
	}

	[Fact]
	public void LayersChangeAtStartOnTheTargetAndHalfASecondAfter()
	{
		SpriteRenderer sprite = Make<SpriteRenderer>("Item", 1.5f, 0, 1);
		Collider2D target = Make("Target", 5, 0, 1).collider2D;
		sprite.gameObject.AddComponent<DragItemToTarget>().target = target;
		// Disabled, this component only supplies the target for the layer scripts.
		sprite.GetComponent<DragItemToTarget>().enabled = false;
		UpdateMyLayerOnTarget onTarget = sprite.gameObject.AddComponent<UpdateMyLayerOnTarget>();
		onTarget.newLayer = "Near";
		onTarget.newSort = 3;
		sprite.gameObject.AddComponent<UpdateLayerSort>();
		setLayer start = sprite.gameObject.AddComponent<setLayer>();
		start.LayerName = "Start";
		start.LayerSort = 1;
		Player.Step();
		Assert.Equal("Start", sprite.sortingLayerName);
		target.transform.position = At(2, 0);
		// At x=2 the target overlaps the item at x=1.5, which switches the layer to Near with
		// order 3.
		Player.Step();
		Assert.Equal("Near", sprite.sortingLayerName);
		Assert.Equal(3, sprite.sortingOrder);
		Player.Run(0.48f);
		Assert.Equal("Near", sprite.sortingLayerName);
		// Near still holds at 0.48 s. One step later, past half a second, UpdateLayerSort sets
		// ClotherUp and 150.
		Player.Step();
		Assert.Equal("ClotherUp", sprite.sortingLayerName);
		Assert.Equal(150, sprite.sortingOrder);
	}

	[Fact]
	public void SoundsPlayWhileHeldAndOnClick()
	{
		AudioSource audio = Make<DragSound>("Held", -2, 0, 1).gameObject.AddComponent<AudioSource>();
		PlaySoundOnClick click = Make<PlaySoundOnClick>("Click", 2, 0, 1);
		click.sound = new AudioClip();
		Press(-2, 0);
		Assert.True(audio.isPlaying);
		Release();
		Assert.False(audio.isPlaying);
		Click(2, 0);
		Assert.Same(click.sound, Player.Played[1]);
	}

	[Fact]
	public void TheFirstTouchAppliesTheNewLookAndLaterOnesNothing()
	{
		TouchItem touch = Make<TouchItem>("Touch", 0, 0, 1);
		touch.useNewPos = touch.useNewRotation = touch.useNewScale = touch.useNewSprite = true;
		touch.newPos = Make("There", 1, 1).transform;
		touch.newRotaion = new Vector3(0, 0, 45);
		touch.newScale = new Vector3(2, 2, 2);
		touch.newSprite = NewSprite();
		touch.soundOnTouch = new AudioClip();
		touch.gameObject.AddComponent<SpriteRenderer>();
		Click(0, 0);
		Assert.Equal(At(1, 1), touch.transform.position);
		Assert.Equal(45, touch.transform.eulerAngles.z, 3);
		Assert.Equal(new Vector3(2, 2, 2), touch.transform.localScale);
		Assert.Same(touch.newSprite, touch.GetComponent<SpriteRenderer>().sprite);
		Assert.Single(Player.Played);
		touch.newPos.position = Vector3.zero;
		// The target point has moved, yet clicking the item leaves it at (1, 1), since only the
		// first touch applies.
		Click(1, 1);
		Assert.Equal(At(1, 1), touch.transform.position);
		Make<TouchItem>("Once", -3, 0, 1).DelColWhenEnd = true;
		Click(-3, 0);
		Assert.Null(GameObject.Find("Once").collider2D);
		Hint1time hint = Make<Hint1time>("Hinted", 3, 0, 1);
		hint.MyHint = Make("Hint");
		Click(3, 0);
		Assert.False(hint.MyHint.activeSelf);
		Assert.True(hint == null);
	}

	[Fact]
	public void EffectsTweenToTheirPlaceAndTarget()
	{
		MoveToMeEffect slide = null;
		// Built inside Player.Build, the slide already stands at its start point (-2, 0) when the
		// build returns.
		Player.Build(() => {
			slide = Make<MoveToMeEffect>("Slide", 2, 0, 1);
			slide.gameObject.AddComponent<Drag>();
			slide.startPoint = Make("From", -2, 0).transform;
			slide.time = 1;
		});
		Assert.Equal(At(-2, 0), slide.transform.position);
		RotationEffect turn = Make<RotationEffect>("Turn");
		turn.targetRotation = new Vector3(0, 0, 90);
		turn.time = 1;
		turn.loopType = iTween.LoopType.pingPong;
		ScaleEffect grow = Make<ScaleEffect>("Grow");
		grow.targetScale = new Vector3(2, 2, 2);
		grow.time = 1;
		// After 1.04 s every tween of time 1 has ended, and the slide's Drag start point has
		// followed it to (2, 0).
		Player.Run(1.04f);
		Assert.Equal(At(2, 0), slide.transform.position);
		Assert.Equal(At(2, 0), slide.GetComponent<Drag>().getStartPos());
		Assert.Equal(90, turn.transform.eulerAngles.z, 1);
		Assert.Equal(new Vector3(2, 2, 2), grow.transform.localScale);
		// With pingPong the turn swaps its ends and runs back, reaching 0 after another 1.02 s.
		Player.Run(1.02f);
		Assert.Equal(0, turn.transform.eulerAngles.z, 1);
	}

	[Fact]
	public void WhenItsChildrenAreGoneCheckNPlayPlaysTheStageOrBringsTheObject()
	{
		CheckNPlay stage = Make<CheckNPlay>("Stage"), bring = Make<CheckNPlay>("Bring");
		stage.myAni = Make<Animator>("Animated", 1, 1);
		stage.effect = bring.effect = Prefab("Effect", "Effect");
		bring.myO = Make("Brought", 0, 0, 1);
		bring.myO.AddComponent<Drag>();
		bring.myO.SetActive(false);
		bring.newPos = Make("NewPos", 3, 3).transform;
		// Neither CheckNPlay has children, so by 2.9 s both have spawned an effect. The stage
		// value is set only between 2.9 and 3.1 s.
		Player.Run(2.9f);
		Assert.Equal(2, GameObject.FindGameObjectsWithTag("Effect").Length);
		Assert.Equal(0, stage.myAni.GetInteger("stage"));
		Player.Run(0.2f);
		Assert.Equal(1, stage.myAni.GetInteger("stage"));
		Assert.True(bring.myO.activeSelf);
		Player.Run(1.1f);
		Assert.True(stage == null);
		Assert.Equal(At(3, 3), bring.myO.GetComponent<Drag>().getStartPos());
	}

	[Fact]
	public void RandomSpriteEyeAndIntro()
	{
		startRandomSprite random = Make<startRandomSprite>("Random");
		random.s = new[] { NewSprite(), NewSprite() };
		random.gameObject.AddComponent<SpriteRenderer>();
		random.RandomSprite();
		Assert.Contains(random.GetComponent<SpriteRenderer>().sprite, random.s);
		Transform eye = Make<EyeController>("Eye").transform;
		AudioSource intro = Make<intro>("Intro").gameObject.AddComponent<AudioSource>();
		Player.Pointer(Screen(3, 4), false);
		Player.Run(1.4f);
		// The eye shifts 0.03 toward the pointer. (3, 4) has length 5, so (0.6, 0.8) × 0.03 =
		// (0.018, 0.024).
		Assert.Equal(At(0.018f, 0.024f), eye.localPosition);
		Assert.False(intro.isPlaying);
		Player.Run(0.2f);
		Assert.True(intro.isPlaying);
	}
}
