/*
 * MonoBehaviour added to each unit's game object to handle an attack hit and the end of the death
 * animation. AttackEvent subtracts this unit's attack from the current target's health. DeathEvent
 * stops movement and hands the unit to the delayed removal in UnitFactory.
 */
using UnityEngine;

namespace ETModel
{
    public class UnitEventComponent : MonoBehaviour
    {
        Unit unit;
        TimerComponent timerComponent;
        FightComponent fightComponent;
        AudiosComponent audiosComponent;

        void Awake()
        {
            // Needs the ComponentView on the same object. UnitFactory's Unit awake adds it before
            // this component is attached, so it is already there when this Awake runs.
            unit = this.gameObject.GetComponent<ComponentView>().Component as Unit;           //unit单位本身
            timerComponent = Game.Scene.GetComponent<TimerComponent>();
            fightComponent = Game.Scene.GetComponent<FightComponent>();
            this.audiosComponent = Game.Scene.GetComponent<AudiosComponent>();
        }

        void AttackEvent()                          //伤敌
        {
            this.audiosComponent.PlayAttackSouse(1);
            var moveComponent = this.unit.GetComponent<MoveComponent>();
            // The target is whatever MoveComponent chose on its latest update. When it is null,
            // only the attack sound plays.
            Unit targetUnit = moveComponent.targetUnit;
            if (targetUnit != null)
            {
                targetUnit.Health -= unit.Attack;
            }
        }

        void DeathEvent()                           //死亡动画完成后，回收unit
        {
            this.audiosComponent.PlayUnitSouse(this.unit,1);
            // Removing MoveComponent first stops Update from running on the dead unit. AwaitRemove
            // then takes it out of the fight lists, credits rewards and destroys it later.
            unit.RemoveComponent<MoveComponent>();
            UnityEngine.Object.Destroy(unit.GameObject.GetComponent<CharacterController>());
            UnitFactory.AwaitRemove(unit);
        }
    }
}
