/*
 * Keeps the client-side state of the family's daily activities and relays server replies about
 * them to UI listeners. Init builds one FamilyActBase per activity ID, registers seven network
 * handlers and loads two bin tables: manor entry positions and building-level requirements. UnInit
 * calls UnInit on every activity and unregisters the same handlers. Each handler first drops the
 * packet unless its result is NoError. It then looks up the activity by the ID in the message
 * body, writes the new fields onto it, and raises its event so listeners read the updated
 * activity. The state notification can also open prompts whose callbacks switch panels, enter the
 * manor or share an invite.
 */
using UnityEngine;
using System.Collections.Generic;
using tsf4g_tdr_csharp;
using bralevan;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class FamilyActManager
    {
        /// <summary>
        /// Signature for open-time replies: the activity, the server's operation result, the
        /// auto-open state, and the start hour and minute taken straight from the reply.
        /// </summary>
        public delegate void FamilyActTimeChangeEvent(enmFamilyActID id, ENMOpFamilyActResult result, EnmFamilyActOpenStat openStat, byte hour, byte minute);
        event FamilyActTimeChangeEvent m_eventOnFamilyActTimeChange;

        /// <summary>
        /// Subscribers are stored on the private backing event, which the handlers below null-check
        /// before invoking.
        /// </summary>
        public event FamilyActTimeChangeEvent eventOnFamilyActTimeChange
        {
            add { m_eventOnFamilyActTimeChange += value; }
            remove { m_eventOnFamilyActTimeChange -= value; }
        }

        event System.Action<enmFamilyActID, ENMOpFamilyActResult, EnmColorQuality> m_eventOnFamilyActQualityChange;

        public event System.Action<enmFamilyActID, ENMOpFamilyActResult, EnmColorQuality> eventOnFamilyActQualityChange
        {
            add { m_eventOnFamilyActQualityChange += value; }
            remove { m_eventOnFamilyActQualityChange -= value; }
        }
        event System.Action<enmFamilyActID, EnmFamilyActAwardStat> m_eventOnFamilyActAwardChange;

        public event System.Action<enmFamilyActID, EnmFamilyActAwardStat> eventOnFamilyActAwardChange
        {
            add { m_eventOnFamilyActAwardChange += value; }
            remove { m_eventOnFamilyActAwardChange -= value; }
        }

        event System.Action<enmFamilyActID, ENMFamilyActState> m_eventOnFamilyActStatChange;

        public event System.Action<enmFamilyActID, ENMFamilyActState> eventOnFamilyActStatChange
        {
            add { m_eventOnFamilyActStatChange += value; }
            remove { m_eventOnFamilyActStatChange -= value; }
        }

        event System.Action<enmFamilyActID, bool> m_eventOnFamilyActSelfFinishStatChange;

        public event System.Action<enmFamilyActID, bool> eventOnFamilyActSelfFinishStatChange
        {
            add { m_eventOnFamilyActSelfFinishStatChange += value; }
            remove { m_eventOnFamilyActSelfFinishStatChange -= value; }
        }

        /// <summary>
        /// Raised with no arguments once a full info reply has been applied to every known
        /// activity, so listeners read the new state through familyActInfo and GetActByID.
        /// </summary>
        event System.Action m_onResFamilyActInfo;

        public event System.Action onResFamilyActInfo
        {
            add { m_onResFamilyActInfo += value; }
            remove { m_onResFamilyActInfo -= value; }
        }

        /// <summary>
        /// Holds the most recent full info reply; it stays null until the first
        /// CS_RES_FAMILY_ACT_INFO arrives with NoError.
        /// </summary>
        CSResFamilyActInfo m_familyActInfo;
        public CSResFamilyActInfo familyActInfo
        {
            get
            {
                return m_familyActInfo;
            }
        }

        /// <summary>
        /// Activities keyed by the integer value of enmFamilyActID; filled once in Init and looked
        /// up by every handler through GetActByID.
        /// </summary>
        Dictionary<int, FamilyActBase> m_dicFamilyActDic = new Dictionary<int, FamilyActBase>();
        /// <summary>
        /// Keyed by the position ID read from the bin file, which GetManorEnterPos matches against
        /// the integer value of ENMEnterFamilyManorType.
        /// </summary>
        Dictionary<int, ManorEnterPos> m_dicManorEnterPos = new Dictionary<int, ManorEnterPos>();
        /// <summary>
        /// Keyed by activity ID. An activity with no entry here has no building requirement in
        /// CanOpenActJudgeByBuildingLevel.
        /// </summary>
        Dictionary<int, NeedBuildingLevel> m_dicNeedBuildingLevel = new Dictionary<int, NeedBuildingLevel>();

        /// <summary>
        /// Returns a new list on every call, so callers may change it without touching the
        /// dictionary. Its order follows dictionary enumeration, not activity ID.
        /// </summary>
        public List<FamilyActBase> familyActList
        {
            get
            {
                return new List<FamilyActBase>(m_dicFamilyActDic.Values);
            }
        }

        /// <summary>
        /// Call only once per manager: Dictionary.Add throws on the repeated keys of a second call,
        /// and UnInit does not empty the dictionary. Each activity runs its own Init before it is
        /// stored, and handlers are registered before the bin tables are requested.
        /// </summary>
        public void Init()
        {
            FamilyTaoNiAct taoNi = new FamilyTaoNiAct();
            taoNi.Init();
            m_dicFamilyActDic.Add((int)enmFamilyActID.TaoNi, taoNi);

            FamilyTengSheAct tengshe = new FamilyTengSheAct();
            tengshe.Init();
            m_dicFamilyActDic.Add((int)enmFamilyActID.TengShe, tengshe);

            FamilyShuoGuoAct shuoGuo = new FamilyShuoGuoAct();
            shuoGuo.Init();
            // The ZhongZhi ID is served by the ShuoGuo activity class; _HasOpenActRight uses the
            // same pairing with OPEN_SHUOGUO.
            m_dicFamilyActDic.Add((int)enmFamilyActID.ZhongZhi, shuoGuo);

            FamilyQunYingAct qunYing = new FamilyQunYingAct();
            qunYing.Init();
            m_dicFamilyActDic.Add((int)enmFamilyActID.QunYing, qunYing);

            FamilyYangMaAct yangMa = new FamilyYangMaAct();
            yangMa.Init();
            m_dicFamilyActDic.Add((int)enmFamilyActID.YangMa, yangMa);

            FamilyElephantAct elephant = new FamilyElephantAct();
            elephant.Init();
            m_dicFamilyActDic.Add((int)enmFamilyActID.Elephant, elephant);

            _RegisterMsgHandlers();

            _LoadBin();
        }

        /// <summary>
        /// Both tables arrive through the callbacks below, which are the only writers of the two
        /// lookup dictionaries.
        /// </summary>
        void _LoadBin()
        {
            BinFileLoader.LoadBinFileData<ManorEnterPos>("BinFile/family/c_manor_enter_pos.bytes", _OnManorPosBinLoaded);

            BinFileLoader.LoadBinFileData<NeedBuildingLevel>("BinFile/family/c_act_need_building_level.bytes", _OnNeedBuildingLevelBinLoaded);
        }

        /// <summary>
        /// On a load error the message is logged and the dictionary stays empty, so
        /// GetManorEnterPos returns null for every type. Items that are not ManorEnterPos are
        /// skipped, and a repeated bPosID makes Add throw.
        /// </summary>
        void _OnManorPosBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null) //错误
            {
                Debug.Error(error);
                return;
            }

            int iLoadedBinData = listLoadedBinData.Count;
            for (int i = 0; i < iLoadedBinData; ++i)
            {
                ManorEnterPos manorEnterPos = listLoadedBinData[i] as ManorEnterPos;
                if (manorEnterPos != null)
                {
                    m_dicManorEnterPos.Add(manorEnterPos.bPosID, manorEnterPos);
                }
            }
        }

        /// <summary>
        /// Same pattern as the position table. After an error every activity counts as having no
        /// building requirement, because the dictionary stays empty.
        /// </summary>
        void _OnNeedBuildingLevelBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null) //错误
            {
                Debug.Error(error);
                return;
            }

            int iLoadedBinData = listLoadedBinData.Count;
            for (int i = 0; i < iLoadedBinData; ++i)
            {
                NeedBuildingLevel needL = listLoadedBinData[i] as NeedBuildingLevel;
                if (needL != null)
                {
                    m_dicNeedBuildingLevel.Add(needL.iActID, needL);
                }
            }
        }
        
        /// <summary>
        /// Activities are torn down before handlers are removed. The dictionaries keep their
        /// contents, so familyActList and GetActByID still return the old objects afterwards.
        /// </summary>
        public void UnInit()
        {
            var it = m_dicFamilyActDic.GetEnumerator();
            while (it.MoveNext())
            {
                FamilyActBase activity = it.Current.Value;
                activity.UnInit();
            }

            _UnRegisterMsgHandlers();
        }

        /// <summary>
        /// Resets each activity's data through ClearData while leaving the network handlers
        /// registered and the bin tables loaded.
        /// </summary>
        public void Clear()
        {
            var it = m_dicFamilyActDic.GetEnumerator();
            while (it.MoveNext())
            {
                FamilyActBase activity = it.Current.Value;
                activity.ClearData();
            }
        }

        /// <summary>
        /// Returns null for any ID that Init did not register; every handler checks for this before
        /// writing to the activity.
        /// </summary>
        public FamilyActBase GetActByID(enmFamilyActID id)
        {
            FamilyActBase activity;
            if (m_dicFamilyActDic.TryGetValue((int)id, out activity))
            {
                return activity;
            }
            return null;
        }
        
        /// <summary>
        /// 通过传送位置枚举找到该位置的配置
        /// </summary>
        public ManorEnterPos GetManorEnterPos(ENMEnterFamilyManorType type)
        {
            ManorEnterPos pos;
            if (m_dicManorEnterPos.TryGetValue((int)type, out pos))
            {
                return pos;
            }
            return null;
        }
        
        /// <summary>
        ///  根据 不同遗迹对 建筑等级的 需求 判断是否可以申请开启
        /// </summary>
        public bool CanOpenActJudgeByBuildingLevel(enmFamilyActID id, EnmColorQuality color, out int buildingType, out int needLevel)
        {
            bool ret = false;
            buildingType = 0;
            needLevel = 0;
            if (color > EnmColorQuality.ENM_Color_None)
            {
                NeedBuildingLevel needLeval;
                if (m_dicNeedBuildingLevel.TryGetValue((int)id, out needLeval))
                {
                    IFamilySys family = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                    if (family != null)
                    {
                        int level = family.GetFamilyBuildingMgr().GetFamilyBuildingLevel(needLeval.iNeedBuildingType);

                        needLevel = needLeval.abNeedLevel[(int)color - 1];

                        // Equal levels pass: a building at exactly needLevel allows opening.
                        ret = level >= needLevel;

                        buildingType = needLeval.iNeedBuildingType;
                    }

                }
                else
                {
                    ret = true;
                }
            }

            return ret;
        }

        /// <summary>
        /// 是否显示家族活动菜单栏小红点
        /// </summary>
        public bool NeedShowFamilyActRedPoint()
        {
            return false;
        }

        /// <summary>
        /// Maps each of the six activity IDs to its own family right. Any other ID, or a missing
        /// family service, gives false.
        /// </summary>
        private bool _HasOpenActRight(enmFamilyActID id)
        {
            bool ret = false;
            var family = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (family != null)
            {
                switch (id)
                {
                    case enmFamilyActID.QunYing:
                        ret = family.IfHasRight(ENMFamilyRight.OPEN_QUNYING);
                        break;
                    case enmFamilyActID.YangMa:
                        ret = family.IfHasRight(ENMFamilyRight.OPEN_YANGMA);
                        break;
                    case enmFamilyActID.ZhongZhi:
                        ret = family.IfHasRight(ENMFamilyRight.OPEN_SHUOGUO);
                        break;
                    case enmFamilyActID.TengShe:
                        ret = family.IfHasRight(ENMFamilyRight.OPEN_TENGSHE);
                        break;
                    case enmFamilyActID.TaoNi:
                        ret = family.IfHasRight(ENMFamilyRight.OPEN_TAONI);
                        break;
                    case enmFamilyActID.Elephant:
                        ret = family.IfHasRight(ENMFamilyRight.ELEPHANT_RIGHT);
                        break;
                }
            }
            return ret;
        }

        #region NetWorkMsg

        /// <summary>
        /// Each command ID is bound to an instance method group. _UnRegisterMsgHandlers passes the
        /// same groups, which compare equal as delegates, so every pair must be edited together.
        /// </summary>
        void _RegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_RES_OPEN_AUTO_START_FAMILY_ACT, _OnResOpenAutoStartFamilyAct);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_RES_MODIFY_FAMILY_ACT_QUALITY, _OnResModifyFamilyActQuality);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_RES_CLOSE_AUTO_START_FAMILY_ACT, _OnResCloseAutoStartFamilyAct);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_RES_FAMILY_ACT_INFO, _OnResFamilyActInfo);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_FAMILY_ACT_STATE, _OnNotifyFamilyActState);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_FAMILY_ACT_AWARD_STATE, _OnNotifyFamilyActAwardState);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PLAYER_FAMILY_ACT_FINISH_STATE, _OnNotifyPlayerFamilyActFinishState);
        }


        void _UnRegisterMsgHandlers()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_RES_OPEN_AUTO_START_FAMILY_ACT, _OnResOpenAutoStartFamilyAct);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_RES_MODIFY_FAMILY_ACT_QUALITY, _OnResModifyFamilyActQuality);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_RES_CLOSE_AUTO_START_FAMILY_ACT, _OnResCloseAutoStartFamilyAct);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_RES_FAMILY_ACT_INFO, _OnResFamilyActInfo);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_FAMILY_ACT_STATE, _OnNotifyFamilyActState);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_FAMILY_ACT_AWARD_STATE, _OnNotifyFamilyActAwardState);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((ushort)EnmCmdID.CS_NOTIFY_PLAYER_FAMILY_ACT_FINISH_STATE, _OnNotifyPlayerFamilyActFinishState);
        }

        /// <summary>
        /// Reads the activity's next-day open time and sets its hour, minute and auto-open flag
        /// from the reply. The time-change event fires even when the activity ID is unknown,
        /// carrying the raw reply values.
        /// </summary>
        void _OnResOpenAutoStartFamilyAct(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            var resOpenAct = msg.stBody.stCSResOpenAutoStartFamilyAct;
            FamilyActBase actBase = GetActByID((enmFamilyActID)resOpenAct.iActID);
            if (actBase != null)
            {
                var tomorrowOpenTime = actBase.tomorrowOpenTime;
                tomorrowOpenTime.btHour = resOpenAct.bStartHour;
                tomorrowOpenTime.btMinute = resOpenAct.bStartMin;
                // Auto-open is true only when the reply state equals ENM_FAMILY_ACT_AUTO_OPEN;
                // every other byte value counts as not open.
                tomorrowOpenTime.bAutoOpen = resOpenAct.bAutoStartState == (byte)EnmFamilyActOpenStat.ENM_FAMILY_ACT_AUTO_OPEN;
            }
            if (m_eventOnFamilyActTimeChange != null)
            {
                m_eventOnFamilyActTimeChange((enmFamilyActID)resOpenAct.iActID, (ENMOpFamilyActResult)resOpenAct.bResult, (EnmFamilyActOpenStat)resOpenAct.bAutoStartState, resOpenAct.bStartHour, resOpenAct.bStartMin);
            }
        }

        /// <summary>
        /// The color is stored only on a known activity, but the quality event always fires with
        /// the reply's quality, whatever bResult says.
        /// </summary>
        void _OnResModifyFamilyActQuality(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            var resQua = msg.stBody.stCSResModifyFamilyActQuality;
            FamilyActBase actBase = GetActByID((enmFamilyActID)resQua.iActID);
            if (actBase != null)
            {
                actBase.color = (EnmColorQuality)resQua.bQuality;
            }
            if (m_eventOnFamilyActQualityChange != null)
            {
                m_eventOnFamilyActQualityChange((enmFamilyActID)resQua.iActID, (ENMOpFamilyActResult)resQua.bResult, (EnmColorQuality)resQua.bQuality);
            }
        }

        /// <summary>
        /// Unlike the open reply, the event fires only for a known activity. Auto-open is set from
        /// the result code, so a result of 0 turns it off.
        /// </summary>
        void _OnResCloseAutoStartFamilyAct(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            var resCloseAct = msg.stBody.stCSResCloseAutoStartFamilyAct;
            FamilyActBase actBase = GetActByID((enmFamilyActID)resCloseAct.iActID);
            if (actBase != null)
            {
                // The open state passed to the event below is derived from this flag. For example,
                // a bResult of 0 sends ENM_FAMILY_ACT_AUTO_NOT_OPEN.
                actBase.tomorrowOpenTime.bAutoOpen = resCloseAct.bResult != 0;
                actBase.tomorrowOpenTime.btHour = resCloseAct.bStartHour;
                actBase.tomorrowOpenTime.btMinute = resCloseAct.bStartMin;

                if (m_eventOnFamilyActTimeChange != null)
                {
                    m_eventOnFamilyActTimeChange((enmFamilyActID)resCloseAct.iActID, (ENMOpFamilyActResult)resCloseAct.bResult, !actBase.tomorrowOpenTime.bAutoOpen
                        ? EnmFamilyActOpenStat.ENM_FAMILY_ACT_AUTO_NOT_OPEN : EnmFamilyActOpenStat.ENM_FAMILY_ACT_AUTO_OPEN,
                        resCloseAct.bStartHour, resCloseAct.bStartMin);
                }
            }
        }
        
        /// <summary>
        /// Applies the full snapshot in three passes: open times, color and state; then each
        /// activity's own finish flag; then the TaoNi accept flag. Listeners are notified only
        /// after all three passes. No per-activity events fire here.
        /// </summary>
        void _OnResFamilyActInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var resInfo = msg.stBody.stCSResFamilyActInfo;
            m_familyActInfo = resInfo;
            // Both loops read iActCnt entries, so the reply must carry at least that many items in
            // astFamilyActBaseData and in astFamilyActCountInfo. Entries with unknown IDs are
            // skipped.
            for (int i = 0; i < resInfo.iActCnt; ++i)
            {
                FamilyActBaseData baseInfo = resInfo.astFamilyActBaseData[i];
                FamilyActBase actBase = GetActByID((enmFamilyActID)baseInfo.iActID);
                if (actBase != null)
                {
                    // Today's and tomorrow's schedules come from separate Cur and Next fields.
                    // Each auto-open flag is true only for ENM_FAMILY_ACT_AUTO_OPEN.
                    actBase.todayOpenTime.bAutoOpen = baseInfo.bCurAutoStartState == (byte)EnmFamilyActOpenStat.ENM_FAMILY_ACT_AUTO_OPEN;
                    actBase.todayOpenTime.btHour = baseInfo.bCurStartHour;
                    actBase.todayOpenTime.btMinute = baseInfo.bCurStartMin;

                    actBase.tomorrowOpenTime.bAutoOpen = baseInfo.bNextAutoStartState == (byte)EnmFamilyActOpenStat.ENM_FAMILY_ACT_AUTO_OPEN;
                    actBase.tomorrowOpenTime.btHour = baseInfo.bNextStartHour;
                    actBase.tomorrowOpenTime.btMinute = baseInfo.bNextStartMin;

                    actBase.color = (EnmColorQuality)baseInfo.bQuality;
                    actBase.actStat = (enmFamilyActStat)baseInfo.bActState;
                }
            }
            for (int i = 0; i < resInfo.iActCnt; ++i)
            {
                FamilyActCountInfo countInfo = resInfo.astFamilyActCountInfo[i];
                FamilyActBase actBase = GetActByID((enmFamilyActID)countInfo.bActID);
                if (actBase != null)
                {
                    // Any nonzero count marks the activity finished for this player. Example: bCnt
                    // 3 gives true, and 0 gives false.
                    actBase.selfFinish = countInfo.bCnt != 0;
                }
            }

            FamilyTaoNiAct taoNi = GetActByID(enmFamilyActID.TaoNi) as FamilyTaoNiAct;
            if (taoNi != null)
            {
                // Only the byte value 1 allows accepting the task; every other value clears the
                // flag.
                taoNi.ifCanAcceptTask = resInfo.bCanAcceptTaoNiTask == 1;
            }
            
            if (m_onResFamilyActInfo != null)
            {
                m_onResFamilyActInfo();
            }
        }

        /// <summary>
        /// Sets the award state on a known activity; the award event fires for any ID with the raw
        /// state byte cast to EnmFamilyActAwardStat.
        /// </summary>
        void _OnNotifyFamilyActAwardState(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var ntf = msg.stBody.stCSNotifyFamilyActAwardState;
            FamilyActBase actBase = GetActByID((enmFamilyActID)ntf.iActID);
            if (actBase != null)
            {
                actBase.awardStat = (EnmFamilyActAwardStat)ntf.bAwardState;
            }

            if (m_eventOnFamilyActAwardChange != null)
            {
                m_eventOnFamilyActAwardChange((enmFamilyActID)ntf.iActID, (EnmFamilyActAwardStat)ntf.bAwardState);
            }
        }

        /// <summary>
        /// Unlike the full info reply, this raises the finish event only for a known activity whose
        /// flag actually changes. Example: selfFinish false and bCnt 2 sets it to true and fires
        /// once. A later notice with bCnt 1 leaves the flag true and fires nothing.
        /// </summary>
        void _OnNotifyPlayerFamilyActFinishState(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            var ntf = msg.stBody.stCSNotifyPlayerFamilyActFinishState;
            for (int i = 0; i < ntf.iActCnt; ++i)
            {
                FamilyActCountInfo countInfo = ntf.astFamilyActCountInfo[i];
                FamilyActBase actBase = GetActByID((enmFamilyActID)countInfo.bActID);
                if (actBase != null)
                {
                    bool stat = countInfo.bCnt != 0;
                    if (stat != actBase.selfFinish)
                    {
                        actBase.selfFinish = stat;

                        if (m_eventOnFamilyActSelfFinishStatChange != null)
                        {
                            m_eventOnFamilyActSelfFinishStatChange((enmFamilyActID)countInfo.bActID, stat);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// The state is stored first, so the branches below and the final event both see the new
        /// value. The state event fires for any ID and casts the same byte to ENMFamilyActState, a
        /// different enum from the one stored on the activity.
        /// </summary>
        void _OnNotifyFamilyActState(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            var ntf = msg.stBody.stCSNotifyFamilyActState;
            FamilyActBase actBase = GetActByID((enmFamilyActID)ntf.iActID);
            if (actBase != null)
            {
                actBase.actStat = (enmFamilyActStat)ntf.bActState;
                
                IFamilySys family = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                IUISys ui = GameKernel.Get<IUISys>(EServiceType.UISys);
                var snssys = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
                
                // When an activity starts: TaoNi re-enables task acceptance and asks whether to
                // open the family panel. TengShe asks to enter unless the current dungeon ID is 4.
                // TengShe and QunYing also offer the family master an invite when the social
                // account is bound.
                if (actBase.actStat == enmFamilyActStat.InAct)//开始
                {
                    switch ((enmFamilyActID)ntf.iActID)
                    {
                        case enmFamilyActID.TaoNi:
                            FamilyTaoNiAct taoniAct = actBase as FamilyTaoNiAct;
                            if (taoniAct != null)
                            {
                                taoniAct.ifCanAcceptTask = true;
                            }

                            ui.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_FAMILY_TAONI_NPC_ACCEPT_TASK,
                                false, _SeeTaoNiUICallback, null);
                            break;
                        case enmFamilyActID.TengShe:
                            IDungeonManager dungeonManager = GameKernel.Get<DungeonManager>(EServiceType.DungeonManager);
                            if (dungeonManager.GetDungeonID() != 4)
                            {
                                ui.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_TENGSHE_ENTER_ACT,
                                    false, _EnterTengSheCallback, null);
                            }
                            // Both conditions must hold: the hero is the family master and the
                            // social service reports isBound.
                            if (family.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER && snssys.isBound)
                            {
                                ui.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "召喚家族兄弟一起做任務",
                                    false, NotifyTengSheCallback, null);
                            }
                            break;
                        case enmFamilyActID.QunYing:
                            if (family.GetHeroOfficialPos() == ENMFamilyOfficialPosition.ENM_FAMILY_POS_MASTER && snssys.isBound)
                            {
                                ui.NotifyMessage(ENMMessageBoxType.OK_CANCEL, "召喚家族兄弟一起做任務",
                                    false, NotifyQunYingCallback, null);
                            }
                            break;
                    }
                }
                else if (actBase.actStat == enmFamilyActStat.Finished)//结束
                {
                    switch ((enmFamilyActID)ntf.iActID)
                    {
                        case enmFamilyActID.TengShe:
                            // Ending TengShe closes the kill-progress window. Other activities
                            // need nothing on finish.
                            KillMonsterProgressUI.CloseUI();
                            break;
                        default:
                            break;
                    }
                }
                else if (actBase.actStat == enmFamilyActStat.NotOpen)//等待
                {
                    // Returning to the waiting state clears the player's finish flag without
                    // raising the finish event.
                    actBase.selfFinish = false;
                }
            }

            if (m_eventOnFamilyActStatChange != null)
            {
                m_eventOnFamilyActStatChange((enmFamilyActID)ntf.iActID, (ENMFamilyActState)ntf.bActState);
            }
        }

        /// <summary>
        /// Confirm callback of the TaoNi prompt. An existing family main UI switches at once;
        /// otherwise the UI is requested with _OnChangeToTaoNiPanel as its load callback, so the
        /// switch happens once the object arrives.
        /// </summary>
        void _SeeTaoNiUICallback(object t)
        {
            var ui = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            if (ui != null)
            {
                var go = ui.GetUI(UIID.UIID_FamilyMainUI);
                if (go != null)
                {
                    _OnChangeToTaoNiPanel(null, go);
                }
                else
                {
                    ui.ReqLoadUI(UIID.UIID_FamilyMainUI, null, null, UILayer.UILayer_Illegal, _OnChangeToTaoNiPanel);
                }
            }
        }

        /// <summary>
        /// The parameter is ignored. Turning the activity toggle on selects the activity page of
        /// the family main UI, and a missing component or toggle leaves the UI unchanged.
        /// </summary>
        void _OnChangeToTaoNiPanel(object para, GameObject go)
        {
            var ui = go.GetComponent<FamilyMainUI>();
            if (ui != null)
            {
                if (ui.FamilyActToggle != null)
                {
                    ui.FamilyActToggle.isOn = true;
                }
            }
        }

        /// <summary>
        /// Confirm callback of the TengShe prompt. It enters the manor using the TengShe value of
        /// the same enum that keys GetManorEnterPos, narrowed to sbyte as EnterFamilyManor takes
        /// it.
        /// </summary>
        void _EnterTengSheCallback(object para)
        {
            IFamilySys family = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (family != null)
            {
                FamilyBuildingMgr fManager = family.GetFamilyBuildingMgr();
                if (fManager != null)
                {
                    fManager.EnterFamilyManor((sbyte)ENMEnterFamilyManorType.ENM_Enter_Family_Manor_TengShe);
                }
            }
        }

        /// <summary>
        /// Confirm callback of the master's TengShe invite. It fetches the localized title and body
        /// and shares them as an Invite message through the social service.
        /// </summary>
        void NotifyTengSheCallback(object para)
        {
            var getText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            var snssys = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
            // 家族藤蛇
            string strTitle = getText.GetGameText(ENMGameTextID.TEXTID_FAMILY_TENGSHE_TITLE);
            string strDesc = getText.GetGameText(ENMGameTextID.TEXTID_FAMILY_TENGSHE_MSG);
            snssys.ShareMsg(strTitle, strDesc, EShareMsgType.Invite, true);
        }

        /// <summary>
        /// Same as the TengShe invite but with the QunYing title and body texts.
        /// </summary>
        void NotifyQunYingCallback(object para)
        {
            var getText = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            var snssys = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
            // 家族群雄
            string strTitle = getText.GetGameText(ENMGameTextID.TEXTID_FAMILY_QUNYING_TITLE);
            string strDesc = getText.GetGameText(ENMGameTextID.TEXTID_FAMILY_QUNYING_MSG);
            snssys.ShareMsg(strTitle, strDesc, EShareMsgType.Invite, true);
        }

        #endregion
    }

}
