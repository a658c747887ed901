/*
 * Loads sound clips from an asset bundle and plays them through three tagged scene AudioSources
 * (background, buttons, attacks) and through each unit's own AudioSource. Awake, run by its awake
 * system, finds the sources by tag and starts LoadAudio, which awaits the bundle, stores the
 * prefab in Audio and starts the lobby music. Every play method asks AudiosFactory for a clip by
 * name from that prefab, so until LoadAudio finishes, lookups log an error and hand back a null
 * clip. Unit sounds choose a clip by unit type and by numeric ID ranges.
 */
using System.Collections.Generic;
using UnityEngine;
using System;

namespace ETModel
{
    [ObjectSystem]
    public class AudiosComponentAwakeSystem : AwakeSystem<AudiosComponent>
    {
        public override void Awake(AudiosComponent self)
        {
            self.Awake();
        }
    }

    public class AudiosComponent : Component
    {

        public Dictionary<string, AudioClip> AllAudios = new Dictionary<string, AudioClip>();

        /// <summary>
        /// 全局背景音乐播放器
        /// </summary>
        public AudioSource BackAudioSource;

        /// <summary>
        /// 按钮操作音乐播放器
        /// </summary>
        public AudioSource ButtonsAudioSource;

        /// <summary>
        /// 攻击音效声音功能
        /// </summary>
        public AudioSource AttackAudioSource;

        /// <summary>
        /// 资源组件
        /// </summary>
        private ResourcesComponent resourcesComponent;

        /// <summary>
        /// 声源物体
        /// </summary>
        public GameObject Audio;

        /// <summary>
        /// 全局AudioSource初始化
        /// </summary>
        public void Awake()
        {
            //加载全局背景音乐播放器
            BackAudioSource = GameObject.FindGameObjectWithTag("BackAudio").GetComponent<AudioSource>();
            //加载按钮音效播放器
            ButtonsAudioSource = GameObject.FindGameObjectWithTag("ButtonsAudio").GetComponent<AudioSource>();
            //加载攻击音效播放器
            AttackAudioSource = GameObject.FindGameObjectWithTag("AttackAudio").GetComponent<AudioSource>();
            //资源组件
            resourcesComponent = ETModel.Game.Scene.GetComponent<ResourcesComponent>();
            //启动加载
            LoadAudio();
        }

        /// <summary>
        /// AudioResource加载方法
        /// </summary>
        public async void LoadAudio()
        {
            // The bundle has to be loaded before GetAsset can return the AudioSources prefab from
            // it; because the method is async void, Awake returns before any clip is available.
            await resourcesComponent.LoadBundleAsync("AudioSources.unity3d");
            Audio = (GameObject)resourcesComponent.GetAsset("AudioSources.unity3d", "AudioSources");

            //默认改变背景音乐
            BackAudioSource.clip = AudiosFactory.CreateAudioSources(this, BackMusic.LobbyMusic.ToString());

            //默认音效
            BackAudioSource.Play();
            ButtonsAudioSource.Play();
            AttackAudioSource.Play();
        }

        /// <summary>
        /// 改变对应背景音乐
        /// </summary>
        /// <param name="AudioName">传入对应的背景音乐名称</param>
        public void ChangeAudios(string AudioName)
        {
            //先停止当前音乐
            BackAudioSource.Stop();
            //改变背景音乐
            BackAudioSource.clip = AudiosFactory.CreateAudioSources(this,AudioName);

            //播放背景音乐
            BackAudioSource.Play();
        }

        /// <summary>
        /// 播放对应按钮音效
        /// </summary>
        /// <param name="yes">传入按钮的行为，Yes表示正确操作，No表示错误操作</param>
        public void PlayButtonSouse(bool yes)
        {
            //先停止当前音乐
            ButtonsAudioSource.Stop();

            // True picks the normal click clip and false picks the error clip; the volume is reset
            // to full on every call.
            if (yes)
            {
                ButtonsAudioSource.clip = AudiosFactory.CreateAudioSources(this, ButtonsAudio.ButtonAudio.ToString());
            }
            else
            {
                //改变对应功能按钮音效
                ButtonsAudioSource.clip = AudiosFactory.CreateAudioSources(this, ButtonsAudio.ButtonErrorAudio.ToString());
            }

            //调整音效声音
            ButtonsAudioSource.volume = 1f;

            //播放功能按钮音效
            ButtonsAudioSource.Play();
        }

        /// <summary>
        /// 播放对应攻击音效
        /// </summary>
        /// <param name="type">攻击类型</param>
        public void PlayAttackSouse(int type)
        {
            // Types other than 0 and 1 keep the previous clip and volume and simply play it again.
            switch (type)
            {
                case 0:
                    // Type 0 plays the lightning clip at full volume; both clear-field methods in
                    // FightComponent use this type.
                    AttackAudioSource.clip = AudiosFactory.CreateAudioSources(this, AttackAudio.lightningAttack.ToString());

                    //调整音效声音
                    AttackAudioSource.volume = 1f;
                    break;

                case 1:
                    // Type 1 plays the stick clip at half volume.
                    AttackAudioSource.clip = AudiosFactory.CreateAudioSources(this, AttackAudio.StickAttack.ToString());

                    //调整音效声音
                    AttackAudioSource.volume = 0.5f;
                    break;
            }

            //播放攻击音效
            AttackAudioSource.Play();
        }

        /// <summary>
        /// 播放单位音效
        /// </summary>
        public void PlayUnitSouse(Unit unit, int type)
        {
            // Expects an AudioSource on the unit's GameObject. Type 0 plays a random lose clip,
            // type 1 plays a death clip, type 2 plays a looping run clip, and any other type stops
            // the source.
            AudioSource m_Audio = unit.GameObject.GetComponent<AudioSource>();

            switch (type)
            {
                case 0:

                    m_Audio.Stop();

                    //调整音效声音
                    m_Audio.volume = 1f;

                    // Each value from 0 to 3 selects one of the four lose clips; any other value
                    // leaves the current clip in place.
                    int LoseNum = RandomHelper.RandomNumber(0,4);

                    //播放待机音效
                    if (LoseNum == 0)
                    {
                        m_Audio.clip = AudiosFactory.CreateAudioSources(this, LoseAudio.LoseAudio_01.ToString());
                    }
                    if (LoseNum == 1)
                    {
                        m_Audio.clip = AudiosFactory.CreateAudioSources(this, LoseAudio.LoseAudio_02.ToString());
                    }
                    if (LoseNum == 2)
                    {
                        m_Audio.clip = AudiosFactory.CreateAudioSources(this, LoseAudio.LoseAudio_03.ToString());
                    }
                    if (LoseNum == 3)
                    {
                        m_Audio.clip = AudiosFactory.CreateAudioSources(this, LoseAudio.LoseAudio_04.ToString());
                    }

                    // Looping is switched off so a run clip that was looping before does not keep
                    // repeating as this one-shot sound.
                    m_Audio.loop = false;

                    m_Audio.Play();
                    break;
                case 1:

                    m_Audio.Stop();

                    //调整音效声音
                    m_Audio.volume = 0.5f;

                    //判断骑兵死亡/步兵死亡音效
                    if (unit.unitType == UnitType.Hero)
                    {
                        // Hero IDs from 1027 upward get the horse death clip and lower IDs get the
                        // hero death clip; for example, ID 1030 gives HorseDeath and ID 1010 gives
                        // HeroDeath.
                        if (unit.ID >= 1027)
                        {
                            m_Audio.clip = AudiosFactory.CreateAudioSources(this, DeathAudio.HorseDeath.ToString());
                        }
                        else
                        {
                            m_Audio.clip = AudiosFactory.CreateAudioSources(this, DeathAudio.HeroDeath.ToString());
                        }

                    }
                    if (unit.unitType == UnitType.Enemy)
                    {

                        // Enemy IDs 2026–2045 and 3025–3045 count as mounted; for example, 2030
                        // gives HorseDeath and 2010 gives EnemyDeath. Units of any other type keep
                        // whatever clip they already had.
                        if (unit.ID >= 2026 && unit.ID <= 2045 || unit.ID >= 3025 && unit.ID <= 3045)
                        {
                            m_Audio.clip = AudiosFactory.CreateAudioSources(this, DeathAudio.HorseDeath.ToString());
                        }
                        else
                        {
                            m_Audio.clip = AudiosFactory.CreateAudioSources(this, DeathAudio.EnemyDeath.ToString());
                        }
                    }

                    m_Audio.loop = false;

                    m_Audio.Play();
                    break;
                case 2:

                    //播放移动音效
                    if (m_Audio.clip != null && m_Audio.isPlaying)
                    {
                        // If a run clip is already playing, leave the source alone so repeated
                        // move calls don't restart the loop.
                        if (m_Audio.clip.name == RunAudio.HorseRun.ToString() || m_Audio.clip.name == RunAudio.NoHorseRun.ToString())
                        {
                            break;
                        }
                    }

                    m_Audio.Stop();

                    // IDs below 1027, from 2000 to 2025 and from 3000 to 3024 use the on-foot run
                    // clip, and all others use the horse clip; for example, 1030 gives HorseRun
                    // and 2010 gives NoHorseRun. The early check above only works if the clip
                    // names match these RunAudio names.
                    if (unit.ID < 1027 || unit.ID >= 2000 && unit.ID < 2026 || unit.ID >= 3000 && unit.ID < 3025)
                    {
                        m_Audio.clip = AudiosFactory.CreateAudioSources(this, RunAudio.NoHorseRun.ToString());
                    }
                    else
                    {
                        m_Audio.clip = AudiosFactory.CreateAudioSources(this, RunAudio.HorseRun.ToString());
                    }

                    //调整音效声音
                    m_Audio.volume = 0.15f;

                    // The run clip loops until a later call with another type stops or replaces
                    // it.
                    m_Audio.loop = true;
                    m_Audio.Play();
                    break;

                default:
                    // Any unrecognised type just silences the unit.
                    m_Audio.Stop();
                    break;
            }
        }
    }
}
