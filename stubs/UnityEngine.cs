// Stand-in for the Unity engine: a plain in-memory scene that lets the scripts run. It is not the engine:
// no rendering, physics or editor; transforms only translate. Engine plays the host's part (frames, menu items).
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		internal bool destroyed;

		public string name;

		public static implicit operator bool(Object o) => o is object && !o.destroyed;

		public static bool operator ==(Object a, Object b) => a ? ReferenceEquals(a, b) : !b;

		public static bool operator !=(Object a, Object b) => !(a == b);

		public static T[] FindObjectsOfType<T>()
		{
			return GameObject.all.Where(g => g.activeInHierarchy).SelectMany(g => g.components).OfType<T>().ToArray();
		}

		public static T FindObjectOfType<T>()
		{
			return FindObjectsOfType<T>().FirstOrDefault();
		}

		public static void DontDestroyOnLoad(Object target)
		{
			((target as Component)?.gameObject ?? (GameObject)target).kept = true;
		}
	}

	public class GameObject : Object
	{
		internal static readonly List<GameObject> all = new List<GameObject>();

		internal readonly List<Component> components = new List<Component>();

		internal bool kept;

		public string tag;

		public bool activeSelf { get; private set; } = true;

		public Transform transform;

		public GameObject(string name = "GameObject")
		{
			this.name = name;
			transform = AddComponent<Transform>();
			all.Add(this);
		}

		public bool activeInHierarchy => activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);

		internal bool Kept => kept || transform.parent != null && transform.parent.gameObject.Kept;

		/// <summary>
		/// Deactivating calls no OnDisable here, unlike Unity; reactivation calls OnEnable only on
		/// behaviours that have already started.
		/// </summary>
		public void SetActive(bool value)
		{
			bool was = activeInHierarchy;
			activeSelf = value;
			if (activeInHierarchy && !was)
			{
				foreach (MonoBehaviour b in GetComponentsInChildren<MonoBehaviour>().Where(b => b.started))
				{
					b.Call("OnEnable");
				}
			}
			Engine.Prune();
		}

		/// <summary>
		/// Adding a component calls nothing here: a behaviour gets OnEnable and Start only at the
		/// next Engine.Frame, and Awake never, while Unity calls Awake and OnEnable at once on an
		/// active object.
		/// </summary>
		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public T GetComponent<T>()
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			if (!includeInactive && !activeInHierarchy)
			{
				return new T[0];
			}
			return components.OfType<T>().Concat(transform.children.SelectMany(t => t.gameObject.GetComponentsInChildren<T>(includeInactive))).ToArray();
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return all.FirstOrDefault(g => g.activeInHierarchy && g.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform => gameObject.transform;

		public T GetComponent<T>()
		{
			return gameObject.GetComponent<T>();
		}

		public T[] GetComponentsInChildren<T>(bool includeInactive = false)
		{
			return gameObject.GetComponentsInChildren<T>(includeInactive);
		}

		public T GetComponentInParent<T>() where T : class
		{
			return GetComponent<T>() ?? transform.parent?.GetComponentInParent<T>();
		}
	}

	public class Transform : Component, IEnumerable
	{
		internal readonly List<Transform> children = new List<Transform>();

		private Transform parentTransform;

		/// <summary>
		/// Each position is stored on its own and does not move with the parent, unlike Unity,
		/// where a child's position follows its parent.
		/// </summary>
		public Vector3 position;

		public Transform parent
		{
			get => parentTransform;
			set
			{
				parentTransform?.children.Remove(this);
				parentTransform = value;
				value?.children.Add(this);
			}
		}

		public Matrix4x4 localToWorldMatrix => new Matrix4x4 { offset = position };

		public IEnumerator GetEnumerator() => children.GetEnumerator();
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			if (routine.MoveNext())
			{
				Engine.routines.Add((this, routine));
			}
		}

		internal void Call(string method)
		{
			GetType().GetMethod(method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(this, null);
		}
	}

	public class WaitForSeconds
	{
		internal readonly float until;

		public WaitForSeconds(float seconds)
		{
			until = Engine.time + seconds;
		}
	}

	/// <summary>The host's part, which the scripts never call.</summary>
	public static class Engine
	{
		internal static readonly List<(MonoBehaviour owner, IEnumerator body)> routines = new List<(MonoBehaviour, IEnumerator)>();

		internal static int frame;

		internal static float time;

		/// <summary>Runs a frame of the given length: Start, Update, then the coroutines that are due.</summary>
		public static void Frame(float seconds)
		{
			frame++;
			time += seconds;
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>().Where(b => !b.started))
			{
				b.started = true;
				b.Call("OnEnable");
				b.Call("Start");
			}
			foreach (MonoBehaviour b in Object.FindObjectsOfType<MonoBehaviour>())
			{
				b.Call("Update");
			}
			foreach (var r in routines.ToArray())
			{
				if (routines.Contains(r) && !(r.body.Current is WaitForSeconds w && w.until > time) && !r.body.MoveNext())
				{
					routines.Remove(r);
				}
			}
		}

		/// <summary>Calls the target's [ContextMenu(item)] method, as the editor does.</summary>
		public static void Menu(Object target, string item)
		{
			target.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)
				.First(m => m.GetCustomAttribute<ContextMenuAttribute>()?.menuItem == item).Invoke(target, null);
		}

		internal static void Prune()
		{
			routines.RemoveAll(r => !r.owner || !r.owner.gameObject.activeInHierarchy);
		}
	}

	[AttributeUsage(AttributeTargets.Method)]
	public class ContextMenuAttribute : Attribute
	{
		public readonly string menuItem;

		public ContextMenuAttribute(string itemName)
		{
			menuItem = itemName;
		}
	}

	public class Camera : Component
	{
	}

	public class Canvas : Component
	{
	}

	public class Material : Object
	{
		public Color color;
	}

	public class Renderer : Component
	{
		public Material material = new Material();
	}

	public class MeshRenderer : Renderer
	{
	}

	public class Mesh : Object
	{
		public Vector3[] vertices;

		public int[] triangles;

		public void CombineMeshes(CombineInstance[] combine)
		{
			List<Vector3> v = new List<Vector3>();
			List<int> t = new List<int>();
			foreach (CombineInstance c in combine)
			{
				t.AddRange(c.mesh.triangles.Select(i => i + v.Count));
				v.AddRange(c.mesh.vertices.Select(c.transform.MultiplyPoint));
			}
			vertices = v.ToArray();
			triangles = t.ToArray();
		}
	}

	public class MeshFilter : Component
	{
		public Mesh sharedMesh;

		/// <summary>
		/// Here mesh returns the shared mesh itself; Unity's MeshFilter.mesh duplicates the shared
		/// mesh on first access and returns the copy.
		/// </summary>
		public Mesh mesh { get => sharedMesh; set => sharedMesh = value; }
	}

	public struct CombineInstance
	{
		public Mesh mesh;

		public Matrix4x4 transform;
	}

	public struct Matrix4x4
	{
		internal Vector3 offset;

		public Vector3 MultiplyPoint(Vector3 point) => new Vector3(point.x + offset.x, point.y + offset.y, point.z + offset.z);
	}

	public record struct Vector3(float x, float y, float z)
	{
		public static float Distance(Vector3 a, Vector3 b) => MathF.Sqrt((a.x - b.x) * (a.x - b.x) + (a.y - b.y) * (a.y - b.y) + (a.z - b.z) * (a.z - b.z));
	}

	public record struct Color(float r, float g, float b, float a);

	/// <summary>Kept in a file in the working directory: Save writes it, the next run reads it.</summary>
	public static class PlayerPrefs
	{
		private const string file = "PlayerPrefs.txt";

		private static readonly Dictionary<string, int> values = File.Exists(file) ? File.ReadAllLines(file).Select(l => l.Split('\t')).ToDictionary(p => p[0], p => int.Parse(p[1])) : new Dictionary<string, int>();

		public static int GetInt(string key, int defaultValue) => values.GetValueOrDefault(key, defaultValue);

		public static void SetInt(string key, int value) => values[key] = value;

		public static void Save() => File.WriteAllLines(file, values.Select(p => p.Key + "\t" + p.Value));

		public static void DeleteAll() => values.Clear();
	}

	public static class Debug
	{
		public static void Log(object message) => Console.WriteLine(message);

		public static void LogError(object message) => Console.WriteLine("Error: " + message);
	}
}

namespace UnityEngine.UI
{
	public class Text : Component
	{
		public string text;
	}

	public class Image : Component
	{
		public Color color;
	}
}

namespace UnityEngine.EventSystems
{
	public interface IEventSystemHandler
	{
	}

	public interface IPointerClickHandler : IEventSystemHandler
	{
		void OnPointerClick(PointerEventData eventData);
	}

	public class PointerEventData
	{
	}
}

namespace UnityEngine.SceneManagement
{
	public static class SceneManager
	{
		/// <summary>Destroys every object that DontDestroyOnLoad did not keep.</summary>
		public static void LoadScene(string sceneName)
		{
			// Here the unkept objects are destroyed at once and no scene is loaded; Unity finishes
			// LoadScene in the next frame.
			foreach (GameObject g in GameObject.all.Where(g => !g.Kept).ToList())
			{
				g.destroyed = true;
				g.components.ForEach(c => c.destroyed = true);
				GameObject.all.Remove(g);
			}
			Engine.Prune();
		}
	}
}
