// Stand-in for the Unity engine: only the members this project calls. It renders nothing.
#pragma warning disable CS0660, CS0661 // == is Unity's null check, not a new equality
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		private static readonly List<Object> s_live = new List<Object> ();

		public string name;
		private bool m_destroyed;

		public Object ()
		{
			lock (s_live) s_live.Add (this);
		}

		public static void Destroy (Object obj)
		{
			// This stub destroys the object at once, whereas Unity delays destruction until after
			// the current frame's update.
			obj.m_destroyed = true;
			lock (s_live) s_live.Remove (obj);
		}

		public static T FindObjectOfType<T> () where T : Object
		{
			lock (s_live) return (T)s_live.Find (o => o is T);
		}

		private static bool IsAlive (Object obj)
		{
			return !ReferenceEquals (obj, null) && !obj.m_destroyed;
		}

		// Like Unity, a destroyed object compares equal to null.
		public static bool operator == (Object a, Object b)
		{
			return ReferenceEquals (a, b) || !IsAlive (a) && !IsAlive (b);
		}

		public static bool operator != (Object a, Object b)
		{
			return !(a == b);
		}
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform ();
		public bool activeSelf { get; private set; } = true;

		public void SetActive (bool value)
		{
			activeSelf = value;
		}
	}

	public class Transform
	{
		public Vector3 position;
	}

	public class Component : Object
	{
		/// <summary>
		/// This stub gives each component a new GameObject, whereas Unity components cannot be made
		/// with new.
		/// </summary>
		public GameObject gameObject { get; } = new GameObject ();
		public Transform transform { get { return gameObject.transform; } }
	}

	public class MonoBehaviour : Component
	{
	}

	public class Sprite : Object
	{
	}

	public class SpriteRenderer : Component
	{
		public Sprite sprite;
	}

	public struct Vector3
	{
		public float x, y, z;

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}

		public static Vector3 operator + (Vector3 a, Vector3 b)
		{
			return new Vector3 (a.x + b.x, a.y + b.y, a.z + b.z);
		}
	}

	public class SerializeFieldAttribute : System.Attribute
	{
	}
}
