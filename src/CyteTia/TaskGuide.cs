/*
 * Shows a timed on-screen hint pointing at a UI element when a task is accepted, when it is
 * completed, or when its reward selection is shown. Init creates the lookup maps, loads the guide
 * table and subscribes to task, UI-click and NPC-dialog events; FillTaskGuideInfo must then run to
 * fill the maps from the table. A task event becomes a key of task ID times 10 plus trigger type,
 * and that key leads to a guide ID. _Guide then picks the target UI element by guide area,
 * computes its position and size, records the current area and hands everything to the guide UI.
 * The hint ends when Update's countdown runs out, when the player clicks the guided area, or when
 * the NPC dialog opens or, for reward guides, closes.
 */
#define YLM_LOG_ERROR_ON

using UnityEngine;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class TaskGuide
    {
        /// <summary>
        /// 任务指引信息
        /// </summary>
        public class TaskGuideInfo
        {
            /// <summary>
            /// Key of m_dicTaskGuideInfos; a repeated ID makes FillTaskGuideInfo's Dictionary.Add
            /// throw.
            /// </summary>
            public int m_nGuideID;                  //引导ID
            public int m_nTaskID;                   //任务ID
            /// <summary>
            /// Its numeric value, 0 to 2, becomes the last digit of the remapping key.
            /// </summary>
            public TriggerType m_eTriggerType;      //触发类型
            public GuideArea m_eGuideArea;          //指引区域
            public string m_strTextDescription;     //文本描述
            public TextLocation m_eTextLocation;    //文本位置（指引区域左、右、上、下）
            /// <summary>
            /// Copied into m_fCountdown when the guide is shown and counted down by Update in
            /// Time.deltaTime seconds; a value of 0 means Update never ends the guide.
            /// </summary>
            public int m_nDuration;                 //持续时间
        }

        /// <summary>
        /// 任务指引触发类型
        /// </summary>
        public enum TriggerType
        {
            /// <summary>
            /// Values 0, 1 and 2 are the offsets the three task handlers add to taskID * 10, so
            /// these numbers must stay as they are.
            /// </summary>
            GUIDE_TRIGGER_TASK_RECEIVE = 0,         //接受任务触发
            GUIDE_TRIGGER_TASK_ACCOMPLISH,          //完成任务触发
            GUIDE_TRIGGER_TASK_SELECT_REWARDS,      //选择任务多重回报触发
        }

        /// <summary>
        /// 任务指引区域
        /// </summary>
        public enum GuideArea
        {
            /// <summary>
            /// _Guide switches on these members; a table value outside them reaches the default
            /// branch and is only logged.
            /// </summary>
            GUIDE_AREA_MINIMAP = 0,                 //小地图
            GUIDE_AREA_TASK_TRACE,                  //任务追踪侧边栏
            GUIDE_AREA_SKILL_LEARNING_BUTTON,       //技能学习按钮
            GUIDE_AREA_RIDE_BUTTON,                 //坐骑按钮
            GUIDE_AREA_SOCIETY_BUTTON,              //社会按钮
            GUIDE_AREA_BAG_BUTTON,                  //背包按钮
            GUIDE_AREA_ACTIVITY_BUTTON,             //活动按钮
            GUIDE_AREA_SELECT_TASK_REWARD,          //多重回报奖励
            GUIDE_AREA_DUNGEON_BUTTON,              //组队副本
            GUIDE_AREA_REFINE_BUTTON,               //基础强化
            GUIDE_AREA_TASK_DETAIL,                 //任务详情（阶段二）
        }

        /// <summary>
        /// 任务追踪文本位置
        /// </summary>
        public enum TextLocation
        {
            TEXT_LOCATION_LEFT,                     //目标区域左侧
            TEXT_LOCATION_RIGHT,                    //目标区域右侧
            TEXT_LOCATION_UP,                       //目标区域上面
            TEXT_LOCATION_DOWN,                     //目标区域下面
        }

        /// <summary>
        /// 任务指引特效类型
        /// </summary>
        public enum GuideEffectType
        {
            /// <summary>
            /// Passed to TaskGuideUI along with the target rectangle; each _Guide...Area method
            /// fixes its own choice of effect.
            /// </summary>
            GUIDE_EFFECT_NONE = 0,                  //无
            GUIDE_EFFECT_ROUND,                     //圆形
            GUIDE_EFFECT_SQUARE,                    //正方形
            GUIDE_EFFECT_RECTANGLE_RATIO1,          //长方形（小地图宽高比，52:25）
            GUIDE_EFFECT_RECTANGLE_RATIO2,          //长方形（小地图宽高比，20:9）
            GUIDE_EFFECT_RECTANGLE_RATIO3,          //长方形（小地图宽高比，352:110）
        }

        /// <summary>
        /// Maps guide ID to guide info and is filled by FillTaskGuideInfo.
        /// </summary>
        private Dictionary<int, TaskGuideInfo> m_dicTaskGuideInfos;    //任务指引集合
        /// <summary>
        /// The key is task ID * 10 + trigger type, e.g. task 1234 with the accomplish trigger (1)
        /// gives 12341; the value is the guide ID.
        /// </summary>
        private Dictionary<int, int> m_dicTaskIDRemappingGuideID;       //任务ID和触发类型重映射引导ID
        /// <summary>
        /// Seconds left for the visible guide; zero means no countdown is running.
        /// </summary>
        private float m_fCountdown;                                     //计时器
        /// <summary>
        /// Starts one below the first member, a value that matches no area, so click events cannot
        /// end a guide before any guide has been shown.
        /// </summary>
        private GuideArea m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_MINIMAP - 1;//任务引导当前区域

        /// <summary>
        /// 初始化
        /// </summary>
        public void Init()
        {
            // The maps exist only from here on, so FillTaskGuideInfo and the event handlers need
            // Init to have run.
            m_dicTaskGuideInfos = new Dictionary<int, TaskGuideInfo>();
            m_dicTaskIDRemappingGuideID = new Dictionary<int, int>();
            
            IDataCenter pDataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (pDataCenter != null)
            {
                TableDataManager pTableManager = pDataCenter.GetTableManager();
                if (pTableManager != null)
                {
                    // This only asks the table manager to load the table; FillTaskGuideInfo reads
                    // it later.
                    pTableManager.LoadTableData<pelnelix.TaskGuideConfig>();
                }
            }

            // Subscriptions happen even if the data center is absent; with empty maps the handlers
            // find no key and do nothing.
            _ListeningTaskEvent();
            _ListeningTaskGuideResponseEvent();
            _ListeningGuideTargetHideEvent();
        }

        /// <summary>
        /// 释放
        /// </summary>
        public void UnInit()
        {
            // Only the guide info map is emptied; the subscriptions and the remapping map stay.
            m_dicTaskGuideInfos.Clear();
        }

        /// <summary>
        /// 更新
        /// </summary>
        public void Update()
        {
            // Update does nothing while no countdown is active.
            if (m_fCountdown > 0)
            {
                m_fCountdown -= Time.deltaTime;
                if (m_fCountdown <= 0)
                {
                    // Clamped to zero, the idle value that the > 0 check above expects.
                    m_fCountdown = 0;
                    _EndGuide();
                }
            }
        }

        /// <summary>
        /// 填入任务指引信息
        /// </summary>
        public void FillTaskGuideInfo()
        {
            IDataCenter pDataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (pDataCenter != null)
            {
                TableDataManager pTableManager = pDataCenter.GetTableManager();
                BinStringTable pBinStringTable = pDataCenter.GetBinStringTable<pelnelix.TaskGuideConfig>();
                if (pTableManager != null && pBinStringTable != null)
                {
                    TableData pTableTaskGuideConfig = pTableManager.GetTable<pelnelix.TaskGuideConfig>();
                    if (pTableTaskGuideConfig != null)
                    {
                        // Rows are read by IDs 1 to GetSize() inclusive, with 0 as the second
                        // GetData argument; a row that comes back null is skipped.
                        for (int i = 1; i <= pTableTaskGuideConfig.GetSize(); i++)
                        {
                            pelnelix.TaskGuideConfig pData = (pelnelix.TaskGuideConfig)pTableTaskGuideConfig.GetData((uint)i, 0);
                            if (pData != null)
                            {
                                TaskGuideInfo pTaskGuideInfo = new TaskGuideInfo();

                                pTaskGuideInfo.m_nGuideID = pData.iGuideID;
                                pTaskGuideInfo.m_nTaskID = pData.iTaskID;
                                pTaskGuideInfo.m_eTriggerType = (TriggerType)pData.iTriggerType;
                                pTaskGuideInfo.m_eGuideArea = (GuideArea)pData.iGuideArea;
                                // The row holds a string ID, which is resolved to text through the
                                // table's string table.
                                pTaskGuideInfo.m_strTextDescription = pBinStringTable.GetStringByID(pData.szTextDescription);
                                pTaskGuideInfo.m_eTextLocation = (TextLocation)pData.iTextLocation;
                                pTaskGuideInfo.m_nDuration = pData.iDuration;

                                // Added before the remapping entry, so every guide ID stored in
                                // the remapping map is also a key here.
                                m_dicTaskGuideInfos.Add(pTaskGuideInfo.m_nGuideID, pTaskGuideInfo);
                                // Multiplying by 10 leaves room for a single-digit trigger type,
                                // e.g. task 57 with the select-reward trigger (2) gives key 572.
                                int nKeyTemp = pTaskGuideInfo.m_nTaskID * 10 + (int)pTaskGuideInfo.m_eTriggerType;
                                if (!m_dicTaskIDRemappingGuideID.ContainsKey(nKeyTemp))
                                {
                                    m_dicTaskIDRemappingGuideID.Add(nKeyTemp, pTaskGuideInfo.m_nGuideID);
                                }
                                else
                                {
                                    // The first guide for a key keeps it. Later rows with the same
                                    // task and trigger are logged and cannot be reached by task
                                    // events, though they stay in m_dicTaskGuideInfos.
                                    Debug.Error("TaskGuide: 重复的任务ID和引导触发类型！");
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 监听任务事件
        /// </summary>
        private void _ListeningTaskEvent()
        {
            ITaskSystem pTaskSys = (ITaskSystem)GameKernel.Get(EServiceType.TaskSystem);
            if (pTaskSys != null)
            {
                // Accept and commit events go through the task system's handlers, while reward
                // display comes from a static NpcTaskUI event.
                pTaskSys.eventOnTaskAccept.RegisterHandler(_ProcessingTaskAccept);
                pTaskSys.eventOnTaskCommit.RegisterHandler(_ProcessingTaskCommit);
                // Removing before adding keeps a single subscription on the static event even if
                // Init runs more than once.
                NpcTaskUI.eventOnShowAward -= _ProcessingTaskSelectReward;
                NpcTaskUI.eventOnShowAward += _ProcessingTaskSelectReward;
            }
        }

        /// <summary>
        /// 处理任务接受事件
        /// </summary>
        private void _ProcessingTaskAccept(TaskData data)
        {
            if (data == null)
            {
                return;
            }

            // Accept uses offset 0 (GUIDE_TRIGGER_TASK_RECEIVE); the trigger check below
            // re-confirms that the mapped guide is of that type before showing it.
            int nKey = data.TaskBase.iTaskID * 10;
            if (m_dicTaskIDRemappingGuideID.ContainsKey(nKey))
            {
                int nValue = m_dicTaskIDRemappingGuideID[nKey];
                // The indexer relies on the mapped guide ID being present in m_dicTaskGuideInfos,
                // which holds when FillTaskGuideInfo filled both maps.
                if (m_dicTaskGuideInfos[nValue].m_eTriggerType == TriggerType.GUIDE_TRIGGER_TASK_RECEIVE)
                {
                    _Guide(nValue);
                }
            }
        }

        /// <summary>
        /// 处理任务提交事件
        /// </summary>
        private void _ProcessingTaskCommit(TaskData data)
        {
            if (data == null)
            {
                return;
            }

            // Offset 1 matches GUIDE_TRIGGER_TASK_ACCOMPLISH, e.g. task 30 looks up key 301.
            int nKey = data.TaskBase.iTaskID * 10 + 1;
            if (m_dicTaskIDRemappingGuideID.ContainsKey(nKey))
            {
                int nValue = m_dicTaskIDRemappingGuideID[nKey];
                if (m_dicTaskGuideInfos[nValue].m_eTriggerType == TriggerType.GUIDE_TRIGGER_TASK_ACCOMPLISH)
                {
                    _Guide(nValue);
                }
            }
        }

        /// <summary>
        /// 处理任务选中奖励
        /// </summary>
        private void _ProcessingTaskSelectReward(int nTaskID)
        {
            // Offset 2 matches GUIDE_TRIGGER_TASK_SELECT_REWARDS; this event passes the task ID
            // directly instead of TaskData.
            int nKey = nTaskID * 10 + 2;
            if (m_dicTaskIDRemappingGuideID.ContainsKey(nKey))
            {
                int nValue = m_dicTaskIDRemappingGuideID[nKey];
                if (m_dicTaskGuideInfos[nValue].m_eTriggerType == TriggerType.GUIDE_TRIGGER_TASK_SELECT_REWARDS)
                {
                    _Guide(nValue);
                }
            }
        }

        /// <summary>
        /// 监听任务引导响应事件
        /// </summary>
        private void _ListeningTaskGuideResponseEvent()
        {
            // Each UI event reports the area the player used, and one handler serves them all by
            // comparing against the current guide area. Each handler is removed before being
            // added, so repeated calls do not stack handlers.
            SmallMapUI_Stable.eventOnOpenMap -= _ProcessingTaskGuideResponse;
            SmallMapUI_Stable.eventOnOpenMap += _ProcessingTaskGuideResponse;

            FunclistUI_Stable.eventOnClickSkillLearningButton -= _ProcessingTaskGuideResponse;
            FunclistUI_Stable.eventOnClickSkillLearningButton += _ProcessingTaskGuideResponse;

            FunclistUI_Stable.eventOnClickRideButton -= _ProcessingTaskGuideResponse;
            FunclistUI_Stable.eventOnClickRideButton += _ProcessingTaskGuideResponse;

            FunclistUI_Stable.eventOnClickSocietyButton -= _ProcessingTaskGuideResponse;
            FunclistUI_Stable.eventOnClickSocietyButton += _ProcessingTaskGuideResponse;

            FunclistUI_Stable.eventOnClickBagButton -= _ProcessingTaskGuideResponse;
            FunclistUI_Stable.eventOnClickBagButton += _ProcessingTaskGuideResponse;

            FunclistUI_Stable.eventOnClickActivityButton -= _ProcessingTaskGuideResponse;
            FunclistUI_Stable.eventOnClickActivityButton += _ProcessingTaskGuideResponse;

            NpcTaskUI.eventOnClickAwardItem -= _ProcessingTaskGuideResponse;
            NpcTaskUI.eventOnClickAwardItem += _ProcessingTaskGuideResponse;

            FunclistUI_Stable.eventOnClickDungeonButton -= _ProcessingTaskGuideResponse;
            FunclistUI_Stable.eventOnClickDungeonButton += _ProcessingTaskGuideResponse;

            FunclistUI_Stable.eventOnClickRefineButton -= _ProcessingTaskGuideResponse;
            FunclistUI_Stable.eventOnClickRefineButton += _ProcessingTaskGuideResponse;

            TaskUI_Stable.eventOnClickTaskDetailButton -= _ProcessingTaskGuideResponse;
            TaskUI_Stable.eventOnClickTaskDetailButton += _ProcessingTaskGuideResponse;
        }

        /// <summary>
        /// 处理任务引导响应
        /// </summary>
        private void _ProcessingTaskGuideResponse(GuideArea eGuideArea)
        {
            // Only a click on the area currently being guided ends the hint; clicks on other areas
            // are ignored.
            if (m_eCurrentTaskGuideArea == eGuideArea)
            {
                _EndGuide();
            }
        }

        /// <summary>
        /// 监听引导目标隐藏事件
        /// </summary>
        private void _ListeningGuideTargetHideEvent()
        {
            // Opening any NPC dialog hides the hint whatever its area, while closing the dialog
            // matters only for reward guides.
            NPCDialog.m_EventOnShowNPCDialog -= _ProcessingShowNPCDialog;
            NPCDialog.m_EventOnShowNPCDialog += _ProcessingShowNPCDialog;

            NPCDialog.OnCloseNpcDialogCallback -= _ProcessingCloseNpcDialog;
            NPCDialog.OnCloseNpcDialogCallback += _ProcessingCloseNpcDialog;
        }

        /// <summary>
        /// 处理打开NPC对话框
        /// </summary>
        private void _ProcessingShowNPCDialog(NPCActor npcActor)
        {
            _EndGuide();
        }

        /// <summary>
        /// 处理关闭NPC对话框
        /// </summary>
        private void _ProcessingCloseNpcDialog()
        {
            // Reward guides point into the NPC dialog (see _GuideSelectTaskReward), so closing
            // that dialog removes their target.
            if (m_eCurrentTaskGuideArea == GuideArea.GUIDE_AREA_SELECT_TASK_REWARD)
            {
                _EndGuide();
            }
        }

        /// <summary>
        /// 引导
        /// </summary>
        private void _Guide(int nGuideID)
        {
            // Unknown guide IDs are ignored without logging.
            if (m_dicTaskGuideInfos.ContainsKey(nGuideID))
            {
                TaskGuideInfo pTaskGuideInfo = m_dicTaskGuideInfos[nGuideID];
                if (pTaskGuideInfo != null)
                {
                    // Each branch sets m_eCurrentTaskGuideArea before showing the hint, and the
                    // click and dialog handlers compare against that value later.
                    switch (pTaskGuideInfo.m_eGuideArea)
                    {
                        case GuideArea.GUIDE_AREA_MINIMAP:
                            _GuideMinimapArea(nGuideID);
                            break;

                        case GuideArea.GUIDE_AREA_TASK_TRACE:
                            _GuideTaskTraceArea(nGuideID);
                            break;

                        case GuideArea.GUIDE_AREA_SKILL_LEARNING_BUTTON:
                            _GuideSkillLearningButtonArea(nGuideID);
                            break;

                        case GuideArea.GUIDE_AREA_RIDE_BUTTON:
                            _GuideRideButtonArea(nGuideID);
                            break;

                        case GuideArea.GUIDE_AREA_SOCIETY_BUTTON:
                            _GuideSocietyButtonArea(nGuideID);
                            break;

                        case GuideArea.GUIDE_AREA_BAG_BUTTON:
                            _GuideBagButtonArea(nGuideID);
                            break;

                        case GuideArea.GUIDE_AREA_ACTIVITY_BUTTON:
                            _GuideActivityButtonArea(nGuideID);
                            break;

                        case GuideArea.GUIDE_AREA_SELECT_TASK_REWARD:
                            _GuideSelectTaskReward(nGuideID);
                            break;

                        case GuideArea.GUIDE_AREA_DUNGEON_BUTTON:
                            _GuideDungeonButtonArea(nGuideID);
                            break;

                        case GuideArea.GUIDE_AREA_REFINE_BUTTON:
                            _GuideRefineButtonArea(nGuideID);
                            break;

                        case GuideArea.GUIDE_AREA_TASK_DETAIL:
                            _GuideTaskDetailArea(nGuideID);
                            break;

                        default:
                            Debug.Error("TaskGuide: 未知的任务引导区域！");
                            break;
                    }
                }
            }
        }

        /// <summary>
        /// 指引小地图区域
        /// </summary>
        private void _GuideMinimapArea(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_MINIMAP;
            // The target is the named child of the small map UI; true means the name is looked up
            // directly under that UI's root.
            _ApplyGuide(UIID.UIID_SmallMapUI, "Image_BG", nGuideID, GuideEffectType.GUIDE_EFFECT_SQUARE, UILayer.UILayer_Dynamic, true);
        }

        /// <summary>
        /// 指引任务追踪侧边栏区域
        /// </summary>
        private void _GuideTaskTraceArea(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_TASK_TRACE;
            // The target bkg1 is found by walking Panel, then TaskListPanel, then bkg1 from the
            // task UI root, adding each localPosition along the way.
            GameObject guideTargetFater = _GetUIGameObject(UIID.UIID_TaskUI);
            if (guideTargetFater != null)
            {
                Vector3 vGuideTargetPosition;
                GameObject goPanel = guideTargetFater.transform.Find("Panel").gameObject;
                if (goPanel != null)
                {
                    vGuideTargetPosition = goPanel.transform.localPosition;
                    GameObject goTaskListPanel = goPanel.transform.Find("TaskListPanel").gameObject;
                    if (goTaskListPanel != null)
                    {
                        // Summing local positions gives bkg1's offset from the root only when the
                        // intermediate transforms are unscaled and unrotated.
                        vGuideTargetPosition = vGuideTargetPosition + goTaskListPanel.transform.localPosition;
                        GameObject goTaskBackground = goTaskListPanel.transform.Find("bkg1").gameObject;
                        if (goTaskBackground != null)
                        {
                            vGuideTargetPosition = vGuideTargetPosition + goTaskBackground.transform.localPosition;
                            // Moves the target 3 units left before use.
                            vGuideTargetPosition.x = vGuideTargetPosition.x - 3;

                            RectTransform pGuideTargetRectTransform = goTaskBackground.GetComponent<RectTransform>();
                            if (pGuideTargetRectTransform != null)
                            {
                                // Uses bkg1's own size and anchors with the RECTANGLE_RATIO1
                                // effect.
                                _ApplyGuide(nGuideID, vGuideTargetPosition, pGuideTargetRectTransform.rect.size,
                                    pGuideTargetRectTransform.anchorMax, pGuideTargetRectTransform.anchorMin,
                                    GuideEffectType.GUIDE_EFFECT_RECTANGLE_RATIO1, UILayer.UILayer_Dynamic);
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指引技能学习按钮区域
        /// </summary>
        private void _GuideSkillLearningButtonArea(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_SKILL_LEARNING_BUTTON;
            // false makes _GetUIGameObject search under the Funclist child of the function list UI
            // instead of its root.
            _ApplyGuide(UIID.UIID_FuncListUI, "Button_JiNeng", nGuideID, GuideEffectType.GUIDE_EFFECT_ROUND, UILayer.UILayer_Dynamic, false);
        }

        /// <summary>
        /// 指引坐骑按钮区域
        /// </summary>
        private void _GuideRideButtonArea(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_RIDE_BUTTON;
            // Unlike the skill button, true looks up OnRide directly under the function list UI
            // root.
            _ApplyGuide(UIID.UIID_FuncListUI, "OnRide", nGuideID, GuideEffectType.GUIDE_EFFECT_ROUND, UILayer.UILayer_Dynamic, true);
        }

        /// <summary>
        /// 指引社会按钮区域
        /// </summary>
        private void _GuideSocietyButtonArea(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_SOCIETY_BUTTON;
            _ApplyGuide(UIID.UIID_FuncListUI, "Button_SheHui", nGuideID, GuideEffectType.GUIDE_EFFECT_ROUND, UILayer.UILayer_Dynamic, false);
        }

        /// <summary>
        /// 指引背包按钮区域
        /// </summary>
        private void _GuideBagButtonArea(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_BAG_BUTTON;
            // Also looked up directly under the root, like OnRide.
            _ApplyGuide(UIID.UIID_FuncListUI, "Button_BaoGuo", nGuideID, GuideEffectType.GUIDE_EFFECT_ROUND, UILayer.UILayer_Dynamic, true);
        }

        /// <summary>
        /// 指引活动按钮区域
        /// </summary>
        private void _GuideActivityButtonArea(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_ACTIVITY_BUTTON;
            // false, so the button is searched under the Funclist child.
            _ApplyGuide(UIID.UIID_FuncListUI, "Button_Activity", nGuideID, GuideEffectType.GUIDE_EFFECT_ROUND, UILayer.UILayer_Dynamic, false);
        }

        /// <summary>
        /// 指引任务多重回报奖励
        /// </summary>
        private void _GuideSelectTaskReward(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_SELECT_TASK_REWARD;
            // The reward icons sit five levels down in the NPC dialog (ConversationPanel,
            // TaskPanel, AwardPanel, SelectAwardPanel, IconGroup), and local positions are summed
            // along the way.
            GameObject guideTargetFater = _GetUIGameObject(UIID.UIID_NPCDialog);
            if (guideTargetFater != null)
            {
                Vector3 vGuideTargetPosition;
                GameObject goConversation = guideTargetFater.transform.Find("ConversationPanel").gameObject;
                if (goConversation != null)
                {
                    vGuideTargetPosition = goConversation.transform.localPosition;
                    GameObject goTaskPanel = goConversation.transform.Find("TaskPanel").gameObject;
                    if (goTaskPanel != null)
                    {
                        vGuideTargetPosition = vGuideTargetPosition + goTaskPanel.transform.localPosition;
                        GameObject goAwardPanel = goTaskPanel.transform.Find("AwardPanel").gameObject;
                        if (goAwardPanel != null)
                        {
                            vGuideTargetPosition = vGuideTargetPosition + goAwardPanel.transform.localPosition;
                            GameObject goSelectAwardPanel = goAwardPanel.transform.Find("SelectAwardPanel").gameObject;
                            if (goSelectAwardPanel != null)
                            {
                                vGuideTargetPosition = vGuideTargetPosition + goSelectAwardPanel.transform.localPosition;
                                GameObject goIconGroup = goSelectAwardPanel.transform.Find("IconGroup").gameObject;
                                if (goIconGroup != null)
                                {
                                    vGuideTargetPosition = vGuideTargetPosition + goIconGroup.transform.localPosition;
                                    RectTransform pGuideTargetRectTransform = goIconGroup.GetComponent<RectTransform>();
                                    if (pGuideTargetRectTransform != null)
                                    {
                                        Vector2 vGuideTargetSize = pGuideTargetRectTransform.rect.size;
                                        // Moves the target half a unit right.
                                        vGuideTargetPosition.x = vGuideTargetPosition.x + 0.5f;

                                        // Zero anchors are passed instead of IconGroup's own, and
                                        // no layer is given, so the guide UI is requested with the
                                        // default UILayer_Illegal.
                                        Vector2 vAnchorMax = new Vector2(0, 0);
                                        Vector2 vAnchorMin = new Vector2(0, 0);
                                        
                                        _ApplyGuide(nGuideID, vGuideTargetPosition, vGuideTargetSize, vAnchorMax, vAnchorMin, GuideEffectType.GUIDE_EFFECT_NONE);
                                    }
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 指引组队副本区域
        /// </summary>
        private void _GuideDungeonButtonArea(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_DUNGEON_BUTTON;
            _ApplyGuide(UIID.UIID_FuncListUI, "Button_FuBen", nGuideID, GuideEffectType.GUIDE_EFFECT_ROUND, UILayer.UILayer_Dynamic, false);
        }

        /// <summary>
        /// 指引基础强化区域
        /// </summary>
        private void _GuideRefineButtonArea(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_REFINE_BUTTON;
            _ApplyGuide(UIID.UIID_FuncListUI, "Button_LianDing", nGuideID, GuideEffectType.GUIDE_EFFECT_ROUND, UILayer.UILayer_Dynamic, false);
        }

        /// <summary>
        /// 指引任务详情区域
        /// </summary>
        private void _GuideTaskDetailArea(int nGuideID)
        {
            m_eCurrentTaskGuideArea = GuideArea.GUIDE_AREA_TASK_DETAIL;
            // The target is TaskToggle under Panel/ToggleGroup of the task UI, positioned by
            // summing local positions as in _GuideTaskTraceArea.
            GameObject guideTargetFater = _GetUIGameObject(UIID.UIID_TaskUI);
            if (guideTargetFater != null)
            {
                Vector3 vGuideTargetPosition;
                GameObject goPanel = guideTargetFater.transform.Find("Panel").gameObject;
                if (goPanel != null)
                {
                    vGuideTargetPosition = goPanel.transform.localPosition;
                    GameObject goToggleGroup = goPanel.transform.Find("ToggleGroup").gameObject;
                    if (goToggleGroup != null)
                    {
                        vGuideTargetPosition = vGuideTargetPosition + goToggleGroup.transform.localPosition;
                        GameObject goTaskToggle = goToggleGroup.transform.Find("TaskToggle").gameObject;
                        if (goTaskToggle != null)
                        {
                            vGuideTargetPosition = vGuideTargetPosition + goTaskToggle.transform.localPosition;
                            RectTransform pGuideTargetRectTransform = goTaskToggle.GetComponent<RectTransform>();
                            if (pGuideTargetRectTransform != null)
                            {
                                Vector2 vGuideTargetSize = pGuideTargetRectTransform.rect.size;

                                // The anchors come from Panel, while the size comes from the
                                // toggle.
                                RectTransform pRectTransform = goPanel.GetComponent<RectTransform>();
                                if (pRectTransform != null)
                                {
                                    _ApplyGuide(nGuideID, vGuideTargetPosition, vGuideTargetSize, pRectTransform.anchorMax,
                                        pRectTransform.anchorMin, GuideEffectType.GUIDE_EFFECT_RECTANGLE_RATIO3, UILayer.UILayer_Dynamic);
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// 获取UI模型对象
        /// </summary>
        private GameObject _GetUIGameObject(UIID uUIID, bool bGuideTargetDirectRelation = true)
        {
            GameObject uiGameObject = null;
            GameObject goTemp = null;
            IUISys pUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (pUISys != null)
            {
                goTemp = pUISys.GetUI(uUIID);
            }

            // For the function list UI with bGuideTargetDirectRelation false, the result is its
            // Funclist child; for every other UI, or for true, it is the UI root. A missing UI
            // system or a missing UI gives null.
            if (uUIID == UIID.UIID_FuncListUI && !bGuideTargetDirectRelation && goTemp != null && goTemp.transform != null)
            {
                uiGameObject = goTemp.transform.Find("Funclist").gameObject;
            }
            else
            {
                uiGameObject = goTemp;
            }

            return uiGameObject;
        }

        /// <summary>
        /// 应用指引
        /// </summary>
        private void _ApplyGuide(UIID uUIID, string strGuideTargetName, int nGuideID, GuideEffectType guideEffectType, UILayer uiLayer = UILayer.UILayer_Illegal, bool bGuideTargetDirectRelation = true)
        {
            GameObject guideTargetFater = _GetUIGameObject(uUIID, bGuideTargetDirectRelation);
            if (guideTargetFater != null)
            {
                // The child is found directly under the object that _GetUIGameObject chose, and
                // its local position, rect size and anchors are passed on.
                GameObject goGuideTarget = guideTargetFater.transform.Find(strGuideTargetName).gameObject;
                if (goGuideTarget != null)
                {
                    RectTransform pGuideTargetRectTransform = goGuideTarget.GetComponent<RectTransform>();
                    if (pGuideTargetRectTransform != null)
                    {
                        Vector3 vGuideTargetPosition = goGuideTarget.transform.localPosition;
                        Vector2 vGuideTargetSize = pGuideTargetRectTransform.rect.size;
                        _ApplyGuide(nGuideID, vGuideTargetPosition, vGuideTargetSize, pGuideTargetRectTransform.anchorMax,
                            pGuideTargetRectTransform.anchorMin, guideEffectType, uiLayer);
                    }
                }
            }
        }

        /// <summary>
        /// 应用指引
        /// </summary>
        private void _ApplyGuide(int nGuideID, Vector3 vGuideTargetPosition, Vector2 vGuideTargetSize, Vector2 anchorMax, Vector2 anchorMin, GuideEffectType guideEffectType, UILayer uiLayer = UILayer.UILayer_Illegal)
        {
            // The countdown restarts from this guide's duration even if another guide was showing,
            // so a new guide replaces the old timer.
            TaskGuideInfo pTaskGuideInfo = m_dicTaskGuideInfos[nGuideID];
            m_fCountdown = pTaskGuideInfo.m_nDuration;
            // If the guide UI cannot be obtained, nothing is shown, but the countdown set above
            // still runs.
            TaskGuideUI pTaskGuideUI = _GetTaskGuideUI(uiLayer);
            if (pTaskGuideUI != null)
            {
                pTaskGuideUI.ApplyeGuide(pTaskGuideInfo, vGuideTargetPosition, vGuideTargetSize, anchorMax, anchorMin, guideEffectType);
            }
        }

        /// <summary>
        /// 获取任务指引UI
        /// </summary>
        private TaskGuideUI _GetTaskGuideUI(UILayer uiLayer = UILayer.UILayer_Illegal)
        {
            TaskGuideUI pTaskGuideUI = null;
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                // The load is requested every time; the component is read only if GetUI returns
                // the object right after the request, and null is returned otherwise.
                uiSys.ReqLoadUI(UIID.UIID_TaskGuideUI, null, null, uiLayer);

                GameObject goTaskGuideUI = uiSys.GetUI(UIID.UIID_TaskGuideUI);
                if (goTaskGuideUI != null)
                {
                    pTaskGuideUI = goTaskGuideUI.GetComponent<TaskGuideUI>();
                }
            }
            return pTaskGuideUI;
        }

        /// <summary>
        /// 结束引导
        /// </summary>
        private void _EndGuide()
        {
            IUISys pUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (pUISys != null)
            {
                // Only the guide UI is destroyed; m_fCountdown and m_eCurrentTaskGuideArea keep
                // their values.
                pUISys.DestroyUI(UIID.UIID_TaskGuideUI);
            }
        }
    }
}
