// Stand-in for the Unity player (not rebuilt here): the loaded scene's objects and the frame loop
// that the host runs, with Time, Input, Camera, Physics2D, Debug and Application as the game uses them.
using System;
using System.Collections.Generic;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
	public static class Player
	{
		/// <summary>Every object of the loaded scene, in the order it was made.</summary>
		public static List<GameObject> objects = new List<GameObject>();
		public static bool quit;
		internal static int sceneToLoad = -1;
		static long time;
		static long fixedTime;
		static List<Pending> timers = new List<Pending>();
		static List<Pending> destroys = new List<Pending>();

		class Pending
		{
			public GameObject owner;
			public long due;
			public Action run;
		}

		/// <summary>
		/// One frame: Start for the scripts that have not started, FixedUpdate for each physics step
		/// that is due, Update for each, due Invokes and coroutines, then pending Destroys and scene
		/// loads; game time then moves on by deltaTime.
		/// </summary>
		public static void Frame()
		{
			foreach (MonoBehaviour behaviour in Running())
			{
				if (!behaviour.started)
				{
					behaviour.started = true;
					behaviour.Call("Start", null);
				}
			}
			for (; fixedTime <= time; fixedTime += (long)Math.Round(Time.fixedDeltaTime * 1000))
			{
				foreach (MonoBehaviour behaviour in Running())
				{
					if (behaviour.started)
					{
						behaviour.Call("FixedUpdate", null);
					}
				}
			}
			foreach (MonoBehaviour behaviour in Running())
			{
				if (behaviour.started)
				{
					behaviour.Call("Update", null);
				}
			}
			RunDue(timers);
			RunDue(destroys);
			if (sceneToLoad >= 0)
			{
				Load(sceneToLoad);
			}
			time += (long)Math.Round(Time.deltaTime * 1000);
		}

		/// <summary>Drops every object of the loaded scene and builds the scene registered under that build index.</summary>
		public static void Load(int sceneBuildIndex)
		{
			foreach (GameObject dropped in objects)
			{
				dropped.destroyed = true;
			}
			objects.Clear();
			timers.Clear();
			destroys.Clear();
			sceneToLoad = -1;
			SceneManager.scenes[sceneBuildIndex]();
		}

		internal static void Schedule(MonoBehaviour owner, float seconds, Action run)
		{
			timers.Add(new Pending { owner = owner.gameObject, due = time + (long)Math.Round(seconds * 1000), run = run });
		}

		internal static void Destroy(GameObject target, float seconds)
		{
			destroys.Add(new Pending { owner = target, due = time + (long)Math.Round(seconds * 1000), run = () => Remove(target) });
		}

		static List<MonoBehaviour> Running()
		{
			List<MonoBehaviour> running = new List<MonoBehaviour>();
			foreach (GameObject found in objects)
			{
				if (!found.activeInHierarchy)
				{
					continue;
				}
				foreach (Component component in found.components)
				{
					if (component is MonoBehaviour behaviour && behaviour.enabled)
					{
						running.Add(behaviour);
					}
				}
			}
			return running;
		}

		static void RunDue(List<Pending> list)
		{
			foreach (Pending pending in list.FindAll(p => p.due <= time))
			{
				list.Remove(pending);
				if (!pending.owner.destroyed)
				{
					pending.run();
				}
			}
		}

		static void Remove(GameObject target)
		{
			target.transform.Attach(null);
			Drop(target);
		}

		static void Drop(GameObject target)
		{
			target.destroyed = true;
			objects.Remove(target);
			for (int i = 0; i < target.transform.childCount; i++)
			{
				Drop(target.transform.GetChild(i).gameObject);
			}
		}
	}

	public static class Time
	{
		/// <summary>The step of one frame; a test may change it, as a device's frame rate does.</summary>
		public static float deltaTime = 0.02f;

		/// <summary>The fixed step of the physics, whatever the frame rate.</summary>
		internal static float fixedDeltaTime { get { return 0.02f; } }
	}

	public enum KeyCode
	{
		None,
		Escape
	}

	/// <summary>Set by the host: the pointer, the mouse button and the key that go down this frame.</summary>
	public static class Input
	{
		public static Vector3 mousePosition;
		public static bool mouseButtonDown;
		public static KeyCode key;

		public static bool GetMouseButtonDown(int button)
		{
			return button == 0 && mouseButtonDown;
		}

		/// <summary>A key is down for one frame only, so GetKey and GetKeyDown agree.</summary>
		public static bool GetKey(KeyCode code)
		{
			return key == code;
		}

		public static bool GetKeyDown(KeyCode code)
		{
			return key == code;
		}
	}

	/// <summary>Screen x and y are world x and y.</summary>
	public class Camera
	{
		public static Camera main = new Camera();

		public Vector3 ScreenToWorldPoint(Vector3 position)
		{
			return new Vector3(position.x, position.y, 0);
		}
	}

	public static class Physics2D
	{
		/// <summary>
		/// The active collider whose object lies within 0.5 units of the point: of several, the lowest
		/// z, and at equal z a child before its parent.
		/// </summary>
		public static Collider2D OverlapPoint(Vector2 point)
		{
			Collider2D best = null;
			foreach (GameObject found in Player.objects)
			{
				Collider2D collider = found.GetComponent<Collider2D>();
				Vector3 at = found.transform.position;
				float dx = at.x - point.x, dy = at.y - point.y;
				if (collider == null || !collider.enabled || !found.activeInHierarchy || dx * dx + dy * dy > 0.25f)
				{
					continue;
				}
				float bestZ = best == null ? 0 : best.transform.position.z;
				if (best == null || at.z < bestZ || (at.z == bestZ && IsBelow(found.transform, best.transform)))
				{
					best = collider;
				}
			}
			return best;
		}

		static bool IsBelow(Transform child, Transform ancestor)
		{
			for (Transform up = child.parent; up != null; up = up.parent)
			{
				if (up == ancestor)
				{
					return true;
				}
			}
			return false;
		}
	}

	public static class Debug
	{
		public static void Log(object message)
		{
			Console.WriteLine(message);
		}
	}

	public static class Application
	{
		/// <summary>Ends the host's player loop.</summary>
		public static void Quit()
		{
			Player.quit = true;
		}
	}
}
