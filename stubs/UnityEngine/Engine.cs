// Stand-in for the Unity engine's player loop, time, levels, screen, immediate GUI and log, which cannot run here.
// Engine.Step is the host's call for one frame; the rest are only the members that the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
	public static class Engine
	{
		internal static readonly List<MonoBehaviour> pending = new List<MonoBehaviour>();
		private static float fixedTime;

		// One frame of these seconds; a click, where given, lands on this frame's GUI.
		public static void Step(float seconds, Vector2? click = null)
		{
			while (pending.Count > 0)
			{
				MonoBehaviour added = pending[0];
				pending.RemoveAt(0);
				if (!GameObject.live.Contains(added.gameObject)) continue;
				added.Send("Awake");
				added.awake = true;
				if (added.enabled) added.Send("OnEnable");
			}

			Time.deltaTime = seconds * Time.timeScale;
			List<MonoBehaviour> starting = Live().Where(b => !b.started).ToList();
			foreach (MonoBehaviour behaviour in starting)
			{
				behaviour.started = true;
				behaviour.routine = behaviour.Send("Start") as IEnumerator;
				if (behaviour.routine != null) behaviour.Resume();
			}
			for (fixedTime += Time.deltaTime; fixedTime >= Time.fixedDeltaTime; fixedTime -= Time.fixedDeltaTime)
			{
				foreach (MonoBehaviour behaviour in Live()) behaviour.Send("FixedUpdate");
			}
			foreach (MonoBehaviour behaviour in Live()) behaviour.Send("Update");
			foreach (MonoBehaviour behaviour in Live().Except(starting))
			{
				if (behaviour.routine != null && (behaviour.wait -= Time.deltaTime) <= 0f) behaviour.Resume();
			}
			foreach (MonoBehaviour behaviour in Live()) behaviour.Send("LateUpdate");

			GUI.Drawn.Clear();
			GUI.click = click;
			foreach (MonoBehaviour behaviour in Live()) behaviour.Send("OnGUI");
			GUI.click = null;
		}

		// The enabled scripts of the live objects, checked as each one's turn comes.
		private static IEnumerable<MonoBehaviour> Live()
		{
			return GameObject.live.ToList().SelectMany(o => o.components.OfType<MonoBehaviour>().ToList())
				.Where(b => b.awake && b.enabled && GameObject.live.Contains(b.gameObject));
		}
	}

	public static class Time
	{
		public static float timeScale = 1f;
		public static float deltaTime;
		public static float fixedDeltaTime = 0.02f;
	}

	public static class Application
	{
		public static int loadedLevel { get; private set; }
		public static int levelCount = 1;

		// Disables and drops every object not kept by DontDestroyOnLoad.
		public static void LoadLevel(int index)
		{
			loadedLevel = index;
			foreach (GameObject dropped in GameObject.live.Where(o => !o.kept).ToList())
			{
				foreach (MonoBehaviour behaviour in dropped.components.OfType<MonoBehaviour>())
				{
					if (behaviour.awake && behaviour.enabled) behaviour.Send("OnDisable");
				}
				GameObject.live.Remove(dropped);
			}
		}
	}

	public static class Screen
	{
		public static int width;
		public static int height;
	}

	public static class GUI
	{
		// What this frame's OnGUI drew.
		public static readonly List<(Rect rect, string text)> Drawn = new List<(Rect rect, string text)>();
		internal static Vector2? click;

		public static void Label(Rect position, string text)
		{
			Drawn.Add((position, text));
		}

		public static bool Button(Rect position, string text)
		{
			Drawn.Add((position, text));
			return click is Vector2 p && p.x >= position.x && p.x < position.x + position.width
				&& p.y >= position.y && p.y < position.y + position.height;
		}
	}

	public static class Debug
	{
		public static readonly List<string> Lines = new List<string>();

		public static void Log(object message)
		{
			Lines.Add(message.ToString());
			Console.WriteLine(message);
		}
	}
}
