/*
 * Plays background music through one queued AudioSource and short sounds through a fixed set of 29
 * AudioSource channels under a persistent root object. Initialize must run first, because every
 * play call returns early until it has. Each BGM request becomes a pooled per-template state in a
 * priority-ordered list, and OnUpdate drives that list's head every frame, so a track starts only
 * after its async load callback marks it Loaded. Effects, dialog, UI sounds and voice each load
 * asynchronously into their own channel range and start in their load callbacks. Volume and
 * channel activation follow messages on the "Audio" and "UI2Battle" topics.
 */
using MMLib;
using System.Collections.Generic;
using UnityEngine;


namespace BELVOLOR
{
    /// <summary>
    /// Sent on the "Audio" topic. HandleAudioMessage multiplies newValue by MAX_BGM_VOLUME for the
    /// music channel.
    /// </summary>
    public class BGMAudioChangeMessage : MMMessageEventArgs
    {
        public float newValue;

        public BGMAudioChangeMessage(float newValue):
            base((int)EVENTID.Event_BGM_Changed, "Audio")
        {
            this.newValue = newValue;
        }
    }

    /// <summary>
    /// Sent on the same topic. newValue is written directly to AudioListener.volume.
    /// </summary>
    public class AllAudioChangeMessage : MMMessageEventArgs
    {
        public float newValue;

        public AllAudioChangeMessage(float newValue) :
            base((int)EVENTID.Event_AllAudio_Changed, "Audio")
        {
            this.newValue = newValue;
        }
    }

    /// <summary>
    /// Queue entry for one BGM template. One instance per template ID is pooled and reused, and
    /// Reset leaves PreviousTime untouched, so a Hold-mode track keeps its resume position across
    /// repeated PlayBGM calls.
    /// </summary>
    public class AudioSequenceState
    {
        public int                            TemplateID;
        public int                            Priority;
        public string                         Path;
        public bool                           Loop;
        public EAudioPlayMode                 PlayMode;
        public UnityEngine.AudioClip          Clip;
        public EAudioResStatus                ResStatus;
        // Start --> Play, Pause
        public EAudipPlayStatus                  PlayStatus;
        /// <summary>
        /// Set by StopBGM or by an Ignore-mode entry being displaced. OnUpdate pauses and dequeues
        /// the entry only once it reaches the head.
        /// </summary>
        public bool                           bForceStop;
        /// <summary>
        /// Playback position saved when the entry is paused or displaced. Hold mode resumes from
        /// it.
        /// </summary>
        public float                          PreviousTime;

        public void Reset()
        {
            TemplateID     = 0;
            Priority       = 0;
            Path           = string.Empty;
            Loop           = false;
            PlayMode       = EAudioPlayMode.None;
            Clip           = null;
            ResStatus      = EAudioResStatus.Free;
            PlayStatus     = EAudipPlayStatus.Start;
            bForceStop     = false;
        }
    }

    /// <summary>
    /// Path and Status let GetNextChannelIndex skip busy channels and let Stop check that the
    /// channel still holds the expected sound.
    /// </summary>
    public class SEChannel
    {
        public AudioSource           Source;
        public string                Path;
        public EAudioResStatus       Status;
    }

    // 声音优先级队列
    // 多个声音竞争
    public class AudioManager : HUSingleton<AudioManager>
    {
        /// <summary>
        /// The BGM source volume is this cap times the configured BGM volume, e.g. 0.35 × 0.5 =
        /// 0.175.
        /// </summary>
        protected const float MAX_BGM_VOLUME  = 0.35F;
        protected const float MAX_SKILL_VOLUME = 0.3f;
        protected const float MAX_DIALOG_VOLUME = 1.0f;
        protected const float MAX_UISOUND_VOLUME = 1.0f;
        protected const float MAX_VOICE_VOLUME = 1.0f;
        /// <summary>
        /// Channel layout in the 29 slots: 0..15 skill effects, 16 dialog, 17..27 UI sounds and 28
        /// voice. SOUND_EFFECT_MAX_COUNT is the array size, so it must stay one above the highest
        /// index.
        /// </summary>
        protected const int CHANNEL_INDEX_SKILL_MIN = 0;
        protected const int CHANNEL_INDEX_SKILL_MAX = 15;
        protected const int CHANNEL_INDEX_DIALOG = 16;
        protected const int CHANNEL_INDEX_UISOUND_MIN = 17;
        protected const int CHANNEL_INDEX_UISOUND_MAX = 27;
        protected const int CHANNEL_INDEX_VOICE = 28;

        protected const int SOUND_EFFECT_MAX_COUNT =  29;
        protected SEChannel[] m_SoundEffectChannel = new SEChannel[SOUND_EFFECT_MAX_COUNT];
        /// <summary>
        /// Per-channel enable flags. The play methods return -1 while their channel is disabled.
        /// </summary>
        protected bool[] m_SEChannelActivate = new bool[SOUND_EFFECT_MAX_COUNT];
        /// <summary>
        /// Round-robin cursor for skill effects, kept inside the skill range.
        /// </summary>
        protected int m_nCurrentSEIndex = 0;
        // BGM
        protected List<AudioSequenceState> m_BGMSequenceStateList = new List<AudioSequenceState>(10);
        /// <summary>
        /// The BGM queue above keeps the highest priority first, and only its head is played. This
        /// pool keeps one state per template ID so that requests reuse objects; Initialize and
        /// Terminate empty both collections.
        /// </summary>
        protected Dictionary<int, AudioSequenceState> m_BGMSequenceStatePools = new Dictionary<int, AudioSequenceState>(10);
        protected AudioSource         m_BackgroundMusicChannel = null;
        private GameObject m_Root = null;
        protected bool                m_bIsBGMMute = false;
        protected bool                m_bIsSEMute = false;
        protected bool                m_bIsInitialize = false;
        /// <summary>
        /// Round-robin cursor for UI sounds, starting at CHANNEL_INDEX_UISOUND_MIN.
        /// </summary>
        private int m_nCurrentUISoundChannelIndex;

        /// <summary>
        /// 初始化
        /// </summary>
        public void Initialize()
        {
            // Prevents a second registration of the message listeners on repeated calls.
            if (m_bIsInitialize)
            {
                return;
            }

            if (m_Root == null)
            {
                // Adopts an existing scene object with this name. A newly created root gets the
                // AudioListener and survives scene loads.
                m_Root = GameObject.Find("_AudioManager");
            }
            
            if (m_Root == null)
            {
                m_Root = new GameObject("_AudioManager");
                m_Root.AddComponent<AudioListener>();

                UnityEngine.Object.DontDestroyOnLoad(m_Root);
            }

            // 创建背景音乐声音通道
            if (m_BackgroundMusicChannel == null)
            {
                // The BGM source sits on the root itself, apart from the numbered effect children.
                m_BackgroundMusicChannel = m_Root.AddComponent<AudioSource>();
                m_BackgroundMusicChannel.playOnAwake = false;
            }

            // 创建声音播放通道
            for (int nIndex = 0; nIndex < SOUND_EFFECT_MAX_COUNT; ++nIndex)
            {
                SEChannel newChannel = new SEChannel();

                string strChannelName = "AudioSource_" + nIndex;
                GameObject gameObjectAudioSource = null;

                // Children named AudioSource_N are adopted rather than duplicated, so
                // re-initializing keeps one child per slot.
                Transform tranAudioSource = m_Root.transform.Find(strChannelName);
                if (tranAudioSource == null)
                {
                    gameObjectAudioSource = new GameObject(strChannelName);
                    gameObjectAudioSource.transform.SetParent(m_Root.transform);
                    newChannel.Source = gameObjectAudioSource.AddComponent<AudioSource>();
                }
                else
                {
                    gameObjectAudioSource = tranAudioSource.gameObject;
                    newChannel.Source = gameObjectAudioSource.GetComponent<AudioSource>();
                }
                
                newChannel.Source.playOnAwake = false;

                m_SoundEffectChannel[nIndex] = newChannel;
                // Every channel starts enabled, so Initialize also re-enables ranges turned off
                // earlier.
                m_SEChannelActivate[nIndex] = true;
            }

            // Needs the BGM source created above, since SetBGMAudioVolume does nothing without it.
            SetGlobalAudioVolume(GameMain.AppConfigData.AllVolumn);
            SetBGMAudioVolume(GameMain.AppConfigData.BgmVolumn);

            m_nCurrentSEIndex = 0;
            m_nCurrentUISoundChannelIndex = CHANNEL_INDEX_UISOUND_MIN;

            // Terminate removes these same two handlers.
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleAudioMessage, "Audio");
            HUSingleton<MMMessageSystem>.Instance.AddListener(HandleUI2BattleMessage, "UI2Battle");

            m_bIsInitialize = true;

            // Emptying both collections discards BGM states from an earlier session so they cannot
            // resume.
            m_BGMSequenceStateList.Clear();
            m_BGMSequenceStatePools.Clear();
        }

        public void Terminate()
        {
            if (!m_bIsInitialize)
            {
                return;
            }

            // Only the listeners and queue state are torn down. The root object and its
            // AudioSources stay alive for a later Initialize.
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleAudioMessage, "Audio");
            HUSingleton<MMMessageSystem>.Instance.RemoveListener(HandleUI2BattleMessage, "UI2Battle");
            
            m_bIsInitialize = false;
            m_BGMSequenceStateList.Clear();
            m_BGMSequenceStatePools.Clear();
        }

        public void OnUpdate()
        {
            if (!m_bIsInitialize)
            {
                return;
            }

            // Only the queue head is driven, and entries behind it wait until it is removed.
            if (m_BGMSequenceStateList.Count > 0)
            {
                var newState = m_BGMSequenceStateList[0];
                // A force-stopped head saves its position, pauses the shared source and is
                // dequeued, so the next entry starts on a later frame.
                if (newState.bForceStop)
                {
                    newState.PreviousTime = m_BackgroundMusicChannel.time;
                    m_BackgroundMusicChannel.Pause();
                    newState.PlayStatus = EAudipPlayStatus.Pause;
                    m_BGMSequenceStateList.RemoveAt(0);
                }
                else if (newState.ResStatus == EAudioResStatus.Loaded)
                {
                    // Start means the clip has not yet been applied. Setting it on the shared
                    // source here lets the head take over the channel.
                    if (newState.PlayStatus == EAudipPlayStatus.Start)
                    {
                        var soundSource = m_BackgroundMusicChannel;
                        soundSource.clip = newState.Clip;
                        soundSource.loop = newState.Loop;
                        if (newState.PlayMode == EAudioPlayMode.Hold)
                        {
                            // Hold mode resumes from PreviousTime, but a position at or past the
                            // clip length resets to 0. For example, PreviousTime 95 s on a 90 s
                            // clip restarts from the beginning.
                            if((soundSource.clip == null) || (soundSource.clip != null && newState.PreviousTime >= soundSource.clip.length))
                                newState.PreviousTime = 0;

                            soundSource.time = newState.PreviousTime;
                        }
                        else
                        {
                            soundSource.time = 0;
                        }
                        soundSource.Play();
                        
                        newState.PlayStatus = EAudipPlayStatus.Play;
                    }
                    else if (newState.PlayStatus == EAudipPlayStatus.Play)
                    {
                        // A non-looping track that has ended reports isPlaying false. The entry is
                        // then saved, paused and removed, so the next queued track starts.
                        if (!m_BackgroundMusicChannel.isPlaying)
                        {
                            newState.PreviousTime = m_BackgroundMusicChannel.time;
                            m_BackgroundMusicChannel.Pause();
                            newState.PlayStatus = EAudipPlayStatus.Pause;
                            m_BGMSequenceStateList.RemoveAt(0);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Bypasses the queue: loads the clip synchronously, drops all queued entries (their pooled
        /// objects remain) and plays the clip looped. If the same clip is already playing, it keeps
        /// running instead of restarting.
        /// </summary>
        public void PlayLoginBGMImmediate(string defaultAudioPath)
        {
            if (!m_bIsInitialize)
            {
                return;
            }

            if (m_BackgroundMusicChannel == null)
            {
                return;
            }
            AudioClip clip = ResourceManager.Instance.Load<AudioClip>(defaultAudioPath, EUnloadResType.NeverAutoUnload);
            m_BGMSequenceStateList.Clear();
            if (m_BackgroundMusicChannel.clip != clip
                || !m_BackgroundMusicChannel.isPlaying)
            {
                m_BackgroundMusicChannel.clip = clip;
                m_BackgroundMusicChannel.loop = true;
                m_BackgroundMusicChannel.time = 0;
                m_BackgroundMusicChannel.Play();
            }
        }

        /// <summary>
        /// Queues a BGM template, and OnUpdate starts playback later. Unknown template IDs are
        /// ignored.
        /// </summary>
        public void PlayBGM(int nTemplateID)
        {
            if (!m_bIsInitialize)
            {
                return;
            }

            if (m_BackgroundMusicChannel == null)
            {
                return;
            }

            AudioInfoTemplate template = HUSingleton<AudioDataProvider>.Instance.GetInfoTemplate(nTemplateID);
            if (template == null)
            {
                return;
            }

            AudioSequenceState newSequenceState = GetBGMSequenceState(template.ID, template.Path, template.Priority, template.Loop, template.PlayMode);
            // A freshly pooled state is Free with no clip, so it always starts a load. A state
            // already queued with its clip skips reloading.
            if (newSequenceState.ResStatus == EAudioResStatus.Free
                || newSequenceState.Clip == null)
            {
                newSequenceState.ResStatus = EAudioResStatus.Loading;
                ResourceManager.Instance.LoadResourceAsync(newSequenceState.Path, typeof(AudioClip), ELoadRequestPrior.HIGH, OnBGMLoaded, newSequenceState, EUnloadResType.NeverAutoUnload);
            }
        }

        /// <summary>
        /// param1 is the state passed to LoadResourceAsync. Marking it Loaded lets OnUpdate start
        /// it once it is at the head.
        /// </summary>
        protected void OnBGMLoaded(ResourceItem resourceItem, object param1)
        {
            (param1 as AudioSequenceState).ResStatus = EAudioResStatus.Loaded;
            (param1 as AudioSequenceState).Clip = resourceItem.RawObj as AudioClip;
        }

        /// <summary>
        /// Flags every queued entry with this template ID. The actual stop happens in OnUpdate only
        /// when that entry reaches the head, and IDs not in the queue are ignored.
        /// </summary>
        public void StopBGM(int nTemplateID)
        {
            foreach (AudioSequenceState iter in m_BGMSequenceStateList)
            {
                if (iter.TemplateID == nTemplateID)
                {
                    iter.bForceStop = true;
                }
            }
        }

        /// <summary>
        /// Returns the queued entry for the template, or takes a reset pooled one, fills it from
        /// the arguments and inserts it by priority. An entry already queued keeps its old
        /// settings. Only StickOnce re-runs the insertion, which removes the entry and reinserts it
        /// at the front.
        /// </summary>
        protected AudioSequenceState GetBGMSequenceState(int nTemplateID, string audioPath, int prority, bool loop, EAudioPlayMode playMode)
        {
            AudioSequenceState newSequenceState = null;
            foreach (AudioSequenceState iter in m_BGMSequenceStateList)
            {
                if (iter.TemplateID == nTemplateID)
                {
                    newSequenceState = iter;
                    break;
                }
            }

            if (newSequenceState == null)
            {
                newSequenceState = GetAudioSequenceStateFromPool(nTemplateID);

                newSequenceState.Path     = audioPath;
                newSequenceState.Priority = prority;
                newSequenceState.Loop     = loop;
                newSequenceState.TemplateID = nTemplateID;
                newSequenceState.PlayMode = playMode;
                RebuildBGMSequences(newSequenceState);                
            }
            else
            {
                if (newSequenceState.PlayMode == EAudioPlayMode.StickOnce)
                {
                    RebuildBGMSequences(newSequenceState);
                }
            }

            return newSequenceState;
        }

        protected AudioSequenceState GetAudioSequenceStateFromPool(int nTemplateID)
        {
            AudioSequenceState sequanceState = null;
            if (!m_BGMSequenceStatePools.TryGetValue(nTemplateID, out sequanceState))
            {
                sequanceState = new AudioSequenceState();
                m_BGMSequenceStatePools.Add(nTemplateID, sequanceState);
            }

            // Reset also runs on reused objects, so every state taken from the pool starts Free
            // with no clip.
            sequanceState.Reset();

            return sequanceState;
        }

        /// <summary>
        /// Inserts newState while keeping the list in descending priority. Scanning from the head,
        /// an entry of equal priority is displaced and removed, and newState takes its index.
        /// Otherwise newState goes before the first lower-priority entry, or at the end. Example:
        /// with priorities [5, 3, 1], a new 4 lands at index 1, and a new 3 replaces the 3 at index
        /// 1.
        /// </summary>
        protected void RebuildBGMSequences(AudioSequenceState newState)
        {
            // 查找可插入的位置
            int nTargetInsertIndex = 0;

            int nTotalSequenceCount = m_BGMSequenceStateList.Count;
            if(nTotalSequenceCount > 0)
            {
                AudioSequenceState firstState = m_BGMSequenceStateList[0];

                // priority 队列
                nTargetInsertIndex = 0;
                for (; nTargetInsertIndex < nTotalSequenceCount; ++nTargetInsertIndex)
                {
                    var iter = m_BGMSequenceStateList[nTargetInsertIndex];

                    if (iter.Priority == newState.Priority)
                    {
                        // 替换播放并从队列中移除
                        StopSequenceState(iter, newState);

                        m_BGMSequenceStateList.RemoveAt(nTargetInsertIndex);
                        break;
                    }
                    else
                    {
                        if (newState.Priority > iter.Priority)
                        {
                            break;
                        }
                    }
                }


                // StickOnce always goes to the front, whatever its priority.
                if (newState.PlayMode == EAudioPlayMode.StickOnce)
                {
                    nTargetInsertIndex = 0;
                }
                // When newState becomes the head, the current head is the displaced one. Otherwise
                // the roles swap, and newState is passed as displaced with firstState as the
                // replacement.
                if (nTargetInsertIndex == 0)
                {
                    StopSequenceState(firstState, newState);
                }
                else
                {
                    StopSequenceState(newState, firstState);
                }
            }

            m_BGMSequenceStateList.Insert(nTargetInsertIndex, newState);
        }

        /// <summary>
        /// Applies the displaced entry's mode. Ignore entries are force-stopped and are dropped
        /// once they reach the head. Hold entries save the shared source's position if they were
        /// playing. The displaced entry ends in Pause unless it is the same object as toState.
        /// </summary>
        private void StopSequenceState(AudioSequenceState fromState, AudioSequenceState toState)
        {
            switch (fromState.PlayMode)
            {
                case EAudioPlayMode.Ignore:
                    {
                        // 同一个先播放的结束播放
                        if (fromState != toState)
                            fromState.bForceStop = true;
                    }
                    break;
                case EAudioPlayMode.Hold:
                    {
                        // 记录当前播放的缓存，并取消播放
                        if (fromState.PlayStatus == EAudipPlayStatus.Play)
                            fromState.PreviousTime = m_BackgroundMusicChannel.time;
                    }
                    break;
            }
            if (fromState != toState)
                fromState.PlayStatus = EAudipPlayStatus.Pause;
        }

        /// <summary>
        /// Resolves a sound ID to its path and plays it on a skill channel. Returns -1 when
        /// resource loading is being skipped, before Initialize, or for an unknown ID or an empty
        /// path.
        /// </summary>
        public int Play(int nSoundID)
        {
            if (GameManager.Instance.ShouldIgnoreLoadRes())
            {
                return -1;
            }

            if (!m_bIsInitialize)
            {
                return -1;
            }

            int nAudioPlayChannelIndex = -1;

            // 获取音效信息
            AudioInfoTemplate template = HUSingleton<AudioDataProvider>.Instance.GetInfoTemplate(nSoundID);
            if (template == null)
            {
                return nAudioPlayChannelIndex;
            }
            
            string strPath = template.Path;
            if (string.IsNullOrEmpty(strPath))
            {
                return nAudioPlayChannelIndex;
            }

            nAudioPlayChannelIndex = Play(strPath);

            return nAudioPlayChannelIndex;
        }

        /// <summary>
        /// Returns the channel index that the caller needs for Stop. The clip starts later in
        /// OnSoundEffectLoaded.
        /// </summary>
        public int Play(string strAudioPath)
        {
            if (!m_bIsInitialize)
            {
                return -1;
            }

            int nAudioPlayChannelIndex = -1;
            
            // 加载
            m_nCurrentSEIndex = GetNextChannelIndex(m_nCurrentSEIndex, CHANNEL_INDEX_SKILL_MIN, CHANNEL_INDEX_SKILL_MAX);
            nAudioPlayChannelIndex = m_nCurrentSEIndex;
            var soundChannel = m_SoundEffectChannel[m_nCurrentSEIndex];
            if (!IsSEChannelActivate(m_nCurrentSEIndex))
            {
                return -1;
            }
            if (soundChannel == null)
            {
                MMLogger.LogError("声音通道不存在: " + m_nCurrentSEIndex);

                return -1;
            }

            // Path and Loading are set before the request, so GetNextChannelIndex treats the
            // channel as busy and Stop can match the path.
            soundChannel.Path = strAudioPath;
            soundChannel.Status = EAudioResStatus.Loading;
            ResourceManager.Instance.LoadResourceAsync(strAudioPath, typeof(AudioClip), ELoadRequestPrior.HIGH, OnSoundEffectLoaded, soundChannel, EUnloadResType.NeverAutoUnload);
            
            return nAudioPlayChannelIndex;
        }

        /// <summary>
        /// Stops a skill sound only if the channel still holds that sound's path. Channels are
        /// reused round-robin, so an old index may now belong to another sound, which is left
        /// playing. Out-of-range indices and unknown IDs do nothing.
        /// </summary>
        public void Stop(int nChannelIndex, int nSoundID)
        {
            if (nChannelIndex < 0 || nChannelIndex >= SOUND_EFFECT_MAX_COUNT)
            {
                return;
            }

            var soundChannel = m_SoundEffectChannel[nChannelIndex];
            if (soundChannel == null)
            {
                return;
            }

            string path = GetAudioPath(nSoundID);
            if (string.IsNullOrEmpty(path) || soundChannel.Path != path)
            {
                return ;
            }

            // Status resets only if something was playing. A channel still Loading keeps its
            // pending request, and that request starts playback when it completes.
            if (soundChannel.Source.isPlaying)
            {
                soundChannel.Source.Stop();
                soundChannel.Status = EAudioResStatus.Free;
            }
        }

        /// <summary>
        /// The SEChannel passed as the load parameter gets the clip and plays at the skill cap,
        /// muted or not according to the current effect mute flag.
        /// </summary>
        protected void OnSoundEffectLoaded(ResourceItem resourceItem, object param1)
        {
            SEChannel soundEffectChannel = (SEChannel)param1;
            AudioSource source = soundEffectChannel.Source;

            soundEffectChannel.Status = EAudioResStatus.Loaded;
            source.clip = resourceItem.RawObj as AudioClip;
            source.mute = m_bIsSEMute;
            source.volume = MAX_SKILL_VOLUME;
            source.Play();
        }

        /// <summary>
        /// Dialog has one dedicated channel, so a new line replaces whatever was loading or playing
        /// there. Returns 16 on success.
        /// </summary>
        public int PlayDialog(string strAudioPath)
        {
            if (!m_bIsInitialize)
            {
                return -1;
            }

            if (string.IsNullOrEmpty(strAudioPath))
            {
                return -1;
            }
            if (!IsSEChannelActivate(CHANNEL_INDEX_DIALOG))
            {
                return -1;
            }

            var soundChannel = m_SoundEffectChannel[CHANNEL_INDEX_DIALOG];
            soundChannel.Path = strAudioPath;
            soundChannel.Status = EAudioResStatus.Loading;

            ResourceManager.Instance.LoadResourceAsync(strAudioPath, typeof(AudioClip), ELoadRequestPrior.HIGH, OnDialogResLoaded, soundChannel, EUnloadResType.NeverAutoUnload);
          
            return CHANNEL_INDEX_DIALOG;
        }

        public void StopDialog()
        {
            // Has no path check: whatever is on the dialog channel is stopped.
            var soundChannel = m_SoundEffectChannel[CHANNEL_INDEX_DIALOG];
            if (soundChannel.Source.isPlaying)
            {
                soundChannel.Source.Stop();
                soundChannel.Status = EAudioResStatus.Free;
            }
        }

        protected void OnDialogResLoaded(ResourceItem resourceItem, object param1)
        {
            SEChannel soundEffectChannel = (SEChannel)param1;
            AudioSource source = soundEffectChannel.Source;

            soundEffectChannel.Status = EAudioResStatus.Loaded;
            source.clip = resourceItem.RawObj as AudioClip;
            source.mute = m_bIsSEMute;
            source.volume = MAX_DIALOG_VOLUME;
            source.Play();
        }
        
        // UI音效播放
        public int PlayUISound(string strAudioPath)
        {
            if (!m_bIsInitialize)
            {
                return -1;
            }

            // Only the first UI channel's flag gates the whole UI range.
            if (!IsSEChannelActivate(CHANNEL_INDEX_UISOUND_MIN))
            {
                return -1;
            }

            // The cursor stays on the current UI channel while it is idle and moves on only when
            // that channel is loading or playing, wrapping back to the start of the range.
            m_nCurrentUISoundChannelIndex = GetNextChannelIndex(m_nCurrentUISoundChannelIndex, CHANNEL_INDEX_UISOUND_MIN, CHANNEL_INDEX_UISOUND_MAX);
            var soundChannel = m_SoundEffectChannel[m_nCurrentUISoundChannelIndex];
            if (soundChannel == null)
            {
                MMLogger.LogError("声音通道不存在: " + m_nCurrentUISoundChannelIndex);

                return -1;
            }

            soundChannel.Path = strAudioPath;
            soundChannel.Status = EAudioResStatus.Loading;
            ResourceManager.Instance.LoadResourceAsync(strAudioPath, typeof(AudioClip), ELoadRequestPrior.HIGH, OnUISoundResLoaded, soundChannel, EUnloadResType.NeverAutoUnload);

            return m_nCurrentUISoundChannelIndex;
        }

        /// <summary>
        /// Has no path check, so it stops whichever sound currently occupies the given channel.
        /// </summary>
        public void StopUISound(int nChannelIndex)
        {
            if (nChannelIndex < 0 || nChannelIndex >= SOUND_EFFECT_MAX_COUNT)
            {
                return;
            }

            var soundChannel = m_SoundEffectChannel[nChannelIndex];
            if (soundChannel.Source.isPlaying)
            {
                soundChannel.Source.Stop();
                soundChannel.Status = EAudioResStatus.Free;
            }
        }

        protected void OnUISoundResLoaded(ResourceItem resourceItem, object param1)
        {
            SEChannel soundEffectChannel = (SEChannel)param1;
            AudioSource source = soundEffectChannel.Source;

            soundEffectChannel.Status = EAudioResStatus.Loaded;
            source.clip = resourceItem.RawObj as AudioClip;
            source.mute = m_bIsSEMute;
            source.volume = MAX_UISOUND_VOLUME;
            source.Play();
        }

        /// <summary>
        /// Works like dialog but on its own channel 28 at full volume. Returns 28 on success.
        /// </summary>
        public int PlayVoice(string strAudioPath)
        {
            if (!m_bIsInitialize)
            {
                return -1;
            }

            if (string.IsNullOrEmpty(strAudioPath))
            {
                return -1;
            }

            if (!IsSEChannelActivate(CHANNEL_INDEX_VOICE))
            {
                return -1;
            }

            var soundChannel = m_SoundEffectChannel[CHANNEL_INDEX_VOICE];
            soundChannel.Path = strAudioPath;
            soundChannel.Status = EAudioResStatus.Loading;

            ResourceManager.Instance.LoadResourceAsync(strAudioPath, typeof(AudioClip), ELoadRequestPrior.HIGH, OnVoiceResLoaded, soundChannel, EUnloadResType.NeverAutoUnload);

            return CHANNEL_INDEX_VOICE;
        }

        public void StopVoice()
        {
            var soundChannel = m_SoundEffectChannel[CHANNEL_INDEX_VOICE];
            if (soundChannel.Source.isPlaying)
            {
                soundChannel.Source.Stop();
                soundChannel.Status = EAudioResStatus.Free;
            }
        }

        protected void OnVoiceResLoaded(ResourceItem resourceItem, object param1)
        {
            SEChannel soundEffectChannel = (SEChannel)param1;
            AudioSource source = soundEffectChannel.Source;

            soundEffectChannel.Status = EAudioResStatus.Loaded;
            source.clip = resourceItem.RawObj as AudioClip;
            source.mute = m_bIsSEMute;
            source.volume = MAX_VOICE_VOLUME;
            source.Play();
        }
        
        /// <summary>
        /// Picks the channel for the next sound: the current index if it is idle, otherwise the
        /// next one, wrapping to nMinChannelIndex. It looks only one step ahead, so the next
        /// channel is taken whether or not it is busy. Example: cursor 4 playing gives 5, and
        /// cursor 4 idle gives 4.
        /// </summary>
        private int GetNextChannelIndex(int nCurrentIndex, int nMinChannelIndex, int nMaxChannelIndex)
        {
            int nChannelIndex = nCurrentIndex;
            var soundChannel = m_SoundEffectChannel[nCurrentIndex];
            if (soundChannel != null)
            {
                if (soundChannel.Status == EAudioResStatus.Loading || soundChannel.Source.isPlaying)
                {
                    nChannelIndex = nCurrentIndex + 1;
                    if (nChannelIndex >= nMaxChannelIndex)
                    {
                        nChannelIndex = nMinChannelIndex;
                    }
                }
            }

            return nChannelIndex;
        }

        /// <summary>
        /// 激活声音通道
        /// </summary>
        /// <param name="nFromChannel"></param>
        /// <param name="nToChannel"></param>
        /// <param name="bActivate"></param>
        public void ActivateSEChannel(int nFromChannel, int nToChannel, bool bActivate)
        {
            // Both bounds are inclusive. An index outside 0..28 throws IndexOutOfRangeException.
            for (int iChannel = nFromChannel; iChannel <= nToChannel; ++iChannel)
            {
                m_SEChannelActivate[iChannel] = bActivate;
            }
        }

        public  bool IsSEChannelActivate(int nChannelIndex)
        {
            // An index outside 0..28 throws IndexOutOfRangeException.
            return m_SEChannelActivate[nChannelIndex];
        }

        private string GetAudioPath(int nTemplateID)
        {
            // 获取音效信息
            AudioInfoTemplate template = HUSingleton<AudioDataProvider>.Instance.GetInfoTemplate(nTemplateID);
            if (template == null)
            {
                // Stop treats this empty path as no match.
                return string.Empty;
            }

            return template.Path;
        }

        /// <summary>
        /// Stores the effect flag so that clips loaded later start with the same mute. Sources that
        /// already exist are updated now.
        /// </summary>
        protected void SetAudioChannelMute(bool bSEMute, bool bBGMMute)
        {
            m_bIsBGMMute = bBGMMute;
            m_bIsSEMute  = bSEMute;

            // 音效
            foreach (var channel in m_SoundEffectChannel)
            {
                if (channel != null)
                {
                    channel.Source.mute = bSEMute;
                }
            }

            // 背景音乐
            if (m_BackgroundMusicChannel != null)
            {
                m_BackgroundMusicChannel.mute = bBGMMute;
            }
        }

        protected void SetGlobalAudioVolume(float volume)
        {
            // Scales all output through the listener, on top of the per-channel caps.
            AudioListener.volume     = volume; 
        }

        protected void SetBGMAudioVolume(float volume)
        {   
			if(m_BackgroundMusicChannel != null)
			{
				m_BackgroundMusicChannel.volume	= MAX_BGM_VOLUME * volume;
			}
        }

        /// <summary>
        /// The casts rely on each event ID arriving with its matching message class.
        /// </summary>
        private void HandleAudioMessage(object sender, MMMessageEventArgs e)
        {
            EVENTID eMsgID = (EVENTID)e.MsgId;

            switch (eMsgID)
            {
                case EVENTID.Event_BGM_Changed:
                    {
                        BGMAudioChangeMessage bgmAudioChanged = e as BGMAudioChangeMessage;
                        SetBGMAudioVolume(bgmAudioChanged.newValue);
                    }
                    break;

                case EVENTID.Event_AllAudio_Changed:
                    {
                        AllAudioChangeMessage gloableAudioChanged = e as AllAudioChangeMessage;
                        SetGlobalAudioVolume(gloableAudioChanged.newValue);
                    }
                    break;
            }
        }


        /// <summary>
        /// Transition UI events toggle only the skill range 0..15, leaving dialog, UI and voice
        /// channels enabled.
        /// </summary>
        private void HandleUI2BattleMessage(object sender, MMMessageEventArgs e)
        {
            EVENTID eMsgID = (EVENTID)e.MsgId;

            switch (eMsgID)
            {
                case EVENTID.Event_RemveTranUI:
                    {
                        AudioManager.Instance.ActivateSEChannel(CHANNEL_INDEX_SKILL_MIN, CHANNEL_INDEX_SKILL_MAX, false);
                    }
                    break;

                case EVENTID.Event_AddTranUI:
                    {
                        AudioManager.Instance.ActivateSEChannel(CHANNEL_INDEX_SKILL_MIN, CHANNEL_INDEX_SKILL_MAX, true);
                    }
                    break;
            }
        }
    }
}
