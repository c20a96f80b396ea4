/*
 * Keeps the client's view of family skills: the researched levels, the learned levels, and the
 * skill configuration loaded from two bin files. Initialize registers five server message handlers
 * and an NPC talk callback, then starts both file loads. The service reports Initialized only once
 * both configuration dictionaries hold entries. The request methods send learn, research and list
 * queries. The matching handlers rewrite the two node dictionaries and refresh the skill window
 * when it exists. The query helpers combine the configuration with the researched levels to decide
 * whether a skill can go up a level or is already at its top level.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using net;
using bralevan;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    /// <summary>
    /// The properties hand out the live dictionaries rather than copies, so a caller that changes
    /// them changes this service's state.
    /// </summary>
    public class FamilySkillSys : IInitializeable, IFamilySkillSys
    {
        /// <summary>
        /// 獲取當前已研究的家族技能
        /// </summary>
        public Dictionary<short, CSFamilySkillNode> researchedFamilySkillDic
        {
            get 
            {
                return m_researchedFamilySkillDic;
            }
        }
        /// <summary>
        /// 獲取所有學習的家族技能
        /// </summary>
        public Dictionary<short, CSFamilySkillNode> learnedFamilySkillDic
        {
            get
            {
                return m_learnedFamilySkillDic;
            }
        }
        /// <summary>
        /// 獲取所有家族技能的效果配置
        /// </summary>
        public Dictionary<int, FamilySkillEffectConf> familySkillEffectDic
        {
            get
            {
                return m_familySkillEffectDic;
            }
        }
        /// <summary>
        /// 獲取所有家族技能學習及研究的配置
        /// </summary>
        public Dictionary<int, Dictionary<int, FamilySkillLearnConf>> familySkillLearnDic
        {
            get
            {
                return m_familySkillLearnDic;
            }
        }
        /// <summary>
        /// 獲取家族技能效果配置的字符串表
        /// </summary>
        public BinStringTable effectBinStringTable
        {
            get
            {
                return m_effectBinStringTable;
            }
        }
        public uint uiServiceLevel { get; set; }
        /// <summary>
        /// Handlers are registered before the loads start, so messages that arrive while loading
        /// still update the node dictionaries. If either file fails or yields no usable record, the
        /// state stays Initializing.
        /// </summary>
        public void Initialize()
        {
            m_eServiceState = eServiceState.Initializing;
            _RegisterMsgHandler();
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.OpenFamilySkillUI, OnClickLearnFamilySkill);
            BinFileLoader.LoadBinFileData<FamilySkillEffectConf>("BinFile/family/c_family_skill_effect_conf.bin", OnFamilySkillEffectConfLoaded);
            BinFileLoader.LoadBinFileData<FamilySkillLearnConf>("BinFile/family/family_skill_learn_conf.bin", OnFamilySkillLearnConfLoaded);
        }

        /// <summary>
        /// The four dictionaries are not cleared. A later Initialize would find every configuration
        /// record already present: effect records are then logged and skipped, and learn records
        /// are logged and skipped as duplicates.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.OpenFamilySkillUI);
            _UnRegisterMsgHandler();
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// 發送學習家族技能協議
        /// </summary>
        /// <param name="skillNo">技能ID</param>
        /// <param name="skillLevel">學習的家族技能等級</param>
        public void ReqLearnFamilySkill(short skillNo, short skillLevel)
        {
            CSPKG package = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_LEARN_FAMILY_SKILL, 0);
            CSReqLearnFamilySkill reqLearnSkillInfo = new CSReqLearnFamilySkill();
            // A new request object replaces whatever body instance BuildCSMsg put in the package;
            // skillLevel is sent as the level to learn.
            reqLearnSkillInfo.iSkillLevel = skillLevel; 
            reqLearnSkillInfo.iSkillNo = skillNo;
            package.stBody.stCSReqLearnFamilySkill = reqLearnSkillInfo;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref package,
                eYlmConnectorType.GameSvr,
                false, false, 0, 0.0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 發送研究家族技能
        /// </summary>
        /// <param name="skillNo">家族技能號</param>
        /// <param name="skillLevel">家族技能等級</param>
        public void ReqResearchFamilySkill(short skillNo, short skillLevel)
        {
            CSPKG package = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_RESEARCH_FAMILY_SKILL, 0);
            // Built the same way as the learn request, on the research command id.
            CSReqResearchFamilySkill reqResearchSkillInfo = new CSReqResearchFamilySkill();

            reqResearchSkillInfo.iSkillNo = skillNo;
            reqResearchSkillInfo.iSkillLevel = skillLevel;

            package.stBody.stCSReqResearchFamilySkill = reqResearchSkillInfo;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref package,
                eYlmConnectorType.GameSvr,
                false, false, 0, 0.0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 發送獲取已研究技能列表
        /// </summary>
        public void ReqGetResearchedFamilySkillList()
        {
            // The request carries no body fields, only the command id.
            CSPKG package = ProtocolUtility.BuildCSMsg(MACROS_CMD_ID.CS_REQ_GET_FAMILY_RESEARCHED_SKILL, 0);

            Singleton<NetworkSys>.Instance.SendCSMsg(ref package,
                eYlmConnectorType.GameSvr,
                false, false, 0, 0.0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 獲取家族技能學習配置
        /// </summary>
        /// <param name="skillNo">技能ID</param>
        /// <param name="skillLevel">家族技能等級</param>
        /// <returns></returns>
        public FamilySkillLearnConf GetFamilySkillLearnedConf(short skillNo, short skillLevel)
        {
            // Two-step lookup, first by skill number and then by level, with the short arguments
            // widened to the int keys. It returns null when either key is absent: for example, if
            // skill 5 has levels 1 to 3 configured, asking for level 4 gives null.
            if (m_familySkillLearnDic == null)
            {
                return null;
            }
            Dictionary<int, FamilySkillLearnConf> learnConfDic = null;
            m_familySkillLearnDic.TryGetValue(skillNo, out learnConfDic);
            if (learnConfDic == null)
            {
                return null;
            }
            FamilySkillLearnConf learnConf = null;
            learnConfDic.TryGetValue(skillLevel, out learnConf);

            return learnConf;
        }

        /// <summary>
        /// 獲取家族技能效果配置
        /// </summary>
        /// <param name="skillNo">技能ID</param>
        /// <returns></returns>
        public FamilySkillEffectConf GetFamilySkillEffectConf(short skillNo)
        {
            // Returns null both for a skill number with no effect record and when the dictionary
            // is missing.
            if (m_familySkillEffectDic == null)
            {
                return null;
            }
            FamilySkillEffectConf effectConf = null;
            m_familySkillEffectDic.TryGetValue(skillNo, out effectConf);

            return effectConf;
        }

        /// <summary>
        /// 判斷技能是否可升級
        /// </summary>
        /// <param name="skillNo">技能ID</param>
        /// <returns></returns>
        public bool CanResearchFamilySkill(short skillNo)
        {
            // A skill with no researched entry returns false, so this never reports a first
            // research as possible. Otherwise the configuration for the next level must exist, and
            // its LimitArmyHallLevel must not exceed the army hall's level. Example: researched
            // level 2 and a level-3 entry that needs hall 4 gives true with hall 4 and false with
            // hall 3. A skill at its top level has no next entry and gives false.
            CSFamilySkillNode researchedSkillNode = null;
            m_researchedFamilySkillDic.TryGetValue(skillNo, out researchedSkillNode);
            if (researchedSkillNode == null)
            {
                return false;
            }
            FamilySkillLearnConf learnConf = GetFamilySkillLearnedConf(skillNo, (short)(researchedSkillNode.iSkillLevel + 1));
            if (learnConf == null)
            {
                return false;
            }

            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys == null)
            {
                return false;
            }
            FamilyBuildingMgr familyBuildingMgr = familySys.GetFamilyBuildingMgr();
            if (familyBuildingMgr == null)
            {
                return false;
            }
            int armyHallLevel = familyBuildingMgr.GetFamilyBuildingLevel((int)enmFamilyBuildType.enmFamilyBuildType_ArmyHall);

            return (learnConf.LimitArmyHallLevel <= armyHallLevel);
        }

        /// <summary>
        /// 判斷技能是否是最高等級
        /// </summary>
        /// <param name="skillNo">技能ID</param>
        /// <param name="curLevel">當前等級</param>
        /// <returns></returns>
        public bool IsMaxLevel(short skillNo, short curLevel)
        {
            // The top level is the length of the effect's attrValue array. With 5 values, level 5
            // or higher counts as max and level 4 does not. Any missing dictionary, record or
            // array gives false, so an unknown skill is never reported as maxed.
            if (m_familySkillEffectDic == null)
            {
                return false;
            }
            FamilySkillEffectConf effectConf = null;
            m_familySkillEffectDic.TryGetValue(skillNo, out effectConf);
            if (effectConf == null)
            {
                return false;
            }
            if (effectConf.attrValue == null)
            {
                return false;
            }

            return (effectConf.attrValue.Length <= curLevel);
        }

        //通知學習家族技能協議
        private void OnLearnFamilySkillRsp(CSMsgResult result, CSPKG msg)
        {
            // A failed result is dropped without touching state or the window.
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            CSResLearnFamilySkill learnRsp = msg.stBody.stCSResLearnFamilySkill;
            if (learnRsp != null)
            {
                // The stored node is a new one holding only the skill number and level from the
                // response.
                CSFamilySkillNode skillNode = new CSFamilySkillNode();
                skillNode.iSkillLevel = learnRsp.iSkillLevel;
                skillNode.iSkillNo = learnRsp.iSkillNo;

                // Remove comes first because Add throws when the key already exists, while Remove
                // on a missing key just returns false.
                m_learnedFamilySkillDic.Remove(skillNode.iSkillNo);
                m_learnedFamilySkillDic.Add(skillNode.iSkillNo, skillNode);

                UpdateFamilySkillMainUI(true, false);
            }
        }

        //通知研究技能返回
        private void OnResearchFamilySkillRsp(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // Mirrors the learn response on the researched dictionary and fires the research
            // success hook instead of the learn one.
            CSResResearchFamilySkill researchRsp = msg.stBody.stCSResResearchFamilySkill;
            if (researchRsp != null)
            {
                CSFamilySkillNode skillNode = new CSFamilySkillNode();
                skillNode.iSkillLevel = researchRsp.iSkillLevel;
                skillNode.iSkillNo = researchRsp.iSkillNo;

                m_researchedFamilySkillDic.Remove(skillNode.iSkillNo);
                m_researchedFamilySkillDic.Add(skillNode.iSkillNo, skillNode);

                UpdateFamilySkillMainUI(false, true);
            }
        }

        //當前家族所有技能學習到的級別，一個技能可能同時存在多個學習級別
        private void OnNotifyLearnFamilySkillList(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // A full list replaces the old one, so the dictionary is cleared first. If the list
            // holds the same skill number twice, the later entry is kept. This handler does not
            // refresh the window.
            m_learnedFamilySkillDic.Clear();
            // Only the first iSkillCnt entries of astSkillList are read.
            for (int i = 0; i < msg.stBody.stCSNotifyLearnFamilyList.iSkillCnt; ++i)
            {
                m_learnedFamilySkillDic[msg.stBody.stCSNotifyLearnFamilyList.astSkillList[i].iSkillNo] = msg.stBody.stCSNotifyLearnFamilyList.astSkillList[i];
            }
        }

        //技能升級，刷新技能圖標
        private void OnNotifyUpdateFamilySkillInfo(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // Inserts or overwrites the researched level of one skill. Unlike the research
            // response, it refreshes the window without calling a success hook.
            CSFamilySkillNode addResearchedSkillNode = new CSFamilySkillNode();
            addResearchedSkillNode.iSkillNo = msg.stBody.stCSNotifyUpdateFamilySkillInfo.iSkillNo;
            addResearchedSkillNode.iSkillLevel = msg.stBody.stCSNotifyUpdateFamilySkillInfo.iSkillLevel;
            if (m_researchedFamilySkillDic.ContainsKey(addResearchedSkillNode.iSkillNo))
            {
                m_researchedFamilySkillDic[addResearchedSkillNode.iSkillNo] = addResearchedSkillNode;
            }
            else
            {
                m_researchedFamilySkillDic.Add(addResearchedSkillNode.iSkillNo, addResearchedSkillNode);
            }
            
            FamilySkillMainUI skillMainUI = FamilySkillMainUI.GetFamilySkillMainUI();
            if (skillMainUI != null)
            {
                skillMainUI.UpdateFamilySkillMainInfo(m_researchedFamilySkillDic, m_learnedFamilySkillDic, m_familySkillEffectDic, m_familySkillLearnDic);
            }

        }

        //家族已研究的技能列表
        private void OnNotifyFamilyResearchedSkillList(CSMsgResult result, CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
            {
                return;
            }
            // The whole researched list is replaced. Add throws on a repeated skill number, which
            // ends the loop with only the earlier entries stored and skips the window refresh.
            m_researchedFamilySkillDic.Clear();
            for (int i = 0; i < msg.stBody.stCSNotifyFamilyResearchedSkillList.iSkillCnt; ++i )
            {
                m_researchedFamilySkillDic.Add(msg.stBody.stCSNotifyFamilyResearchedSkillList.astSkillList[i].iSkillNo, msg.stBody.stCSNotifyFamilyResearchedSkillList.astSkillList[i]);
            }
            FamilySkillMainUI skillMainUI = FamilySkillMainUI.GetFamilySkillMainUI();
            if (skillMainUI != null)
            {
                skillMainUI.UpdateFamilySkillMainInfo(m_researchedFamilySkillDic, m_learnedFamilySkillDic, m_familySkillEffectDic, m_familySkillLearnDic);
                skillMainUI.SelectIconBox(0, false);
            }
        }

        /// <summary>
        /// These five command and handler pairs are removed again in _UnRegisterMsgHandler; a
        /// handler added here has to be added there too, or it stays registered after UnInitialize.
        /// </summary>
        private void _RegisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_LEARN_FAMILY_SKILL, OnLearnFamilySkillRsp, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_NOTIFY_FAMILY_RESEARCHED_SKILL_LIST, OnNotifyFamilyResearchedSkillList, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_NOTIFY_LEARN_FAMILY_LIST, OnNotifyLearnFamilySkillList, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_RES_RESEARCH_FAMILY_SKILL, OnResearchFamilySkillRsp, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(MACROS_CMD_ID.CS_NOTIFY_UPDATE_FAMILY_SKILL_INFO, OnNotifyUpdateFamilySkillInfo, eYlmConnectorType.GameSvr);
        }

        private void _UnRegisterMsgHandler()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_LEARN_FAMILY_SKILL, OnLearnFamilySkillRsp, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_NOTIFY_FAMILY_RESEARCHED_SKILL_LIST, OnNotifyFamilyResearchedSkillList, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_NOTIFY_LEARN_FAMILY_LIST, OnNotifyLearnFamilySkillList, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_RES_RESEARCH_FAMILY_SKILL, OnResearchFamilySkillRsp, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(MACROS_CMD_ID.CS_NOTIFY_UPDATE_FAMILY_SKILL_INFO, OnNotifyUpdateFamilySkillInfo, eYlmConnectorType.GameSvr);
        }

        //家族的技能效果配置
        private void OnFamilySkillEffectConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // An error string or a null list ends the load without calling _OnBinLoaded, so the
            // state stays Initializing. Records that are not FamilySkillEffectConf are skipped,
            // and for a repeated SkillNo the first record is kept. The string table is kept only
            // after a successful pass over the list.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
            {
                Debug.Error("讀取的家族技能效果配置記錄條數為0");
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                FamilySkillEffectConf conf = listLoadedBinData[i] as FamilySkillEffectConf;
                if (conf == null)
                {
                    continue;
                }
                if (m_familySkillEffectDic.ContainsKey(conf.SkillNo))
                {
                    Debug.Error("重復的家族技能效果配置，id=" + conf.SkillNo);
                    continue;
                }
                m_familySkillEffectDic.Add(conf.SkillNo, conf);
            }
            m_effectBinStringTable = binStringTable;

            _OnBinLoaded();
        }

        //家族的技能學習配置
        private void OnFamilySkillLearnConfLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            if (listLoadedBinData == null)
            {
                Debug.Error("讀取的家族技能學習研究配置記錄條數為0");
                return;
            }

            // Builds a map from skill number to level to configuration. The first record of a
            // skill creates its inner dictionary; a repeated level for the same skill is logged
            // and the first record kept. This callback does not store its string table.
            for (int i = 0; i < listLoadedBinData.Count; ++i)
            {
                FamilySkillLearnConf conf = listLoadedBinData[i] as FamilySkillLearnConf;
                if (conf == null)
                {
                    continue;
                }
                Dictionary<int, FamilySkillLearnConf> learnedConfDic = null;
                m_familySkillLearnDic.TryGetValue(conf.SkillNo, out learnedConfDic);
                if (learnedConfDic == null)
                {
                    learnedConfDic = new Dictionary<int, FamilySkillLearnConf>();
                    learnedConfDic.Add(conf.SkillLevel, conf);
                    m_familySkillLearnDic.Add(conf.SkillNo, learnedConfDic);
                }
                else if (learnedConfDic.ContainsKey(conf.SkillLevel))
                {
                    Debug.Error("存在同樣技能同樣等級的多條記錄skillNo={0},skillLevel={1}", conf.SkillNo, conf.SkillLevel);
                    continue;
                }
                else
                {
                    learnedConfDic.Add(conf.SkillLevel, conf);
                }
            }

            _OnBinLoaded();
        }

        /// <summary>
        /// Does nothing when the skill window does not exist. Otherwise it passes all four
        /// dictionaries, then calls the learn and/or research success hook according to the two
        /// flags.
        /// </summary>
        private void UpdateFamilySkillMainUI(bool learnRsp, bool researchRsp)
        {
            FamilySkillMainUI skillMainUI = FamilySkillMainUI.GetFamilySkillMainUI();
            if (skillMainUI != null)
            {
                skillMainUI.UpdateFamilySkillMainInfo(m_researchedFamilySkillDic, m_learnedFamilySkillDic, m_familySkillEffectDic, m_familySkillLearnDic);
                if (learnRsp)
                {
                    skillMainUI.OnLearnSkillSuccRsp();
                }
                if (researchRsp)
                {
                    skillMainUI.OnResearchSkillSuccRsp();
                }
            }
        }

        //Npc對話框窗口點擊學習技能事件
        private void OnClickLearnFamilySkill(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Only the first event id is checked; when it is OpenFamilySkillUI, the researched
            // list is requested. The NPC dialog is closed in every case where the UI service and
            // the dialog object exist.
            if (nEventID1 == (uint)eTalkEventType.OpenFamilySkillUI)
            {
                ReqGetResearchedFamilySkillList();
            }
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject uiGo = uiSys.GetUI(UIID.UIID_NPCDialog);
                if (uiGo != null)
                {
                    uiGo.GetComponent<NPCDialog>().CloseDlg();
                }
            }
        }

        /// <summary>
        /// bin文件已經讀取,服務初始化完成
        /// </summary>
        private void _OnBinLoaded()
        {
            // Both load callbacks call this method. It returns early until both dictionaries have
            // at least one entry, so whichever file finishes second moves the state to
            // Initialized.
            if (m_familySkillEffectDic == null || m_familySkillEffectDic.Count <= 0)
                return;
            if (m_familySkillLearnDic == null || m_familySkillLearnDic.Count <= 0)
                return;
            
            m_eServiceState = eServiceState.Initialized;
        }

        /// <summary>
        /// 家族技能研究
        /// </summary>
        Dictionary<short, CSFamilySkillNode> m_researchedFamilySkillDic = new Dictionary<short, CSFamilySkillNode>();
        /// <summary>
        /// 家族技能學習
        /// </summary>
        Dictionary<short, CSFamilySkillNode> m_learnedFamilySkillDic = new Dictionary<short, CSFamilySkillNode>();
        /// <summary>
        /// Keyed by SkillNo, with one effect record per skill.
        /// </summary>
        Dictionary<int, FamilySkillEffectConf> m_familySkillEffectDic = new Dictionary<int,FamilySkillEffectConf>();
        /// <summary>
        /// Skill number, then skill level, then the learn and research configuration for that
        /// level.
        /// </summary>
        Dictionary<int, Dictionary<int, FamilySkillLearnConf>> m_familySkillLearnDic = new Dictionary<int,Dictionary<int, FamilySkillLearnConf>>();
        BinStringTable m_effectBinStringTable;
        /// <summary>
        /// Holds the enum's default value until Initialize sets it to Initializing.
        /// </summary>
        CyteTia.Framework.eServiceState m_eServiceState;
    }
}
