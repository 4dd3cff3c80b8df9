// Stand-in for the Unity engine: only what the components, the example and the tests call.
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
		public static int height => 1920;
	}

	public class WaitForSecondsRealtime {
		public WaitForSecondsRealtime (float time) { }
	}

	public class GameObject {
		const BindingFlags AnyInstance = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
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
			component.GetType ().GetMethod (methodName, AnyInstance)?.Invoke (component, null);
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

		// Stands for the engine's next frame: resumes each kept routine once, dropping those that end.
		public static void Step () {
			routines.RemoveAll (routine => !routine.MoveNext ());
		}
	}
}
