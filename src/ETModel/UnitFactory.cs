/*
 * Creates and removes units. Create loads the unit bundle and the config row for an id,
 * instantiates the named prefab and wraps it in a Unit. It then registers the unit in the fight
 * component's hero or enemy list and places it with a birth effect. Finally it adds the unit to
 * UnitComponent and attaches MoveComponent, which starts its behaviour. AwaitRemove, used after a
 * death animation, takes the unit out of the fight lists, credits gold and score for enemies, and
 * destroys it ten seconds later; Remove does the same at once with no reward.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
namespace ETModel
{
    public static class UnitFactory
    {
        /// <summary>
        /// IdNum selects the config row, and Xpos is used only for heroes, which spawn at (Xpos, 0,
        /// -2). Any other unit type gets no list entry, position or effect.
        /// </summary>
        public static Unit Create(UnitType unitType,int IdNum,float Xpos)
        {
            ResourcesComponent resourcesComponent = Game.Scene.GetComponent<ResourcesComponent>();
            GameObject bundleGameObject = (GameObject)resourcesComponent.GetAsset("Unit.unity3d", "Unit");
            UnitConfig unitConfig = (UnitConfig)Game.Scene.GetComponent<ConfigComponent>().Get(typeof(UnitConfig),IdNum);
			GameObject prefab = bundleGameObject.Get<GameObject>(unitConfig.Name);
            UnitComponent unitComponent = Game.Scene.GetComponent<UnitComponent>();
            GameObject gameObject = UnityEngine.Object.Instantiate(prefab);

            Unit unit = ComponentFactory.Create<Unit, GameObject>(gameObject);
            unit.unitType = unitType;
            unit.ID = IdNum;
            unit.Health = unitConfig.Health;
            unit.Attack = unitConfig.Attack;
            unit.GameObject.AddComponent<UnitEventComponent>();

            FightComponent fightComponent = Game.Scene.GetComponent<FightComponent>();
            if (unitType==UnitType.Hero)             //hero
            {
                fightComponent.HeroUnit.Add(unit);
                Vector3 pos=new Vector3(Xpos, 0, -2f);
                //生成特效
                Effect effect = EffectFactory.Create(Effects.Birth_Hero.ToString());
                // Places the effect 0.1 above the spawn point.
                effect.Position = pos+ new Vector3(0,0.1f,0);

                unit.Position = pos;
                // LookAt takes a world point, so this faces (0, 0, 1) and turns the hero toward
                // the centre line rather than straight along +z.
                unit.GameObject.transform.LookAt(Vector3.forward);
                unit.EvemyGolds = 0;  //hero的金币为0
            }
			if(unitType==UnitType.Enemy)             //enemy
            {
				fightComponent.EnemyUnit.Add(unit);
                // x comes from RandomHelper with bounds -6 and 6. Enemies start at z = 34, far
                // beyond the z < 0 base line that MoveComponent checks.
                int x = RandomHelper.RandomNumber(-6, 6);
                Vector3 pos = new Vector3(x, 0, 34);
                //生成特效
                Effect effect;
                // Config ids above 3000 count as bosses.
                if (IdNum > 3000)       //生成特效BOSS
                {
                    effect = EffectFactory.Create(Effects.Birth_Boss.ToString());
					Game.Scene.GetComponent<AudiosComponent>().PlayUnitSouse(unit, 0);  //BOSS上台特效音

					// The reward uses the fight component's current EnemyUnitId, not IdNum. With
					// EnemyUnitId 2005 a boss gives 5*2+10 = 20 gold and a normal enemy gives 5+2
					// = 7.
					unit.EvemyGolds = (fightComponent.EnemyUnitId-2000)*2+10;  //击杀boss的金币为boss的level*2+10
                }
                else                        //生成特效Enemy
                {
                    effect = EffectFactory.Create(Effects.Birth_Enemy.ToString());
					unit.EvemyGolds = fightComponent.EnemyUnitId - 2000+2;  //击杀enemy的金币为enemy的level+2
				}
				effect.Position = pos + new Vector3(0, 0.1f, 0);
                unit.Position = pos;
                // This faces the world point (0, 0, -1), so an enemy spawned off-centre turns
                // slightly toward the middle.
                unit.GameObject.transform.LookAt(Vector3.back);
            }

            unitComponent.Add(unit);
            // Added last, so MoveComponent's Awake finds the CharacterController and Animator and
            // starts its two second delay only after the unit is placed and registered.
            unit.AddComponent<MoveComponent>();

            return unit;
        }

        /// <summary>
        /// Callers cannot await this. List removal and rewards happen synchronously before the
        /// first await, and the destruction happens ten seconds later.
        /// </summary>
        public static async void AwaitRemove(Unit unit)
        {
			FightComponent fightComponent = Game.Scene.GetComponent<FightComponent>();
			TimerComponent timerComponent = Game.Scene.GetComponent<TimerComponent>();
			switch(unit.unitType)
            {
                case UnitType.Hero:
					if (fightComponent.HeroUnit.Contains(unit))
					{
						fightComponent.HeroUnit.Remove(unit);
					}
				    break;
				case UnitType.Enemy:
					// Because of the Contains guard, gold and score are credited only while the
					// enemy is still listed, so a second call for the same unit adds nothing.
					if (fightComponent.EnemyUnit.Contains(unit))
					{
						fightComponent.EnemyUnit.Remove(unit);
						fightComponent.Golds += unit.EvemyGolds;
						fightComponent.Integral++;
					}
					break;
            }
			await timerComponent.WaitAsync(10000);     			 //尝试很多次，unity不会主动清掉

			UnitComponent unitComponent = Game.Scene.GetComponent<UnitComponent>();
			// This removes by Id, the entity id, not by the ID field holding the config number.
			unitComponent.Remove(unit.Id);
			UnityEngine.Object.Destroy(unit.GameObject);
		}

		/// <summary>
		/// Same cleanup as AwaitRemove, but with no reward and no delay before the game object is
		/// destroyed.
		/// </summary>
		public static void Remove(Unit unit)     //这种情况回收速度不能等
        {
			FightComponent fightComponent = Game.Scene.GetComponent<FightComponent>();
			switch (unit.unitType)
			{
				case UnitType.Hero:
					if (fightComponent.HeroUnit.Contains(unit))
					{
						fightComponent.HeroUnit.Remove(unit);
					}
					break;
				case UnitType.Enemy:
					if (fightComponent.EnemyUnit.Contains(unit))
					{
						fightComponent.EnemyUnit.Remove(unit);
					}
					break;
			}

			UnitComponent unitComponent = Game.Scene.GetComponent<UnitComponent>();
			unitComponent.Remove(unit.Id);
			UnityEngine.Object.Destroy(unit.GameObject);
		}
    }
}
