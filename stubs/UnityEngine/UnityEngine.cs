// A plain stand-in for the Unity engine, which is not rebuilt: only the members the scripts call,
// and Host, which plays the engine's part by running one frame at a time.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public enum KeyCode { None, A, C }

	public struct Vector3
	{
		public float x, y, z;
		public Vector3(float x, float y, float z) { this.x = x; this.y = y; this.z = z; }
		public static Vector3 forward => new Vector3(0, 0, 1);
		public static Vector3 back => new Vector3(0, 0, -1);
		public static Vector3 up => new Vector3(0, 1, 0);
		public static Vector3 down => new Vector3(0, -1, 0);
		public float magnitude => MathF.Sqrt(Dot(this, this));
		static float Dot(Vector3 a, Vector3 b) => a.x * b.x + a.y * b.y + a.z * b.z;
		public static Vector3 operator +(Vector3 a, Vector3 b) => new Vector3(a.x + b.x, a.y + b.y, a.z + b.z);
		public static Vector3 operator -(Vector3 a, Vector3 b) => a + b * -1;
		public static Vector3 operator *(Vector3 a, float d) => new Vector3(a.x * d, a.y * d, a.z * d);
		public override string ToString() => $"({x:0.00}, {y:0.00}, {z:0.00})";

		public static Vector3 MoveTowards(Vector3 current, Vector3 target, float maxDistanceDelta)
		{
			Vector3 d = target - current;
			float m = d.magnitude;
			return m <= maxDistanceDelta ? target : current + d * (maxDistanceDelta / m);
		}

		// Turns along the great circle, landing on target's direction; a zero target leaves it as it is.
		public static Vector3 RotateTowards(Vector3 current, Vector3 target, float maxRadiansDelta, float maxMagnitudeDelta)
		{
			float lc = current.magnitude, lt = target.magnitude;
			if (lt == 0) return current;
			Vector3 a = current * (1 / lc), b = target * (1 / lt);
			float cos = Math.Clamp(Dot(a, b), -1, 1);
			if (MathF.Acos(cos) > maxRadiansDelta)
			{
				Vector3 u = b - a * cos, e = Math.Abs(a.x) < 0.5f ? new Vector3(1, 0, 0) : up;
				if (u.magnitude < 1e-6f) u = e - a * Dot(a, e);
				b = a * MathF.Cos(maxRadiansDelta) + u * (MathF.Sin(maxRadiansDelta) / u.magnitude);
			}
			return b * (lc + Math.Clamp(lt - lc, -maxMagnitudeDelta, maxMagnitudeDelta));
		}
	}

	// Holds only the direction it faces.
	public struct Quaternion
	{
		internal Vector3 forward;
		public static Quaternion LookRotation(Vector3 forward) => new Quaternion { forward = forward * (1 / forward.magnitude) };
	}

	public class Transform
	{
		public Vector3 position, localScale = new Vector3(1, 1, 1);
		public Quaternion rotation = Quaternion.LookRotation(Vector3.forward);
		public Vector3 forward => rotation.forward;
	}

	public class Object
	{
		/// <summary>
		/// Destroying a component adds it here, but Frame removes only game objects from the scene,
		/// so the component stays and keeps getting Update, unlike Unity, which removes it.
		/// </summary>
		public static void Destroy(Object obj) => Host.doomed.Add(obj);
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform = new Transform();
		internal List<Component> components = new List<Component>();
		public GameObject() => Host.scene.Add(this);
		public T GetComponent<T>() => components.OfType<T>().FirstOrDefault();
		public static GameObject FindGameObjectWithTag(string tag) => Host.scene.FirstOrDefault(g => g.tag == tag);

		public T AddComponent<T>() where T : Component, new()
		{
			var c = new T { gameObject = this };
			components.Add(c);
			Host.Send(c, "Awake");
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform => gameObject.transform;
		public string tag { get => gameObject.tag; set => gameObject.tag = value; }
		public T GetComponent<T>() => gameObject.GetComponent<T>();
	}

	public class Behaviour : Component { public bool enabled = true; }
	public class MonoBehaviour : Behaviour { }
	public class Camera : Behaviour { }
	public class Collider : Component { }
	public class SphereCollider : Collider { public float radius = 0.5f; }

	public static class Input
	{
		public static bool GetKeyDown(KeyCode key) => Host.keys.Contains(key);
	}

	public static class Time
	{
		public static float deltaTime { get; internal set; }
	}

	public static class Host
	{
		public static readonly List<GameObject> scene = new List<GameObject>();
		internal static readonly HashSet<Object> doomed = new HashSet<Object>();
		internal static KeyCode[] keys = { };
		static readonly HashSet<MonoBehaviour> started = new HashSet<MonoBehaviour>();
		static HashSet<(SphereCollider, SphereCollider)> touching = new HashSet<(SphereCollider, SphereCollider)>();

		// Messages are found by name, public or not.
		internal static void Send(object to, string message, params object[] args) =>
			to.GetType().GetMethod(message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)?.Invoke(to, args);

		static IEnumerable<T> All<T>() => scene.ToList().SelectMany(g => g.components.OfType<T>().ToList());

		public static void Frame(float deltaTime, params KeyCode[] keysDown)
		{
			Time.deltaTime = deltaTime;
			keys = keysDown;
			foreach (var s in All<MonoBehaviour>().Where(started.Add)) Send(s, "Start");
			// Update reaches every MonoBehaviour whether enabled is set or not, unlike Unity,
			// which skips disabled ones.
			foreach (var s in All<MonoBehaviour>()) Send(s, "Update");
			var colliders = All<SphereCollider>().ToList();
			var now = (from a in colliders from b in colliders
				where a != b && (a.transform.position - b.transform.position).magnitude < a.radius + b.radius
				select (a, b)).ToHashSet();
			// Any two overlapping spheres fire OnTriggerEnter here, with no trigger flag or
			// rigidbody as Unity requires.
			foreach (var (a, b) in now.Except(touching))
				foreach (var s in a.gameObject.components.OfType<MonoBehaviour>()) Send(s, "OnTriggerEnter", b);
			touching = now;
			scene.RemoveAll(doomed.Contains);
			doomed.Clear();
		}
	}
}
