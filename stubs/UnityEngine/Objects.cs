// Stand-in for Unity 4's scene objects (UnityEngine): GameObject, its components and the
// MonoBehaviour life cycle, plus Player, the host side that runs frames (not Unity's API).
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
	public class GameObject
	{
		internal static List<GameObject> all = new List<GameObject> ();
		internal List<Component> components = new List<Component> ();
		public string name;
		public Transform transform;

		public GameObject (string name)
		{
			this.name = name;
			activeSelf = true;
			transform = AddComponent<Transform> ();
			all.Add (this);
		}

		public Collider2D collider2D { get { return GetComponent<Collider2D> (); } }
		public bool activeSelf { get; private set; }

		public void SetActive (bool value) { activeSelf = value; }

		public T GetComponent<T> () where T : Component
		{
			return components.OfType<T> ().FirstOrDefault ();
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			foreach (RequireComponent required in typeof (T).GetCustomAttributes (typeof (RequireComponent), true))
				if (!components.Any (required.type.IsInstanceOfType))
					Add ((Component)Activator.CreateInstance (required.type));
			return (T)Add (new T ());
		}

		Component Add (Component component)
		{
			component.gameObject = this;
			components.Add (component);
			return component;
		}

		// An animation event: every script of the object that has the method runs it.
		public void SendMessage (string methodName)
		{
			foreach (MonoBehaviour script in components.OfType<MonoBehaviour> ().ToList ())
				script.Call (methodName);
		}

		public static GameObject Find (string name)
		{
			return all.FirstOrDefault (g => g.activeSelf && g.name == name);
		}
	}

	public class Component
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public Collider2D collider2D { get { return gameObject.collider2D; } }
		public AudioSource audio { get { return GetComponent<AudioSource> (); } }
		public Animation animation { get { return GetComponent<Animation> (); } }

		public T GetComponent<T> () where T : Component { return gameObject.GetComponent<T> (); }
	}

	// There is no parenting, so localPosition is position.
	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localPosition { get { return position; } set { position = value; } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awake, started;

		public void Invoke (string methodName, float time) { Player.Later (this, methodName, null, time); }

		public void CancelInvoke (string methodName) { Player.Cancel (this, methodName); }

		public void StartCoroutine (IEnumerator routine) { Player.Resume (this, routine); }

		internal void Call (string methodName)
		{
			MethodInfo method = GetType ().GetMethod (methodName, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null);
			if (method != null)
				method.Invoke (this, null);
		}
	}

	// The engine's loop, driven by the host: the example and the tests.
	public static class Player
	{
		class Pending { public MonoBehaviour script; public string method; public IEnumerator routine; public float due; }

		static List<Pending> pending = new List<Pending> ();
		static float time;

		// Awake for all new scripts, then Start, then Update; then time moves on by seconds, due
		// Invoke calls and coroutines run, playing clips move and touches move on.
		public static void Frame (float seconds = 1 / 60f)
		{
			List<MonoBehaviour> scripts = Active<MonoBehaviour> ();
			foreach (MonoBehaviour script in scripts.Where (s => !s.awake)) {
				script.awake = true;
				script.Call ("Awake");
			}
			foreach (MonoBehaviour script in scripts.Where (s => s.enabled && !s.started)) {
				script.started = true;
				script.Call ("Start");
			}
			foreach (MonoBehaviour script in scripts)
				if (script.started && script.enabled && script.gameObject.activeSelf)
					script.Call ("Update");
			time += seconds;
			foreach (Pending due in pending.Where (p => p.due <= time).ToList ()) {
				pending.Remove (due);
				if (due.routine != null)
					Resume (due.script, due.routine);
				else
					due.script.Call (due.method);
			}
			foreach (Animation animation in Active<Animation> ())
				animation.Step (seconds);
			Input.NextFrame ();
		}

		// Drops every object, as a scene unload does.
		public static void Clear ()
		{
			GameObject.all.Clear ();
			pending.Clear ();
		}

		internal static List<T> Active<T> () where T : Component
		{
			return GameObject.all.Where (g => g.activeSelf).SelectMany (g => g.components.OfType<T> ()).ToList ();
		}

		internal static void Later (MonoBehaviour script, string method, IEnumerator routine, float seconds)
		{
			pending.Add (new Pending { script = script, method = method, routine = routine, due = time + seconds });
		}

		internal static void Cancel (MonoBehaviour script, string method)
		{
			pending.RemoveAll (p => p.script == script && p.method == method);
		}

		// Runs a coroutine to its next yield: WaitForSeconds waits, anything else waits a frame.
		internal static void Resume (MonoBehaviour script, IEnumerator routine)
		{
			if (routine.MoveNext ()) {
				WaitForSeconds wait = routine.Current as WaitForSeconds;
				Later (script, null, routine, wait != null ? wait.seconds : 0);
			}
		}
	}
}
