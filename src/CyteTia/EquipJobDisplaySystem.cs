/*
 * Shows a showcase character for an equipment job in a dedicated UI and makes it cast that job's
 * three skills in a loop. Initialize loads the config table and hooks an NPC talk action, and
 * InitEquipJobDisplayInfo must then fill the info list before any display method runs, since they
 * index it directly. PreLoadJobRes or Display picks a job, has the actor manager create the
 * display actor on the hero, and arms a start timer. Update drives a small state machine: two
 * seconds after arming, the three skills are installed and the first is cast. Each skill end then
 * arms a one-second pause, after which the next skill in the cycle of three is cast.
 */
using System.Collections.Generic;
using CyteTia.Framework;
using CyteTia;
using UnityEngine;

namespace CyteTia
{
    public class EquipJobDisplaySystem : IInitializeable, IUpdateable, IEquipJobDisplaySystem
    {
        #region Field
        protected eServiceState m_eServiceState;
        /// <summary>
        /// Filled only by InitEquipJobDisplayInfo, in table order. PreLoadJobRes and Display index
        /// entries 0 to 4 directly.
        /// </summary>
        private List<EquipJobDisplayInfo> m_listEquipJobDisplayInfo;
        private int m_nCurrentSelectEquipJobID;
        private SceneActor m_DisplayerSceneActor;
        private SkillAction m_SkillAction;
        private bool m_bTaskTrigger;
        /// <summary>
        /// Skill IDs of the current job in cast order, refilled by _StartPlayerSkill.
        /// m_nCurrentSkillIArrayIndex walks it 0, 1, 2, 0.
        /// </summary>
        private int[] m_nSkillIDArray = new int[3];
        private int m_nCurrentSkillIArrayIndex;
        /// <summary>
        /// Start phase flag. Display and ChangeEquipJobDisplay set it, _StartPlaySkills counts it
        /// up and clears it once the skills start, and ClearState also clears it.
        /// </summary>
        private bool m_bSkillStart;
        private float m_fSkillStartTimer;
        /// <summary>
        /// Loop phase flag. The skill-end event sets it, and it is cleared after the next cast or
        /// when the job changes.
        /// </summary>
        private bool m_bSkillFinish;
        private float m_fSkillFinishTimer;
        /// <summary>
        /// True once PreLoadJobRes has created the display actor, which lets Display skip picking a
        /// job and creating the actor. Display resets it after use.
        /// </summary>
        public bool IsLoaded = false;
        #endregion

        #region Method
        public uint uiServiceLevel
        {
            get;
            set;
        }

        /// <summary>
        /// 初始化系统模块
        /// </summary>
        public void Initialize()
        {
            // The list starts empty and only InitEquipJobDisplayInfo fills it, which Initialize
            // does not call. Until then, any method that indexes the list throws.
            m_listEquipJobDisplayInfo = new List<EquipJobDisplayInfo>();
            _LoadEquipJobDisplayConfBin();
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.EquipJobDisplay, _OnTalkActionClickedOpenEquipJobDisplayUI);

            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// 反初始化系统模块
        /// </summary>
        public void UnInitialize()
        {
            // The display actor hangs off the hero through the actor manager, so teardown destroys
            // it there before clearing the list and the talk callback.
            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorManager != null)
            {
                actorManager.DestroyEquipJobDisplayActor(actorManager.GetHero());
            }
            m_listEquipJobDisplayInfo.Clear();
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.EquipJobDisplay);

            m_eServiceState = eServiceState.Shutdown;
        }

        /// <summary>
        /// 获得系统模块的状态
        /// </summary>
        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// The display actor is ticked here each frame, before the skill timers advance.
        /// </summary>
        public void Update()
        {
            if (m_DisplayerSceneActor != null)
            {
                m_DisplayerSceneActor.Update();
            }

            // Start runs before looping, so a restart clears any pending loop when
            // _StartPlayerSkill runs; a job switch clears it at once.
            _StartPlaySkills();
            _LoopingPlaySkills();
        }
        /// <summary>
        /// 初始化装备展示系统信息
        /// </summary>
        public void InitEquipJobDisplayInfo()
        {
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                TableDataManager tableDataManager = dataCenter.GetTableManager();
                BinStringTable binStringTable = dataCenter.GetBinStringTable<pelnelix.EquipJobDisplayConf>();
                if (tableDataManager != null && binStringTable != null)
                {
                    TableData tableData = tableDataManager.GetTable<pelnelix.EquipJobDisplayConf>();
                    if (tableData != null)
                    {
                        // Rows are read with keys starting at 2, one per table entry, so a table
                        // of size 5 reads keys 2 to 6. Missing rows are skipped, which means the
                        // list can end up shorter than the table.
                        for (uint i = 0; i < tableData.GetSize(); i++)
                        {
                            pelnelix.EquipJobDisplayConf reswData = (pelnelix.EquipJobDisplayConf)tableData.GetData((uint)(i + 2), 0);
                            if (reswData != null)
                            {
                                EquipJobDisplayInfo equipJobDisplayInfo = new EquipJobDisplayInfo();
                                equipJobDisplayInfo.m_nEquipJobID = reswData.iEquipJobID;
                                // The description is stored as a string ID and resolved through
                                // the config table's bin string table.
                                equipJobDisplayInfo.m_strEquipJobDesc = binStringTable.GetStringByID(reswData.szEquipJobDesc);
                                equipJobDisplayInfo.m_nWeaponID = reswData.iWeaponID;
                                equipJobDisplayInfo.m_nMaleClothID = reswData.iMaleClothID;
                                equipJobDisplayInfo.m_nFemaleClothID = reswData.iFemaleClothID;
                                equipJobDisplayInfo.m_nSkillID1 = reswData.iSkillID1;
                                equipJobDisplayInfo.m_nSkillID2 = reswData.iSkillID2;
                                equipJobDisplayInfo.m_nSkillID3 = reswData.iSkillID3;
                                equipJobDisplayInfo.m_nWeaponDescTextID = reswData.iWeaponDescTextID;
                                equipJobDisplayInfo.m_nWeaponFeatureTextID = reswData.iWeaponFeatureTextID;

                                m_listEquipJobDisplayInfo.Add(equipJobDisplayInfo);
                            }
                        }
                    }
                }
            }
        }

        public void PreLoadJobRes()
        {
            if (IsLoaded) return;
            // 随机选择一位职业主角进行展示
            switch ((int)Time.realtimeSinceStartup % 5)
            {
                case 0:
                    m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[0].m_nEquipJobID;
                    break;
                case 1:
                    m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[1].m_nEquipJobID;
                    break;
                case 2:
                    m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[2].m_nEquipJobID;
                    break;
                case 3:
                    m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[3].m_nEquipJobID;
                    break;
                case 4:
                    m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[4].m_nEquipJobID;
                    break;
                default:
                    m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[0].m_nEquipJobID;
                    break;
            }    

            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorManager != null)
            {
                // The actor is created ahead of the UI, and IsLoaded makes the next Display reuse
                // this job and actor instead of creating new ones.
                actorManager.CreateEquipJobDisplayActor(actorManager.GetHero(), m_nCurrentSelectEquipJobID);
            }

            IsLoaded = true;
        }

        /// <summary>
        ///  展示UI
        /// </summary>
        public void Display(bool bTaskTrigger = false)
        {
            // If the display UI is already open, this returns at once, so repeated talk clicks do
            // not reset the job or the timers.
            if (Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipJobDisplay) != null)
                return;

            if (!IsLoaded) 
            {
                // 随机选择一位职业主角进行展示
                switch ((int)Time.realtimeSinceStartup % 5)
                {
                    case 0:
                        m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[0].m_nEquipJobID;
                        break;
                    case 1:
                        m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[1].m_nEquipJobID;
                        break;
                    case 2:
                        m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[2].m_nEquipJobID;
                        break;
                    case 3:
                        m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[3].m_nEquipJobID;
                        break;
                    case 4:
                        m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[4].m_nEquipJobID;
                        break;
                    default:
                        m_nCurrentSelectEquipJobID = m_listEquipJobDisplayInfo[0].m_nEquipJobID;
                        break;
                }    
            }

            m_bTaskTrigger = bTaskTrigger;

            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorManager != null)
            {
                // The actor is created here only when no preload happened. With IsLoaded set, the
                // actor and job from PreLoadJobRes are kept.
                if (!IsLoaded)
                {
                    actorManager.CreateEquipJobDisplayActor(actorManager.GetHero(), m_nCurrentSelectEquipJobID);
                }

                // The display actor is fetched from the hero in both cases and the start timer is
                // armed, so the skills begin about two seconds later in Update.
                m_DisplayerSceneActor = actorManager.GetHero().equipJobDisplayActor;
                m_bSkillStart = true;
                m_fSkillStartTimer = 0.0f;
            }

            // Cleared so that the following Display picks a new random job and creates the actor
            // again.
            IsLoaded = false;
            Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipJobDisplay);

			ISceneMgr ism = GameKernel.Get( EServiceType.SceneMgr ) as ISceneMgr;
            if( ism != null )
            {
				Camera sceneCamera = ism.GetSceneCamera();
                if( sceneCamera != null )
                {                
					sceneCamera.enabled = false;
                }
            }
            Singleton<AudioManager>.Instance.ForceToPlayFirstPersonSound( true );
        }

        /// <summary>
        ///  切换职业进行展示
        /// </summary>
        public void ChangeEquipJobDisplay(int nEquipJobID)
        {
            // Selecting the job that is already shown does nothing, so the running skill loop
            // stays intact.
            if (m_nCurrentSelectEquipJobID == nEquipJobID)
            {
                return;
            }
            m_nCurrentSelectEquipJobID = nEquipJobID;
            // Clearing the finish flag and the skill action stops _LoopingPlaySkills from casting
            // on the old actor before the new one starts.
            m_bSkillFinish = false;
            m_SkillAction = null;
            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorManager != null)
            {
                // The old actor is destroyed and a new one is created for the new job. The
                // two-second start delay then runs again, as it does in Display.
                actorManager.DestroyEquipJobDisplayActor(actorManager.GetHero());
                actorManager.CreateEquipJobDisplayActor(actorManager.GetHero(), m_nCurrentSelectEquipJobID);

                m_DisplayerSceneActor = actorManager.GetHero().equipJobDisplayActor;
                m_bSkillStart = true;
                m_fSkillStartTimer = 0.0f;
            }
        }
        /// <summary>
        /// 重置状态
        /// </summary>
        public void ClearState()
        {
            // Only the start phase is reset. A loop already running through m_bSkillFinish keeps
            // going.
            m_bSkillStart = false;
            m_fSkillStartTimer = 0.0f;
        }

        /// <summary>
        /// 获取当前选中的职业ID
        /// </summary>
        public int GetCurrentSelectEquipJobID()
        {
            return m_nCurrentSelectEquipJobID;
        }

        /// <summary>
        /// 根据职业ID，获取展示职业的信息
        /// </summary>
        public EquipJobDisplayInfo GetEquipJobDisplayInfo(int nEquipJobID)
        {
            // An unmatched ID falls back to entry 0 rather than null, so callers never receive
            // null. With an empty list, this indexer throws.
            EquipJobDisplayInfo equipJobDisplayInfo = m_listEquipJobDisplayInfo[0];
            for (int i = 0; i < m_listEquipJobDisplayInfo.Count; i++)
            {
                if (m_listEquipJobDisplayInfo[i].m_nEquipJobID == nEquipJobID)
                {
                    equipJobDisplayInfo = m_listEquipJobDisplayInfo[i];
                    break;
                }
            }
            return equipJobDisplayInfo;
        }

        public bool IsTaskTrigger()
        {
            return m_bTaskTrigger;
        }
        //-------------------------------------------------------------------------------------
        /// <summary>
        /// 玩家职业状态表演开始
        /// </summary>
        /// <param name="nEquipJobID"></param>
        private void _StartPlayerSkill(int nEquipJobID)
        {
            EquipJobDisplayInfo equipJobDisplayInfo = GetEquipJobDisplayInfo(nEquipJobID);
            if (m_DisplayerSceneActor != null && m_DisplayerSceneActor.gameObject != null)
            {
                // Turns the actor 90 degrees about Y before casting. This happens every time the
                // start phase fires.
                m_DisplayerSceneActor.gameObject.transform.Rotate(0, -90.0f, 0);
                m_SkillAction = m_DisplayerSceneActor.GetAction<SkillAction>(eActorActionType.eActionSkill);
                if (m_SkillAction != null)
                {
                    // All three skills are installed before any cast. Then the index is reset and
                    // the first skill is cast, so _LoopingPlaySkills continues from index 1.
                    m_SkillAction.ReBind();
                    m_SkillAction.InstallSkill((uint)equipJobDisplayInfo.m_nSkillID1, 0, true);
                    m_SkillAction.InstallSkill((uint)equipJobDisplayInfo.m_nSkillID2, 0, true);
                    m_SkillAction.InstallSkill((uint)equipJobDisplayInfo.m_nSkillID3, 0, true);
                    m_nSkillIDArray[0] = equipJobDisplayInfo.m_nSkillID1;
                    m_nSkillIDArray[1] = equipJobDisplayInfo.m_nSkillID2;
                    m_nSkillIDArray[2] = equipJobDisplayInfo.m_nSkillID3;
                    m_nCurrentSkillIArrayIndex = 0;
                    // This end handler keeps the loop going: without it, no skill after the first
                    // is ever cast.
                    m_SkillAction.OnSkillActionEnd.RegisterHandler(_OnSkillActionEnd);
                    m_SkillAction.CastSkill(m_nSkillIDArray[m_nCurrentSkillIArrayIndex]);
                    m_bSkillFinish = false;
                    m_fSkillFinishTimer = 0.0f;
                }
            }
        }

        /// <summary>
        /// Only arms the one-second pause. The next cast happens in _LoopingPlaySkills, not inside
        /// the event callback.
        /// </summary>
        private void _OnSkillActionEnd(SceneActor actor, CastSkillEvent castEvent)
        {
            m_bSkillFinish = true;
            m_fSkillFinishTimer = 0.0f;
        }

        private void _StartPlaySkills()
        {
            if (m_bSkillStart)
            {
                m_fSkillStartTimer += Time.deltaTime;
                // Example: at 30 frames per second, with deltaTime about 0.033, the start fires
                // around the 60th frame after arming.
                if (m_fSkillStartTimer >= 2.0f)
                {
                    _StartPlayerSkill(m_nCurrentSelectEquipJobID);
                    m_bSkillStart = false;
                }
            }
        }
        private void _LoopingPlaySkills()
        {
            if (m_bSkillFinish)
            {
                m_fSkillFinishTimer += Time.deltaTime;
                if (m_fSkillFinishTimer >= 1.0f)
                {
					// The index advances 0, 1, 2 and wraps back to 0 after 2, cycling through the
					// three installed skills.
					if (m_nCurrentSkillIArrayIndex % 3 == 2)
					{
						m_nCurrentSkillIArrayIndex = 0;
					}
					else
					{
						m_nCurrentSkillIArrayIndex++;
					}
                    
                    // A null skill action, as ChangeEquipJobDisplay leaves it, skips the cast but
                    // still clears the finish flag.
                    if(m_SkillAction != null)
                    {
                        m_SkillAction.CastSkill(m_nSkillIDArray[m_nCurrentSkillIArrayIndex]);
                    }
                    m_bSkillFinish = false;
                }
            }
        }

        private void _LoadEquipJobDisplayConfBin()
        {
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                TableDataManager tableDataManager = dataCenter.GetTableManager();
                if (tableDataManager != null)
                {
                    // Only loads the binary table into the table manager. InitEquipJobDisplayInfo
                    // is what turns its rows into EquipJobDisplayInfo entries.
                    tableDataManager.LoadTableData<pelnelix.EquipJobDisplayConf>(false);
                }
            }
        }

        private void _OnTalkActionClickedOpenEquipJobDisplayUI(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Only talk events whose first event ID is 2 open the display. Every other value is
            // ignored.
            if (nEventID1 == 2)
            {
                Display();
            }
        }
        #endregion
    }
}
