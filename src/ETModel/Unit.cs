/*
 * Unit entity that wraps a spawned game object. Awake links the object back to the entity through
 * a ComponentView. Position and Rotation read and write the object's transform directly. Type,
 * health, attack and gold reward are filled in by UnitFactory after creation.
 */
using UnityEngine;

namespace ETModel
{
	[ObjectSystem]
	public class UnitAwakeSystem : AwakeSystem<Unit, GameObject>
	{
		public override void Awake(Unit self, GameObject gameObject)
		{
			self.Awake(gameObject);
		}
	}


    [HideInHierarchy]
	public sealed class Unit : Entity
	{
		public int ID;
        public UnitType unitType { set; get; }
		public int Health { set; get; }
		public int Attack { set; get; }
        public int EvemyGolds { set; get; }               //击杀敌方单位获得的金币，为敌人的Level+2
		public void Awake(GameObject gameObject)
		{
			this.GameObject = gameObject;
			this.GameObject.AddComponent<ComponentView>().Component = this;
        }

		/// <summary>
		/// Read from the transform on each call, so movement done by the CharacterController shows
		/// up at once.
		/// </summary>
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

		public Quaternion Rotation
		{
			get
			{
				return this.GameObject.transform.rotation;
			}
			set
			{
				this.GameObject.transform.rotation = value;
			}
		}
        public override void Dispose()
        {
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();
        }
    }
}
