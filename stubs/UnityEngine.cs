// Stand-in for the Unity engine: only what the components and the example call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine {
	public class HeaderAttribute : Attribute {
		public HeaderAttribute (string header) { }
	}

	public static class Debug {
		public static void Log (object message) => Console.WriteLine (message);
	}

	public static class Screen {
		/// <summary>
		/// The stub gives a fixed value, unlike Unity, which reports the real screen's height.
		/// </summary>
		public static int height => 1920;
	}

	public class WaitForSecondsRealtime {
		/// <summary>
		/// The stub ignores the time, since Step resumes a routine whatever it yields, while Unity
		/// waits that many seconds.
		/// </summary>
		public WaitForSecondsRealtime (float time) { }
	}

	public class GameObject {
		readonly List<MonoBehaviour> components = new ();

		public T AddComponent<T> () where T : MonoBehaviour, new () {
			var component = new T { gameObject = this };
			components.Add (component);
			Call (component, "Awake");
			return component;
		}

		public void SendMessage (string methodName) {
			foreach (var component in components) {
				Call (component, methodName);
			}
		}

		static void Call (MonoBehaviour component, string methodName) {
			component.GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke (component, null);
		}
	}

	public class MonoBehaviour {
		static readonly List<IEnumerator> routines = new ();

		public GameObject gameObject { get; internal set; }

		public void StartCoroutine (IEnumerator routine) {
			if (routine.MoveNext ()) {
				routines.Add (routine);
			}
		}

		// The engine's next frame: resumes each kept routine once.
		public static void Step () {
			routines.RemoveAll (routine => !routine.MoveNext ());
		}
	}
}
