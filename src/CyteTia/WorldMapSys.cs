/*
 * Client-side map transfer service: it sends transfer and return-home requests to the game server,
 * picks where an auto-pathing destination should be teleported to, and handles the server's
 * transfer reply. Initialize registers the reply handler, the scene-change handler and the NPC
 * talk callback, and UnInitialize removes them, so the two must be paired. ReqTransToCurDst takes
 * the destination from the auto-path service or from the destination cached by PushTmpDstInfo, and
 * records it in lastPosX, lastPosZ and m_lastCountryId before sending. OnRecvTransResult reads
 * those recorded values to restart pathing after some failures, and HandleTransResult then shows
 * the outcome and clears the cache on success. CanTrans and the level lookups only read table and
 * service data and send nothing.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using CyteTia.Framework;
using net;
using pelnelix;
using bralevan;

namespace CyteTia
{
    /// <summary>
    /// Collaborating services are fetched through GameKernel, NetworkSys.Instance or
    /// GameState.Instance at the moment of each call, not held in fields.
    /// </summary>
    public class WorldMapSys : CyteTia.Framework.IInitializeable, IWorldMapSys
    {
        //使用道具
        public static uint TRANSFER_ITEM_ID = 110014;
        //中立区
        public static uint ZhongLiQu = 19;
        //边境
        public static uint BianJing = 9;
        //自动寻路传送前缓存目的地信息
        private static PathPoint m_tmpDestination = null;

        //传送行会标识服务
        public uint uiServiceLevel { get; set; }
        //传送所需的道具Level
        private int m_UseLevel = -1;

        /// <summary>
        /// Holds the default value until Initialize runs. It becomes Shutdown during registration
        /// and Initialized once registration is done, and GetServiceState reports it.
        /// </summary>
        private CyteTia.Framework.eServiceState m_eServiceState;
        // 传送前的地图中心点
        private int lastPosX;
        /// <summary>
        /// Set together with lastPosX by ReqTransToCurDst before a request goes out, and read by
        /// OnRecvTransResult to resume pathing. If either value is zero, the reply's own
        /// coordinates are used instead.
        /// </summary>
        private int lastPosZ;
        /// <summary>
        /// Country type of the last destination, cast to eCountryType when pathing resumes. Values
        /// of zero or below are replaced with 101 at that point.
        /// </summary>
        private int m_lastCountryId = 0;

        //服务基类的三个接口
        public void Initialize()
        {
            // Reported as Shutdown until every registration below has completed.
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;

            // Replies with CS_RES_TRANSFER on the game server connection go to OnRecvTransResult.
            // UnInitialize must unregister with the same three arguments.
            NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_TRANSFER, OnRecvTransResult, eYlmConnectorType.GameSvr);

            if (GameState.Instance != null)
            {
                // When no GameState instance exists, EndSceneChange is never hooked, and the map
                // name UI is not reloaded after scene changes.
                GameState.Instance.EndGameStateChangeEvent.RegisterHandler(this.EndSceneChange);
            }

            // NPC dialog actions of type MapTransfer are routed to OnClickMapTransferTalkTree.
            NPCDialog.RegisterTalkActionCallback(eTalkEventType.MapTransfer, OnClickMapTransferTalkTree);

            m_eServiceState = CyteTia.Framework.eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            // Marked Shutdown before the handlers are removed, so callers of GetServiceState stop
            // treating the service as ready.
            m_eServiceState = CyteTia.Framework.eServiceState.Shutdown;

            NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_TRANSFER, OnRecvTransResult, eYlmConnectorType.GameSvr);
            if (GameState.Instance != null)
            {
                GameState.Instance.EndGameStateChangeEvent.UnregisterHandler(this.EndSceneChange);
            }

            // The talk callback is removed by event type alone, with no delegate passed.
            NPCDialog.UnregisterTalkActionCallback(eTalkEventType.MapTransfer);
        }

        public CyteTia.Framework.eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        /// <summary>
        /// request go home
        /// </summary>
        public void ReqGoHome()
        {
            // The return-home request carries no body fields; only the command id is set.
            CSPKG msgPKG = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_HUICHENG, 0u);
            NetworkSys.Instance.SendCSMsg(ref msgPKG);
        }

        /// <summary>
        /// 传送到某个场景
        /// </summary>
        /// <param name="mapId"></param>
        public void ReqTransToScene(int mapId)
        {
            CSPKG msgPKG = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_TRANSFER, 0u);
            // With bAppointPos at 0, no coordinates or radius are filled. This differs from
            // ReqTransTo, which sets it to 1 and supplies a position.
            byte point = 0;
            msgPKG.stBody.stCSReqTransfer.iMapID = mapId;
            msgPKG.stBody.stCSReqTransfer.bAppointPos = point;
            NetworkSys.Instance.SendCSMsg(ref msgPKG);
        }

        /// <summary>
        /// 传送到某个地点
        /// </summary>
        /// <param name="mapId"></param>
        /// <param name="x"></param>
        /// <param name="z"></param>
        public void ReqTransTo(int mapId, int x, int z, int iRaius=500)
        {
            CSPKG msgPKG = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_TRANSFER, 0u);
            // bAppointPos is 1 here, so the position and radius fields below are filled. iRadius
            // is 500 whenever the caller omits it, and every call inside this class omits it.
            byte point = 1;
            msgPKG.stBody.stCSReqTransfer.iMapID = mapId;
            msgPKG.stBody.stCSReqTransfer.bAppointPos = point;
            msgPKG.stBody.stCSReqTransfer.iPosX = x;
            msgPKG.stBody.stCSReqTransfer.iPosZ = z;
            msgPKG.stBody.stCSReqTransfer.iRadius = iRaius;
            NetworkSys.Instance.SendCSMsg(ref msgPKG);
        }

        public void ReqTransToCurDst() 
        {
            IAutoFindPathSys autoFindPath = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            // Without the auto-path service, nothing is sent.
            if (null == autoFindPath)
            {
                return;
            }

            IActorManager actorManager = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            // The hero's country is read from a byte attribute and compared below with the
            // destination's country type.
            int nCountry = actorManager.GetHero().Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            
            int mapid = -1, x = -1, z = -1, iCountryType;

            // The cached destination, when present, replaces whatever GetDstInfo returned. It also
            // lets a request go out when GetDstInfo fails. If neither source yields a destination,
            // nothing is sent.
            if (autoFindPath.GetDstInfo(out mapid, out x, out z, out iCountryType) || m_tmpDestination != null)
            {
                if (m_tmpDestination != null)
                {
                    mapid = m_tmpDestination.m_MapId;
                    x = m_tmpDestination.m_PosX;
                    z = m_tmpDestination.m_PosZ;
                    iCountryType = (int)m_tmpDestination.m_CountryType;
                }

                // Recorded before sending so that OnRecvTransResult can path toward the same point
                // if the server rejects the transfer.
                lastPosX = x;
                lastPosZ = z;
                m_lastCountryId = iCountryType;

                // The first branch is taken when the destination's country type differs from the
                // hero's and is not 101, or when it is 104 or 105. For example, with hero country
                // 2: type 3 takes the first branch, while types 2 and 101 take the else branch.
                if ((iCountryType != nCountry && iCountryType != 101) || (iCountryType == 105 || iCountryType == 104))
                {
                    // A direct transfer happens only when IsZhongLiQuTransfer and IsOfficial both
                    // hold, or when the target map id equals ZhongLiQu (19). Otherwise the hero is
                    // sent to the birth position of the first distribution entry of NPC 50082.
                    if ((IsZhongLiQuTransfer() && IsOfficial()) || mapid == ZhongLiQu)
                    {
                        ReqTransTo(mapid, x, z);
                    }
                    else
                    {
                        INPCManager npcManager = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
                        List<ClientNpcDistributionInfo> lepNpcID = npcManager.GetNpcDistributionInfos(50082u);
                        // If the NPC has no distribution entry, nothing is sent.
                        if (lepNpcID != null && lepNpcID.Count > 0 && lepNpcID[0] != null)
                        {
                            ReqTransTo(lepNpcID[0].iMapID, lepNpcID[0].iBirthPosX, lepNpcID[0].iBirthPosZ);
                        }
                    }
                }
                else
                {
                    // Coordinates (0,0) mean a scene-only transfer. A point such as x=0, z=35
                    // still goes through ReqTransTo, because one coordinate is nonzero.
                    if (0 != x || 0 != z)
                    {
                        ReqTransTo(mapid, x, z);
                    }
                    else
                    {
                        ReqTransToScene(mapid);
                    }
                }
            }
        }
        /// <summary>
        /// get scene request level
        /// </summary>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public int GetSceneRequestlevel(int mapId)
        {
            // The MapConf row is looked up by map id. A missing row is logged and returns 0, which
            // callers cannot tell apart from a real limit of 0.
            MapConf mapConf = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetTableData<MapConf>((uint)mapId, 0u) as MapConf;
            if (null != mapConf)
            {
                return mapConf.iLevelLimit;
            }
            else
            {
                Debug.Error("地图开启等级数据空！！！！ mapId:{0}", mapId);
            }
            return 0;
        }

        /// <summary>
        /// get scene recommend lower level
        /// </summary>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public int GetSceneRecmLowerLevel(int mapId)
        {
            // Same lookup as GetSceneRequestlevel, but reads the row's lower recommended level; a
            // missing row also gives 0.
            MapConf mapConf = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetTableData<MapConf>((uint)mapId, 0u) as MapConf;
            if (null != mapConf)
            {
                return mapConf.iLowerLimitLevel;
            }
            else
            {
                Debug.Error("地图推荐等级等级数据空！！！！ mapId:{0}", mapId);
            }
            return 0;
        }
        /// <summary>
        /// get scene recommend upper level
        /// </summary>
        /// <param name="mapId"></param>
        /// <returns></returns>
        public int GetSceneRecmUpperLevel(int mapId)
        {
            // Same lookup, reading the upper recommended level; a missing row gives 0.
            MapConf mapConf = GameKernel.Get<IDataCenter>(EServiceType.DataCenter).GetTableData<MapConf>((uint)mapId, 0u) as MapConf;
            if (null != mapConf)
            {
                return mapConf.iUpperLimitLevel;
            }
            else
            {
                Debug.Error("地图推荐等级等级数据空！！！！ mapId:{0}", mapId);
            }
            return 0;
        }

        /// <summary>
        /// on recieved transfer result
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        private void OnRecvTransResult(CSMsgResult result, CSPKG msg)
        {
            // Transport-level errors are dropped: no text is shown and pathing is not resumed.
            if(result != CSMsgResult.NoError)
                return;

            int transRes = msg.stBody.stCSResTransfer.iResult;
            // For results 3, 5 and 10, the current auto-path is cancelled and restarted toward the
            // recorded destination. The map id comes from the reply.
            if( transRes == 3 ||
                transRes == 5 ||
                transRes == 10 )
            {
                IAutoFindPathSys autoFindPath = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                autoFindPath.Cancel();

                if (m_lastCountryId <= 0)
                {
                    m_lastCountryId = 101;
                }

                // The recorded point is used only when both coordinates are nonzero. For example,
                // lastPosX=120 with lastPosZ=0 falls back to the reply's iPosX and iPosZ.
                if (lastPosX!=0 && lastPosZ!=0)
                {
                    autoFindPath.AutoFindPath(lastPosX, lastPosZ, msg.stBody.stCSResTransfer.iMapID, (eCountryType)m_lastCountryId);
                }
                else
                {
                    
                    autoFindPath.AutoFindPath(msg.stBody.stCSResTransfer.iPosX, msg.stBody.stCSResTransfer.iPosZ, msg.stBody.stCSResTransfer.iMapID, (eCountryType)m_lastCountryId);
                }
            }

            // This runs for every error-free reply, including those that just restarted pathing.
            HandleTransResult(transRes);
        }
        private void HandleTransResult(int result)
        {
            int errCode = 0;

            // Result 0 is success. It flags the world map UI with ShouldBeDel and clears the
            // cached destination, so the next ReqTransToCurDst reads the auto-path service again.
            if( result == 0 )
            {
                GameObject go = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI(UIID.UIID_WorldMapUI);
                if( go != null )
                {
                    WorldMap worldMap = go.GetComponent<WorldMap>();
                    if( worldMap != null )
                    {
                        worldMap.ShouldBeDel = true;
                    }
                }

                m_tmpDestination = null;
                return;
            }
            else if( result == 1 )
            {
                errCode = 290008;
            }
            else if( result == 2 )
            {
                errCode = 290009;
            }
            else if( result == 3 )
            {
                errCode = 290010;
            }
            else if( result == 5 )
            {
                // Results 5 and 11 return before any text is shown. A result not listed here, such
                // as 4, leaves errCode at 0 and stops at the check below.
                errCode = 290012;
                return;
            }
            else if( result == 6 )
            {
                errCode = 290013;
            }
            else if( result == 7 )
            {
                errCode = 340003;
            }
            else if( result == 9 )
            {
                // Result 9 shows its text immediately, with the current scene's name as the
                // argument. It skips the message box path below.
                errCode = 240159;
                // This default name is used when the scene manager is unavailable.
                string mapName = "副本";
                ISceneMgr rkSceneMgr = GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr);
                if (rkSceneMgr != null)
                {
                    mapName = rkSceneMgr.GetSceneNameByMapID(rkSceneMgr.GetCurrentSceneID());
                }
                GameTextManager.Instance.ShowGameText((ENMGameTextID)errCode, mapName);
                return;
            }
            else if( result == 10 )
            {
                errCode = 290020;
            }
            else if( result == 11 )
            {
                errCode = 340003;
                return;
            }
            else if( result == 8 )
            {
                errCode = 290019;
            }
            
            if( errCode == 0 )
            {
                return;
            }

            // The transfer item's name is stored in custom string slot 1 before the text is
            // resolved, so the chosen text can include it.
            ClientGoodsBaseInfo propsBaseAttr = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).GetPropsItemBaseAttrByItemID(TRANSFER_ITEM_ID);
            string transferName = propsBaseAttr.ItemName;
            GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(1, transferName);

            if( errCode == 290010 )
            {
                IGamePropsSys gameProps = GameKernel.Get<IGamePropsSys>( EServiceType.GamePropsSys );
                if( gameProps != null )
                {
                    // Remaining cooldown is CoolDownTime multiplied by the normalized value.
                    // Results in (0,1) and negative results become 1, and anything above
                    // CoolDownTime is capped at it. For example, 60 × 0.25 gives "15秒", and 60 ×
                    // 0.01 = 0.6 gives 1. A result of exactly 0 stays 0.
                    float leftCd = propsBaseAttr.CoolDownTime * GetTransCDNormalized();
                    if (leftCd > 0 && leftCd < 1)
                    {
                        leftCd = 1;
                    }
                    if( leftCd < 0 ) 
                    {
                        leftCd = 1;
                    }

                    if (leftCd > propsBaseAttr.CoolDownTime)
                    {
                        leftCd = propsBaseAttr.CoolDownTime;
                    }
                    GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).SetCustomStringData(2, (int)leftCd + "秒");
                }
            }
            
            string content;
            // The text is fetched only after the custom string slots are set, then shown in an OK
            // message box.
            GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)(errCode), out content);

            GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK, content, true);
        }

        /// <summary>
        /// get trans item num
        /// </summary>
        /// <returns></returns>
        public int GetTransItemNum()
        {
            // Counts the transfer item in the prop bag only.
            return ( GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys).GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag ).GetPropsNumByPropsID( TRANSFER_ITEM_ID );
        }

        /// <summary>
        /// The uint constant is widened to ulong.
        /// </summary>
        public ulong GetTransItemID()
        {
            return TRANSFER_ITEM_ID;
        }

        /// <summary>
        /// Returns -1 when the props service is missing or the item cannot be built. Otherwise it
        /// returns the cooldown value for the item's cooldown type, which HandleTransResult
        /// multiplies by CoolDownTime.
        /// </summary>
        public float GetTransCDNormalized()
        {
            float leftCD = -1.0f;
            IGamePropsSys gameProps = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            GamePropsItem bagItemLighting = null;
            if (gameProps != null)
            {
                bagItemLighting = gameProps.BuildGameProps(TRANSFER_ITEM_ID) as GamePropsItem;
            }
            if(bagItemLighting != null)
            {
                 leftCD = gameProps.GetCooldownInfoByType(bagItemLighting.CooldownType);
            }


            return leftCD;
        }

        public bool IsOfficial()
        {
            // Returns false when the country system or its official data is absent. Otherwise it
            // reports whether the hero holds the ZHONGLIQU teleport power.
            ICountrySys rkCountrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
            if (rkCountrySys != null)
            {
                CountryOfficial rkOfficial = rkCountrySys.GetCountryOfficial();
                if(rkOfficial != null)
                {
                    return rkOfficial.Permission(ActorUtility.GetHeroSceneActor(), ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_TELEPORT_ZHONGLIQU);
                }
            }
            return false;
        }

        /// <summary>
        /// Returns true only when the hero is in scene ZhongLiQu (19) and the auto-path destination
        /// is either map ZhongLiQu or the hero's own country (SelfCountry, or a type equal to the
        /// hero's country number). Without a destination it returns false.
        /// </summary>
        public bool IsZhongLiQuTransfer()
        {
            IAutoFindPathSys autoFindPath = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            PathPoint dst = null;
            AutoFindPathInfo info = null;
            if (null != autoFindPath && autoFindPath.GetDstInfo(out info) && null != info)
            {
                dst = info.destination;
            }
            if (null!=dst)
            {
                ISceneMgr rkSceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
                SceneActor player = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();

                if (autoFindPath == null || rkSceneMgr == null || player == null)
                    return false;

                int nCountry = player.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
                int nSceneID = rkSceneMgr.GetCurrentSceneID();

                if((dst.m_MapId == ZhongLiQu && nSceneID == ZhongLiQu) ||
                   ((dst.m_CountryType == eCountryType.SelfCountry || (int)dst.m_CountryType == nCountry) && nSceneID == ZhongLiQu)
                   )
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// 判断传送需要的条件 判断传送目的地如果为边境或者本国国家 需要本国国家 如果是他国则需要该他国国家或者边境
        /// </summary>
        /// <returns></returns>
        public bool CanTrans(PathPoint destination = null)
        {
            // The level gate comes first. For example, a use level of 30 rejects a level 29 hero.
            if (TransItemUseLevel > ActorUtility.GetHeroLevel())
            {
                return false;
            }

            ISavageAssaultSys iSavageAssaultSys = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
            // No transfer is allowed while the SavageAssault service reports IsInKuaFuState.
            if (iSavageAssaultSys != null && iSavageAssaultSys.IsInKuaFuState(null))
            {
                return false;
            }

            IAutoFindPathSys autoFindPath = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            ISceneMgr rkSceneMgr = GameKernel.Get(EServiceType.SceneMgr) as ISceneMgr;
            SceneActor player = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();

            if (autoFindPath == null || rkSceneMgr == null || player == null)
                return false;

            // CountryID is the country of the current scene and nCountry is the hero's. A scene
            // country of 10 is the only case where a scene outside the hero's country can pass,
            // and only with the ZHONGLIQU teleport permission.
            int CountryID = rkSceneMgr.GetSceneCountryID();

            int nCountry = player.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            int nSceneID = rkSceneMgr.GetCurrentSceneID();

            //不能在副本内提交传送
            if (nSceneID >= 1000)
            {
                return false;
            }

            IEmperorSys emperSys = GameKernel.Get(EServiceType.EmperorSys) as IEmperorSys;
            // During the emperor war, only scene country 10 with that permission continues; any
            // other scene country fails at once.
            if (emperSys != null && emperSys.isInEmperorWar == true)
            {
                if (CountryID == 10)
                {
                    ICountrySys rkCountrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
                    CountryOfficial rkOfficial = rkCountrySys.GetCountryOfficial();
                    if( !rkOfficial.Permission(player, ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_TELEPORT_ZHONGLIQU) )
                    {
                        return false;
                    }
                }
                else
                {
                    return false;
                }
            }
            //攻城战不能传送
            ICityWarMgr cityWarSys = GameKernel.Get(EServiceType.CityWarMgr) as ICityWarMgr;
            // Both city war flags must be set for the check to block the transfer.
            if (cityWarSys != null && cityWarSys.bIsInCityWar == true && cityWarSys.isInCityWarMap == true)
            {
                return false;
            }

            // When no destination is passed, the auto-path destination is used. If neither exists,
            // the country checks are skipped and the result is true.
            if (destination == null && autoFindPath != null)
            {
                AutoFindPathInfo info = null;
                if (autoFindPath.GetDstInfo(out info) && null != info)
                {
                    destination = info.destination;
                }
            }
            if (destination != null)
            {
                // Whatever the destination's country, the hero passes when the scene country
                // equals their own, or when it is 10 and they hold the permission. For example,
                // hero country 2 in a scene of country 3 returns false.
                if (destination.m_CountryType == eCountryType.SelfCountry || nCountry == (int)destination.m_CountryType)
                {
                    if (CountryID != nCountry)
                    {
                        // 重立区
                        if (CountryID == 10)
                        {
                            ICountrySys rkCountrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
                            CountryOfficial rkOfficial = rkCountrySys.GetCountryOfficial();
                            if (!rkOfficial.Permission(player, ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_TELEPORT_ZHONGLIQU))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                }
                else
                {
                    if (CountryID != nCountry)
                    {
                        // 重立区
                        if (CountryID == 10)
                        {
                            ICountrySys rkCountrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
                            CountryOfficial rkOfficial = rkCountrySys.GetCountryOfficial();
                            if (!rkOfficial.Permission(player, ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_TELEPORT_ZHONGLIQU))
                            {
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        return true;
                    }
                }
            }
            return true;
        }

        #region private method
        /// <summary>
        /// 注入传送前缓存的目的地信息
        /// </summary>
        /// <param name="destination"></param>
        public void PushTmpDstInfo(PathPoint destination)
        {
            // A null argument is ignored, so an earlier cached destination stays. The cache is
            // cleared only by a successful transfer result.
            if (null != destination)
            {
                m_tmpDestination = destination;
            }
        }
        /// <summary>
        /// 结束更换场景 当gameState为dataclear结束会判断ui是否载入 没有则载入
        /// </summary>
        /// <param name="state"></param>
        /// <param name="newState"></param>
        /// <param name="para"></param>
        /// <param name="progress"></param>
        private void EndSceneChange(ENMGameState state, ENMGameState newState, int para, int progress)
        {
            // After a game state change ends, the map name UI is requested only if it is not
            // loaded and the SysTime UI is.
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null && uiSys.GetUI(UIID.UIID_MapNameUI) == null && uiSys.GetUI(UIID.UIID_SysTime) != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_MapNameUI);
            }
        }

        private int TransItemUseLevel
        {
            get
            {
                // Only a positive use level is cached. A non-positive item level, or the fallback
                // of 1 when the item cannot be built, is looked up again on the next read.
                if (m_UseLevel > 0)
                    return m_UseLevel;
                IGamePropsSys gameProps = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                GamePropsItem item = null;
                if (null != gameProps)
                {
                    item = gameProps.BuildGameProps(TRANSFER_ITEM_ID) as GamePropsItem;
                    if (null != item)
                    {
                        m_UseLevel = item.PropsUseLevel;
                        return item.PropsUseLevel;
                    }
                }
                return 1;
            }
        }

        private void OnClickMapTransferTalkTree(NPCActor npcActor, uint nEventID1, string strEventValue1, uint nEventID2, string strEventValue2, uint nEventID3, string strEventValue3, uint nEventID4, string strEventValue4)
        {
            // Only event id 129 requests a transfer. strEventValue1 must parse as the map id, and
            // strEventValue2 gives the country type byte, which stays 0 if it does not parse.
            if (nEventID1 == 129u)
            {
                int iMapID = 0;
                byte bCountryType = 0;
                byte.TryParse(strEventValue2, out bCountryType);
                if (npcActor != null && int.TryParse(strEventValue1, out iMapID))
                {
                    ICarterManager carter = GameKernel.Get<ICarterManager>(EServiceType.CarterManager);
                    if( null != carter )
                    {
                        // The request goes through the carter manager with the talking NPC's
                        // number, target map and target country.
                        CarterData data = new CarterData();
                        data.uiNpcNumber = npcActor.m_PropertyInfo.NpcNO;
                        data.iTargetMapID = iMapID;
                        data.bTargetCountryID = bCountryType;
                        carter.RequestTransfer(data);
                    }
                }
            }

            // The NPC dialog is closed whether or not a request was sent.
            IUISys rkUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (rkUISys != null)
            {
                UnityEngine.GameObject go = rkUISys.GetUI(UIID.UIID_NPCDialog);
                if (go != null)
                {
                    go.GetComponent<CyteTia.NPCDialog>().CloseDlg();
                }
            }
        }
        #endregion
    }
}
