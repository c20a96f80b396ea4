/*
 * Loads five client-side NPC configuration tables asynchronously, indexes them into lookup
 * dictionaries, and only once every table has arrived registers the server message handlers and
 * marks the service Initialized. NPC actors are built through one shared routine, _CreateNPCActor,
 * from three sources: the static distribution table for a scene (CreateLocalNPCs), server
 * enter-map notifications, and skill-conjured monsters. Each built actor's serial ID is recorded
 * under its NPC number in m_NpcNumberToSerialID, which proximity checks, bulk destruction and
 * per-actor removal all rely on. Finished actors can be returned to per-type pools and reused when
 * the performance configuration enables actor recycling. Talk-tree lookups filter rows by the
 * hero's crossed state.
 */
using UnityEngine;
using System;
using System.Text;
using System.Collections;
using System.Collections.Generic;
using tsf4g_tdr_csharp;
using bralevan;
using CyteTia.Framework;



namespace CyteTia
{       
    // NPCServiceImpl
    public class NPCManager
        : Framework.IInitializeable
        , INPCManager
    {
        public static int[] m_MaxNPCRes = {100, 100, 100};
        public static List<int>[] m_LoadedNPCRes = {new List<int>(), new List<int>(), new List<int>()};
        

        /// <summary>
        /// Raised with the actor's serial ID and NPC number after a server-announced NPC or a
        /// conjured monster has been created and handed to the actor manager; CreateLocalNPCs does
        /// not raise it.
        /// </summary>
        public event Action<int, uint> m_OnNpcBuildEvent; //onNpcBuild(npcId, npcNumber)

        public uint uiServiceLevel { get; set; }

        /// <summary>
        /// Moves to Initializing in Initialize, to Initialized in _OnBinLoaded only after all
        /// tables are present, and to Shutdown in UnInitialize.
        /// </summary>
        protected Framework.eServiceState m_eServiceState;

        /// <summary>
        /// These tables stay null until their load callback succeeds; _OnBinLoaded treats null as
        /// "not loaded yet", so a failed load leaves the service stuck in Initializing.
        /// </summary>
        protected Dictionary<uint, ClientNpcPropertyInfo> m_NpcPropertyInfos;
        protected Dictionary<uint, ClientNpcGatherInfo> m_NpcGatherInfos;
        /// <summary>
        /// Keyed by iMapID; each list keeps the table's row order, and CreateLocalNPCs derives
        /// local IDs from positions in that order.
        /// </summary>
        protected Dictionary<int, List<ClientNpcDistributionInfo>> m_NpcDistributionInfosPerMap; 
        protected Dictionary<uint, List<ClientNpcDistributionInfo>> m_NpcDistributionInfosOfNpcNumber; 
        protected Dictionary<uint, ClientNpcResInfo> m_ClientArtResInfos;
        /// <summary>
        /// One talk-tree ID can own several rows; IsNpcTalkTreeUsed picks which of them apply to
        /// the hero.
        /// </summary>
        protected Dictionary<uint, List<ClientNpcTalkTreeType>> m_TalkTreeMap;

        /// <summary>
        /// Filled by _CreateNPCActor, pruned by RemoveNPCFromNumberToIdMap (which drops empty sets)
        /// and emptied by DestroyAllNPCs; one NPC number can map to several live serial IDs.
        /// </summary>
        protected Dictionary<uint, HashSet<int>> m_NpcNumberToSerialID = new Dictionary<uint, HashSet<int>>();

        /// <summary>
        /// String tables delivered with each bin file; string-valued fields such as szBirthCountry,
        /// PrefabPath and DialogPortrait are IDs resolved through these.
        /// </summary>
        protected BinStringTable m_NpcPropertyStringTable;
        protected BinStringTable m_NpcGatherInfoStringTable;
        protected BinStringTable m_NpcDistributionStringTable;
        protected BinStringTable m_NpcResourceStringTable;
        protected BinStringTable m_TalkTreeStringTable;

        /// <summary>
        /// Audio handle returned by the most recent PlayNpcTalk call.
        /// </summary>
        private uint m_uiCurNpcTalkingID;

        /// <summary>
        /// One pool per ENpcType, filled by RecycleNPCActor up to ValueUtl.m_MaxActorPoolCount
        /// entries and drained by GetRecycledNPCActor.
        /// </summary>
        protected List<NPCActor> mlstMonsterRecycle = new List<NPCActor>();
        protected List<NPCActor> mlstNpcRecycle= new List<NPCActor>();
        protected List<NPCActor> mlstGatherRecycle = new List<NPCActor>();

        public NPCManager()
        {
        }


        /// <summary>
        /// Each load completes through its callback, possibly later and in any order; every
        /// callback ends in _OnBinLoaded, and only the last one to finish moves the state on.
        /// </summary>
        public void Initialize()
        {
            m_eServiceState = Framework.eServiceState.Initializing;

            BinFileLoader.LoadBinFileData<ClientNpcPropertyInfo>(
                 "BinFile/npc-client/ClientNpcPropertyInfo.bin",
                _BinLoadedNpcPropertyInfoCallback
            );

            BinFileLoader.LoadBinFileData<ClientNpcGatherInfo>(
                 "BinFile/npc-client/ClientNpcGatherInfo.bin",
                _BinLoadedNpcGatherInfoCallback
            );

            BinFileLoader.LoadBinFileData<ClientNpcDistributionInfo>(
                "BinFile/npc-client/ClientNpcDistributionInfo.bin",
                _BinLoadedNpcDistributionInfoCallback
            );

            BinFileLoader.LoadBinFileData<ClientNpcResInfo>(
                "BinFile/npc-client/ClientNpcResourceInfo.bin",
                _BinLoadedNpcResourceInfoCallback
            );

            BinFileLoader.LoadBinFileData<ClientNpcTalkTreeType>(
                "BinFile/npc-client/ClientNpcTalkTreeType.bin",
                _BinLoadedNpcTalkTreeTypeCallback
            );
        }

        /// <summary>
        /// Removes the same six handlers that _OnBinLoaded registers; the dictionaries and pools
        /// are left as they are.
        /// </summary>
        public void UnInitialize()
        {
            m_eServiceState = Framework.eServiceState.Shutdown;
            
			Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(
                (uint)net.EnmCmdID.CS_NOTIFY_NPC_ENTER_MAP, _OnRecvNPCEnterMap, eYlmConnectorType.GameSvr);

			Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(
                (uint)net.EnmCmdID.CS_NOTIFY_NPC_LEAVE_MAP, _OnRecvNPCLeaveMap, eYlmConnectorType.GameSvr);

			Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(
                (uint)net.EnmCmdID.CS_NOTIFY_NPC_MOVE, _OnRecvNPCMove, eYlmConnectorType.GameSvr);

			Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(
                (uint)net.EnmCmdID.CS_NOTIFY_MONSTER_DO_READY, _OnRecvMonsterDoReady, eYlmConnectorType.GameSvr);

			Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(
                (uint)net.EnmCmdID.CS_NOTIFY_FAR_VIEW_NPC_LEAVE_MAP, _OnRecvFarDistanceNPCLeaveMap, eYlmConnectorType.GameSvr);

			Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(
                (uint)net.EnmCmdID.CS_CMD_NOTIFY_SKILL_CONJUER_MONSTER_INFO, _OnRecvSkillConjureMonster, eYlmConnectorType.GameSvr);
        }

        public Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }
        
        /// <summary>
        /// Always reports Level2; the uiServiceLevel property is not consulted.
        /// </summary>
        public uint GetServiceLevel()
        {
            return (int)ServiceLevelDef.Level2;
        }
        
        //talkId有多对NpcTalkIndex时，根据IsNpcTalkTreeUsed判断其中哪条数据可用
        private bool IsNpcTalkTreeUsed(int iCrossedState, ClientNpcTalkTreeType kItem)
        {
            bool bIsUsed = false;
            if (kItem != null)
            {
                switch(kItem.InteractPlayerWorld)
                {
                    case 0:
                        bIsUsed = iCrossedState == 0;
                        break;
                    case 1:
                        bIsUsed = iCrossedState != 0;
                        break;
                    case 2: //两边都有
                        bIsUsed = true;
                        break;
                }
            }
            return bIsUsed;
        }

        /// <summary>
        /// Reads the hero's CharacterState8 byte attribute; with no hero present the state is
        /// treated as 0 (not crossed).
        /// </summary>
        public static int GetHeroCrossedState()
        {
            int iCrossedState = 0;
            PlayerActor hero = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHeroPlayer();
            if (hero != null)
            {
                iCrossedState = hero.Attribute.GetByteAttribute(CrossAttrDef.CharacterState8);
            }
            return iCrossedState;
        }
        /// <summary>
        /// ID 0 is answered false without a lookup; otherwise true as soon as one row for the ID
        /// passes IsNpcTalkTreeUsed. Needs the talk tree table loaded, since m_TalkTreeMap is null
        /// before that.
        /// </summary>
        public bool IsExistNpcTalkTree(uint nTalkTreeID)
        {
            bool bExistTalkTree = false;
            if (nTalkTreeID != 0)
            {
                List<ClientNpcTalkTreeType> lstTalkTree = null;
                if (m_TalkTreeMap.TryGetValue(nTalkTreeID, out lstTalkTree))
                {
                    int iCrossedState = GetHeroCrossedState();
                    for (int i = 0; i < lstTalkTree.Count; i++)
                    {
                        if (IsNpcTalkTreeUsed(iCrossedState, lstTalkTree[i]))
                        {
                            bExistTalkTree = true;
                            break;
                        }
                    }
                }

            }
            return bExistTalkTree;
        }

        //若不存在找到nTalkTreeID则返回空
        public List<ClientNpcTalkTreeType> FindNpcTalkTree(uint nTalkTreeID)
        {
            // An unknown ID returns null, whereas a known ID whose rows all fail the crossed-state
            // filter returns an empty list, so callers can tell the two apart.
            List<ClientNpcTalkTreeType> lstTalkTree = null;
            if (!m_TalkTreeMap.TryGetValue(nTalkTreeID, out lstTalkTree))
            {
                return null;
            }

            int iCrossedState = GetHeroCrossedState();
            List<ClientNpcTalkTreeType> lstFintTalkTree = new List<ClientNpcTalkTreeType>();
            for (int i = 0; i < lstTalkTree.Count; i++)
            {
                if (IsNpcTalkTreeUsed(iCrossedState, lstTalkTree[i]))
                {
                    lstFintTalkTree.Add(lstTalkTree[i]);
                }
            }
            return lstFintTalkTree;

        }

        /// <summary>
        /// These lookups delegate to the string table of the matching bin file, which is null until
        /// that file has loaded.
        /// </summary>
        public string GetNpcPropertyString(int nStringID)
        {
            return m_NpcPropertyStringTable.GetStringByID(nStringID);
        }

        public string GetNpcGatherInfoString(int nStringID)
        {
            return m_NpcGatherInfoStringTable.GetStringByID(nStringID);
        }

        public string GetNpcDistributionString(int nStringID)
        {
            return m_NpcDistributionStringTable.GetStringByID(nStringID);
        }

        public string GetTalkTreeString(int nStringID)
        {
            return m_TalkTreeStringTable.GetStringByID(nStringID);
        }
        
        public string GetNpcResourceString(int nStringID)
        {
            return m_NpcResourceStringTable.GetStringByID(nStringID);
        }

        // 根據NPC編號獲得NPC在場景中的唯一ID集合
        public HashSet<int> GetNPCsByNumber(uint nNPCNumber)
        {
            // The returned set is the live one stored in the map, so later creations and removals
            // show up in it; null when no actor of that number is tracked.
            HashSet<int> npcSet = null;
            if (m_NpcNumberToSerialID.TryGetValue(nNPCNumber, out npcSet))
            {
                return npcSet;
            }

            return null;
        }

        /// <summary>
        /// 检查玩家是否与指定编号的 NPC 足够接近，达到了可以交谈的距离。
        /// </summary>
        /// <param name="npcNo"></param>
        /// <returns></returns>
        public bool CanReachNpc(uint npcNo)
        {
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            Vector3 heroPosition = actorMgr.GetHero().position;
            HashSet<int> npcSet = GetNPCsByNumber(npcNo);
            if (npcSet != null && npcSet.Count > 0)
            {
                var iter = npcSet.GetEnumerator();
                while (iter.MoveNext())
                {
                    var npc = actorMgr.GetActorByID(iter.Current) as NPCActor;
                    if (npc != null)
                    {
                        float conversationRadius = npc.m_PropertyInfo.ConversationRadius;
                        float distSqrt = (heroPosition - npc.position).sqrMagnitude;
                        if (distSqrt < conversationRadius * conversationRadius)
                        {
                            return true;
                        }
                    }
                }
            }
            return false;
        }

        // 根据NPC编号获取NPC的布置信息
        public List<ClientNpcDistributionInfo> GetNpcDistributionInfos(uint nNPCNumber)
        {
            // Null before the distribution table has loaded, and also when the number has no
            // distribution rows.
            if (m_NpcDistributionInfosOfNpcNumber == null)
                return null;

            List<ClientNpcDistributionInfo> npcDisInfosList = null;
            if (m_NpcDistributionInfosOfNpcNumber.TryGetValue(nNPCNumber, out npcDisInfosList))
            {
                return npcDisInfosList;
            }
            return null;
        }

        //根据场景Asset ID 获得NPC布置信息
        public List<ClientNpcDistributionInfo> GetNPCList(int iSceneID)
        {
            // The scene ID must match the iMapID column used when the table was indexed.
            List<ClientNpcDistributionInfo> npcList = null;
            if (m_NpcDistributionInfosPerMap.TryGetValue(iSceneID, out npcList))
            {
                return npcList;
            }
            return null;
        }
        
        /// <summary>
        /// An empty or missing birth-country string means the NPC appears in every country.
        /// Otherwise it is a '|'-separated list of integers: "2|5" with CountryID 5 gives true,
        /// with 7 gives false. Every piece must parse as an integer, as int.Parse throws on
        /// anything else.
        /// </summary>
        private bool IsCreateNpcOnSceneByCountry(ClientNpcDistributionInfo npcInfo , int CountryID)
        {
            bool result = false;
            string CountryIDInfo = GetNpcDistributionString(npcInfo.szBirthCountry);
            if (CountryIDInfo == null || CountryIDInfo.Length == 0)
            {
                result = true;
            }
            else
            {
                string[] array = CountryIDInfo.Split('|');
                for (int i = 0; i < array.Length; i++)
                {
                    if (int.Parse(array[i]) == CountryID)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Builds client-only NPCs for one scene from the distribution table, filtered by the
        /// scene's country. Nothing is created when the scene has no rows or when the statuary
        /// service is unavailable.
        /// </summary>
        public void CreateLocalNPCs(int nSceneID)
        {
			int sceneCountryID = (GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr).GetSceneCountryID();
            List<ClientNpcDistributionInfo> listMapNpcInfo = null;
            if (!m_NpcDistributionInfosPerMap.TryGetValue(nSceneID, out listMapNpcInfo))
            {
				return;
            }

			IStatuarySys mgrStatuary = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys) as IStatuarySys;
            if (null == mgrStatuary)
            {
                return;
            }

            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            for (int i = 0; i < listMapNpcInfo.Count; i++)
            {
                // 测试时，客户端新增加的 NPC ID 从 100万个号码（0x000f4240）开始
                ClientNpcDistributionInfo distriInfo = listMapNpcInfo[i];
                if (this.IsCreateNpcOnSceneByCountry(distriInfo,sceneCountryID))
                {
                    // The local ID uses the row's index in the map list, including skipped rows:
                    // the third row (i = 2) becomes 1000002 whether or not the first two were
                    // created.
                    const int nMinLocalNpcID = 1000000;
                    int npcLocalID = nMinLocalNpcID + i;

                    NPCActor actor = _CreateNPCActor(
                                                    distriInfo.uiNpcNumber,
                                                    npcLocalID,
                                                    distriInfo.iBirthPosX,
                                                    distriInfo.iBirthPosZ,
                                                    distriInfo.iAngle
                                                    );
                    if (actor != null)
                    {
                        // 客户端事先知道 NPC 的血量，防止显示错误的血条
                        actor.Attribute.SetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP,
                                                          100);

                        actor.Init();
                        actorMgr.Create(actor);
						// Statuary NPCs are additionally registered with the statuary service
						// under their local ID so it can resolve them back to their NPC number.
						if (actor.m_PropertyInfo.SubType == (int)EMonsterSubType.MonsterSubType_statuary)
						{
							mgrStatuary.MapStatuaryBaseIdToNumber((uint)npcLocalID, distriInfo.uiNpcNumber);
						}
                    }
                    else
                    {
                        // Creation fails when the property or resource row is missing or the NPC
                        // type is not one of the three supported ones.
                        Debug.Error("Create Actor Failed!!  npcNumber:{0} localNpcID:{1} birthPosX:{2} birthPosY:{3}"
                                    , distriInfo.uiNpcNumber, npcLocalID, distriInfo.iBirthPosX, distriInfo.iBirthPosZ);
                    }
                }
            }
        }

        //根据NPC编号获得指定 NPC 属性表信息
        public ClientNpcPropertyInfo GetNpcPropertyInfo(uint nNpcNumber)
        {
            ClientNpcPropertyInfo kInfo = null;
            if (!m_NpcPropertyInfos.TryGetValue(nNpcNumber, out kInfo))
            {
                if (nNpcNumber != 0)
                {
                    Debug.Error("在 NPC/怪物 屬性表中找不到指定 ID = {0:D} 的 NPC 信息。", nNpcNumber);
                }
                return null;
            }
            return kInfo;
        }

        //根据女Npc或Monster编号获得指定 Npc 采集NPC配置信息
        public ClientNpcGatherInfo GetNpcGatherInfo(uint nNpcNumber)
        {
            // Logs an error when the number has no gather row; use IsGatherNpc for a silent check.
            return _GetNpcGatherInfo(nNpcNumber);
        }

        /// <summary>
        /// IDs are first copied out of every set into a flat list so the dictionary and its sets
        /// are not being enumerated while the actor manager destroys actors; the map is then
        /// cleared in one step.
        /// </summary>
        public void DestroyAllNPCs()
        {
            IActorManager actorMgrSvr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            List<int> listNpcId = new List<int>();
            var iterPairs = m_NpcNumberToSerialID.GetEnumerator();
            while (iterPairs.MoveNext())
            {
                HashSet<int> npcIdSet = iterPairs.Current.Value;
                var iter = npcIdSet.GetEnumerator();
                while (iter.MoveNext())
                {
                    int npcId = iter.Current;
                    listNpcId.Add(npcId);
                }
            }

            for (int i = 0; i < listNpcId.Count; i++)
            {
                int npcId = listNpcId[i];
                actorMgrSvr.Destroy(npcId);
            }

            m_NpcNumberToSerialID.Clear();
        }

        // 根据 NPC ID 和新的 NPC 编号改变 NPC 的资源 
        public void ChangeNPCResource(int nNPCID, uint uNewNPCNumber)
        {
            IActorManager mgrActor = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (mgrActor == null)
                return;

            //NPC 修改
            NPCActor actor = mgrActor.GetActorByID(nNPCID) as NPCActor;
            if (actor == null)
                return;

            ClientNpcPropertyInfo npcInfo = this.GetNpcPropertyInfo(uNewNPCNumber);
            if (npcInfo == null)
                return;

            ClientNpcResInfo resInfo = this.GetClientArtResInfo((uint)npcInfo.ResID);
            if (resInfo == null)
                return;

            actor.m_PropertyInfo = npcInfo;
            actor.m_ResInfo = resInfo;

            // PrefabPath is a string-table ID; the resolved path gets ".prefab" appended before
            // being handed to the actor.
            string resPath = GetNpcResourceString(resInfo.PrefabPath) + ".prefab";
            actor.SetSkeletonPrefabInfo(resPath);

            // Resetting the three skeleton states marks the current model invalid and nothing
            // loading or loaded, so the actor loads the new prefab rather than keeping the old
            // one.
            actor.m_CurrentSkeletonType = eNpcAvatarMode.emAvatarMode_Invalid;
            actor.m_LoadingSkeletonType = eNpcAvatarMode.emAvatarMode_Null;
            actor.m_LoadedSkeletonType = eNpcAvatarMode.emAvatarMode_Null;

            actor.SetLabelName(false);
        }

        /// <summary>
        /// On a load error the dictionary stays null and _OnBinLoaded is not reached from here.
        /// Rows with an NpcNO already present are logged and dropped, so the first occurrence wins.
        /// </summary>
        protected void _BinLoadedNpcPropertyInfoCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_NpcPropertyInfos = new Dictionary<uint, ClientNpcPropertyInfo>();
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                ClientNpcPropertyInfo kInfo = listLoadedBinData[i] as ClientNpcPropertyInfo;
                
                if (m_NpcPropertyInfos.ContainsKey(kInfo.NpcNO))
                {
                    Debug.Error("載入 NPC 屬性表時發現了重復的表項。（NPC ID = {0:D}）", kInfo.NpcNO);
                }
                else
                {
                    m_NpcPropertyInfos.Add(kInfo.NpcNO, kInfo);
                }
            }
            m_NpcPropertyStringTable = binStringTable;
            _OnBinLoaded();
        }

        /// <summary>
        /// Same pattern as the property table: first row per NpcNO kept, later duplicates logged.
        /// </summary>
        protected void _BinLoadedNpcGatherInfoCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_NpcGatherInfos = new Dictionary<uint, ClientNpcGatherInfo>();
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                ClientNpcGatherInfo kInfo = listLoadedBinData[i] as ClientNpcGatherInfo;
                
                if (m_NpcGatherInfos.ContainsKey(kInfo.NpcNO))
                {
                    Debug.Error("載入 NPC 採集配置表時發現了重復的表項。（NPC ID = {0:D}）", kInfo.NpcNO);
                }
                else
                {
                    m_NpcGatherInfos.Add(kInfo.NpcNO, kInfo);
                }
            }
            m_NpcGatherInfoStringTable = binStringTable;
            _OnBinLoaded();
        }

        /// <summary>
        /// Every row goes into both indexes, per map and per NPC number, as the same object; both
        /// dictionaries are created together, so _OnBinLoaded sees them become non-null at once.
        /// </summary>
        protected void _BinLoadedNpcDistributionInfoCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_NpcDistributionInfosPerMap = new Dictionary<int, List<ClientNpcDistributionInfo>>();
            m_NpcDistributionInfosOfNpcNumber = new Dictionary<uint, List<ClientNpcDistributionInfo>>();
            
            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                ClientNpcDistributionInfo kInfo = listLoadedBinData[i] as ClientNpcDistributionInfo;

                List<ClientNpcDistributionInfo> listMapNpcInfo = null;
                if (!m_NpcDistributionInfosPerMap.TryGetValue(kInfo.iMapID, out listMapNpcInfo))
                {
                    listMapNpcInfo = new List<ClientNpcDistributionInfo>();
                    m_NpcDistributionInfosPerMap.Add(kInfo.iMapID, listMapNpcInfo);
                }
                listMapNpcInfo.Add(kInfo);

                List<ClientNpcDistributionInfo> npcInfoList = null;
                if (!m_NpcDistributionInfosOfNpcNumber.TryGetValue(kInfo.uiNpcNumber, out npcInfoList))
                {
                    npcInfoList = new List<ClientNpcDistributionInfo>();
                    m_NpcDistributionInfosOfNpcNumber.Add(kInfo.uiNpcNumber, npcInfoList);
                }
                npcInfoList.Add(kInfo);
            }

            m_NpcDistributionStringTable = binStringTable;
            _OnBinLoaded();
        }

        /// <summary>
        /// Keyed by ResID cast to uint, matching the cast used by GetClientArtResInfo callers;
        /// duplicate resource IDs keep the first row.
        /// </summary>
        protected void _BinLoadedNpcResourceInfoCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_ClientArtResInfos = new Dictionary<uint, ClientNpcResInfo>();

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                ClientNpcResInfo kInfo = listLoadedBinData[i] as ClientNpcResInfo;
                if (m_ClientArtResInfos.ContainsKey((uint)kInfo.ResID))
                {
                    Debug.Error("載入 NPC 資源表時發現了重復的表項。（資源ID = {0:D}）", kInfo.ResID);
                }
                else
                {
                    m_ClientArtResInfos.Add((uint)kInfo.ResID, kInfo);
                }
            }

            m_NpcResourceStringTable = binStringTable;
            _OnBinLoaded();
        }

        /// <summary>
        /// Rows sharing a uiTypeID are kept together in file order instead of being rejected as
        /// duplicates, because several rows per talk tree are expected.
        /// </summary>
        protected void _BinLoadedNpcTalkTreeTypeCallback(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_TalkTreeMap = new Dictionary<uint, List<ClientNpcTalkTreeType>>();

            for (int i = 0; i < listLoadedBinData.Count; i++)
            {
                ClientNpcTalkTreeType kInfo = listLoadedBinData[i] as ClientNpcTalkTreeType;
				List<ClientNpcTalkTreeType> lstTalkTree = null;
				if (!m_TalkTreeMap.TryGetValue(kInfo.uiTypeID, out lstTalkTree))
				{
					lstTalkTree = new List<ClientNpcTalkTreeType>();
					m_TalkTreeMap.Add(kInfo.uiTypeID, lstTalkTree);
				}
				lstTalkTree.Add(kInfo);
            }
            m_TalkTreeStringTable = binStringTable;
            _OnBinLoaded();
        }

        /// <summary>
        /// Called at the end of every successful load callback; it returns early until all six
        /// dictionaries exist, so the handlers are registered once, by whichever load finishes
        /// last. Server NPC messages arriving before that point are not handled here.
        /// </summary>
        protected void _OnBinLoaded()
        {
            if (m_NpcPropertyInfos == null ||
                m_NpcGatherInfos == null ||
                m_NpcDistributionInfosPerMap == null ||
                m_NpcDistributionInfosOfNpcNumber == null ||
                m_ClientArtResInfos == null ||
                m_TalkTreeMap == null)
            {
                return;
            }

			Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler(
                (uint)net.EnmCmdID.CS_NOTIFY_NPC_ENTER_MAP, _OnRecvNPCEnterMap, eYlmConnectorType.GameSvr);

			Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler(
                (uint)net.EnmCmdID.CS_NOTIFY_NPC_LEAVE_MAP, _OnRecvNPCLeaveMap, eYlmConnectorType.GameSvr);

			Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler(
                (uint)net.EnmCmdID.CS_NOTIFY_NPC_MOVE, _OnRecvNPCMove, eYlmConnectorType.GameSvr);

			Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler(
                (uint)net.EnmCmdID.CS_NOTIFY_MONSTER_DO_READY, _OnRecvMonsterDoReady, eYlmConnectorType.GameSvr);

			Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler(
                (uint)net.EnmCmdID.CS_NOTIFY_FAR_VIEW_NPC_LEAVE_MAP, _OnRecvFarDistanceNPCLeaveMap, eYlmConnectorType.GameSvr);


            Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler(
                (uint)net.EnmCmdID.CS_CMD_NOTIFY_SKILL_CONJUER_MONSTER_INFO, _OnRecvSkillConjureMonster, eYlmConnectorType.GameSvr);

            m_eServiceState = Framework.eServiceState.Initialized;
        }
        /// <summary>
        /// Logs and returns null when the NPC number has no gather row.
        /// </summary>
        protected ClientNpcGatherInfo _GetNpcGatherInfo(uint nNpcNumber)
        {
            ClientNpcGatherInfo kInfo = null;
            if (!m_NpcGatherInfos.TryGetValue(nNpcNumber, out kInfo))
            {
                Debug.Error("在採集NPC配置表中找不到指定 ID = {0:D} 的 NPC 信息。", nNpcNumber);

                return null;
            }
            return kInfo;
        }
        /// <summary>
        /// Silent membership test; needs the gather table loaded.
        /// </summary>
        public bool IsGatherNpc(uint nNpcNumber)
        {
            return m_NpcGatherInfos.ContainsKey(nNpcNumber);
        }
        /// <summary>
        /// Logs an error and returns null when no resource row exists for the ID.
        /// </summary>
        public ClientNpcResInfo GetClientArtResInfo(uint nResID)
        {
            ClientNpcResInfo kInfo = null;
            if (!m_ClientArtResInfos.TryGetValue(nResID, out kInfo))
            {
                Debug.Error("在 NPC/怪物 資源表中找不到指定資源 ID = {0:D} 的信息。", nResID);
                return null;
            }
            return kInfo;
        }

        /// <summary>
        /// Resolves the property row, its resource row and, for gather objects, the gather row,
        /// then rejects unsupported types before any pool or allocation is touched. On success the
        /// actor is configured and its ID recorded in m_NpcNumberToSerialID, but it is not
        /// initialised or added to the actor manager; callers do that and must remove the ID again
        /// if they abandon the actor.
        /// </summary>
        protected NPCActor _CreateNPCActor(uint nNPCNumber, int nID, int nPosX, int nPosZ, int nAngle)
        {
            // 先获得 NPC 属性信息
            ClientNpcPropertyInfo npcInfo = GetNpcPropertyInfo(nNPCNumber);
            if (npcInfo == null)
                return null;

            // 再根据 NPC 属性表中的资源ID，获得NPC资源信息
            ClientNpcResInfo resInfo = this.GetClientArtResInfo((uint)npcInfo.ResID);
            if (resInfo == null)
                return null;

            // 如果是可采集的 NPC
            ClientNpcGatherInfo gatherInfo = null;
            // Gather info is looked up only for gather objects; other types get null in
            // m_GatherInfo.
            if (npcInfo.NpcType == (int)ENpcType.NpcType_GatherObj)
            {
                gatherInfo = _GetNpcGatherInfo(nNPCNumber);
            }

            // 判断 NPC 合法性和确定 NPC 类型
            ENpcType npcType = (ENpcType)npcInfo.NpcType;
            // Only NPC, Monster and GatherObj pass; any other type value returns null.
            switch (npcType)
            {
                case ENpcType.NpcType_NPC:
                    break;
                case ENpcType.NpcType_Monster:
                    break;
                case ENpcType.NpcType_GatherObj:
                    break;
                default:
                    return null;
            }

            NPCActor actor = null;

            // 新增 Actor
            if (CyteTia.Framework.Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_iRecycleActor > 0)
                actor = GetRecycledNPCActor(npcType);
            if(actor == null)
                actor = new NPCActor();

            //NPC基本信息赋值
            actor.serialID = nID;
            actor.m_PropertyInfo = npcInfo;
            actor.m_ResInfo = resInfo;
            actor.m_GatherInfo = gatherInfo;

            //资源路径赋值
            string resPath = GetNpcResourceString(resInfo.PrefabPath) + ".prefab";
            actor.SetSkeletonPrefabInfo(resPath);
            actor.m_CurrentSkeletonType = eNpcAvatarMode.emAvatarMode_Invalid;

            //NPC位置信息赋值
            Vector3 posNpc = new Vector3((float)nPosX / 100.0f, 0f, (float)nPosZ / 100.0f);

            //宗派弟子
            if (npcInfo.SubType == (int)EMonsterSubType.MonsterSubType_CrowberDisciple)
            {
                actor.position = Scene.Get3DPosOnLayer(posNpc, (int)Layers.ClickableNpc, 1000);
            }
            else
            {
                actor.position = Scene.Get3DPos(posNpc, 1000);
            }

            actor.scale = resInfo.Scale;
            // nAngle is applied as the Y rotation in degrees; X and Z rotation are always 0.
            actor.eulerAngles = new Vector3(0f, (float)nAngle, 0f);

            // Recorded under the property row's NpcNO, the key RemoveNPCFromNumberToIdMap later
            // uses.
            HashSet<int> idSet = null;
            if (!m_NpcNumberToSerialID.TryGetValue(npcInfo.NpcNO, out idSet))
            {
                idSet = new HashSet<int>();
                m_NpcNumberToSerialID.Add(npcInfo.NpcNO, idSet);
            }
            idSet.Add(nID);

            return actor;
        }

        /// <summary>
        /// Non-NPC actors are ignored and non-positive serial IDs are logged and ignored. When the
        /// last ID of a number is removed its set is dropped too, so GetNPCsByNumber then returns
        /// null rather than an empty set.
        /// </summary>
        public void RemoveNPCFromNumberToIdMap(SceneActor actor)
        {
            NPCActor npcActor = actor as NPCActor; //monsterActor
            if (npcActor == null)
            {
                return;
            }

            if (npcActor.serialID <= 0)
            {
                Debug.Error("在從 NPC Number 到 NPC ID 的映射表中刪除 NPC 時，SceneActor.serialID = {0} 為不正確的值。",
                    npcActor.serialID);
                return;
            }
            // m_NpcNumberToSerialID
            HashSet<int> idSet = null;
            if (m_NpcNumberToSerialID.TryGetValue(npcActor.m_PropertyInfo.NpcNO, out idSet))
            {
                idSet.Remove(npcActor.serialID);

                if (idSet.Count == 0)
                {
                    m_NpcNumberToSerialID.Remove(npcActor.m_PropertyInfo.NpcNO);
                }
            }
        }

        /// <summary>
        /// For an actor the manager knows, its own far-distance refresh flag decides; when the
        /// manager has no such NPCActor, the statuary service decides whether the ID belongs to a
        /// statuary actor. False when the actor manager is unavailable.
        /// </summary>
        private bool IsFarDistanceNPC(int nNPCID)
        {
            bool bIsFarDistanceNPC = false;
			IActorManager mgr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (mgr != null)
            {
                NPCActor actorSvr = mgr.GetActorByID(nNPCID) as NPCActor;
                if (actorSvr != null)
                {
                    bIsFarDistanceNPC = actorSvr.IsFarDistanceRefreshActor();
                }
                else
                {
                    IStatuarySys statuaryMgr = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys) as IStatuarySys;
                    if (statuaryMgr != null)
                    {
                        bIsFarDistanceNPC = statuaryMgr.IsStatuaryActor(nNPCID);
                        if (bIsFarDistanceNPC)
                        {
                            return bIsFarDistanceNPC;
                        }
                    }
                }
            }
            
            return bIsFarDistanceNPC;
        }

        /// <summary>
        /// Processes each announced NPC in order: an ID already present is not recreated
        /// (far-distance refresh actors only get their attributes updated); soldier statuaries are
        /// built through the statuary service; everything else goes through _CreateNPCActor, then
        /// Init, registration with the actor manager, optional movement, the build event and
        /// optional buffs. The whole message is dropped when the statuary service is missing.
        /// </summary>
        private void _OnRecvNPCEnterMap(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            IActorManager actorMgrSvr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (actorMgrSvr == null)
                return;

            net.CSNotifyNpcEnterMap enterMapInfos = msg.stBody.stCSNotifyNpcEnterMap;
            IStatuarySys statuaryMgr = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys) as IStatuarySys;
            if (null == statuaryMgr)
            {
                return;
            }
            // m_bNpcNum gives how many entries of m_stNpcEnterMapInfo are valid.
            for (int i = 0; i < enterMapInfos.m_bNpcNum; ++i)
            {
                net.MonsterNPCEnterMapInfo singleNPCInfo = enterMapInfos.m_stNpcEnterMapInfo[i];
                ClientNpcPropertyInfo kNpcProoertyInfo = GetNpcPropertyInfo(singleNPCInfo.m_unMonsterNPCNO);
                SceneActor actorBase = actorMgrSvr.GetActorByID((int)singleNPCInfo.m_unMonsterNPCID);
                if (actorBase != null)
                {
                    if(actorBase.IsFarDistanceRefreshActor())
                    {
                        actorBase.Attribute.SetActorAttribute(singleNPCInfo.m_stMonsterNpcInfo);//远距离生成的怪物，NPC刷新时容易出现这种情况
                    }
                    continue;
                }

                //雕像没通过位置生成，单独处理
                if (kNpcProoertyInfo != null && kNpcProoertyInfo.SubType == (int)EMonsterSubType.MonsterSubType_statuary)
                {
                    statuaryMgr.MapStatuaryBaseIdToNumber(singleNPCInfo.m_unMonsterNPCID, singleNPCInfo.m_unMonsterNPCNO);
                }
                // Soldier statuaries skip _CreateNPCActor entirely: the statuary service supplies
                // the actor, which is then given the server ID and flagged as a statuary actor
                // before Init and registration.
                if (kNpcProoertyInfo != null && kNpcProoertyInfo.SubType == (int)EMonsterSubType.MonsterSubType_soldierStatuary)
                {
                    // Position components are divided by 100 as in _CreateNPCActor, and the angle
                    // is passed as a short.
                    SceneActor followedActor = statuaryMgr.GetFollowedActor(singleNPCInfo, new Vector3((float)singleNPCInfo.m_stMonsterNpcMovePath.stPosition.x / 100.0f, 0f, (float)singleNPCInfo.m_stMonsterNpcMovePath.stPosition.z / 100.0f), (short)singleNPCInfo.m_stMonsterNpcMoveInfo.m_nAngle);
                    if (followedActor != null)
                    {
                        followedActor.serialID = (int)singleNPCInfo.m_unMonsterNPCID;
                        followedActor.isStatuaryActor = true;
                        IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys) as IStatuarySys;
                        if (statuarySys != null && statuarySys.IsStatuaryHurt(followedActor.serialID))
                        {
                            followedActor.Attribute.SetIntAttribute(AttributeDefine.Dykong, 0);
                        }
                        followedActor.Init();
                        actorMgrSvr.Create(followedActor);
                    }
                    continue;
                }

                // 创建 NPC：2010-08-21，添加测试代码用于解决数据配表中本地 NPC 与网络 NPC 冲突的问题。
                NPCActor actor = _CreateNPCActor(singleNPCInfo.m_unMonsterNPCNO, (int)singleNPCInfo.m_unMonsterNPCID,
                                                  singleNPCInfo.m_stMonsterNpcMovePath.stPosition.x,
                                                  singleNPCInfo.m_stMonsterNpcMovePath.stPosition.z,
                                                  (int)singleNPCInfo.m_stMonsterNpcMoveInfo.m_nAngle);

                if (actor == null)
                {
                    continue;
                }
                else
                {
                    actor.Attribute.SetActorAttribute(singleNPCInfo.m_stMonsterNpcInfo);

                    // A monster announced with zero or negative HP is never initialised or added
                    // to the actor manager, but _CreateNPCActor has already recorded its ID, hence
                    // the removal from the number map before skipping it.
                    if (actor.npcType == ENpcType.NpcType_Monster)
                    {
                        long lcurHP = actor.Attribute.GetLongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_HP);
                        if (lcurHP <= 0)
                        {
                            Debug.Error("服務器下發了零血的怪物 NPC（ID = {0}）進入視野的消息，客戶端直接刪除 Actor。", singleNPCInfo.m_unMonsterNPCID);
                            RemoveNPCFromNumberToIdMap(actor);
                            continue;
                        }
                    }
                }


                actor.Init();
                actorMgrSvr.Create(actor);

                // A non-empty move path starts the actor moving at once, using the path's speed
                // and the run-without-weapon walk status.
                if (singleNPCInfo.m_stMonsterNpcMovePath.wPathLen > 0)
                {
                    actor.Attribute.SetIntAttribute(AttributeDefine.RunSpeed, singleNPCInfo.m_stMonsterNpcMovePath.iSpeed);
                    actor.OnMove(
                        singleNPCInfo.m_stMonsterNpcMovePath,
                        (int)net.ENM_WalkStatus.ENM_WalkStatus_Run_NotWeapon
                        );
                }

                if (null != m_OnNpcBuildEvent)
                {
                    m_OnNpcBuildEvent((int)singleNPCInfo.m_unMonsterNPCID, singleNPCInfo.m_unMonsterNPCNO);
                }
                // Buffs are applied only when the exists flag is exactly 1 and the buff service is
                // available.
                if (singleNPCInfo.m_bBuffInfoExist == (byte)1)
                {
                    IBuffSys mgrBuff = (IBuffSys)GameKernel.Get(EServiceType.BuffSys);
                    if (mgrBuff != null)
                        mgrBuff.ProcessBuff(actor, singleNPCInfo.m_stBuffList, null);
                }
            }
        }

        /// <summary>
        /// Destroys each listed NPC unless it is a far-distance refresh actor or a statuary; those
        /// are left for the far-view leave message.
        /// </summary>
        private void _OnRecvNPCLeaveMap(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            IActorManager actorMgrSvr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);

            net.CSNotifyNpcLeaveMap leaveMapSet = msg.stBody.stCSNotifyNpcLeaveMap;
            
            for (int i = 0; i < leaveMapSet.m_bNpcNum; ++i)
            {
                int nNPCID = leaveMapSet.m_aiNpcID[i];
                if (!IsFarDistanceNPC(nNPCID))//服务器的怪物ID和npc的ID一致
                {
                    actorMgrSvr.Destroy(nNPCID);
                }
            }
        }

        /// <summary>
        /// Destroys the single NPC named by the message without the far-distance check used by the
        /// normal leave handler.
        /// </summary>
        private void _OnRecvFarDistanceNPCLeaveMap(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyFarViewNpcLeaveMap leaveMap = msg.stBody.stCSNotifyFarViewNpcLeaveMap;

            IActorManager mgrActorSvr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            mgrActorSvr.Destroy(leaveMap.iNpcID);

        }

        /// <summary>
        /// Unknown IDs are ignored; for a known actor, the run speed is set before OnMove so the
        /// move uses the new speed.
        /// </summary>
        private void _OnRecvNPCMove(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyNpcMovePara movePara = msg.stBody.stCSNotifyNpcMovePara;

            IActorManager actorMgrSvr = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor actor = actorMgrSvr.GetActorByID((int)movePara.m_unNpcID);
            if (actor != null)
            {
                actor.Attribute.SetIntAttribute(AttributeDefine.RunSpeed, movePara.m_stMonsterNpcMovePath.iSpeed);
                actor.OnMove(movePara.m_stMonsterNpcMovePath, (int)movePara.m_stMonsterNpcMoveInfo.m_cWalkStatus);
            }
        }

        private void _OnRecvMonsterDoReady(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyMonsterDoReady doReady = msg.stBody.stCSNotifyMonsterDoReady;

            IActorManager mgrActor = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor actor = mgrActor.GetActorByID((int)doReady.m_unMonsterID);
        }

        // 召唤怪物
        private void _OnRecvSkillConjureMonster(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
                return;

            net.CSNotifySkillConjureMonsterInfo conjureInfo = msg.stBody.stCSNotifySkillConjureMonsterInfo;
            if (conjureInfo == null)
                return;

            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr == null)
                return;

            SceneActor actor = actorMgr.GetActorByID(conjureInfo.iMonsterID);
            if (actor == null)
            {
                // 创建 NPC：2010-08-21，添加测试代码用于解决数据配表中本地 NPC 与网络 NPC 冲突的问题。
                NPCActor npcactor = _CreateNPCActor(conjureInfo.dwNpcNo,
                                                     conjureInfo.iMonsterID,
                                                     conjureInfo.stPos.x,
                                                     conjureInfo.stPos.z,
                                                     0
                                                     );
                if (npcactor == null)
                    return;
                npcactor.Attribute.SetActorAttribute(conjureInfo.stMonsterNpcInfo);
                npcactor.Attribute.SetUlongAttribute(AttributeDefine.OwnerCasterRoleID, conjureInfo.ullOwnerCasterRoleID);
                npcactor.m_fMonsterLifeSec = Time.realtimeSinceStartup + conjureInfo.iLifeSec;
                npcactor.m_uiConjureMonsterSkill = conjureInfo.dwSpellID;

                npcactor.Init();
                actorMgr.Create(npcactor);

                // 监听召唤怪释放技能
                npcactor.ActorInSightEvent.RegisterHandler(OnSkillSkillConjureMonsterInSight);

                if (null != m_OnNpcBuildEvent)
                {
                    m_OnNpcBuildEvent(conjureInfo.iMonsterID, conjureInfo.dwNpcNo);
                }
            }


        }

        /// <summary>
        /// Coroutine that waits one frame, then appends the current monster count and ID list to
        /// the supplied builder and logs the whole text at error level.
        /// </summary>
        private IEnumerator LogMonsterInfo(StringBuilder sb)
        {
            yield return null;
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            string monsterIdList = string.Empty;
            int count = 0;
            monsterIdList = actorManager.GetCurrentMonsterIdList(ref count);

            sb.Append("[AllMonster]").Append("count=").Append(count.ToString()).Append(",")
                .Append("list=").Append(monsterIdList);
            Debug.Error(sb.ToString());

        }

        /// <summary>
        /// An empty event name does nothing and leaves the previous handle in m_uiCurNpcTalkingID.
        /// </summary>
        public void PlayNpcTalk(string strEventName, GameObject objNpc)
        {
            if(string.IsNullOrEmpty(strEventName))
            {
                return;
            }
            m_uiCurNpcTalkingID = Framework.Singleton<AudioManager>.Instance.PlayEvent(strEventName, objNpc, net.ENMGender.ENM_GENDER_INVALID, false);
        }
        /// <summary>
        /// 获得该场景预加载npc头像列表：支持每个场景npc头像不同
        /// </summary>
        /// <param name="iSceneID"></param>
        /// <returns></returns>
        public List<string> GetNPCPortraitBySceneID(int iSceneID)
        {
            List<string> listPortraitID = new List<string>();

            List<ClientNpcDistributionInfo> tmplist = this.GetNPCList(iSceneID);
            if(tmplist != null)
            {
                for(int i = 0; i < tmplist.Count; ++i)
                {
                    ClientNpcDistributionInfo tmpInfo = tmplist[i];
                    if(tmpInfo != null)
                    {
                        ClientNpcPropertyInfo npcInfo = this.GetNpcPropertyInfo(tmpInfo.uiNpcNumber);
                        if(npcInfo != null)
                        {
                            ClientNpcResInfo resInfo = this.GetClientArtResInfo((uint)npcInfo.ResID);
                            if (resInfo != null)
                            {
                                string portraitID = GetNpcResourceString(resInfo.DialogPortrait);
                                if(portraitID != null && listPortraitID.Contains(portraitID) == false)
                                {
                                    listPortraitID.Add(portraitID);
                                }
                            }
                        }
                    }
                }
            }

            return listPortraitID;
        }


        //回收NPC actor
        public void RecycleNPCActor(NPCActor npc)
        {
            if (npc == null)
                return;
            List<NPCActor> listRecycle = null;
            switch (npc.npcType)
            {
                case ENpcType.NpcType_NPC:
                    listRecycle = mlstNpcRecycle;
                    break;
                case ENpcType.NpcType_Monster:
                    listRecycle = mlstMonsterRecycle;
                    break;
                case ENpcType.NpcType_GatherObj:
                    listRecycle = mlstGatherRecycle;
                    break;
            }

            if (listRecycle == null || listRecycle.Count >= ValueUtl.m_MaxActorPoolCount)
                return;

            npc.m_bRecycled = true;
            listRecycle.Add(npc);
        }

        //获取回收的NPC actor
        protected NPCActor GetRecycledNPCActor(ENpcType npcType)
        {
            NPCActor retActor = null;
            List<NPCActor> listRecycle = null;
            switch (npcType)
            {
                case ENpcType.NpcType_NPC:
                    listRecycle = mlstNpcRecycle;
                    break;
                case ENpcType.NpcType_Monster:
                    listRecycle = mlstMonsterRecycle;
                    break;
                case ENpcType.NpcType_GatherObj:
                    listRecycle = mlstGatherRecycle;
                    break;
            }
            if (listRecycle != null && listRecycle.Count > 0)
            {
                retActor = listRecycle[0];
                listRecycle.RemoveAt(0);
            }
            return retActor;
        }
        /// <summary>
        /// Acts only for NPC-type actors that have a skill action; a stored spell ID of 0 means
        /// nothing is cast. The spell is installed first, then cast with no target actor and a zero
        /// position.
        /// </summary>
        private void OnSkillSkillConjureMonsterInSight(SceneActor actor)
        {
            if (actor == null || actor.type != eActorType.eNPC)
            {
                return;
            }
            var skillAction = actor.GetAction<SkillAction>(eActorActionType.eActionSkill);
            if (skillAction == null)
            {
                return;
            }

            // 召唤怪施放技能
            var npcactor = actor as NPCActor;
            if (npcactor != null)
            {
                uint spellId = npcactor.m_uiConjureMonsterSkill;
                if (spellId > 0)
                {
                    skillAction.InstallSkill(spellId, 0, true);
                    skillAction.CastSkill((int)spellId, null, Vector3.zero, null);
                }

            }
        }
    }
}
