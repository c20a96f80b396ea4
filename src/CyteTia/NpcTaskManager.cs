/*
 * Decides which task marker an NPC shows and which task buttons its dialog lists. It works from
 * the task system's per-NPC release and commit tables, the task states, and each task's country
 * limit for accepting or committing. GetNpcTaskStateByNo reduces an NPC number to one state, which
 * picks the marker sprite and whether it is grey; UpdateHeaderEffectByNo applies that marker to
 * every NPC instance with that number. Init loads the two marker sprites and hooks three NPCDialog
 * events: the dialog asks AddTaskActionInfo for buttons and calls back on click or abort. UnInit
 * removes the same hooks.
 */
using UnityEngine;
using System.Collections.Generic;
using bralevan;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class NpcTaskManager
    {
        /// <summary>
        /// GetNpcTaskStateByNo ranks CAN_COMMIT over CAN_ACCEPT over DOING. ENM_NPCTask_NoneState
        /// is another name for NONE, since both are 0.
        /// </summary>
        public enum ENMNpcTaskState
        {
            NONE = 0,
            CAN_ACCEPT = 1,
            DOING = 2,
            CAN_COMMIT = 3,
            ENM_NPCTask_NoneState = NONE,
            STAT_INVALID = -1,
        }

        /// <summary>
        /// Loaded in Init, and reloaded on demand by GetSpriteByState while still null.
        /// </summary>
        private Sprite m_SpriteExclamation;
        private Sprite m_SpriteQuestion;

        public NpcTaskManager()
        {
            
        }

        public static NpcTaskManager GetInstance()
        {
            // Returns the instance held by the TaskSystem singleton rather than creating one.
            return CyteTia.Framework.Singleton<TaskSystem>.Instance.m_NpcTaskManager;
        }

        public void Init()
        {
            // Both marker sprites come from the permanent main-UI atlas.
            m_SpriteExclamation = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, "UI_tanhao_RGB");
            m_SpriteQuestion = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, "UI_wenhao_RGB");
            // NPCDialog's events are static, so these handlers stay attached until UnInit removes
            // them.
            NPCDialog.m_EventAddTaskActions += AddTaskActionInfo;
            NPCDialog.m_EventOnTaskActionClicked += OnTaskActionClicked;
            NPCDialog.m_EventOnAbortAction += OnTaskActionHide;
        }

        public void UnInit()
        {
            NPCDialog.m_EventAddTaskActions -= AddTaskActionInfo;
            NPCDialog.m_EventOnTaskActionClicked -= OnTaskActionClicked;
            NPCDialog.m_EventOnAbortAction -= OnTaskActionHide;
        }

        /// <summary>
        /// Each later scan runs only when no earlier scan found a match. Example: an NPC with one
        /// task ready to commit and another it can hand out returns CAN_COMMIT.
        /// </summary>
        public ENMNpcTaskState GetNpcTaskStateByNo(uint uiNpcNo)
        {
            ENMNpcTaskState enmNpcState = ENMNpcTaskState.NONE;
            Dictionary<int, TaskData> releaseTask;
            Dictionary<int, TaskData> commitTask;

            var taskSystem = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSystem != null)
            {
                taskSystem.GetNpcReleaseTask(uiNpcNo, out releaseTask);
                taskSystem.GetNpcCommitTask(uiNpcNo, out commitTask);
                // If the task system gives no release table or no commit table, the NPC reports
                // NONE even when the other table has entries.
                if(releaseTask != null && commitTask != null)
                {
                    bool ifFind = false;
                    // The loop does not stop at the first match; further matches only set the same
                    // state again.
                    foreach (KeyValuePair<int, TaskData> commitIt in commitTask)
                    {
                        int iTaskID = commitIt.Key;
                        TaskData taskData = commitIt.Value;
                        if(taskData.TaskState == (byte)ENMTaskState.ENM_TASK_STATE_COMMIT &&
                            IfCalNpcCountry(uiNpcNo, iTaskID, 2))
                        {
                            enmNpcState = ENMNpcTaskState.CAN_COMMIT;
                            ifFind = true;
                        }
                    }
                    if(!ifFind)
                    {
                        foreach (KeyValuePair<int, TaskData> releaseIt in releaseTask)
                        {
                            int iTaskID = releaseIt.Key;
                            // A return of 0 from IsTaskCanAccept is treated as acceptable; type 1
                            // checks the accept country limit.
                            if(taskSystem.IsTaskCanAccept(iTaskID) == 0 &&
                                IfCalNpcCountry(uiNpcNo, iTaskID, 1))
                            {
                                enmNpcState = ENMNpcTaskState.CAN_ACCEPT;
                                ifFind = true;
                            }
                        }
                    }
                    if(!ifFind)
                    {
                        foreach(KeyValuePair<int, TaskData> commitIt in commitTask)
                        {
                            int iTaskID = commitIt.Key;
                            TaskData taskData = commitIt.Value;
                            // Accepted tasks that are not yet ready to commit count as DOING,
                            // which is shown with the grey question sprite.
                            if (taskData.TaskState == (byte)ENMTaskState.ENM_TASK_STATE_ACCEPT &&
                            IfCalNpcCountry(uiNpcNo, iTaskID, 2))
                            {
                                enmNpcState = ENMNpcTaskState.DOING;
                                ifFind = true;
                            }
                        }
                    }
                }
            }
            return enmNpcState;
        }

        /// <summary>
        /// type selects which limit is read: 1 the accept limit, 2 the commit limit. Any other
        /// value leaves Error, which falls to default and returns false. A zero NPC number or task
        /// ID, or a task the task system cannot find, also returns false.
        /// </summary>
        private bool IfCalNpcCountry(uint uiNpcNo, int iTaskID, byte type)
        {
            if (uiNpcNo == 0 || iTaskID == 0)
            {
                return false;
            }
        	bool ret = false;
            SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
            ENMCountryID countryID = (ENMCountryID)hero.Attribute.GetByteAttribute((ushort)ENMAllAttrIDEx.ENM_ATTRIBUTE_EX_COUNTRY_ID);
            // The NPC side of the comparison is the current scene's country, not a per-NPC value,
            // so every NPC in one scene is judged against the same country.
            ENMCountryID enmNpcCounry = (ENMCountryID)((ISceneMgr)GameKernel.Get(EServiceType.SceneMgr)).GetSceneCountryID();
            CountryRelation enmRelation = ((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation();

            TaskData data;
            // The TaskData is looked up again by ID rather than taken from the caller's table.
            bool ifFind = (GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem).GetTaskDataByID(iTaskID, out data);
            if(ifFind)
            {
                eTaskNpcCountryLimit limit = eTaskNpcCountryLimit.Error;
                if (type == 1)
                {
                    limit = (eTaskNpcCountryLimit)data.TaskBase.bAcceptCountryLimit;
                }
                else if (type == 2)
                {
                    limit = (eTaskNpcCountryLimit)data.TaskBase.bCommitCountryLimit;
                }
                // Example: hero country A in a scene of country B allied with A gives
                // MyCountryPlayer false, AllyCountryPlayer true, MyAndAllyCountryPlayer true,
                // NotMyCountryPlayer true and EnemyCountryPlayer false.
                switch (limit)
                {
                    case eTaskNpcCountryLimit.AllCountryPlayer:
                        {
                            ret = true;
                            break;
                        }
                    case eTaskNpcCountryLimit.MyCountryPlayer:
                        {
                            ret = (countryID == enmNpcCounry);
                        	break;
                        }
                    case eTaskNpcCountryLimit.AllyCountryPlayer:
                        {
                            ret = enmRelation.IsAlliance(countryID, enmNpcCounry, false);
                            break;
                        }
                    case eTaskNpcCountryLimit.MyAndAllyCountryPlayer:
                        {
                            ret = (countryID == enmNpcCounry) || enmRelation.IsAlliance(countryID, enmNpcCounry, false);
                            break;
                        }
                    case eTaskNpcCountryLimit.NotMyCountryPlayer:
                        {
                            ret = (countryID != enmNpcCounry);
                            break;
                        }
                    case eTaskNpcCountryLimit.EnemyCountryPlayer:
                        {
                            ret = (countryID != enmNpcCounry) && !enmRelation.IsAlliance(countryID, enmNpcCounry, false);
                            break;
                        }
                    default:
                        ret = false;
                        break;
                }
            }
            return ret;
        }

        /// <summary>
        /// CAN_ACCEPT uses the exclamation sprite. DOING and CAN_COMMIT share the question sprite
        /// and are told apart by grey in GetSpriteByNpcNo. NONE and any other state return null.
        /// </summary>
        private Sprite GetSpriteByState(ENMNpcTaskState stat)
        {
            switch (stat)
            {
                case ENMNpcTaskState.CAN_ACCEPT:
                    // Reloads the sprite if Init was not called or the first lookup returned null.
                    if (m_SpriteExclamation == null)
                    {
                        m_SpriteExclamation = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, "UI_tanhao_RGB");
                    }
                    return m_SpriteExclamation;
                case ENMNpcTaskState.DOING:
                case ENMNpcTaskState.CAN_COMMIT:
                    if (m_SpriteQuestion == null)
                    {
                        m_SpriteQuestion = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.MainUI, "UI_wenhao_RGB");
                    }
                    return m_SpriteQuestion;
                default:
                    return null;
            }
        }

        /// <summary>
        /// ifGrey is written only for CAN_ACCEPT, CAN_COMMIT and DOING; for NONE the caller's value
        /// is left as passed in.
        /// </summary>
        public Sprite GetSpriteByNpcNo(uint uiNpcNo, ref bool ifGrey)
        {
            ENMNpcTaskState state = GetNpcTaskStateByNo(uiNpcNo);
            switch (state)
            {
                case ENMNpcTaskState.CAN_ACCEPT:
                case ENMNpcTaskState.CAN_COMMIT:
                    ifGrey = false;
                    break;
                case ENMNpcTaskState.DOING:
                    ifGrey = true;
                    break;
                default:
                    break;
            }
            return GetSpriteByState(state);
        }

        /// <summary>
        /// The state is computed once per NPC number, then written as a title-effect image label on
        /// every instance sharing that number. With state NONE the sprite is null and the label is
        /// still set, using the normal material.
        /// </summary>
        public void UpdateHeaderEffectByNo(uint uiNpcNo)
        {
            INPCManager npcManager = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
            if (npcManager != null)
            {
                HashSet<int> npcIds = npcManager.GetNPCsByNumber(uiNpcNo);
                if (npcIds != null)
                {
                    bool ifGrey = false;
                    Sprite sp = GetSpriteByNpcNo(uiNpcNo, ref ifGrey);

                    foreach (int id in npcIds)
                    {
                        // A new label object is built for each instance, so no two NPCs share one
                        // label data.
                        CyteTia.NamelabelData data = new NamelabelData();
                        data.labelType = NameLabelType.TITLE_EFFECT;
                        ImageNameLabelData inld = new ImageNameLabelData();
                        inld.m_sprite = sp;
                        if (ifGrey)
                        {
                            inld.m_Material = PublicResource.data.MainUIGreyMaterial;
                            inld.m_bGray = true;
                        }
                        else
                        {
                            inld.m_Material = PublicResource.data.MainUIMaterial;
                        }
                        data.Para = inld;
                        data.sourceType = NameLabelSourceType.IMAGE;
                        UINameLabelManager.GetInstance().SetLabelName(id, data);
                    }
                }
            }
        }

        /// <summary>
        /// Buttons come in three groups: accepted tasks still in progress, then tasks this NPC can
        /// hand out, then tasks ready to commit. Unlike GetNpcTaskStateByNo, each table is used if
        /// present even when the other is null. Country limits go through IfDirectlyFindPath, with
        /// the limit taken from each TaskData.
        /// </summary>
        public List<TaskActionInfo> AddTaskActionInfo(uint uiNpcNo)
        {
            List<TaskActionInfo> retList = new List<TaskActionInfo>();
            Dictionary<int, TaskData> releaseTask;
            Dictionary<int, TaskData> commitTask;
            var taskSystem = GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSystem != null)
            {
                taskSystem.GetNpcReleaseTask(uiNpcNo, out releaseTask);
                taskSystem.GetNpcCommitTask(uiNpcNo, out commitTask);
                if (commitTask != null)
                {
                    foreach (KeyValuePair<int, TaskData> commitIt in commitTask)
                    {
                        int iTaskID = commitIt.Key;
                        TaskData taskData = commitIt.Value;
                        if (taskData.TaskState == (byte)ENMTaskState.ENM_TASK_STATE_ACCEPT &&
                                IfDirectlyFindPath(iTaskID, (eTaskNpcCountryLimit)taskData.TaskBase.bCommitCountryLimit))
                        {
                            TaskActionInfo tInfo = new TaskActionInfo();
                            tInfo.m_nTaskID = iTaskID;
                            tInfo.m_strBtnText = taskSystem.GetCompressedBinString(taskData.TaskBase.szTaskName, iTaskID);
                            tInfo.m_eTaskState = TaskActionInfo.eTaskState.Unfinished;
                            // The task value sent with the click for each entry is the entry's
                            // state. OnShowNpcTaskPanel receives it as iTaskValue.
                            tInfo.m_nTaskValue = (byte)ENMTaskState.ENM_TASK_STATE_ACCEPT;
                            tInfo.m_bAutoShow = (taskData.TaskBase.bAutoShowNextTalk != 0);
                            retList.Add(tInfo);
                        }
                    }
                }
                if (releaseTask != null)
                {
                    foreach (KeyValuePair<int, TaskData> releaseIt in releaseTask)
                    {
                        int iTaskID = releaseIt.Key;
                        TaskData taskData = releaseIt.Value;
                        if (taskSystem.IsTaskCanAccept(iTaskID) == 0 && 
                            IfDirectlyFindPath(iTaskID, (eTaskNpcCountryLimit)taskData.TaskBase.bAcceptCountryLimit))
                        {
                            TaskActionInfo tInfo = new TaskActionInfo();
                            tInfo.m_nTaskID = iTaskID;
                            tInfo.m_strBtnText = taskSystem.GetCompressedBinString(taskData.TaskBase.szTaskName, iTaskID);
                            tInfo.m_eTaskState = TaskActionInfo.eTaskState.Acceptable;
                            // The accepted group stores an ENMTaskState byte here, while this
                            // group and the finished group store TaskActionInfo.eTaskState values,
                            // so both kinds of value share one field.
                            tInfo.m_nTaskValue = (int)TaskActionInfo.eTaskState.Acceptable;
                            tInfo.m_bAutoShow = (taskData.TaskBase.bAutoShowNextTalk != 0);
                            retList.Add(tInfo);
                        }
                    }
                }
                if (commitTask != null)
                {
                    foreach (KeyValuePair<int, TaskData> commitIt in commitTask)
                    {
                        int iTaskID = commitIt.Key;
                        TaskData taskData = commitIt.Value;
                        if (taskData.TaskState == (byte)ENMTaskState.ENM_TASK_STATE_COMMIT && 
                            IfDirectlyFindPath(iTaskID, (eTaskNpcCountryLimit)taskData.TaskBase.bCommitCountryLimit))
                        {
                            TaskActionInfo tInfo = new TaskActionInfo();
                            tInfo.m_nTaskID = iTaskID;
                            tInfo.m_strBtnText = taskSystem.GetCompressedBinString(taskData.TaskBase.szTaskName, iTaskID);
                            tInfo.m_eTaskState = TaskActionInfo.eTaskState.Finished;
                            tInfo.m_nTaskValue = (int)TaskActionInfo.eTaskState.Finished;
                            // Ready-to-commit entries always auto-show, whatever bAutoShowNextTalk
                            // says.
                            tInfo.m_bAutoShow = true;
                            retList.Add(tInfo);
                        }
                    }
                }
            }
            return retList;
        }

        /// <summary>
        /// Swaps the dialog from the talk panel to the task panel and hides its buttons before the
        /// task UI is filled. Returns true whenever a dialog exists, even if the task panel or its
        /// NpcTaskUI is missing, and false only when there is no dialog.
        /// </summary>
        public bool OnTaskActionClicked(SceneActor npcActor, int iTaskID, int iTaskValue)
        {
            NPCDialog dlg = NPCDialog.GetNpcDialog();
            if (dlg != null)
            {
                if (dlg.m_TaskPanel != null)
                {
                    dlg.m_TaskPanel.SetActive(true);
                }
                if(dlg.m_NpcTalkPanel != null)
                {
                    dlg.m_NpcTalkPanel.SetActive(false);
                }
                dlg.HideButtons();
                if (dlg.m_TaskPanel != null)
                {
                    NpcTaskUI npcTask = dlg.m_TaskPanel.GetComponent<NpcTaskUI>();
                    if (npcTask != null)
                    {
                        npcTask.OnShowNpcTaskPanel(iTaskID, iTaskValue);
                    }
                }
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// Reverse of OnTaskActionClicked, run on NPCDialog's abort event: the talk panel is shown
        /// again, and the task panel is hidden and cleared.
        /// </summary>
        public void OnTaskActionHide(NPCActor actor)
        {
            NPCDialog dlg = NPCDialog.GetNpcDialog();
            if (dlg != null)
            {
                if (dlg.m_NpcTalkPanel != null)
                {
                    dlg.m_NpcTalkPanel.SetActive(true);
                }
                if (dlg.m_TaskPanel != null)
                {
                    dlg.m_TaskPanel.SetActive(false);
                    NpcTaskUI npcTask = dlg.m_TaskPanel.GetComponent<NpcTaskUI>();
                    if (npcTask != null)
                    {
                        npcTask.ClearNpcTaskPanel();
                    }
                }
            }
        }

        /// <summary>
        /// HashSet enumeration order is not specified, so with several instances of one NPC number
        /// any one of them may be returned. 0 means no instance or no NPC manager.
        /// </summary>
        public int GetTaskNpcIdByNo(uint uiNpcNo)
        {
            INPCManager npcManager = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            if (npcManager != null)
            {
                HashSet<int> ids = npcManager.GetNPCsByNumber(uiNpcNo);
                if(ids != null)
                {
                    HashSet<int>.Enumerator it = ids.GetEnumerator();
                    if(it.MoveNext())
                    {
                        return it.Current;
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Same country rules as IfCalNpcCountry, but the caller passes the limit directly, so no
        /// task lookup is done and only a zero task ID short-circuits to false. It reads the hero,
        /// scene and country services on every call.
        /// </summary>
        public static bool IfDirectlyFindPath(int iTaskID, eTaskNpcCountryLimit limit)
        {
            if (iTaskID == 0)
            {
                return false;
            }
            bool ret = false;
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            ENMCountryID countryID = (ENMCountryID)hero.Attribute.GetByteAttribute((ushort)ENMAllAttrIDEx.ENM_ATTRIBUTE_EX_COUNTRY_ID);
            ENMCountryID enmNpcCounry = (ENMCountryID)GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).GetSceneCountryID();
            CountryRelation enmRelation = ((ICountrySys)GameKernel.Get(EServiceType.CountrySys)).GetCountryRelation();

        
            switch (limit)
            {
                case eTaskNpcCountryLimit.AllCountryPlayer:
                    {
                        ret = true;
                        break;
                    }
                case eTaskNpcCountryLimit.MyCountryPlayer:
                    {
                        ret = (countryID == enmNpcCounry);
                        break;
                    }
                case eTaskNpcCountryLimit.AllyCountryPlayer:
                    {
                        ret = enmRelation.IsAlliance(countryID, enmNpcCounry, false);
                        break;
                    }
                case eTaskNpcCountryLimit.MyAndAllyCountryPlayer:
                    {
                        ret = (countryID == enmNpcCounry) || enmRelation.IsAlliance(countryID, enmNpcCounry, false);
                        break;
                    }
                case eTaskNpcCountryLimit.NotMyCountryPlayer:
                    {
                        ret = (countryID != enmNpcCounry);
                        break;
                    }
                case eTaskNpcCountryLimit.EnemyCountryPlayer:
                    {
                        // Here EnemyCountryPlayer requires the hero's country to differ from the
                        // scene country and not to be allied with it.
                        ret = (countryID != enmNpcCounry) && !enmRelation.IsAlliance(countryID, enmNpcCounry, false);
                        break;
                    }
                // Unknown limits, including Error, return false.
                default:
                    ret = false;
                    break;
            }
            return ret;
        }

    }
}
