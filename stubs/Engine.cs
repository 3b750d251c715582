// Stand-in for the Unity 4 engine (namespace UnityEngine): scene objects, scripts, their messages,
// coroutines and Invoke, and the frame that the host in example/ runs. Only what src/ calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		static bool Gone(Object o) => (object)o == null || o.destroyed;
		public static implicit operator bool(Object o) => !Gone(o);
		public static bool operator ==(Object a, Object b) => Gone(a) || Gone(b) ? Gone(a) && Gone(b) : ReferenceEquals(a, b);
		public static bool operator !=(Object a, Object b) => !(a == b);
		public override bool Equals(object o) => ReferenceEquals(this, o);
		public override int GetHashCode() => base.GetHashCode();

		public static void Destroy(Object obj) => Destroy(obj, 0f);
		/// <summary>
		/// A component passed here throws an invalid cast, unlike Unity, which removes just that
		/// component.
		/// </summary>
		public static void Destroy(Object obj, float t) => Scene.dying.Add((Time.time + t, (GameObject)obj));

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = ((GameObject)original).Clone(null);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			Debug.Log("instantiated " + copy.name);
			return copy;
		}

		public static T[] FindObjectsOfType<T>() where T : Component
		{
			List<T> found = new List<T>();
			foreach (GameObject g in Scene.objects)
				if (g.activeInHierarchy)
					foreach (Component c in g.components)
						if (c is T t) found.Add(t);
			return found.ToArray();
		}
	}

	public sealed class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		internal bool active = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform { gameObject = this };
			components.Add(transform);
			Scene.objects.Add(this);
		}

		public GameObject gameObject => this;
		public bool activeSelf => active;
		public bool activeInHierarchy => active && !destroyed && (transform.parent == null || transform.parent.gameObject.activeInHierarchy);
		public void SetActive(bool value)
		{
			active = value;
			if (!value) Scene.jobs.RemoveAll(j => !j.owner.gameObject.activeInHierarchy);
		}
		public Animation animation => GetComponent<Animation>();
		public AudioSource audio => GetComponent<AudioSource>();
		public Rigidbody rigidbody => GetComponent<Rigidbody>();

		public T GetComponent<T>() where T : Component
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return null;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T c = new T { gameObject = this };
			components.Add(c);
			return c;
		}

		public void SendMessage(string methodName) => SendMessage(methodName, null, SendMessageOptions.RequireReceiver);
		public void SendMessage(string methodName, object value, SendMessageOptions options)
		{
			// options is ignored: a message that no script takes is dropped silently, while Unity
			// reports an error for RequireReceiver.
			if (activeInHierarchy) Scene.Message(this, methodName, value);
		}

		public static GameObject Find(string name) => Scene.objects.Find(g => g.name == name && g.activeInHierarchy);
		public static GameObject FindGameObjectWithTag(string tag) => Scene.objects.Find(g => g.tag == tag && g.activeInHierarchy);

		internal GameObject Clone(Transform parent)
		{
			GameObject copy = new GameObject(parent == null ? name + "(Clone)" : name) { tag = tag, active = active };
			copy.transform.position = transform.position;
			copy.transform.rotation = transform.rotation;
			copy.transform.parent = parent;
			foreach (Component c in components)
				if (!(c is Transform)) copy.components.Add(c.CopyTo(copy));
			foreach (Transform child in transform.children.ToArray())
				child.gameObject.Clone(copy.transform);
			return copy;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		public Transform transform => gameObject.transform;
		public new string name => gameObject.name;
		public string tag => gameObject.tag;
		public Animation animation => gameObject.animation;
		public AudioSource audio => gameObject.audio;
		public Rigidbody rigidbody => gameObject.rigidbody;
		public T GetComponent<T>() where T : Component => gameObject.GetComponent<T>();

		internal Component CopyTo(GameObject owner)
		{
			Component c = (Component)MemberwiseClone();
			c.gameObject = owner;
			if (c is MonoBehaviour m) m.started = false;
			return c;
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;
		public void StartCoroutine(IEnumerator routine) => Scene.Step(new Job { owner = this, routine = routine });
		public void Invoke(string methodName, float time) => Scene.jobs.Add(new Job { owner = this, method = methodName, at = Time.time + time });
	}

	public class Transform : Component
	{
		Vector3 at;
		Transform up;
		internal List<Transform> children = new List<Transform>();
		public Quaternion rotation = Quaternion.identity;

		public Vector3 position
		{
			get => at;
			set
			{
				Vector3 moved = value - at;
				at = value;
				// Only position passes to children. Rotation is each object's own, unlike Unity,
				// where children turn with their parent.
				foreach (Transform child in children) child.position += moved;
			}
		}

		public Transform parent
		{
			get => up;
			set
			{
				up?.children.Remove(this);
				up = value;
				up?.children.Add(this);
			}
		}

		public Vector3 forward => rotation * Vector3.forward;
		public Vector3 TransformDirection(Vector3 direction) => rotation * direction;
		public void LookAt(Vector3 worldPosition) => rotation = Quaternion.LookRotation(worldPosition - at);
		public Transform FindChild(string name) => children.Find(c => c.name == name);
	}

	class Job
	{
		public float at;
		public MonoBehaviour owner;
		public IEnumerator routine;
		public string method;
	}

	/// <summary>The objects of the loaded level and what runs them, frame by frame.</summary>
	static class Scene
	{
		internal static List<GameObject> objects = new List<GameObject>();
		internal static List<Job> jobs = new List<Job>();
		internal static List<(float at, GameObject obj)> dying = new List<(float, GameObject)>();
		static HashSet<(Collider, Collider)> inside = new HashSet<(Collider, Collider)>();
		static Dictionary<(Type, string), MethodInfo> methods = new Dictionary<(Type, string), MethodInfo>();
		internal static int pending = -1;

		/// <summary>Calls a script's method by name, private ones too, with as many of args as it takes.</summary>
		internal static void Call(MonoBehaviour script, string name, params object[] args)
		{
			(Type, string) key = (script.GetType(), name);
			if (!methods.TryGetValue(key, out MethodInfo m))
				methods[key] = m = script.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m == null) return;
			object[] given = new object[m.GetParameters().Length];
			Array.Copy(args, given, Math.Min(args.Length, given.Length));
			try { m.Invoke(script, given); }
			catch (TargetInvocationException e) { Debug.Log(e.InnerException); }
		}

		internal static void Message(GameObject g, string name, params object[] args)
		{
			foreach (Component c in g.components.ToArray())
				if (c is MonoBehaviour script) Call(script, name, args);
		}

		/// <summary>Runs a coroutine to its next yield; it is kept while it has more to run.</summary>
		internal static void Step(Job job)
		{
			jobs.Remove(job);
			if (!job.routine.MoveNext()) return;
			job.at = Time.time + (job.routine.Current is WaitForSeconds w ? w.seconds : 0f);
			jobs.Add(job);
		}

		static bool Runs(MonoBehaviour b) => !b.destroyed && b.enabled && b.gameObject.activeInHierarchy;

		static List<MonoBehaviour> Scripts()
		{
			List<MonoBehaviour> all = new List<MonoBehaviour>();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour m) all.Add(m);
			return all;
		}

		internal static void Frame()
		{
			Time.deltaTime = Time.timeScale / 30f;
			Time.time += Time.deltaTime;
			Triggers();
			// Only Start, Update, Invoke targets and a few events are sent; Awake and OnEnable,
			// which Unity calls, never are.
			foreach (MonoBehaviour b in Scripts())
				if (!b.started && Runs(b))
				{
					b.started = true;
					Call(b, "Start");
				}
			foreach (MonoBehaviour b in Scripts())
				if (b.started && Runs(b)) Call(b, "Update");
			foreach (Job job in jobs.ToArray())
			{
				if (job.at > Time.time) continue;
				if (job.owner.destroyed || !job.owner.gameObject.activeInHierarchy) jobs.Remove(job);
				else if (job.routine != null) Step(job);
				else
				{
					jobs.Remove(job);
					Call(job.owner, job.method);
				}
			}
			foreach ((float at, GameObject obj) d in dying.ToArray())
				if (d.at <= Time.time)
				{
					dying.Remove(d);
					if (!d.obj.destroyed) Debug.Log("destroyed " + d.obj.name);
					Kill(d.obj);
				}
			Input.pressed.Clear();
			if (pending >= 0) Load();
		}

		static void Triggers()
		{
			List<BoxCollider> all = new List<BoxCollider>();
			foreach (BoxCollider c in Object.FindObjectsOfType<BoxCollider>())
				if (c.enabled) all.Add(c);
			foreach (BoxCollider trigger in all)
				if (trigger.isTrigger)
					foreach (BoxCollider other in all)
					{
						// The test is the other box's position point, not overlap, and only
						// OnTriggerEnter is sent. Unity tests volumes, needs a Rigidbody, and also
						// sends OnTriggerStay and OnTriggerExit.
						if (other == trigger || !trigger.Contains(other.transform.position))
							inside.Remove((trigger, other));
						else if (inside.Add((trigger, other)))
							Message(trigger.gameObject, "OnTriggerEnter", other);
					}
		}

		static void Kill(GameObject g)
		{
			if (g.destroyed) return;
			Message(g, "OnDestroy");
			foreach (Transform child in g.transform.children.ToArray()) Kill(child.gameObject);
			g.transform.parent = null;
			g.destroyed = true;
			foreach (Component c in g.components) c.destroyed = true;
			objects.Remove(g);
		}

		static void Load()
		{
			int level = pending;
			pending = -1;
			foreach (GameObject g in objects.ToArray())
				if (g.transform.parent == null) Kill(g);
			jobs.Clear();
			dying.Clear();
			inside.Clear();
			Application.loadedLevel = level;
			Time.levelLoaded = Time.time;
			Debug.Log("level " + level + " loaded");
			Application.builder(level);
		}
	}

	public static class Application
	{
		public static int loadedLevel;
		public static bool isQuitting;
		/// <summary>Builds a level's objects, as its scene file would; the host hands it over.</summary>
		public static Action<int> builder;

		public static void LoadLevel(int index) => Scene.pending = index;
		public static void Quit()
		{
			isQuitting = true;
			Debug.Log("quit");
		}
		/// <summary>For the host: one frame of 1/30 s of real time.</summary>
		public static void RunFrame() => Scene.Frame();
	}

	public static class Time
	{
		public static float time, deltaTime, timeScale = 1f;
		internal static float levelLoaded;
		public static float timeSinceLevelLoad => time - levelLoaded;
	}

	public static class Input
	{
		internal static HashSet<string> pressed = new HashSet<string>();
		/// <summary>For the host: a key or button pressed, and released, in the next frame.</summary>
		public static void Press(string name) => pressed.Add(name);
		/// <summary>
		/// GetKey and GetKeyUp are both true in the one press frame, unlike Unity, where GetKeyUp
		/// comes when the key is let go.
		/// </summary>
		public static bool GetKey(KeyCode key) => pressed.Contains(key.ToString());
		public static bool GetKeyUp(KeyCode key) => pressed.Contains(key.ToString());
		public static bool GetButtonDown(string buttonName) => pressed.Contains(buttonName);
	}

	/// <summary>
	/// Only two members, unlike Unity's full list.
	/// </summary>
	public enum KeyCode { None, Escape }
	public enum SendMessageOptions { RequireReceiver, DontRequireReceiver }

	public class WaitForSeconds
	{
		internal float seconds;
		public WaitForSeconds(float seconds) => this.seconds = seconds;
	}

	public static class Debug
	{
		public static void Log(object message) => Console.Error.WriteLine(message);
		/// <summary>
		/// Draws nothing, unlike Unity's scene-view line.
		/// </summary>
		public static void DrawRay(Vector3 start, Vector3 dir, Color color) { }
	}

	public static class Random
	{
		static System.Random numbers = new System.Random();
		public static int Range(int min, int max) => numbers.Next(min, max);
	}
}
