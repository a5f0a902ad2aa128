/*
 * Plays one looping background track plus one-shot and looping sound effects loaded from
 * Resources. Background changes go through a queue: ShowBGM enqueues a name, and Update fades the
 * current track from the BGM volume down to zero, stops it, then plays the next queued name.
 * Looping effects are kept per id in a dictionary so that LongVolume can change them together.
 * One-shot effects are not kept there, so LongVolume only affects them at creation. Init must run
 * before Update or any play or volume call, since it creates the shared AudioSource.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

namespace MineNix
{
    public class VoiceManager : ManagerBase<VoiceManager>
    {
        AudioClip bgmClip;
        float mBGMVolume;
        AudioSource audioSource;
        /// <summary>
        /// Names of background tracks waiting to play; Update dequeues one each time a fade reaches
        /// zero.
        /// </summary>
        Queue mVoiceNeedplay = new Queue();
        /// <summary>
        /// 当前场景音效的音效名,可以防止同一场景同一音效的重复播放
        /// </summary>
        string mVoiceSceneName;
        GameObject voiceManager;
        float FadeOutSpeed = 0.8f;
        /// <summary>
        /// While true, Update lowers the fade volume every frame, so both starting and stopping BGM
        /// begin with a fade-out.
        /// </summary>
        bool isVoicePlay = false;

        /// <summary>
        /// Current fade level, reset to mBGMVolume whenever a new track is requested and written to
        /// the BGM source each frame.
        /// </summary>
        float mTargetBgmVolume;
        /// <summary>
        /// Looping effect objects keyed by table id; duplicates are refused in LongVoiceExe.
        /// </summary>
        Dictionary<int, GameObject> VoiceLongDic = new Dictionary<int, GameObject>();

        public void Init()
        {
            // The BGM source and the audio listener share this one child object, so reparenting it
            // in GetBgm or ShowBGM also moves the listener.
            voiceManager = new GameObject();
            mVoiceNeedplay.Clear();
            mBGMVolume = 0f;
            mSoundVolume = 1f;
            voiceManager.transform.SetParent(transform);
            voiceManager.AddComponent<AudioSource>();
            voiceManager.AddComponent<AudioListener>();
            audioSource = voiceManager.GetComponent<AudioSource>();
        }

        /// <summary>
        /// Moves the BGM and listener object under the given object, or back under this manager
        /// when none is given.
        /// </summary>
        public void GetBgm(GameObject voiceControlGo = null)
        {
            if (voiceControlGo == null)
            {
                voiceManager.transform.SetParent(transform);
            }
            else
            {
                voiceManager.transform.SetParent(voiceControlGo.transform);
            }
        }

       /// <summary>
       /// 播放BGM
       /// </summary>
       /// <param name="voiceName"></param>
       /// <param name="voiceControlGo"></param>
        void ShowBGM(string voiceName, GameObject voiceControlGo = null)
        {
            if (voiceControlGo == null)
            {
                if (null == voiceManager)
                {
                    print("被删掉了");
                }

                voiceManager.transform.SetParent(transform);
            }
            else
            {
                voiceManager.transform.SetParent(voiceControlGo.transform);
            }

            // The fade always starts from the configured BGM volume, not from the source's current
            // volume.
            mTargetBgmVolume = mBGMVolume;

            mVoiceNeedplay.Enqueue(voiceName);
            isVoicePlay = true;
        }
        /// <summary>
        /// Clearing the remembered name lets the same track be requested again; with an empty queue
        /// the fade just ends in silence.
        /// </summary>
        public void StopBgm()
        {
            mVoiceSceneName = null;
            isVoicePlay = true;
        }

        /// <summary>
        /// Halts the fade where it is, leaving the source at its current volume and queued names
        /// unplayed.
        /// </summary>
        public void StopVoiceFlag()
        {
            isVoicePlay = false;
        }

        private void Update()
        {
            if (isVoicePlay)
            {
                audioSource.volume = mTargetBgmVolume;
                if (mTargetBgmVolume > 0f)
                {
                    // At FadeOutSpeed 0.8 per second, a BGM volume of 0.8 reaches zero after about
                    // one second.
                    mTargetBgmVolume -= FadeOutSpeed * Time.deltaTime;
                }
                else
                {
                    mTargetBgmVolume = 0f;
                    audioSource.Stop();
                    isVoicePlay = false;
                    // Only one name is dequeued per finished fade, and isVoicePlay is already
                    // false, so any names still queued wait for a later fade.
                    if (0 < mVoiceNeedplay.Count)
                    {
                        PlayEffectVoiceByResources((string)mVoiceNeedplay.Dequeue());
                    }
                }
            }
        }

        void PlayEffectVoiceByResources(object name)
        {
            string palyName = (string)name;

            // Loads from Voice/VoiceBGM, and the clip loops at full BGM volume with no fade-in.
            bgmClip = Resources.Load("Voice/VoiceBGM/" + palyName) as AudioClip;

            audioSource.volume = mBGMVolume;
            audioSource.clip = bgmClip;
            audioSource.loop = true;
            audioSource.Play();
        }

        private void ShortVoiceShow(AudioType type, string SoundName, GameObject parnet = null)
        {
            if (null == parnet)
            {
                // With no parent given, the effect object is created under this manager.
                parnet = this.gameObject;
            }
            GameObject go = CreateLongSoundGo(type, SoundName, parnet.transform, false);
            if (null == go)
            {
                return;
            }
            go.AddComponent<SoundCtrl>().OnSoundInit();
        }

        private GameObject CreateLongSoundGo(AudioType type, string SoundName, Transform trans, bool isloop)
        {
            AudioClip sound = GetlongSoundClip(type, SoundName);
            if (null == sound)
            {
                return null;
            }
            GameObject obj = new GameObject();
            obj.name = SoundName;
            obj.transform.parent = trans;
            AudioSource msource = obj.AddComponent<AudioSource>();
            msource.clip = sound;
            msource.spatialBlend = 0f;
            // New sources take the current LongVolume; a later change reaches them only if they
            // are in VoiceLongDic.
            msource.volume = LongVolume;
            msource.dopplerLevel = 0f;
            msource.minDistance = 5f;
            msource.loop = isloop;
            return obj;
        }

        AudioClip GetlongSoundClip(AudioType type, string name)
        {
            // An empty name returns null, and callers then create nothing.
            if (name == string.Empty)
            {
                return null;
            }
            switch (type)
            {
                case AudioType.Sound:
                // Sound and Long clips both load from Voice/Sound, while Bgm here loads from
                // Voice/VoiceLong rather than the folder used for background music.
                case AudioType.Long:
                    AudioClip soundClip = Resources.Load("Voice/Sound/" + name, typeof(AudioClip)) as AudioClip;
                    return soundClip;
                case AudioType.Bgm:
                    AudioClip longclip = Resources.Load("Voice/VoiceLong/" + name, typeof(AudioClip)) as AudioClip;
                    return longclip;
                default:
                    return null;
            }
        }

        /// <summary>
        /// 设置短暂音效的大小
        /// </summary>
        /// <param name="value">声音大小 值为0到1之间的数字，0为最小，1为最大</param>
        public void SetShortVoiceNum(float value)
        {
            // Goes over the looping effects in VoiceLongDic only, not the one-shot effects made by
            // ShowShort.
            foreach (KeyValuePair<int, GameObject> v in VoiceLongDic)
            {
                v.Value.GetComponent<AudioSource>().volume = value;
            }

        }

        float mSoundVolume = 1f;

        /// <summary>
        /// 直接修改音频资源总音量大小
        /// <para>BGM除外</para>
        /// </summary>
        public float LongVolume
        {
            set
            {
                mSoundVolume = value;

                // Applies the new level to every tracked looping effect at once.
                SetShortVoiceNum(mSoundVolume);
            }
            get
            {
                return mSoundVolume;
            }
        }

        /// <summary>
        /// 获取背景音乐大小
        /// </summary>
        public float Volume
        {
            set
            {
                mBGMVolume = value;
                // During a fade, Update overwrites this each frame with the fade level.
                audioSource.volume = mBGMVolume;
            }
            get
            {
                return mBGMVolume;
            }
        }

        /// <summary>
        /// 获取背景音乐的Clip
        /// </summary>
        public AudioClip CurrentClip
        {
            get
            {
                return bgmClip;
            }
        }

        /// <summary>
        /// 播放背景音乐
        /// </summary>
        /// <param name="bgmId">背景音乐对应的id</param>
        public void ShowBGM(int bgmId)
        {
            string bgmName = Singleton<BgmConfigTable>.Instance.RetrieveRow(bgmId).VoiceName;

            // Requesting the track already current does nothing, so the same scene BGM is not
            // restarted.
            if (mVoiceSceneName == bgmName)
            {
                return;
            }
            else
            {
                mVoiceSceneName = bgmName;
                Debug.Log("bgm==" + bgmId);
                ShowBGM(bgmName, null);
            }
        }

        /// <summary>
        /// 播放短暂音效
        /// </summary>
        /// <param name="id">配表id</param>
        public void ShowShort(int id)
        {
            AudioType voiceType = AudioType.Sound;
            VoiceClip config = Singleton<ResourceTable>.Instance.RetrieveRow(id);
            Debug.Log("sound==" + id);

            // An id with no table row plays nothing.
            if (null == config)
            {
                return;
            }
            ShortVoiceShow(voiceType, config.VoiceName);
        }

        /// <summary>
        /// Forwards to ShowShort.
        /// </summary>
        public void IMJEPANCCKL(int id)
        {
            ShowShort(id);
        }

        /// <summary>
        /// Forwards to ShowShort.
        /// </summary>
        public void NDBBEGONJLO(int id)
        {
            ShowShort(id);
        }

        /// <summary>
        /// Forwards to ShowShort.
        /// </summary>
        public void OKEMHAGMJEM(int id)
        {
            ShowShort(id);
        }

        /// <summary>
        /// 播放长音效的接口
        /// </summary>
        /// <param name="id"></param>
        public void ShowLong(int id)
        {
            VoiceClip config = Singleton<ResourceTable>.Instance.RetrieveRow(id);

            LongVoiceExe(id, config.VoiceName, true);
        }

        void LongVoiceExe(int id, string name, bool isLoop = true)
        {
            // One looping effect per id; a second request for a running id is ignored.
            if (VoiceLongDic.ContainsKey(id))
            {
                return;
            }

            GameObject go = CreateLongSoundGo(AudioType.Long, name, transform, isLoop);

            // A missing clip is not recorded, so a later ShowLong with the same id tries again.
            if (null == go)
            {
                return;
            }
            VoiceLongDic.Add(id, go);
        }

        /// <summary>
        /// 获取长音效的audiosource组件
        /// </summary>
        /// <param name="id"></param>
        /// <returns></returns>
        public AudioSource GetLongVoic(int id)
        {
            if (VoiceLongDic.ContainsKey(id))
            {
                return VoiceLongDic[id].GetComponent<AudioSource>();
            }

            // Returns null for ids never started or whose clip failed to load.
            return null;
        }
    }
}
