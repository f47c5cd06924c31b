// A stand-in for the Unity engine: its objects and components, with only the members that the
// scripts in src/ call, plus AddComponent and GetComponent for the host that builds the scenes.
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;

		/// <summary>
		/// Only the object itself is copied here, with a shallow copy of each component and no
		/// children or parent; Unity's Instantiate copies the whole hierarchy.
		/// </summary>
		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.SetActive(source.activeSelf);
			copy.transform.position = position;
			foreach (Component component in source.components)
			{
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour)
				{
					((MonoBehaviour)clone).started = false;
				}
				copy.components.Add(clone);
			}
			Engine.objects.Add(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			GameObject target = (GameObject)obj;
			// Removal here is immediate and takes the object's children with it; Unity delays
			// destroying an object until after the current Update loop.
			Engine.objects.RemoveAll(o => o.IsUnder(target));
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		public Transform transform;
		public bool activeSelf = true;
		internal List<Component> components = new List<Component>();

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
		}

		public bool active
		{
			get { return activeSelf; }
			set { activeSelf = value; }
		}

		public bool activeInHierarchy
		{
			get { return activeSelf && (transform.parent == null || transform.parent.gameObject.activeInHierarchy); }
		}

		public AudioSource audio
		{
			get { return GetComponent<AudioSource>(); }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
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

		public Component GetComponent(Type type)
		{
			return components.Find(c => type.IsInstanceOfType(c));
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)GetComponent(typeof(T));
		}

		public List<T> GetComponents<T>() where T : Component
		{
			return components.FindAll(c => c is T).ConvertAll(c => (T)c);
		}

		// Delivers a message by name to this object's scripts, private methods too, as the engine
		// delivers OnTriggerEnter, OnTriggerExit and OnCollisionEnter.
		public void SendMessage(string methodName, object value)
		{
			if (activeInHierarchy)
			{
				foreach (MonoBehaviour script in GetComponents<MonoBehaviour>())
				{
					Engine.Call(script, methodName, value);
				}
			}
		}

		internal bool IsUnder(GameObject root)
		{
			return this == root || (transform.parent != null && transform.parent.gameObject.IsUnder(root));
		}
	}

	public class Component : Object
	{
		public GameObject gameObject;

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public AudioSource audio
		{
			get { return gameObject.audio; }
		}
	}

	public class Behaviour : Component
	{
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool started;

		public void StartCoroutine(IEnumerator routine)
		{
			Engine.Begin(this, routine);
		}

		public void StopCoroutine(string methodName)
		{
			Engine.routines.RemoveAll(r => r.owner == this && r.routine.GetType().Name.Contains("<" + methodName + ">"));
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Vector3 localScale = new Vector3(1, 1, 1);
		public Vector3 eulerAngles;
		public Transform parent;

		/// <summary>
		/// Angles simply add here and are never wrapped, so eulerAngles.y can leave 0 to 360; Unity
		/// composes the rotation and reports eulerAngles within 0 to 360.
		/// </summary>
		public void Rotate(Vector3 eulers)
		{
			eulerAngles = eulerAngles + eulers;
		}

		public void Translate(Vector3 translation)
		{
			const float degree = (float)Math.PI / 180;
			System.Numerics.Quaternion turn = System.Numerics.Quaternion.CreateFromYawPitchRoll(eulerAngles.y * degree, eulerAngles.x * degree, eulerAngles.z * degree);
			System.Numerics.Vector3 move = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(translation.x, translation.y, translation.z), turn);
			position = position + new Vector3(move.X, move.Y, move.Z);
		}
	}

	public class GUITexture : Behaviour
	{
		public Color color = new Color(0.5f, 0.5f, 0.5f, 0.5f);
		public Texture2D texture;

		// The point is in pixels; position and scale are fractions of the screen.
		public bool HitTest(Vector3 screenPosition)
		{
			float x = screenPosition.x / Engine.screenWidth;
			float y = screenPosition.y / Engine.screenHeight;
			Vector3 centre = transform.position;
			Vector3 size = transform.localScale;
			return gameObject.activeInHierarchy && Math.Abs(x - centre.x) <= size.x / 2 && Math.Abs(y - centre.y) <= size.y / 2;
		}
	}

	public class GUIText : Behaviour
	{
		public string text = "";
		public Color color = Color.white;
	}

	public class AudioSource : Behaviour
	{
		public float pitch = 1;

		// No sound device here: a played clip is not heard.
		public void Play()
		{
		}
	}

	public class Collider : Component
	{
	}

	public class Collision
	{
		public GameObject gameObject;
	}

	public class Texture2D : Object
	{
	}
}
