// Stand-in for the Unity engine's player loop, the one part the real engine does not expose:
// Run plays a number of seconds in frames of a fixed step, as the engine would.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class PlayerLoop
	{
		public const float step = 1f / 64;
		public static readonly List<GameObject> objects = new List<GameObject> ();
		internal static readonly List<Timer> timers = new List<Timer> ();
		internal static readonly List<Timer> destroys = new List<Timer> ();
		static readonly Dictionary<Collider, float> lastZ = new Dictionary<Collider, float> ();

		internal struct Timer
		{
			public float due;
			public GameObject owner;
			public Action action;
		}

		public static void Run (float seconds)
		{
			Application.SwitchScene ();
			for (int i = 0; i < Math.Round (seconds / step); i++)
				Frame ();
		}

		static void Frame ()
		{
			Time.deltaTime = step * Time.timeScale;
			Time.time += Time.deltaTime;
			List<MonoBehaviour> live = Behaviours ();
			foreach (MonoBehaviour b in live)
				if (!b.started && Live (b)) {
					b.started = true;
					Call (b, "Start", null);
				}
			foreach (MonoBehaviour b in live)
				if (b.started && Live (b))
					Call (b, "Update", null);
			Due (timers);
			Triggers ();
			Due (destroys);
			Application.SwitchScene ();
		}

		static bool Live (Component c)
		{
			return c.gameObject.inScene && c.gameObject.activeInHierarchy;
		}

		static List<MonoBehaviour> Behaviours ()
		{
			List<MonoBehaviour> list = new List<MonoBehaviour> ();
			foreach (GameObject g in objects)
				foreach (Component c in g.components)
					if (c is MonoBehaviour && Live (c))
						list.Add ((MonoBehaviour)c);
			return list;
		}

		internal static void Later (List<Timer> list, GameObject owner, float seconds, Action action)
		{
			list.Add (new Timer { due = Time.time + seconds, owner = owner, action = action });
		}

		static void Due (List<Timer> list)
		{
			List<Timer> due = list.FindAll (t => t.due <= Time.time);
			list.RemoveAll (t => t.due <= Time.time);
			foreach (Timer t in due) {
				if (t.owner.inScene)
					t.action ();
			}
		}

		// yield null resumes in the next frame, WaitForSeconds once its time (scaled) has passed.
		internal static void Step (MonoBehaviour owner, IEnumerator routine)
		{
			if (!routine.MoveNext ())
				return;
			WaitForSeconds wait = routine.Current as WaitForSeconds;
			Later (timers, owner.gameObject, wait == null ? step / 2 : wait.seconds, () => Step (owner, routine));
		}

		// A collider that is not a trigger, moving along z from behind a trigger to at or past it.
		static void Triggers ()
		{
			List<Collider> colliders = new List<Collider> ();
			foreach (GameObject g in objects)
				if (g.activeInHierarchy && g.GetComponent<Collider> () != null)
					colliders.Add (g.GetComponent<Collider> ());
			foreach (Collider c in colliders.FindAll (c => !c.isTrigger)) {
				float z = c.transform.position.z, before;
				if (lastZ.TryGetValue (c, out before))
					foreach (Collider t in colliders.FindAll (t => t.isTrigger))
						if (before < t.transform.position.z && z >= t.transform.position.z)
							t.gameObject.SendMessage ("OnTriggerEnter", c);
				lastZ [c] = z;
			}
		}

		internal static void Clear ()
		{
			foreach (GameObject g in objects.ToArray ())
				g.KeepOutOfScene ();
			timers.Clear ();
			destroys.Clear ();
			lastZ.Clear ();
		}

		// Awake on each component of an object that has become active, and of its active children.
		internal static void Wake (GameObject g)
		{
			if (!g.inScene || !g.activeInHierarchy)
				return;
			foreach (Component c in g.components.ToArray ())
				if (c is MonoBehaviour && !((MonoBehaviour)c).awoken) {
					((MonoBehaviour)c).awoken = true;
					Call (c, "Awake", null);
				}
			foreach (Transform t in g.transform)
				Wake (t.gameObject);
		}

		// A message reaches public and private methods, those declared on base classes included.
		internal static bool Call (Component c, string method, object value)
		{
			for (Type type = c.GetType (); type != typeof(Component); type = type.BaseType)
				foreach (MethodInfo m in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (m.Name == method && m.GetParameters ().Length <= 1) {
						ParameterInfo[] p = m.GetParameters ();
						Type want = p.Length == 0 ? null : p [0].ParameterType;
						try {
							object result = m.Invoke (c, want == null ? null : new[] { value == null || want.IsInstanceOfType (value) ? value : Convert.ChangeType (value, want) });
							if (result is IEnumerator)
								Step ((MonoBehaviour)c, (IEnumerator)result);
						} catch (TargetInvocationException e) {
							Debug.Log (e.InnerException);
						}
						return true;
					}
			return false;
		}
	}
}
