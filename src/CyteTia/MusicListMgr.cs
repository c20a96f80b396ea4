/*
 * Keeps an in-game background music playlist stored in up to MAX_NUM slots. Each entry moves from
 * fetching a download URL, to downloading the file, to playing it through the voice SDK's
 * background-music calls. LoadFromDb fills a queue of free slot numbers; Append takes slots from
 * it and Del gives them back, while list order follows each entry's display index. Playing an
 * entry with no file sends a URL request, SetDownloadUrl receives the reply and starts the
 * download, and Update must then be called repeatedly to poll the download and the player.
 * InitMusicList imports a bundled list once and sets MAX_NUM, which LoadFromDb then uses as its
 * slot count.
 */
using System;
using System.Collections.Generic;
using System.IO;

namespace CyteTia
{
    /// <summary>
    /// Every state change of an entry goes through this one shared instance: FileNotExist, then
    /// UrlFetching, UrlReady, Downloading, FileReady, then Playing or Pause. CancelDownload sends
    /// the three in-between states back to FileNotExist.
    /// </summary>
    public class MusicListMgr
    {
        public const Int32 MUSIC_DOWNLOAD_TIMEOUT = 300000;
        private static MusicListMgr instance = null;
        private List<MusicInfoEntity> m_MusicInfoEntityList = new List<MusicInfoEntity>();
        /// <summary>
        /// The one entry the SDK is downloading. It is set only after _DownMusicFile accepts the
        /// request, and cleared by CancelDownload or when CheckMusicDownloading sees the download
        /// finish.
        /// </summary>
        private MusicInfoEntity m_CurMusicDownloading = null;
        /// <summary>
        /// Filled lazily by the apolloVoiceSdk property. CheckMusicPlaying and Del read this field
        /// directly instead of the property.
        /// </summary>
        private IApolloVoice m_ApolloVoiceSdk = null;
        /// <summary>
        /// Default target of Play, Pause, Stop, Resume, Del and the Move methods. Play sets it
        /// before the file exists, so it can name an entry that is still being fetched or
        /// downloaded.
        /// </summary>
        private MusicInfoEntity m_CurSelectedMusicEntity = null;
        /// <summary>
        /// Slot numbers with no stored entry. LoadFromDb fills it in ascending order, Append takes
        /// from the front and Del adds freed slots at the back.
        /// </summary>
        private Queue<Int32> m_HoleQueue = new Queue<Int32>();
        /// <summary>
        /// Overwritten from the ini key MusicMaxNum each time InitMusicList runs, whether or not it
        /// imports the list.
        /// </summary>
        private Int32 MAX_NUM = 15;
        /// <summary>
        /// Makes LoadFromDb set the BGM path only on its first call for this instance.
        /// </summary>
        private bool m_FirstLoad = true;

        protected MusicListMgr() { }

        /// <summary>
        /// Created on first access; the protected constructor leaves construction to this getter
        /// and to subclasses.
        /// </summary>
        public static MusicListMgr Instance
        {
            get
            {
                if (instance == null)
                {
                    instance = new MusicListMgr();
                }
                return instance;
            }
        }

        /// <summary>
        /// Looks the SDK up through the voice system on first use and caches it. If the voice
        /// system is missing it returns null and tries again on the next read.
        /// </summary>
        private IApolloVoice apolloVoiceSdk
        {
            get
            {
                if (m_ApolloVoiceSdk == null)
                {
                    IVoiceSystem _voice = CyteTia.Framework.GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
                    if(_voice != null)
                    {
                        m_ApolloVoiceSdk = _voice.apolloVoiceSdk;
                    }
                }
                return m_ApolloVoiceSdk;
            }
        }

        private void FetchUrl(MusicInfoEntity entity)
        {
            // Only an entry with no file and no request in flight asks for a URL, so repeated Play
            // calls send no duplicate request.
            if (entity.m_State != eMusicState.FileNotExist)
            {
                return;
            }
            Log("FetchUrl: " + entity.m_Name);
            IVoiceSystem _voice = CyteTia.Framework.GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            // Without a voice system the state stays FileNotExist, so a later Play tries again.
            if(_voice != null)
            {
                // The reply arrives through SetDownloadUrl, which accepts it only while the entry
                // is still UrlFetching.
                _voice.ReqGetQQMusicUrl(entity.m_Id);
                entity.m_State = eMusicState.UrlFetching;
            }
        }

        private void Download(MusicInfoEntity entity)
        {
            // Proceeds when the entry is UrlReady or already has URLs. Only the first URL is used,
            // and SetDownloadUrl puts the CC address of the first returned item there.
            if (entity.m_State != eMusicState.UrlReady && entity.m_DownloadUrlList.Count == 0)
            {
                return;
            }

            // Keeps one download at a time: every Downloading, UrlFetching and UrlReady entry,
            // this one included, goes back to FileNotExist and any SDK download is quit. So after
            // any failure below, the entry is ready for a fresh FetchUrl.
            CancelDownload();
            Int32 result = (Int32)eRetCode.ENM_MUSICRST_UNKNOWN_ERR;
            // Here the success code from the download-state query is taken as leave to start;
            // CheckMusicDownloading reads the same code as a finished download.
            result = apolloVoiceSdk._GetDownloadMusicFileState();
            if (result == (Int32)eRetCode.ENM_MUSICRST_SUCEESS)
            {
                result = (Int32)apolloVoiceSdk._DownMusicFile(entity.m_DownloadUrlList[0],
                    entity.filePath, MUSIC_DOWNLOAD_TIMEOUT);
                Log(("Download strFileID = " + entity.m_Id + ",retCode: " + result));

                if (result == (Int32)eRetCode.ENM_MUSICRST_SUCEESS)
                {
                    // Recorded only after the SDK accepted the request, so Update polls just this
                    // entry.
                    m_CurMusicDownloading = entity;
                    entity.m_State = eMusicState.Downloading;
                }
                else
                {
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "下載失敗:" + result, true);
                    CancelDownload();
                }
            }
            else
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "狀態錯誤:" + result, true);
                CancelDownload();
            }
            // Runs on both success and failure so the list shows either Downloading or the reset
            // state.
            RefreshMusicUI();
        }

        /// <summary>
        /// Called from Update. While the SDK reports DOWNING it does nothing and checks again on
        /// the next call.
        /// </summary>
        private void CheckMusicDownloading()
        {
            if (m_CurMusicDownloading != null)
            {
                Int32 result = apolloVoiceSdk._GetDownloadMusicFileState();
                if (result == (Int32)eRetCode.ENM_MUSICRST_SUCEESS)
                {
                    m_CurMusicDownloading.m_State = eMusicState.FileReady;
                    m_CurMusicDownloading.m_IsDownloadDone = 1;
                    // Play needs m_IsDownloadDone set to 1, together with File.Exists, before it
                    // plays from disk.
                    m_CurMusicDownloading.Save();
                    Log("CheckMusicDownloading download succeed.");
                    // Starts the finished file unless the selected entry is already playing, so a
                    // download does not cut off another track. Since Play selects an entry before
                    // fetching it, the selection is usually the entry being downloaded.
                    if (m_CurSelectedMusicEntity == null || m_CurSelectedMusicEntity.m_State != eMusicState.Playing)
                    {
                        Play(m_CurMusicDownloading);
                    }
                    m_CurMusicDownloading = null;
                }
                else if (result == (Int32)eRetCode.ENM_MUSICRST_DOWNING)
                {

                }
                else
                {
                    Log("CheckMusicDownloading download failed: " + result);
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, m_CurMusicDownloading.m_Name + "下載失敗!", true);
                    // Sends this and any other in-between entry back to FileNotExist, so pressing
                    // Play again restarts with a URL request.
                    CancelDownload();
                }
            }
        }

        /// <summary>
        /// Auto-advance: when the SDK reports the player stopped while the current entry is still
        /// marked Playing, the next list entry is played, wrapping at the end. With three entries,
        /// curIndex 2 gives nextIndex 0 and curIndex 0 gives 1.
        /// </summary>
        private void CheckMusicPlaying()
        {
            if (curMusicEntity != null && curMusicEntity.m_State == eMusicState.Playing)
            {
                // A Playing entry means Play or Resume already read the property, so the field is
                // filled here.
                Int32 state = m_ApolloVoiceSdk._GetBGMPlayState();
                if (state == (Int32)eBgMusicState.eBgMusicState_Stopped)
                {
                    Int32 curIndex = m_MusicInfoEntityList.IndexOf(curMusicEntity);
                    Int32 nextIndex = (curIndex != m_MusicInfoEntityList.Count - 1 ? curIndex + 1 : 0);
                    Log("CheckMusicPlaying play next " + m_MusicInfoEntityList[nextIndex].m_Name);
                    // Play demotes the old entry to FileReady through ResetAllPlayState; if the
                    // next entry has no file, Play starts the fetch and download chain instead.
                    Play(m_MusicInfoEntityList[nextIndex]);
                }
            }
        }

        /// <summary>
        /// Acts only while the music UI controller exists; state changes stay in the entries either
        /// way.
        /// </summary>
        private void RefreshMusicUI()
        {
            if(UIMusicPlayController.Instance != null)
            {
                Log("RefreshMusicUI");
                UIMusicPlayController.Instance.RefreshPlayList();
                UIMusicPlayController.Instance.UpdateOpUI();
            }
        }

        /// <summary>
        /// Demotes every Playing or Paused entry to FileReady, so after Play switches tracks only
        /// the new entry is marked Playing.
        /// </summary>
        private void ResetAllPlayState() 
        {
            Log("ResetAllPlayState");
            for (Int32 i = 0; i < allMusicInDb.Count; i++)
            {
                MusicInfoEntity entity = allMusicInDb[i];
                if (entity.m_State == eMusicState.Playing ||
                    entity.m_State == eMusicState.Pause)
                {
                    entity.m_State = eMusicState.FileReady;
                }
            }
        }

        public List<MusicInfoEntity> allMusicInDb
        {
            get { return m_MusicInfoEntityList; }
        }

        public MusicInfoEntity curMusicEntity
        {
            get { return m_CurSelectedMusicEntity; }
        }

        /// <summary>
        /// Only changes which entry the other methods act on by default, then refreshes the UI; a
        /// null argument keeps the old selection.
        /// </summary>
        public void Select(MusicInfoEntity entity = null)
        {
            if(entity == null)
            {
                return;
            }
            Log("Select " + entity.m_Name);
            m_CurSelectedMusicEntity = entity;
            RefreshMusicUI();
        }

        public void Play(MusicInfoEntity entity = null)
        {
            if(entity != null)
            {
                Log("Play " + entity.m_Name);
            }
            else
            {
                Log("Play null");
            }

            IVoiceSystem _voice = CyteTia.Framework.GameKernel.Get<IVoiceSystem>(EServiceType.VoiceSystem);
            // Music is refused with an in-game text prompt while the microphone is closed. If the
            // voice system itself is missing, this check is skipped and the SDK check below
            // decides.
            if (null != _voice && !_voice.IsMicOpened)
            {
                IGameTextManager textManager = (IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
                if (textManager != null)
                {
                    textManager.ShowGameText(ENMGameTextID.TEXTID_REALTIME_OPENMICK_TO_PLAY_MUSIC);
                }
                return;
            }
            if(apolloVoiceSdk == null)
            {
                return;
            }

            // Falls back to the selected entry, then to the first list entry; an empty list shows
            // a prompt to add songs.
            if(entity == null)
            {
                entity = m_CurSelectedMusicEntity;
            }
            if(entity == null)
            {
                if(allMusicInDb.Count == 0)
                {
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請添加歌曲！", true);
                    return;
                }
                entity = allMusicInDb[0];
            }
            if(entity.m_State == eMusicState.Playing)
            {
                return;
            }
            // A paused entry continues rather than restarting; Resume acts on the selected entry.
            if(entity.m_State == eMusicState.Pause)
            {
                Resume();
                return;
            }
            // Stops the running track before switching to another.
            Int32 state = apolloVoiceSdk._GetBGMPlayState();
            if(state == (Int32)eBgMusicState.eBgMusicState_Play)
            {
                apolloVoiceSdk._StopBGMPlay();
            }

            ResetAllPlayState();

            // Selecting before the file check makes an entry still to be downloaded current, which
            // lets CheckMusicDownloading start it once its download finishes.
            Select(entity);
            // Needs both the stored flag and the file on disk; otherwise the entry goes through
            // the URL and download path below.
            if(entity.m_IsDownloadDone == 1 && File.Exists(entity.filePath))
            {
                // On a failed set or start the entry's state is not changed and the old track
                // stays stopped.
                Int32 result = apolloVoiceSdk._SetBGMPath(entity.filePath);
                if (result != (Int32)eRetCode.ENM_MUSICRST_SUCEESS)
                {
                    Log("_SetBGMPath failed, code: " + result);
                    return;
                }
                result = apolloVoiceSdk._StartBGMPlay();
                if (result != (Int32)eRetCode.ENM_MUSICRST_SUCEESS)
                {
                    Log("_StartBGMPlay failed, code: " + result);
                    return;
                }

                CyteTia.Framework.Singleton<AudioManager>.Instance.NotifyAVoiceBGMStartPlay();

                entity.m_State = eMusicState.Playing;
                RefreshMusicUI();
                Log("Play Downloaded music " + entity.m_Name);
            }
            else
            {
                // An entry already UrlFetching waits for SetDownloadUrl; Downloading or any other
                // state is left as it is.
                if (entity.m_State == eMusicState.UrlFetching)
                    return;
                if (entity.m_State == eMusicState.UrlReady)
                {
                    Log("Play UrlReady " + entity.m_Name);
                    Download(entity);
                }
                else if (entity.m_State == eMusicState.FileNotExist)
                {
                    Log("Play FileNotExist " + entity.m_Name);
                    FetchUrl(entity);
                }
            }
        }

        /// <summary>
        /// Also abandons any download in progress, then marks the current entry FileReady whatever
        /// its state was.
        /// </summary>
        public void Stop()
        {
            if (apolloVoiceSdk == null)
            {
                return;
            }
            Log("Stop");
            CancelDownload();
            apolloVoiceSdk._StopBGMPlay();
            if(curMusicEntity != null)
            {
                curMusicEntity.m_State = eMusicState.FileReady;
            }
            RefreshMusicUI();
        }

        /// <summary>
        /// Cancels any download in progress as well as pausing the player.
        /// </summary>
        public void Pause()
        {
            if (apolloVoiceSdk == null)
            {
                return;
            }
            Log("Pause");
            CancelDownload();
            apolloVoiceSdk._PauseBGMPlay();
            if (curMusicEntity != null)
            {
                curMusicEntity.m_State = eMusicState.Pause;
            }
            RefreshMusicUI();
        }

        public void Resume()
        {
            if (apolloVoiceSdk == null)
            {
                return;
            }
            Log("Resume");
            apolloVoiceSdk._ResumeBGMPlay();
            if (curMusicEntity != null)
            {
                curMusicEntity.m_State = eMusicState.Playing;
            }
            RefreshMusicUI();
        }

        /// <summary>
        /// Resets every in-between entry, not only the one downloading, and tells the SDK to quit
        /// its download. Replies that reach SetDownloadUrl for reset entries are then dropped,
        /// because they are no longer UrlFetching.
        /// </summary>
        public void CancelDownload()
        {
            for(Int32 i = 0; i < m_MusicInfoEntityList.Count; i++)
            {
                MusicInfoEntity entity = m_MusicInfoEntityList[i];
                if(entity.m_State == eMusicState.Downloading ||
                    entity.m_State == eMusicState.UrlFetching ||
                    entity.m_State == eMusicState.UrlReady)
                {
                    entity.m_State = eMusicState.FileNotExist;
                }
            }
            apolloVoiceSdk._QuitDownMusicFile();
            m_CurMusicDownloading = null;
            
        }

        /// <summary>
        /// Downloads finish and tracks advance only through these polls; in each call the download
        /// is checked before the player.
        /// </summary>
        public void Update()
        {
            CheckMusicDownloading();
            CheckMusicPlaying();
        }

        /// <summary>
        /// Imports the bundled list into storage once; LoadFromDb reads MAX_NUM slots and loads the
        /// saved entries, so it sees this slot count and these entries only if this has run first.
        /// </summary>
        public void InitMusicList()
        {
            Int32 initFlag = 0;
            initFlag = LocalSettings.Instance.GetInt("Music_Init_Flag", 0);
            Log("InitMusicList " + initFlag);
            // int.Parse throws if MusicMaxNum is missing or not a whole number, which also stops
            // the import below.
            MAX_NUM = int.Parse(IniMgr.Instance.GetValue("MusicMaxNum"));
            // The flag is set only after the bundled list has been read, so if the resource is
            // missing the next call tries again.
            if (initFlag == 1)
            {
                return;
            }
            UnityEngine.TextAsset textAsset = UnityEngine.Resources.Load<UnityEngine.TextAsset>("init_music_list");
            if (textAsset != null)
            {
                string txt = textAsset.text;
                string[] lines = txt.Split('\n');
                Int32 displayIndex = 0;
                for (int i = 0; i < lines.Length; i++)
                {
                    string line = lines[i];
                    // A line that Create rejects returns null and uses no display index, so
                    // accepted entries get 0, 1, 2 with no gaps. If the second of three lines is
                    // rejected, the third gets display index 1.
                    MusicInfoEntity entity = MusicInfoEntity.Create(displayIndex, line);
                    if (entity != null)
                    {
                        entity.Save();
                        displayIndex++;
                    }
                }
                LocalSettings.Instance.SetInt("Music_Init_Flag", 1);
                Log("InitMusicList from file.");
            }
        }

        /// <summary>
        /// Builds the list only when it is empty, so later calls keep in-memory edits and the
        /// current hole queue.
        /// </summary>
        public void LoadFromDb()
        {
            if (m_MusicInfoEntityList.Count == 0)
            {
                m_HoleQueue.Clear();
                // Every slot below MAX_NUM is tried. With MAX_NUM 15 and slots 0, 3 and 7 stored,
                // the list gets those three and the queue holds the other twelve in ascending
                // order.
                for (int i = 0; i < MAX_NUM; i++)
                {
                    MusicInfoEntity entity = new MusicInfoEntity(i);
                    if (entity.Load())
                    {
                        m_MusicInfoEntityList.Add(entity);
                    }
                    else
                    {
                        m_HoleQueue.Enqueue(i);
                    }
                }
                // List order comes from display index, not slot number. List.Sort is not stable,
                // so entries with equal display indexes may come out in either order.
                m_MusicInfoEntityList.Sort((MusicInfoEntity a, MusicInfoEntity b) => {
                    return a.m_DisplayIndex.CompareTo(b.m_DisplayIndex);
                });

            }

            if(m_FirstLoad)
            {
                // Sets a fixed path under persistentDataPath once, before any track has been
                // chosen.
                apolloVoiceSdk._SetBGMPath(UnityEngine.Application.persistentDataPath + "/test.mp3");
                m_FirstLoad = false;
            }
            
        }

        /// <summary>
        /// Append and the Move methods don't call Save themselves; this writes every entry and
        /// flushes LocalSettings at once.
        /// </summary>
        public void SaveToDb()
        {
            for (Int32 i = 0; i < m_MusicInfoEntityList.Count; i++)
            {
                m_MusicInfoEntityList[i].Save();
            }
			LocalSettings.Instance.SaveImmediate ();
        }

        /// <summary>
        /// Receives the reply to a request sent by FetchUrl.
        /// </summary>
        public void SetDownloadUrl(string id, net.CSResGetQQMusicUrl urlObj)
        {
            Log("SetDownloadUrl " + id);
            for (Int32 i = 0; i < m_MusicInfoEntityList.Count; i++)
            {
                MusicInfoEntity entity = m_MusicInfoEntityList[i];
                // Only the first entry with this id that is still UrlFetching takes the reply; a
                // reply for an entry that was cancelled or never requested is dropped.
                if ((entity.m_Id).Equals(id) && entity.m_State == eMusicState.UrlFetching)
                {
                    entity.m_DownloadUrlList.Clear();
                    // Each returned item adds two URLs, CC then WS, so a dwUrlNum of 2 gives four
                    // list entries.
                    for (UInt32 j = 0; j < urlObj.dwUrlNum; j++)
                    {
                        entity.m_DownloadUrlList.Add(StringUtility.UTF8BytesToString(ref urlObj.astSongUrlList[j].szUrlCC));
                        entity.m_DownloadUrlList.Add(StringUtility.UTF8BytesToString(ref urlObj.astSongUrlList[j].szUrlWS));
                    }
                    Log("SetDownloadUrl: " + entity.m_DownloadUrlList.Count);
                    // With URLs present it goes straight to Download, which cancels any other
                    // download in progress.
                    if(entity.m_DownloadUrlList.Count > 0)
                    {
                        entity.m_State = eMusicState.UrlReady;
                        Download(entity);
                    }
                    else
                    {
                        CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "獲取下載地址失敗!", true);
                        entity.m_State = eMusicState.FileNotExist;
                        RefreshMusicUI();
                    }
                    return;
                }
            }
        }

        /// <summary>
        /// Compares ids with Equals across the whole list; Append does not check ids itself.
        /// </summary>
        public bool IsSongExists(string id)
        {
            for (Int32 i = 0; i < m_MusicInfoEntityList.Count; i++)
            {
                MusicInfoEntity entity = m_MusicInfoEntityList[i];
                if ((entity.m_Id).Equals(id) )
                {
                    return true;
                }
            }
            return false;
        }

        public MusicInfoEntity Append(string id, string name, string singer, string time)
        {
            // Capacity is the number of free slots, not the list length; when none are left it
            // shows the limit message and returns null.
            if(m_HoleQueue.Count == 0)
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "最多添加" + MAX_NUM + "首歌曲!", true);
                return null;
            }
            // The first free slot becomes this entry's storage slot; slots found empty by
            // LoadFromDb are handed out before slots freed by Del.
            MusicInfoEntity entity = new MusicInfoEntity(m_HoleQueue.Dequeue(), id, name, singer, time);
            if (m_MusicInfoEntityList.Count > 0)
            {
                // Gets one more than the last list entry's display index but is inserted at the
                // front. So it shows first now and moves to the end after a reload sorts by
                // display index; with a last index of 2, the new entry gets 3.
                entity.m_DisplayIndex = m_MusicInfoEntityList[m_MusicInfoEntityList.Count - 1].m_DisplayIndex + 1;
            }
            m_MusicInfoEntityList.Insert(0, entity);
            return entity;
        }

        /// <summary>
        /// Defaults to the selected entry, and stops that entry's playback, download and selection
        /// before freeing its slot.
        /// </summary>
        public void Del(MusicInfoEntity entity = null)
        {
            if (entity == null)
            {
                entity = m_CurSelectedMusicEntity;
            }
            // An entry whose slot lies outside 0 to MAX_NUM-1 is ignored.
            if (entity != null && entity.m_Index >= 0 && entity.m_Index < MAX_NUM)
            {
                if(entity.m_State == eMusicState.Playing)
                {
                    // A Playing entry means the SDK field was already filled by Play or Resume.
                    m_ApolloVoiceSdk._StopBGMPlay();
                }
                if (entity == m_CurMusicDownloading)
                {
                    CancelDownload();
                }
                if (entity == m_CurSelectedMusicEntity)
                {
                    m_CurSelectedMusicEntity = null;
                }
                // The slot goes to the back of the queue for Append to reuse; the UI is not
                // refreshed here.
                m_HoleQueue.Enqueue(entity.m_Index);
                entity.Clear();
                m_MusicInfoEntityList.Remove(entity);
            }
        }

        /// <summary>
        /// Swaps both display index and list position with the entry above, so the order survives a
        /// reload. With A=0 at position 0 and B=1 at position 1, moving B gives B=0, A=1 and the
        /// order B, A; the first entry does not move.
        /// </summary>
        public void MoveUp(MusicInfoEntity entity = null)
        {
            if (entity == null)
            {
                entity = m_CurSelectedMusicEntity;
            }
            if (entity != null && entity.m_Index >= 0 && entity.m_Index < MAX_NUM)
            {
                Int32 indexInList = m_MusicInfoEntityList.IndexOf(entity);
                if (indexInList > 0 && indexInList < MAX_NUM)
                {
                    MusicInfoEntity lastEntity = m_MusicInfoEntityList[indexInList - 1];

                    Int32 tmp = lastEntity.m_DisplayIndex;
                    lastEntity.m_DisplayIndex = entity.m_DisplayIndex;
                    entity.m_DisplayIndex = tmp;

                    m_MusicInfoEntityList.RemoveAt(indexInList);
                    m_MusicInfoEntityList.Insert(indexInList - 1, entity);
                }
            }
        }

        /// <summary>
        /// Mirror of MoveUp using the entry below; the last entry does not move.
        /// </summary>
        public void MoveDown(MusicInfoEntity entity = null)
        {
            if (entity == null)
            {
                entity = m_CurSelectedMusicEntity;
            }
            if (entity != null && entity.m_Index >= 0 && entity.m_Index < MAX_NUM)
            {
                Int32 indexInList = m_MusicInfoEntityList.IndexOf(entity);
                if (indexInList >= 0 && indexInList < m_MusicInfoEntityList.Count - 1)
                {
                    MusicInfoEntity nextEntity = m_MusicInfoEntityList[indexInList + 1];
                    
                    Int32 tmp = nextEntity.m_DisplayIndex;
                    nextEntity.m_DisplayIndex = entity.m_DisplayIndex;
                    entity.m_DisplayIndex = tmp;

                    m_MusicInfoEntityList.RemoveAt(indexInList);
                    m_MusicInfoEntityList.Insert(indexInList + 1, entity);
                }
            }
        }

        /// <summary>
        /// The entry takes the first entry's display index and each entry above it takes the next
        /// one's, matching the list insert that shifts the others down. For example, with A=0, B=1,
        /// C=2, moving C gives C=0, A=1, B=2 and the list order C, A, B, which LoadFromDb keeps.
        /// </summary>
        public void MoveToTop(MusicInfoEntity entity = null)
        {
            if (entity == null)
            {
                entity = m_CurSelectedMusicEntity;
            }
            if (entity != null && entity.m_Index >= 0 && entity.m_Index < MAX_NUM)
            {
                Int32 indexInList = m_MusicInfoEntityList.IndexOf(entity);
                if (indexInList > 0 && indexInList < MAX_NUM)
                {
                    MusicInfoEntity tpEntity = m_MusicInfoEntityList[0];

                    // The first entry's index is saved because the loop overwrites it first. Each
                    // step reads position i+1 before the next step rewrites it, so every entry
                    // receives its successor's old index.
                    Int32 tmp = tpEntity.m_DisplayIndex;
                    for (Int32 i = 0; i < indexInList; i++)
                    {
                        m_MusicInfoEntityList[i].m_DisplayIndex = m_MusicInfoEntityList[i + 1].m_DisplayIndex;
                    }
                    entity.m_DisplayIndex = tmp;

                    m_MusicInfoEntityList.RemoveAt(indexInList);
                    m_MusicInfoEntityList.Insert(0, entity);
                }
            }
        }

        private void Log(string info)
        {
        }
    }
}
