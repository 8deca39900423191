// Stand-in for the Unity engine, not a rebuild of it: only the members that LevelComplete calls,
// and the few that let a host program (example/, tests/) play the engine's part: attach a
// behaviour, deliver a contact by its message name and move the game clock on.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	/// <summary>
	/// An object in the level: a name, whether it is switched on, and the behaviours attached to it.
	/// </summary>
	public class GameObject
	{
		private readonly List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name)
		{
			this.name = name;
		}

		public string name { get; set; }

		/// <summary>
		/// Whether this object itself is switched on. A new object is.
		/// </summary>
		public bool activeSelf { get; private set; } = true;

		public void SetActive(bool value)
		{
			this.activeSelf = value;
		}

		public T AddComponent<T>() where T : MonoBehaviour, new()
		{
			T component = new T();
			this.components.Add(component);
			return component;
		}

		/// <summary>
		/// Calls the method of that name, public or private, on every behaviour attached here.
		/// </summary>
		public void SendMessage(string methodName, object value)
		{
			foreach (MonoBehaviour component in this.components)
			{
				MethodInfo method = component.GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
				if (method != null)
				{
					method.Invoke(component, BindingFlags.DoNotWrapExceptions, null, new object[] { value }, null);
				}
			}
		}
	}

	/// <summary>
	/// What the engine hands to OnCollisionEnter: the object that made the contact.
	/// </summary>
	public class Collision
	{
		public Collision(GameObject gameObject)
		{
			this.gameObject = gameObject;
		}

		public GameObject gameObject { get; }
	}

	public class MonoBehaviour
	{
		/// <summary>
		/// Writes the message on the console, where the engine would write it to its log.
		/// </summary>
		public static void print(object message)
		{
			Console.WriteLine(message);
		}

		/// <summary>
		/// Runs the routine to its first yield at once; the game clock resumes it after that.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Time.Resume(routine);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;

		public WaitForSeconds(float seconds)
		{
			this.seconds = seconds;
		}
	}

	/// <summary>
	/// The game clock. It moves only when the host calls Advance, and resumes each waiting
	/// coroutine, earliest first, once its WaitForSeconds is over.
	/// </summary>
	public static class Time
	{
		private static readonly List<(float due, IEnumerator routine)> waiting = new List<(float due, IEnumerator routine)>();

		private static float now;

		public static void Advance(float seconds)
		{
			float end = now + seconds;
			while (true)
			{
				int next = -1;
				for (int i = 0; i < waiting.Count; i++)
				{
					if (waiting[i].due <= end && (next < 0 || waiting[i].due < waiting[next].due))
					{
						next = i;
					}
				}
				if (next < 0)
				{
					break;
				}
				(float due, IEnumerator routine) = waiting[next];
				waiting.RemoveAt(next);
				now = due;
				Resume(routine);
			}
			now = end;
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				waiting.Add((now + ((WaitForSeconds)routine.Current).seconds, routine));
			}
		}
	}

	public static class Application
	{
		/// <summary>
		/// The build index of the level that the host has loaded.
		/// </summary>
		public static int loadedLevel { get; set; }
	}

	/// <summary>
	/// The player's saved values, kept in memory for the run.
	/// </summary>
	public static class PlayerPrefs
	{
		private static readonly Dictionary<string, int> ints = new Dictionary<string, int>();

		/// <summary>
		/// The stored value, or 0 for a key that was never set.
		/// </summary>
		public static int GetInt(string key)
		{
			ints.TryGetValue(key, out int value);
			return value;
		}

		public static void SetInt(string key, int value)
		{
			ints[key] = value;
		}

		/// <summary>
		/// Nothing to write: the values last as long as the run.
		/// </summary>
		public static void Save()
		{
		}
	}
}
