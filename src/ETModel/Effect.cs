/*
 * Wraps one effect GameObject as an entity. The Awake system stores the GameObject passed to the
 * factory, and Position reads and writes its transform.
 */
using UnityEngine;

namespace ETModel
{
	[ObjectSystem]
	public class EffectAwakeSystem : AwakeSystem<Effect, GameObject>
	{
		public override void Awake(Effect self, GameObject gameObject)
		{
			self.GameObject = gameObject;
		}
	}

	/// <summary>
	/// 场景里的一个特效
	/// </summary>
	public sealed class Effect : Entity
	{
		public Vector3 Position
		{
			get
			{
				return this.GameObject.transform.position;
			}
			set
			{
				this.GameObject.transform.position = value;
			}
		}
	}
}
