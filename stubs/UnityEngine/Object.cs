// A plain stand-in for the Unity engine (not Unity's code): objects, components and transforms,
// with only the members that the game's scripts and the host call.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		public static implicit operator bool (Object o)
		{
			return o != null && !o.destroyed;
		}

		internal bool destroyed;

		public static void Destroy (Object o)
		{
			Engine.doomed.Add (o);
		}

		public static void DontDestroyOnLoad (Object o)
		{
			GameObject go = o as GameObject ?? ((Component)o).gameObject;
			go.transform.root.gameObject.kept = true;
		}

		public static Object Instantiate (Object original, Vector3 position, Quaternion rotation)
		{
			GameObject copy = Engine.Copy ((GameObject)original);
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			return copy;
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public bool activeSelf = true;
		public bool kept;
		public Transform transform;
		internal List<Component> components = new List<Component> ();

		public GameObject (string name)
		{
			this.name = name;
			transform = AddComponent<RectTransform> ();
			Engine.objects.Add (this);
		}

		public bool activeInHierarchy {
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public void SetActive (bool value)
		{
			// In this stub SetActive only sets activeSelf; Unity also sends OnEnable or OnDisable
			// to the object's scripts.
			activeSelf = value;
		}

		public T AddComponent<T> () where T : Component, new()
		{
			T c = new T ();
			c.gameObject = this;
			// As Unity's serializer does, public arrays, strings and gradients start empty, not null.
			foreach (var f in typeof(T).GetFields ())
				if (f.GetValue (c) == null && !f.IsStatic) {
					if (f.FieldType.IsArray && f.FieldType.GetArrayRank () == 1)
						f.SetValue (c, Array.CreateInstance (f.FieldType.GetElementType (), 0));
					else if (f.FieldType == typeof(string))
						f.SetValue (c, "");
					else if (f.FieldType == typeof(Gradient))
						f.SetValue (c, new Gradient ());
				}
			components.Add (c);
			return c;
		}

		public T GetComponent<T> () where T : class
		{
			foreach (Component c in components)
				if (c is T t && !c.destroyed)
					return t;
			return null;
		}

		public T GetComponentInChildren<T> () where T : class
		{
			T t = GetComponent<T> ();
			foreach (Transform child in transform.children)
				if (t == null && child.gameObject.activeInHierarchy)
					t = child.gameObject.GetComponentInChildren<T> ();
			return t;
		}

		public T[] GetComponentsInChildren<T> () where T : class
		{
			var list = new List<T> ();
			foreach (Component c in components)
				if (c is T t)
					list.Add (t);
			// This stub collects components from every child, active or not, unlike Unity's
			// GetComponentsInChildren, which by default skips inactive children.
			foreach (Transform child in transform.children)
				list.AddRange (child.gameObject.GetComponentsInChildren<T> ());
			return list.ToArray ();
		}

		public Collider collider { get { return GetComponent<Collider> (); } }

		public GUITexture guiTexture { get { return GetComponent<GUITexture> (); } }

		public static GameObject Find (string name)
		{
			return Engine.Live ().Find (o => o.name == name);
		}

		public static GameObject[] FindGameObjectsWithTag (string tag)
		{
			return Engine.Live ().FindAll (o => o.tag == tag).ToArray ();
		}

		public static GameObject FindGameObjectWithTag (string tag)
		{
			return Engine.Live ().Find (o => o.tag == tag);
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;
		internal bool started;

		public Transform transform { get { return gameObject.transform; } }

		public T GetComponent<T> () where T : class
		{
			return gameObject.GetComponent<T> ();
		}

		public T GetComponentInChildren<T> () where T : class
		{
			return gameObject.GetComponentInChildren<T> ();
		}

		public T[] GetComponentsInChildren<T> () where T : class
		{
			return gameObject.GetComponentsInChildren<T> ();
		}

		public Collider collider { get { return GetComponent<Collider> (); } }

		public Renderer renderer { get { return GetComponent<Renderer> (); } }
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
	}

	/// <summary>
	/// position is the parent's position plus the local offset; rotation and scale take no part.
	/// </summary>
	public class Transform : Component
	{
		public Vector3 localPosition;
		public Vector3 localScale = Vector3.one;
		public Quaternion rotation = Quaternion.identity;
		Transform parentTransform;
		internal List<Transform> children = new List<Transform> ();

		public Vector3 position {
			get { return parentTransform == null ? localPosition : parentTransform.position + localPosition; }
			set { localPosition = parentTransform == null ? value : value - parentTransform.position; }
		}

		public Transform parent {
			get { return parentTransform; }
			set {
				Vector3 p = position;
				if (parentTransform != null)
					parentTransform.children.Remove (this);
				parentTransform = value;
				if (value != null)
					value.children.Add (this);
				position = p;
			}
		}

		public Transform root { get { return parentTransform == null ? this : parentTransform.root; } }

		public Transform FindChild (string name)
		{
			return children.Find (c => c.gameObject.name == name);
		}
	}

	public class RectTransform : Transform
	{
		public Vector2 sizeDelta;
	}
}
