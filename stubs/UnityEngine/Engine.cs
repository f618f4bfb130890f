// A plain stand-in for the Unity engine (not Unity's code): the frame loop that the host runs,
// scene loading, and copies of objects.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public static class Engine
	{
		/// <summary>Every object of the loaded scene and those kept on load, in the order made.</summary>
		public static List<GameObject> objects = new List<GameObject> ();
		internal static List<Object> doomed = new List<Object> ();
		internal static string nextLevel;
		/// <summary>Called with a scene's name each time it loads; the host lays the scene out.</summary>
		public static Action<string> layout;
		/// <summary>The object whose OnGUI runs, and the GUI text each object showed last frame.</summary>
		internal static GameObject guiObject;
		public static Dictionary<GameObject, string> gui = new Dictionary<GameObject, string> ();

		public static List<GameObject> Live ()
		{
			return objects.FindAll (o => o.activeInHierarchy && !o.destroyed);
		}

		/// <summary>Takes an object and its children out of the scene, to be copied by Instantiate.</summary>
		public static GameObject Prefab (GameObject go)
		{
			objects.Remove (go);
			foreach (Transform child in go.transform.children)
				Prefab (child.gameObject);
			return go;
		}

		/// <summary>Starts anew: no objects, no input, then loads the scene.</summary>
		public static void Begin (string level)
		{
			objects.Clear ();
			doomed.Clear ();
			Input.Clear ();
			Load (level);
		}

		static void Load (string level)
		{
			nextLevel = null;
			foreach (GameObject go in objects.ToArray ())
				if (!go.transform.root.gameObject.kept)
					Remove (go);
			Application.loadedLevelName = level;
			layout (level);
		}

		public static void Frame ()
		{
			List<GameObject> live = Live ();
			var fresh = new List<MonoBehaviour> ();
			foreach (GameObject go in live)
				foreach (Component c in go.components)
					if (c is MonoBehaviour b && !b.started && b.enabled)
						fresh.Add (b);
			foreach (MonoBehaviour b in fresh) {
				b.started = true;
				Send (b, "Start");
			}
			foreach (GameObject go in live)
				foreach (Component c in go.components.ToArray ())
					if (c is MonoBehaviour b && b.started && b.enabled && go.activeInHierarchy)
						Send (b, "Update");
			gui.Clear ();
			foreach (GameObject go in Live ())
				foreach (Component c in go.components.ToArray ())
					if (c is MonoBehaviour b && b.started && b.enabled) {
						guiObject = go;
						Send (b, "OnGUI");
					}
			foreach (Object o in doomed)
				if (o is GameObject go)
					Remove (go);
				else {
					o.destroyed = true;
					((Component)o).gameObject.components.Remove ((Component)o);
				}
			doomed.Clear ();
			Input.Clear ();
			if (nextLevel != null)
				Load (nextLevel);
		}

		static void Remove (GameObject go)
		{
			go.destroyed = true;
			objects.Remove (go);
			foreach (Transform child in go.transform.children.ToArray ())
				Remove (child.gameObject);
		}

		static Dictionary<string, MethodInfo> methods = new Dictionary<string, MethodInfo> ();

		/// <summary>Calls a script's message (Start, Update, OnGUI, OnMouseDown) if it has one, as Unity does.</summary>
		public static void Send (Component c, string message)
		{
			string key = c.GetType ().FullName + "." + message;
			if (!methods.TryGetValue (key, out MethodInfo m)) {
				for (Type t = c.GetType (); m == null && t != typeof(MonoBehaviour); t = t.BaseType)
					m = t.GetMethod (message, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly, null, Type.EmptyTypes, null);
				methods [key] = m;
			}
			try {
				m?.Invoke (c, null);
			} catch (TargetInvocationException e) {
				// As in Unity, a script's exception is logged and the frame goes on.
				Debug.Log (e.InnerException);
			}
		}

		/// <summary>Copies an object with its children and components; references inside the copy point at the copy.</summary>
		internal static GameObject Copy (GameObject original)
		{
			var map = new Dictionary<object, object> ();
			GameObject copy = CopyTree (original, null, map);
			copy.name = original.name + "(Clone)";
			foreach (object o in map.Values)
				if (o is Component c && !(c is Transform))
					for (Type t = c.GetType (); t != typeof(Component); t = t.BaseType)
						foreach (FieldInfo f in t.GetFields (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
							object v = f.GetValue (c);
							if (v is Array a && !(v is byte[])) {
								a = (Array)a.Clone ();
								for (int i = 0; i < a.Length; i++)
									if (a.GetValue (i) != null && map.ContainsKey (a.GetValue (i)))
										a.SetValue (map [a.GetValue (i)], i);
								f.SetValue (c, a);
							} else if (v != null && map.ContainsKey (v))
								f.SetValue (c, map [v]);
						}
			return copy;
		}

		static GameObject CopyTree (GameObject original, Transform parent, Dictionary<object, object> map)
		{
			var copy = new GameObject (original.name) { tag = original.tag, activeSelf = original.activeSelf };
			map [original] = copy;
			Transform from = original.transform, to = copy.transform;
			map [from] = to;
			to.localScale = from.localScale;
			to.rotation = from.rotation;
			((RectTransform)to).sizeDelta = ((RectTransform)from).sizeDelta;
			to.parent = parent;
			to.localPosition = from.localPosition;
			foreach (Component c in original.components)
				if (c != from) {
					var cc = (Component)c.GetType ().GetMethod ("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic).Invoke (c, null);
					cc.gameObject = copy;
					cc.started = false;
					copy.components.Add (cc);
					map [c] = cc;
				}
			foreach (Transform child in from.children)
				CopyTree (child.gameObject, to, map);
			return copy;
		}
	}
}
