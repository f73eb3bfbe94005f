/*
 * Plays named sound clips through a pool of AudioSource components added to this GameObject, and
 * that pool is static state shared by every instance. Play picks a source, records its sound name
 * and sets its volume and rolloff. It then loads the clip either asynchronously through
 * AssetManager for streaming assets or at once from Resources, and SoundLoadCallback starts it.
 * Short sounds reuse pooled sources in rotation. Sounds asked to last over about three seconds
 * take a source out of the pool, and Update puts it back when their time runs out.
 */
using UnityEngine;
using asset;
using assetloader;
using System.Collections.Generic;

namespace sound
{
    class AutoDestroyTimeData
    {
        /// <summary>
        /// Seconds left before the source goes back to the pool; Update counts it down each frame.
        /// </summary>
        public float lastTime;

        public void UpdateTime(float deltaTime)
        {
            lastTime -= deltaTime;
        }
    }

    [SLua.CustomLuaClass]
    public class QuanoRia_SoundEffect : MonoBehaviour
    {
        //自动销毁的音效，这类音效只有调用了特定的方法（调用一次只会播放一次）才会被播出
        static Dictionary<AudioSource, AutoDestroyTimeData> _autoDestroyAudioMono = new Dictionary<AudioSource,AutoDestroyTimeData>();

        //通用音效预制件
        static List<AudioSource> _listAudioMono = new List<AudioSource>();
        static Dictionary<AudioSource, string> _dicName = new Dictionary<AudioSource,string>();
        static Dictionary<string,int> _dicCount = new Dictionary<string,int>();

        /// <summary>
        /// One enumerator is shared by Update, CloseAllAudio, Stop and OnDestroy, and each takes a
        /// fresh one before looping.
        /// </summary>
        static Dictionary<AudioSource, AutoDestroyTimeData>.Enumerator en;

        /// <summary>
        /// Holds an expired source until enumeration ends, because removing it mid-loop would break
        /// the enumerator; only the last one found in a frame is returned, and the others wait for
        /// later frames.
        /// </summary>
        AudioSource toRecovery = null;

        float _fDelay;

        /// <summary>
        /// Round-robin slot from 1 to 25, shared across instances.
        /// </summary>
        static int tmpIndex = 0;

        AudioSource GetAudioMono()
        {
            tmpIndex++;

            // After 25 the slot wraps to 1, so no more than 25 pooled sources are handed out in
            // turn.
            if (tmpIndex >= 26)
            {
                tmpIndex = 1;
            }
            // Example: with 3 pooled sources and the slot moving to 4, a new AudioSource is added
            // and appended.
            if (_listAudioMono.Count >= tmpIndex)
                return _listAudioMono[tmpIndex-1];

            AudioSource audioMono = base.gameObject.AddComponent<AudioSource>();
            _listAudioMono.Add(audioMono);

            return audioMono;
        }

        AudioSource GetAutoDestroyAudioMono()
        {
            AudioSource tmpSource = GetAudioMono();
            // Taking it out of the pool keeps the rotation from reusing it while its long sound
            // plays; Update adds it back.
            _listAudioMono.Remove(tmpSource);
            return tmpSource;
        }

        public float Delay
        {
            get { return _fDelay; }
            set { _fDelay = value; }
        }

        float _volume = 1;
        public float Volume
        {
            get { return _volume; }
            set { _volume = value; }
        }

        public static void CloseAudio(string name)
        {
            // Matches the last name Play recorded for each source and only mutes it; the next Play
            // on that source sets the volume back to Volume.
            var tmpEnum = _dicName.GetEnumerator();
            while (tmpEnum.MoveNext())
            {
                if (tmpEnum.Current.Value.Equals(name))
                    tmpEnum.Current.Key.volume = 0;
            }
        }

        public static void CloseAllAudio()
        {
            for (int i = 0; i < _listAudioMono.Count; i++)
            {
                _listAudioMono[i].volume = 0;
            }

            en = _autoDestroyAudioMono.GetEnumerator();
            while (en.MoveNext())
            {
                en.Current.Key.volume = 0;
            }
        }

        void Update()
        {
            if (_autoDestroyAudioMono.Count == 0)
                return;

            en = _autoDestroyAudioMono.GetEnumerator();
            while (en.MoveNext())
            {
                en.Current.Value.UpdateTime(Time.deltaTime);

                if (en.Current.Value.lastTime <= 0)
                {
                    toRecovery = en.Current.Key;
                }
            }

            //退出遍历状态以后回收
            if (toRecovery != null)
            {
                _listAudioMono.Add(toRecovery);
                _autoDestroyAudioMono.Remove(toRecovery);
                toRecovery = null;
            }
     
        }

        public void Play(string strSoundName, float autoDestroyTime = 3)
        {
            // Example: the default 3 takes the pooled path, while 3.5 exceeds 3.01 and gets its
            // own source, tracked for 3.5 seconds.
            AudioSource csAudio = autoDestroyTime > (3 + 0.01f) ? GetAutoDestroyAudioMono():GetAudioMono();

            if (autoDestroyTime > (3 + 0.01f))
            {
                AutoDestroyTimeData tmpData = new AutoDestroyTimeData();
                tmpData.lastTime = autoDestroyTime;
                _autoDestroyAudioMono.Add(csAudio, tmpData);

                // Only logs once ten or more long-lived sources are tracked; the sound still
                // plays.
                if (_autoDestroyAudioMono.Count >= 10)
                {
                    Debug.LogError("严重警告，长时间不回收的音效超过10个，请确保不要频繁调用超过3s回收的音效");
                }

            }

            _dicName[csAudio] = strSoundName;
            csAudio.volume = Volume;
            csAudio.rolloffMode = AudioRolloffMode.Linear;
            csAudio.playOnAwake = false;

            // An empty name still claims a source and sets its volume, but nothing is loaded.
            if (!strSoundName.Equals(""))
            {
                string resPath = CheckSoundPath(strSoundName);
                // Streaming assets use the path with its extension checked; the Resources branch
                // loads by the name as given.
                if (AssetManager.getInstance().IsStreamingAssets(resPath))
                {
                    AssetManager.getInstance().loadAssetAsync(resPath, delegate(bool manual, TaskBase currentTask)
                    {
                        AssetManager.getInstance().minusAssetbundleRefCount(resPath, 1);
                        AudioClip clip = AssetManager.getInstance().getAsset(resPath, true) as AudioClip;
                        SoundLoadCallback(csAudio, clip);
                    });
                }
                else
                {
                    AudioClip clip = Resources.Load<AudioClip>(strSoundName);
                    SoundLoadCallback(csAudio, clip);
                }
            }
        }

        private void SoundLoadCallback(AudioSource csAudio, AudioClip clip)
        {
            // A clip that failed to load is skipped without error.
            if (clip != null)
            {
                csAudio.loop = false;
                csAudio.clip = clip;
                // Delay is read when the clip arrives, so on an async load a value changed in
                // between takes effect.
                if (_fDelay > 0.0001f)
                {
                    csAudio.PlayDelayed(_fDelay);
                }
                else
                {
                    csAudio.Play();
                }
            }
        }

        public void PlayLoop(string strSoundName, int nLoopCount, float fPerTime)
        {
            // Plays nLoopCount times, fPerTime seconds apart; fPerTime is also passed as the
            // auto-destroy time, so gaps above 3.01 s each use their own source. A count of zero
            // or less plays nothing.
            StartCoroutine(PlayLoopCallback(strSoundName, nLoopCount, fPerTime));
        }

        IEnumerator<YieldInstruction> PlayLoopCallback(string strSoundName, int nLoopCount, float fPerTime)
        {
            for (int i = 0; i < nLoopCount; i++)
            {
                Play(strSoundName, fPerTime);
                yield return new WaitForSeconds(fPerTime);
            }
        }

        public void Stop()
        {
            for (int i = 0; i < _listAudioMono.Count; i++)
            {
                _listAudioMono[i].Stop();
            }

            en = _autoDestroyAudioMono.GetEnumerator();
            while (en.MoveNext())
            {
                en.Current.Key.Stop();
            }
        }

        void OnDestroy()
        {
            for (int i = 0; i < _listAudioMono.Count; i++)
            {
                _listAudioMono[i].Stop();
            }

            en = _autoDestroyAudioMono.GetEnumerator();
            while (en.MoveNext())
            {
                en.Current.Key.Stop();
            }

            // The sources go with the object, so a later instance starts a pool of its own.
            _listAudioMono.Clear();
            _autoDestroyAudioMono.Clear();
            _dicName.Clear();
        }

        private string CheckSoundPath(string path)
        {
            // Null or empty input is returned unchanged.
            if (path == null || path.Length == 0)
            {
                return path;
            }
            else
            {
                // Names of four characters or fewer skip the check and always get the extension.
                if (path.Length <= 4)
                {
                    // Example: "hit" becomes "hit.ogg", or "hit" followed by ClientDefine.SUF_NAME
                    // and ".ogg" when that value is non-empty.
                    return string.IsNullOrEmpty(ClientDefine.SUF_NAME) ? path + ".ogg" : path + ClientDefine.SUF_NAME + ".ogg";
                }
                string tmp = path.Substring(path.Length - 4);
                // The match is case-sensitive, so only a lowercase ".ogg" ending is kept as is.
                if (tmp.Equals(".ogg"))
                {
                    return path;
                }
                else
                {
                    return string.IsNullOrEmpty(ClientDefine.SUF_NAME) ? path + ".ogg" : path + ClientDefine.SUF_NAME + ".ogg";
                }
            }
        }
    }
}
