/*
 * Looks up an AudioClip by name in the ReferenceCollector on the prefab held in
 * AudiosComponent.Audio.
 */
using System;
using UnityEngine;
namespace ETModel
{
    public static class AudiosFactory
    {
        /// <summary>
        /// 根据名称从声源物体中获取音频片段
        /// </summary>
        public static AudioClip CreateAudioSources(AudiosComponent audiosComponent, string AudioName)
        {
            try
            {
                ReferenceCollector referenceCollector = audiosComponent.Audio.GetComponent<ReferenceCollector>();

                return referenceCollector.Get<AudioClip>(AudioName);
            }
            catch (Exception e)
            {
                // Any failure, including a prefab that has not loaded yet, is logged and returns
                // null, so the caller assigns a null clip instead of throwing.
                Log.Error(e);
                return null;
            }
        }
    }
}
