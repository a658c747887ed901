/*
 * Runs a wave-based battle in one of two modes fixed at creation: intensity 0 is endless and
 * intensity 1 follows level progress. Awake sets the hero, enemy and boss ID counters, using the
 * saved level in progress mode. Update runs each frame and spawns regular enemies once per second
 * while fewer than 30 enemies exist. Once Integral reaches the threshold it spawns a boss, and it
 * later waits for the field to clear before settling. The component reads HeroUnit and EnemyUnit
 * but never adds to them; Dispose removes every listed unit from UnitComponent, destroys its
 * GameObject and resets the counters.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

namespace ETModel
{
    /// <summary>
    /// 该脚本作用为用于战斗逻辑
    /// </summary>
    [ObjectSystem]
    public class FightComponentAwake : AwakeSystem<FightComponent, int>
    {
        /// <summary>
        /// The int given when the component is created becomes Intensity, which selects the mode.
        /// </summary>
        public override void Awake(FightComponent self, int intensity)
        {
            self.Awake(intensity);
        }
    }

    [ObjectSystem]
    public class FightComponentUpdate : UpdateSystem<FightComponent>
    {
        public override void Update(FightComponent self)
        {
            self.Update();
        }
    }

    public class FightComponent : Component
    {
        public List<Unit> HeroUnit = new List<Unit>();

        public List<Unit> EnemyUnit = new List<Unit>();

        /// <summary>
        /// The 1xxx, 2xxx and 3xxx counters are the IDs passed to UnitFactory.Create for heroes,
        /// regular enemies and bosses.
        /// </summary>
        public int HeroUnitId { get; set; }

        public int EnemyUnitId { get; set; }

        public int BossUnitId { get; set; }

        /// <summary>
        /// 是否进入战斗阶段
        /// </summary>
        public bool Pause;

        /// <summary>
        /// 玩家基地生命值
        /// </summary>
        public int BaseHealth;

        /// <summary>
        /// 获取的金币
        /// </summary>
        public int Golds;

        /// <summary>
        /// 战斗强度
        /// </summary>
        public int Intensity;

        private UnitComponent unitComponent;

        /// <summary>
        /// 准备休战 
        /// </summary>
        public bool readyLiquidation;

        /// <summary>
        /// 玩家积分
        /// </summary>
        public int Integral;

        //时间组件
        private TimerComponent timerComponent = Game.Scene.GetComponent<TimerComponent>();

        private AudiosComponent audiosComponent;

        /// <summary>
        /// Resolved from Game.Scene when the object is constructed, before Awake runs, so
        /// GameProgressComponent must already be on the scene at that point.
        /// </summary>
        private GameProgressComponent gameProgress = Game.Scene.GetComponent<GameProgressComponent>();

        //战斗计时器
        public float timer;

        //战斗是否已经结束
        public bool isGameOver;

        //当前关卡
        public int Level;

        //当前敌方计算器
        private int EnemyTimer;

        public void Awake(int intensity)
        {
            this.Intensity = intensity;
            //初始化
            this.unitComponent = Game.Scene.GetComponent<UnitComponent>();
            //初始化
            this.audiosComponent = Game.Scene.GetComponent<AudiosComponent>();

            this.Pause = false;
            this.BaseHealth = 100;
            this.Golds = 0;
            this.timer = 0;

            // Level comes from saved progress and is 1 when nothing has been saved.
            this.Level = gameProgress.GetGameProgress();

            this.HeroUnitId = 1001;

            // Endless mode always starts from IDs 1001, 2001 and 3001, while progress mode offsets
            // each series by Level; for example, Level 3 gives 1003, 2003 and 3003.
            if (intensity == 0)
            {
                HeroUnitId = 1001;
                EnemyUnitId = 2001;
                BossUnitId = 3001;
            }
            if (intensity == 1)
            {
                //初始化英雄单位编号，并确定当前关卡数值
                this.HeroUnitId = 1000 + Level;

                //初始化敌方单位编号，并确定当前关卡数值
                this.EnemyUnitId = 2000 + Level;

                //初始化敌方单位编号，并确定当前关卡数值
                this.BossUnitId = 3000 + Level;
            }

            //战斗是否结束
            this.isGameOver = false;

            //是否准备结算
            this.readyLiquidation = false;

            //调整敌方计算器
            this.EnemyTimer = 1;

            //输出当前关卡数值
            if (Intensity == 1)
            {
                TipInfoHelper.TipInfo("当前关卡:" + Level.ToString(), Color.green);
            }
        }

        public void Update()
        {
            // In both modes Update does nothing while isGameOver or Pause is set.
            if (Intensity == 0)  //无尽模式 战斗阶段
            {
                if (isGameOver) return;

                if (Pause) return;

                // The timer advances before the 30-enemy cap is checked, so battle time keeps
                // running while spawning is blocked.
                this.timer += Time.deltaTime;

                //限制战场单位数量为30
                if (EnemyUnit.Count >= 30) return;

                //普通敌方生成限制1-24
                if (this.EnemyUnitId <= 2045)
                {
                    if (this.timer >= this.EnemyTimer)  //发送控制指令
                    {
                        // EnemyTimer jumps to the whole second after the current timer, so a stall
                        // produces only one spawn and not a burst; for example, at timer 7.4 one
                        // enemy spawns and EnemyTimer becomes 8.
                        EnemyTimer = (int)timer + 1;
                        this.CreateUnit(UnitType.Enemy, EnemyUnitId, 0);
                    }
                }

                // Once the boss counter has passed 3045, no more bosses spawn, and the game ends
                // when no enemies remain.
                if (BossUnitId > 3045)
                {
                    readyLiquidation = true;
                }

                if (readyLiquidation)
                {
                    //如果战场没有所有单位并且进度大于23 则结算游戏
                    // 限制战场所有单位数量为0
                    if (EnemyUnit.Count <= 0)
                    {
                        isGameOver = true;
                    }
                }
                else
                {
                    // Each time Integral reaches 100, it resets to 0, the regular enemy ID moves
                    // up by one and the current boss spawns before the boss ID advances; for
                    // example, boss 3001 spawns and later regular enemies become 2002.
                    if (Integral >= 100)
                    {
                        Integral = 0;

                        EnemyUnitId++;
                        this.CreateUnit(UnitType.Enemy, BossUnitId, 0);
                        BossUnitId++;
                    }
                }

            }
            // Progress mode: one regular enemy per second, then a boss after more than 100
            // Integral, then settlement once the field is empty.
            if (Intensity == 1)    //进度模式
            {
                if (isGameOver) return;

                if (Pause) return;

                this.timer += Time.deltaTime;

                //限制战场单位数量为30
                if (EnemyUnit.Count >= 30) return;

                //准备结算阶段
                if (readyLiquidation)
                {
                    // Integral is kept at 0 while waiting so that a second boss cannot spawn.
                    Integral = 0;

                    // 限制战场所有单位数量为0
                    if (EnemyUnit.Count <= 0)
                    {
                        //如果当前关卡小于25则胜利
                        if (BossUnitId < 3045)
                        {
                            // Runs only while BossUnitId is below 3045: it saves Level + 1, which
                            // is written only if higher than the stored value, and the battle
                            // continues. Otherwise progress resets to 1 and the battle ends; for
                            // example, Level 44 (boss 3044) saves 45, while Level 45 (boss 3045)
                            // resets.
                            gameProgress.SetGameProgress(Level + 1);
                        }
                        else
                        {
                            //重置玩家游戏进度
                            gameProgress.ResetGameProgress();

                            //直接结束混战
                            isGameOver = true;
                            return;
                        }

                        // The next level runs inside the same component: Level and both enemy IDs
                        // go up by one, and the timer and wave clock restart.
                        Level++;

                        //输出当前关卡数值
                        TipInfoHelper.TipInfo("当前关卡:"+ Level.ToString(), Color.green);

                        //重置计时器
                        timer = 0;

                        //对应敌人强度增加
                        EnemyUnitId++;
                        BossUnitId++;

                        //调整敌方计算器
                        EnemyTimer = 1;

                        readyLiquidation = false;
                    }
                }
                else
                {
                    //到达预生成时间后生成敌军,后续间隔加1秒生成
                    if (timer > EnemyTimer)
                    {
                        // EnemyTimer goes up by one whole second per spawn, so after a stall it
                        // catches up frame by frame; for example, with timer 10.5 and EnemyTimer
                        // 5, one enemy spawns on each following frame until EnemyTimer reaches 10,
                        // as long as the 30 cap allows.
                        EnemyTimer++;

                        //生成敌方单位
                        this.CreateUnit(UnitType.Enemy, EnemyUnitId, 0);
                    }

                    //如果单位积分超过100则生成boos
                    if (Integral > 100)
                    {
                        // The threshold here is strictly greater than 100, while endless mode uses
                        // 100 or more.
                        Integral = 0;

                        //生成敌方单位
                        this.CreateUnit(UnitType.Enemy, BossUnitId, 0);

                        //准备结算
                        readyLiquidation = true;
                    }
                }
            }
        }

        /// <summary>
        /// 新建魔物单位
        /// </summary>
        /// <param name="unitType">敌我</param>
        /// <param name="id">魔物编号</param>
        /// <param name="Xpos">生成位置</param>
        public void CreateUnit(UnitType unitType, int id, float Xpos)
        {
            // Every caller in this component passes Xpos 0.
            UnitFactory.Create(unitType, id, Xpos);
        }

        /// <summary>
        /// 清空所有英雄
        /// </summary>
        public async void RemoveHero()
        {
            // Waits 3 seconds on TimerComponent's game clock before hitting the heroes; because
            // the method is async void, callers cannot await it.
            if (HeroUnit.Count <= 0) return;

            await timerComponent.WaitAsync(3000);

            // Looping over an array copy keeps the loop valid if HeroUnit changes while the health
            // cuts are applied.
            Unit[] allHeroUnit = HeroUnit.ToArray();

            for (int i = 0; i < allHeroUnit.Length; i++)
            {
                if (allHeroUnit[i] == null) continue;

                Effect effectH = EffectFactory.Create(Effects.Attack_AOE.ToString());

                effectH.Position = allHeroUnit[i].Position;

                //播放的音效
                audiosComponent.PlayAttackSouse(0);

                // Subtracts 100000 health from each hero, with an AOE effect and the lightning
                // sound at the unit's position.
                allHeroUnit[i].Health -= 100000;
            }

            await timerComponent.WaitAsync(3000);
        }

        /// <summary>
        /// 清空所有敌人
        /// </summary>
        public void RemoveEnemy()
        {
            // Same as RemoveHero, but it acts on enemies at once with no delay.
            if (EnemyUnit.Count <= 0) return;

            Unit[] allEnemyUnit = EnemyUnit.ToArray();

            for (int i = 0; i < allEnemyUnit.Length; i++)
            {
                //移除所有普通怪
                if (allEnemyUnit[i] == null) continue;

                Effect effectE = EffectFactory.Create(Effects.Attack_AOE.ToString());

                effectE.Position = allEnemyUnit[i].Position;
                
                //播放的音效
                audiosComponent.PlayAttackSouse(0);

                allEnemyUnit[i].Health -= 100000;
            }
        }

        public override void Dispose()
        {
            // The guard stops a second Dispose from removing units and resetting state again.
            if (this.IsDisposed)
            {
                return;
            }

            base.Dispose();

            this.Pause = false;
            this.BaseHealth = 100;
            this.Golds = 0;

            this.readyLiquidation = false;
            this.Integral = 0;

            this.HeroUnitId = 1001;
            this.EnemyUnitId = 2001;
            this.BossUnitId = 3001;

            // Each listed unit is removed from UnitComponent and its GameObject is destroyed, and
            // only then are both lists cleared.
            for (int i = 0; i < HeroUnit.Count; i++)
            {
                this.unitComponent.Remove(HeroUnit[i].Id);
                UnityEngine.Object.Destroy(HeroUnit[i].GameObject);
            }

            for (int i = 0; i < EnemyUnit.Count; i++)
            {
                this.unitComponent.Remove(EnemyUnit[i].Id);
                UnityEngine.Object.Destroy(EnemyUnit[i].GameObject);
            }

            HeroUnit.Clear();
            EnemyUnit.Clear();

            this.timer = 0;
            this.isGameOver = false;
            this.Level = 0;
            this.EnemyTimer = 0;
        }
    }
}
