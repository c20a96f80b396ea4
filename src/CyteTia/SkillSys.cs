/*
 * Loads the skill configuration tables, splits packed 32-bit spell IDs into spell number, spell
 * level, rune number and rune level, and keeps four kinds of state: the hero's learned skills, the
 * per-job slot rows from the server, the six locally equipped slots and the per-spell cooldowns.
 * Initialize starts the table loads and registers the network and hero handlers; each load
 * callback lowers a shared counter, and GetServiceState reports Initialized only after all seven
 * tables have arrived. Server skill-list messages fill the learned map. Installed-list messages
 * rebuild each job's row from defaults, advanced skills and the server's entries, then
 * AutoInstallSkillByCareerAndWeapon copies the row for the hero's current weapon job into the
 * local slots and raises install and uninstall events. Query methods build skill descriptors and
 * tooltip text by merging base impact rows with level and rune addition rows, and changes to the
 * hero's level re-check which skills can be learned or auto-learned.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using net;
using bralevan;
using pelnelix;
using tsf4g_tdr_csharp;
using CyteTia.Framework;


namespace CyteTia
{
    /// <summary>
    /// 技能系统管理类
    /// </summary>
    public class SkillSys : Singleton<SkillSys>, IInitializeable, IUpdateable, ISkillSys
    {
        //技能槽数
        public static readonly int SKILL_SLOT_NUM = 6;

        public uint uiServiceLevel
        {
            get;
            set;
        }

        #region OnEvent

        /// <summary>
        /// 技能安装事件
        /// </summary>
        public FastEvent<OnInstallNewSkillEventHandler> OnInstallNewSkill = new FastEvent<OnInstallNewSkillEventHandler>();

        /// <summary>
        /// 技能卸载事件
        /// </summary>
        public FastEvent<UnInstallSkillEventHandler> OnUninstallOneSkill = new FastEvent<UnInstallSkillEventHandler>();

        /// <summary>
        /// 技能学习成功事件
        /// </summary>
        public FastEvent<OnLearnNewSkillEventHandler> OnLearnSkillChange = new FastEvent<OnLearnNewSkillEventHandler>();

        /// <summary>
        /// 技能冷却事件
        /// </summary>
        public FastEvent<OnSkillCooldownTimeUpdateEventHandler> OnSkillCoolTimeProcess = new FastEvent<OnSkillCooldownTimeUpdateEventHandler>();

        /// <summary>
        /// 技能学习解锁事件
        /// </summary>
        public FastEvent<OnSkillUnlockEventHandler> OnSkillUnLockEvent = new FastEvent<OnSkillUnlockEventHandler>();

        /// <summary>
        /// 是否可学习技能状态变化事件
        /// </summary>
        public FastEvent<OnCanLearnSkillChangeEventHandler> OnCanLearnSkillChangeEvent = new FastEvent<OnCanLearnSkillChangeEventHandler>();
        #endregion

        #region Initialize

        /// <summary>
        /// Load counter shared by all table callbacks. -1 means shut down; Initialize sets 7, which
        /// is six loads started there plus the default-skill load chained from the base-data
        /// callback. Each callback that finishes its loop subtracts one. A callback that gets an
        /// error or a null list returns before subtracting, so one failed table keeps the state at
        /// Initializing: seven minus six successes leaves 1.
        /// </summary>
        private int m_InitilizeFlag = -1;

        /// <summary>
        /// 技能基本数据
        /// </summary>
        Dictionary<uint, SkillBaseData> m_SkillBaseConfDataMap = new Dictionary<uint, SkillBaseData>();

        /// <summary>
        /// 技能表现数据
        /// </summary>
        private Dictionary<uint, SkillDataImport> m_SkillDataImportMap = new Dictionary<uint, SkillDataImport>();

        /// <summary>
        /// 技能影响数据
        /// </summary>
        private Dictionary<uint, SkillImapctConfData> m_SkillImpactDataMap = new Dictionary<uint, SkillImapctConfData>();

        /// <summary>
        /// 技能附加影响数据
        /// </summary>
        private Dictionary<uint, List<SkillLevelAdditionConfData>> m_SkillLevelAddDataMap = new Dictionary<uint, List<SkillLevelAdditionConfData>>();

        /// <summary>
        /// 技能学习数据
        /// </summary>
        private Dictionary<uint, List<SkillLearnConfData>> m_NewSkillLearnConfDataMap = new Dictionary<uint, List<SkillLearnConfData>>();

        /// <summary>
        /// 技能树数据(可学习技能列表)
        /// </summary>
        private Dictionary<uint, SkillTreeDataConf> m_SkillTreeDataMap = new Dictionary<uint, SkillTreeDataConf>();
        /// <summary>
        /// String table that arrives with the skill-tree file. Rune names, icons and descriptions
        /// are stored as IDs into it and resolved later through GetSkillTreeDataString, which
        /// returns an empty string while this is still null.
        /// </summary>
        private BinStringTable m_SkillTreeStringTable;
        /// <summary>
        /// Set when the server's learned-skill list arrives; the level-up handler returns early
        /// until then, so unlock checks never run against an empty learned map. Nothing in this
        /// class sets it back to false, UnInitialize included.
        /// </summary>
        private bool m_bLearnSkillNotifyFlag;

        /// <summary>
        /// 技能默认配置表数据
        /// </summary>
        private List<DefaultSkillConfData>[] m_DefaultSkillData = new List<DefaultSkillConfData>[(int)net.EnmActorJobType.eJobMax];
        /// <summary>
        /// 技能Spell号到具体SpellID的映射(包括不同符文)
        /// </summary>
        private Dictionary<uint, List<uint>> m_SpellNo2Spells = new Dictionary<uint, List<uint>>();
        /// <summary>
        /// 技能已安装SpellID(按不同职业)
        /// </summary>
        private uint[][] m_HeroInstallSkillServerData = new uint[(int)net.EnmActorJobType.eJobMax][];

        /// <summary>
        /// 技能当前装备SpellID
        /// </summary>
        private uint[] m_HeroInstallSkillLocalData = new uint[SKILL_SLOT_NUM];

        /// <summary>
        /// Must run before any lookups. The maps stay empty until the asynchronous loads call back,
        /// and the network and hero handlers registered here are what fill the learned and
        /// installed skill state.
        /// </summary>
        public void Initialize()
        {
            // Set to the full count before the loads start, so every callback's decrement counts
            // down from seven. GetServiceState treats any value other than -1 and 0 as
            // Initializing.
            m_InitilizeFlag = 7;
            // The base-data callback starts the default-skill load, because each default skill is
            // placed through its weapon type and slot from the base data, which must already be in
            // the map.
            BinFileLoader.LoadBinFileData<SkillBaseConfData>("BinFile/spell/c_skill_baseconf_data.bin", OnSkillBaseConfDataLoaded);
            BinFileLoader.LoadBinFileData<SkillDataImport>("BinFile/spell/c_skill_data.bin", OnSkillDataImportLoaded);
            BinFileLoader.LoadBinFileData<SkillImapctConfData>("BinFile/spell/c_skill_impact_data.bin", OnSkillImpactDataLoaded);
            BinFileLoader.LoadBinFileData<SkillLevelAdditionConfData>("BinFile/spell/c_skill_impact_Leveldata.bin", OnSkillImpactLevelDataLoaded);
            BinFileLoader.LoadBinFileData<SkillLearnConfData>("BinFile/spell/c_skill_learn_data(new).bin", OnSkillLearnDataLoaded);
            BinFileLoader.LoadBinFileData<SkillTreeDataConf>("BinFile/spell/c_skill_tree_data.bin", OnSkillTreeDataLoaded);

            // Three handlers use adjacent message IDs around ID_InfoRequestSkillBefore: the ID
            // below it for the cast response, the ID itself for the do-skill notice, and the ID
            // above it for the effect result. UnInitialize removes them with the same arithmetic,
            // so both lists must change together.
            Singleton<NetworkSys>.Instance.
                RegisterMsgHandler((uint)NetInfo.eMSGID.ID_InfoRequestSkillBefore -1, OnCastResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.
                RegisterMsgHandler((uint)NetInfo.eMSGID.ID_InfoRequestSkillBefore, OnNotifyDoSkill, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.
                RegisterMsgHandler((uint)NetInfo.eMSGID.ID_InfoRequestSkillBefore + 1, OnNotifySkillEffect, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.
                RegisterMsgHandler((uint)NetInfo.eMSGID.ID_StopSkill, OnNotifyStopSkill, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.
                RegisterMsgHandler((uint)NetInfo.eMSGID.ID_SkillList, OnNotifySkillList, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.
                RegisterMsgHandler((uint)NetInfo.eMSGID.ID_SpellLearned, OnResLearnSkill, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.
                RegisterMsgHandler((uint)NetInfo.eMSGID.ID_SpellNotLearn, OnResForgetSkill, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.
                RegisterMsgHandler((uint)NetInfo.eMSGID.ID_CSInstallSkillRes, OnResInstallSkill, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.
                RegisterMsgHandler((uint)NetInfo.eMSGID.ID_CSNotifyInstalledSkillList, OnNotifyInstalledSkillList, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.
                RegisterMsgHandler((uint)NetInfo.eMSGID.ID_CSNotifyAddAdvanceSkill, OnNotifyAddAdvanceSkil, eYlmConnectorType.GameSvr);

            // Removing before adding keeps a repeated Initialize from attaching the hero-init
            // handler twice. That handler is what hooks level changes on each new hero.
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                actorMgr.OnHeroActorInitEvent -= OnHeroActorInitEventHandler;
                actorMgr.OnHeroActorInitEvent += OnHeroActorInitEventHandler;
            }
        }
        /// <summary>
        /// Reverses Initialize: each handler is removed with the same message ID and callback it
        /// was registered with. The loaded tables, the learned map and the slot arrays are left as
        /// they are.
        /// </summary>
        public void UnInitialize()
        {
            // Back to -1 so GetServiceState reports Shutdown.
            m_InitilizeFlag = -1;
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)NetInfo.eMSGID.ID_InfoRequestSkillBefore - 1, OnCastResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)NetInfo.eMSGID.ID_InfoRequestSkillBefore, OnNotifyDoSkill, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)NetInfo.eMSGID.ID_InfoRequestSkillBefore + 1, OnNotifySkillEffect, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)NetInfo.eMSGID.ID_StopSkill, OnNotifyStopSkill, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)NetInfo.eMSGID.ID_SkillList, OnNotifySkillList, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)NetInfo.eMSGID.ID_SpellLearned, OnResLearnSkill, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)NetInfo.eMSGID.ID_SpellNotLearn, OnResForgetSkill, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)NetInfo.eMSGID.ID_CSInstallSkillRes, OnResInstallSkill, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)NetInfo.eMSGID.ID_CSNotifyInstalledSkillList, OnNotifyInstalledSkillList, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)NetInfo.eMSGID.ID_CSNotifyAddAdvanceSkill, OnNotifyAddAdvanceSkil, eYlmConnectorType.GameSvr);

            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                actorMgr.OnHeroActorInitEvent -= OnHeroActorInitEventHandler;
                // The level handler was attached to the hero's attribute event in
                // OnHeroActorInitEventHandler, so it has to be removed from the current hero
                // directly. Dropping the actor-manager subscription alone would leave it attached.
                SceneActor heroActor = actorMgr.GetHero();
                if (heroActor != null)
                {
                    heroActor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(CheckUnlockSkillOnHeroLevelUp);
                }
            }
        }

        /// <summary>
        /// Maps the load counter to a state: -1 is Shutdown, 0 is Initialized and anything else is
        /// Initializing. Example: after five of the seven callbacks the counter is 2, so callers
        /// still see Initializing.
        /// </summary>
        public eServiceState GetServiceState()
        {
            switch (m_InitilizeFlag)
            {
                case -1:
                    return eServiceState.Shutdown;
                case 0:
                    return eServiceState.Initialized;
                default:
                    return eServiceState.Initializing;
            }
        }
        #endregion

        #region Update

        /// <summary>
        /// 更新技能冷却
        /// </summary>
        public void Update()
        {
            // Every slot, including slot 0, receives cooldown progress from here. Slots
            // are matched by spell number, so all levels and runes of one spell share a single
            // cooldown entry.
            for (int i = 0; i < SKILL_SLOT_NUM; i++)
            {
                // An empty slot holds 0, which decodes to spell number 0. It only picks up a
                // cooldown if one was ever started for an ID with spell number 0.
                uint dwSpellID = m_HeroInstallSkillLocalData[i];
                uint spellNo = GetSpellNoBySpellID(dwSpellID);

                SkillCoolDownData cool;
                // Entries whose remaining time has already reached 0 are skipped. The last event
                // sent for a finished cooldown therefore carries a ratio of 0, and nothing more is
                // sent until SkillCooldwonProcess restarts it.
                if (m_SkillCoolInfoMap.TryGetValue(spellNo, out cool) && cool != null && cool.m_fTimeRemain > 0.0f)
                {
                    float fCurTime = Time.realtimeSinceStartup;
                    // Remaining time is recomputed from the start timestamp instead of being
                    // decremented each frame, so frame rate and skipped frames cause no drift.
                    // Example: total 5.0 started at 100.0 and read at 102.0 leaves 5.0 - 2.0 =
                    // 3.0, and the event ratio is 0.6.
                    cool.m_fTimeRemain = cool.m_fTimeTotal - (fCurTime - cool.m_fTimeBeg);
                    // Clamped so a late frame can't report a negative remainder. Reaching 0 is
                    // also what stops further updates for this entry.
                    if (cool.m_fTimeRemain < 0.0f)
                    {
                        cool.m_fTimeRemain = 0.0f;
                    }

                    if (OnSkillCoolTimeProcess != null)
                    {
                        // The ratio falls from 1 to 0 as the cooldown runs. A total of 0 starts
                        // with a remainder of 0, so the check above skips that entry and this
                        // division is never reached for it.
                        OnSkillCoolTimeProcess.Invoke(spellNo, i, cool.m_fTimeRemain / cool.m_fTimeTotal);
                    }
                }
            }
        }
        #endregion

        /// <summary>
        /// 技能基础数据加载完毕
        /// </summary>
        /// <param name="lst"></param>
        private void OnSkillBaseConfDataLoaded(List<tsf4g_csharp_interface> lst, BinStringTable binStringTable, string error)
        {
            // Load failures are only logged. Returning here skips the counter decrement and the
            // chained default-skill load, so the service never reaches Initialized.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (lst == null)
            {
                return;
            }

            for (int i = 0; i < lst.Count; i++)
            {
                // Rows that are not of the expected type are skipped one by one rather than
                // failing the whole table.
                SkillBaseConfData baseData = lst[i] as SkillBaseConfData;
                if (baseData != null)
                {
                    SkillBaseData tempData = new SkillBaseData();
                    // A value of 1 marks an advanced skill. InitLearnSkills, RefreshLearnSkill and
                    // LoadAdvancedSkill test this flag to put the skill in the special slot.
                    tempData.m_bSpecialSkill = (baseData.SpecialSpell == 1) ? true : false;
                    // Names and descriptions are stored in the row as string-table IDs and
                    // resolved once here, so later lookups need no string table.
                    tempData.strSpellName = binStringTable.GetStringByID(baseData.SpellName);
                    tempData.strSpellBrief = binStringTable.GetStringByID(baseData.SpellBrief);
                    tempData.strSpellDesc = binStringTable.GetStringByID(baseData.SpellDesc);
                    // The default slot is 1-based in the table. LoadDefaultSkillByCareer and the
                    // level-up auto-learn both subtract one before using it as an array index.
                    tempData.iDefaultSlot = baseData.DefaultSlot;
                    tempData.iSpellType = baseData.SpellType;
                    // The weapon type doubles as the job index into m_DefaultSkillData and
                    // m_HeroInstallSkillServerData.
                    tempData.iWeaponType = baseData.WeaponType;

                    string strAltasPath = binStringTable.GetStringByID(baseData.SpellAtlas);
                    // The atlas name appears twice in the path. For an atlas named "abc" the
                    // result is "Resources/UI/Texture/abc/abc_rgbs/abc_RGB_32", and
                    // GetSkillImgaeBySkillData passes this path with the icon name to the sprite
                    // manager.
                    tempData.strSpellAtlas = string.Format("Resources/UI/Texture/{0}/{0}_rgbs/{1}_RGB_32", strAltasPath, strAltasPath);
                   
                    string strIconName = binStringTable.GetStringByID(baseData.SpellIcon);
                    // Sprite names inside the atlas carry an "_RGB" suffix, the same rule
                    // GetRunneImgae applies to rune icons.
                    tempData.strSpellIcon = string.Format("{0}_RGB", strIconName);
         
                    // Keyed by spell number, so a later row for the same number overwrites an
                    // earlier one. Level and rune never enter this key.
                    m_SkillBaseConfDataMap[baseData.SpellNo] = tempData;
                }
            }

            // Counted down before the chained load starts. The default-skill callback then removes
            // the last of the seven counts.
            m_InitilizeFlag--;
            BinFileLoader.LoadBinFileData<SkillCommonConfData>("BinFile/spell/c_comm_skill_data.bin", OnDefaultSkillDataLoaded);
        }

        /// <summary>
        /// 技能表现数据加载完毕
        /// </summary>
        /// <param name="lst"></param>
        private void OnSkillDataImportLoaded(List<tsf4g_csharp_interface> lst, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (lst == null)
            {
                return;
            }

            for (int i = 0; i < lst.Count; i++)
            {
                SkillDataImport impoData = lst[i] as SkillDataImport;
                // Rows with sid 0 are left out, since 0 would decode to spell number 0.
                if (impoData == null || impoData.sid == 0)
                {
                    continue;
                }

                // The full ID is reduced to its spell number, so all level and rune rows of one
                // skill collapse into a single entry and the last row read wins.
                uint spellNo = GetSpellNoBySpellID((uint)impoData.sid);
                m_SkillDataImportMap[spellNo] = impoData;
            }

            m_InitilizeFlag--;
        }

        /// <summary>
        /// 技能影响数据加载完毕
        /// </summary>
        /// <param name="lst"></param>
        private void OnSkillImpactDataLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                SkillImapctConfData impactData = listLoadedBinData[i] as SkillImapctConfData;
                if (impactData != null)
                {
                    // One base impact row is kept per spell number. GetSkillImpactData clones it
                    // and adds the level and rune additions on top.
                    m_SkillImpactDataMap[impactData.SpellNo] = impactData;
                }
            }

            m_InitilizeFlag--;
        }

        /// <summary>
        /// 技能影响数据加载完毕
        /// </summary>
        /// <param name="lst"></param>
        private void OnSkillImpactLevelDataLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                SkillLevelAdditionConfData addiData = listLoadedBinData[i] as SkillLevelAdditionConfData;
                if (addiData != null)
                {
                    List<SkillLevelAdditionConfData> listAddiData;
                    // Additions are grouped per spell number in a list that holds both skill-level
                    // rows and rune rows. Lookups scan the list, matching on Level, and for runes
                    // also on RunneNo.
                    if (m_SkillLevelAddDataMap.TryGetValue(addiData.SpellNo, out listAddiData))
                    {
                        listAddiData.Add(addiData);
                    }
                    else
                    {
                        listAddiData = new List<SkillLevelAdditionConfData>();
                        listAddiData.Add(addiData);
                        m_SkillLevelAddDataMap[addiData.SpellNo] = listAddiData;
                    }
                }
            }

            m_InitilizeFlag--;
        }

        /// <summary>
        /// 技能学习数据加载完毕
        /// </summary>
        /// <param name="lst"></param>
        private void OnSkillLearnDataLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                SkillLearnConfData tempData = listLoadedBinData[i] as SkillLearnConfData;
                if (tempData != null)
                {
                    List<SkillLearnConfData> lstLearnData;
                    // Learning rows are grouped per spell number. Rows with RunneNo 0 describe the
                    // skill's own levels and the others describe rune levels;
                    // GetSkillLearnDataBySpellID and the max-level queries tell them apart by
                    // RunneNo.
                    if (m_NewSkillLearnConfDataMap.TryGetValue(tempData.SpellNo, out lstLearnData))
                    {
                        lstLearnData.Add(tempData);
                    }
                    else
                    {
                        lstLearnData = new List<SkillLearnConfData>();
                        lstLearnData.Add(tempData);
                        m_NewSkillLearnConfDataMap[tempData.SpellNo] = lstLearnData;
                    }
                }
            }

            m_InitilizeFlag--;
        }

        /// <summary>
        /// 技能树数据加载完毕
        /// </summary>
        /// <param name="lst"></param>
        private void OnSkillTreeDataLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                SkillTreeDataConf srcData = listLoadedBinData[i] as SkillTreeDataConf;
                if (srcData != null)
                {
                    m_SkillTreeDataMap[srcData.SpellNo] = srcData;
                }
            }

            // Kept after the loop because the rune text lookups need it long after this callback
            // has returned.
            m_SkillTreeStringTable = binStringTable;
            m_InitilizeFlag--;
        }

        /// <summary>
        /// Handles the default-skill table, which is only requested once base data has loaded.
        /// Entries whose skill has no base data are logged and dropped.
        /// </summary>
        private void OnDefaultSkillDataLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData == null)
            {
                return;
            }

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                SkillCommonConfData defaultData = listLoadedBinData[i] as SkillCommonConfData;
                if (defaultData != null)
                {
                    // The base data supplies both the job (the weapon type) and the default slot.
                    // A default skill without a base-data row therefore can't be placed and is
                    // reported.
                    SkillBaseData baseData = GetSkillBaseDataBySkillID(defaultData.SpellID);
                    if (baseData != null)
                    {
                        // A weapon type outside the job range drops the entry without a log.
                        if (baseData.iWeaponType >= 0 && baseData.iWeaponType < m_DefaultSkillData.Length)
                        {
                            // Lists are created per job on first use. A job with no default skills
                            // keeps a null entry, which GetDefaultSkillInfo returns as is.
                            if (m_DefaultSkillData[baseData.iWeaponType] == null)
                            {
                                m_DefaultSkillData[baseData.iWeaponType] = new List<DefaultSkillConfData>();
                            }

                            DefaultSkillConfData tempData = new DefaultSkillConfData();
                            tempData.uiSkillID = defaultData.SpellID;
                            // Stored still 1-based; LoadDefaultSkillByCareer converts it.
                            tempData.iSlot = baseData.iDefaultSlot;
                            m_DefaultSkillData[baseData.iWeaponType].Add(tempData);
                        }
                    }
                    else
                    {
                        Debug.Error("找不到公共技能{0}对应的配置数据!", defaultData.SpellID);
                    }
                }
            }
            // Decremented after the loop as the last of the seven counts. An error or a null list
            // above returns without it.
            m_InitilizeFlag--;
        }

        //--------------------------------------------------------------------------------------------------------------------------------------------------
        //                  技能ID操作函数,这些函数封装技能系统内部的技能ID设计，如果想定制工具决定技能ID设计，重新实现这些函数
        //--------------------------------------------------------------------------------------------------------------------------------------------------
        public static uint GetSpellNoBySpellID(uint dwSpellID)
        {
            // Spell IDs pack four fields into 32 bits: spell number in bits 17-31 (15 bits), spell
            // level in bits 9-16 (8 bits), rune number in bits 4-8 (5 bits) and rune level in bits
            // 0-3 (4 bits). Example: 394261 gives spell number 394261 >> 17 = 3.
            uint dwSpellNo = (dwSpellID >> 17) & 0x00007FFF;
            return dwSpellNo;
        }

        public static uint GetRunneNoBySpellID(uint dwSpellID)
        {
            // Five bits, so rune numbers run from 0 to 31, and 0 means no rune throughout this
            // class. Example: (394261 >> 4) & 0x1F = 1.
            uint bRunneNo = (dwSpellID >> 4) & 0x0000001F;
            return bRunneNo;
        }

        public static uint GetSpellLevelBySpellID(uint dwSpellID)
        {
            // Eight bits, so spell levels run from 0 to 255. Example: (394261 >> 9) & 0xFF = 2.
            uint bSpellLevel = (dwSpellID >> 9) & 0x000000FF;
            return bSpellLevel;
        }

        public static uint GetRunneLevelBySpellID(uint dwSpellID)
        {
            // The low four bits, so rune levels run from 0 to 15. Example: 394261 & 0xF = 5.
            uint bRunneLevel = (dwSpellID) & 0x0000000F;
            return bRunneLevel;
        }

        /// <summary>
        /// Inverse of the four getters above. The rune fields default to 0, so BuildSpellID(n) is
        /// the level-0, no-rune ID of spell n.
        /// </summary>
        public static uint BuildSpellID(uint dwSpellNo, uint bSpellLevel = 0, uint dwRunneNo = 0, uint bRunneLevel = 0)
        {
            // The parts are added, not masked, so each must fit its width: level up to 255, rune
            // number up to 31 and rune level up to 15. Example: BuildSpellID(3, 2, 1, 5) = 393216
            // + 1024 + 16 + 5 = 394261, whereas a level of 256 would carry into the spell number.
            uint dwSpellID = (dwSpellNo << 17) + (bSpellLevel << 9) + (dwRunneNo << 4) + bRunneLevel;
            return dwSpellID;
        }

        /// <summary>
        /// 获得下一级技能SpellID
        /// </summary>
        /// <param name="uiSpellID"></param>
        /// <returns></returns>
        public static uint GetNextLevelSpellID(uint uiSpellID)
        {
            // Keeps the spell number and the rune parts and raises only the spell level by one.
            uint uiSpellNo = GetSpellNoBySpellID(uiSpellID);
            uint uiSpellLevel = GetSpellLevelBySpellID(uiSpellID);
            uint uiRuneNo = GetRunneNoBySpellID(uiSpellID);
            uint uiRuneLevel = GetRunneLevelBySpellID(uiSpellID);

            // Level 255 plus one is 256, which BuildSpellID carries into the spell-number field.
            uiSpellLevel += 1;
            return BuildSpellID(uiSpellNo, uiSpellLevel, uiRuneNo, uiRuneLevel);
        }


        /// <summary>
        /// Same as GetNextLevelSpellID but for the rune level. Rune level 15 plus one carries into
        /// the rune number.
        /// </summary>
        public static uint GetNextRunneLevelSpellID(uint uiSpellID)
        {
            uint uiSpellNo = GetSpellNoBySpellID(uiSpellID);
            uint uiSpellLevel = GetSpellLevelBySpellID(uiSpellID);
            uint uiRuneNo = GetRunneNoBySpellID(uiSpellID);
            uint uiRuneLevel = GetRunneLevelBySpellID(uiSpellID);

            uiRuneLevel += 1;
            return BuildSpellID(uiSpellNo, uiSpellLevel, uiRuneNo, uiRuneLevel);
        }
        //-----------------------静态工具函数----------------------------------------------------------------------------------------
        /// <summary>
        /// 根据技能基础数据获得技能的图标
        /// </summary>
        /// <param name="stSkillBaseData"></param>
        /// <returns></returns>
        public static Sprite GetSkillImgaeBySkillData(SkillBaseData stSkillBaseData)
        {
            // Returns null when the data is null or no sprite manager service is registered.
            // Otherwise it loads the icon using the atlas path and sprite name prepared in
            // OnSkillBaseConfDataLoaded.
            Sprite resultSprite = null;
            if (stSkillBaseData != null)
            {
                ISpriteManager spriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                if (spriteMgr != null)
                {
                    resultSprite = spriteMgr.LoadSingleSpriteInMultipleSprite(stSkillBaseData.strSpellAtlas, stSkillBaseData.strSpellIcon, true);
                }
            }

            return resultSprite;
        }

        /// <summary>
        /// 根据技能spellNo获得技能的图标
        /// </summary>
        /// <param name="uiSpellNo"></param>
        /// <returns></returns>
        public static Sprite GetSkillImgaeBySpellNo(uint uiSpellNo)
        {
            SkillBaseData stSkillBaseData = null;
            // Looked up through the service locator rather than the singleton, so the static
            // helpers use whatever ISkillSys is registered there. With no registered service the
            // result is a null sprite.
            ISkillSys skillSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
            if (skillSys != null)
            {
                stSkillBaseData = skillSys.GetSkillBaseDataBySpellNo(uiSpellNo);
            }

            return SkillSys.GetSkillImgaeBySkillData(stSkillBaseData);
        }

        /// <summary>
        /// 根据技能SpellID获得技能图标
        /// </summary>
        /// <param name="uiSkillID"></param>
        /// <returns></returns>
        public static Sprite GetSkillImgaeBySkillID(uint uiSkillID)
        {
            SkillBaseData stSkillBaseData = null;
            ISkillSys skillSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
            if (skillSys != null)
            {
                stSkillBaseData = skillSys.GetSkillBaseDataBySkillID(uiSkillID);
            }

            return SkillSys.GetSkillImgaeBySkillData(stSkillBaseData);
        }

        /// <summary>
        /// All rune icons live in one fixed atlas; only the sprite name varies.
        /// </summary>
        public static Sprite GetRunneImgae(string strRunneIconName)
        {
            Sprite resultSprite = null;
            ISpriteManager spriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            if (spriteMgr != null)
            {
                //ResourcePath == Resources/UI/Texture/skill_runne/skill_runne_rgbs/skill_runne_RGB_32
                strRunneIconName = strRunneIconName + "_RGB";
                // The same "_RGB" naming rule as skill icons, applied to the name just before the
                // lookup.
                resultSprite = spriteMgr.LoadSingleSpriteInMultipleSprite("Resources/UI/Texture/skill_runne/skill_runne_rgbs/skill_runne_RGB_32", strRunneIconName, true);
            }
            
            return resultSprite;
        }


        /// <summary>
        /// The clone helpers copy field by field so GetSkillImpactData can add level and rune
        /// bonuses to its result without touching the cached table rows. Any field a helper does
        /// not list stays at its default on the copy.
        /// </summary>
        private SpellConjureNode CloneSpellConjureNode(ref SpellConjureNode stSrc)
        {
            if (stSrc == null)
            {
                return null;
            }

            // Null input gives null output, so a row without conjure data yields a clone without
            // it.
            SpellConjureNode stTemp = new SpellConjureNode();
            stTemp.ConjureSkillID = stSrc.ConjureSkillID;
            stTemp.ConjureNpcNo = stSrc.ConjureNpcNo;
            stTemp.ConjurePrepareTm = stSrc.ConjurePrepareTm;
            stTemp.ConjureCycle = stSrc.ConjureCycle;
            stTemp.ConjureTotalTm = stSrc.ConjureTotalTm;

            return stTemp;
        }

        private SpellTargetData CloneSpellTargetData(ref SpellTargetData stSrc)
        {
            if (stSrc == null)
            {
                return null;
            }

            SpellTargetData stTemp = new SpellTargetData();
            stTemp.TargetAreaType = stSrc.TargetAreaType;
            stTemp.TargetMaxAttackNum = stSrc.TargetMaxAttackNum;
            stTemp.TargetRadius = stSrc.TargetRadius;
            stTemp.TargetRadian = stSrc.TargetRadian; ;
            stTemp.TargetType = stSrc.TargetType;
            stTemp.TargetObjType = stSrc.TargetObjType;

            return stTemp;
        }

        private SpellBuffImapctNode CloneSpellBuffImapctNode(ref SpellBuffImapctNode stSrc)
        {
            if (stSrc == null)
            {
                return null;
            }

            SpellBuffImapctNode stTemp = new SpellBuffImapctNode();
            stTemp.BuffNo = stSrc.BuffNo;
            stTemp.BuffImpactType = stSrc.BuffImpactType;
            stTemp.BuffLastTime = stSrc.BuffLastTime;
            stTemp.BuffPercent = stSrc.BuffPercent;

            return stTemp;
        }

        /// <summary>
        /// Copies the array element by element; null elements stay null through the single-node
        /// helper.
        /// </summary>
        private SpellBuffImapctNode[] CloneSpellBuffImapctNode(ref SpellBuffImapctNode[] stSrc)
        {
            if (stSrc == null)
            {
                return null;
            }

            SpellBuffImapctNode[] stTemp = new SpellBuffImapctNode[stSrc.Length];
            for (int i = 0; i < stTemp.Length; i++)
            {
                stTemp[i] = CloneSpellBuffImapctNode(ref stSrc[i]);
            }

            return stTemp;
        }

        private SpellSoonImpact CloneSpellSoonImpact(ref SpellSoonImpact stSrc)
        {
            if (stSrc == null)
            {
                return null;
            }

            SpellSoonImpact stTemp = new SpellSoonImpact();
            stTemp.SoonHP = stSrc.SoonHP;
            stTemp.SoonMP = stSrc.SoonMP;
            stTemp.SoonHPFlag = stSrc.SoonHPFlag;
            stTemp.SoonExtraMonsterDam = stSrc.SoonExtraMonsterDam;
            stTemp.SoonMeleeAttack = stSrc.SoonMeleeAttack;
            stTemp.SoonMagicAttack = stSrc.SoonMagicAttack;
            stTemp.SoonWindAttack = stSrc.SoonWindAttack;
            stTemp.SoonFireAttack = stSrc.SoonFireAttack;
            stTemp.SoonEarthAttack = stSrc.SoonEarthAttack;
            stTemp.SoonWaterAttack = stSrc.SoonWaterAttack;
            stTemp.SoonCritRate = stSrc.SoonCritRate;
            stTemp.SoonBlowRate = stSrc.SoonBlowRate;

            return stTemp;
        }

        private SpellTargetStateEffectImpact CloneSpellTargetStateEffectImpact(ref SpellTargetStateEffectImpact stSrc)
        {
            if (stSrc == null)
            {
                return null;
            }

            SpellTargetStateEffectImpact stTemp = new SpellTargetStateEffectImpact();
            stTemp.EffectStateID = stSrc.EffectStateID;
            stTemp.EffectCritRate = stSrc.EffectCritRate;

            return stTemp;
        }

        /// <summary>
        /// Top-level values are copied directly and each nested object goes through its own clone
        /// helper. The addition step can then change nested fields without reaching the table row.
        /// </summary>
        private SkillImapctConfData CloneSkillImapctConfData(ref SkillImapctConfData stData)
        {
            if (stData == null)
            {
                return null;
            }

            SkillImapctConfData stNewImpactData = new SkillImapctConfData();

            stNewImpactData.SpellID = stData.SpellID;
            stNewImpactData.SpellNo = stData.SpellNo;
            stNewImpactData.SpellLevel = stData.SpellLevel;
            stNewImpactData.RunneNo = stData.RunneNo;
            stNewImpactData.RunneLevel = stData.RunneLevel;
            stNewImpactData.SpellCharacterType = stData.SpellCharacterType;
            stNewImpactData.SpellSubType = stData.SpellSubType;
            stNewImpactData.SpellMaxCount = stData.SpellMaxCount;
            stNewImpactData.SpellGapTm = stData.SpellGapTm;
            stNewImpactData.SpellMaxLastTimes = stData.SpellMaxLastTimes;
            stNewImpactData.CanMoveFlag = stData.CanMoveFlag;
            stNewImpactData.NoTargetCastFlag = stData.NoTargetCastFlag;
            stNewImpactData.NoPickPointFlag = stData.NoPickPointFlag;
            stNewImpactData.MaxDis = stData.MaxDis;
            stNewImpactData.SkillOffset = stData.SkillOffset;
            // The nested clones matter because SkillImapctAdditionResult adds into these nested
            // objects in place.
            stNewImpactData.SpellConjureInfo = CloneSpellConjureNode(ref stData.SpellConjureInfo);
            stNewImpactData.AddMp = stData.AddMp;
            stNewImpactData.CostHp = stData.CostHp;
            stNewImpactData.CostMp = stData.CostMp;
            stNewImpactData.Ap = stData.Ap;
            stNewImpactData.CoolDownTime = stData.CoolDownTime;
            stNewImpactData.SpellExecTime = stData.SpellExecTime;
            stNewImpactData.SpellTargetData = CloneSpellTargetData(ref stData.SpellTargetData);
            stNewImpactData.SpellBuffImpactData = CloneSpellBuffImapctNode(ref stData.SpellBuffImpactData);
            stNewImpactData.SpellSoonImpact = CloneSpellSoonImpact(ref stData.SpellSoonImpact);
            stNewImpactData.SpellTargetStateEffectImpact = CloneSpellTargetStateEffectImpact(ref stData.SpellTargetStateEffectImpact);

            return stNewImpactData;
        }

        

        /// <summary>
        /// 取得等级加成数据
        /// </summary>
        /// <param name="uiSpellID"></param>
        /// <param name="uiSpellLevel"></param>
        /// <returns></returns>
        private SkillLevelAdditionConfData GetSkillLevelAdditionConfData(uint uiSpellNo, uint uiSpellLevel)
        {
            // Returns the first row for this spell number whose Level matches, without comparing
            // RunneNo. No match returns null, which the addition step treats as no bonus.
            SkillLevelAdditionConfData conData = null;
            List<SkillLevelAdditionConfData> listData;
            if (m_SkillLevelAddDataMap.TryGetValue(uiSpellNo, out listData))
            {
                for (int i = 0; i < listData.Count; i++)
                {
                    if (listData[i] != null && listData[i].Level == uiSpellLevel)
                    {
                        conData = listData[i];
                        break;
                    }
                }
            }

            return conData;
        }

        private SkillLevelAdditionConfData GetRunneLevelAdditionConfData(uint uiSpellNo, uint uiRunneNo, uint uiRunneLevel)
        {
            SkillLevelAdditionConfData conData = null;
            List<SkillLevelAdditionConfData> listData;
            // Rune number 0 returns null at once, so a plain skill ID never receives a rune bonus.
            if (uiRunneNo != 0 &&  m_SkillLevelAddDataMap.TryGetValue(uiSpellNo, out listData))
            {
                for (int i = 0; i < listData.Count; i++)
                {
                    // Both the rune number and the rune level must match; the first matching row
                    // is used.
                    if (listData[i] != null && listData[i].RunneNo == uiRunneNo && listData[i].Level == uiRunneLevel)
                    {
                        conData = listData[i];
                        break;
                    }
                }
            }

            return conData;
        }

        /// <summary>
        /// Merges one addition row into an impact row in place; if either side is null nothing
        /// changes. HP and MP costs and the instant HP/MP values go through
        /// SkillImpactDataUtils.GetAdditionResult, and the other fields are summed. Example: a
        /// cooldown of 8000 with an addition of 1000 becomes 9000.
        /// </summary>
        private void SkillImapctAdditionResult(ref SkillImapctConfData stImapctData, ref SkillLevelAdditionConfData stAddData)
        {
            if (stImapctData == null || stAddData == null)
            {
                return;
            }

            // These four fields use the helper's own combination rule instead of plain addition.
            stImapctData.CostHp = SkillImpactDataUtils.GetAdditionResult(stImapctData.CostHp, stAddData.CostHp);
            stImapctData.CostMp = SkillImpactDataUtils.GetAdditionResult(stImapctData.CostMp, stAddData.CostMp);
            stImapctData.CoolDownTime += (int)stAddData.CoolDownTime;
            stImapctData.SpellExecTime += (int)stAddData.SpellExecTime;
            stImapctData.MaxDis += (int)stAddData.MaxDis; 
            stImapctData.SkillOffset += (int)stAddData.SkillOffset;
            stImapctData.Ap += (int)stAddData.Ap;

            // Nested objects are read without null checks, so both rows must carry conjure,
            // target, buff, instant and state data.
            stImapctData.SpellConjureInfo.ConjurePrepareTm += (int)stAddData.SpellConjureInfo.ConjurePrepareTm;
            stImapctData.SpellConjureInfo.ConjureCycle += (int)stAddData.SpellConjureInfo.ConjureCycle;
            stImapctData.SpellConjureInfo.ConjureTotalTm += (int)stAddData.SpellConjureInfo.ConjureTotalTm;

            stImapctData.SpellTargetData.TargetMaxAttackNum += (int)stAddData.SpellTargetData.TargetMaxAttackNum;
            stImapctData.SpellTargetData.TargetRadius += (int)stAddData.SpellTargetData.TargetRadius;
            stImapctData.SpellTargetData.TargetRadian += (int)stAddData.SpellTargetData.TargetRadian;

            // Buff slots are paired by index up to the shorter array. An empty slot (BuffNo 0)
            // takes its buff number and type from the addition, and duration and percent are
            // always summed.
            for (int i = 0; i < stImapctData.SpellBuffImpactData.Length && i < stAddData.SpellBuffImpactData.Length; i++)
            {
                if (stImapctData.SpellBuffImpactData[i].BuffNo == 0)
                {
                    stImapctData.SpellBuffImpactData[i].BuffNo = stAddData.SpellBuffImpactData[i].BuffNo;
                    stImapctData.SpellBuffImpactData[i].BuffImpactType = stAddData.SpellBuffImpactData[i].BuffImpactType;
                }

                stImapctData.SpellBuffImpactData[i].BuffLastTime += (int)stAddData.SpellBuffImpactData[i].BuffLastTime;
                stImapctData.SpellBuffImpactData[i].BuffPercent += (int)stAddData.SpellBuffImpactData[i].BuffPercent;
            }

            stImapctData.SpellSoonImpact.SoonHP = SkillImpactDataUtils.GetAdditionResult(stImapctData.SpellSoonImpact.SoonHP, stAddData.SpellSoonImpact.SoonHP);
            stImapctData.SpellSoonImpact.SoonMP = SkillImpactDataUtils.GetAdditionResult(stImapctData.SpellSoonImpact.SoonMP, stAddData.SpellSoonImpact.SoonMP);
            stImapctData.SpellSoonImpact.SoonExtraMonsterDam += (uint)stAddData.SpellSoonImpact.SoonExtraMonsterDam;
            stImapctData.SpellSoonImpact.SoonMeleeAttack += (int)stAddData.SpellSoonImpact.SoonMeleeAttack;
            stImapctData.SpellSoonImpact.SoonMagicAttack += (int)stAddData.SpellSoonImpact.SoonMagicAttack;
            stImapctData.SpellSoonImpact.SoonWindAttack += (int)stAddData.SpellSoonImpact.SoonWindAttack;
            stImapctData.SpellSoonImpact.SoonFireAttack += (int)stAddData.SpellSoonImpact.SoonFireAttack;
            stImapctData.SpellSoonImpact.SoonEarthAttack += (int)stAddData.SpellSoonImpact.SoonEarthAttack;
            stImapctData.SpellSoonImpact.SoonWaterAttack += (int)stAddData.SpellSoonImpact.SoonWaterAttack;
            // Crit and blow rates are added without a cast, unlike the fields above.
            stImapctData.SpellSoonImpact.SoonCritRate += stAddData.SpellSoonImpact.SoonCritRate;
            stImapctData.SpellSoonImpact.SoonBlowRate += stAddData.SpellSoonImpact.SoonBlowRate;

            stImapctData.SpellTargetStateEffectImpact.EffectCritRate += stAddData.SpellTargetStateEffectImpact.EffectCritRate;
        }
        //--------------------------------------------------------------------------------------------------------------------------------------------------
        //                                                  对外API
        //--------------------------------------------------------------------------------------------------------------------------------------------------

        /// <summary>
        /// 根据技能ID获得技能的基础数据
        /// </summary>
        /// <param name="uiSpellID"></param>
        /// <returns></returns>
        public SkillBaseData GetSkillBaseDataBySkillID(uint uiSpellID)
        {
            // Only the spell number is used, so every level and rune of a skill shares the same
            // base data.
            uint uiSpellNo = GetSpellNoBySpellID(uiSpellID);
            return GetSkillBaseDataBySpellNo(uiSpellNo);
        }

        /// <summary>
        /// 根据技能的SpellNo获得技能的基础数据
        /// </summary>
        public SkillBaseData GetSkillBaseDataBySpellNo(uint uiSpellNo)
        {
            // A missing spell number gives null; callers such as the default-skill loader log or
            // skip on that.
            SkillBaseData baseData = null;
            if (m_SkillBaseConfDataMap.TryGetValue(uiSpellNo, out baseData))
            {
                return baseData;
            }

            return null;
        }

        /// <summary>
        /// Builds a new RunneBaseData on each call from the skill-tree rune list, resolving name,
        /// icon and description through the tree string table.
        /// </summary>
        public RunneBaseData GetRunneBaseDataBySpellNoAndRunneNo(uint uiSpellNo, uint uiRunneNo)
        {
            // Rune number 0 means no rune, so there is nothing to describe.
            if (uiRunneNo == 0)
            {
                return null;
            }

            SkillTreeDataConf srcData = null;
            if (m_SkillTreeDataMap.TryGetValue(uiSpellNo, out srcData))
            {
                // The first rune entry with the requested number wins. No match, or no tree row,
                // gives null.
                for (int i = 0; i < srcData.RunneList.Length; i++)
                {
                    if (srcData.RunneList[i].RunneNo == uiRunneNo)
                    {
                        RunneBaseData resData = new RunneBaseData();
                        resData.strRunneName = GetSkillTreeDataString((int)srcData.RunneList[i].Name);
                        resData.strRunneIcon = GetSkillTreeDataString((int)srcData.RunneList[i].Icon);
                        resData.strRunneDesc = GetSkillTreeDataString((int)srcData.RunneList[i].RunneDesc);
                        return resData;
                    }
                }
            }

            return null;
        }

        /// <summary>
        /// Finds the learning row for one step. With bSkillLearnFlag true it matches the
        /// plain-skill row (RunneNo 0) at the ID's spell level; with false it matches the row for
        /// the ID's rune number at its rune level. The first match wins and no match gives null.
        /// </summary>
        public SkillLearnConfData GetSkillLearnDataBySpellID(uint uiSpellID, bool bSkillLearnFlag)
        {
            SkillLearnConfData resultData = null;
            uint uiSpellNo = GetSpellNoBySpellID(uiSpellID);

            List<SkillLearnConfData> listData ;
            if (m_NewSkillLearnConfDataMap.TryGetValue(uiSpellNo, out listData))
            {
                if (bSkillLearnFlag) //技能学习
                {
                    uint uiSpellLevel = GetSpellLevelBySpellID(uiSpellID);
                    for (int i = 0; i < listData.Count; i++)
                    {
                        SkillLearnConfData tempData = listData[i];
                        if (tempData != null && tempData.RunneNo == 0 && tempData.Level == uiSpellLevel)
                        {
                            resultData = tempData;
                            break;
                        }
                    }
                }
                else
                {
                    uint uiRunneNo = GetRunneNoBySpellID(uiSpellID);
                    uint uiRunneLevel = GetRunneLevelBySpellID(uiSpellID);
                    for (int i = 0; i < listData.Count; i++)
                    {
                        SkillLearnConfData tempData = listData[i];
                        if (tempData != null && tempData.RunneNo == uiRunneNo && tempData.Level == uiRunneLevel)
                        {
                            resultData = tempData;
                            break;
                        }
                    }
                }
            }

            return resultData;
        }

        /// <summary>
        /// 取得技能影响数据
        /// </summary>
        /// <param name="uiSpellID"></param>
        /// <returns></returns>
        public SkillImapctConfData GetSkillImpactData(uint uiSpellID)
        {
            // Returns a fresh copy on each call: the base impact row for the spell number, stamped
            // with this ID's level and rune fields, with the matching level addition and then the
            // matching rune addition added in. No base row gives null. Callers may change the
            // result freely.
            SkillImapctConfData resultData = null;

            uint uiSpellNo = GetSpellNoBySpellID(uiSpellID);
            SkillImapctConfData stImapctData = null;
            if (m_SkillImpactDataMap.TryGetValue(uiSpellNo, out stImapctData))
            {
                uint uiRuneNo = GetRunneNoBySpellID(uiSpellID);
                uint uiSpellLevel = GetSpellLevelBySpellID(uiSpellID);
                uint uiRuneLevel = GetRunneLevelBySpellID(uiSpellID);

                //拷贝原始数据
                resultData = CloneSkillImapctConfData(ref stImapctData);

                //拷贝SpellID指定的技能符文,等级数据
                resultData.SpellID = uiSpellID;
                // The byte casts fit, because the level field is 8 bits and the rune level 4 bits
                // wide.
                resultData.SpellLevel = (byte)uiSpellLevel;
                resultData.RunneNo = uiRuneNo;
                resultData.RunneLevel = (byte)uiRuneLevel;


                //处理技能等级加成
                SkillLevelAdditionConfData stLevelAddiData = GetSkillLevelAdditionConfData(uiSpellNo, uiSpellLevel);
                // Level bonus first, then rune bonus; both accumulate into the same clone, and a
                // missing row leaves it unchanged.
                SkillImapctAdditionResult(ref resultData, ref stLevelAddiData);


                //处理符文等级加成
                SkillLevelAdditionConfData stRunneLevelAddiData = GetRunneLevelAdditionConfData(uiSpellNo, uiRuneNo, uiRuneLevel);
                SkillImapctAdditionResult(ref resultData, ref stRunneLevelAddiData);
            }

            return resultData;
        }

        /// <summary>
        /// 取得技能树相关数据
        /// </summary>
        /// <param name="uiSpellID"></param>
        /// <returns></returns>
        public SkillTreeDataConf GetSkillTreeInfo(uint uiSpellID)
        {
            // Tree data is kept per spell number, so the level and rune parts of the ID are
            // ignored.
            uint uiSpellNo = GetSpellNoBySpellID(uiSpellID);

            SkillTreeDataConf stSkillTreeData = null;
            if (m_SkillTreeDataMap.TryGetValue(uiSpellNo, out stSkillTreeData))
            {
                return stSkillTreeData;
            }

            return null;
        }

        /// <summary>
        /// Returns an empty string until the skill-tree table has loaded.
        /// </summary>
        public string GetSkillTreeDataString(int stringID)
        {
            if (m_SkillTreeStringTable != null)
            {
                return m_SkillTreeStringTable.GetStringByID(stringID);
            }

            return string.Empty;
        }



        //技能总数量
        public int GetTotalSkillCount()
        {
            // Counts distinct spell numbers in the performance table, since its rows are stored by
            // spell number.
            return m_SkillDataImportMap.Count;
        }

        /// <summary>
        /// 根据技能ID设置技能描述
        /// </summary>
        /// <param name="skillOut">输出(设置技能ID,返回技能)</param>
        /// <returns></returns>
        public bool SetupSkillBySpellID(ref SkillDescriptor skillOut)
        {
            // Fills the descriptor for the ID in its gid field. It returns false and logs the
            // reason when either the performance row or the impact row is missing. Only the spell
            // number picks the performance row, while the impact data includes this ID's level and
            // rune bonuses. Table values are scaled as they are copied, by 0.001 (1500 gives 1.5)
            // or by 0.01 (350 gives 3.5) depending on the field.
            uint uiSpellNo = GetSpellNoBySpellID((uint)skillOut.gid);

            SkillDataImport skillDataImport = null;
            if (!m_SkillDataImportMap.TryGetValue(uiSpellNo, out skillDataImport))
            {
                Debug.Error("技能" + skillOut.gid + "未配置表现数据!!");
                return false;
            }

            // A fresh merged copy per call, so the descriptor owns its impact data.
            SkillImapctConfData stImapctData = GetSkillImpactData((uint)skillOut.gid);
            if (stImapctData == null)
            {
                Debug.Error("技能" + skillOut.gid + "未配置影响数据!!");
                return false;
            }

            //-----------------------------------------------------------------------------
            //策划真正可配置的数据
            //-----------------------------------------------------------------------------
            skillOut.m_stImapctData = stImapctData; ;
            // Example: a CoolDownTime of 8000 becomes 8.0.
            skillOut.coldDown = stImapctData.CoolDownTime * 0.001f;
            skillOut.maxEffectNum = stImapctData.SpellTargetData.TargetMaxAttackNum;
            // Example: a MaxDis of 350 becomes 3.5.
            skillOut.maxRange = stImapctData.MaxDis * 0.01f;
            // Raw table numbers are cast directly to the enum types here and below, so the table
            // values must match the enum members.
            skillOut.damageType = (eSkillDamageType)stImapctData.SpellTargetData.TargetAreaType;
            skillOut.maxDamgeRadius = stImapctData.SpellTargetData.TargetRadius * 0.01f;
            skillOut.effectDegrees = stImapctData.SpellTargetData.TargetRadian;
            // SpellGapTm uses the 0.001 factor, so 200 becomes 0.2.
            skillOut.hitTimeSpan = stImapctData.SpellGapTm * 0.001f;
            skillOut.maxHitCount = stImapctData.SpellMaxCount;
            // Flags stored as numbers count as true only when they are exactly 1; any other value
            // is false.
            skillOut.canMoveFlag = (stImapctData.CanMoveFlag == 1) ? true : false;
            skillOut.spellCharacterType = stImapctData.SpellCharacterType;
            skillOut.spellSubType = stImapctData.SpellSubType;

            skillOut.skillImpactDistance = stImapctData.SkillOffset * 0.01f;//SkillOffset动作施法点Z轴向偏移,(向前,向后),配置正值,配负值允许技能距离比攻击范围距离短
            skillOut.dashDuration = skillDataImport.dashDuration * 0.001f ;
            skillOut.repelType = (eSkillRepelType)skillDataImport.repelType;
            // This field uses 0.01, not the 0.001 of the durations around it.
            skillOut.impactDuration = skillDataImport.impactDuration * 0.01f;
            //-----------------------------------------------------------------------------
            //以下数据由建模量产
            //-----------------------------------------------------------------------------
            skillOut.mfPrepareTime = skillDataImport.prepareTime * 0.001f;
            skillOut.mfEffectTime = skillDataImport.effectTime * 0.001f;
            skillOut.mfRecoverTime = skillDataImport.recoverTime * 0.001f;
            // Names and sound event names are stored as UTF-8 byte arrays and decoded here.
            skillOut.name = StringUtility.UTF8BytesToString(ref skillDataImport.name);
            skillOut.targetType = (eSkillTargetType)skillDataImport.targetType;
            skillOut.anmEffectType = (eSkillAnmEffectType)skillDataImport.anmEffectType;
            skillOut.damageContinuous = skillDataImport.damageContinuous;
            skillOut.damageSplit = skillDataImport.damageSplit;
            skillOut.damageSplitSeg = skillDataImport.damageSplitSeg;
            skillOut.bSkillShake = (skillDataImport.bSkillShake == 1) ? true : false;
            skillOut.shakeTime = skillDataImport.shakeTime * 0.001f;
            skillOut.swing = skillDataImport.swing * 0.01f;
            skillOut.woundSlot = skillDataImport.woundSlot;
            skillOut.dieSlot = skillDataImport.dieSlot;
            skillOut.anmSlot = skillDataImport.anmSlot;
            skillOut.effectSelf = (skillDataImport.effectSelf == 1) ? true : false;
            skillOut.permitRotation = (skillDataImport.permitRotation == 1) ? true : false;
            skillOut.lookAtTarget = (skillDataImport.lookAtTarget == 1) ? true : false;

            skillOut.bulletSound = new SoundEventProperty();
            skillOut.bulletSound.Name = StringUtility.UTF8BytesToString(ref skillDataImport.bulletSound);
            skillOut.woundEffect = (int)skillDataImport.woundeffect;


            // Collider height and offset use the 0.01 factor on each axis.
            skillOut.weaponColiderHeight = skillDataImport.WeaponColiderHeight * 0.01f;
            skillOut.weaponColiderOffset.x = skillDataImport.WeaponColiderPos.X * 0.01f;
            skillOut.weaponColiderOffset.y = skillDataImport.WeaponColiderPos.Y * 0.01f;
            skillOut.weaponColiderOffset.z = skillDataImport.WeaponColiderPos.Z * 0.01f;
            // One SkillEffect per segment row, so the descriptor has as many effects as the table
            // has segments.
            skillOut.skillEffects = new SkillEffect[skillDataImport.skillSegement.Length];
            for (int i = 0; i < skillDataImport.skillSegement.Length; i++)
            {
                SkillSegementDesc segmentData = skillDataImport.skillSegement[i];
                SkillEffect skillEffect = new SkillEffect();
                skillOut.skillEffects[i] = skillEffect;
                skillEffect.AnimationSlot = segmentData.AnimationSlot;

                // Bounded by the size of the effect-slot array that SkillEffect creates, so each
                // segment row must hold at least that many effect entries.
                for (int j = 0; j < skillEffect.Effects.Length; j++)
                {
                    skillEffect.Effects[j] = new EffectSlot();
                    skillEffect.Effects[j].EffectID = segmentData.Effects[j].EffectID;
                    skillEffect.Effects[j].MainTargetEffect = segmentData.Effects[j].MainTargetEffect;          
                }

                // Each segment has exactly three cast sounds and three hit sounds, copied into
                // fixed indices 0-2.
                skillEffect.CastSoundEvents[0] = new SoundEventProperty();
                skillEffect.CastSoundEvents[0].Name = StringUtility.UTF8BytesToString(ref segmentData.CastSoundEvent1);

                skillEffect.CastSoundEvents[1] = new SoundEventProperty();
                skillEffect.CastSoundEvents[1].Name = StringUtility.UTF8BytesToString(ref segmentData.CastSoundEvent2);

                skillEffect.CastSoundEvents[2] = new SoundEventProperty();
                skillEffect.CastSoundEvents[2].Name = StringUtility.UTF8BytesToString(ref segmentData.CastSoundEvent3);

                skillEffect.HitSoundEvents[0] = new SoundEventProperty();
                skillEffect.HitSoundEvents[0].Name = StringUtility.UTF8BytesToString(ref segmentData.HitSoundEvent1);

                skillEffect.HitSoundEvents[1] = new SoundEventProperty();
                skillEffect.HitSoundEvents[1].Name = StringUtility.UTF8BytesToString(ref segmentData.HitSoundEvent2);

                skillEffect.HitSoundEvents[2] = new SoundEventProperty();
                skillEffect.HitSoundEvents[2].Name = StringUtility.UTF8BytesToString(ref segmentData.HitSoundEvent3);
            }
            // Only the prefab path is kept; the bullet object itself stays null here.
            skillOut.bullet = null;
            skillOut.bulletRadius = skillDataImport.bulletRadius * 0.01f;
            skillOut.bulletFirePtType = skillDataImport.bulletFirePtType;
            skillOut.bulletFirePt = (eDummyPoint)skillDataImport.bulletFirePt;
            skillOut.bulletHitPt = (eDummyPoint)skillDataImport.bulletHitPt;
            skillOut.bulletTrakType = (eBulletTrackType)skillDataImport.trackType;
            skillOut.bulletHitType = (eBulletHitType)skillDataImport.HitType;


            //组织弹道数据
            string strBulletPrefabPath = StringUtility.UTF8BytesToString(ref skillDataImport.bulletURL);
            // Bullet data is set only when a prefab path is configured; otherwise bulletPrefabPath
            // and bulletTracks keep whatever the descriptor already held.
            if (!string.IsNullOrEmpty(strBulletPrefabPath))
            {
                skillOut.bulletPrefabPath = "Resources/" + strBulletPrefabPath;
                List<BulletTrack> listtBulletTrack = new List<BulletTrack>();
                // The null check sits in the loop condition, so a missing bullets array gives an
                // empty track list rather than an exception.
                for (int i = 0; skillDataImport.bullets != null && i < skillDataImport.bullets.Length; i++)
                {
                    SkillBulletTrack bulletTrackDesc = skillDataImport.bullets[i];

                    // Tracks that fire fewer than one bullet are dropped.
                    if (bulletTrackDesc.ejectNum < 1)
                    {
                        continue;
                    }

                    BulletTrack bulletTrack = new BulletTrack();
                    // Offsets, speed, delay and interval all use the 0.01 factor, so a speed of
                    // 1200 gives 12.
                    bulletTrack.offset.x = bulletTrackDesc.offsetX * 0.01f;
                    bulletTrack.offset.y = bulletTrackDesc.offsetY * 0.01f;
                    bulletTrack.offset.z = bulletTrackDesc.offsetZ * 0.01f;
                    bulletTrack.speed = bulletTrackDesc.speed * 0.01f;
                    bulletTrack.ejectNum = bulletTrackDesc.ejectNum;
                    bulletTrack.ejectDelay = bulletTrackDesc.ejectDelay * 0.01f;
                    bulletTrack.ejectInterval = bulletTrackDesc.ejectInterval * 0.01f;

                    listtBulletTrack.Add(bulletTrack);
                }



                skillOut.bulletTracks = listtBulletTrack.ToArray();

                // Asks the pool to fetch the prefab before the first shot needs it.
                GameObjectPool.Instance.PrefetchResource(skillOut.bulletPrefabPath);
            }

           

            return true;
        }

        /// <summary>
        /// 安装技能
        /// </summary>
        /// <param name="uiSpellID"></param>
        /// <param name="iSkillSlot"></param>
        public bool InstallSkill(uint uiSpellID, int iSkillSlot, bool bSvrResInstall = false)
        {
            // Puts a spell ID in one local slot and raises OnInstallNewSkill. It returns false
            // without an event when the slot is out of range, the ID is 0, or the slot already
            // holds this exact ID.
            if (iSkillSlot < 0 || iSkillSlot >= m_HeroInstallSkillLocalData.Length)
            {
                return false;
            }

            // Installing the same ID again does nothing, so AutoInstallSkillByCareerAndWeapon can
            // replay a whole row and only the changed slots fire events. Slots are cleared through
            // UninstallSkill, since ID 0 is rejected here.
            if (uiSpellID == 0 || m_HeroInstallSkillLocalData[iSkillSlot] == uiSpellID)
            {
                return false; 
            }

            bool bSvrInstall = false;
            // The third event argument is true only for installs that come from a server response
            // into a slot that was empty. Replacing an occupied slot reports false.
            if (bSvrResInstall && m_HeroInstallSkillLocalData[iSkillSlot] == 0)
            {
                bSvrInstall = true; 
            }

            m_HeroInstallSkillLocalData[iSkillSlot] = uiSpellID;

            if (OnInstallNewSkill != null)
            {
                OnInstallNewSkill.Invoke(uiSpellID, iSkillSlot, bSvrInstall);
            }
            return true;
        }

        /// <summary>
        /// 卸载技能
        /// </summary>
        /// <param name="iSlot"></param>
        public void UninstallSkill(int iSlot)
        {
            // Clears one slot and raises OnUninstallOneSkill. An out-of-range or already empty
            // slot returns without an event.
            if (iSlot < 0 || iSlot >= m_HeroInstallSkillLocalData.Length || m_HeroInstallSkillLocalData[iSlot] == 0)
            {
                return;
            }

            m_HeroInstallSkillLocalData[iSlot] = 0;

            if (OnUninstallOneSkill != null)
            {
                OnUninstallOneSkill.Invoke(iSlot);
            }
        }

        /// <summary>
        /// Clears every slot in turn; only slots that held a skill raise an event.
        /// </summary>
        public void UninstallSkill()
        {
            for (int i = 0; i < m_HeroInstallSkillLocalData.Length; i++)
            {
                UninstallSkill(i);
            }
        }

        /// <summary>
        /// Copies the server-side slot row for the hero's current weapon job into the local slots.
        /// Slots holding 0 in the row are cleared and the others are installed, and a job with no
        /// row clears all six. Nothing changes while the hero's IS_TRANSFORM attribute is non-zero.
        /// </summary>
        public void AutoInstallSkillByCareerAndWeapon(bool bSvrResInstall = false)
        {
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                SceneActor hero = actorMgr.GetHero();
                if (hero != null && hero.Attribute.GetIntAttribute(AttributeKey.IS_TRANSFORM) != 0)
                {
                    return;
                }
            }

            // The job comes from the hero's weapon, so switching weapons and calling this again
            // swaps in another row.
            int iCareer = (int)ActorUtility.GetHeroJobTypeByWeapon();
            uint[] curInstallSkill = GetCurInstallSkill(iCareer);
            if (curInstallSkill != null)
            {
                for (int i = 0; i < curInstallSkill.Length; i++)
                {
                    // Example: a row of {a, 0, b, 0, 0, c} installs a, b and c in slots 0, 2 and 5
                    // and clears slots 1, 3 and 4.
                    if (curInstallSkill[i] == 0)
                    {
                        UninstallSkill(i);
                    }
                    else
                    {
                        // Passing the flag on lets InstallSkill mark installs into empty slots as
                        // server-driven.
                        InstallSkill(curInstallSkill[i], i, bSvrResInstall);
                    }
                }
            }
            else
            {
                UninstallSkill();
            }
        }

        /// <summary>
        /// 请求安装技能
        /// </summary>
        public void ReqInstallSkill(uint uiSpellID, int iSlot)
        {
            // Sends a one-entry install request; a zero ID or a negative slot sends nothing. The
            // slot only changes locally when the server answers, in OnResInstallSkill.
            if (uiSpellID > 0 && iSlot >= 0)
            {
                CSPKG stMessage = ProtocolUtility.BuildCSMsg((uint)NetInfo.eMSGID.ID_InstallSkillReq);
                stMessage.stBody.stCSInstallSkillReq.iInstallNum = 1;
                stMessage.stBody.stCSInstallSkillReq.astInstallSkillList[0].dwSpellID = uiSpellID;
                stMessage.stBody.stCSInstallSkillReq.astInstallSkillList[0].iSolt = iSlot;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref stMessage, eYlmConnectorType.GameSvr, false, false);
            }
        }

        /// <summary>
        /// 请求安装技能
        /// </summary>
        /// <param name="listSkill">下标对应技能槽位</param>
        public void ReqInstallSkill(uint[] listSkill)
        {
            // Array indices are slot numbers; a null array sends nothing.
            if (listSkill == null)
            {
                return;
            }

            CSPKG stMessage = ProtocolUtility.BuildCSMsg((uint)NetInfo.eMSGID.ID_InstallSkillReq);
            int iNum = 0;
            for (int i = 0; i < listSkill.Length; i++)
            {
                // Zero entries are skipped but each entry keeps its slot index, so {0, x, 0, y}
                // sends x for slot 1 and y for slot 3. Entries beyond the message's capacity are
                // dropped.
                if (listSkill[i] != 0 && iNum < stMessage.stBody.stCSInstallSkillReq.astInstallSkillList.Length)
                {
                    stMessage.stBody.stCSInstallSkillReq.astInstallSkillList[iNum].dwSpellID = listSkill[i];
                    stMessage.stBody.stCSInstallSkillReq.astInstallSkillList[iNum].iSolt = i;
                    iNum++;
                }
            }

            // The count sent is the number of filled entries, not the array length.
            stMessage.stBody.stCSInstallSkillReq.iInstallNum = (short)iNum;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stMessage, eYlmConnectorType.GameSvr, false, false);
        }

        /// <summary>
        /// 根据职业获得默认安装技能
        /// </summary>
        /// <param name="iCareer"></param>
        /// <returns></returns>
        public List<DefaultSkillConfData> GetDefaultSkillInfo(int iCareer)
        {
            // Returns the stored list itself, which may be null for a job with no default skills.
            // An out-of-range job gives null.
            if (iCareer >= 0 && iCareer < m_DefaultSkillData.Length)
            {
                return m_DefaultSkillData[iCareer];
            }

            return null;
        }

        /// <summary>
        /// 获得已安装的技能
        /// </summary>
        /// <param name="iCareer"></param>
        /// <returns></returns>
        public uint[] GetCurInstallSkill(int iCareer)
        {
            // Returns the stored row itself, not a copy, so callers see later server updates and
            // any change they make alters the shared state. The row is null until some skill has
            // been placed for that job.
            if (iCareer >= 0 && iCareer < m_HeroInstallSkillServerData.Length)
            {
                return m_HeroInstallSkillServerData[iCareer];
            }

            return null;
        }

        /// <summary>
        /// The live local slot array, always SKILL_SLOT_NUM long.
        /// </summary>
        public uint[] GetCurEffectingSkill()
        {
            return m_HeroInstallSkillLocalData;
        }

        /// <summary>
        /// 获得已安装指定技能所在的槽位
        /// </summary>
        /// <param name="iCareer"></param>
        /// <param name="uiSpellNo"></param>
        /// <returns></returns>
        public int GetSkillInstalledSlotBySpellNo(int iCareer, uint uiSpellNo)
        {
            // Returns the first slot in the job's row that holds any level or rune of the given
            // spell number, or -1. An empty slot decodes to spell number 0, so asking for 0
            // returns the first empty slot.
            uint[] curInstallSkill = GetCurInstallSkill(iCareer);
            if (curInstallSkill != null)
            {
                for (int i = 0; i < curInstallSkill.Length; i++)
                {
                    uint spellNo = SkillSys.GetSpellNoBySpellID(curInstallSkill[i]);
                    if (spellNo == uiSpellNo)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// 根据Spell获得已安装的技能Info，最终为具体的SpellID，包括符文信息
        /// </summary>
        /// <param name="iCareer"></param>
        /// <param name="uiSpellNo"></param>
        /// <returns></returns>
        public uint GetInstallSkillIDBySkillNo(int iCareer, uint uiSpellNo)
        {
            // Same search as above, but returns the full installed ID with level and rune, or 0
            // when the spell is not installed.
            uint[] curInstallSkill = GetCurInstallSkill(iCareer);
            if (curInstallSkill != null)
            {
                for (int i = 0; i < curInstallSkill.Length; i++)
                {
                    uint spellNo = SkillSys.GetSpellNoBySpellID(curInstallSkill[i]);
                    if (spellNo == uiSpellNo)
                    {
                        return curInstallSkill[i];
                    }
                }
            }
            return 0;
        }

        /// <summary>
        /// Returns 0 for an unknown job, a job without a row or an out-of-range slot.
        /// </summary>
        public uint GetInstallSkillIDBySlot(int iCareer, int iSlot)
        {
            uint[] curInstallSkill = GetCurInstallSkill(iCareer);
            if (curInstallSkill != null && iSlot >= 0 && iSlot < curInstallSkill.Length)
            {
                return curInstallSkill[iSlot];
            }

            return 0;
        }

        /// <summary>
        /// Zeroes the job's row but keeps the array, so later lookups see an empty row rather than
        /// null.
        /// </summary>
        private void ClearSvrInstallSkillDataByCareer(int iCareer)
        {
            if (iCareer >= 0 && iCareer < m_HeroInstallSkillServerData.Length && m_HeroInstallSkillServerData[iCareer] != null)
            {
                for (int i = 0; i < m_HeroInstallSkillServerData[iCareer].Length; i++)
                {
                    m_HeroInstallSkillServerData[iCareer][i] = 0;
                }
            }
        }

        private void ClearSvrInstallSkillData()
        {
            for (int i = 0; i < m_HeroInstallSkillServerData.Length; i++)
            {
                ClearSvrInstallSkillDataByCareer(i);
            }
        }

        /// <summary>
        /// Places each default skill at its table slot minus one, since table slots are 1-based; a
        /// table slot of 0 becomes -1, which ReplaceSvrInstallSkillData ignores. The job actually
        /// written comes from each skill's own weapon type, which is also how these lists were
        /// grouped.
        /// </summary>
        private void LoadDefaultSkillByCareer(int iCareer)
        {
            List<DefaultSkillConfData> listDefaultSkill = GetDefaultSkillInfo(iCareer);
            if (listDefaultSkill != null)
            {
                for (int i = 0; i < listDefaultSkill.Count; i++)
                {
                    if (listDefaultSkill[i] != null)
                    {
                        ReplaceSvrInstallSkillData(listDefaultSkill[i].uiSkillID, listDefaultSkill[i].iSlot - 1);
                    }
                }
            }
        }

        private void LoadDefaultSkill()
        {
            // Jobs 0 and 1 are skipped and get no default skills.
            for (int i = 0, para_count = (int)net.EnmActorJobType.eJobMax; i < para_count; i++)
            {
                if (i <= 1)
                {
                    continue;
                }
                LoadDefaultSkillByCareer(i);
            }
        }

        /// <summary>
        /// Puts the first learned ID of each learned advanced skill into the special slot of that
        /// skill's job row. It reads m_SpellNo2Spells, so it only finds skills after the learned
        /// list has arrived.
        /// </summary>
        private void LoadAdvancedSkill()
        {
            var iter = m_SpellNo2Spells.GetEnumerator();
            while (iter.MoveNext())
            {
                SkillBaseData spellData = GetSkillBaseDataBySpellNo(iter.Current.Key);
                if (spellData != null && spellData.m_bSpecialSkill)
                {
                    List<uint> listSkillID = iter.Current.Value;
                    if (listSkillID != null && listSkillID.Count > 0)
                    {
                        // The first stored ID is used; for a skill that also has runes, that is
                        // whichever ID entered the list first.
                        ReplaceSvrInstallSkillData(spellData.iWeaponType, listSkillID[0], TriggerSkill.ms_iSpecialSkillSlot);
                    }
                }
            }
        }

        /// <summary>
        /// Writes one ID into one slot of a job's server row, creating a six-slot row on first use.
        /// Invalid jobs or slots are ignored, so callers may pass unchecked values.
        /// </summary>
        private void ReplaceSvrInstallSkillData(int iCareer, uint uiSkillID, int iSlot)
        {
            if (iCareer < 0 || iCareer >= m_HeroInstallSkillServerData.Length)
            {
                return;
            }
            if (m_HeroInstallSkillServerData[iCareer] == null)
            {
                m_HeroInstallSkillServerData[iCareer] = new uint[SKILL_SLOT_NUM];
            }

            if (iSlot >= 0 && iSlot < m_HeroInstallSkillServerData[iCareer].Length)
            {
                m_HeroInstallSkillServerData[iCareer][iSlot] = uiSkillID;
            }
        }

        /// <summary>
        /// Takes the job from the skill's base data; a skill without base data is not stored.
        /// </summary>
        private void ReplaceSvrInstallSkillData(uint uiSkillID, int iSlot)
        {
            SkillBaseData spellData = GetSkillBaseDataBySkillID(uiSkillID);
            if (spellData != null)
            {
                ReplaceSvrInstallSkillData(spellData.iWeaponType, uiSkillID, iSlot);
            }
        }

        /// <summary>
        /// Builds tooltip impact data for a rune ID from the rune's addition row alone, not the
        /// base row plus additions. It then adds only the base row's buff durations, buff percents
        /// and state crit rate. Returns null when there is no addition row for this rune number and
        /// level, which includes rune number 0.
        /// </summary>
        private SkillImapctConfData GetRunneImpactDataForTips(uint uiSpellID)
        {
            SkillImapctConfData resultData = null;

            uint uiRuneNo = GetRunneNoBySpellID(uiSpellID);

            uint uiSpellNo = GetSpellNoBySpellID(uiSpellID);
            uint uiRunneLevel = GetRunneLevelBySpellID(uiSpellID);

            SkillImapctConfData stImapctData = null;
            // The lookup result is not checked here; a missing base row only skips the merge
            // below.
            m_SkillImpactDataMap.TryGetValue(uiSpellNo, out stImapctData);

            //处理符文等级加成
            SkillLevelAdditionConfData stRunneLevelAddiData = GetRunneLevelAdditionConfData(uiSpellNo, uiRuneNo, uiRunneLevel);
            if (stRunneLevelAddiData != null)
            {
                resultData = new SkillImapctConfData();

                //拷贝SpellID指定的技能符文,等级数据
                resultData.SpellID = uiSpellID;
                resultData.SpellNo = stRunneLevelAddiData.SpellNo;
                resultData.SpellLevel = (byte)GetSpellLevelBySpellID(uiSpellID);
                resultData.RunneNo = stRunneLevelAddiData.RunneNo;
                resultData.RunneLevel = (byte)uiRunneLevel;

                // Distances, costs and times come straight from the addition row, so rune tooltips
                // show the rune's own values rather than totals.
                resultData.MaxDis = stRunneLevelAddiData.MaxDis;
                resultData.SkillOffset = stRunneLevelAddiData.SkillOffset;
                resultData.SpellConjureInfo = CloneSpellConjureNode(ref stRunneLevelAddiData.SpellConjureInfo);
                resultData.CostHp = stRunneLevelAddiData.CostHp;
                resultData.CostMp = stRunneLevelAddiData.CostMp;
                resultData.Ap = stRunneLevelAddiData.Ap;
                resultData.CoolDownTime = stRunneLevelAddiData.CoolDownTime;
                resultData.SpellExecTime = stRunneLevelAddiData.SpellExecTime;
                resultData.SpellTargetData = CloneSpellTargetData(ref stRunneLevelAddiData.SpellTargetData);
                resultData.SpellBuffImpactData = CloneSpellBuffImapctNode(ref stRunneLevelAddiData.SpellBuffImpactData);
                resultData.SpellSoonImpact = CloneSpellSoonImpact(ref stRunneLevelAddiData.SpellSoonImpact);
                resultData.SpellTargetStateEffectImpact = CloneSpellTargetStateEffectImpact(ref stRunneLevelAddiData.SpellTargetStateEffectImpact);

                if (resultData != null && stImapctData != null)
                {
                    if (resultData.SpellBuffImpactData != null)
                    {
                        // Same buff rule as SkillImapctAdditionResult, in the other direction:
                        // empty rune slots take the base buff number and type, and duration and
                        // percent add the base values.
                        for (int i = 0; i < resultData.SpellBuffImpactData.Length && i < stImapctData.SpellBuffImpactData.Length; i++)
                        {
                            if (resultData.SpellBuffImpactData[i].BuffNo == 0)
                            {
                                resultData.SpellBuffImpactData[i].BuffNo = stImapctData.SpellBuffImpactData[i].BuffNo;
                                resultData.SpellBuffImpactData[i].BuffImpactType = stImapctData.SpellBuffImpactData[i].BuffImpactType;
                            }

                            resultData.SpellBuffImpactData[i].BuffLastTime += (int)stImapctData.SpellBuffImpactData[i].BuffLastTime;
                            resultData.SpellBuffImpactData[i].BuffPercent += (int)stImapctData.SpellBuffImpactData[i].BuffPercent;
                        }
                    }

                    // The rune's state crit rate includes the base row's value; its other state
                    // fields do not.
                    if (resultData.SpellTargetStateEffectImpact != null)
                    {
                        resultData.SpellTargetStateEffectImpact.EffectCritRate += stImapctData.SpellTargetStateEffectImpact.EffectCritRate;
                    }
                }
            }

            return resultData;
        }

        /// <summary>
        /// The text before a tag is taken from iStart, so consecutive calls slice the description
        /// into the plain runs between tags. On failure the outputs keep iStart and empty text,
        /// which lets the caller append the remaining tail itself.
        /// </summary>
        private bool GetToken(string strTips, int iStart, out int iNextStart, out int iTokenValue, out string strBefore)
        {
            iTokenValue = 0;
            iNextStart = iStart;
            strBefore = string.Empty;
            // Scans for the next "<value_N>" tag at or after iStart. On success, strBefore is the text
            // before the tag, iTokenValue is N, and iNextStart is the index just past '>'. Other
            // tags stay in the text, because the search moves on to the next '<'.
            for (int i = iStart; i < strTips.Length; i++)
            {
                if (strTips[i] == '<')
                {
                    for (int j = i + 1; j < strTips.Length; j++)
                    {
                        if (strTips[j] == '>')
                        {
                            // The inner loop keeps going past a '>' that did not give a value tag,
                            // so a later '>' is also tried for the same '<'.
                            string strToKen = strTips.Substring(i + 1, j - i - 1);
                            if (strToKen.StartsWith("value_"))
                            {
                                string strValueNum = strToKen.Substring("value_".Length);
                                // int.Parse throws a FormatException when the text after "value_"
                                // is not a number, as in "<value_x>", so description tags must be
                                // well formed.
                                iTokenValue = int.Parse(strValueNum);
                                iNextStart = j + 1;
                                strBefore = strTips.Substring(iStart, i - iStart);
                                return true;
                            }
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Formats a table number for tooltips and always drops the sign. With bIgnoreLastValue
        /// false the number is shown as is. Otherwise the last decimal digit is removed, and when
        /// that digit was 2 or 3 the rest is divided by 100. Examples: 1501 gives "150"; 1500 gives
        /// "150"; 1503 gives "1", because the division is done in whole numbers before the float
        /// cast.
        /// </summary>
        private string PraseValueString(long lValue, bool bIgnoreLastValue = true)
        {
            if (lValue < 0)
            {
                lValue = -lValue;
            }

            if (!bIgnoreLastValue)
            {
                return lValue.ToString();
            }

            // The last digit acts as a selector rather than as part of the value.
            long lLast = (lValue % 10);
            lValue = (lValue - lLast) / 10;

            string strResult = lValue.ToString();

            switch (lLast)
            {
                case 2:
                case 3:
                    {
                        // A remaining value of 0 keeps the "0" string.
                        if (lValue != 0)
                        {
                            strResult = ((float)(lValue / 100)).ToString();
                        }
                    }
                    break;
            }

            return strResult;
        }

        //----------------------------------------------------------------------------------------------------------技能提示框------------------------------------------------------------------------------------------------------------
        // 0 为数据文件内容
        //1	生命偷取（非百分比）当前施法消耗法力值
        //2	生命偷取（非百分比）当前施法回复血量
        //3	当前技能生命偷取百分比（打怪额外增加）
        //4	生命偷取当前技能近战攻击加成
        //5	生命偷取当前技能魔法攻击加成
        //6	生命偷取当前技能风系攻击加成
        //7	生命偷取当前技能火系攻击加成
        //8	生命偷取当前技能地系攻击加成
        //9	生命偷取当前技能水系攻击加成
        //10	生命偷取当前技能暴击率
        //11	生命偷取当前技能暴击率
        //200	SKIP
        //21	最大连击次数
        //22	最大持续时间
        //201	SKIP
        //23	最大攻击范围
        //24	距离（作用点距离）
        //25	当前施法消耗血量
        //26	当前施法消耗法力值
        //27	技能冷却时间
        //28	技能僵直时间
        //29	最大目标数量
        //30	攻击范围半径
        //12	SKIP
        //13	SKIP
        //14	SKIP
        //15	SKIP
        //16	SKIP
        //17	SKIP
        //18	SKIP
        //19	SKIP
        //20	SKIP
        //65	技能攻击力百分比
        //66	召唤技能CD
        //67	召唤技能消失时间
        //68	暴击率提升（BUFF状态下
        //100	Buff1属性的百分比
        //101	Buff2属性的百分比
        //102	Buff1持续时间
        //103	Buff1伤害间隔
        //104	Buff2持续时间
        //105	Buff2伤害间隔/额外伤害，百分比
        //106 Buff3属性的百分比
        //107	Buff4属性的百分比
        //108	Buff3持续时间
        //109	Buff3伤害间隔
        //110	Buff4持续时间
        //111	Buff4伤害间隔
        //112	SKIP
        //113	SKIP
        //114	SKIP
        //115	SKIP
        //116	SKIP
        //117	SKIP
        //118	SKIP
        //119	SKIP
        //120	Buff1DOT效果描述
        //121	Buff1DOT效果描述
        //122	Buff1DOT效果描述
        //123	Buff1DOT效果描述
        //124	Buff2DOT效果描述
        //125	Buff2DOT效果描述
        //126	Buff2额外伤害，百分比
        //127	符文额外伤害，百分比
        //128	Buff3DOT效果描述
        //129	Buff3DOT效果描述
        //130	Buff3DOT效果描述
        //131	Buff3DOT效果描述
        //132	Buff4DOT效果描述
        //133	Buff4DOT效果描述
        //134	Buff2额外伤害，百分比
        //135	符文额外伤害，百分比
        //136	SKIP
        //137	SKIP
        //138	SKIP
        //139	SKIP
        //140	SKIP
        //141	SKIP
        //142	SKIP
        //143	SKIP
        //144	SKIP
        //145	SKIP
        //146	SKIP
        //147	SKIP
        //148	SKIP
        //149	SKIP
        //150	SKIP
        //151	SKIP
        //152	SKIP
        //153	SKIP
        //154	SKIP
        //155	SKIP
        //156	SKIP
        //157	SKIP
        //158	SKIP
        //159	SKIP
        //160	SKIP
        //161	SKIP
        //162	SKIP
        //163	SKIP
        //164	SKIP
        //165	SKIP
        //166	SKIP
        //167	SKIP
        //168	SKIP
        //169	SKIP
        //170	SKIP
        //171	SKIP
        //172	SKIP
        //173	SKIP
        //174	SKIP
        //175	SKIP
        //176	SKIP
        //177	SKIP
        //178	SKIP
        //179	SKIP
        //180	SKIP
        //181	SKIP
        //182	SKIP
        //183	SKIP
        //184	SKIP
        //185	SKIP
        //186	SKIP
        //187	SKIP
        //188	SKIP
        //189	SKIP
        //190	SKIP
        //191	SKIP
        //192	SKIP
        //193	SKIP
        //194	SKIP
        //195	SKIP
        //196	SKIP
        //197	SKIP
        //198	SKIP
        //199	SKIP

        private string GetTokenValue(SkillImapctConfData stCurImapctData, BuffConfData[] stCurSkillBuffData, BuffConfData[] stCurRunneBuffData, int iToken, bool bSkillTips = true)
        {
            // Turns one tooltip token number into display text, using the impact data and the buff
            // rows found for it. Tokens 1-11 use PraseValueString; 21-30 and 65-68 are scaled by
            // 1000 or 100 and made positive; 100-111 read buff slots; 120-135 ask BuffDataMgr for
            // DOT text; 201-1800 are split into bands of 200. Any other token, including 0 and
            // 200, gives an empty string, as does null impact data.
            string strResultValue = string.Empty;
            if (stCurImapctData == null)
            {
                return strResultValue;
            }

            switch (iToken)
            {
                // Tokens 1-11 read the instant-impact values, and the flag decides whether
                // PraseValueString strips the last digit.
                case 1: //--生命偷取（非百分比当前施法消耗法力值
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonMP, bSkillTips);
                    }
                    break;
                case 2: //--生命偷取（非百分比当前施法回复血量
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonHP, bSkillTips);
                    }
                    break;
                case 3: //--生命偷取百分比（打怪额外增加）
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonExtraMonsterDam, bSkillTips);
                    }
                    break;
                case 4: //--生命偷取当前技能近战攻击加成
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonMeleeAttack, bSkillTips);
                    }
                    break;
                case 5: //--生命偷取当前技能魔法攻击加成
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonMagicAttack, bSkillTips);
                    }
                    break;
                case 6: //--生命偷取当前技能风系攻击加成
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonWindAttack, bSkillTips);
                    }
                    break;
                case 7: //--生命偷取当前技能火系攻击加成
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonFireAttack, bSkillTips);
                    }
                    break;
                case 8: //--生命偷取当前技能地系攻击加成
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonEarthAttack, bSkillTips);
                    }
                    break;
                case 9: //--生命偷取当前技能水系攻击加成
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonWaterAttack, bSkillTips);
                    }
                    break;
                case 10: //--生命偷取当前技能暴击率
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonCritRate, bSkillTips);
                    }
                    break;
                case 11: //--生命偷取当前技能暴击率
                    {
                        strResultValue = PraseValueString(stCurImapctData.SpellSoonImpact.SoonBlowRate, bSkillTips);
                    }
                    break;
                case 21:
                    {
                        // Count tokens are shown as whole numbers, made positive.
                        int iValue = System.Math.Abs((int)stCurImapctData.SpellMaxCount);
                        strResultValue = iValue.ToString();
                    }
                    break;
                case 22:
                    {
                        // Times are divided by 1000 and made positive, so 2500 shows as 2.5.
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellMaxLastTimes / 1000.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 23:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.MaxDis / 100.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 24:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SkillOffset / 100.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 25:
                    {
                        // Costs follow the same digit rule as tokens 1-11 rather than fixed
                        // scaling.
                        strResultValue = PraseValueString(stCurImapctData.CostHp, bSkillTips);
                    }
                    break;
                case 26:
                    {
                        strResultValue = PraseValueString(stCurImapctData.CostMp, bSkillTips);
                    }
                    break;
                case 27:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.CoolDownTime / 1000.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 28:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellExecTime / 1000.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 29:
                    {
                        int iValue = System.Math.Abs((int)stCurImapctData.SpellTargetData.TargetMaxAttackNum);
                        strResultValue = iValue.ToString();
                    }
                    break;
                case 30:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellTargetData.TargetRadius / 100.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                // Ap is divided by 100, so 15000 shows as 150.
                case 65: //--技能攻击力百分比
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.Ap / 100.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 66: //--召唤技能cd
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellConjureInfo.ConjureCycle / 1000.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 67: //--召唤技能消失时间
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellConjureInfo.ConjureTotalTm / 1000.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 68: //--暴击率提升（BUFF状态下）
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellTargetStateEffectImpact.EffectCritRate / 100.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                // Buff tokens index the impact data's buff array directly at 0-3, so the array
                // needs at least four entries.
                case 100:
                    { 
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellBuffImpactData[0].BuffPercent / 100.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 101:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellBuffImpactData[1].BuffPercent / 100.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 102:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellBuffImpactData[0].BuffLastTime / 1000.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                // DOT cycle tokens read the looked-up buff rows instead of the impact data and
                // give an empty string when the buff row is missing. Skill buffs 0 and 1 come from
                // impact buff slots 0 and 2, rune buffs from slots 1 and 3.
                case 103:
                    {
                        string strValue = string.Empty;
                        if (stCurSkillBuffData != null && stCurSkillBuffData[0] != null)
                        {
                            float fValue = System.Math.Abs((float)(stCurSkillBuffData[0].BuffDotCycle / 1000.0f));
                            strValue = fValue.ToString();
                        }

                        strResultValue = strValue;
                    }
                    break;
                case 104:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellBuffImpactData[1].BuffLastTime / 1000.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 105:
                    {
                        string strValue = string.Empty;
                        if (stCurRunneBuffData != null && stCurRunneBuffData[0] != null)
                        {
                            float fValue = System.Math.Abs((float)(stCurRunneBuffData[0].BuffDotCycle / 1000.0f));
                            strValue = fValue.ToString();
                        }
                        strResultValue = strValue;
                    }
                    break;
                case 106:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellBuffImpactData[2].BuffPercent / 100.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 107:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellBuffImpactData[3].BuffPercent / 100.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 108:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellBuffImpactData[2].BuffLastTime / 1000.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 109:
                    {
                        string strValue = string.Empty;
                        if (stCurSkillBuffData != null && stCurSkillBuffData[1] != null)
                        {
                            float fValue = System.Math.Abs((float)(stCurSkillBuffData[1].BuffDotCycle / 1000.0f));
                            strValue = fValue.ToString();
                        }

                        strResultValue = strValue;
                    }
                    break;
                case 110:
                    {
                        float fValue = System.Math.Abs((float)(stCurImapctData.SpellBuffImpactData[3].BuffLastTime / 1000.0f));
                        strResultValue = fValue.ToString();
                    }
                    break;
                case 111:
                    {
                        // Same as token 105, but for the second rune buff and written as one
                        // expression.
                        strResultValue = (stCurRunneBuffData != null && stCurRunneBuffData[1] != null) ? System.Math.Abs((float)(stCurRunneBuffData[1].BuffDotCycle / 1000.0f)).ToString() : string.Empty;
                    }
                    break;
                // DOT text tokens check only the array; a null buff row inside it is passed on to
                // BuffDataMgr unchanged. The last argument, 1-4, picks which DOT text is wanted.
                case 120://Buff1DOT效果描述
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurSkillBuffData[0], 1);
                    }
                    break;
                case 121://Buff1DOT效果描述
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurSkillBuffData[0], 2);
                    }
                    break;
                case 122://Buff1DOT效果描述
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurSkillBuffData[0], 3);
                    }
                    break;
                case 123://Buff1DOT效果描述
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurSkillBuffData[0], 4);
                    }
                    break;
                // Tokens 124-127 and 132-135 read rune buffs; 120-123 and 128-131 read skill
                // buffs.
                case 124://Buff2DOT效果描述
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurRunneBuffData[0], 1);
                    }
                    break;
                case 125://Buff2DOT效果描述
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurRunneBuffData[0], 2);
                    }
                    break;
                case 126://Buff2DOT效果描述
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurRunneBuffData[0], 3);
                    }
                    break;
                case 127://Buff2DOT效果描述
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurRunneBuffData[0], 4);
                    }
                    break;
                case 128://Buff3DOT效果描述
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurSkillBuffData[1], 1);
                    }
                    break;
                case 129://Buff3DOT效果描述
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurSkillBuffData[1], 2);
                    }
                    break;
                case 130://Buff3DOT效果描述
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurSkillBuffData[1], 3);
                    }
                    break;
                case 131://Buff3DOT效果描述
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurSkillBuffData[1], 4);
                    }
                    break;
                case 132://Buff4DOT效果描述
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurRunneBuffData[1], 1);
                    }
                    break;
                case 133://Buff4DOT效果描述
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurRunneBuffData[1], 2);
                    }
                    break;
                case 134://Buff4DOT效果描述
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurRunneBuffData[1], 3);
                    }
                    break;
                case 135://Buff4DOT效果描述
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetBuffDotString(stCurRunneBuffData[1], 4);
                    }
                    break;
                default:
                    // Each band of 200 picks a buff row and an attribute ID. Example: token 305
                    // falls in 201-400 and asks for attribute 105 of the first skill buff, while
                    // token 1450 falls in 1401-1600 and asks for role attribute 50 of the second
                    // skill buff. The bands alternate between skill and rune rows and move from
                    // the first to the second buff row at 1000.
                    if (iToken > 200 && iToken <= 400)
                    {
                        // Bands 201-400, 401-600, 1001-1200 and 1201-1400 use buff attribute
                        // values; the other four bands use role-to-buff attribute values.
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetBuffAttrValueStringBytAttrID(stCurSkillBuffData[0], iToken - 200);
                    }
                    else if (iToken > 400 && iToken <= 600)
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetBuffAttrValueStringBytAttrID(stCurRunneBuffData[0], iToken - 400);
                    }
                    else if (iToken > 600 && iToken <= 800)
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetRoleAttr2BuffAttrValueString(stCurSkillBuffData[0], iToken - 600);
                    }
                    else if (iToken > 800 && iToken <= 1000)
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetRoleAttr2BuffAttrValueString(stCurRunneBuffData[0], iToken - 800);
                    }
                    else if (iToken > 1000 && iToken <= 1200)
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetBuffAttrValueStringBytAttrID(stCurSkillBuffData[1], iToken - 1000);
                    }
                    else if (iToken > 1200 && iToken <= 1400)
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetBuffAttrValueStringBytAttrID(stCurRunneBuffData[1], iToken - 1200);
                    }
                    else if (iToken > 1400 && iToken <= 1600)
                    {
                        strResultValue = stCurSkillBuffData == null ? string.Empty : BuffDataMgr.GetRoleAttr2BuffAttrValueString(stCurSkillBuffData[1], iToken - 1400);
                    }
                    else if (iToken > 1600 && iToken <= 1800)
                    {
                        strResultValue = stCurRunneBuffData == null ? string.Empty : BuffDataMgr.GetRoleAttr2BuffAttrValueString(stCurRunneBuffData[1], iToken - 1600);
                    }
                    break;
            }
            return strResultValue;
        }

        /// <summary>
        /// Replaces each &lt;value_N&gt; tag in a description with the current ID's value in
        /// orange. When uiNextSpellID differs and gives a different value, the next ID's value
        /// follows in green in parentheses. Example: "Deals &lt;value_65&gt;% damage" with Ap 15000
        /// now and 16000 next gives "Deals
        /// &lt;color=orange&gt;150&lt;/color&gt;(&lt;color=green&gt;160&lt;/color&gt;)% damage". A
        /// null description gives null.
        /// </summary>
        private string TranslateSkillTips(uint uiCurSpellID, uint uiNextSpellID, string strSpellDesc)
        {
            if (strSpellDesc == null)
            {
                return null;
            }

            // Passing the same ID twice shows the current values only, with no comparison.
            bool bNextRunneFlag = (uiCurSpellID != uiNextSpellID);

            // Only the current ID's rune number picks the path: plain skills use the full merged
            // impact data and runes use the rune-only tooltip data. The next ID follows the same
            // path.
            bool bSkillCheck = (GetRunneNoBySpellID(uiCurSpellID) == 0);

            SkillImapctConfData curSkillImpactData = null;
            SkillImapctConfData nextSkillImpactData = null;

            BuffConfData[] stCurSkillBuffData = null;
            BuffConfData[] stCurRunneBuffData = null;
            BuffConfData[] stNextSkillBuffData = null;
            BuffConfData[] stNextRunneBuffData = null;

            if (bSkillCheck)
            {
                curSkillImpactData = GetSkillImpactData(uiCurSpellID);
                nextSkillImpactData = bNextRunneFlag ? GetSkillImpactData(uiNextSpellID) : null;
            }
            else
            {
                curSkillImpactData = GetRunneImpactDataForTips(uiCurSpellID);
                nextSkillImpactData = bNextRunneFlag ? GetRunneImpactDataForTips(uiNextSpellID) : null;
            }

            // Without a buff service the buff arrays stay null, and every buff-based token becomes
            // empty.
            IBuffSys buffSys = GameKernel.Get<IBuffSys>(EServiceType.BuffSys);
            if (buffSys != null)
            {
                if (curSkillImpactData != null)
                {
                    // Skill buffs come from impact buff slots 0 and 2 at the spell level, and rune
                    // buffs from slots 1 and 3 at the rune level. Those four slots must exist in
                    // the impact data.
                    stCurSkillBuffData = new BuffConfData[2];
                    uint uiCurSkillLevel = GetSpellLevelBySpellID(uiCurSpellID);
                    stCurSkillBuffData[0] = buffSys.GetBuffDataMgr().GetBuffAttriDataByBuffNoAndLevel(curSkillImpactData.SpellBuffImpactData[0].BuffNo, uiCurSkillLevel);
                    stCurSkillBuffData[1] = buffSys.GetBuffDataMgr().GetBuffAttriDataByBuffNoAndLevel(curSkillImpactData.SpellBuffImpactData[2].BuffNo, uiCurSkillLevel);

                    stCurRunneBuffData = new BuffConfData[2];
                    uint uiCurRunneLevel = GetRunneLevelBySpellID(uiCurSpellID);
                    stCurRunneBuffData[0] = buffSys.GetBuffDataMgr().GetBuffAttriDataByBuffNoAndLevel(curSkillImpactData.SpellBuffImpactData[1].BuffNo, uiCurRunneLevel);
                    stCurRunneBuffData[1] = buffSys.GetBuffDataMgr().GetBuffAttriDataByBuffNoAndLevel(curSkillImpactData.SpellBuffImpactData[3].BuffNo, uiCurRunneLevel);

                }

                if (nextSkillImpactData != null)
                {
                    stNextSkillBuffData = new BuffConfData[2];
                    uint uiSkillLevel = GetSpellLevelBySpellID(uiNextSpellID);
                    stNextSkillBuffData[0] = buffSys.GetBuffDataMgr().GetBuffAttriDataByBuffNoAndLevel(nextSkillImpactData.SpellBuffImpactData[0].BuffNo, uiSkillLevel);
                    stNextSkillBuffData[1] = buffSys.GetBuffDataMgr().GetBuffAttriDataByBuffNoAndLevel(nextSkillImpactData.SpellBuffImpactData[2].BuffNo, uiSkillLevel);

                    stNextRunneBuffData = new BuffConfData[2];
                    uint uiRunneLevel = GetRunneLevelBySpellID(uiNextSpellID);
                    stNextRunneBuffData[0] = buffSys.GetBuffDataMgr().GetBuffAttriDataByBuffNoAndLevel(nextSkillImpactData.SpellBuffImpactData[1].BuffNo, uiRunneLevel);
                    stNextRunneBuffData[1] = buffSys.GetBuffDataMgr().GetBuffAttriDataByBuffNoAndLevel(nextSkillImpactData.SpellBuffImpactData[3].BuffNo, uiRunneLevel);

                }

            }

            //解析描述文件的token
            System.Text.StringBuilder sbResult = new System.Text.StringBuilder();
            // iStart is passed both in and out, so each call resumes just past the previous tag.
            int iStart = 0;
            int iToken = 0;
            string strBaseResult = string.Empty;
            // When no further tag is found, GetToken leaves iStart unchanged, so the remaining
            // tail is appended after the loop.
            while (GetToken(strSpellDesc, iStart, out iStart, out iToken, out strBaseResult))
            {
                sbResult.Append(strBaseResult);
                // The rune check doubles as the digit-stripping flag: plain skill tooltips drop
                // the last digit of tokens 1-11 and of the costs, while rune tooltips show them in
                // full.
                string strReplace = GetTokenValue(curSkillImpactData, stCurSkillBuffData, stCurRunneBuffData, iToken, bSkillCheck);
                sbResult.Append("<color=orange>");
                sbResult.Append(strReplace);//替换掉该token
                sbResult.Append("</color>");
                if (bNextRunneFlag)
                {
                    // The next value is shown only when its text differs, so an unchanged value
                    // appears once.
                    string strCmp = GetTokenValue(nextSkillImpactData, stNextSkillBuffData, stNextRunneBuffData, iToken, bSkillCheck);
                    if (strReplace != strCmp)
                    {
                        sbResult.Append("(");
                        sbResult.Append("<color=green>");
                        sbResult.Append(strCmp);
                        sbResult.Append("</color>");
                        sbResult.Append(")");
                    }
                }
            }
            // Appends everything after the last tag, or the whole description when it has no tags.
            sbResult.Append(strSpellDesc.Substring(iStart));

            return sbResult.ToString();
        }

        /// <summary>
        /// Thin public entry to TranslateSkillTips; pass the same ID twice for a tooltip without
        /// the next-level comparison.
        /// </summary>
        public string GetSkillLearnTips(uint uiSpellID, uint uiNextLevelSpellID, string strBaseTips)
        {
            return TranslateSkillTips(uiSpellID, uiNextLevelSpellID, strBaseTips);
        }

        /// <summary>
        /// Returns a new list of the tree rows whose Career equals iCareer, in ascending Pos order.
        /// Sorting is needed because dictionary order is not defined, and since List.Sort is
        /// unstable, rows with equal Pos may come out in either order.
        /// </summary>
        public List<SkillTreeDataConf> GetSpellLearnListByCareer(int iCareer)
        {
            List<SkillTreeDataConf> lst = new List<SkillTreeDataConf>();

            // The dictionary's enumerator is used through the non-generic IDictionaryEnumerator,
            // so each value is read as an object and cast back.
            System.Collections.IDictionaryEnumerator iter = m_SkillTreeDataMap.GetEnumerator();
            while (iter.MoveNext())
            {
                SkillTreeDataConf conf = iter.Value as SkillTreeDataConf;
                if (conf != null && conf.Career == iCareer)
                {
                    lst.Add(conf);
                }
            }

            lst.Sort(delegate(SkillTreeDataConf left, SkillTreeDataConf right)
            {
                return left.Pos.CompareTo(right.Pos);
            });

            return lst;
        }

        /// <summary>
        /// Gives the spell numbers of the job's tree skills that appear in the learned map, in the
        /// same Pos order.
        /// </summary>
        public List<uint> GetLearnedSkillListByCareer(int iCareer)
        {
            List<uint> lst = new List<uint>();

            List<SkillTreeDataConf> allSkillList = GetSpellLearnListByCareer(iCareer);
            for (int i = 0; i < allSkillList.Count; i++)
            {
                if (SpellLearned(allSkillList[i].SpellNo))
                {
                    lst.Add(allSkillList[i].SpellNo);
                }
            }

            return lst;
        }

        /// <summary>
        /// 检查技能是否解锁
        /// </summary>
        /// <param name="uiSpellID"></param>
        /// <param name="bSpellFlag"> 技能或符文 </param>
        public bool GetSkillLockState(uint uiSpellID, bool bSpellFlag)
        {
            // Returns true while the ID is still locked. It stays locked when there is no learning
            // row, no hero, the hero's level is below LimitLevel, a prerequisite is unmet or a
            // cost item is short; it returns false only when every check passes. Example:
            // LimitLevel 20 with a level-19 hero returns true.
            SkillLearnConfData stLearnData = GetSkillLearnDataBySpellID(uiSpellID, bSpellFlag);
            if (stLearnData == null)
            {
                return true;
            }

            // No hero counts as locked rather than as a failure.
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor heroActor = (actorMgr != null) ? actorMgr.GetHero() : null;
            if (heroActor == null)
            {
                return true;
            }

            //人物练级检查
            int iHeroLevel = heroActor.Attribute.GetIntAttribute(AttributeKey.LEVEL);
            if (iHeroLevel < stLearnData.LimitLevel)
            {
                return true;
            }

            //前置技能检查
            for (int i = 0; i < stLearnData.PreLearnSpellID.Length; i++)
            {
                // Zero entries in the prerequisite array are unused slots.
                if (stLearnData.PreLearnSpellID[i] != 0)
                {
                    uint uiPreSpellNo = GetSpellNoBySpellID(stLearnData.PreLearnSpellID[i]);
                    uint uiPreSpellLevel = GetSpellLevelBySpellID(stLearnData.PreLearnSpellID[i]);
                    uint uiPreRunneNo = GetRunneNoBySpellID(stLearnData.PreLearnSpellID[i]);
                    uint uiPreRunneLevel = GetRunneLevelBySpellID(stLearnData.PreLearnSpellID[i]);

                    // A prerequisite without a rune needs the skill learned at that spell level or
                    // higher; one with a rune needs that rune learned at that rune level or
                    // higher. Example: a level-3 prerequisite is unmet while level 2 is learned.
                    if (uiPreRunneNo == 0)
                    {
                        if (!SpellLearned(uiPreSpellNo) || GetLearnSpellLevelBySpellNo(uiPreSpellNo) < uiPreSpellLevel)
                        {
                            return true;
                        }
                    }
                    else
                    {
                        if (!RunneLearned(uiPreSpellNo, uiPreRunneNo) || GetLearnRunneLevel(uiPreSpellNo, uiPreRunneNo) < uiPreRunneLevel)
                        {
                            return true;
                        }
                    }

                }
            }

            //学习技能要求的物品数量检查
            IGamePropsSys gamePropSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            // Without the props service the item check is skipped, so the skill can count as
            // unlocked even when it costs items.
            if (gamePropSys != null)
            {
                for (int i = 0; i < stLearnData.CostItem.Length; i++)
                {
                    SkillLearnItemCostData stCostData = stLearnData.CostItem[i];
                    // An entry with a zero item number or count means no cost. The skill stays
                    // locked when the owned count is lower than the cost.
                    if (stCostData.CostItemNo > 0 && stCostData.CostItemCount > 0)
                    {
                        int iItemCount = gamePropSys.GetItemNum((uint)stCostData.CostItemNo);
                        if (stCostData.CostItemCount > iItemCount)
                        {
                            return true;
                        }
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// 根据SpellNo找到该技能被学习的SpellID列表(未学习返回NULL)
        /// </summary>
        /// <param name="uiSpellNo"></param>
        /// <returns></returns>
        public List<uint> GetLearnSpellsBySpellNo(uint uiSpellNo)
        {
            // Returns the live list from the learned map, holding the plain-skill ID and any rune
            // IDs, or null when the spell is not learned.
            List<uint> resultLst = null;
            if (m_SpellNo2Spells.TryGetValue(uiSpellNo, out resultLst))
            {
                return resultLst;
            }

            return null;
        }

        /// <summary>
        /// 查找当前学习技能的等级(不包括符文)
        /// </summary>
        /// <param name="uiSpellNo"></param>
        /// <returns></returns>
        public uint GetLearnSpellLevelBySpellNo(uint uiSpellNo)
        {
            List<uint> lstSpells = GetLearnSpellsBySpellNo(uiSpellNo);
            if (lstSpells != null && lstSpells.Count > 0)
            {
                // The level comes from the first stored ID. RefreshLearnSkill rewrites every entry
                // with the same spell level, so any entry would give the same answer.
                return GetSpellLevelBySpellID(lstSpells[0]); 
            }

            return 0;
        }

        /// <summary>
        /// Returns 0 when the rune is not learned, because the 0 ID decodes to rune level 0.
        /// </summary>
        public uint GetLearnRunneLevel(uint uiSpellNo, uint uiRunneNo)
        {
            uint uiSpellID = GetLearnSpellIDBySpellAndRunneNo(uiSpellNo, uiRunneNo);
            return GetRunneLevelBySpellID(uiSpellID);
        }

        /// <summary>
        /// 根据技能No与符文No取得已学习符文技能SpellID
        /// </summary>
        /// <param name="uiSpellNo"></param>
        /// <param name="uiRunneNo"></param>
        /// <returns></returns>
        public uint GetLearnSpellIDBySpellAndRunneNo(uint uiSpellNo, uint uiRunneNo)
        {
            List<uint> lstSpells = GetLearnSpellsBySpellNo(uiSpellNo);
            if (lstSpells == null)
            {
                return 0;
            }

            // Matches on rune number only, so asking for rune 0 returns the plain-skill entry.
            for (int i = 0; i < lstSpells.Count; i++)
            {
                uint uiSpellRunneNo = GetRunneNoBySpellID(lstSpells[i]);
                if (uiSpellRunneNo == uiRunneNo)
                {
                    return lstSpells[i];
                }
            }

            return 0;
        }

        public bool SpellLearned(uint uiSpellNo)
        {
            if (uiSpellNo == 0)
            {
                return false;
            }
            List<uint> lstSpells = GetLearnSpellsBySpellNo(uiSpellNo);

            // A spell counts as learned when its number has a list; spell number 0 always counts
            // as not learned.
            return lstSpells != null;
        }

        /// <summary>
        /// Matches the exact ID, level and rune included, so a skill learned at level 3 does not
        /// match its level-2 ID.
        /// </summary>
        public bool SpellLearnedBySkillID(uint uiSkillID)
        {
            if (uiSkillID == 0)
            {
                return false;
            }

            uint uiSpellNo = GetSpellNoBySpellID(uiSkillID);
            List<uint> lstSpells = GetLearnSpellsBySpellNo(uiSpellNo);
            if (lstSpells != null)
            {
                for (int i = 0; i < lstSpells.Count; i++)
                {
                    if (lstSpells[i] == uiSkillID)
                    {
                        return true;
                    }

                }
            }

            return false;
        }

        /// <summary>
        /// Needs both numbers non-zero and a stored ID with that rune number.
        /// </summary>
        public bool RunneLearned(uint uiSpellNo, uint uiRunneNo)
        {
            if (uiSpellNo == 0 || uiRunneNo == 0)
            {
                return false;
            }
            uint uiSpellID = GetLearnSpellIDBySpellAndRunneNo(uiSpellNo, uiRunneNo);
            return uiSpellID != 0;
        }

        /// <summary>
        /// Sends a learn request and then an install request straight away; the install does not
        /// wait for the learn response. Local state changes only when the server's replies arrive.
        /// </summary>
        public void LearnAndInstallSkill(uint uiSkillID, int iSlot)
        {
            CSPKG stMessage = ProtocolUtility.BuildCSMsg((uint)NetInfo.eMSGID.ID_LearnSkill);
            stMessage.stBody.stRequestLearnSkill.dwSpellID = uiSkillID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref stMessage, eYlmConnectorType.GameSvr, false, false);
            ReqInstallSkill(uiSkillID, iSlot);
        }

        /// <summary>
        /// Gives the highest configured level for this spell and rune number whose LimitLevel the
        /// hero meets, or 0 when none does; without a hero the level counts as 0. Example: levels
        /// 1, 2 and 3 with limits 10, 20 and 30 and a level-25 hero give 2.
        /// </summary>
        public uint SpellOrRunneMaxCanLearnLevel(uint uiSpellNo, uint uiRunneNo = 0)
        {
            uint uiLearnLevel = 0;
            int iHeroLevel = 0;

            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                SceneActor hero = actorMgr.GetHero();
                if (hero != null)
                {
                    iHeroLevel = (int)hero.Attribute.GetIntAttribute(AttributeKey.LEVEL);
                }
            }

            List<SkillLearnConfData> listData;
            if (m_NewSkillLearnConfDataMap.TryGetValue(uiSpellNo, out listData))
            {
                for (int i = 0; i < listData.Count; i++)
                {
                    SkillLearnConfData stTemp = listData[i];
                    if (stTemp != null && stTemp.RunneNo == uiRunneNo && stTemp.LimitLevel <= iHeroLevel)
                    {
                        if (stTemp.Level > uiLearnLevel)
                        {
                            uiLearnLevel = (uint)stTemp.Level;
                        }
                    }
                }
            }

            return uiLearnLevel;
        }

        /// <summary>
        /// Same scan without the hero-level limit, so it gives the highest level configured at all.
        /// </summary>
        public uint SpellOrRunneMaxConfiLevel(uint uiSpellNo, uint uiRunneNo = 0)
        {
            uint uiLearnLevel = 0;
            List<SkillLearnConfData> listData;
            if (m_NewSkillLearnConfDataMap.TryGetValue(uiSpellNo, out listData))
            {
                for (int i = 0; i < listData.Count; i++)
                {
                    SkillLearnConfData stTemp = listData[i];
                    if (stTemp != null && stTemp.RunneNo == uiRunneNo)
                    {
                        if (stTemp.Level > uiLearnLevel)
                        {
                            uiLearnLevel = (uint)stTemp.Level;
                        }
                    }
                }
            }

            return uiLearnLevel;
        }

        /// <summary>
        /// Checks whether any skill in the current weapon job's tree that is not forbidden from
        /// learning can be raised a level now. It raises OnCanLearnSkillChangeEvent with the answer
        /// on every call, whether or not it changed. Skills that are only newly unlocked (state 2)
        /// do not count here.
        /// </summary>
        public bool CheckHasSkillToLearn()
        {
            bool bFlag = false;
            int iHeroLevel = 0;

            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                SceneActor hero = actorMgr.GetHero();
                if (hero != null)
                {
                    iHeroLevel = (int)hero.Attribute.GetIntAttribute(AttributeKey.LEVEL);
                }
                
            }

            // The job comes from the weapon, as in AutoInstallSkillByCareerAndWeapon.
            EnmActorJobType iCareer = ActorUtility.GetHeroJobTypeByWeapon();
            List<SkillTreeDataConf> allSkillList = GetSpellLearnListByCareer((int)iCareer);
            if (allSkillList != null)
            {
                for (int i = 0; i < allSkillList.Count; i++)
                {
                    SkillTreeDataConf treeData = allSkillList[i];
                    if (treeData != null && treeData.ForbidLearn == 0)
                    {
                        if (GetSkillLearnState(treeData.SpellNo, iHeroLevel) == 1)
                        {
                            bFlag = true;
                            break;
                        } 
                    }
                }
            }

            if (OnCanLearnSkillChangeEvent != null)
            {
                OnCanLearnSkillChangeEvent.Invoke(bFlag);
            }


            return bFlag;
        }

        /// <summary>
        /// Returns 1 when the skill is learned, its next level's row exists, the given hero level
        /// meets it and the cost items are owned. Returns 2 when the skill is not learned but its
        /// level-0 ID is no longer locked, and 0 otherwise. The state-2 check reads the level from
        /// the hero itself, not from iHeroLevel.
        /// </summary>
        private int GetSkillLearnState(uint uiSpellNo, int iHeroLevel)
        {
            int iResultState = 0;
            if (SpellLearned(uiSpellNo))
            {
                uint uiLearnLevel = GetLearnSpellLevelBySpellNo(uiSpellNo);
                // The next level is the learned spell level plus one, with no rune parts. Example:
                // learned level 2 checks the row for level 3.
                uint uiNextSpellID = SkillSys.BuildSpellID(uiSpellNo, uiLearnLevel + 1, 0, 0);
                SkillLearnConfData stNextSpellData = GetSkillLearnDataBySpellID(uiNextSpellID, true);
                // A missing next-level row means the skill is at its top level, so it stays at
                // state 0.
                if (stNextSpellData != null && stNextSpellData.LimitLevel <= iHeroLevel)
                {
                    iResultState = 1;

                    IGamePropsSys gamePropSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                    if (gamePropSys != null)
                    {
                        for (int i = 0; i < stNextSpellData.CostItem.Length; i++)
                        {
                            SkillLearnItemCostData stCostData = stNextSpellData.CostItem[i];

                            if (stCostData.CostItemNo > 0 && stCostData.CostItemCount > 0) 
                            {
                                int iItemCount = gamePropSys.GetItemNum((uint)stCostData.CostItemNo);
                                if (stCostData.CostItemCount > iItemCount)
                                {
                                    iResultState = 0;
                                    break;
                                }     
                            }
                        }
                    }
                }
            }
            else
            {
                // Level 0 with no rune is the ID a skill is first learned at.
                uint uiLowestSpellID = BuildSpellID(uiSpellNo, 0, 0, 0);
                if (!GetSkillLockState(uiLowestSpellID, true))
                {
                    iResultState = 2;
                }
            }

            return iResultState;
        }

        /// <summary>
        /// 技能冷却
        /// </summary>
        /// <param name="uiSpellID"></param>
        /// <param name="fTotalTime">冷却总时间</param>
        public void SkillCooldwonProcess(uint uiSpellID, float fTotalTime)
        {
            // Starts or restarts the cooldown shared by every level and rune of the spell, keyed
            // by spell number. Update then recomputes the remaining time each frame from the
            // stored start time.
            uint spellNo = GetSpellNoBySpellID(uiSpellID);
            SkillCoolDownData cool;
            if (m_SkillCoolInfoMap.TryGetValue(spellNo, out cool))
            {
                cool.m_fTimeTotal = fTotalTime;
                cool.m_fTimeRemain = fTotalTime;
                // The start time uses realtimeSinceStartup, the same clock Update reads, so
                // Unity's time scale does not slow cooldowns.
                cool.m_fTimeBeg = Time.realtimeSinceStartup;
            }
            else
            {
                cool = new SkillCoolDownData();
                cool.m_uiSpellNo = spellNo;
                cool.m_fTimeTotal = fTotalTime;
                cool.m_fTimeRemain = fTotalTime;
                cool.m_fTimeBeg = Time.realtimeSinceStartup;
                m_SkillCoolInfoMap[spellNo] = cool;
            }
        }

        /// <summary>
        /// 技能是否处于冷却中
        /// </summary>
        /// <param name="uiSpellID"></param>
        /// <returns></returns>
        public bool IsSkillInCooldown(uint uiSpellID)
        {
            // Depends on Update having refreshed the remaining time. Between a start and the next
            // Update the remainder is still the full total.
            uint spellNo = GetSpellNoBySpellID(uiSpellID);

            SkillCoolDownData cool;
            if (m_SkillCoolInfoMap.TryGetValue(spellNo, out cool) && cool != null && cool.m_fTimeRemain > 0.0f)
            {
                return true;
            }

            return false;
        }



        //--------------------------------------------------------------------------------------------------------------------------------------------------
        //                                              网络命令响应
        //--------------------------------------------------------------------------------------------------------------------------------------------------
        private Dictionary<uint, SkillCoolDownData> m_SkillCoolInfoMap = new Dictionary<uint, SkillCoolDownData>();

        /// <summary>
        /// 施法请求响应
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnCastResponse(CSMsgResult result, net.CSPKG msg)
        {
            // Acts only on a failed cast: the caster and the listed targets are moved to the
            // positions the server sends, and the caster's skill action is aborted. A successful
            // result changes nothing here.
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.stResponseSkillResult == null)
            {
                return;
            }

            ResponseSkillResult stSkillRes = msg.stBody.stResponseSkillResult;
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor castActor = (actorMgr != null) ? actorMgr.GetActorByID((int)stSkillRes.unPlayerID) : null;
            if (castActor == null)
            {
                return;
            }

            if (stSkillRes.nResult != (int)net.EnmSpellResult.SpellSuccess)
            {
                //重设攻击者位置
                if (stSkillRes.cCasterPosInfoExist != 0)
                {
                    Vector3 position = Vector3.zero;
                    // Server positions carry only x and z, and a position is applied only when the
                    // conversion succeeds.
                    if (Scene.Get3DPosFromServer(stSkillRes.stCasterCurPos.x, stSkillRes.stCasterCurPos.z, ref position))
                    {
                        castActor.position = position;
                    }
                }

                //重设受害者位置
                int i = 0;
                // Targets not known locally are skipped; the loop relies on unImpactNum as the
                // number of filled entries.
                for (; i < stSkillRes.unImpactNum; i++)
                {
                    SceneActor des = actorMgr.GetActorByID((int)(stSkillRes.unImpactTarget[i].unImpactID));
                    if (des == null)
                    {
                        continue;
                    }

                    if (stSkillRes.unImpactTarget[i].bPosintionInfoExist != 0)
                    {
                        Vector3 position = Vector3.zero;
                        if (Scene.Get3DPosFromServer(stSkillRes.unImpactTarget[i].nTargetPosition.x, stSkillRes.unImpactTarget[i].nTargetPosition.z, ref position))
                        {
                            des.position = position;
                        }
                    }
                }

                SkillAction action = castActor.GetAction<SkillAction>(eActorActionType.eActionSkill);
                if (action != null)
                {
                    action.Abort();
                }
            }
        }

        /// <summary>
        /// 通知发出技能
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnNotifyDoSkill(CSMsgResult result, net.CSPKG msg)
        {
            // Plays a skill cast by another actor as the server reports it, with its victims and
            // hit positions. Notices whose caster is the hero are ignored.
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.stNotifyDoSkill == null)
            {
                return;
            }

            NotifyDoSkill stSkillInfo = msg.stBody.stNotifyDoSkill;
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);


            SceneActor curHero = (actorMgr != null) ? actorMgr.GetHero() : null;
            if (curHero != null && stSkillInfo.unCasterID == curHero.serialID)
            {
                return;
            }

            SceneActor caster = (actorMgr != null) ? actorMgr.GetActorByID((int)stSkillInfo.unCasterID)  : null;
            if (caster == null)
            {
                return;
            }

            // The caster's fight timer is refreshed only when the cast hit at least one target.
            if (caster != null && stSkillInfo.unImpactNum > 0) 
            {
                IsFightingActorComponent ifa = caster.GetActorComponent<IsFightingActorComponent>();
                if (ifa != null)
                {
                    ifa.UpdateFightTime();
                }
            }

            SkillAction action = caster.GetAction<SkillAction>(eActorActionType.eActionSkill);
            if (action == null)
            {
                return;
            }

            //如果收到下一个技能包，清空本地的技能击中数据
            action.InstallSkill(stSkillInfo.unSpellID, 0, true);

            // Stays at zero when the server sends no caster position.
            Vector3 clientPostion = Vector3.zero;

            List<SceneActor> victims = new List<SceneActor>();
            List<HitDescription> listHitInfo = new List<HitDescription>();

            // Victims and hit descriptions are added together, so the two lists stay
            // index-aligned; targets not present locally are left out of both.
            for (int i = 0; i < stSkillInfo.unImpactNum; i++)
            {
                net.SpellTarget spellTarget = stSkillInfo.unImpactTarget[i];
                SceneActor victim = actorMgr.GetActorByID((int)spellTarget.unImpactID);
                if (victim == null)
                {
                    continue;
                }
                victims.Add(victim);
                HitDescription hitDes = new HitDescription();

                // Without position info, the hit description keeps its default position.
                if (spellTarget.bPosintionInfoExist != 0)
                {
                    Scene.Get3DPosFromServer(spellTarget.nTargetPosition.x, spellTarget.nTargetPosition.z, ref hitDes.m_position);
                }

                listHitInfo.Add(hitDes);
            }


            if (stSkillInfo.cCasterPosInfoExist != 0)
            {
                Scene.Get3DPosFromServer(stSkillInfo.nCasterOffsetPosion.x, stSkillInfo.nCasterOffsetPosion.z, ref clientPostion);
            }

            action.CastSkill((int)stSkillInfo.unSpellID, victims, clientPostion, listHitInfo);
        }

        /// <summary>
        /// 技能选择结算回复
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnNotifySkillEffect(CSMsgResult result, net.CSPKG msg)
        {
            // Applies the server's damage results for one skill. For each known target it sums the
            // HP and MP point changes, applies the server's target properties, and lets the
            // caster's skill action take the damage if it can; otherwise it raises a damage event
            // and handles death.
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.stNotifySkillEffect == null)
            {
                return;
            }
            IActorManager actorMgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor caster = (actorMgr != null) ? actorMgr.GetActorByID((int)msg.stBody.stNotifySkillEffect.unCasterID) : null;
            NotifySkillEffect stEffect = msg.stBody.stNotifySkillEffect;
            EffectToOneTarget[] stTargetInfo = stEffect.stEffect;
            // The caster, the skill action and the descriptor may each be null; the code below
            // falls back to defaults such as Wound01 and die slot 1.
            SkillAction casterAnm = (caster != null) ? caster.GetAction<SkillAction>(eActorActionType.eActionSkill) : null;
            SkillDescriptor skillRef = (casterAnm != null) ? casterAnm.GetSkillBySpellID(stEffect.unSpellID) : null;

            for (int i = 0; i < stEffect.bTargetNum; i++)
            {
                EffectToOneTarget stEffectInfo = stTargetInfo[i];
                SceneActor victim = (actorMgr != null) ? actorMgr.GetActorByID((int)stEffectInfo.unTargetID) : null;
                // Target ID 0 and targets not present locally are skipped.
                if (stEffectInfo.unTargetID == 0 || victim == null)
                {
                    continue;
                }
                ImpactToOneTarget stImpactInfo = stEffectInfo.stImpact;

                #region 生命值扣减
                int hp = 0;
                int mp = 0;

                int j = 0;
                // Only point values are summed; percent entries and other types are ignored.
                // Example: two HP entries of 120 and 30 give hp 150.
                int iStatusNum = (int)stImpactInfo.cImpactNum;
                for (; j < iStatusNum; j++)
                {
                    var status = stImpactInfo.stImpactValuePairs[j];
                    switch ((char)status.cType)
                    {
                        case (char)EnmStatusValueType.STATUS_TYPE_HP_POINT:
                            hp += status.iValue;
                            break;
                        case (char)EnmStatusValueType.STATUS_TYPE_HP_POINT_PERSENT:
                            break;
                        case (char)EnmStatusValueType.STATUS_TYPE_MP_POINT:
                            mp += status.iValue;
                            break;
                        case (char)EnmStatusValueType.STATUS_TYPE_MP_POINT_PERSENT:
                            break;
                        default:
                            break;
                    }
                }

                // Server properties are applied before damage handling, so the damage event runs
                // against the updated attributes.
                victim.Attribute.SetActorAttribute(stEffectInfo.stTargetProp);
                bool bPosFlag = false;
                Vector3 hitPos = new Vector3();
                // The hit position is used only when the skill is known, the server sent a
                // position and the position converts.
                if (skillRef != null
                    && stImpactInfo.bTgtPosInfoExist != 0
                    && Scene.Get3DPosFromServer(stImpactInfo.nTargetPosition.x, stImpactInfo.nTargetPosition.z, ref hitPos))
                {
                    bPosFlag = true;
                }

                bool bNotifyDamage = false;
                // A player victim flagged dead, or a skill with continuous damage, must go through
                // the damage event path, so either one rules out the write-back below.
                bool bNotHandleDie = victim.type == eActorType.ePlayer && (stImpactInfo.bStatusFlag & (byte)net.EnmSpellStatusFlag.SpellStatusDeath) == (byte)net.EnmSpellStatusFlag.SpellStatusDeath;
                bool bSoonSkillDamage = (skillRef != null) && skillRef.damageContinuous > 0;
                if (victim.gameObject != null && !bNotHandleDie && !bSoonSkillDamage && casterAnm != null)
                {
                    // When the caster's skill action accepts the write-back, this target is
                    // finished: the continue below also skips the damage event and the death
                    // handling for it.
                    bNotifyDamage = casterAnm.WriteBackDamage((int)stEffect.unSpellID, hp, mp, stImpactInfo.bSpellResultType, victim.serialID, hitPos, bPosFlag);
                }

                if (bNotifyDamage)
                {
                    continue;
                }

                DamageEvent stDamage = victim.GetNewActionEvent<DamageEvent>(eActorActionType.eActionDamage);
                stDamage.m_damage.m_iHpPoint = hp;
                stDamage.m_damage.m_iMpPoint = mp;
                stDamage.m_damage.m_bSpellHitType = stImpactInfo.bSpellResultType;
                stDamage.m_iAttackerID = (int)stEffect.unCasterID;
                stDamage.m_skillReferenced = skillRef;
                stDamage.m_iCastAnmID = (casterAnm != null) ? casterAnm.CurCastAnimID : 0;
                // Falls back to the Wound01 slot when the skill descriptor is not known.
                stDamage.m_iWoundSlot = (skillRef != null) ? skillRef.woundSlot : (int)AnimationSlot.Wound01;
                // Main-target status is asked of the caster's skill action, and is false without
                // one.
                stDamage.m_bIsMainTarget = (casterAnm != null && casterAnm.IsMainTarget((int)stEffect.unSpellID, victim.serialID));
                if (bPosFlag)
                {
                    stDamage.m_damage.m_position = hitPos;
                }

                //伤害
                victim.DoAction(stDamage);

                //应用死亡状态
                if ((stImpactInfo.bStatusFlag & (byte)EnmSpellStatusFlag.SpellStatusDeath) == (byte)EnmSpellStatusFlag.SpellStatusDeath)
                {
                    // A victim without a game object that is not a player is marked dead without a
                    // die animation. A virtual actor gets its die callback raised directly and is
                    // destroyed unless it has an auto-revive behavior.
                    if (victim.gameObject == null && victim.type != eActorType.ePlayer)
                    {
                        victim.DeadStatus = true;
                        bool bDestroyVictim = true;
                        // Only virtual actors can be kept alive here; other victims without a game
                        // object are always destroyed.
                        if (victim.IsVirutalActor())
                        {
                            VirtualActorComponent virtualComp = victim.GetActorComponent<VirtualActorComponent>();
                            if (virtualComp != null && virtualComp.HasBehavior<AutoReviveBehavior>())
                            {
                                bDestroyVictim = false;
                            }
                            DieAction action = victim.GetAction<DieAction>(eActorActionType.eActionDie);
                            if (action != null && action.OnActorDie != null)
                            {
                                DieEvent actionDie = victim.GetNewActionEvent<DieEvent>(eActorActionType.eActionDie);
                                actionDie.m_iDieSlot = (skillRef != null) ? skillRef.dieSlot : 1;
                                actionDie.m_skillReferenced = skillRef;
                                actionDie.m_iAttackerID = (int)stEffect.unCasterID;
                                action.OnActorDie.Invoke(victim, actionDie);
                            }
                        }

                        // Destroyed by serial ID through a fresh lookup of the actor manager.
                        if (bDestroyVictim)
                        {
                            IActorManager actorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                            if (actorManager != null)
                            {
                                actorManager.Destroy(victim.serialID);
                            }
                            
                        }
                    }
                    else
                    {
                        // Visible or player victims get HP forced to 0 before the die event, so
                        // their attributes agree with the death.
                        victim.Attribute.SetLongAttribute(AttributeKey.HP, 0);
                        DieEvent die = victim.GetNewActionEvent<DieEvent>(eActorActionType.eActionDie);
                        die.m_iDieSlot = (skillRef != null) ? skillRef.dieSlot : 1;
                        die.m_skillReferenced = skillRef;
                        die.m_iAttackerID = (int)stEffect.unCasterID;
                        victim.DeadStatus = true;
                        victim.DoAction(die);
                    }

                    // Assist actors also queue a delayed-die command and lock their command queue.
                    if (victim.m_bIsAssist)
                    {
                        CmdQueue cmdQueue = victim.GetActorComponent<CmdQueue>();
                        NPCDelayedDie cmdDie = new NPCDelayedDie();
                        cmdQueue.PushCMD(cmdDie, false);
                        cmdQueue.SetLock(true); // 死亡后会设置切换npc索引，ai在cmdQueue中解锁，切换npc
                    }
                }
                #endregion
            }
        }

        /// <summary>
        /// 技能被打断通知
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnNotifyStopSkill(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.stNotifyStopSkill == null)
            {
                return;
            }
        }

        /// <summary>
        /// Rebuilds the learned map from the server's full list, grouping IDs by spell number so
        /// each entry holds the plain skill and its runes. Only the first iNum entries are read.
        /// Advanced skills found here are put in their special slot at once.
        /// </summary>
        private void InitLearnSkills(uint[] spellIDs, int iNum)
        {
            // Cleared first even when the list is null, so a null list leaves nothing learned.
            m_SpellNo2Spells.Clear();
            if (spellIDs == null)
            {
                return;
            }

            for (int i = 0; i < spellIDs.Length && i < iNum; i++)
            {
                uint uiSpellID = spellIDs[i];
                uint uiSpellNo = SkillSys.GetSpellNoBySpellID(uiSpellID);
                // IDs with spell number 0 are not stored.
                if (uiSpellNo != 0)
                {
                    List<uint> lstSpellID = null;
                    if (m_SpellNo2Spells.TryGetValue(uiSpellNo, out lstSpellID))
                    {
                        lstSpellID.Add(uiSpellID);
                    }
                    else
                    {
                        lstSpellID = new List<uint>();
                        lstSpellID.Add(uiSpellID);
                        m_SpellNo2Spells[uiSpellNo] = lstSpellID;
                    }
                }

                //处理进级技能
                SkillBaseData spellData = GetSkillBaseDataBySkillID(uiSpellID);
                // Each advanced skill also triggers AutoInstallSkillByCareerAndWeapon through
                // InstallAddAdvanceSkil.
                if (spellData != null && spellData.m_bSpecialSkill)
                {
                    InstallAddAdvanceSkil(uiSpellID);
                }
            }
        }

        /// <summary>
        /// Updates the learned map after a learn reply, then re-checks learnable skills and raises
        /// OnLearnSkillChange. A plain-skill learn rewrites every stored ID with the new spell
        /// level and keeps the rune parts. A rune learn at rune level 0 appends the rune at the
        /// current spell level; at a higher rune level it replaces the stored entry for that rune.
        /// Example: {(5,2,0,0), (5,2,3,1)} becomes {(5,3,0,0), (5,3,3,1)} after learning (5,3,0,0).
        /// </summary>
        private void RefreshLearnSkill(uint uiSkillID, bool bSucess)
        {
            uint uiSpellNo = SkillSys.GetSpellNoBySpellID(uiSkillID);
            uint uiSpellLevel = SkillSys.GetSpellLevelBySpellID(uiSkillID);
            uint uiRunneNo = SkillSys.GetRunneNoBySpellID(uiSkillID);
            uint uiRunneLevel = SkillSys.GetRunneLevelBySpellID(uiSkillID);
            bool bSkillFlag = (uiRunneNo == 0);

            // A failed learn leaves the map as it is, but still re-checks and raises the event
            // with false.
            if (bSucess)
            {
                List<uint> lstSpellID = null;
                if (m_SpellNo2Spells.TryGetValue(uiSpellNo, out lstSpellID))
                {
                    if (!bSkillFlag)
                    {
                        // The rune keeps the skill's currently learned level rather than the level
                        // inside the reply.
                        uint uiOldSpellLevel = GetLearnSpellLevelBySpellNo(uiSpellNo);
                        // Rune level 0 is treated as a first learn; any other level as an upgrade
                        // of an existing entry.
                        if (uiRunneLevel != 0)  
                        {
                            for (int i = 0; i < lstSpellID.Count; i++)
                            {
                                uint uiRunneTemp = GetRunneNoBySpellID(lstSpellID[i]);
                                if (uiRunneTemp == uiRunneNo)
                                {
                                    lstSpellID[i] =BuildSpellID(uiSpellNo, uiOldSpellLevel, uiRunneNo, uiRunneLevel);
                                }
                            }
                        }
                        else //未升级则新增
                        {
                            uint uiNewSpellID = BuildSpellID(uiSpellNo, uiOldSpellLevel, uiRunneNo, uiRunneLevel);
                            lstSpellID.Add(uiNewSpellID);
                        }
                    }
                    else
                    {
                        for (int i = 0; i < lstSpellID.Count; i++)
                        {
                            uint uiRunneNoTemp = GetRunneNoBySpellID(lstSpellID[i]);
                            uint uiRunneLevelTemp = GetRunneLevelBySpellID(lstSpellID[i]);

                            // Keeps each entry's rune number and rune level so that all entries
                            // follow the new spell level.
                            lstSpellID[i] = BuildSpellID(uiSpellNo, uiSpellLevel, uiRunneNoTemp, uiRunneLevelTemp);
                        }
                    }
                }
                else
                {
                    // A first learn must be the plain skill; a rune for a spell that is not
                    // learned is only logged.
                    if (bSkillFlag)
                    {
                        lstSpellID = new List<uint>();
                        lstSpellID.Add(uiSkillID);
                        m_SpellNo2Spells[uiSpellNo] = lstSpellID;
                    }
                    else
                    {
                        Debug.Error("错误的技能学习回复{0}!!", uiSkillID);
                    }

                }

                //处理进级技能
                SkillBaseData spellData = GetSkillBaseDataBySkillID(uiSkillID);
                if (spellData != null && spellData.m_bSpecialSkill)
                {
                    InstallAddAdvanceSkil(uiSkillID);
                }
            }

            // Runs after the map changes, so the can-learn event reflects the new learned state.
            CheckHasSkillToLearn();

            if (OnLearnSkillChange != null)
            {
                // Plain skills report rune number 0 and the spell level; runes report their rune
                // number and rune level.
                if (bSkillFlag)
                {
                    OnLearnSkillChange.Invoke(bSucess, true, uiSpellNo, 0u, uiSpellLevel);
                }
                else
                {
                    OnLearnSkillChange.Invoke(bSucess, false, uiSpellNo, uiRunneNo, uiRunneLevel);
                }
                
            }
            
        }

        private void OnResLearnSkill(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.stResponseLearnSkill == null)
            {
                return;
            }

            ResponseLearnSkill stLearnRes = msg.stBody.stResponseLearnSkill;
            // Only SpellLearnSuccess counts as success; every other result is treated as a
            // failure.
            bool bSucess = (stLearnRes.bLearnResult == (int)net.EnmSpellLearnResult.SpellLearnSuccess) ? true : false;
            RefreshLearnSkill(stLearnRes.dwSpellID, bSucess);
        }

        private void OnResForgetSkill(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.stResponseForgetSkill == null)
            {
                return;
            }
        }

        private void OnNotifySkillList(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.stNotifySkillList == null)
            {
                return;
            }
            // Set before the map is rebuilt, so level-up checks start working from this point on.
            m_bLearnSkillNotifyFlag = true;
            NotifySkillList stSkillList = msg.stBody.stNotifySkillList;
            // iSpellNum limits how many array entries are read.
            InitLearnSkills(stSkillList.stSkillList.astSpellID, stSkillList.stSkillList.iSpellNum);
            CheckHasSkillToLearn();
        }

        /// <summary>
        /// Handles the server's answer to an install request; only a result of 0 changes anything.
        /// </summary>
        private void OnResInstallSkill(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.stCSInstallSkillRes == null)
            {
                return;
            }

            CSInstallSkillRes stInstallRes = msg.stBody.stCSInstallSkillRes;
            if (stInstallRes.iResult == 0)
            {
                InstallSkillList stInstallSkillTemp = stInstallRes.stInstalledSkillList;
                if (stInstallSkillTemp != null)
                {
                    // Every entry in the reply goes under one job, taken from the first entry that
                    // has base data. If none has base data, job 0 is used.
                    int iOldCareer = 0;
                    int iIndex = 0;
                    for (; iIndex < stInstallSkillTemp.iInstallNum; iIndex++)
                    {
                        SkillBaseData stSkillBaseData = GetSkillBaseDataBySkillID(stInstallSkillTemp.astInstallSkillList[iIndex].dwSpellID);
                        if (stSkillBaseData != null)
                        {
                            iOldCareer = stSkillBaseData.iWeaponType;
                            break;
                        }

                    }

                    for (iIndex = 0; iIndex < stInstallSkillTemp.iInstallNum; iIndex++)
                    {
                        uint uiSpellNo = SkillSys.GetSpellNoBySpellID(stInstallSkillTemp.astInstallSkillList[iIndex].dwSpellID);
                        uint uiRunneNo = GetRunneNoBySpellID(stInstallSkillTemp.astInstallSkillList[iIndex].dwSpellID);
                        // Stores the learned ID for the same spell and rune number rather than the
                        // ID in the reply, so the slot carries the level actually learned. A pair
                        // that is not learned gives 0, which empties that slot.
                        uint uiLearnSpellID = GetLearnSpellIDBySpellAndRunneNo(uiSpellNo, uiRunneNo);
                        ReplaceSvrInstallSkillData(iOldCareer, uiLearnSpellID, (int)stInstallSkillTemp.astInstallSkillList[iIndex].iSolt);
                    }
                }

                // Then copies the hero's current job row into the local slots, marking the
                // installs as server-driven.
                AutoInstallSkillByCareerAndWeapon(true);
            }
        }

        /// <summary>
        /// Rebuilds every job's server row from scratch and then refreshes the local slots.
        /// </summary>
        private void OnNotifyInstalledSkillList(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null || msg.stBody.stCSNotifyInstalledSkillList == null)
            {
                return;
            }

            // Order matters: clearing comes first, then default skills, then advanced skills, and
            // the server's entries last, so each later step overwrites the same slot.
            ClearSvrInstallSkillData();
            LoadDefaultSkill();
            LoadAdvancedSkill();
            CSNotifyInstalledSkillList stInstallList = msg.stBody.stCSNotifyInstalledSkillList;
            // Each entry's job comes from its own base data; entries without base data are
            // dropped.
            for (int i = 0; i < stInstallList.stInstalledSkillList.iInstallNum; i++)
            {         
                uint uiSkillID = stInstallList.stInstalledSkillList.astInstallSkillList[i].dwSpellID;
                int iSlot = (int)stInstallList.stInstalledSkillList.astInstallSkillList[i].iSolt;
                ReplaceSvrInstallSkillData(uiSkillID, iSlot);
            }

            AutoInstallSkillByCareerAndWeapon();
        }

        /// <summary>
        /// Puts an advanced skill in the special slot of its job and refreshes the local slots. A
        /// skill without base data goes to the neutral job row.
        /// </summary>
        private void InstallAddAdvanceSkil(uint dwSkillID)
        {
            SkillBaseData spellData = GetSkillBaseDataBySkillID(dwSkillID);
            int iCareer = (spellData != null) ? spellData.iWeaponType : (int)net.EnmActorJobType.eJobNeutrality;
            ReplaceSvrInstallSkillData(iCareer, dwSkillID, (int)TriggerSkill.ms_iSpecialSkillSlot);
            AutoInstallSkillByCareerAndWeapon(true);
        }

        /// <summary>
        /// Marks the skill as learned first, so the learned map and the can-learn check include it,
        /// then puts it in the special slot.
        /// </summary>
        private void OnNotifyAddAdvanceSkil(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }

            CSNotifyAddAdvanceSkill stAdvanceSkill = msg.stBody.stCSNotifyAddAdvanceSkill;
            if (stAdvanceSkill == null)
            {
                return;
            }
            RefreshLearnSkill(stAdvanceSkill.dwSkillID, true);
            InstallAddAdvanceSkil(stAdvanceSkill.dwSkillID);
        }

        /// <summary>
        /// Called when a hero actor is created. Removing before adding keeps the level handler
        /// attached only once per hero.
        /// </summary>
        private void OnHeroActorInitEventHandler(SceneActor hero)
        {
            if (hero != null)
            {
                hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(CheckUnlockSkillOnHeroLevelUp);
                hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(CheckUnlockSkillOnHeroLevelUp);
            }
        }

        /// <summary>
        /// Reacts to changes of the hero's LEVEL attribute once the learned list has arrived. For
        /// each tree skill of the current weapon job, state 1 marks something learnable. State 2
        /// raises OnSkillUnLockEvent; for the first four tree positions it also learns the skill at
        /// level 0 and installs it in its default slot, while later positions only mark something
        /// learnable. The can-learn event is raised once at the end.
        /// </summary>
        private void CheckUnlockSkillOnHeroLevelUp(int iAttriType, int iOldValue, int iNewValue)
        {
            if (iAttriType == (int)AttributeKey.LEVEL)
            {
                bool bCanLearnChange = false;
                int iHeroLevel = iNewValue;

                // Before the learned list arrives every skill would look unlearned, so checking
                // now could auto-learn skills that are already learned.
                if (!m_bLearnSkillNotifyFlag)
                {
                    return;
                }

                EnmActorJobType iCareer = ActorUtility.GetHeroJobTypeByWeapon();
                List<SkillTreeDataConf> allSkillList = GetSpellLearnListByCareer((int)iCareer);
                if (allSkillList == null)
                {
                    return;
                }

                for (int i = 0; i < allSkillList.Count; i++)
                {
                    SkillTreeDataConf skillData = allSkillList[i];
                    // The new level is passed in, but the state-2 check inside reads the hero's
                    // own attribute.
                    int iUnlockState = (skillData != null) ? GetSkillLearnState(skillData.SpellNo, iHeroLevel) : 0;
                    if (iUnlockState == 1)
                    {
                        bCanLearnChange = true;
                    }
                    else if (iUnlockState == 2)
                    {
                        //特别处理前四个技能
                        if (i < 4)
                        {
                            // Position i counts after sorting by Pos, so the first four are the
                            // four lowest Pos values in this job's tree. Their base data supplies
                            // the slot to install into.
                            SkillBaseData spellData = GetSkillBaseDataBySpellNo(skillData.SpellNo);
                            if (spellData != null)
                            {
                                uint uiSpellID = BuildSpellID(skillData.SpellNo, 0, 0, 0);
                                // The default slot is 1-based, so one is subtracted. A skill
                                // without base data is neither learned nor installed.
                                LearnAndInstallSkill(uiSpellID, spellData.iDefaultSlot - 1);
                            }
                        }
                        else
                        {
                            bCanLearnChange = true;
                        } 

                        if (OnSkillUnLockEvent != null)
                        {
                            OnSkillUnLockEvent.Invoke(skillData.SpellNo, i);
                        }
                    }
                }

                // Raised with false as well, so listeners are told when nothing is learnable.
                if (OnCanLearnSkillChangeEvent != null)
                {
                    OnCanLearnSkillChangeEvent.Invoke(bCanLearnChange);
                }
            }
        }
    }
}
