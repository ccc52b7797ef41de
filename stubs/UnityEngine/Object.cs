// Stand-in for the Unity engine (4.x API): objects, components and transforms, with only the
// members that this project calls. Not the engine: a plain model that lets the game's scripts run.
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		string objectName;
		public virtual string name { get { return objectName; } set { objectName = value; } }

		public static void Destroy (Object obj)
		{
			Destroy (obj, 0);
		}

		// Takes effect at the end of the frame in which the time falls due.
		public static void Destroy (Object obj, float t)
		{
			PlayerLoop.Later (PlayerLoop.destroys, (GameObject)obj, t, ((GameObject)obj).KeepOutOfScene);
		}

		// A copy of the object, its children and its components with their field values, put active
		// into the scene.
		public static Object Instantiate (Object original)
		{
			GameObject copy = Copy ((GameObject)original, null);
			copy.name += "(Clone)";
			copy.SetActive (true);
			return copy;
		}

		static GameObject Copy (GameObject o, Transform parent)
		{
			GameObject c = new GameObject (o.name);
			c.tag = o.tag;
			c.SetActive (o.activeSelf);
			c.transform.parent = parent;
			c.transform.localPosition = o.transform.localPosition;
			c.transform.localScale = o.transform.localScale;
			c.transform.rotation = o.transform.rotation;
			foreach (Component k in o.components)
				if (!(k is Transform))
					c.Attach ((Component)k.MemberwiseClone ());
			foreach (Transform t in o.transform)
				Copy (t.gameObject, c.transform);
			return c;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public readonly Transform transform;
		internal readonly List<Component> components = new List<Component> ();
		internal bool inScene = true;
		bool active = true;

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<Transform> ();
			PlayerLoop.objects.Add (this);
		}

		public bool activeSelf { get { return active; } }
		public bool activeInHierarchy { get { return active && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); } }

		public void SetActive (bool value)
		{
			active = value;
			PlayerLoop.Wake (this);
		}

		public T GetComponent<T> () where T : Component
		{
			return components.Find (c => c is T) as T;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			return (T)Attach (new T ());
		}

		internal Component Attach (Component c)
		{
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// Each component that has the method gets it, in the order they were added.
		public void SendMessage (string method, object value = null)
		{
			bool received = false;
			foreach (Component c in components.ToArray ())
				received |= PlayerLoop.Call (c, method, value);
			if (!received)
				Debug.Log ("SendMessage " + method + " has no receiver!");
		}

		// Takes the object and its children out of the scene: destroyed, or kept aside as a prefab.
		public void KeepOutOfScene ()
		{
			inScene = false;
			PlayerLoop.objects.Remove (this);
			foreach (Transform t in transform)
				t.gameObject.KeepOutOfScene ();
		}

		// A name, or a path of names such as "Stripe2/Purchse"; active objects only.
		public static GameObject Find (string path)
		{
			string[] names = path.Split ('/');
			GameObject found = PlayerLoop.objects.Find (g => g.name == names [0] && g.activeInHierarchy);
			for (int i = 1; i < names.Length && found != null; i++) {
				Transform t = found.transform.FindChild (names [i]);
				found = t != null && t.gameObject.activeInHierarchy ? t.gameObject : null;
			}
			return found;
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return PlayerLoop.objects.Find (g => g.tag == tag && g.activeInHierarchy);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }
		public Transform transform { get { return gameObject.transform; } }
		public override string name { get { return gameObject.name; } set { gameObject.name = value; } }
		public Renderer renderer { get { return GetComponent<Renderer> (); } }

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
		internal bool awoken;
		internal bool started;

		public void StartCoroutine (IEnumerator routine)
		{
			PlayerLoop.Step (this, routine);
		}

		public void Invoke (string method, float time)
		{
			PlayerLoop.Later (PlayerLoop.timers, gameObject, time, () => PlayerLoop.Call (this, method, null));
		}
	}

	// Position is the parent's position plus the local one: no rotation or scale is applied.
	public class Transform : Component, IEnumerable
	{
		public Vector3 localPosition;
		public Vector3 localScale = new Vector3 (1, 1, 1);
		public Quaternion rotation;
		Transform parentTransform;
		readonly List<Transform> children = new List<Transform> ();

		public Transform parent {
			get { return parentTransform; }
			set {
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
			}
		}

		public Vector3 position {
			get { return parent == null ? localPosition : parent.position + localPosition; }
			set { localPosition = parent == null ? value : value - parent.position; }
		}

		public void Rotate (float x, float y, float z)
		{
			rotation = new Quaternion (rotation.x + x, rotation.y + y, rotation.z + z);
		}

		public void Rotate (Vector3 angles)
		{
			Rotate (angles.x, angles.y, angles.z);
		}

		public Transform FindChild (string name)
		{
			return children.Find (t => t.name == name);
		}

		public Transform GetChild (int index)
		{
			return children [index];
		}

		public IEnumerator GetEnumerator ()
		{
			return children.ToArray ().GetEnumerator ();
		}
	}
}
