/*
 * Base of every component, holding an Id, a Parent link and a disposed flag. Parent, Entity and
 * IsDisposed are left out of BSON. Entity is Parent when that is an Entity, and null otherwise.
 * Dispose only sets the flag, which EventSystem reads to drop the component. Global searches for
 * the object by name on each read.
 */
using System;
using MongoDB.Bson.Serialization.Attributes;
using UnityEngine;

namespace ETModel
{
	/// <summary>
	/// 所有组件的基类，配置类也从它派生，所以非数据成员都不序列化
	/// </summary>
	public abstract class Component : IDisposable
	{
		/// <summary>
		/// 场景里的Global物体
		/// </summary>
		public static GameObject Global
		{
			get
			{
				return GameObject.Find("Global");
			}
		}

		public long Id { get; set; }

		[BsonIgnore]
		public bool IsDisposed { get; private set; }

		[BsonIgnore]
		public Component Parent { get; set; }

		[BsonIgnore]
		public Entity Entity
		{
			get
			{
				return this.Parent as Entity;
			}
		}

		public T GetParent<T>() where T : Component
		{
			return this.Parent as T;
		}

		public virtual void Dispose()
		{
			this.IsDisposed = true;
		}
	}
}
