// Stand-in for the Unity engine (UnityEngine): objects, components and behaviours, run by the
// simulated frames of Host.cs. No renderer; only what the game's scripts call.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		internal bool destroyed;

		public virtual string name { get { return objectName; } set { objectName = value; } }

		// A destroyed object compares equal to null, as in the engine.
		public static bool operator ==(Object a, Object b)
		{
			bool aNull = a is null || a.destroyed, bNull = b is null || b.destroyed;
			return aNull || bNull ? aNull && bNull : ReferenceEquals(a, b);
		}
		public static bool operator !=(Object a, Object b) { return !(a == b); }
		public override bool Equals(object other) { return other is Object o && this == o; }
		public override int GetHashCode() { return base.GetHashCode(); }

		// Takes effect at the end of the frame.
		public static void Destroy(Object obj)
		{
			if (!(obj is null)) Host.destroyQueue.Add(obj);
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Host.Clone(((GameObject)original).transform, null).gameObject;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}

		public static T FindObjectOfType<T>() where T : Object
		{
			foreach (GameObject go in Host.objects)
				if (go.activeInHierarchy && !go.destroyed)
					foreach (Component c in go.components)
						if (c is T t) return t;
			return null;
		}

		public static void DontDestroyOnLoad(Object target)
		{
			GameObject go = target as GameObject ?? ((Component)target).gameObject;
			go.transform.root.gameObject.kept = true;
		}

		public override string ToString() { return name; }

		internal Object Copy() { return (Object)MemberwiseClone(); }
	}

	public sealed class GameObject : Object
	{
		internal readonly List<Component> components = new List<Component>();
		internal bool kept;
		bool active = true;
		public string tag = "Untagged";

		public GameObject(string name)
		{
			this.name = name;
			Attach(new Transform());
			Host.objects.Add(this);
		}

		public Transform transform { get { return (Transform)components[0]; } }
		public GameObject gameObject { get { return this; } }
		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy
		{
			get { return active && (transform.parent is null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive(bool value) { active = value; }

		public static GameObject Find(string name)
		{
			foreach (GameObject go in Host.objects)
				if (go.name == name && !go.destroyed && go.activeInHierarchy) return go;
			return null;
		}

		public T GetComponent<T>()
		{
			foreach (Component c in components)
				if (c is T t) return t;
			return default(T);
		}

		public T[] GetComponents<T>()
		{
			return components.OfType<T>().ToArray();
		}

		public T AddComponent<T>() where T : Component, new()
		{
			foreach (RequireComponent need in typeof(T).GetCustomAttributes<RequireComponent>(true))
				if (!components.Any(c => need.type.IsInstanceOfType(c)))
					Attach((Component)Activator.CreateInstance(need.type));
			return (T)Attach(new T());
		}

		internal Component Attach(Component c)
		{
			c.gameObject = this;
			components.Add(c);
			return c;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public string tag { get { return gameObject.tag; } set { gameObject.tag = value; } }
		public T GetComponent<T>() { return gameObject.GetComponent<T>(); }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public Coroutine StartCoroutine(IEnumerator routine)
		{
			Coroutine co = new Coroutine { owner = this };
			co.stack.Push(routine);
			Host.coroutines.Add(co);
			co.Advance();
			return co;
		}

		public Coroutine StartCoroutine(string methodName)
		{
			return StartCoroutine((IEnumerator)Invoke(methodName, null));
		}

		public void InvokeRepeating(string methodName, float time, float repeatRate)
		{
			Host.repeats.Add(new Host.Repeat { owner = this, method = methodName, next = Host.time + time, rate = repeatRate });
		}

		public static void print(object message) { Debug.Log(message); }

		internal object Invoke(string methodName, object arg)
		{
			MethodInfo m = Host.Method(GetType(), methodName);
			if (m == null) return null;
			return m.Invoke(this, m.GetParameters().Length == 0 ? null : new[] { arg });
		}

		// Sends a message: runs the named method if this script has it, as a coroutine when it yields.
		// An exception is logged and the frame goes on, as in the engine.
		internal void Send(string methodName, object arg = null)
		{
			try
			{
				if (Invoke(methodName, arg) is IEnumerator routine) StartCoroutine(routine);
			}
			catch (TargetInvocationException e)
			{
				Host.Error(e.InnerException);
			}
		}
	}

	public class Coroutine : YieldInstruction
	{
		internal MonoBehaviour owner;
		internal readonly Stack<IEnumerator> stack = new Stack<IEnumerator>();
		internal double wakeAt;
		internal Coroutine waitFor;
		internal readonly long frame = Host.frame;
		internal bool done;

		// Runs the routine up to its next yield.
		internal void Advance()
		{
			while (stack.Count > 0)
			{
				IEnumerator top = stack.Peek();
				bool more;
				try { more = top.MoveNext(); }
				catch (Exception e)
				{
					// A routine that throws is logged and ends.
					Host.Error(e);
					stack.Clear();
					break;
				}
				if (!more) { stack.Pop(); continue; }
				object y = top.Current;
				if (y is WaitForSeconds w) wakeAt = Host.time + w.seconds - 1e-6;
				else if (y is Coroutine c) waitFor = c;
				else if (y is IEnumerator nested) { stack.Push(nested); continue; }
				return;
			}
			done = true;
		}
	}

	public class YieldInstruction { }

	public sealed class WaitForSeconds : YieldInstruction
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public sealed class RequireComponent : Attribute
	{
		internal readonly Type type;
		public RequireComponent(Type requiredComponent) { type = requiredComponent; }
	}

	[AttributeUsage(AttributeTargets.Field)]
	public sealed class HideInInspector : Attribute { }
}

// Imported by the main menu; it uses none of its types.
namespace UnityEngine.UI { }
