/*
 * Plays the win or lose cutscene. Win and Lose pick the matching EffectData, and Active switches
 * on its camera, animators and objects, starts timed deaths and schedules its sounds. After
 * effectDuration seconds, OnTimer sends OnEndEffect to this object and hides the camera that
 * Active stored in cCamera.
 */
using UnityEngine;
using System.Collections.Generic;

public class StageEffectManager : MonoBehaviour
{
    [System.Serializable]
    public class SoundData
    {
        public AudioClip clip;
        /// <summary>
        /// Seconds after Active before the clip plays.
        /// </summary>
        public float time;
    }

    [System.Serializable]
    public class AnimationData
    {
        public Animator animator;
        public RuntimeAnimatorController controller;
    }

    [System.Serializable]
    public class DeadMtrlObjectData
    {
        public GameObject obj;
        /// <summary>
        /// Delay passed to the object's DeadWithTimer.
        /// </summary>
        public float time;
    }

    [System.Serializable]
    public class EffectData
    {
        public float effectDuration;
        public Camera cam;
        public List<AnimationData> anims = new List<AnimationData>();
        public List<GameObject> useObjs = new List<GameObject>();
        public List<DeadMtrlObjectData> deadMtrlObjs = new List<DeadMtrlObjectData>();
        public List<SoundData> sounds = new List<SoundData>();
    }

    public EffectData win;
    public EffectData lose;

    Camera cCamera;

    void Active(EffectData eData)
    {
        eData.cam.gameObject.SetActive(true);
        cCamera = eData.cam;

        for (int i = 0; i < eData.anims.Count; i++)
        {
            eData.anims[i].animator.gameObject.SetActive(true);
            // The controller is assigned before the animator is enabled, so it starts on the
            // cutscene's controller.
            eData.anims[i].animator.runtimeAnimatorController = eData.anims[i].controller;
            eData.anims[i].animator.enabled = true;
        }

        for (int i = 0; i < eData.useObjs.Count; i++)
        {
            eData.useObjs[i].SetActive(true);
        }

        for (int i = 0; i < eData.deadMtrlObjs.Count; i++)
        {
            eData.deadMtrlObjs[i].obj.SendMessage("DeadWithTimer", eData.deadMtrlObjs[i].time);
        }

        // Sounds depend on the music option but play at the sound volume setting.
        if (SaveData.instance.info.option.isPlayMusic)
        {
            for (int i = 0; i < eData.sounds.Count; i++)
            {
                StartCoroutine(PlaySound(eData.sounds[i]));
            }
        }

        // Each Active call schedules one OnTimer, which hides whichever camera cCamera holds at
        // that moment.
        Invoke("OnTimer", eData.effectDuration);
    }

    /// <summary>
    /// Plays the sound at its time from the start of the cutscene.
    /// </summary>
    System.Collections.IEnumerator PlaySound(SoundData sound)
    {
        yield return new WaitForSeconds(sound.time);
        NGUITools.PlaySound(sound.clip, SaveData.instance.info.option.soundVolume);
    }

    void Win()
    {
        Active(win);
    }

    void Lose()
    {
        Active(lose);
    }

    void OnTimer()
    {
        SendMessage("OnEndEffect");
        if (cCamera)
            cCamera.gameObject.SetActive(false);
    }
}
