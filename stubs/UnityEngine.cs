// Stand-in for the Unity engine (its 4.x scripting API): not the engine, only the members that
// the scripts in src/ call, plus the frame loop (Engine) that a host drives to play them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool(Object obj)
		{
			return obj != null;
		}

		public static void Destroy(Object obj)
		{
			Component component = obj as Component;
			if (component != null && component.gameObject != null)
			{
				component.gameObject.components.Remove(component);
				component.gameObject = null;
			}
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = AddComponent<Transform>();
			Engine.objects.Add(this);
		}

		public GameObject gameObject { get { return this; } }
		public GUITexture guiTexture { get { return GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return GetComponent<GUIText>(); } }

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value)
		{
			activeSelf = value;
		}

		public T AddComponent<T>() where T : Component, new()
		{
			T component = new T();
			component.gameObject = this;
			components.Add(component);
			return component;
		}

		public T GetComponent<T>() where T : Component
		{
			return components.OfType<T>().FirstOrDefault();
		}

		public static GameObject Find(string name)
		{
			return Engine.objects.FirstOrDefault(o => o.name == name && o.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform { get { return gameObject.transform; } }
		public GUITexture guiTexture { get { return gameObject.GetComponent<GUITexture>(); } }
		public GUIText guiText { get { return gameObject.GetComponent<GUIText>(); } }
		public Renderer renderer { get { return gameObject.GetComponent<Renderer>(); } }
		public Rigidbody rigidbody { get { return gameObject.GetComponent<Rigidbody>(); } }
	}

	/// <summary>
	/// A parent carries its children's positions only: a child's world position is its parent's
	/// plus its own. The rotation is the object's own, kept as a 3x3 matrix.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public readonly List<Transform> children = new List<Transform>();
		Transform parentTransform;
		double[,] rotation = { { 1, 0, 0 }, { 0, 1, 0 }, { 0, 0, 1 } };

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null) parentTransform.children.Remove(this);
				parentTransform = value;
				if (value != null) value.children.Add(this);
			}
		}

		public Vector3 position
		{
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		/// <summary>
		/// Euler angles in the engine's order (z, then x, then y), each read in 0..360.
		/// </summary>
		public Vector3 localEulerAngles
		{
			get
			{
				double x = Math.Asin(Math.Max(-1, Math.Min(1, -rotation[1, 2])));
				double y = Math.Atan2(rotation[0, 2], rotation[2, 2]);
				double z = Math.Atan2(rotation[1, 0], rotation[1, 1]);
				if (Math.Abs(rotation[1, 2]) > 0.99999)
				{
					// Pitched straight up or down: the turn is all yaw.
					y = Math.Atan2(-rotation[2, 0], rotation[0, 0]);
					z = 0;
				}
				return new Vector3(Degrees(x), Degrees(y), Degrees(z));
			}
			set { rotation = Euler(value.x, value.y, value.z); }
		}

		public void Rotate(Vector3 axis, float angle)
		{
			rotation = Multiply(rotation, AxisAngle(axis, angle));
		}

		public void Rotate(float xAngle, float yAngle, float zAngle)
		{
			rotation = Multiply(rotation, Euler(xAngle, yAngle, zAngle));
		}

		/// <summary>
		/// Moves along the object's own axes.
		/// </summary>
		public void Translate(Vector3 translation)
		{
			double[] v = { translation.x, translation.y, translation.z };
			double[] w = new double[3];
			for (int i = 0; i < 3; i++)
				w[i] = rotation[i, 0] * v[0] + rotation[i, 1] * v[1] + rotation[i, 2] * v[2];
			position = position + new Vector3((float)w[0], (float)w[1], (float)w[2]);
		}

		/// <summary>
		/// The object itself and its active children, depth first.
		/// </summary>
		public T[] GetComponentsInChildren<T>() where T : Component
		{
			List<T> found = new List<T>(gameObject.components.OfType<T>());
			foreach (Transform child in children)
			{
				if (child.gameObject.activeSelf)
					found.AddRange(child.GetComponentsInChildren<T>());
			}
			return found.ToArray();
		}

		static float Degrees(double radians)
		{
			return (float)((Math.Round(radians * 180 / Math.PI, 4) % 360 + 360) % 360);
		}

		static double[,] Euler(float x, float y, float z)
		{
			return Multiply(Multiply(AxisAngle(Vector3.up, y), AxisAngle(Vector3.right, x)), AxisAngle(Vector3.forward, z));
		}

		static double[,] AxisAngle(Vector3 axis, float angle)
		{
			double length = Math.Sqrt(axis.x * axis.x + axis.y * axis.y + axis.z * axis.z);
			double x = axis.x / length, y = axis.y / length, z = axis.z / length;
			double a = angle * Math.PI / 180, c = Math.Cos(a), s = Math.Sin(a), t = 1 - c;
			return new double[,] {
				{ t * x * x + c, t * x * y - s * z, t * x * z + s * y },
				{ t * x * y + s * z, t * y * y + c, t * y * z - s * x },
				{ t * x * z - s * y, t * y * z + s * x, t * z * z + c } };
		}

		static double[,] Multiply(double[,] a, double[,] b)
		{
			double[,] m = new double[3, 3];
			for (int i = 0; i < 3; i++)
				for (int j = 0; j < 3; j++)
					m[i, j] = a[i, 0] * b[0, j] + a[i, 1] * b[1, j] + a[i, 2] * b[2, j];
			return m;
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		public void Invoke(string methodName, float time)
		{
			Engine.invokes.Add(new Engine.Routine { owner = this, name = methodName, wakeAt = Engine.time + time });
		}

		public void StartCoroutine(string methodName)
		{
			Engine.Routine routine = new Engine.Routine { owner = this, name = methodName, routine = (IEnumerator)Call(methodName) };
			Engine.Resume(routine);
		}

		/// <summary>
		/// Ends the coroutines of that name at their next yield.
		/// </summary>
		public void StopCoroutine(string methodName)
		{
			foreach (Engine.Routine routine in Engine.routines.Append(Engine.running))
			{
				if (routine != null && routine.owner == this && routine.name == methodName)
					routine.stopped = true;
			}
		}

		internal object Call(string methodName)
		{
			MethodInfo method = GetType().GetMethod(methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
			return method == null ? null : method.Invoke(this, BindingFlags.DoNotWrapExceptions, null, null, null);
		}
	}

	/// <summary>
	/// The player's part: the objects of the loaded scene and the frame loop that plays their
	/// behaviours. A host builds the scene, sets Input and Screen, and calls Step once a frame.
	/// </summary>
	public static class Engine
	{
		internal class Routine
		{
			public MonoBehaviour owner;
			public string name;
			public IEnumerator routine;
			public double wakeAt;
			public bool stopped;
		}

		public static readonly List<GameObject> objects = new List<GameObject>();
		internal static readonly List<Routine> invokes = new List<Routine>();
		internal static readonly List<Routine> routines = new List<Routine>();
		internal static Routine running;
		internal static double time;

		/// <summary>
		/// Unloads the scene: its objects, pending invokes and coroutines.
		/// </summary>
		public static void Clear()
		{
			objects.Clear();
			invokes.Clear();
			routines.Clear();
		}

		/// <summary>
		/// One frame: Start once for each behaviour before its first Update, then Update, then the
		/// invokes and coroutines that are due.
		/// </summary>
		public static void Step(float deltaTime)
		{
			Time.deltaTime = deltaTime;
			time += deltaTime;
			List<MonoBehaviour> live = objects.Where(o => o.activeInHierarchy)
				.SelectMany(o => o.components.OfType<MonoBehaviour>()).ToList();
			foreach (MonoBehaviour behaviour in live.Where(b => !b.started))
			{
				behaviour.started = true;
				behaviour.Call("Start");
			}
			foreach (MonoBehaviour behaviour in live.Where(b => b.gameObject != null && b.gameObject.activeInHierarchy))
				behaviour.Call("Update");
			foreach (Routine due in invokes.Where(Due).ToList())
			{
				invokes.Remove(due);
				due.owner.Call(due.name);
			}
			foreach (Routine due in routines.Where(Due).ToList())
			{
				routines.Remove(due);
				if (!due.stopped)
					Resume(due);
			}
		}

		static bool Due(Routine routine)
		{
			return routine.wakeAt <= time + 1e-6;
		}

		internal static void Resume(Routine routine)
		{
			Routine outer = running;
			running = routine;
			bool more = routine.routine != null && routine.routine.MoveNext();
			running = outer;
			if (!more || routine.stopped)
				return;
			WaitForSeconds wait = routine.routine.Current as WaitForSeconds;
			routine.wakeAt = time + (wait == null ? 0 : wait.seconds);
			routines.Add(routine);
		}
	}
}
