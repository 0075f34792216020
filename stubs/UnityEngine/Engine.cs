// The engine's own part of the Unity stand-in (not Unity API): the frame loop, coroutines, the
// player's click and the controls drawn, which the host (example/) and the tests drive and read.
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		public static readonly List<GameObject> objects = new List<GameObject>();
		/// <summary>The controls drawn in the last OnGUI pass.</summary>
		public static readonly List<Control> controls = new List<Control>();
		public static bool quit;
		internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
		internal static float[] click;
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static readonly List<Coroutine> coroutines = new List<Coroutine>();
		static int frame;

		/// <summary>Runs one frame: Start for new behaviours, Update, due coroutines, one OnGUI pass.</summary>
		public static void Step()
		{
			frame++;
			Time.time += Time.deltaTime;
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (Live(behaviour) && started.Add(behaviour))
					Send(behaviour, "Start");
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (Live(behaviour))
					Send(behaviour, "Update");
			foreach (Coroutine coroutine in coroutines.ToArray())
				if (Due(coroutine)) {
					coroutines.Remove(coroutine);
					Resume(coroutine);
				}
			controls.Clear();
			foreach (MonoBehaviour behaviour in behaviours.ToArray())
				if (Live(behaviour))
					Send(behaviour, "OnGUI");
			click = null;
		}

		/// <summary>Queues a press at a screen point (GUI coordinates) for the next frame.</summary>
		public static void Click(float x, float y)
		{
			click = new float[] { x, y };
		}

		/// <summary>Empties the scene, as a level change does.</summary>
		public static void Clear()
		{
			objects.Clear();
			behaviours.Clear();
			started.Clear();
			coroutines.Clear();
			controls.Clear();
			click = null;
			quit = false;
		}

		static bool Live(MonoBehaviour behaviour)
		{
			return behaviour.enabled && behaviour.gameObject.active;
		}

		internal static object Send(MonoBehaviour behaviour, string message)
		{
			MethodInfo method = behaviour.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
			return method == null ? null : method.Invoke(behaviour, BindingFlags.DoNotWrapExceptions, null, null, null);
		}

		static bool Due(Coroutine coroutine)
		{
			object wait = coroutine.routine.Current;
			if (wait is WaitForSeconds)
				return Time.time >= coroutine.resumeAt;
			if (wait is Coroutine)
				return ((Coroutine)wait).done;
			return frame > coroutine.frame;
		}

		/// <summary>Runs a coroutine to its next yield and keeps it until that yield is due.</summary>
		internal static void Resume(Coroutine coroutine)
		{
			if (!coroutine.routine.MoveNext()) {
				coroutine.done = true;
				return;
			}
			WaitForSeconds wait = coroutine.routine.Current as WaitForSeconds;
			coroutine.frame = frame;
			coroutine.resumeAt = wait == null ? 0 : Time.time + wait.seconds;
			coroutines.Add(coroutine);
		}
	}

	public class Coroutine
	{
		internal readonly IEnumerator routine;
		internal bool done;
		internal int frame;
		internal float resumeAt;

		internal Coroutine(IEnumerator routine)
		{
			this.routine = routine;
		}
	}

	/// <summary>A GUI.Button or GUI.Box drawn in the last OnGUI pass.</summary>
	public class Control
	{
		public readonly string skin;
		public readonly Rect rect;
		public readonly string text;
		public readonly bool button;

		public Control(GUISkin skin, Rect rect, string text, bool button)
		{
			this.skin = skin == null ? null : skin.name;
			this.rect = rect;
			this.text = text;
			this.button = button;
		}
	}
}
