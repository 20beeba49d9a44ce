// Stand-in for the Unity engine, with only what src/ and the example call.
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		/// <summary>
		/// Takes the object out of the scene and sends OnDestroy at once. Unity instead delays the
		/// destruction until after the current Update loop.
		/// </summary>
		public static void Destroy(GameObject obj)
		{
			GameObject.scene.Remove(obj);
			foreach (var c in obj.components.OfType<MonoBehaviour>())
				c.Send("OnDestroy");
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
	}

	public class MonoBehaviour : Component
	{
		internal bool started;
		internal void Send(string message) =>
			GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);

		public void StartCoroutine(IEnumerator routine) => GameObject.Resume(routine);
	}

	public class GameObject : Object
	{
		internal static List<GameObject> scene = new();
		static List<(float wake, IEnumerator routine)> waiting = new();
		static float time;
		internal List<Component> components = new();
		public Transform transform;
		public bool activeSelf { get; private set; } = true;

		public GameObject(string name)
		{
			transform = AddComponent<Transform>();
			scene.Add(this);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			if (activeSelf)
				(c as MonoBehaviour)?.Send("OnEnable");
			return c;
		}

		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();

		/// <summary>
		/// Deactivating sends no OnDisable and does not reach child objects, which still get Start
		/// and Update in Step. In Unity, OnDisable is sent and an inactive parent stops its
		/// children.
		/// </summary>
		public void SetActive(bool value)
		{
			bool enabling = value && !activeSelf;
			activeSelf = value;
			if (enabling)
				foreach (var c in components.OfType<MonoBehaviour>())
					c.Send("OnEnable");
		}

		internal static void Resume(IEnumerator routine)
		{
			if (routine.MoveNext())
				waiting.Add((time + ((WaitForSeconds)routine.Current).seconds, routine));
		}

		// One frame: due coroutines, then Start (once) and Update.
		public static void Step(float seconds)
		{
			time += seconds;
			foreach (var w in waiting.Where(w => w.wake <= time).ToList())
			{
				waiting.Remove(w);
				Resume(w.routine);
			}
			var behaviours = scene.Where(o => o.activeSelf).SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (var b in behaviours.Where(b => !b.started))
			{
				b.started = true;
				b.Send("Start");
			}
			foreach (var b in behaviours)
				b.Send("Update");
		}
	}

	public class Transform : Component, IEnumerable
	{
		List<Transform> children = new();
		public void SetParent(Transform parent) => parent.children.Add(this);
		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class Animation : Component
	{
		public bool isPlaying { get; private set; }
		public void Play() => isPlaying = true;
	}

	public static class Random
	{
		public static float Range(float min, float max) => min + (float)System.Random.Shared.NextDouble() * (max - min);
	}

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class PlayerPrefs
	{
		static Dictionary<string, int> values = File.Exists("PlayerPrefs.txt")
			? File.ReadAllLines("PlayerPrefs.txt").Select(l => l.Split('=')).ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new();
		public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);

		public static void SetInt(string key, int value)
		{
			values[key] = value;
			File.WriteAllLines("PlayerPrefs.txt", values.Select(p => p.Key + "=" + p.Value));
		}
	}
}

namespace UnityEngine.UI
{
}
