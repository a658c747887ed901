/*
 * Drives each unit's per-frame behaviour through its Animator and CharacterController: pausing,
 * dying, reaching the base, chasing the nearest opponent, walking forward and attacking in range.
 * Awake caches the shared scene components for fight state, timer and audio. It also starts a two
 * second delay before IsRun lets the unit move. Update runs a fixed order each frame: pause check,
 * death check, a base check for enemies, then FindEnemy. FindEnemy searches the fight component's
 * list for the opposite side and stores the result in targetUnit, which the unit's attack event
 * later reads to deal damage.
 */
using UnityEngine;

namespace ETModel
{
	[ObjectSystem]
	public class MoveComponentAwakeSystem : AwakeSystem<MoveComponent>
	{
		public override void Awake(MoveComponent self)
		{
			self.Awake();
		}
	}
	[ObjectSystem]
	public class MoveComponentUpdateSystem : UpdateSystem<MoveComponent>
	{
		public override void Update(MoveComponent self)
		{
			self.Update();
		}
	}

	public class MoveComponent: Component
	{
		private Unit unit;
		private CharacterController characterController;
		/// <summary>
		/// Overwritten every unpaused, living frame by Update from FindEnemy. UnitEventComponent
		/// reads it to apply damage, so the hit lands on whatever target was chosen most recently.
		/// </summary>
		public Unit targetUnit;
		private float MoveSpeed;
		private FightComponent fightComponent;
		private TimerComponent timerComponent;
		private Animator animator;
		/// <summary>
		/// Latches so the Death animator flag is set only once, while Update keeps returning early
		/// on every frame after health reaches zero.
		/// </summary>
		public bool IsDeath;
		private AudiosComponent audiosComponent;
		/// <summary>
		/// False for the first two seconds after Awake. While false the unit shows the idle Move
		/// value and does not turn or move, but the attack flag is still set when a target is in
		/// range.
		/// </summary>
		public bool IsRun;
		public void Awake()
		{
			this.unit = GetParent<Unit>();
			this.audiosComponent = Game.Scene.GetComponent<AudiosComponent>();
			this.characterController = this.unit.GameObject.GetComponent<CharacterController>();
			this.targetUnit = null;
			this.MoveSpeed = 5.0f;
			this.fightComponent = Game.Scene.GetComponent<FightComponent>(); 
			this.animator = this.unit.GameObject.GetComponent<Animator>();
			this.timerComponent = Game.Scene.GetComponent<TimerComponent>();
			this.IsDeath = false;
			this.IsRun = false;
            //unit生成后停2s再开始运动
			this.WaitFor();
		}

        /// <summary>
        /// Awake does not wait for this. IsRun becomes true once the timer's 2000 ms wait finishes.
        /// </summary>
        public async void WaitFor()      //等待
        {
			await this.timerComponent.WaitAsync(2000);
			this.IsRun = true;
		}



		public void Update()
		{
			// While paused, disabling the Animator freezes animation, and the unit's sound gets
			// the same -1 code the idle branches use. The return skips everything below, including
			// death and base checks.
			if(this.fightComponent.Pause)          //暂停时，动画暂停
            {
				animator.enabled = false;
                this.audiosComponent.PlayUnitSouse(this.unit, -1);
                return;
			}
            else
            {
                // Re-enabled on every unpaused frame so animation resumes as soon as the pause
                // ends.
                animator.enabled = true;
            }

            // Returning here also skips FindEnemy, so a dead unit's targetUnit keeps its last
            // value.
            if (this.unit.Health<=0)              //死亡时，播放一次
            {
                if (!IsDeath)
                {
                    IsDeath = true;
                    this.animator.SetBool("Death", true);
                }
                return;                                 //死亡后不移动
			}

            if (this.unit.unitType == UnitType.Enemy)       //监测敌方单位是否到达雷点
            {
                // Enemies spawn at z = 34, so crossing z < 0 means they reached the base. Remove
                // takes them out at once and, unlike AwaitRemove, awards no gold or score.
                if (this.unit.Position.z < 0)             //敌方unit到达传送阵,则摧毁自身，扣除基地血量
                {
					// Intensity 0 subtracts the enemy's attack value and intensity 1 subtracts a
					// flat 100. Any other value subtracts nothing, but the unit is still removed.
					if(this.fightComponent.Intensity==0)
                    {
						this.fightComponent.BaseHealth -= this.unit.Attack;
					}
					if(this.fightComponent.Intensity==1)
                    {
						this.fightComponent.BaseHealth -= 100;
					}	
					UnitFactory.Remove(this.unit);
					// The unit's game object has just been destroyed, so nothing below may touch
					// it this frame.
					return;
				}
			}

            //寻找是否有敌方单位
			this.targetUnit = FindEnemy();

			if(this.targetUnit!=null)
            {
                if (IsRun)                   //为了暂停住unit
                {
                    Vector3 targetPos = this.targetUnit.Position;
                    // Looks at the target at the unit's own height, so the unit turns only around
                    // the vertical axis.
                    this.unit.GameObject.transform.LookAt(new Vector3(targetPos.x,this.unit.Position.y,targetPos.z));
                    this.animator.SetFloat("Move", 1.0f);
                    // Moves along the facing direction at 5 units per second, scaled by deltaTime
                    // so speed does not depend on frame rate. CharacterController.Move resolves
                    // collisions along the way.
                    this.characterController.Move(this.unit.GameObject.transform.forward * Time.deltaTime * this.MoveSpeed);
					this.audiosComponent.PlayUnitSouse(this.unit, 2);
                }
                else
                {
                    this.animator.SetFloat("Move", 0.0f);
					this.audiosComponent.PlayUnitSouse(this.unit, -1);
                }

				// 距离远时停止攻击
				if((this.unit.Position - targetUnit.Position).magnitude > 1.5f)
                {
					this.animator.SetBool("Attack", false);
				}
				else
                {
                    // The flag is set only while animator layer 0 is not already playing the
                    // Attack state, so one attack plays per cycle.
                    if (!this.animator.GetCurrentAnimatorStateInfo(0).IsName("Attack"))     //单次攻击
                    {
						this.animator.SetBool("Attack", true);
					}
                }
			}
            else
            {
				this.animator.SetBool("Attack", false);           //附近没有敌人时。停止攻击
                // Heroes hold position when no enemy is within 100 units. Enemies with no hero
                // within 5 units walk toward z = -2, the line heroes spawn on.
                if(this.unit.unitType == UnitType.Hero)         //我方无敌时，不移动
                {
                    this.animator.SetFloat("Move", 0f);
                    this.audiosComponent.PlayUnitSouse(this.unit, -1);
                }
                else
                {
                    if (IsRun)
                    {
                        this.animator.SetFloat("Move", 1.0f);
                        // Targets the point at z = -2 straight ahead in x, so the enemy walks
                        // along -z without drifting sideways.
                        this.unit.GameObject.transform.LookAt(new Vector3(this.unit.Position.x, this.unit.Position.y, -2f));
                        this.characterController.Move(this.unit.GameObject.transform.forward * Time.deltaTime * this.MoveSpeed);
						this.audiosComponent.PlayUnitSouse(this.unit, 2);
					}
                    else
                    {
                        this.animator.SetFloat("Move", 0.0f);
						this.audiosComponent.PlayUnitSouse(this.unit, -1);
					}
                }
            }
        }

        /// <summary>
        /// Does a linear scan that keeps the closest unit strictly inside the starting radius:
        /// heroes search enemies within 100 units, and enemies search heroes within 5. Example: an
        /// enemy with heroes at distances 7, 4 and 3 returns the one at 3, while a single hero at 6
        /// gives null. Ties keep the earlier list entry, and any other unit type gets null.
        /// </summary>
        public Unit FindEnemy()
		{
            //搜寻敌人
            if(this.unit.unitType == UnitType.Hero)
            {
                var enemyUnits = this.fightComponent.EnemyUnit;          //寻找范围内最近的敌人
                Unit nearest = null;
                float dis = 100.0f;
                if (enemyUnits.Count > 0)
                {
                    for (int i = 0; i < enemyUnits.Count; i++)
                    {
                        if ((this.unit.Position - enemyUnits[i].Position).magnitude < dis)
                        {
                            nearest = enemyUnits[i];
                            dis = (this.unit.Position - enemyUnits[i].Position).magnitude;
                        }
                    }
                }
				return nearest;
			}
            else if (this.unit.unitType == UnitType.Enemy)
            {
                var heroUnits = this.fightComponent.HeroUnit;       //寻找范围内敌人
                Unit nearest = null;
                float dis = 5.0f;
                if (heroUnits.Count > 0)
                {
                    for (int i = 0; i < heroUnits.Count; i++)
                    {
                        if ((this.unit.Position - heroUnits[i].Position).magnitude < dis)
                        {
                            nearest = heroUnits[i];
                            dis = (this.unit.Position - heroUnits[i].Position).magnitude;
                        }
                    }
                }
				return nearest;
            }
			return null;     
		}

		public override void Dispose()
		{
			// Repeated Dispose calls stop here once IsDisposed is set.
			if (this.IsDisposed)
			{
				return;
			}
			base.Dispose();  
		}
	}
}
