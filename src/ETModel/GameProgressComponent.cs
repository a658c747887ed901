/*
 * Stores the highest level reached in PlayerPrefs under a single key. Reads return 1 when nothing
 * is saved, and ResetGameProgress writes 1 back.
 */
using System;
using UnityEngine;

namespace ETModel
{
    [ObjectSystem]  //组件唤醒类
    public class GameProgressComponentAwakeSystem : AwakeSystem<GameProgressComponent>
    {
        public override void Awake(GameProgressComponent self)
        {
            self.Awake();
        }
    }

    public class GameProgressComponent : Component
    {
        private GameProgressComponent Instance;

        public void Awake()
        {
            Instance = this;
        }

        public int GetGameProgress()
        {
            int currentProgress = 1;

            //获取玩家进度数据
            if (PlayerPrefs.HasKey("defenselineGameProgress"))
            {
                currentProgress = PlayerPrefs.GetInt("defenselineGameProgress");
            }

            return currentProgress;
        }

        public void SetGameProgress(int Progress)
        {
            int currentProgress = GetGameProgress();

            // Only a larger value is written, so progress never moves backwards; for example, with
            // 5 stored, setting 4 changes nothing and setting 6 stores 6.
            if (currentProgress < Progress)
            {
                PlayerPrefs.SetInt("defenselineGameProgress", Progress);
            }
        }

        public void ResetGameProgress()
        {
            PlayerPrefs.SetInt("defenselineGameProgress", 1);
        }
    }
}
