/*
 * Stand-in for Unity's services that the game's scripts call: time, log, application, preferences
 * (kept in memory), input (set by Player), the 2D point query, WWW requests for file:// and http(s)
 * URLs, and the attributes and enums the scripts name.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Threading.Tasks;

namespace UnityEngine
{
	public static class Time
	{
		public static float deltaTime { get; internal set; }
		public static float time { get { return (float)Player.now; } }
	}

	public static class Debug
	{
		public static void Log(object message) { Console.WriteLine(message); }
	}

	public enum NetworkReachability { NotReachable, ReachableViaLocalAreaNetwork }

	public static class Application
	{
		public static NetworkReachability internetReachability { get { return Player.Reachability; } }

		public static void OpenURL(string url) { Player.OpenedUrls.Add(url); }

		public static void Quit() { Player.QuitAsked = true; }

		// As in Unity 4, the level loads at the end of the frame.
		public static void LoadLevel(string name) { Player.nextLevel = name; }

		public static void LoadLevel(int index) { LoadLevel(Player.Levels[index]); }
	}

	public static class PlayerPrefs
	{
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		public static int GetInt(string key) { int v; return ints.TryGetValue(key, out v) ? v : 0; }
		public static void SetInt(string key, int value) { ints[key] = value; }
		/// <summary>
		/// Save does nothing in this stub, whereas Unity writes the stored preferences to disk.
		/// </summary>
		public static void Save() { }
		public static void DeleteAll() { ints.Clear(); }
	}

	public enum KeyCode { Escape = 27 }

	public enum TouchPhase { Began, Ended, Canceled }

	public struct Touch
	{
		public TouchPhase phase;
		public Vector2 position;
	}

	public static class Input
	{
		internal static Vector3 pointer;
		internal static bool held, wasHeld;
		internal static HashSet<KeyCode> keys = new HashSet<KeyCode>();
		internal static Touch[] touchList = new Touch[0];

		public static Vector3 mousePosition { get { return pointer; } }
		/// <summary>
		/// Only button 0 can ever read as pressed here, while Unity also reports the right and
		/// middle buttons as 1 and 2.
		/// </summary>
		public static bool GetMouseButtonDown(int button) { return button == 0 && held && !wasHeld; }
		public static bool GetMouseButton(int button) { return button == 0 && held; }
		public static bool GetMouseButtonUp(int button) { return button == 0 && !held && wasHeld; }
		public static bool GetKeyDown(KeyCode key) { return keys.Contains(key); }
		public static int touchCount { get { return touchList.Length; } }
		public static Touch[] touches { get { return touchList; } }
	}

	public struct RaycastHit2D
	{
		public Collider2D collider;
	}

	public static class Physics2D
	{
		// Only the point query (direction zero) that the scripts make.
		public static RaycastHit2D[] RaycastAll(Vector2 origin, Vector2 direction)
		{
			return Player.CollidersAt(origin).Select(c => new RaycastHit2D { collider = c }).ToArray();
		}
	}

	public class WWW
	{
		static readonly HttpClient http = new HttpClient();
		readonly Task<byte[]> load;

		public WWW(string url)
		{
			try
			{
				load = url.StartsWith("file:") ? Task.FromResult(File.ReadAllBytes(new Uri(url).LocalPath)) : http.GetByteArrayAsync(url);
			}
			catch (Exception e)
			{
				load = Task.FromException<byte[]>(e);
			}
		}

		internal bool isDone { get { return load.IsCompleted; } }
		public string error { get { return load.IsFaulted ? load.Exception.InnerException.Message : null; } }
		public string text { get { return Encoding.UTF8.GetString(load.Result); } }

		// The size is read from the PNG header.
		public Texture2D texture { get { return new Texture2D(BigEndian(16), BigEndian(20)); } }

		int BigEndian(int at) { return load.Result[at] << 24 | load.Result[at + 1] << 16 | load.Result[at + 2] << 8 | load.Result[at + 3]; }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	public enum SendMessageOptions { DontRequireReceiver }

	public class HeaderAttribute : Attribute
	{
		/// <summary>
		/// The header text is dropped in this stub, while Unity's HeaderAttribute keeps it in its
		/// header field.
		/// </summary>
		public HeaderAttribute(string header) { }
	}

	public class HideInInspector : Attribute { }
}
