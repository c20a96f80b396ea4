using UnityEngine;
using System;
using System.Collections.Generic;
using CyteTia.Framework;

#if CALRINOR_LOG_ERROR_ON
using Debug = CyteTia.Debug;
#endif

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public class ActorManager : BaseActorManager, IInitializeable, IServerEventHandler
    {
        [Inject]
        private IYLDebugInfo mDebugInfo;

        public uint uiServiceLevel { get; set; }

        net.CSNotifyHeroMove m_MoveMsgTaker = new net.CSNotifyHeroMove();

        /// <summary>
        /// 临时存储其他玩家的武魂信息
        /// </summary>
        net.CSResLookOtherPlayer tmpWatchOtherInfo = new net.CSResLookOtherPlayer();

        public FastEvent<HeroReviveEvent> heroReviveEvent = new FastEvent<HeroReviveEvent>();

        public Dictionary<uint, pelnelix.C_BuyExpConf> dicBuyExpConf = new Dictionary<uint, pelnelix.C_BuyExpConf>();

        public void UnInitialize()
        {
            m_eServiceState = eServiceState.Shutdown;

            ClearAll();
            Destroy(mHero);
            mHero = null;

            BaseUnInitialize();
            Singleton<GameState>.Instance.StartDynamicLoadingEvent.UnregisterHandler(OnResetActorRoot);
            Singleton<GameState>.Instance.EndGameStateChangeEvent.UnregisterHandler(ResetHeroPlayer);
            Singleton<GameState>.Instance.PrepearGameStateChangedEvent.UnregisterHandler(PrepearSwitchState);

            // 注销调试信息事件
            mDebugInfo.GenerateDebugString -= GenerateActorDebugInfo;

            #region 第一批
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_HERO_ENTER_MAP, OnPlayerAppearResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_ACTOR_LEAVE_MAP, OnPlayerDisappearResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_MOVE_HERO, OnMoveResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_MOVE_HERO, OnHeroMoveResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR, OnPropertyActorResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_CHANGE_MAP, OnChangeMapResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_MONSTER_DIE, OnNotifyMonsterDie, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_ACTOR_NOT_EXIST_IN_SERVER, OnNotifyActorNotExistInServer, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_CMD_QUERY_ACTOR_HP_RES, OnQueryActorHpResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_LOOK_OTHER_PLAYER, OnSeePlayerResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_LOOK_OTHER_PLAYER_PART_INFO, OnSeePlayerPartInfoResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_HERO_REVIVE, OnHeroReviveResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_HERO_REVIVE, OnNotifyHeroRevive, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RSP_AUTO_ADD_ATTR_INFO, OnResHeroAttrAutoAddInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_STORE_DOUBLE_EXP, OnResSoreDoubleExp, eYlmConnectorType.GameSvr);
            
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_MOVE_ASSIST, OnResMoveAssist, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_MOVE_NPC, OnResMoveNpc, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_MOVE_ASSIST, OnNotifyMoveAssist, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_MOVE_DUMP_MAN, OnNotifyDumpManMove, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_ASSIST_ENTER_MAP, OnAssistEnterMap, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_ASSIST_LEAVE_MAP, OnAssistLeaveMap, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_DUMP_MAN_ENTER_MAP, OnDumpmanEnterMap, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_DUMP_MAN_LEAVE_MAP, OnDumpmanLeaveMap, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_DUMPMAN_REVIVE, OnDumpmanRevive, eYlmConnectorType.GameSvr);
            #endregion

            DestroyActorRoot();
            m_ActorInstancePool.Release();
        }

        public void Initialize()
        {
            BaseInitialize();
            Singleton<GameState>.Instance.StartDynamicLoadingEvent.RegisterHandler(OnResetActorRoot);
            Singleton<GameState>.Instance.EndGameStateChangeEvent.RegisterHandler(ResetHeroPlayer);
            Singleton<GameState>.Instance.PrepearGameStateChangedEvent.RegisterHandler(PrepearSwitchState);
            // 注册调试信息
            mDebugInfo.GenerateDebugString += GenerateActorDebugInfo;
            #region 第一批
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_HERO_ENTER_MAP, OnPlayerAppearResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_ACTOR_LEAVE_MAP, OnPlayerDisappearResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_MOVE_HERO, OnMoveResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_MOVE_HERO, OnHeroMoveResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_PROPERTY_ACTOR, OnPropertyActorResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_CHANGE_MAP, OnChangeMapResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_MONSTER_DIE, OnNotifyMonsterDie, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_ACTOR_NOT_EXIST_IN_SERVER, OnNotifyActorNotExistInServer, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_CMD_QUERY_ACTOR_HP_RES, OnQueryActorHpResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_LOOK_OTHER_PLAYER, OnSeePlayerResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_LOOK_OTHER_PLAYER_PART_INFO, OnSeePlayerPartInfoResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_HERO_REVIVE, OnHeroReviveResponse, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_HERO_REVIVE, OnNotifyHeroRevive, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RSP_AUTO_ADD_ATTR_INFO, OnResHeroAttrAutoAddInfo, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_STORE_DOUBLE_EXP, OnResSoreDoubleExp, eYlmConnectorType.GameSvr);

            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_MOVE_ASSIST, OnResMoveAssist, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_RES_MOVE_NPC, OnResMoveNpc, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_MOVE_ASSIST, OnNotifyMoveAssist, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_MOVE_DUMP_MAN, OnNotifyDumpManMove, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_ASSIST_ENTER_MAP, OnAssistEnterMap, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_ASSIST_LEAVE_MAP, OnAssistLeaveMap, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_DUMP_MAN_ENTER_MAP, OnDumpmanEnterMap, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_DUMP_MAN_LEAVE_MAP, OnDumpmanLeaveMap, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler(ushort.MaxValue & (int)net.EnmCmdID.CS_NOTIFY_DUMPMAN_REVIVE, OnDumpmanRevive, eYlmConnectorType.GameSvr);
            #endregion

            BinFileLoader.LoadBinFileData<pelnelix.C_BuyExpConf>("BinFile/buyExp/DoubleExp.bin", _BinLoadBuyExpCallback);

            // 初始化UI显示属性的系统
            UINameLabelManager.GetInstance().Init();

            m_eServiceState = eServiceState.Initialized;
        }

        private void UpdateFmilyGrilNpc(SceneActor hostActor)
        {
            ulong hostGilid = hostActor.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);

            int nFamilyID = hostActor.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FAMILY_YUAN_ZHENG_BEAUTY_NO);
            int nGrilNpcId = 0;
            m_dicGrilInfo.TryGetValue(hostGilid, out nGrilNpcId);

            SetFamilyGrilHeadEff(hostActor.serialID, null);
            if (nFamilyID > 0)
            {
                if (nGrilNpcId <= 0)
                {
                    CreateFamilyGrilNpc(hostActor);
                }
                else
                {
                    IActorManager mgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                    SceneActor actor = mgr.GetActorByID(nGrilNpcId);
                    if (actor != null)
                    {
                        mgr.Destroy(actor);
                    }
                    m_dicGrilInfo.Remove(hostGilid);
                    CreateFamilyGrilNpc(hostActor);
                }
            }
            else
            {
                if (nGrilNpcId > 0)
                {
                    IActorManager mgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                    SceneActor actor = mgr.GetActorByID(nGrilNpcId);
                    if (actor != null)
                    {
                        mgr.Destroy(actor);
                    }
                    m_dicGrilInfo.Remove(hostGilid);
                }
            }
        }

        private void DeleteFamilyGrilNpc(SceneActor hostActor)
        {
            if (hostActor == null)
            {
                return;
            }

            ulong hostGilid = hostActor.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);

            int nFamilyID = hostActor.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FAMILY_YUAN_ZHENG_BEAUTY_NO);
            int nGrilNpcId = 0;
            m_dicGrilInfo.TryGetValue(hostGilid, out nGrilNpcId);

            if (nGrilNpcId > 0)
            {
                IActorManager mgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                SceneActor actor = mgr.GetActorByID(nGrilNpcId);
                if (actor != null)
                {
                    mgr.Destroy(actor);
                }
                m_dicGrilInfo.Remove(hostGilid);
            }
        }

        private void CreateFamilyGrilNpc(SceneActor hostActor)
        {
            ulong hostGilid = hostActor.Attribute.GetUlongAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
            if (m_dicGrilInfo.ContainsKey(hostGilid))
            {
                return;
            }

            int nFamilyID = hostActor.Attribute.GetIntAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FAMILY_YUAN_ZHENG_BEAUTY_NO);
            if (nFamilyID <= 0)
            {
                return;
            }

            PlayerActor actor = null;
            if (Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_iRecycleActor > 0)
            {
                actor = GetRecycledPlayerActor();
            }
            if (actor == null)
            {
                actor = new PlayerActor();
            }
            m_nFamilyGrilNum += 1;
            actor.serialID = m_nFamilyGrilStartID + m_nFamilyGrilNum;
            actor.m_bIsFamilyGril = true;
            actor.Init();
            Create(actor);
            actor.SetPlayerSkeleton();

            FamilyYuanZhenGrilComponent grilCoponent = new FamilyYuanZhenGrilComponent();
            actor.AddActorComponent(grilCoponent);
            grilCoponent.SetInfo(hostGilid, nFamilyID);            
            m_dicGrilInfo.Add(hostGilid, actor.serialID);
            actor.Attribute.SetStringAttribute(LocalProperty.TitleName, "XXX搶到的");
            actor.Attribute.SetStringAttribute(LocalProperty.RoleName, grilCoponent.GetGrilName());
            actor.Attribute.SetIntAttribute(LocalProperty.MoveSpeed, grilCoponent.GetRunSpeed());

            byte sex = hostActor.Attribute.GetByteAttribute((int)net.ENMActorAttribute.ACTOR_ATTRIBUTE_SEX);
            actor.Attribute.SetByteAttribute((int)net.ENMActorAttribute.ACTOR_ATTRIBUTE_SEX, sex);
            actor.Attribute.SetIntAttribute(LocalProperty.Level, 1);//等级
            actor.Attribute.SetLongAttribute(LocalProperty.NPCCurHealthPoint, 1);//防止直接死亡播部份动作
            actor.Attribute.SetLongAttribute(LocalProperty.NPCMaxHealthPoint, 1);//防止直接死亡播部份动作

            Vector3 pos = new Vector3(hostActor.position.x / 100f, 0f, hostActor.position.z / 100f);
            actor.position = hostActor.position;
            actor.eulerAngles = new Vector3(0, 0, 0);
            SetFamilyGrilHeadEff(hostActor.serialID, grilCoponent.GetHeroHeadEff());
        }

        private void SetFamilyGrilHeadEff(int serialID, EffectObject eff)
        {
            NamelabelData data = new NamelabelData();
            data.labelType = NameLabelType.TITLE_EFFECT;
            data.sourceType = NameLabelSourceType.EFFECT;
            data.Para = eff;
            UINameLabelManager.GetInstance().SetLabelName(serialID, data);
        }

        protected void _BinLoadBuyExpCallback(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }
            for (int index = 0; index < listLoadedBinData.Count; ++index)
            {
                pelnelix.C_BuyExpConf bconf = listLoadedBinData[index] as pelnelix.C_BuyExpConf;
                if (dicBuyExpConf.ContainsKey(bconf.Level))
                {
                    continue;
                }
                dicBuyExpConf.Add(bconf.Level, bconf);
            }
        }

        /// <summary>
        /// 获取观察玩家的套装信息
        /// </summary>
        /// <param name="suitID">套装ID</param>
        /// <returns></returns>
        public net.MingJiangSuiteInfo GetWatchOtherMingJiangSuitInfoByID(int suitID)
        {
            net.MingJiangSuiteInfo suitInfo = new net.MingJiangSuiteInfo();
            if (tmpWatchOtherInfo != null)
            {
                for (int index = 0; index < tmpWatchOtherInfo.bSuiteNum; index++)
                {
                    if (tmpWatchOtherInfo.astMingJiangSuite[index].iMingJiangID == suitID)
                    {
                        suitInfo.bEquipLevel = tmpWatchOtherInfo.astMingJiangSuite[index].bEquipLevel;
                        suitInfo.bEquipNum = tmpWatchOtherInfo.astMingJiangSuite[index].bEquipNum;
                        suitInfo.iMingJiangID = tmpWatchOtherInfo.astMingJiangSuite[index].iMingJiangID;
                        break;
                    }
                }
            }
            return suitInfo;
        }
        
        /// <summary>
        /// 获取观察玩家的装备携带的套装件数
        /// </summary>
        /// <param name="suitID">套装ID</param>
        /// <param name="ignoreSlot">待替换的装备的格子</param>
        /// <param name="hasSelf">待替换的装备是否属于同一套装</param>
        /// <returns>件数</returns>
        public int GetWatchOtherMingJiangSuitNum(int suitID, net.EnmEquipBagSlot ignoreSlot = net.EnmEquipBagSlot.INVAILD_GRID, bool hasSelf = false)
        {
            int count = 0;

            GamePropsSys propsSys = Singleton<GamePropsSys>.Instance;
            for (int index = 0; index < tmpWatchOtherInfo.iNum; index++)
            {
                if (index == (int)ignoreSlot) //graid 就是slot 序号在EnmEquipBagSlot定义
                {
                    continue;
                }
                if (tmpWatchOtherInfo.astItemDetail[index] != null)
                {
                    net.CSItemDetail detail = tmpWatchOtherInfo.astItemDetail[index];
                    if (detail.wBagType == (ushort)net.ENMBagType.BAG_TYPE_EQUIP)
                    {
                        GameProps currProps = propsSys.BuildGameProps(detail.stBaseAttr);
                        if (currProps != null)
                        {
                            GamePropsEquip equip = currProps as GamePropsEquip;
                            if (equip != null && equip.m_kEquipMingJiangAttr != null
                                && equip.m_kEquipMingJiangAttr.bMingJiangID == suitID)
                            {
                                count++;
                            }
                        }
                    }
                }
            }

            if (hasSelf)
            {
                count++;
            }

            return count;
        }

        public string GetWatchOtherMingJiangSuitNumString(int suitID, net.EnmEquipBagSlot ignoreSlot = net.EnmEquipBagSlot.INVAILD_GRID, bool hasSelf = false)
        {
            string suitNumString = string.Empty;

            int currCout = GetWatchOtherMingJiangSuitNum(suitID, ignoreSlot, hasSelf);
            if (currCout >= 8)
            {
                suitNumString = currCout + "/" + 10;
            }
            else if (currCout >= 4)
            {
                suitNumString = currCout + "/" + 8;
            }
            else
            {
                suitNumString = currCout + "/" + 4;
            }

            return suitNumString;
        }

        public net.CSNotifyBreedXueWenAttr GetOtherBloodWenInfo()
        {
            net.CSNotifyBreedXueWenAttr bloodInfo = new net.CSNotifyBreedXueWenAttr();
            if (tmpWatchOtherInfo != null)
            {
                bloodInfo.ullItemGID = 0;
                bloodInfo.stBreedAttr.bAttrNum = tmpWatchOtherInfo.stBreedAttr.bAttrNum;
                for (int index = 0; index < tmpWatchOtherInfo.stBreedAttr.bAttrNum; index++)
                {
                    bloodInfo.stBreedAttr.astAttr[index].iAttrId = tmpWatchOtherInfo.stBreedAttr.astAttr[index].iAttrId;
                    bloodInfo.stBreedAttr.astAttr[index].iValue = tmpWatchOtherInfo.stBreedAttr.astAttr[index].iValue;
                }
            }
            return bloodInfo;
        }

        #region 消息处理

        private void OnPropertyActorResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyActorProp rspInfo = msg.stBody.stCSNotifyActorProp;
            SceneActor recvActor = GetActorByID((int)rspInfo.dwPlayerID);
            if (recvActor != null && recvActor.serialID == (int)rspInfo.dwPlayerID)
            {
                recvActor.Attribute.SetActorAttribute(rspInfo.stActorProp);
            }

            if (recvActor != null)
            {
                int len = rspInfo.stActorProp.bTotal;
                for (int i = 0; i < len; i++)
                {
                    if (rspInfo.stActorProp.astAttr[i].nType == LocalProperty.FamilyID)
                    {
                        UpdateFmilyGrilNpc(recvActor);
                    }
                }
            }
        }

        private void OnPlayerAppearResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            IStateManager stateMan = GameKernel.Get(EServiceType.StateManager) as IStateManager;
            IBuffSys buffSys = GameKernel.Get(EServiceType.BuffSys) as IBuffSys;

            net.CSNotifyHeroEnterMap rspInfo = msg.stBody.stCSNotifyHeroEnterMap;
            if (rspInfo.bPlayerNum <= 0)
                return;
            for (int i = 0; i < rspInfo.bPlayerNum; i++)
            {
                net.HeroEnterMapInfo recvInfo = rspInfo.astHeroEnterMapInfo[i];

                PlayerActor actor = null;

                SceneActor existActor = GetActorByID(recvInfo.iGameID);
                bool haveActor = existActor != null;
                if (haveActor)
                {
                    continue;
                }

                bool bHide = false;
                for (int j = 0; j < recvInfo.stHeroAttrInfo.bTotal; j++)
                {
                    var attr = recvInfo.stHeroAttrInfo.astAttr[j];
                    // 判断出场景时是否要隐藏角色
                    if (attr.nType == CyteTia.LocalProperty.Hide)
                    {
                        bHide = (attr.stValue.bValue == 1);
                        break;
                    }
                }
                if (bHide)
                {
                    continue;
                }


#if !_PX_PROFILER_MODE 
                // 创建角色逻辑
                if (Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_iRecycleActor > 0)
                {
                    actor = GetRecycledPlayerActor();
                }
                if (actor == null)
                {
                    actor = new PlayerActor();
                }

#else
			// 为方便检查内存泄漏，性能测试专业版采用动态创建角色
			actor = new PlayerActor();
#endif

                actor.serialID = recvInfo.iGameID;
                actor.Init();
                actor.Attribute.SetActorAttribute(recvInfo.stHeroAttrInfo);
                Create(actor);
                actor.SetPlayerSkeleton();
                Vector3 pos = new Vector3(recvInfo.m_stMovePath.stPosition.x / 100.0f, 0.0f,
                    recvInfo.m_stMovePath.stPosition.z / 100.0f);
                actor.position = Scene.Get3DPos(pos);
                actor.eulerAngles = new Vector3(0, 0, 0);
                actor.DeadStatus = (recvInfo.cHeroStat > 0 ? true : false);
                if (actor.DeadStatus)
                {
                    stateMan.SetState(actor.serialID, pelnelix.EnmActorStateFlag.ENM_STATE_ID_DEAD);
                }
                if (recvInfo.m_stMovePath.wPathLen > 0)
                {
                    actor.Attribute.SetIntAttribute(LocalProperty.MoveSpeed, recvInfo.m_stMovePath.iSpeed);
                    actor.OnMove(recvInfo.m_stMovePath);
                }
                if (recvInfo.bBuffInfoExist == 1 && buffSys != null)
                {
                    buffSys.ProcessBuff(actor, recvInfo.stBuffList, null);
                }
                UpdateFmilyGrilNpc(actor);
            }
        }

        private void OnPlayerDisappearResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSNotifyActorLeaveMap rspInfo = msg.stBody.stCSNotifyActorLeaveMap;
            if (rspInfo.bActorNum > 0)
            {
                for (int i = 0; i < rspInfo.bActorNum; i++)
                {
                    IActorManager actorMan = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                    SceneActor actor = actorMan.GetActorByID(rspInfo.aiActor[i]);
                    DeleteFamilyGrilNpc(actor);
                    if (actor != null)
                    {
                        actorMan.Destroy(actor);
                    }
                }
            }
        }

        void OnAssistEnterMap(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSNotifyAssistEnterMap rspInfo = msg.stBody.stCSNotifyAssistEnterMap;
            if (rspInfo.bNum > 0)
            {
                IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                IBuffSys buffSys = GameKernel.Get(EServiceType.BuffSys) as IBuffSys;
                for (int i = 0; i < rspInfo.bNum; i++)
                {
                    net.AssistEnterMapInfo enterInfo = rspInfo.astAssistEnterMapInfo[i];
                    PlayerActor actor = null;

                    SceneActor existActor = GetActorByID(enterInfo.iGameID);
                    bool haveActor = existActor != null;
                    if (haveActor)
                    {
                        continue;
                    }

                    if (Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_iRecycleActor > 0)
                    {
                        actor = GetRecycledPlayerActor();
                    }
                    if (actor == null)
                    {
                        actor = new PlayerActor();
                    }


                    actor.serialID = enterInfo.iGameID;
                    actor.m_bIsAssist = true;
                    actor.Init();
                    actor.Attribute.SetActorAttribute(enterInfo.stAttrInfo);
                    Create(actor);
                    actor.SetPlayerSkeleton();

                    // 玩家协助NPC名字为“玩家名字’好友
                    uint KeyID = enterInfo.dwAssitNO;

                    AssistActorComponent assistComponent = new AssistActorComponent();
                    actor.AddActorComponent(assistComponent);
                    assistComponent.SetInfo(KeyID);
                    
                    actor.Attribute.SetStringAttribute(LocalProperty.RoleName, assistComponent.assistTitleName);

                    Vector3 pos = new Vector3(enterInfo.m_stMovePath.stPosition.x / 100.0f, 0.0f,
                        enterInfo.m_stMovePath.stPosition.z / 100.0f);
                    actor.position = Scene.Get3DPos(pos);
                    actor.eulerAngles = new Vector3(0, 0, 0);
                    if (enterInfo.m_stMovePath.wPathLen > 0)
                    {
                        actor.Attribute.SetIntAttribute(LocalProperty.MoveSpeed, enterInfo.m_stMovePath.iSpeed);
                        actor.OnMove(enterInfo.m_stMovePath);
                    }
                    if (enterInfo.bBuffInfoExist == 1 && buffSys != null)
                    {
                        buffSys.ProcessBuff(actor, enterInfo.stBuffList, null);
                    }

                    SceneActor playerActor = actorMgr.GetActorByRoleId(actor.Attribute.GetUlongAttribute(LocalProperty.PlayerGID));
                    if (playerActor != null)
                    {
                        playerActor.m_iAssistId = actor.serialID;
                        if (m_OnHeroAssistEnterMapEvent != null && playerActor.m_bIsHero)
                        {
                            m_OnHeroAssistEnterMapEvent.Invoke(new object[] { actor });
                        }
                    }
                }
            }
        }

        void OnAssistLeaveMap(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSNotifyAssistLeaveMap rspInfo = msg.stBody.stCSNotifyAssistLeaveMap;
            if (rspInfo.bNum > 0)
            {
                for (int i = 0; i < rspInfo.bNum; i++)
                {
                    IActorManager actorMan = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                    SceneActor actor = actorMan.GetActorByID(rspInfo.aiAssist[i]);
                    if (actor != null)
                    {
                        SceneActor playerActor = actorMan.GetActorByRoleId(actor.Attribute.GetUlongAttribute(LocalProperty.PlayerGID));
                        if (playerActor != null)
                        {
                            playerActor.m_iAssistId = 0;
                        }

                        actorMan.Destroy(actor);
                    }
                }
            }
        }

        void OnDumpmanEnterMap(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            IBuffSys buffSys = GameKernel.Get(EServiceType.BuffSys) as IBuffSys;
            net.CSNotifyDumpManEnterMap rspInfo = msg.stBody.stCSNotifyDumpManEnterMap;
            if (rspInfo.bNum > 0)
            {
                for (int i = 0; i < rspInfo.bNum; i++)
                {
                    net.DumpManEnterMapInfo enterInfo = rspInfo.astDumpManEnterMapInfo[i];
                    PlayerActor actor = null;

                    SceneActor existActor = GetActorByID(enterInfo.iGameID);
                    bool haveActor = existActor != null;
                    if (haveActor)
                    {
                        continue;
                    }

                    if (Singleton<PerformanceDetector>.Instance.GetPerformanceConfig().m_iRecycleActor > 0)
                    {
                        actor = GetRecycledPlayerActor();
                    }
                    if (actor == null)
                    {
                        actor = new PlayerActor();
                    }

                    actor.serialID = enterInfo.iGameID;
                    actor.Init();
                    actor.Attribute.SetActorAttribute(enterInfo.stAttrInfo);
                    Create(actor);
                    actor.SetPlayerSkeleton();
                    Vector3 pos = new Vector3(enterInfo.m_stMovePath.stPosition.x / 100.0f, 0.0f,
                        enterInfo.m_stMovePath.stPosition.z / 100.0f);
                    actor.position = Scene.Get3DPos(pos);
                    actor.eulerAngles = new Vector3(0, 0, 0);
                    if (enterInfo.m_stMovePath.wPathLen > 0)
                    {
                        actor.Attribute.SetIntAttribute(LocalProperty.MoveSpeed, enterInfo.m_stMovePath.iSpeed);
                        actor.OnMove(enterInfo.m_stMovePath);
                    }
                    if (enterInfo.bBuffInfoExist == 1 && buffSys != null)
                    {
                        buffSys.ProcessBuff(actor, enterInfo.stBuffList, null);
                    }
                }
            }
        }

        void OnDumpmanLeaveMap(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSNotifyDumpManLeaveMap rspInfo = msg.stBody.stCSNotifyDumpManLeaveMap;
            if (rspInfo.bNum > 0)
            {
                for (int i = 0; i < rspInfo.bNum; i++)
                {
                    IActorManager actorMan = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
                    SceneActor actor = actorMan.GetActorByID(rspInfo.aiDumpMan[i]);
                    if (actor != null)
                    {
                        actorMan.Destroy(actor);
                    }
                }
            }
        }

        void OnDumpmanRevive(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSNotifyDumpmanRevive rspInfo = msg.stBody.stCSNotifyDumpmanRevive;
            PlayerActor actor = (GetActorByID(rspInfo.iGameID) as PlayerActor);
            if (actor != null)
            {
                actor.DeadStatus = false;
                IStateManager stateMan = GameKernel.Get(EServiceType.StateManager) as IStateManager;
                stateMan.LeaveState(rspInfo.iGameID, pelnelix.EnmActorStateFlag.ENM_STATE_ID_DEAD);
                if (actor.IsUsingMountedSkeleton())
                {
                    actor.ChangeToDismountedSkeleton();
                }
                NameLabel pLable = UINameLabelManager.GetInstance().GetNameLable(actor.serialID);
                if (pLable != null)
                {
                    UINameLabelManager.GetInstance().SetLabelHeight(pLable);
                    pLable.SetLabelPosition();
                }

                BirthEvent reviveEvt = actor.GetNewActionEvent<BirthEvent>(eActorActionType.eActionRevive);
                reviveEvt.m_iSlot = 1;
                actor.DoAction(reviveEvt);
            }
        }

        private void OnMoveResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            CreateFamilyGrilNpc(GetHero() );
            net.CSNotifyHeroMove moveInfo = msg.stBody.stCSNotifyHeroMove;

            SceneActor actor = GetActorByID(moveInfo.iActorID);
            if (actor != null)
            {
                actor.Attribute.SetIntAttribute(LocalProperty.MoveSpeed, moveInfo.iSpeed);
                actor.OnMove(moveInfo);
            }
        }

        private void OnHeroMoveResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSResHeroMove rspMsg = msg.stBody.stCSResHeroMove;
            if (rspMsg.iErrCode == 1)
            {
                System.Text.StringBuilder strLog = new System.Text.StringBuilder();
                strLog.AppendFormat("Hero is Too far Away, the pos is curPos: x: {0} z: {1} InvalidPos: x: {2} z: {3}", rspMsg.stCurrPos.x, rspMsg.stCurrPos.z, rspMsg.stInvalidPos.x, rspMsg.stInvalidPos.z);
            }
            else if (rspMsg.iErrCode == 3)
            {
                System.Text.StringBuilder strLog = new System.Text.StringBuilder();
                strLog.AppendFormat("Hero is Moving to invalid Postion, the pos is curPos: x: {0} z: {1} InvalidPos: x: {2} z: {3}", rspMsg.stCurrPos.x, rspMsg.stCurrPos.z, rspMsg.stInvalidPos.x, rspMsg.stInvalidPos.z);
            }
            else if (rspMsg.iErrCode == 2)
            {
                System.Text.StringBuilder strLog = new System.Text.StringBuilder();
                strLog.AppendFormat("Hero's state is not allow to move, the pos is curPos: x: {0} z: {1} InvalidPos: x: {2} z: {3}", rspMsg.stCurrPos.x, rspMsg.stCurrPos.z, rspMsg.stInvalidPos.x, rspMsg.stInvalidPos.z);
            }
            else if (rspMsg.iErrCode == 4)
            {
                net.CSPKG sendMsg = ProtocolUtility.BuildCSMsg(ushort.MaxValue & (int)net.EnmCmdID.CS_REQ_CHANGE_MAP, ushort.MaxValue & (int)net.EnmCmdID.CS_RES_CHANGE_MAP);
                Singleton<NetworkSys>.Instance.SendCSMsg(ref sendMsg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
            }
            PlayerActor pHeroActor = GetHeroPlayer();
            if (pHeroActor != null)
            {
                pHeroActor.StopMove();
            }
        }

        public void OnChangeMapResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            net.CSNotifyChangeMap rspInfo = msg.stBody.stCSNotifyChangeMap;

            IUISys pUISys = GameKernel.Get(EServiceType.UISys) as IUISys;
            ISceneMgr sceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            IDungeonManager pDungeonMgr = GameKernel.Get(EServiceType.DungeonManager) as IDungeonManager;
            PlayerActor pHeroActor = GetHeroPlayer();

            if (pHeroActor != null)
            {
                int _nLastSceneID = sceneMgr.GetCurrentSceneID();
                int _nLastCoutry = sceneMgr.GetSceneCountryID();

                IDataCenter pDataCenter = GameKernel.Get(EServiceType.DataCenter) as IDataCenter;
                pelnelix.MapConf dynamicConf = pDataCenter.GetTableData<pelnelix.MapConf>((uint)_nLastSceneID) as pelnelix.MapConf;
                BinStringTable strTable = pDataCenter.GetBinStringTable<pelnelix.MapConf>();
                string lastsceneRes = null;
                string curSceneRes = null;
                string resmapname = CountrySys.GetCountryNameByID((net.ENMCountryID)rspInfo.iCountryID) + ":";
                if (dynamicConf != null && strTable != null)
                {
                    lastsceneRes = strTable.GetStringByID(dynamicConf.szMapFileName);
                }
                dynamicConf = pDataCenter.GetTableData<pelnelix.MapConf>(rspInfo.dwMapStaticID) as pelnelix.MapConf;
                if (dynamicConf != null && strTable != null)
                {
                    curSceneRes = strTable.GetStringByID(dynamicConf.szMapFileName);
                    resmapname += strTable.GetStringByID(dynamicConf.szMapName);
                }
                if (_nLastCoutry == rspInfo.iCountryID)
                {
                    if (_nLastSceneID == rspInfo.dwMapStaticID || ((curSceneRes != null && lastsceneRes != null) && (curSceneRes == lastsceneRes)))
                    {
                        var smallmap = pUISys.GetUI(UIID.UIID_SmallMapUI);
                        if (smallmap != null)
                        {
                            SmallMapUI_Stable smallmapScript = smallmap.GetComponent<SmallMapUI_Stable>();
                            if (smallmapScript != null && smallmapScript.m_textCity != null)
                                smallmapScript.UpdateMapName();
                        }
                        sceneMgr.PreloadScene(Scene.Get3DPosFromServer(rspInfo.nPosition), true, true);
                        ClearAll();
                        int newSceneID = (int)rspInfo.dwMapStaticID;
                        INPCManager npcMgr = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
                        npcMgr.CreateLocalNPCs(newSceneID);
                        HeroPick.GetInstance().UnSelect();
                        pUISys.DestroyUI(UIID.UIID_DungeonFinishUI, false);
                        pUISys.DestroyUI(UIID.UIID_Storty_Dialog_UI, false);
                        sceneMgr.SetSceneCountryID((int)rspInfo.iCountryID);
                        sceneMgr.SetCurrentSceneID(newSceneID);
                        pDungeonMgr.SetDungeonID(rspInfo.dwPWorldID);
                        ActorActionComponent actionComponent = pHeroActor.GetActorComponent<ActorActionComponent>();
                        if (actionComponent != null && actionComponent.mCurAction != null)
                        {
                            if (actionComponent.mCurAction.NeedAbortWhenChangeScene())
                            {
                                actionComponent.mCurAction.Abort(null);
                            }
                        }
                        net.CSPKG sendMsg = ProtocolUtility.BuildCSMsg(ushort.MaxValue & (int)net.EnmCmdID.CS_REQ_CHANGE_MAP, ushort.MaxValue & (int)net.EnmCmdID.CS_RES_CHANGE_MAP);
                        Singleton<NetworkSys>.Instance.SendCSMsg(ref sendMsg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
                        sceneMgr.OnSameMapTransition(ENMGameState.GS_ADVENTURE, ENMGameState.GS_ADVENTURE, _nLastSceneID, newSceneID);
                        return;
                    }
                }
                pHeroActor.position = new Vector3(rspInfo.nPosition.x / 100.0f, 0.0f, rspInfo.nPosition.z / 100.0f);

                HeroCreateData initData = (pDataCenter.GetRoleData(0, typeof(HeroCreateData))) as HeroCreateData;
                if (initData != null)
                {
                    initData.Pos = new Vector3(rspInfo.nPosition.x, 0.0f, rspInfo.nPosition.z);
                }
            }
            sceneMgr.SetSceneCountryID((int)rspInfo.iCountryID);
            pDungeonMgr.SetDungeonID(rspInfo.dwPWorldID);
            sceneMgr.ClearData();
            ClearAll();
            UINameLabelManager.GetInstance().ClearAll();
            if (pUISys != null)
            {
                pUISys.DestroyUI(UIID.UIID_DungeonFinishUI, false);
                pUISys.DestroyUI(UIID.UIID_Storty_Dialog_UI, false);
            }
            HeroPick.GetInstance().UnSelect();

            if (pHeroActor != null)
            {
                ActorActionComponent heroActionComponent = pHeroActor.GetActorComponent<ActorActionComponent>();
                if (heroActionComponent != null && heroActionComponent.mCurAction != null)
                {
                    if (heroActionComponent.mCurAction.NeedAbortWhenChangeScene())
                    {
                        heroActionComponent.mCurAction.Abort(null);
                    }
                }
            }

            IGameState _pGameState = GameKernel.Get(EServiceType.GameState) as IGameState;
            _pGameState.TransitGameStateTo(ENMGameState.GS_ADVENTURE, (int)rspInfo.dwMapStaticID, false);
        }

        private void OnNotifyMonsterDie(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError ||
                msg == null || msg.stBody.stCSNotifyMonsterDie == null)
            {
                return;
            }

            net.CSNotifyMonsterDie rspInfo = msg.stBody.stCSNotifyMonsterDie;
            SceneActor pActor = GetActorByID((int)rspInfo.m_unMonsterID);
            if (pActor == null)
            {
                return;
            }

            pActor.Attribute.SetLongAttribute(LocalProperty.NPCCurHealthPoint, 0);
            pActor.DeadStatus = true;
            DieEvent dieEvt = pActor.GetNewActionEvent<DieEvent>(eActorActionType.eActionDie);
            dieEvt.m_iDieSlot = 1;
            pActor.DoAction(dieEvt);
        }

        private void OnNotifyActorNotExistInServer(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError ||
                msg == null || msg.stBody.stCSNotifyActorNotExistInServer == null)
            {
                return;
            }

            net.CSNotifyActorNotExistInServer rspInfo = msg.stBody.stCSNotifyActorNotExistInServer;
            SceneActor pActor = GetActorByID(rspInfo.iActorID);
            if (pActor != null && !pActor.IsVirutalActor())
            {
                Destroy(rspInfo.iActorID);
            }
        }

        private void OnQueryActorHpResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError ||
                msg == null)
            {
                return;
            }

            net.CSQueryActorHpRes rspInfo = msg.stBody.stCSQueryActorHpRes;
            if (rspInfo != null)
            {
                SceneActor pActor = GetActorByID(rspInfo.iTargetAcotrID);
                if (pActor != null)
                {
                    pActor.Attribute.SetLongAttribute(LocalProperty.NPCCurHealthPoint, rspInfo.llTargetCurHp);
                    pActor.Attribute.SetLongAttribute(LocalProperty.NPCMaxHealthPoint, rspInfo.llTargetMaxHp);
                }
            }
        }

        //被查看玩家的回包
        private void OnSeePlayerResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            net.CSResLookOtherPlayer csInfo = msg.stBody.stCSResLookOtherPlayer;

            tmpWatchOtherInfo = SysUtl.Clone<net.CSResLookOtherPlayer>(ref msg.stBody.stCSResLookOtherPlayer, net.CSResLookOtherPlayer.CURRVERSION);

            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            uiSys.ReqLoadUI(UIID.UIID_WatchOtherPlayerUI, OnOtherPlayerUILoadOK, csInfo, UILayer.UILayer_Illegal);
        }

        /// <summary>
        /// 更新被查看玩家的部分信息
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnSeePlayerPartInfoResponse(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;
            HeadUIMenu pMenu = HeadUIMenu.GetHeadUI();
            if (pMenu != null)
            {
                pMenu.UpdateRoleInfo(msg.stBody.stCSResLookOtherPlayerPartInfo);
            }
        }

        private void OnOtherPlayerUILoadOK(object para, GameObject go)
        {
            if (go != null)
            {
                WatchOtherPlayer UIScript = go.GetComponent<WatchOtherPlayer>();
                UIScript.InitPlayerData((net.CSResLookOtherPlayer)para);
            }
        }

        private System.Collections.IEnumerator LogPlayerInfo(System.Text.StringBuilder sb)
        {
            yield return null;

            string list = string.Empty;
            int count = 0;
            list = GetCurrentPlayerIdList(ref count);
            sb.Append("[AllPlayer]").Append("count=").Append(count.ToString()).Append(",").Append("list=").Append(list);
            Debug.Error(sb.ToString());
        }
        
        public void OnClickHeadUI(int eType, ulong ullRoleID)
        {
            OnClickHeadUI((EnumHeadUIInteractionType)eType,ullRoleID);
        }

        /// <summary>
        /// 处理点击头顶UI事件
        /// </summary>
        /// <param name="eType">点击的目标类型</param>
        public void OnClickHeadUI(EnumHeadUIInteractionType eType, ulong ullRoleID)
        {
            HeadUIInteraction args=new HeadUIInteraction();
            args.ullRoleID = ullRoleID;
            args.eType = eType;
            
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            SceneActor hostActor = actorMgr.GetHero();

            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null && hostActor != null)
            {
                ulong hostRoleID = hostActor.Attribute.GetUlongAttribute(LocalProperty.GID);
                if (hostRoleID != ullRoleID)//非点击自己
                { 
                    if (eType == EnumHeadUIInteractionType.HeroHeadUI)
                    {
                        uiSys.ReqLoadUI(UIID.UIID_Hero, null, null);
                    }
                    else
                    { 
                        if (!uiSys.GetUI(UIID.UIID_HEADINTERACTIONUI))//没打开
                        {
                            uiSys.ReqLoadUI(UIID.UIID_HEADINTERACTIONUI, OnHeadInteractionUILoaded, args, UILayer.UILayer_Illegal);
                        }
                        else
                        {
                            uiSys.GetUI(UIID.UIID_HEADINTERACTIONUI).GetComponent<HeadUIMenu>().Initiate(eType);
                        }
                    }
                }
            }
        }
        
        private void OnHeadInteractionUILoaded(object para,GameObject go)
        {
            if ( go == null || para == null )
            {
                return;
            }

            if (go.GetComponent<HeadUIMenu>()!=null)
            {
                go.GetComponent<HeadUIMenu>().ullRoleID = ((HeadUIInteraction)para).ullRoleID;
                go.GetComponent<HeadUIMenu>().eType = ((HeadUIInteraction)para).eType;
            }
        }

        private void OnHeroReviveResponse(CSMsgResult rslt, net.CSPKG msg)
        {
            net.CSResHeroRevive csReviveInfo = msg.stBody.stCSResHeroRevive;

            if (csReviveInfo == null || (csReviveInfo.bResult != 0))
            {
                Debug.Error("CSResHeroRevive error.");
                return;
            }

            if (csReviveInfo.bReviveType == 0)
            {
                IAISys matrix = GameKernel.Get<IAISys>(EServiceType.AISys);
                if (matrix != null)
                {
                    matrix.DisablePlayerAI();
                }
            }

            // 协议复活操作特殊处理
            PlayerActor heroActor = mHero as PlayerActor;
            heroActor.DeadStatus = false;
            IStateManager stateMan = GameKernel.Get(EServiceType.StateManager) as IStateManager;
            stateMan.LeaveState(heroActor.serialID, pelnelix.EnmActorStateFlag.ENM_STATE_ID_DEAD);
            if (heroActor.IsUsingMountedSkeleton())
            {
                heroActor.ChangeToDismountedSkeleton();
            }
            NameLabel pLable = UINameLabelManager.GetInstance().GetNameLable(heroActor.serialID);
            if (pLable != null)
            {
                UINameLabelManager.GetInstance().SetLabelHeight(pLable);
                pLable.SetLabelPosition();
            }

            BirthEvent reviveEvt = heroActor.GetNewActionEvent<BirthEvent>(eActorActionType.eActionRevive);
            reviveEvt.m_iSlot = 1;
            heroActor.DoAction(reviveEvt);

            if (heroReviveEvent != null)
            {
                heroReviveEvent.Invoke(new object[] { csReviveInfo.bReviveType });
            }
        }

        private void OnNotifyHeroRevive(CSMsgResult rslt, net.CSPKG msg)
        {
            net.CSNotifyHeroRevive csReviveInfo = msg.stBody.stCSNotifyHeroRevive;

            if (csReviveInfo == null || (rslt != CSMsgResult.NoError))
            {
                Debug.Error("CSNotifyHeroRevive error.");
                return;
            }

            // 协议复活操作特殊处理
            PlayerActor heroActor = (GetActorByID(csReviveInfo.iPlayerID) as PlayerActor);
            if (heroActor != null)
            {
                heroActor.DeadStatus = false;
                IStateManager stateMan = GameKernel.Get(EServiceType.StateManager) as IStateManager;
                stateMan.LeaveState(csReviveInfo.iPlayerID, pelnelix.EnmActorStateFlag.ENM_STATE_ID_DEAD);
                if (heroActor.IsUsingMountedSkeleton())
                {
                    heroActor.ChangeToDismountedSkeleton();
                }
                NameLabel pLable = UINameLabelManager.GetInstance().GetNameLable(heroActor.serialID);
                if (pLable != null)
                {
                    UINameLabelManager.GetInstance().SetLabelHeight(pLable);
                    pLable.SetLabelPosition();
                }

                BirthEvent reviveEvt = heroActor.GetNewActionEvent<BirthEvent>(eActorActionType.eActionRevive);
                reviveEvt.m_iSlot = 1;
                heroActor.DoAction(reviveEvt);
            }
        }

        /// <summary>
        /// 请求查看其他玩家装备武魂信息
        /// </summary>
        public void ReqOtherPlayerRoleData(ulong ullRoleID, net.ENMLookOtherPlayerType eType = net.ENMLookOtherPlayerType.ENM_LOOK_OTHER_PALYER_TYPE_ALL, EnumHeadUIInteractionType uiType = EnumHeadUIInteractionType.None)
        {
            net.CSPKG stMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_LOOK_OTHER_PLAYER, 0);
            net.CSReqLookOtherPlayer csInfo = stMsg.stBody.stCSReqLookOtherPlayer;

            csInfo.ullRoleID = ullRoleID;
            csInfo.bLookType = (byte)eType;
            
            net.ENMLookOtherPlayerTextType _eTextType = net.ENMLookOtherPlayerTextType.ENM_LOOK_OTHER_PLAYER_TEXT_TYPE_NONE;
            if (uiType == EnumHeadUIInteractionType.PickHeadUI)
            {
                _eTextType = net.ENMLookOtherPlayerTextType.ENM_LOOK_OTHER_PLAYER_TEXT_TYPE_NAME;
            }
            if (uiType == EnumHeadUIInteractionType.RankListHeadUI)
            {
                _eTextType = net.ENMLookOtherPlayerTextType.ENM_LOOK_OTHER_PLAYRE_TEXT_TYPE_ANONYMOUS;
            }            
            csInfo.bTextType = (byte)_eTextType;

            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref stMsg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
            
        }
        
        public void OnSrvDisConnected(eYlmConnectorType type)
        {
            if (mHero != null && type == eYlmConnectorType.GameSvr)
            {
                mHero.Attribute.SetByteAttribute(LocalProperty.InWorld, 0);
            }
        }

        public void OnSrvReConnected(eYlmConnectorType type)
        {
            if (type == eYlmConnectorType.GameSvr)
            {
                ClearAll();
                HeroPick.GetInstance().UnSelect();

                ISceneMgr sceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                INPCManager iNpcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
                if (sceneMgr != null && iNpcMgr != null)
                {
                    int nSceneID = sceneMgr.GetCurrentSceneID();
                    iNpcMgr.CreateLocalNPCs(nSceneID);
                }
            }
        }

        public void OnSrvReconnectLogin(eYlmConnectorType type)
        {
        }

        private void OnResSoreDoubleExp(CSMsgResult rslt, net.CSPKG msg)
        {
            if (rslt != CSMsgResult.NoError)
                return;
            
            GameObject pHeroUI = Singleton<UISys>.Instance.GetUI(UIID.UIID_Hero);
            if (pHeroUI != null)
            {
                Hero pHero = pHeroUI.GetComponent<Hero>();
                if (pHero != null)
                {
                    HeroAttrInfo pHeroInfo = pHero.GetHeroAttrInfo();
                    if (pHeroInfo != null)
                    {
                        net.CSResStoreDoubleExp csInfo = msg.stBody.stCSResStoreDoubleExp;
                        pelnelix.C_BuyExpConf rConf;
                        int nHeroLevel = GetHero().Attribute.GetIntAttribute(LocalProperty.Level);
                        if (!dicBuyExpConf.TryGetValue((uint)nHeroLevel, out rConf))
                        {
                            return;
                        }

                        if (csInfo.ullStoreExp == 0)
                        {
                            pHeroInfo.m_btnShuangBei.interactable=false;
                            pHeroInfo.m_imgShuangbeiBug.sprite = pHeroInfo.m_shuangbeiArr[0];
                        }
                        else
                        {
                            double total = (double)csInfo.ullStoreExp / (double)rConf.MaxExp;
                            pHeroInfo.m_btnShuangBei.interactable = true;
                            if (total < 0.2f)
                            {
                                pHeroInfo.m_imgShuangbeiBug.sprite = pHeroInfo.m_shuangbeiArr[1];
                            }
                            else if (total < 0.4f)
                            {
                                pHeroInfo.m_imgShuangbeiBug.sprite = pHeroInfo.m_shuangbeiArr[2];
                            }
                            else if (total < 0.6f)
                            {
                                pHeroInfo.m_imgShuangbeiBug.sprite = pHeroInfo.m_shuangbeiArr[3];
                            }
                            else if (total < 0.8f)
                            {
                                pHeroInfo.m_imgShuangbeiBug.sprite = pHeroInfo.m_shuangbeiArr[4];
                            }
                            else
                            {
                                pHeroInfo.m_imgShuangbeiBug.sprite = pHeroInfo.m_shuangbeiArr[5];
                            }
                        }
                        pHeroInfo.m_textShuangBei.text = csInfo.ullStoreExp + "/" + rConf.MaxExp;
                    }
                }
            }
        }

        private void OnResHeroAttrAutoAddInfo(CSMsgResult rslt, net.CSPKG msg)
        {
            if (rslt != CSMsgResult.NoError)
                return;

            GameObject pHeroUI = Singleton<UISys>.Instance.GetUI(UIID.UIID_Hero);
            if (pHeroUI != null)
            {
                Hero pHero = pHeroUI.GetComponent<Hero>();
                if (pHero != null)
                {
                    HeroAttrInfo pHeroInfo = pHero.GetHeroAttrInfo();
                    if (pHeroInfo != null)
                    {
                        pHeroInfo.m_bAlreadyReqAutoAddInfo = false;
                    }
                }
            }

            net.CSRspAutoAddAttrInfo csInfo = msg.stBody.stCSRspAutoAddAttrInfo;
            if (csInfo != null && csInfo.stAttr != null)
            {
                net.AddedPoint attr = csInfo.stAttr;
                int total = attr.iStrengthAdd + attr.iStaminaAdd + attr.iIntellectAdd + attr.iSpiritAdd + attr.iAgilityAdd;
                string content = string.Format("系統將自動幫您將{0}點屬性點分配到：", total);
                if (attr.iStrengthAdd > 0)
                {
                    content += string.Format("力量{0}點", attr.iStrengthAdd);
                }
                if (attr.iStaminaAdd > 0)
                {
                    content += string.Format("體質{0}點", attr.iStaminaAdd);
                }
                if (attr.iIntellectAdd > 0)
                {
                    content += string.Format("智力{0}點", attr.iIntellectAdd);
                }
                if (attr.iSpiritAdd > 0)
                {
                    content += string.Format("精神{0}點", attr.iSpiritAdd);
                }
                if (attr.iAgilityAdd > 0)
                {
                    content += string.Format("敏捷{0}點", attr.iAgilityAdd);
                }

                Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, content, true,
                    AutoAddAttrOKCallBack);
            }
        }
        private void AutoAddAttrOKCallBack(object para)
        {
            net.CSPKG reqMsg = ProtocolUtility.BuildCSMsg((ushort)net.EnmCmdID.CS_REQ_AUTO_ADD_ATTR, 0);
            reqMsg.stBody.stCSReqAutoAddAttr.bReserve = 0;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref reqMsg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
        }
#region 摄神相关
        private void OnResMoveAssist(CSMsgResult rslt, net.CSPKG msg)
        {
            if (rslt != CSMsgResult.NoError)
                return;

            net.CSResAssistMove stRsp = msg.stBody.stCSResAssistMove;
            if (stRsp.iErrCode == 1)
            {
                System.Text.StringBuilder strLog = new System.Text.StringBuilder();
                strLog.AppendFormat("Hero is Too far Away, the pos is curPos: x: {0} z: {1} InvalidPos: x: {2} z: {3}", stRsp.stCurrPos.x, stRsp.stCurrPos.z, stRsp.stInvalidPos.x, stRsp.stInvalidPos.z);
            }
            else if (stRsp.iErrCode == 3)
            {
                System.Text.StringBuilder strLog = new System.Text.StringBuilder();
                strLog.AppendFormat("Hero is Moving to invalid Postion, the pos is curPos: x: {0} z: {1} InvalidPos: x: {2} z: {3}", stRsp.stCurrPos.x, stRsp.stCurrPos.z, stRsp.stInvalidPos.x, stRsp.stInvalidPos.z);
            }
            else if (stRsp.iErrCode == 2)
            {
                System.Text.StringBuilder strLog = new System.Text.StringBuilder();
            	strLog.AppendFormat("Hero's state is not allow to move, the pos is curPos: x: {0} z: {1} InvalidPos: x: {2} z: {3}", stRsp.stCurrPos.x, stRsp.stCurrPos.z, stRsp.stInvalidPos.x, stRsp.stInvalidPos.z);
            }
        }

        private void OnResMoveNpc(CSMsgResult rslt, net.CSPKG msg)
        {
            if (rslt != CSMsgResult.NoError)
                return;

            net.CSResNpcMove stRsp = msg.stBody.stCSResNpcMove;
            if (stRsp.iErrCode == 1)
            {
                System.Text.StringBuilder strLog = new System.Text.StringBuilder();
                strLog.AppendFormat("Npc is Too far Away, the pos is curPos: x: {0} z: {1} InvalidPos: x: {2} z: {3}", stRsp.stCurrPos.x, stRsp.stCurrPos.z, stRsp.stInvalidPos.x, stRsp.stInvalidPos.z);
            }
            else if (stRsp.iErrCode == 3)
            {
                System.Text.StringBuilder strLog = new System.Text.StringBuilder();
                strLog.AppendFormat("Npc is Moving to invalid Postion, the pos is curPos: x: {0} z: {1} InvalidPos: x: {2} z: {3}", stRsp.stCurrPos.x, stRsp.stCurrPos.z, stRsp.stInvalidPos.x, stRsp.stInvalidPos.z);
            }
            else if (stRsp.iErrCode == 2)
            {
                System.Text.StringBuilder strLog = new System.Text.StringBuilder();
                strLog.AppendFormat("Npc's state is not allow to move, the pos is curPos: x: {0} z: {1} InvalidPos: x: {2} z: {3}", stRsp.stCurrPos.x, stRsp.stCurrPos.z, stRsp.stInvalidPos.x, stRsp.stInvalidPos.z);
            }
        }

        private void OnNotifyMoveAssist(CSMsgResult rslt, net.CSPKG msg)
        {
            if (rslt != CSMsgResult.NoError)
                return;

            net.CSNotifyAssistMove stRsp = msg.stBody.stCSNotifyAssistMove;
            m_MoveMsgTaker.cStatus = stRsp.cStatus;
            m_MoveMsgTaker.dwTmMSec = stRsp.dwTmMSec;
            m_MoveMsgTaker.dwTmSec = stRsp.dwTmSec;
            m_MoveMsgTaker.iActorID = stRsp.iActorID;
            m_MoveMsgTaker.iSpeed = stRsp.iSpeed;
            m_MoveMsgTaker.nPath = stRsp.nPath;
            m_MoveMsgTaker.nPathLen = stRsp.nPathLen;
            m_MoveMsgTaker.nPosition = stRsp.nPosition;

            SceneActor actor = GetActorByID(stRsp.iActorID);
            if (actor != null)
            {
                actor.Attribute.SetIntAttribute(LocalProperty.MoveSpeed, stRsp.iSpeed);
                actor.OnMove(m_MoveMsgTaker);
            }
        }

        private void OnNotifyDumpManMove(CSMsgResult rslt, net.CSPKG msg)
        {
            if (rslt != CSMsgResult.NoError)
                return;

            net.CSNotifyDumpManMove stRsp = msg.stBody.stCSNotifyDumpManMove;
            m_MoveMsgTaker.cStatus = stRsp.cStatus;
            m_MoveMsgTaker.dwTmMSec = stRsp.dwTmMSec;
            m_MoveMsgTaker.dwTmSec = stRsp.dwTmSec;
            m_MoveMsgTaker.iActorID = stRsp.iActorID;
            m_MoveMsgTaker.iSpeed = stRsp.iSpeed;
            m_MoveMsgTaker.nPath = stRsp.nPath;
            m_MoveMsgTaker.nPathLen = stRsp.nPathLen;
            m_MoveMsgTaker.nPosition = stRsp.nPosition;

            SceneActor actor = GetActorByID(stRsp.iActorID);
            if (actor != null)
            {
                actor.Attribute.SetIntAttribute(LocalProperty.MoveSpeed, stRsp.iSpeed);
                actor.OnMove(m_MoveMsgTaker);
            }
        }
#endregion
        #endregion
    }
}
