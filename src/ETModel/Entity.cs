/*
 * A component that holds child components, one per exact type, and may own a GameObject.
 * AddComponent refuses a type that is already present and creates the child through
 * ComponentFactory with this entity as parent, so the child's Awake runs before it is stored here.
 * RemoveComponent and Dispose dispose the children, and Dispose does its work once, guarded by
 * IsDisposed.
 */
using System;
using System.Collections.Generic;
using MongoDB.Bson.Serialization.Attributes;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// 可以挂组件的实体，每种组件只挂一个
	/// </summary>
	public class Entity : Component
	{
		private readonly Dictionary<Type, Component> components = new Dictionary<Type, Component>();

		[BsonIgnore]
		public GameObject GameObject { get; set; }

		public Entity()
		{
		}

		public Entity(long id)
		{
			this.Id = id;
		}

		public K AddComponent<K>() where K : Component, new()
		{
			this.CheckNotAdded(typeof(K));
			K component = ComponentFactory.CreateWithParent<K>(this);
			this.components.Add(typeof(K), component);
			return component;
		}

		public K AddComponent<K, P1>(P1 p1) where K : Component, new()
		{
			this.CheckNotAdded(typeof(K));
			K component = ComponentFactory.CreateWithParent<K, P1>(this, p1);
			this.components.Add(typeof(K), component);
			return component;
		}

		public K GetComponent<K>() where K : Component
		{
			Component component;
			this.components.TryGetValue(typeof(K), out component);
			// Lookup uses the exact type, so asking for a base class finds nothing and returns
			// null.
			return component as K;
		}

		public void RemoveComponent<K>() where K : Component
		{
			Component component;
			if (!this.components.TryGetValue(typeof(K), out component))
			{
				return;
			}
			// Removed before disposing, so the entity no longer hands the child out even if its
			// Dispose throws.
			this.components.Remove(typeof(K));
			component.Dispose();
		}

		private void CheckNotAdded(Type type)
		{
			if (this.components.ContainsKey(type))
			{
				throw new Exception($"AddComponent, component already exist, component: {type.Name}");
			}
		}

		public override void Dispose()
		{
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();

			// Copied first, so changes to the dictionary during a child's Dispose do not break the
			// enumeration.
			foreach (Component component in new List<Component>(this.components.Values))
			{
				component.Dispose();
			}
			this.components.Clear();
		}
	}
}
