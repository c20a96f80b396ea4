/*
 * Tracks the client side of the book snatching activity: BookSys registers four server message
 * handlers on Initialize, stores per-country temple status and the latest activity info, and
 * answers gather and effect queries from that state. ReqGetBookSnatchInfo sends a request whose
 * reply, handled in _OnResponseGetDuoShuContryInfo, rebuilds the SnatchBookInfo, picks the current
 * task id and raises eventRspSnatchBook. Temple status arrives by push and is read back through
 * GetTempleStatus. Gather checks read the hero's byte attributes on every call rather than caching
 * them. SnatchBookInfo formats the time range, country list and activity name from the reply.
 */
using System;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Holds one reply's time strings and country names. The two derived strings stay empty until
    /// BuildFinalDesc and BuildActivityName are called, which _OnResponseGetDuoShuContryInfo does
    /// right after construction.
    /// </summary>
    public class SnatchBookInfo
    {
        private string m_ActivityName = string.Empty;
        private string m_finalDesc = string.Empty;

        public string activityName
        {
            get { return m_ActivityName; }
        }

        public string finalDesc
        {
            get { return m_finalDesc; }
        }

        public string startTime;
        public string endTime;
        public string[] countries;

        /// <summary>
        /// Raw id of the first country in the reply, set by BookSys after construction; the
        /// constructor leaves it 0.
        /// </summary>
        public int targetCountry;

        /// <summary>
        /// Stores the array by reference; countries may hold null slots past the count the server
        /// sent.
        /// </summary>
        public SnatchBookInfo(string s, string e, string[] c)
        {
            startTime = s;
            endTime = e;
            countries = c;
        }

        /// <summary>
        /// Produces start-end followed directly by the country list, with no separator between the
        /// end time and the first name. Example: start S, end E and names A, null, B give "S-EA,B".
        /// The first name is appended even if it is empty; later null or empty names are skipped.
        /// </summary>
        public void BuildFinalDesc()
        {

            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            sb.Append(startTime).Append("-").Append(endTime);
            if (countries != null)
            {
                if (countries.Length >= 1)
                {
                    sb.Append(countries[0]);
                }
                for (int i = 1; i < countries.Length; ++i)
                {
                    if (!string.IsNullOrEmpty(countries[i]))
                    {
                        sb.Append(",").Append(countries[i]);
                    }
                }               
            }
            m_finalDesc = sb.ToString();
        }


        /// <summary>
        /// Self takes precedence over ally. When neither flag is set, the name is the base title,
        /// with the first country name in parentheses if that name is non-empty.
        /// </summary>
        public void BuildActivityName(bool selfCountry, bool AliCountry)
        {
            if (selfCountry)
            {
                m_ActivityName = "守護護國寺";
            }
            else if (AliCountry)
            {
                m_ActivityName = "守護護國寺(盟國)";
            }
            else
            {
                // Covers a null array, an empty array and an empty first slot, so countries[0] is
                // only used when it exists and has text.
                if (countries == null || countries.Length <= 0 || string.IsNullOrEmpty(countries[0]))
                {
                    m_ActivityName = "打爆護國寺";

                }
                else
                {
                    m_ActivityName = string.Format("{0}({1})", "打爆護國寺", countries[0]);
                }
            }
        }
    };

    public class BookSys : CyteTia.Framework.IInitializeable, IBookSys
    {
        /// <summary>
        /// NPC numbers of the three gatherable objects. CanAddedToGatherList and
        /// GatherConditionTrue branch on them, and any other NPC number passes
        /// CanAddedToGatherList.
        /// </summary>
        public const int HOME_TEMPLE_GATHER_ID = 60028;
        public const int HOME_MONK_GATHER_ID   = 60029;
        public const int OTHER_TEMPLE_GATHER_ID = 60027;

        public const int SNATCH_BOOK_DAILY_ACTIVITY_ID = 6;
        /// <summary>
        /// Task ids that override the per-country id picked from the first country: 3007 when the
        /// hero's own country is listed, 3016 when an ally is.
        /// </summary>
        public const int SNATCH_ALLY_BOOK_TASK = 3016;
        public const int SNATCH_SELF_BOOK_TASK = 3007;

        /// <summary>
        /// Maps country id to temple status. It is filled only by the status push handler, keeps
        /// the last value per country and is never cleared here.
        /// </summary>
        System.Collections.Generic.Dictionary<int, int> m_TempleStatus = new System.Collections.Generic.Dictionary<int, int>();
        private SnatchBookInfo m_snatchBookInfo;

        public event OnSnatchBookInfoRsp eventRspSnatchBook;
        protected CyteTia.Framework.eServiceState m_eServiceState;
        /// <summary>
        /// Stays 0 until a country info reply arrives. It also stays 0 if the first country has no
        /// mapped task and no self or ally country is listed.
        /// </summary>
        private int m_snatchBookTaskId = 0;

        /// <summary>
        /// Takes the first five characters of each time string, so both must be at least five long
        /// or Substring throws. Returns empty before any reply.
        /// </summary>
        public string snatchBookTimeTips
        {
            get {  return m_snatchBookInfo == null  ? string.Empty :  string.Format("{0}-{1}", m_snatchBookInfo.startTime.Substring(0, 5), m_snatchBookInfo.endTime.Substring(0, 5));}
        }

        public int snatchBookTaskId
        {
            get { return m_snatchBookTaskId; }
        }

        public uint uiServiceLevel {  get; set; }
		/// <summary>
		/// Handlers are registered before the state is marked Initialized. UnInitialize marks
		/// Shutdown first and then removes the same four handlers.
		/// </summary>
		public void Initialize()
		{
			_RegisterMsgHandlers();
			m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }
        public void UnInitialize()
        {
			m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;
			_UnRegisterMsgHandlers();
        }
		public CyteTia.Framework.eServiceState GetServiceState()
		{
			return m_eServiceState;
        }

        /// <summary>
        /// The reply is handled later by _OnResponseGetDuoShuContryInfo, so GetBookSnatchInfo
        /// returns the older info, or null, until it arrives.
        /// </summary>
        public void ReqGetBookSnatchInfo()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_DUOSHU_COUNTRY_INFO, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Null before the first reply; each reply replaces the instance rather than updating it.
        /// </summary>
        public SnatchBookInfo GetBookSnatchInfo()
        {
            return m_snatchBookInfo;
        }

        /// <summary>
        /// Walks ids 3005 to the ally task id, skipping 3006, and only reads the one equal to the
        /// current task id. Ids outside this range always report not accepted.
        /// </summary>
        public SNATCH_BOOK_STATUS GetSnatchBookTaskStatus()
        {
            ITaskSystem taskSystem = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
            if (taskSystem == null) return SNATCH_BOOK_STATUS.SNATCH_BOOK_UPACCEPT;

            TaskData taskData = null;
            for(int taskId = 3005; taskId <= SNATCH_ALLY_BOOK_TASK; ++taskId)
            {
                if (taskId == 3006)
                    continue;

                if(taskId == snatchBookTaskId)
                {
                    taskSystem.GetTaskDataByID(taskId, out taskData);
                    if (taskData != null)
                        break;
                }
            }
            // A task that is present but has no finishes also counts as UPACCEPT; only FinishTimes
            // above zero yields FINISH.
            if (taskData == null) return SNATCH_BOOK_STATUS.SNATCH_BOOK_UPACCEPT;
            if (taskData.FinishTimes <= 0)
                return SNATCH_BOOK_STATUS.SNATCH_BOOK_UPACCEPT;
            else
                return SNATCH_BOOK_STATUS.SNATCH_BOOK_FINISH;
        }

        /// <summary>
        /// Returns null when the quality has no path for this type or no effect manager is
        /// registered. Otherwise the effect manager builds the effect from a description with root
        /// binding, world space and auto play.
        /// </summary>
        public EffectObject CreateBookEffect(SceneActor actor, int quality, PLAY_BOOK_ENUM type)
        {
            string path = GetEffectPathByBookQuality(quality, type);
            if (!string.IsNullOrEmpty(path))
            {
                EffectDesc effectDesc = new EffectDesc();
                effectDesc.m_EffectPrefabPath = path;
                effectDesc.m_eBindPos = eDummyPoint.DM_ROOT;

                effectDesc.m_bInWorldSpace = true;
                effectDesc.m_bManuallyDestroy = false;
                effectDesc.m_bAutoPlay = true;
                IEffectManager effectMgr = GameKernel.Get(EServiceType.EffectManager) as IEffectManager;
                if(effectMgr != null)
                {
                    return effectMgr.CreateEffect(effectDesc, null);
                }

            }
            return null;
        }

        public int GetTempleStatus(int countryId)
        {
            // On a missing key TryGetValue writes 0 into status, so an unknown country yields 0.
            // The preset value is returned only when the dictionary is null.
            int status = (int)net.ENMtoujingStatus.ENM_NPCTOUJING_NO;
            if(m_TempleStatus != null)
            {
                m_TempleStatus.TryGetValue(countryId, out status);            
            }
            return status;
        }
        #region other function 
        /// <summary>
        /// Reads the hero's BookHoldState byte on each call and treats any non-zero value as
        /// holding. A missing actor manager, hero or attribute set gives false.
        /// </summary>
        public bool IsHeroHasStolenBook()
        {
            bool bFlag = false;
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorMgr != null)
            {
                SceneActor actor = actorMgr.GetHero();
                if (actor != null && actor.Attribute != null)
                {
                    bFlag = actor.Attribute.GetByteAttribute((int)EntityAttributeEnum.BookHoldState) == 0 ? false : true;
                }
            }
            return bFlag;
        }

        /// <summary>
        /// Same as IsHeroHasStolenBook, but reads the SnatchedBook byte.
        /// </summary>
        public bool IsHeroHasSnatchedBook()
        {
            bool bFlag = false;
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorMgr != null)
            {
                SceneActor actor = actorMgr.GetHero();
                if (actor != null && actor.Attribute != null)
                {
                    bFlag = actor.Attribute.GetByteAttribute((int)EntityAttributeEnum.SnatchedBook) == 0 ? false : true;
                }
            }
            return bFlag;
        }


        /// <summary>
        /// Decides whether an NPC shows up for gathering. The monk always does, the home temple
        /// only while the hero holds either book, the other temple only while the hero holds no
        /// stolen book, and any other NPC always does.
        /// </summary>
        public bool CanAddedToGatherList(NPCActor actor)
        {
            if (actor == null) return false;

            if (actor.npcNO == HOME_MONK_GATHER_ID)
            {
                return true;
            }
            if (actor.npcNO == HOME_TEMPLE_GATHER_ID)
            {
                return IsHeroHasStolenBook() ? true : IsHeroHasSnatchedBook();
            }
            if (actor.npcNO == OTHER_TEMPLE_GATHER_ID)
            {
                return !IsHeroHasStolenBook();
            }
            return true;
        }

        /// <summary>
        /// Decides whether gathering may proceed: the monk needs a stolen book, the home temple
        /// either book, and the other temple no stolen book. Unlike CanAddedToGatherList, it
        /// returns false for every NPC, including unrecognised ones, when no scene manager is
        /// registered.
        /// </summary>
        public bool GatherConditionTrue(NPCActor actor)
        {
            if (actor == null)
                return false;

            ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            if (sceneMgr == null) return false;

            if (actor.npcNO == HOME_MONK_GATHER_ID)
            {
                return IsHeroHasStolenBook();
            }
            if (actor.npcNO == HOME_TEMPLE_GATHER_ID)
            {
                return IsHeroHasSnatchedBook() ? true : IsHeroHasStolenBook();
            }
            if (actor.npcNO == OTHER_TEMPLE_GATHER_ID)
            {
                return !IsHeroHasStolenBook();
            }
            return true;
        }
        #endregion
        #region handle server response function


        /// <summary>
        /// Any type other than snatched or stolen gives an empty path, which makes CreateBookEffect
        /// return null.
        /// </summary>
        private string GetEffectPathByBookQuality(int quality, PLAY_BOOK_ENUM type)
        {
            string path = string.Empty;
            if (type == PLAY_BOOK_ENUM.PLAY_SNATCHED_BOOK)
            {
                path = GetEffectPathBySnatchedBookQuality(quality);
            }
            else if (type == PLAY_BOOK_ENUM.PLAY_STOLEN_BOOK)
            {
                path = GetEffectPathByStolenBookQuality(quality);
            }
            return path;
        }

        /// <summary>
        /// Snatched books use qualities 1 to 3; any other value maps to an empty path.
        /// </summary>
        private string GetEffectPathBySnatchedBookQuality(int quality)
        {
            string path = string.Empty;
            switch(quality)
            {
                case 1:
                    path = "Resources/Effect/Common/H_jin_blue.prefab";
                    break;
                case 2:
                    path = "Resources/Effect/Common/H_jin_green.prefab";
                    break;
                case 3:
                    path = "Resources/Effect/Common/H_jin_purple.prefab";
                    break;
                default:
                    break;                    
            }
            return path;
        }

        /// <summary>
        /// Stolen books use qualities 1 to 5, listed out of numeric order; any other value maps to
        /// an empty path.
        /// </summary>
        private string GetEffectPathByStolenBookQuality(int quality)
        {
            string path = string.Empty;
            switch(quality)
            {
                case 1:
                    path = "Resources/Effect/Common/H_toujing_white.prefab";
                    break;
                case 5:
                    path = "Resources/Effect/Common/H_toujing_purple.prefab";
                    break;
                case 3:
                    path = "Resources/Effect/Common/H_toujing_yellow.prefab";
                    break;
                case 4:
                    path = "Resources/Effect/Common/H_toujing_green.prefab";
                    break;
                case 2:
                    path = "Resources/Effect/Common/H_toujing_blue.prefab";
                    break;
                default:
                    break;
            }
            return path;
        }

        /// <summary>
        /// Stores the pushed status under its country id, overwriting the previous one.
        /// TempleEffectController reads it through GetTempleStatus when a temple comes into sight.
        /// </summary>
        private void _OnResponseNPCStatusChange(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;

            byte tempStatus = msg.stBody.stCSNotifyToujingStatus.bToujingStatus;
            byte countryID = msg.stBody.stCSNotifyToujingStatus.bCountryID;

            // Recreates the map if it is null, so the write below has a dictionary to go into.
            if (m_TempleStatus == null)
            {
                m_TempleStatus = new Dictionary<int, int>();
            }

            m_TempleStatus[countryID] = tempStatus;
            
        }

        /// <summary>
        /// Closes the activity UI when the server reports the round is over, if that UI instance
        /// exists.
        /// </summary>
        protected void _OnRecvDuoShuOver(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            if (  null != SnatchBookUI.Instance)
                SnatchBookUI.Instance.CloseSnatchBookUI();
        }

        /// <summary>
        /// Opens the snatch UI only when GetUI returns nothing for the guide UI id.
        /// </summary>
        protected void _OnRecvDuoShuData(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;
            IUISys sys = GameKernel.Get(EServiceType.UISys) as IUISys;
            UnityEngine.GameObject go = sys.GetUI(UIID.UIID_SnatchBookGuideUI);
            if (go == null)
                SnatchBookUI.ShowSnarchBookUI();
        }

        /// <summary>
        /// Builds the new SnatchBookInfo from the reply. For each country actually sent, it records
        /// whether that country is the hero's own or an ally and maps it to a display name. The
        /// first country also sets the per-country task id.
        /// </summary>
        private void _OnResponseGetDuoShuContryInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError) return;

            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);      
            net.ENMCountryID selfCountry = net.ENMCountryID.ENM_CID_INVALID;
            if (actorMgr != null && actorMgr.GetHero() != null)
            {
                selfCountry = actorMgr.GetHero().GetCountryId();
            }
            bool bflag = false;
            bool bAllyFlag = false;
            var arrCountry = msg.stBody.stResGetDuoShuCountryInfo.astCountryID;
            // Sized to the full array rather than the count sent, so slots past bCountryNum remain
            // null and BuildFinalDesc skips them.
            string[] countryNames = new string[arrCountry.Length];
            // Min keeps the loop inside the array when the count sent is larger than the array.
            for (int i = 0; i < UnityEngine.Mathf.Min(msg.stBody.stResGetDuoShuCountryInfo.bCountryNum, arrCountry.Length); ++i)
            {
                if ((int)selfCountry == arrCountry[i])
                {
                    bflag = true;
                }
                CountryRelation countryRel = (GameKernel.Get<ICountrySys>(EServiceType.CountrySys)).GetCountryRelation();
                eCountryRelationType countryRelType = countryRel.GetCountryRelation(selfCountry, (net.ENMCountryID)arrCountry[i]);
                if (countryRelType == eCountryRelationType.Ally)
                {
                    bAllyFlag = true;
                }
                if(i == 0)
                {
                    GetSnatchBookTaskId((net.ENMCountryID)arrCountry[i]);
                }
                countryNames[i] = CountrySys.GetCountryNameByID((net.ENMCountryID)arrCountry[i]);
            }

            string startTime = StringUtility.UTF8BytesToString(ref msg.stBody.stResGetDuoShuCountryInfo.szStartTime);
            string endTime = StringUtility.UTF8BytesToString(ref msg.stBody.stResGetDuoShuCountryInfo.szEndTime);
            m_snatchBookInfo = new SnatchBookInfo(startTime, endTime, countryNames);
            m_snatchBookInfo.targetCountry = arrCountry[0];
            m_snatchBookInfo.BuildFinalDesc();
            m_snatchBookInfo.BuildActivityName(bflag, bAllyFlag);
            // Order matters: the ally id is assigned last, so with both flags set the task id is
            // 3016. Example: first country ENM_CID_2 sets 3008; if the hero's country is also
            // listed it becomes 3007; if any listed country is an ally it becomes 3016.
            if (bflag)
            {
                m_snatchBookTaskId = SNATCH_SELF_BOOK_TASK;               
            }
            if(bAllyFlag)
            {
                m_snatchBookTaskId = SNATCH_ALLY_BOOK_TASK;
            }
            // Subscribers are notified only after the info and task id are updated, so they can
            // read both.
            if(eventRspSnatchBook != null)
            {
                eventRspSnatchBook();
            }
        }

        /// <summary>
        /// Maps five country ids to their task ids; any other country resets the id to 0.
        /// </summary>
        private void GetSnatchBookTaskId(net.ENMCountryID country)
        {
            int taskId = 0;
            switch(country)
            {
                case net.ENMCountryID.ENM_CID_1:
                    taskId = 3005;
                    break;
                case net.ENMCountryID.ENM_CID_2:
                    taskId = 3008;
                    break;
                case net.ENMCountryID.ENM_CID_3:
                    taskId = 3011;
                    break;
                case net.ENMCountryID.ENM_CID_4:
                    taskId = 3009;
                    break;
                case net.ENMCountryID.ENM_CID_5:
                    taskId = 3010;
                    break;
                default:
                    break;
            }
            m_snatchBookTaskId = taskId;
        }
        #endregion
        /// <summary>
        /// All four handlers use the game server connection. The temple status command is also
        /// registered separately by TempleEffectComponent while a temple is in sight.
        /// </summary>
        private void _RegisterMsgHandlers()
        {          
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_COUNTRY_NOTIFY_TOUJING_STATUS, _OnResponseNPCStatusChange, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_GET_DUOSHU_COUNTRY_INFO, _OnResponseGetDuoShuContryInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_DUOSHU_DATA, _OnRecvDuoShuData, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_DUOSHU_OVER, _OnRecvDuoShuOver, eYlmConnectorType.GameSvr);   
        }

        private void _UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_RES_GET_DUOSHU_COUNTRY_INFO, _OnResponseGetDuoShuContryInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_COUNTRY_NOTIFY_TOUJING_STATUS, _OnResponseNPCStatusChange, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_DUOSHU_DATA, _OnRecvDuoShuData, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)net.EnmCmdID.CS_NOTIFY_DUOSHU_OVER, _OnRecvDuoShuOver, eYlmConnectorType.GameSvr);   
        }
    }
}
