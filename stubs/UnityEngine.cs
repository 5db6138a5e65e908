// Stand-in for the Unity engine, which cannot run here: only the members that the scripts and the
// other stubs call, and Engine, which does the engine's part by running the frames of one scene.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using N = System.Numerics;

namespace UnityEngine {

	public class Object {
		public virtual string name { get; set; }

		public static implicit operator bool (Object o) {
			return o != null;
		}
	}

	public class GameObject : Object {
		public readonly Transform transform;
		public bool activeSelf = true;
		internal readonly List<Component> components = new List<Component> ();

		public GameObject (string name) {
			this.name = name;
			transform = new Transform { gameObject = this };
			Engine.objects.Add (this);
		}

		public T AddComponent<T> () where T : Component, new() {
			T component = new T { gameObject = this };
			components.Add (component);
			Engine.Call (component, "Awake");
			return component;
		}

		public Component GetComponent (Type type) {
			return components.FirstOrDefault (type.IsInstanceOfType);
		}

		public void SetActive (bool value) {
			activeSelf = value;
		}

		// Calls the method of that name on each component, with value where it takes a parameter.
		public void SendMessage (string methodName, object value) {
			foreach (Component component in components.ToArray ())
				Engine.Call (component, methodName, value);
		}

		public static GameObject Find (string name) {
			return Engine.objects.FirstOrDefault (o => o.activeSelf && o.name == name);
		}
	}

	public class Component : Object {
		public GameObject gameObject;

		public Transform transform {
			get { return gameObject.transform; }
		}

		public override string name {
			get { return gameObject.name; }
			set { gameObject.name = value; }
		}
	}

	public class MonoBehaviour : Component {
		internal bool started;

		public void Invoke (string methodName, float time) {
			Engine.invokes.Add ((Time.time + time, this, methodName));
		}
	}

	public class Transform : Component {
		public Vector3 position;
		public Quaternion rotation = Quaternion.Euler (0, 0, 0);

		public Vector3 eulerAngles {
			get { return rotation.eulerAngles; }
		}

		// Turns the forward axis (+z, y up) toward the target.
		public void LookAt (Transform target) {
			Vector3 d = target.position - position;
			rotation = Quaternion.Euler (Mathf.Degrees (Math.Atan2 (-d.y, Math.Sqrt (d.x * d.x + d.z * d.z))), Mathf.Degrees (Math.Atan2 (d.x, d.z)), 0);
		}
	}

	public struct Vector3 {
		public float x, y, z;

		public Vector3 (float x, float y, float z) {
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 forward {
			get { return new Vector3 (0, 0, 1); }
		}

		public static Vector3 operator + (Vector3 a, Vector3 b) {
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}

		public static Vector3 operator - (Vector3 a, Vector3 b) {
			return new Vector3 (a.x - b.x, a.y - b.y, a.z - b.z);
		}

		public static Vector3 operator * (Vector3 a, float d) {
			return new Vector3 (a.x * d, a.y * d, a.z * d);
		}

		public override string ToString () {
			return string.Format ("({0:F2}, {1:F2}, {2:F2})", x, y, z);
		}
	}

	public struct Quaternion {
		N.Quaternion q;

		// Degrees, turning about z, then x, then y.
		public static Quaternion Euler (float x, float y, float z) {
			return new Quaternion { q = N.Quaternion.CreateFromYawPitchRoll (y * MathF.PI / 180, x * MathF.PI / 180, z * MathF.PI / 180) };
		}

		public static Vector3 operator * (Quaternion rotation, Vector3 point) {
			N.Vector3 v = N.Vector3.Transform (new N.Vector3 (point.x, point.y, point.z), rotation.q);
			return new Vector3 (v.X, v.Y, v.Z);
		}

		// Read back from where the rotation takes the forward, up and right axes.
		public Vector3 eulerAngles {
			get {
				N.Vector3 f = N.Vector3.Transform (N.Vector3.UnitZ, q), u = N.Vector3.Transform (N.Vector3.UnitY, q), r = N.Vector3.Transform (N.Vector3.UnitX, q);
				return new Vector3 (Mathf.Degrees (Math.Asin (Math.Clamp (-f.Y, -1, 1))), Mathf.Degrees (Math.Atan2 (f.X, f.Z)), Mathf.Degrees (Math.Atan2 (r.Y, u.Y)));
			}
		}
	}

	public static class Mathf {
		public static float Lerp (float a, float b, float t) {
			return a + (b - a) * Math.Clamp (t, 0, 1);
		}

		// The shortest way round.
		public static float LerpAngle (float a, float b, float t) {
			float delta = ((b - a) % 360 + 360) % 360;
			return Lerp (a, a + (delta > 180 ? delta - 360 : delta), t);
		}

		public static int CeilToInt (float f) {
			return (int)Math.Ceiling (f);
		}

		// Radians to degrees from 0 to 360.
		internal static float Degrees (double radians) {
			return (float)((radians * 180 / Math.PI + 360) % 360);
		}
	}

	public static class Time {
		public static float time, deltaTime, timeScale = 1;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class PlayerPrefs {
		internal static readonly Dictionary<string, int> ints = new Dictionary<string, int> ();

		public static int GetInt (string key) {
			return ints.GetValueOrDefault (key);
		}

		public static void SetInt (string key, int value) {
			ints[key] = value;
		}
	}

	public class Collision {
	}

	public class AddComponentMenu : Attribute {
		public AddComponentMenu (string menuName) {
		}
	}

	public class HideInInspector : Attribute {
	}

	// The engine's part: runs frames, calling on the scripts of active objects Start once before their
	// first Update, then Update, then each method whose Invoke time has come, then LateUpdate.
	public static class Engine {
		internal static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<(float time, MonoBehaviour script, string method)> invokes = new List<(float, MonoBehaviour, string)> ();

		public static void Run (float seconds, float frame = 0.02f) {
			for (int n = (int)Math.Round (seconds / frame); n > 0; n--) {
				Time.deltaTime = frame * Time.timeScale;
				Time.time += Time.deltaTime;
				foreach (MonoBehaviour script in Scripts ().Where (s => !s.started)) {
					script.started = true;
					Call (script, "Start");
				}
				foreach (MonoBehaviour script in Scripts ())
					Call (script, "Update");
				foreach (var due in invokes.Where (i => i.time <= Time.time).ToList ()) {
					invokes.Remove (due);
					Call (due.script, due.method);
				}
				foreach (MonoBehaviour script in Scripts ())
					Call (script, "LateUpdate");
			}
		}

		// Empties the scene, the clock and PlayerPrefs, so that each run starts from nothing.
		public static void Clear () {
			objects.Clear ();
			invokes.Clear ();
			PlayerPrefs.ints.Clear ();
			Time.time = Time.deltaTime = 0;
			Time.timeScale = 1;
		}

		static List<MonoBehaviour> Scripts () {
			return objects.Where (o => o.activeSelf).SelectMany (o => o.components).OfType<MonoBehaviour> ().ToList ();
		}

		// Calls a method by name, private ones too, as the engine does; a value goes where it takes one.
		internal static void Call (object target, string method, object value = null) {
			MethodInfo m = target.GetType ().GetMethod (method, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			if (m != null)
				m.Invoke (target, BindingFlags.DoNotWrapExceptions, null, m.GetParameters ().Length == 0 ? null : new[] { value }, null);
		}
	}
}
