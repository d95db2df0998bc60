// A plain stand-in for the Unity engine, which can't run here: only the members that the game's
// scripts and its start call, doing what Unity does with them. Engine is the stand-in's own frame
// loop on a simulated clock, the part the Unity player plays.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace UnityEngine {
	public static class Engine {
		public static float time;
		public static List<GameObject> objects = new List<GameObject>();

		// One frame: Start once for each new script, then Update, then the coroutines whose wait
		// has passed.
		public static void Step(float deltaTime) {
			time += deltaTime;
			foreach (GameObject gameObject in objects.ToArray()) {
				foreach (MonoBehaviour script in gameObject.components.ToArray()) {
					if (!script.started) {
						script.started = true;
						Call(script, "Start");
					}
					Call(script, "Update");
					foreach (var waiting in script.coroutines.ToArray()) {
						if (waiting.at <= time) {
							script.coroutines.Remove(waiting);
							script.Resume(waiting.routine);
						}
					}
				}
			}
		}

		internal static void Call(MonoBehaviour script, string method) {
			script.GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(script, null);
		}
	}

	public class Object {
		public string name;

		/// <summary>
		/// Unity copies the original with its components and children; this stub returns an empty
		/// GameObject named after the original.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) {
			if (original == null)
				throw new ArgumentException("The Object you want to instantiate is null.");
			return new GameObject(original.name + "(Clone)");
		}

		/// <summary>
		/// Unity destroys after the current frame and also takes components; this stub removes only
		/// GameObjects, at once.
		/// </summary>
		public static void Destroy(Object obj) {
			Engine.objects.Remove(obj as GameObject);
		}

		public static void DontDestroyOnLoad(Object target) {
			((GameObject)target).kept = true;
		}
	}

	public class GameObject : Object {
		internal bool kept;
		public bool activeSelf = true;
		public List<MonoBehaviour> components = new List<MonoBehaviour>();

		public GameObject(string name) {
			this.name = name;
			Engine.objects.Add(this);
		}

		/// <summary>
		/// Unity stops Update on inactive objects and calls OnEnable and OnDisable; here only the
		/// flag changes.
		/// </summary>
		public void SetActive(bool value) {
			activeSelf = value;
		}

		public T AddComponent<T>() where T : MonoBehaviour, new() {
			T script = new T { gameObject = this, name = name };
			components.Add(script);
			Engine.Call(script, "Awake");
			return script;
		}
	}

	public class MonoBehaviour : Object {
		public GameObject gameObject;
		internal bool started;
		internal List<(IEnumerator routine, float at)> coroutines = new List<(IEnumerator, float)>();

		public void StartCoroutine(IEnumerator routine) {
			Resume(routine);
		}

		internal void Resume(IEnumerator routine) {
			if (routine.MoveNext())
				coroutines.Add((routine, Engine.time + ((routine.Current as WaitForSeconds)?.seconds ?? 0)));
		}
	}

	public class WaitForSeconds {
		internal float seconds;

		public WaitForSeconds(float seconds) {
			this.seconds = seconds;
		}
	}

	public struct Vector3 {
		public static Vector3 zero => new Vector3();
	}

	public struct Quaternion {
		public static Quaternion identity => new Quaternion();
	}

	public static class Application {
		public static int loadedLevel;
		public static int targetFrameRate = -1;

		/// <summary>
		/// This stub builds none of the new level's objects.
		/// </summary>
		public static void LoadLevel(int index) {
			loadedLevel = index;
			Debug.Log("Level " + index + " loaded");
			Engine.objects.RemoveAll(gameObject => !gameObject.kept);
		}

		public static void OpenURL(string url) {
			Debug.Log("Open URL " + url);
		}
	}

	public static class Screen {
		public static int sleepTimeout = -2;
	}

	public static class SleepTimeout {
		public const int NeverSleep = -1;
	}

	public static class SystemInfo {
		public static int systemMemorySize = (int)(GC.GetGCMemoryInfo().TotalAvailableMemoryBytes >> 20);
	}

	public static class QualitySettings {
		static int level;

		public static void SetQualityLevel(int index, bool applyExpensiveChanges) {
			level = index;
		}

		public static int GetQualityLevel() {
			return level;
		}
	}

	public static class Resources {
		public static Object Load(string path) {
			if (!File.Exists(Path.Combine(AppContext.BaseDirectory, "Resources", path + ".prefab")))
				return null;
			return new Object { name = path };
		}
	}

	public static class Debug {
		public static void Log(object message) {
			Console.WriteLine(message);
		}
	}
}

namespace UnityEngine.iOS {
	public enum DeviceGeneration {
		Unknown
	}
}
