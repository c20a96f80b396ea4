/*
 * Tracks the client side of the chicken-feather-letter activity: the exchange counters, a
 * submitted flag, the letter color and a timed state. Four GameSvr message handlers keep this
 * state up to date, and Init registers them while UnInit removes them. A click on the stall NPC's
 * talk item goes to OnNpcItemClicked, which checks the bag and calls RequestChangeJimao, and that
 * method hands the request to the change-prize service. The server's reply lands in
 * _OnResChangeJimao, which updates the counters and raises eventOnJiMaoTimesChange. The NPC hint
 * bubble reads the same counters, and finishing task JIMAO_TASK_ID clears the submitted flag.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using System.Collections.Generic;
using System;

namespace CyteTia
{
    /// <summary>
    /// 雞毛信系統
    /// </summary>
    public class ChickenFeatherLetter
    {
        // 雞毛信任務ID
        public const int JIMAO_TASK_ID = 3002;
        /// <summary>
        /// 果摊NPC的NO
        /// </summary>
        public const uint GOUWA_NPC_NO = 50106;
        /// <summary>
        /// 换雞毛冷卻時間
        /// </summary>
        private const float CHANGE_LETTER_INTERVAL = 1f;

        // 雞毛信道具ID
        private const uint ITEMID_JI_MAO_LING_JIAN = 110039;
        /// <summary>
        /// Letter item IDs; holding at least one of any of them counts as having a letter to
        /// submit, as checked in OnNpcItemClicked.
        /// </summary>
        private uint[] ITEMID_JI_MAO_XIN_ARRAY = { 110033, 110871, 110872, 110873, 110874 };

        // 雞毛信效果路径
        private const string WHITE_JIMAO_EFFECT_PATH = "Resources/Effect/Common/H_xin_white.prefab";
        private const string BLUE_JIMAO_EFFECT_PATH = "Resources/Effect/Common/H_xin_blue.prefab";
        private const string YELLOW_JIMAO_EFFECT_PATH = "Resources/Effect/Common/H_xin_yellow.prefab";
        private const string GREEN_JIMAO_EFFECT_PATH = "Resources/Effect/Common/H_xin_green.prefab";
        private const string PURPLE_JIMAO_EFFECT_PATH = "Resources/Effect/Common/H_xin_purple.prefab";

        /// <summary>
        /// Maps a wire color to its effect prefab path. Init fills it and UnInit empties it, so
        /// CreateJimaoEffect only finds a path between those two calls.
        /// </summary>
        private Dictionary<net.ENMJiMaoColor, string> m_dicJimaoEffectPath = new Dictionary<net.ENMJiMaoColor, string>();

        // 当前雞毛信换金次数
        private int m_iCurChangeTimes;
        /// <summary>
        /// Stays zero until a CS_CMD_NOTIFY_CHANGE_JIMAO_TIMES notice arrives, so until then the stall hint shows a remaining
        /// count of zero minus the times used.
        /// </summary>
        private int m_iMaxChangeTimes;
        // 交雞毛信
        private bool m_bIfJiMaoSubmitted;
        // 雞毛信颜色(品质)
        private net.EnmColorQuality m_eJiMaoColor;
        // 是否在果探状态中
        private bool m_bInGuoTan;
        // 雞毛信开启时间起点
        private string[] m_aszBeginTime;
        // 雞毛信开启时间终点
        private string[] m_aszEndTime;

        /// <summary>
        /// Raised with true when a CS_CMD_NOTIFY_JIMAO_BEGIN notice starts the timed state and with false when its
        /// countdown ends.
        /// </summary>
        public event Action<bool> onGuoTanStatChanged;
        /// <summary>
        /// Raised with (current times, max times) after a successful exchange reply and after every
        /// times-change notice.
        /// </summary>
        public event Action<int, int> eventOnJiMaoTimesChange;

        /// <summary>
        /// 当前雞毛信换金次数
        /// </summary>
        public int curChangeTimes
        {
            get
            {
                return m_iCurChangeTimes;
            }
        }

        /// <summary>
        /// 最大雞毛信换金次数
        /// </summary>
        public int maxChangeTimes
        {
            get
            {
                return m_iMaxChangeTimes;
            }
        }

        /// <summary>
        /// 交雞毛信
        /// </summary>
        public bool ifJiMaoSubmitted
        {
            get
            {
                return m_bIfJiMaoSubmitted;
            }
            set
            {
                m_bIfJiMaoSubmitted = value;
            }
        }

        /// <summary>
        /// 雞毛信颜色(品质)
        /// </summary>
        public net.EnmColorQuality jiMaoColor
        {
            get
            {
                return m_eJiMaoColor;
            }
        }

        /// <summary>
        /// 是否在果探状态中
        /// </summary>
        public bool inGuoTan
        {
            get
            {
                return m_bInGuoTan;
            }
        }

        /// <summary>
        /// Holds no instance of its own; it returns the field stored on the TaskSystem singleton.
        /// </summary>
        public static ChickenFeatherLetter Instance
        {
            get
            {
                return Framework.Singleton<TaskSystem>.Instance.m_ChickenFeatherLetter;
            }
        }

        /// <summary>
        /// 注册消息处理
        /// </summary>
        public void Init()
        {
            // Dictionary.Add throws on a duplicate key, so Init must not run twice without an
            // UnInit in between.
            m_dicJimaoEffectPath.Add(net.ENMJiMaoColor.ENM_JIMAO_COLOR_WHITE, WHITE_JIMAO_EFFECT_PATH);
            m_dicJimaoEffectPath.Add(net.ENMJiMaoColor.ENM_JIMAO_COLOR_BLUE, BLUE_JIMAO_EFFECT_PATH);
            m_dicJimaoEffectPath.Add(net.ENMJiMaoColor.ENM_JIMAO_COLOR_YELLOW, YELLOW_JIMAO_EFFECT_PATH);
            m_dicJimaoEffectPath.Add(net.ENMJiMaoColor.ENM_JIMAO_COLOR_GREEN, GREEN_JIMAO_EFFECT_PATH);
            m_dicJimaoEffectPath.Add(net.ENMJiMaoColor.ENM_JIMAO_COLOR_PURPLE, PURPLE_JIMAO_EFFECT_PATH);

            RegisterMsgHandlers();

            // Every JiMao talk action on any NPC is routed to OnNpcItemClicked, which then filters
            // by NPC number itself.
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.JiMao,
                new NPCDialog.OnTalkActionClickedCallback(OnNpcItemClicked));

            ITaskSystem taskSys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSys != null)
            {
                taskSys.eventOnTaskFinish.RegisterHandler(_OnTaskFinish);
            }

            // Hint-bubble show and hide events for all NPCs come through _OnNpcHintUIChange.
            NPCHintUI.OnNPCActorHintedEvent += _OnNpcHintUIChange;
        }

        /// <summary>
        /// 反注册消息处理
        /// </summary>
        public void UnInit()
        {
            // Emptying the map lets a later Init add the same color keys again without throwing.
            m_dicJimaoEffectPath.Clear();

            _UnRegisterMsgHandlers();

            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.JiMao);

            ITaskSystem taskSys = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSys != null)
            {
                taskSys.eventOnTaskFinish.UnregisterHandler(_OnTaskFinish);
            }

            NPCHintUI.OnNPCActorHintedEvent -= _OnNpcHintUIChange;
        }

        /// <summary>
        /// 网络消息注册
        /// </summary>
        private void RegisterMsgHandlers()
        {
            // 十一雞毛信回复換金结果
            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_RES_CHANGE_JIMAO, _OnResChangeJimao, eYlmConnectorType.GameSvr);
            // 十一雞毛信国探
            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_JIMAO_BEGIN, _OnNotifyJimaoBegin, eYlmConnectorType.GameSvr);
            // 十一雞毛信国探时间段配置
            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_JIMAO_BEGIN_TIME, _OnNotifyJimaoBeginTime, eYlmConnectorType.GameSvr);
            // 十一雞毛信换金次数变化
            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_CHANGE_JIMAO_TIMES, _OnNotifyChangeJimaoTimes, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 网络消息反注册
        /// </summary>
        private void _UnRegisterMsgHandlers()
        {
            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_RES_CHANGE_JIMAO, _OnResChangeJimao, eYlmConnectorType.GameSvr);
            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_JIMAO_BEGIN, _OnNotifyJimaoBegin, eYlmConnectorType.GameSvr);
            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_JIMAO_BEGIN_TIME, _OnNotifyJimaoBeginTime, eYlmConnectorType.GameSvr);
            Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_CMD_NOTIFY_CHANGE_JIMAO_TIMES, _OnNotifyChangeJimaoTimes, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 创建雞毛信特效
        /// </summary>
        public EffectObject CreateJimaoEffect(SceneActor actor, net.ENMJiMaoColor color)
        {
            string effectPath;
            // A color with no mapped path returns null and creates nothing, so callers must handle
            // a null effect.
            if (m_dicJimaoEffectPath.TryGetValue(color, out effectPath))
            {
                EffectDesc effectDesc = new EffectDesc();
                effectDesc.m_EffectPrefabPath = effectPath;
                effectDesc.m_eBindPos = eDummyPoint.DM_ROOT;
                // The effect lives in world space, plays at once and is not marked for manual
                // destruction.
                effectDesc.m_bInWorldSpace = true;
                effectDesc.m_bManuallyDestroy = false;
                effectDesc.m_bAutoPlay = true;

                return ((IEffectManager)GameKernel.Get(EServiceType.EffectManager)).CreateEffect(effectDesc, null, true, null);
            }

            return null;
        }

        /// <summary>
        /// 十一雞毛信回复換金结果
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void _OnResChangeJimao(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSResChangeJiMao res = msg.stBody.stCSResChangeJiMao;

            // The change-prize service is told about every reply, failed ones included, before any
            // local state changes.
            GameKernel.Get<IChangePrizeSys>(EServiceType.ChangePrizeSys).OnChangeJiMaoRes(res.iResult, res.bJimaoColor);

            // Zero means success. Any other value is cast to a game text ID and shown as a
            // message, and the counters stay untouched.
            if (res.iResult == 0)
            {
                // The byte color is stored as EnmColorQuality, a different enum from the
                // ENMJiMaoColor keys used for effects.
                m_eJiMaoColor = (net.EnmColorQuality)res.bJimaoColor;
                m_bIfJiMaoSubmitted = true;

                m_iCurChangeTimes = res.iChangeTimes;

                // Only type 1 refreshes the hint count, and type 1 is the request sent when no
                // letter has been submitted yet. For example, with max 10 and 3 times used, the
                // hint shows 7 of 10.
                if (res.iType == 1)
                {
                    NPCHintUI.SetCount(m_iMaxChangeTimes - m_iCurChangeTimes, m_iMaxChangeTimes);
                }

                if (eventOnJiMaoTimesChange != null)
                {
                    eventOnJiMaoTimesChange(m_iCurChangeTimes, m_iMaxChangeTimes);
                }
            }
            else
            {
                IGameTextManager textManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                textManager.ShowGameText((ENMGameTextID)res.iResult);
            }
        }

        /// <summary>
        /// 十一雞毛信国探开始
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void _OnNotifyJimaoBegin(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyJiMaoBegin notify = msg.stBody.stCSNotifyJiMaoBegin;

            m_bInGuoTan = true;

            ITimerManager timeSys = GameKernel.Get(EServiceType.TimerManager) as ITimerManager;
            if (timeSys != null)
            {
                // Starts a countdown of iLastSec seconds that calls _SetGuoTanEnd, which ends the
                // timed state. With no timer manager the flag stays true and no end event is
                // raised.
                timeSys.RegistCountDownTimer(EnmTimerID.GuoTanStart, _SetGuoTanEnd, null, notify.iLastSec, true, "國探");
            }

            if (onGuoTanStatChanged != null)
            {
                onGuoTanStatChanged(true);
            }
        }

        /// <summary>
        /// Timer callback; the parameter is ignored. It clears the flag before raising the event,
        /// so listeners reading inGuoTan see false.
        /// </summary>
        private void _SetGuoTanEnd(object para)
        {
            m_bInGuoTan = false;

            if (onGuoTanStatChanged != null)
            {
                onGuoTanStatChanged(false);
            }
        }

        /// <summary>
        /// 十一雞毛信开启时间段配置
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void _OnNotifyJimaoBeginTime(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyJiMaoBeginTime notify = msg.stBody.stCSNotifyJiMaoBeginTime;

            // Both arrays are replaced as a whole, so a notice with bNum 0 leaves two empty
            // arrays. astTimeInfo must hold at least bNum entries.
            m_aszBeginTime = null;
            m_aszEndTime = null;

            m_aszBeginTime = new string[notify.bNum];
            m_aszEndTime = new string[notify.bNum];

            for (int i = 0; i < notify.bNum; i++)
            {
                m_aszBeginTime[i] = StringUtility.UTF8BytesToString(ref notify.astTimeInfo[i].strBegin);
                m_aszEndTime[i] = StringUtility.UTF8BytesToString(ref notify.astTimeInfo[i].strEnd);
            }
        }

        /// <summary>
        /// 十一雞毛信换金次数变化通知
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void _OnNotifyChangeJimaoTimes(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyChangeJiMaoTimes notify = msg.stBody.stCSNotifyChangeJiMaoTimes;

            // Both counters are overwritten from the server, so after this notice the hint and
            // listeners use the server's values rather than those from the last reply.
            m_iCurChangeTimes = notify.iTodayTimes;
            m_iMaxChangeTimes = notify.iMaxTimes;

            if (eventOnJiMaoTimesChange != null)
            {
                eventOnJiMaoTimesChange(m_iCurChangeTimes, m_iMaxChangeTimes);
            }
        }

        /// <summary>
        /// 请求換雞毛
        /// </summary>
        public void RequestChangeJimao(int type)
        {
            SceneActor actor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            // Reads the hero's letter-color temp attribute. When it equals 5, a message box is
            // shown and no request is sent; otherwise the type is passed on unchanged.
            byte vipIxdefen = actor.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_JIMAO_COLOR);
            if (vipIxdefen == 5)
            {
                GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage
                    (ENMMessageBoxType.OK, (ENMGameTextID)270108, true, null, null, null, null);
                return;
            }

            GameKernel.Get<IChangePrizeSys>(EServiceType.ChangePrizeSys).ReqJiMaoChangeStart(type);
        }

        /// <summary>
        /// 果摊撅的回调
        /// </summary>
        private void OnNpcItemClicked(NPCActor npcActor, uint nEventID1, string strEventValue1,
            uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Acts only for the stall NPC when the first event ID is 5. Any other click skips
            // straight to closing the dialog.
            if (npcActor.m_PropertyInfo.NpcNO == GOUWA_NPC_NO && nEventID1 == 5u)
            {
                // After a submission, an exchange needs ITEMID_JI_MAO_LING_JIAN and sends type 2.
                // Without that item, the acquisition channel for it opens instead.
                if (m_bIfJiMaoSubmitted)
                {
                    IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                    if (propsSys != null && propsSys.GetItemNum(ITEMID_JI_MAO_LING_JIAN) > 0)
                    {
                        RequestChangeJimao(2);
                    }
                    else
                    {
                        IAchieveChannelSys achieveChannelSys = GameKernel.Get(EServiceType.AchieveChannelSys) as IAchieveChannelSys;
                        if (achieveChannelSys != null)
                        {
                            achieveChannelSys.ShowAchieveChannel((int)ITEMID_JI_MAO_LING_JIAN, 0);
                        }
                    }
                }
                else
                {
                    // Before a submission, owning any letter sends type 1; owning none shows a
                    // game text. With no props service, nothing is sent or shown.
                    IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                    if (propsSys != null)
                    {
                        bool ifHasJimaoXin = false;
                        // Stops at the first letter item whose count is above zero.
                        for (int i = 0; i < ITEMID_JI_MAO_XIN_ARRAY.Length; i++)
                        {
                            if (propsSys.GetItemNum(ITEMID_JI_MAO_XIN_ARRAY[i]) > 0)
                            {
                                ifHasJimaoXin = true;
                                break;
                            }
                        }

                        if (ifHasJimaoXin)
                        {
                            RequestChangeJimao(1);
                        }
                        else
                        {
                            IGameTextManager textManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                            if (textManager != null)
                            {
                                textManager.ShowGameText((ENMGameTextID)270010);
                            }
                        }
                    }
                }
            }

            // The NPC dialog closes after every click, whether or not a request went out.
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject NpcDialogUI = uiSys.GetUI(UIID.UIID_NPCDialog);
                if (NpcDialogUI != null)
                {
                    NPCDialog comp = NpcDialogUI.GetComponent<NPCDialog>();
                    comp.CloseDlg();
                }
            }
        }

        private void _OnNpcHintUIChange(NPCActor npc, bool ifShow)
        {
            // Only the stall NPC's bubble is managed here; all other NPCs are left alone.
            if (npc != null && npc.npcNO == GOUWA_NPC_NO)
            {
                if (ifShow)
                {
                    INPCManager npcManager = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
                    if (npcManager != null)
                    {
                        // Loads the NPC's talk tree by its FunctionValue and counts entries whose
                        // uiEvent1 is not 1. For example, three entries with two of them at 1 give
                        // hintCount 1 and hintData set to the third.
                        List<bralevan.ClientNpcTalkTreeType> tableList = npcManager.FindNpcTalkTree((uint)npc.m_PropertyInfo.FunctionValue);
                        int hintCount = 0;
                        bralevan.ClientNpcTalkTreeType hintData = null;
                        if (tableList != null)
                        {
                            for (int i = 0; i < tableList.Count; i++)
                            {
                                bralevan.ClientNpcTalkTreeType tableData = tableList[i];
                                if (tableData.uiEvent1 != 1u)
                                {
                                    ++hintCount;
                                    hintData = tableData;
                                }
                            }
                        }

                        // The bubble is filled only when exactly one counted entry remains and
                        // CheckTalkItem accepts it; zero or two or more entries clear it.
                        if (hintCount == 1 && NPCDialog.CheckTalkItem(hintData))
                        {
                            // Submitted shows the exchange label with the remaining count, max
                            // minus used. Not submitted shows the submit label with the count
                            // cleared to 0 of 0.
                            if (m_bIfJiMaoSubmitted)
                            {
                                NPCHintUI.SetText("換雞毛");

                                NPCHintUI.SetCount(m_iMaxChangeTimes - m_iCurChangeTimes, m_iMaxChangeTimes);
                            }
                            else
                            {
                                NPCHintUI.SetText("交雞毛");

                                NPCHintUI.SetCount(0, 0);
                            }

                            Sprite BGSprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, "UI_Collection_Default_RGB");
                            NPCHintUI.SetImage(BGSprite, PublicResource.data.MainUIMaterial);
                        }
                        else
                        {
                            // Clears the text, count and image so the bubble shows nothing for
                            // this NPC.
                            NPCHintUI.SetText(string.Empty);
                            NPCHintUI.SetCount(0, 0);
                            NPCHintUI.ResetImage();
                        }
                    }
                }
                else
                {
                    NPCHintUI.SetText(string.Empty);
                    NPCHintUI.SetCount(0, 0);
                    NPCHintUI.ResetImage();
                }
            }
        }

        private void _OnTaskFinish(TaskData data)
        {
            // Finishing the letter task resets the flag to not submitted and changes only the
            // bubble text. The count is left as it was until the next hint refresh.
            if (data.TaskBase.iTaskID == JIMAO_TASK_ID)
            {
                m_bIfJiMaoSubmitted = false;
                NPCHintUI.SetText("換雞毛");
            }
        }
    }
}
