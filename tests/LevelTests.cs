/*
 * Runs the levels' managers and game scripts through Play's simulated player: the P1, P3 and P6
 * managers, the baby with its bottle and sounds, the bubble round with its arrows, and the bow.
 * Most tests get a button and win effect from Next, wait on Player time and end with AssertWon on
 * that button. Event times are checked from both sides, once just short and once just past.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelTests : Play
{
	[Fact]
	public void P1WinsOnceWhenTheCheckerIsEmpty()
	{
		P1Manager level = Make<P1Manager>("P1");
		level.Checker = Make("Checker").transform;
		Make("Peg").transform.parent = level.Checker;
		GameObject next = level.nextBtn = Next(out level.WinEffect);
		Player.Step();
		// The peg under the checker keeps the button hidden. After it is destroyed and 0.1 s
		// passes, the level has won.
		Assert.False(next.activeSelf);
		Object.Destroy(GameObject.Find("Peg"));
		Player.Run(0.1f);
		AssertWon(next);
	}

	[Fact]
	public void ADressFliesToItsTargetAndP3WinsWhenAllAreDressed()
	{
		DressUp dress = null;
		Player.Build(() => {
			dress = Make<DressUp>("Dress", -2, 0, 1);
			dress.gameObject.AddComponent<SpriteRenderer>().sprite = NewSprite();
			dress.dressTarget = Make<SpriteRenderer>("Doll", 2, 0);
			dress.effecttemp = Prefab("Sparkle", "Effect");
			dress.sound = new AudioClip();
		});
		P3Manager level = Make<P3Manager>("P3");
		level.srs = new[] { dress.dressTarget, dress.GetComponent<SpriteRenderer>() };
		GameObject next = level.nextBtn = Next(out level.effectWin);
		// The click spawns one effect at once. By 1.1 s the dress's sprite is on the doll, its
		// sound has played and the level has won.
		Click(-2, 0);
		Assert.Single(GameObject.FindGameObjectsWithTag("Effect"));
		Player.Run(1.1f);
		Assert.Same(dress.GetComponent<SpriteRenderer>().sprite, dress.dressTarget.sprite);
		Assert.Single(Player.Played);
		AssertWon(next);
	}

	[Fact]
	public void StoresMoveWhenEveryHintIsGoneOrTheStoreIsEmpty()
	{
		P6Manager level = Make<P6Manager>("P6");
		level.hints = new[] { Make("Hint1"), Make("Hint2") };
		level.stores = Make("Stores");
		level.correctPos = Make("Correct", 3, 3).transform;
		StoreDone done = Make<StoreDone>("Done");
		Make("Shirt").transform.parent = done.transform;
		done.store = Make("Store");
		done.MG = Make("MG");
		done.ts = Make("Ts", -3, 0).transform;
		done.tmg = Make("Tmg", 3, 0).transform;
		level.hints[0].SetActive(false);
		Object.Destroy(GameObject.Find("Shirt"));
		Player.Run(3.1f);
		// At 3.1 s the store and MG stand at ts and tmg. The stores stay at zero while the second
		// hint is still active.
		Assert.Equal(Vector3.zero, level.stores.transform.position);
		Assert.Equal(At(-3, 0), done.store.transform.position);
		Assert.Equal(At(3, 0), done.MG.transform.position);
		level.hints[1].SetActive(false);
		Player.Run(2.1f);
		Assert.Equal(At(3, 3), level.stores.transform.position);
	}

	[Fact]
	public void TheBabyDrinksFromTheBottleAndSmilesUnlessCrying()
	{
		Animator baby = Make<Animator>("Baby");
		Make<BinhSua>("Bottle", -3, 0, 1).char_Ani = baby;
		Make("Baby_Mouth", 3, 0, 1);
		babyControl control = baby.gameObject.AddComponent<babyControl>();
		AudioSource audio = baby.gameObject.AddComponent<AudioSource>();
		control.Au_Smile = new[] { new AudioClip() };
		control.Au_cry = new AudioClip();
		control.Au_drink = new AudioClip();
		control.myGUI = Make("GUI");
		control.newPos = Make("In", 0, -3).transform;
		Player.Step();
		// At x=2.5 the bottle overlaps the mouth at x=3, which sets stage -1 and removes the
		// bottle.
		GameObject.Find("Bottle").transform.position = At(2.5f, 0);
		Player.Step();
		Assert.Equal(-1, baby.GetInteger("stage"));
		Assert.Null(GameObject.Find("Bottle"));
		control.BabyCry();
		Player.Run(5);
		control.BabyDrink();
		control.BabySmile();
		// The smile has not played 4.9 s after the call but has by 5.0 s. The drink plays at once.
		Player.Run(4.9f);
		Assert.Equal(2, Player.Played.Count);
		Player.Run(0.1f);
		control.BabyCry();
		// Two cries in a row add one cry, giving cry, drink, smile, cry.
		control.BabyCry();
		Assert.Equal(new[] { control.Au_cry, control.Au_drink, control.Au_Smile[0], control.Au_cry }, Player.Played);
		control.StopbabySound();
		Assert.False(audio.isPlaying);
		control.ShowBabyGUI();
		Player.Run(2.1f);
		Assert.Equal(At(0, -3), control.myGUI.transform.position);
	}

	// A bubble as the round's sample holds it: a dress (ao) and a bubble (bong) that a click pops.
	static GameObject Bubble()
	{
		GameObject bubble = Prefab("Bubble");
		// The negative gravity scale makes the bubble rise.
		bubble.AddComponent<Rigidbody2D>().gravityScale = -0.1f;
		ClotherOnBubble dressing = bubble.AddComponent<ClotherOnBubble>();
		dressing.Aos = dressing.Bongs = new[] { NewSprite(), NewSprite() };
		dressing.ao = Make("Ao");
		dressing.ao.AddComponent<SpriteRenderer>();
		dressing.bong = Make("Bong", 0, 0, 1);
		dressing.bong.tag = "Bong";
		dressing.bong.AddComponent<SpriteRenderer>();
		dressing.bong.AddComponent<BongBay>().bong = dressing.bong.AddComponent<Animator>();
		dressing.ao.transform.parent = dressing.bong.transform.parent = bubble.transform;
		return bubble;
	}

	[Fact]
	public void BubblesRiseDressedPopAndFallWhenHitAndFiftyWin()
	{
		p2GamePlay round = Make<p2GamePlay>("Round");
		round.sample = Bubble();
		round.scoreText = Make<Text>("Score");
		GameObject next = round.nextBtn = Next(out round.Effect);
		Player.Run(1.1f);
		GameObject[] bubbles = GameObject.FindGameObjectsWithTag("Bong");
		Assert.Equal(2, bubbles.Length);
		ClotherOnBubble bubble = bubbles[0].transform.parent.GetComponent<ClotherOnBubble>();
		Assert.Contains(bubble.ao.GetComponent<SpriteRenderer>().sprite, bubble.Aos);
		// Clicking a bong pops it and scores 1. Two seconds later that bubble is destroyed.
		Click(bubbles[0].transform.position.x, bubbles[0].transform.position.y);
		Assert.Equal(1, p2GamePlay.score);
		Player.Run(2);
		Assert.True(bubble == null);
		p2GamePlay.score = 49;
		Ten arrow = Make<Ten>("Arrow", 0, 0, 0.1f), other = Make<Ten>("Other", 2, 0, 0.1f);
		arrow.gameObject.AddComponent<Rigidbody2D>();
		other.gameObject.AddComponent<Rigidbody2D>();
		Player.Step();
		arrow.Fire(5);
		other.Fire(10);
		Player.Step();
		// Fired with 5 and with 10, the two arrows stand at the same height after one step.
		Assert.Equal(other.transform.position.y, arrow.transform.position.y);
		other.transform.position = arrow.transform.position = bubbles[1].transform.position;
		Player.Step();
		// Both arrows on one bubble score it once, taking 49 to 50, and set its stage to 1.
		Assert.Equal("50", round.scoreText.text);
		Assert.Equal(1, bubbles[1].GetComponent<Animator>().GetInteger("stage"));
		int left = Object.FindObjectsOfType(typeof(ClotherOnBubble)).Length;
		Player.Run(2.9f);
		Assert.False(next.activeSelf);
		Player.Run(0.2f);
		AssertWon(next);
		Assert.True(Object.FindObjectsOfType(typeof(ClotherOnBubble)).Length <= left);
	}

	[Fact]
	public void TheBowAimsAtThePointerAndFiresItsArrowThenTakesAnother()
	{
		Cung bow = Make<Cung>("Bow", 0, -4);
		SpriteRenderer sprite = bow.gameObject.AddComponent<SpriteRenderer>();
		bow.cung1s = NewSprite();
		bow.cung0s = NewSprite();
		bow.au = new AudioClip();
		bow.TimeSpawn = 10;
		Make("Point", 0, -3.5f).transform.parent = bow.transform;
		GameObject.Find("Point").tag = "Invision";
		bow.ten = Prefab("Arrow");
		bow.ten.AddComponent<Collider2D>();
		bow.ten.AddComponent<Rigidbody2D>().mass = 0.05f;
		bow.ten.AddComponent<Ten>();
		bow.ten.AddComponent<SpriteRenderer>();
		Press(-3, -1);
		// Pressing at (-3, -1) shows the drawn sprite and makes the arrow. Release restores the
		// other sprite and plays the bow's sound once.
		Assert.Same(bow.cung1s, sprite.sprite);
		Transform arrow = GameObject.Find("Arrow(Clone)").transform;
		Release();
		Assert.Same(bow.cung0s, sprite.sprite);
		Assert.Equal(new[] { bow.au }, Player.Played);
		Player.Run(0.1f);
		Assert.True(arrow.position.x < -0.5f && arrow.position.y > -3);
		Assert.Equal(1, bow.transform.childCount);
		Player.Run(0.3f);
		// At 0.1 s the bow holds only its Point. By 0.4 s a new arrow is its second child and the
		// fired one is destroyed.
		Assert.Equal(2, bow.transform.childCount);
		Assert.True(arrow == null);
	}
}
