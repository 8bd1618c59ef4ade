// Stand-in for Unity's player loop and its static services (UnityEngine), not Unity itself: the frame
// (Start, Update, a physics step, LateUpdate, OnPreCull, OnGUI), time, input that the host sets each
// frame, immediate-mode GUI draws kept per frame, the screen, Application and Debug.
using System;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	/// <summary>What Unity's player does for the host: holds the scene, loads levels and runs frames.</summary>
	public static class Player
	{
		/// <summary>The scene builders, by the index Application.LoadLevel takes.</summary>
		public static readonly List<Action> scenes = new List<Action>();
		public static bool quit;
		internal static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly List<Object> doomed = new List<Object>();
		internal static int levelToLoad = -1;

		public static IReadOnlyList<GameObject> objects => scene;

		/// <summary>Takes the object and its children out of the scene, to be instantiated later.</summary>
		public static GameObject Prefab(GameObject go)
		{
			scene.Remove(go);
			foreach (Transform child in go.transform.children) Prefab(child.gameObject);
			return go;
		}

		/// <summary>A new start: empty scene, time 0, nothing held, nothing logged or drawn.</summary>
		public static void Reset()
		{
			Unload();
			quit = false;
			Time.time = 0;
			Input.Reset();
			Debug.lines.Clear();
			GUI.draws.Clear();
			Application.platform = RuntimePlatform.LinuxPlayer;
		}

		static void Unload()
		{
			foreach (GameObject go in scene.ToList()) go.DestroyNow();
			doomed.Clear();
			levelToLoad = -1;
		}

		public static void LoadLevel(int index)
		{
			Unload();
			scenes[index]();
		}

		internal static List<T> Running<T>() where T : Component =>
			scene.Where(go => go.activeInHierarchy).SelectMany(go => go.components).OfType<T>()
				.Where(c => c.alive && (!(c is Behaviour b) || b.enabled)).ToList();

		internal static void Tell(GameObject go, string message, params object[] args)
		{
			foreach (MonoBehaviour b in go.components.OfType<MonoBehaviour>().ToList())
				if (b.running) b.Send(message, args);
		}

		/// <summary>Each object of the scene as the phase begins, if it is running when its turn comes.</summary>
		static void Each(string message)
		{
			foreach (GameObject go in scene.ToList()) Tell(go, message);
		}

		public static void RunFrame()
		{
			Each("Update");
			Physics.Step(Time.deltaTime);
			Each("LateUpdate");
			foreach (Camera c in Running<Camera>()) Tell(c.gameObject, "OnPreCull");
			GUI.draws.Clear();
			Each("OnGUI");
			foreach (Object o in doomed.ToList())
			{
				if (o is GameObject go) go.DestroyNow();
				else o.destroyed = true;
			}
			doomed.Clear();
			Time.time += Time.deltaTime;
			Input.EndFrame();
			if (levelToLoad >= 0) LoadLevel(levelToLoad);
		}
	}

	public static class Time
	{
		/// <summary>The host's fixed step.</summary>
		public static float deltaTime = 1f / 60;
		public static float time { get; internal set; }
	}

	public enum KeyCode { Escape }

	public enum TouchPhase { Began }

	public struct Touch
	{
		public Vector2 position;
		public TouchPhase phase;
	}

	public static class Input
	{
		/// <summary>Set by the host for each frame: the keys held by name, the pointer (origin bottom
		/// left), whether the mouse button is down this frame (let go at its end), the device's acceleration
		/// and the touches.</summary>
		public static readonly HashSet<string> held = new HashSet<string>();
		public static Vector3 mousePosition, acceleration;
		public static bool mouseButton;
		public static Touch[] touches = new Touch[0];
		static readonly HashSet<string> before = new HashSet<string>();

		public static bool GetKey(string name) => held.Contains(name);
		public static bool GetKeyDown(string name) => held.Contains(name) && !before.Contains(name);
		public static bool GetKeyUp(string name) => !held.Contains(name) && before.Contains(name);
		public static bool GetKeyDown(KeyCode key) => GetKeyDown(key.ToString().ToLowerInvariant());
		public static bool GetMouseButton(int button) => button == 0 && mouseButton;
		public static int touchCount => touches.Length;
		public static Touch GetTouch(int index) => touches[index];

		internal static void EndFrame()
		{
			before.Clear();
			before.UnionWith(held);
			mouseButton = false;
		}

		internal static void Reset()
		{
			held.Clear();
			EndFrame();
			mousePosition = acceleration = Vector3.zero;
			touches = new Touch[0];
		}
	}

	public static class Screen
	{
		public static int width = 800, height = 600;
	}

	public class GUIStyle { }

	public static class GUI
	{
		/// <summary>This frame's draws, as kind, text and rect.</summary>
		public static readonly List<string> draws = new List<string>();
		public static int depth;

		static void Draw(string kind, string text, Rect r) => draws.Add($"{kind} \"{text.Replace("\n", "\\n")}\" {r}");

		public static void Box(Rect r, string text) => Draw("Box", text, r);
		public static void DrawTexture(Rect r, Texture image) => Draw("DrawTexture", image?.name ?? "", r);

		/// <summary>True when the mouse button is let go inside the button this frame.</summary>
		public static bool Button(Rect r, string text)
		{
			Draw("Button", text, r);
			return Input.mouseButton && r.Contains(new Vector2(Input.mousePosition.x, Screen.height - Input.mousePosition.y));
		}
	}

	public enum RuntimePlatform { LinuxPlayer, Android }

	public static class Application
	{
		public static RuntimePlatform platform;

		/// <summary>The level is built after the current frame.</summary>
		public static void LoadLevel(int index) { Player.levelToLoad = index; }

		/// <summary>The run ends after the current frame.</summary>
		public static void Quit() { Player.quit = true; }
	}

	public static class Debug
	{
		/// <summary>What was logged, for the host to print.</summary>
		public static readonly List<string> lines = new List<string>();
		public static void Log(object message) => lines.Add(message?.ToString());
		public static void LogError(object message) => lines.Add("Error: " + message);
	}
}
