// Stand-in for the Unity engine: position, rotation and hierarchy of a GameObject (positions are world positions).
using System.Collections.Generic;

namespace UnityEngine
{
	public class Transform : Component
	{
		internal Transform parentTransform;
		internal List<Transform> children = new List<Transform>();

		/// <summary>
		/// Setting a parent's position here moves none of its children, whereas Unity moves the
		/// whole subtree with it.
		/// </summary>
		public Vector3 position { get; set; }

		public Quaternion rotation { get; set; } = Quaternion.identity;

		public Vector3 forward => this.rotation * Vector3.forward;

		public void SetParent(Transform parent)
		{
			if (this.parentTransform == null)
			{
				GameObject.roots.Remove(this.gameObject);
			}
			else
			{
				this.parentTransform.children.Remove(this);
			}
			this.parentTransform = parent;
			if (parent == null)
			{
				GameObject.roots.Add(this.gameObject);
			}
			else
			{
				parent.children.Add(this);
			}
		}

		public Transform Find(string name)
		{
			// Only direct children are matched, by whole name; Unity also accepts a
			// slash-separated path that reaches deeper children.
			return this.children.Find(child => child.name == name);
		}

		public void SetAsFirstSibling()
		{
			if (this.parentTransform == null)
			{
				if (GameObject.roots.Remove(this.gameObject))
				{
					GameObject.roots.Insert(0, this.gameObject);
				}
				return;
			}
			this.parentTransform.children.Remove(this);
			this.parentTransform.children.Insert(0, this);
		}

		public void LookAt(Vector3 worldPosition)
		{
			Vector3 direction = worldPosition - this.position;
			if (direction != Vector3.zero)
			{
				this.rotation = Quaternion.LookRotation(direction);
			}
		}

		internal override Component Clone()
		{
			Transform clone = (Transform)base.Clone();
			clone.parentTransform = null;
			clone.children = new List<Transform>();
			return clone;
		}
	}
}
