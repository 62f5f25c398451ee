/*
 * Stand-in for the Unity engine's object model, not the engine itself: GameObjects with their
 * components, the hierarchy and its active state, messages sent by name, Instantiate and Destroy.
 * Engine.cs runs the frame loop over them; nothing is rendered.
 */
using System;
using System.Collections;
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public string name;
		internal bool destroyed;

		internal virtual bool IsGone()
		{
			return destroyed;
		}

		public static implicit operator bool(Object obj)
		{
			return obj != null && !obj.IsGone();
		}

		public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
		{
			GameObject source = (GameObject)original;
			GameObject copy = new GameObject(source.name + "(Clone)");
			copy.tag = source.tag;
			copy.self = source.self;
			copy.transform.position = position;
			copy.transform.rotation = rotation;
			copy.transform.localScale = source.transform.localScale;
			foreach (Component component in source.components)
			{
				if (component is Transform)
				{
					continue;
				}
				Component clone = (Component)component.MemberwiseClone();
				clone.gameObject = copy;
				if (clone is MonoBehaviour behaviour)
				{
					behaviour.awoken = false;
					behaviour.started = false;
				}
				copy.components.Add(clone);
			}
			Engine.Wake(copy);
			return copy;
		}

		public static void Destroy(Object obj)
		{
			obj.destroyed = true;
			if (obj is GameObject gameObject)
			{
				gameObject.transform.parent = null;
				foreach (Transform child in gameObject.transform.Subtree())
				{
					child.gameObject.destroyed = true;
				}
			}
		}

		public static void DestroyObject(Object obj)
		{
			Destroy(obj);
		}
	}

	public class GameObject : Object
	{
		public string tag = "Untagged";
		internal bool self = true;
		internal readonly List<Component> components = new List<Component>();
		public readonly Transform transform;

		public GameObject(string name)
		{
			this.name = name;
			transform = new Transform();
			transform.gameObject = this;
			components.Add(transform);
			Engine.objects.Add(this);
		}

		public GameObject gameObject
		{
			get { return this; }
		}

		/// <summary>
		/// True while the object and all its parents are on. Setting it sends OnDisable to the
		/// scripts that go off and Awake to those that come on for the first time.
		/// </summary>
		public bool active
		{
			get { return self && (transform.parent == null || transform.parent.gameObject.active); }
			set { Engine.SetActive(this, value); }
		}

		public GUIText guiText
		{
			get { return GetComponent<GUIText>(); }
		}

		public GUITexture guiTexture
		{
			get { return GetComponent<GUITexture>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return (T)components.Find(c => c is T);
		}

		public T AddComponent<T>() where T : Component, new()
		{
			return (T)AddComponent(typeof(T));
		}

		public Component AddComponent(Type componentType)
		{
			Component component = (Component)Activator.CreateInstance(componentType);
			component.gameObject = this;
			components.Add(component);
			Engine.Wake(this);
			return component;
		}

		/// <summary>
		/// Calls the named method on every script of this object and of its active children that
		/// has it, with the value, or without it where the method takes none.
		/// </summary>
		public void BroadcastMessage(string methodName, object value)
		{
			foreach (Transform t in transform.Subtree())
			{
				if (t.gameObject.active)
				{
					foreach (MonoBehaviour behaviour in t.gameObject.Behaviours())
					{
						Engine.Send(behaviour, methodName, value);
					}
				}
			}
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			return Engine.objects.Find(o => !o.destroyed && o.active && o.tag == tag);
		}

		internal List<MonoBehaviour> Behaviours()
		{
			List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
			foreach (Component component in components)
			{
				if (component is MonoBehaviour behaviour)
				{
					behaviours.Add(behaviour);
				}
			}
			return behaviours;
		}
	}

	public class Component : Object
	{
		public GameObject gameObject { get; internal set; }

		internal override bool IsGone()
		{
			return destroyed || gameObject.destroyed;
		}

		public Transform transform
		{
			get { return gameObject.transform; }
		}

		public string tag
		{
			get { return gameObject.tag; }
			set { gameObject.tag = value; }
		}

		public bool active
		{
			get { return gameObject.active; }
			set { gameObject.active = value; }
		}

		public GUITexture guiTexture
		{
			get { return gameObject.guiTexture; }
		}

		public GUIText guiText
		{
			get { return gameObject.guiText; }
		}

		public Rigidbody rigidbody
		{
			get { return GetComponent<Rigidbody>(); }
		}

		public T GetComponent<T>() where T : Component
		{
			return gameObject.GetComponent<T>();
		}
	}

	public class Behaviour : Component
	{
		public bool enabled = true;
	}

	public class MonoBehaviour : Behaviour
	{
		internal bool awoken;
		internal bool started;

		public static void print(object message)
		{
			Debug.Log(message);
		}

		/// <summary>
		/// Runs the routine up to its first yield now, then on from each yield once its wait is
		/// over, after the frame's Updates; it stops when this object goes off.
		/// </summary>
		public void StartCoroutine(IEnumerator routine)
		{
			Engine.StartCoroutine(this, routine);
		}

		public void Invoke(string methodName, float time)
		{
			StartCoroutine(InvokeLater(methodName, time));
		}

		IEnumerator InvokeLater(string methodName, float time)
		{
			yield return new WaitForSeconds(time);
			Engine.Send(this, methodName);
		}
	}

	public class Transform : Component
	{
		public Vector3 position;
		public Quaternion rotation = Quaternion.identity;
		public Vector3 localScale = new Vector3(1, 1, 1);
		Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		public Transform parent
		{
			get { return parentTransform; }
			set
			{
				if (parentTransform != null)
				{
					parentTransform.children.Remove(this);
				}
				parentTransform = value;
				if (value != null)
				{
					value.children.Add(this);
				}
			}
		}

		public Vector3 eulerAngles
		{
			get { return rotation.eulerAngles; }
		}

		public void LookAt(Transform target)
		{
			LookAt(target, Vector3.up);
		}

		public void LookAt(Transform target, Vector3 worldUp)
		{
			rotation = Quaternion.LookRotation(target.position - position, worldUp);
		}

		public Vector3 TransformDirection(Vector3 direction)
		{
			return rotation * direction;
		}

		public void DetachChildren()
		{
			foreach (Transform child in children.ToArray())
			{
				child.parent = null;
			}
		}

		/// <summary>
		/// This transform and all below it, parents before their children.
		/// </summary>
		internal List<Transform> Subtree()
		{
			List<Transform> all = new List<Transform> { this };
			for (int i = 0; i < all.Count; i++)
			{
				all.AddRange(all[i].children);
			}
			return all;
		}
	}

	[AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
	public class RequireComponent : Attribute
	{
		public readonly Type type;

		public RequireComponent(Type type)
		{
			this.type = type;
		}
	}

	public class AddComponentMenu : Attribute
	{
		public readonly string menuName;

		public AddComponentMenu(string menuName)
		{
			this.menuName = menuName;
		}
	}
}
