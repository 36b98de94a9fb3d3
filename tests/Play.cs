using UnityEngine;
using Xunit;

// The stand-in engine is one global scene.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

// Each test starts on an empty stand-in engine, the main camera at z -10 as Unity places it,
// 10 units high on a 1000-pixel screen.
public abstract class Play
{
	protected Play()
	{
		Player.Reset();
		Make<Camera>("Main Camera").transform.position = new Vector3(0, 0, -10);
		GameObject.Find("Main Camera").tag = "MainCamera";
	}

	protected static GameObject Make(string name, float x = 0, float y = 0, float size = 0)
	{
		GameObject g = new GameObject(name);
		g.transform.position = At(x, y);
		if (size > 0)
			g.AddComponent<Collider2D>().size = new Vector2(size, size);
		return g;
	}

	protected static T Make<T>(string name, float x = 0, float y = 0, float size = 0) where T : Component, new()
	{
		return Make(name, x, y, size).AddComponent<T>();
	}

	protected static Vector3 At(float x, float y) { return new Vector3(x, y, 0); }

	protected static Sprite NewSprite(int width = 10, int height = 10)
	{
		return Sprite.Create(new Texture2D(width, height), new Rect(0, 0, width, height), Vector2.zero);
	}

	protected static GameObject Prefab(string name, string tag = "Untagged")
	{
		return Player.Prefab(new GameObject(name) { tag = tag });
	}

	// An inactive next button at (4, -4), and the win effect's prefab, named and tagged Win.
	protected static GameObject Next(out GameObject win)
	{
		win = Prefab("Win", "Win");
		GameObject next = Make("Next", 4, -4);
		next.SetActive(false);
		return next;
	}

	protected static void AssertWon(GameObject next)
	{
		Assert.True(next.activeSelf);
		Assert.Equal(next.transform.position, Assert.Single(GameObject.FindGameObjectsWithTag("Win")).transform.position);
	}

	protected static void Escape()
	{
		Player.Key(KeyCode.Escape);
		Player.Step();
	}

	protected static Vector2 Screen(float x, float y) { return new Vector2(500 + 100 * x, 500 + 100 * y); }

	protected static void Press(float x, float y)
	{
		Player.Pointer(Screen(x, y), true);
		Player.Step();
	}

	protected static void Release()
	{
		Player.Pointer(Input.mousePosition, false);
		Player.Step();
	}

	protected static void Click(float x, float y)
	{
		Press(x, y);
		Release();
	}

	// Presses at the first point, drags in ten steps to the second and lets go.
	protected static void Move(float fromX, float fromY, float toX, float toY)
	{
		for (int i = 0; i <= 10; i++)
			Press(fromX + (toX - fromX) * i / 10, fromY + (toY - fromY) * i / 10);
		Release();
	}
}
