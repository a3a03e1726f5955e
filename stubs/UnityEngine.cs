// A plain stand-in for the Unity engine: only the members that the scripts and the start call.
using System;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
	public struct Vector3
	{
		public float x, y, z;
		public static Vector3 up = new Vector3 (0, 1, 0);

		public Vector3 (float x, float y, float z)
		{
			this.x = x;
			this.y = y;
			this.z = z;
		}
	}

	public class Transform
	{
		public Vector3 position, eulerAngles, localScale = new Vector3 (1, 1, 1);

		// The scripts turn objects about their own position.
		public void RotateAround (Vector3 point, Vector3 axis, float angle)
		{
			// Only eulerAngles change here and point is ignored, unlike Unity, where RotateAround
			// also moves position around point and angles read back wrapped into 0 to 360.
			eulerAngles = new Vector3 (eulerAngles.x + axis.x * angle, eulerAngles.y + axis.y * angle, eulerAngles.z + axis.z * angle);
		}
	}

	public class Object
	{
		public static GameObject Instantiate (GameObject original)
		{
			GameObject clone = new GameObject ();
			clone.transform.position = original.transform.position;
			clone.transform.localScale = original.transform.localScale;
			foreach (Component c in original.components) {
				Component copy = (Component)c.MemberwiseClone ();
				foreach (FieldInfo f in copy.GetType ().GetFields ()) {
					if (f.GetValue (copy) is Array a) {
						f.SetValue (copy, a.Clone ());
					}
				}
				copy.gameObject = clone;
				clone.components.Add (copy);
			}
			return clone;
		}

		public static void Destroy (GameObject obj)
		{
			obj.SetActive (false);
			obj.components.Clear ();
		}
	}

	public class GameObject : Object
	{
		public Transform transform = new Transform ();
		internal List<Component> components = new List<Component> ();

		public bool activeSelf { get; private set; } = true;

		public GameObject gameObject {
			get { return this; }
		}

		public T GetComponent<T> () where T : Component
		{
			return components.Find (c => c is T) as T;
		}

		public T AddComponent<T> () where T : Component, new ()
		{
			T c = new T ();
			c.gameObject = this;
			components.Add (c);
			return c;
		}

		// Waking a scene's object calls its components' Awake.
		public void SetActive (bool value)
		{
			bool waking = value && !activeSelf;
			activeSelf = value;
			if (waking) {
				foreach (Component c in components) {
					// Awake runs on every activation here, unlike Unity, which calls it once per
					// component.
					c.GetType ().GetMethod ("Awake", BindingFlags.Instance | BindingFlags.NonPublic)?.Invoke (c, null);
				}
			}
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		public Transform transform {
			get { return gameObject.transform; }
		}

		public T GetComponent<T> () where T : Component
		{
			return gameObject.GetComponent<T> ();
		}
	}

	public class MonoBehaviour : Component
	{
	}
}
