// Stand-in for the Unity engine: scene object holding components; the live scene is the list of root objects.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
	public sealed class GameObject : Object
	{
		internal static readonly List<GameObject> roots = new List<GameObject>();
		internal readonly List<Component> components = new List<Component>();

		public GameObject(string name) : this(name, true)
		{
		}

		private GameObject(string name, bool live)
		{
			this.name = name;
			this.Attach(new Transform());
			if (live)
			{
				roots.Add(this);
			}
		}

		public string tag { get; set; } = "Untagged";

		public int layer { get; set; }

		public Transform transform => (Transform)this.components[0];

		public T AddComponent<T>() where T : Component
		{
			T component = (T)Activator.CreateInstance(typeof(T), true);
			this.Attach(component);
			(component as MonoBehaviour)?.Call("Awake");
			return component;
		}

		public T GetComponent<T>()
		{
			foreach (Component component in this.components)
			{
				if (component is T t)
				{
					return t;
				}
			}
			return default;
		}

		public void SendMessage(string methodName)
		{
			bool received = false;
			foreach (Component component in this.components.ToArray())
			{
				if (component is MonoBehaviour behaviour && behaviour.Call(methodName))
				{
					received = true;
				}
			}
			if (!received)
			{
				Debug.LogError($"SendMessage {methodName} has no receiver!");
			}
		}

		public static GameObject Find(string name)
		{
			foreach (GameObject gameObject in Live())
			{
				// A name containing '/' is compared whole here, whereas Unity's GameObject.Find
				// reads it as a hierarchy path.
				if (gameObject.name == name)
				{
					return gameObject;
				}
			}
			return null;
		}

		public static GameObject FindGameObjectWithTag(string tag)
		{
			// A tag that is not defined just gives null in this stub, unlike Unity, which throws.
			foreach (GameObject gameObject in Live())
			{
				if (gameObject.tag == tag)
				{
					return gameObject;
				}
			}
			return null;
		}

		internal static IEnumerable<GameObject> Live()
		{
			Stack<GameObject> stack = new Stack<GameObject>();
			for (int i = roots.Count - 1; i >= 0; i--)
			{
				stack.Push(roots[i]);
			}
			while (stack.Count > 0)
			{
				GameObject gameObject = stack.Pop();
				yield return gameObject;
				List<Transform> children = gameObject.transform.children;
				for (int i = children.Count - 1; i >= 0; i--)
				{
					stack.Push(children[i].gameObject);
				}
			}
		}

		internal void Attach(Component component)
		{
			component.gameObject = this;
			this.components.Add(component);
		}

		/// <summary>Takes the object (and so its children) out of the live scene.</summary>
		internal void Detach()
		{
			Transform parent = this.transform.parentTransform;
			if (parent == null)
			{
				roots.Remove(this);
			}
			else
			{
				parent.children.Remove(this.transform);
				this.transform.parentTransform = null;
			}
		}

		internal GameObject CloneTree()
		{
			GameObject clone = new GameObject(this.name, false) { tag = this.tag, layer = this.layer };
			clone.components.Clear();
			foreach (Component component in this.components)
			{
				clone.Attach(component.Clone());
			}
			foreach (Transform child in this.transform.children)
			{
				child.gameObject.CloneTree().transform.SetParent(clone.transform);
			}
			return clone;
		}

		internal void RunAwake()
		{
			foreach (Component component in this.components.ToArray())
			{
				(component as MonoBehaviour)?.Call("Awake");
			}
			foreach (Transform child in this.transform.children.ToArray())
			{
				child.gameObject.RunAwake();
			}
		}
	}
}
