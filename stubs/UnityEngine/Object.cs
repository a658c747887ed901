// Stand-in for the Unity engine: base of engine objects; cloning, destroying and finding in the live scene.
using System.Collections.Generic;

namespace UnityEngine
{
	public class Object
	{
		public virtual string name { get; set; }

		public static T Instantiate<T>(T original) where T : Object
		{
			GameObject source = original as GameObject ?? (original as Component)?.gameObject;
			if (source == null)
			{
				T copy = (T)original.MemberwiseClone();
				copy.name = original.name + "(Clone)";
				return copy;
			}
			GameObject clone = source.CloneTree();
			clone.name = source.name + "(Clone)";
			clone.transform.SetParent(null);
			clone.RunAwake();
			if (original is Component component)
			{
				return (T)(Object)clone.components[source.components.IndexOf(component)];
			}
			return (T)(Object)clone;
		}

		/// <summary>
		/// Removal happens at once here, whereas Unity destroys an object at the end of the current
		/// frame, so code after this call already finds it gone.
		/// </summary>
		public static void Destroy(Object obj)
		{
			if (obj is GameObject gameObject)
			{
				gameObject.Detach();
			}
			else if (obj is Component component && !(component is Transform))
			{
				// A destroyed component is only dropped from its list here; Unity also sends a
				// MonoBehaviour its OnDestroy message, which this stub never calls.
				component.gameObject.components.Remove(component);
			}
		}

		public static T[] FindObjectsOfType<T>() where T : Object
		{
			List<T> found = new List<T>();
			foreach (GameObject gameObject in GameObject.Live())
			{
				foreach (Component component in gameObject.components)
				{
					if (component is T t)
					{
						found.Add(t);
					}
				}
			}
			return found.ToArray();
		}
	}
}
