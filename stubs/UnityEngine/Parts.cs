/*
 * Stand-in for Unity's built-in components and assets that the game's scripts use: 2D collider and
 * body, sprite renderer, animator parameters, audio, the orthographic camera and the two UI parts.
 * Nothing is drawn or heard; what is played is kept in Player.Played.
 */
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public class Collider2D : Behaviour
	{
		// The box's size before the object's scale.
		public Vector2 size = new Vector2(1, 1);

		public Bounds bounds { get { return new Bounds(transform.position, Vector3.Scale(size, transform.lossyScale)); } }
	}

	public class Rigidbody2D : Component
	{
		public float mass = 1, gravityScale = 1;
		public bool isKinematic;
		internal Vector2 velocity, force;

		public void AddRelativeForce(Vector2 relativeForce) { force += (Vector2)(transform.rotation * relativeForce); }

		internal void Simulate(float dt)
		{
			if (!isKinematic)
			{
				velocity += (new Vector2(0, -9.81f * gravityScale) + force * (1 / mass)) * dt;
				transform.position += (Vector3)(velocity * dt);
			}
			force = Vector2.zero;
		}
	}

	public class Renderer : Component
	{
		public bool enabled = true;
		public string sortingLayerName = "Default";
		public int sortingOrder;
	}

	public class SpriteRenderer : Renderer
	{
		public Sprite sprite;
		public Color color = Color.white;
	}

	public class Texture2D : Object
	{
		public int width, height;

		public Texture2D(int width, int height) { this.width = width; this.height = height; }
	}

	public class Sprite : Object
	{
		public Texture2D texture;
		public Rect textureRect;

		public static Sprite Create(Texture2D texture, Rect rect, Vector2 pivot) { return new Sprite { texture = texture, textureRect = rect }; }
	}

	// Parameters only; there are no clips.
	public class Animator : Behaviour
	{
		Dictionary<string, int> integers = new Dictionary<string, int>();

		public void SetInteger(string name, int value) { integers[name] = value; }

		public int GetInteger(string name) { int v; return integers.TryGetValue(name, out v) ? v : 0; }

		internal override Component Clone()
		{
			Animator copy = (Animator)base.Clone();
			copy.integers = new Dictionary<string, int>(integers);
			return copy;
		}
	}

	public class AudioClip : Object { }

	public class AudioSource : Behaviour
	{
		AudioClip playingClip;
		bool playing;
		double startsAt;

		// As in Unity, a new clip stops the one it replaces; it plays on Play().
		public AudioClip clip
		{
			get { return playingClip; }
			set
			{
				if (value != playingClip)
					Stop();
				playingClip = value;
			}
		}

		public bool isPlaying { get { return playing && Player.now >= startsAt; } }

		public void Play() { PlayDelayed(0); }

		public void PlayDelayed(float delay)
		{
			playing = true;
			startsAt = Player.now + delay;
			Player.Played.Add(clip);
		}

		public void Stop() { playing = false; }

		public static void PlayClipAtPoint(AudioClip clip, Vector3 position) { Player.Played.Add(clip); }
	}

	public static class AudioListener
	{
		public static float volume = 1;
	}

	// Orthographic, looking along +z; the screen is Player.ScreenWidth by Player.ScreenHeight pixels.
	public class Camera : Behaviour
	{
		internal float orthographicSize = 5;

		public static Camera main { get { return Player.Components<Camera>().FirstOrDefault(c => c.enabled && c.tag == "MainCamera"); } }

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			float unit = 2 * orthographicSize / Player.ScreenHeight;
			return transform.position + new Vector3((position.x - Player.ScreenWidth / 2f) * unit, (position.y - Player.ScreenHeight / 2f) * unit, position.z);
		}

		internal bool Sees(Vector3 p)
		{
			Vector3 d = p - transform.position;
			return Mathf.Abs(d.y) <= orthographicSize && Mathf.Abs(d.x) <= orthographicSize * Player.ScreenWidth / Player.ScreenHeight;
		}
	}
}

namespace UnityEngine.UI
{
	public class Image : Component
	{
		public Sprite sprite;
	}

	public class Text : Component
	{
		public string text;
	}
}
