// A plain stand-in for the Unity engine (not Unity's code): the components the game's scripts
// reach, with no rendering, animation or physics engine behind them.
using System.Collections.Generic;

namespace UnityEngine
{
	/// <summary>An axis-aligned box: the object's position, plus or minus half its scale.</summary>
	public class Collider : Behaviour
	{
	}

	public class Sprite : Object
	{
		public Sprite (string name)
		{
			this.name = name;
		}
	}

	public class SpriteRenderer : Component
	{
		public Color color = new Color (1, 1, 1);
		public Sprite sprite;
	}

	/// <summary>Keeps its colour as Unity's 32-bit colour does: each channel within 0 and 1.</summary>
	public class TextMesh : Component
	{
		public string text;
		Color kept = new Color (1, 1, 1);

		public Color color {
			get { return kept; }
			set { kept = new Color (System.Math.Clamp (value.r, 0, 1), System.Math.Clamp (value.g, 0, 1), System.Math.Clamp (value.b, 0, 1), System.Math.Clamp (value.a, 0, 1)); }
		}
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color (0.5f, 0.5f, 0.5f, 0.5f);
	}

	public class Material : Object
	{
		Dictionary<string, float> floats = new Dictionary<string, float> ();

		public void SetFloat (string property, float value)
		{
			floats [property] = value;
		}

		public float GetFloat (string property)
		{
			floats.TryGetValue (property, out float value);
			return value;
		}
	}

	public class Renderer : Component
	{
		public Material material = new Material ();
	}

	public class Animation : Behaviour
	{
		public bool isPlaying;

		public bool Play ()
		{
			isPlaying = true;
			return true;
		}
	}

	public class Animator : Behaviour
	{
	}

	public class TextAsset : Object
	{
		public TextAsset (string text)
		{
			this.text = text;
		}

		public string text { get; private set; }
	}

	/// <summary>Maps a screen point to the same world x and y.</summary>
	public class Camera
	{
		public static Camera main = new Camera ();

		public Ray ScreenPointToRay (Vector3 position)
		{
			return new Ray { origin = position };
		}
	}

	public static class Physics
	{
		/// <summary>Hits the enabled collider of an active object whose box holds the ray's x and y.</summary>
		public static bool Raycast (Ray ray, out RaycastHit hit)
		{
			hit = new RaycastHit ();
			foreach (GameObject go in Engine.Live ()) {
				Collider c = go.collider;
				Vector3 p = go.transform.position, s = go.transform.localScale;
				if (c != null && c.enabled && System.Math.Abs (ray.origin.x - p.x) <= s.x / 2 && System.Math.Abs (ray.origin.y - p.y) <= s.y / 2) {
					hit.collider = c;
					return true;
				}
			}
			return false;
		}
	}
}
