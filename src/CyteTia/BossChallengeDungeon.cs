/*
 * Tracks the boss challenge stages by caching every PWorldInfo row whose PWorldMapType is 5, keyed
 * by NpcID, which is then used to pick a quality frame sprite for a boss. OnReqGetChallengeBoss
 * sends CS_REQ_FAMOUS_PWORLD_INFO, and the reply arrives at OnNotifyFamousPWorldInfo. That handler
 * either raises OnChallengeBossGetEvent at once with a nonzero rolled stage ID, or sends
 * CS_REQ_CHOOSE_FAMOUS_PWORLD. The reply to that request raises the same event from
 * OnResChooseFamousPWorld, so subscribers receive the stage ID by either route. Initialize
 * registers both handlers and fills the cache, and UnInitialize unregisters the handlers.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia
{
    public class BossChallengeDungeon : IDungeonBase
    {
        /// <summary>
        /// Raised from two handlers, OnResChooseFamousPWorld and OnNotifyFamousPWorldInfo, so a
        /// subscriber cannot tell which message produced the ID it receives.
        /// </summary>
        public event Action<uint> OnChallengeBossGetEvent;
        /// <summary>
        /// 缓存PWorldMapType为5的关卡数据，Key:NpcID Value:PWorldInfo
        /// </summary>
        Dictionary<int, PWorldInfo> m_dicBossData = new Dictionary<int, PWorldInfo>();

        public void Initialize()
        {
            if (NetworkSys.Instance != null)
            {
                // Together these two handlers form a chain: the info notification may send the
                // choose request, and the response to that request comes back to the first
                // handler.
                NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_CHOOSE_FAMOUS_PWORLD, new MsgProcessCallback(OnResChooseFamousPWorld), eYlmConnectorType.GameSvr);
                NetworkSys.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FAMOUS_PWORLD_INFO, new MsgProcessCallback(OnNotifyFamousPWorldInfo), eYlmConnectorType.GameSvr);
            }

            // If the data center or the table is not ready yet, the cache stays empty, and a later
            // call to InitBossList can still fill it.
            InitBossList();
        }

        public void OnSrvDisConnected(eYlmConnectorType type) { return; }

        public void OnSrvReConnected(eYlmConnectorType type) { return; }

        public void OnSrvReconnectLogin(eYlmConnectorType type) { return; }

        public void OnEndGameStateChange(ENMGameState oldState, ENMGameState newState, int preSceneId, int param) { return; }

        public void UnInitialize()
        {
            if (NetworkSys.Instance != null)
            {
                NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_CHOOSE_FAMOUS_PWORLD, new MsgProcessCallback(OnResChooseFamousPWorld), eYlmConnectorType.GameSvr);
                NetworkSys.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_NOTIFY_FAMOUS_PWORLD_INFO, new MsgProcessCallback(OnNotifyFamousPWorldInfo), eYlmConnectorType.GameSvr);
            }
        }

        /// <summary>
        /// 初始化挑战BOSS的关卡列表
        /// </summary>
        public void InitBossList()
        {
            // Makes the load one-shot: once any entry is cached, later calls do nothing, so rows
            // added to the table afterwards are not picked up; while the cache is empty, each call
            // scans the table again.
            if (m_dicBossData.Count > 0)
                return;
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter == null || dataCenter.GetTableManager() == null)
                return;
            TableData pworldTable = dataCenter.GetTableManager().GetTable<PWorldInfo>();
            Dictionary<uint, object> dicData = pworldTable == null ? null : pworldTable.GetDataDictionary();
            if (dicData != null)
            {
                System.Collections.IDictionaryEnumerator ie = dicData.GetEnumerator();
                while (ie.MoveNext())
                {
                    // The value is cast with 'as', so any entry that is not a PWorldInfo becomes
                    // null and is skipped by the check below.
                    PWorldInfo info = ie.Value as PWorldInfo;
                    // When two rows share an NpcID, the first one enumerated is kept; Dictionary
                    // enumeration order is unspecified, so which row wins is not fixed.
                    if (info != null && info.PWorldMapType == 5 && !m_dicBossData.ContainsKey(info.NpcID))
                    {
                        m_dicBossData[info.NpcID] = info;
                    }
                }
            }
        }

        /// <summary>
        /// 按照品质获取底板
        /// </summary>
        public Sprite GetBossQualityImage(int iNpcID)
        {
            Sprite sprite = null;
            // Stays 0 when the NpcID is not cached, which falls through to the default white frame
            // below.
            int iQuality = 0;
            PWorldInfo info = null;
            if (m_dicBossData.TryGetValue(iNpcID, out info))
            {
                iQuality = info.NpcQuality;
            }

            string strImgName = string.Empty;
            // For example, NpcQuality 4 selects the green frame, while an uncached NpcID (quality
            // 0) or a quality of 6 both get the white frame.
            switch (iQuality)
            {
                case 1:
                    strImgName = "ui_frame_white_RGB";
                    break;
                case 2:
                    strImgName = "ui_frame_blue_RGB";
                    break;
                case 3:
                    strImgName = "ui_frame_yellow_RGB";
                    break;
                case 4:
                    strImgName = "ui_frame_green_RGB";
                    break;
                case 5:
                    strImgName = "ui_frame_purple_RGB";
                    break;
                default:
                    strImgName = "ui_frame_white_RGB";
                    break;
            }

            // If PublicResource.data is null, the method returns null, so callers must handle a
            // missing sprite.
            if (PublicResource.data != null)
            {
                sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, strImgName);
            }

            return sprite;
        }

        public void OnReqGetChallengeBoss()
        {
            // Starts the chain; the reply is handled by OnNotifyFamousPWorldInfo, which either
            // reports a rolled stage or asks the server to choose one.
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_FAMOUS_PWORLD_INFO, 0u);
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref stPkg);
        }

        #region NetworkMsg
        void OnResChooseFamousPWorld(CSMsgResult result, net.CSPKG msg)
        {
            // A failed or empty reply is dropped with no event, so a subscriber waiting for a
            // stage ID gets nothing.
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }
            net.CSResChooseFamousPWorld info = msg.stBody.stCSResChooseFamousPWorld;
            if (info != null && OnChallengeBossGetEvent != null)
            {
                // dwPWorldID is passed on as received, with no zero check, unlike the notification
                // path.
                OnChallengeBossGetEvent(info.dwPWorldID);
            }
        }

        void OnNotifyFamousPWorldInfo(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError || msg == null)
            {
                return;
            }
            net.CSNotifyFamousPWorldInfo info = msg.stBody.stCSNotifyFamousPWorldInfo;
            if (info != null)
            {
                // A nonzero rolled stage ID is relayed at once; zero means no stage has been
                // rolled, so message CS_REQ_CHOOSE_FAMOUS_PWORLD is sent to ask the server for one.
                if (info.dwRollPWorldID != 0)
                {
                    if (OnChallengeBossGetEvent != null)
                    {
                        OnChallengeBossGetEvent(info.dwRollPWorldID);
                    }
                }
                else
                {
                    // The chosen stage ID reaches subscribers later, through
                    // OnResChooseFamousPWorld, not from this method.
                    net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CHOOSE_FAMOUS_PWORLD, 0u);
                    CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref stPkg);
                }
            }
        }
        #endregion
    }
}
