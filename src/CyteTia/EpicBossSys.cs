/*
 * Keeps a client-side list of epic bosses built from the game server's boss refresh reply, and
 * hands that list to the boss list UI. Initialize registers _OnRefreshBossInfo for the reply and
 * UnInitialize removes it, while ReqRefreshBossInfo sends the bodiless request. Each accepted
 * reply rebuilds m_BossInfoEntityList from scratch, using the NPC manager and data center to
 * resolve names, levels, map names and display strings. It then passes the list to
 * UIBossInfoController if that UI exists. AutoFindBoss and GetBossInfoByMapId read the same list
 * afterwards, so they see only the last reply that got past the result checks.
 */
using System;
using System.Collections.Generic;
using System.Text;
using CyteTia;
using CyteTia.Framework;
using net;
using pelnelix;
using bralevan;
using tsf4g_tdr_csharp;
using UnityEngine;

namespace CyteTia
{
    public class EpicBossSys : IInitializeable, IEpicBossSys
    {
        public const uint BianJingChuanSongGuanNo = 50082;
        public const string CHARACTER_SELF_COUNTRY = "本國";
        public const string CHARACTER_CONNTRY = "國家";
        public const string CHARACTER_WORLD = "世界";
        public const string CHARACTER_ALREADY_REFRESH = "已刷新";

        //-------------------------------------------------------------------------------
        private eServiceState m_eServiceState;
        /// <summary>
        /// Rebuilt on every accepted refresh reply. Each entry's m_idx equals its position here
        /// because entries are appended in reply order, and AutoFindBoss relies on that when the UI
        /// passes a row's m_idx back.
        /// </summary>
        private List<BossInfoEntity> m_BossInfoEntityList = new List<BossInfoEntity>();

		public uint uiServiceLevel
		{
			get;
			set;
		}

        public void Initialize()
        {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)ProtoId.SCPKG_CLIENT_REQ_BOSS_ID, _OnRefreshBossInfo, eYlmConnectorType.GameSvr);
            m_eServiceState = eServiceState.Initialized;
        }

        public void UnInitialize()
        {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)ProtoId.SCPKG_CLIENT_REQ_BOSS_ID, _OnRefreshBossInfo, eYlmConnectorType.GameSvr);
            m_eServiceState = eServiceState.Shutdown;
        }

        public eServiceState GetServiceState()
        {
            return m_eServiceState;
        }

        public void ReqRefreshBossInfo()
        {
            // The request carries no body fields. The reply arrives later on _OnRefreshBossInfo,
            // and only that handler updates the list.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)ProtoId.CSPKG_CLIENT_REQ_BOSS_ID, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0, NetExceptionProcessType.NO_PROCESS);
        }

        public void AutoFindBoss(int idx)
        {
            // idx is a list position, not a boss or map ID. Out-of-range values, including one
            // kept from a list that a later reply shrank, are ignored.
            if (idx < 0 || idx >= m_BossInfoEntityList.Count)
                return;


            BossInfoEntity bossInfo = m_BossInfoEntityList[idx];
            IAutoFindPathSys autoFindPathSys = GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
            // The stored 2D position holds the server X and Z coordinates, so the Vector2 y is the
            // world Z. Both are truncated to int for path finding.
            autoFindPathSys.AutoFindPathAndCombat((int)bossInfo.m_bossPos2D.x, (int)bossInfo.m_bossPos2D.y, bossInfo.m_mapId, (eCountryType)bossInfo.m_countryId, null, null);
        }

        public List<BossInfoEntity> GetBossInfoByMapId(int mapId)
        {
            // Returns null only when the list is empty. When bosses exist but none are on mapId,
            // an empty list comes back, so callers must handle both results.
            if (m_BossInfoEntityList == null || m_BossInfoEntityList.Count == 0)
                return null;

            List<BossInfoEntity> list = new List<BossInfoEntity>();
            for (int i = 0; i < m_BossInfoEntityList.Count; ++i)
            {
                if (m_BossInfoEntityList[i].m_mapId == mapId)
                    list.Add(m_BossInfoEntityList[i]);
            }
            return list;
        }
        //-------------------------------------------------------------------------------

        protected void _OnRefreshBossInfo(CSMsgResult result, CSPKG msg)
        {
            // Transport errors and non-zero server results return before the clear below, so the
            // previous list stays as it was.
            if (result != CSMsgResult.NoError)
                return;

            CSResBossRefreshInfo bossRefreshInfo = msg.stBody.stCSResBossRefreshInfo;
            if (bossRefreshInfo.m_iResult != 0) // result 是服務器操作結果码（0：成功，其他：失敗）
            {
                return;
            }

            // The list is cleared before the service and hero lookups. If the NPC manager, data
            // center or hero is missing, the list stays empty and the UI is not refreshed.
            m_BossInfoEntityList.Clear();
            INPCManager npcMgr = GameKernel.Get<INPCManager>(EServiceType.NPCManager);
            if (npcMgr == null) return;
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter == null) return;
            IActorManager actMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            SceneActor hero = actMgr.GetHero();

            if (hero == null) return;
            // The hero's country is compared with each boss's country below, both to promote live
            // bosses to SELF and to choose the own-country label.
            int localCountry = hero.Attribute.GetByteAttribute((int)enActorAttribute.ACTOR_ATTRIBUTE_COUNTRYID);
            // m_iCount bounds the loop, not the array length. Every iteration appends exactly one
            // entry, which keeps m_idx equal to the list position.
            for (int i = 0; i < bossRefreshInfo.m_iCount; ++i)
            {
                CSBossRefreshInfo info = bossRefreshInfo.m_stBossRefreshInfo[i];
                BossInfoEntity bossInfo = new BossInfoEntity();
                bossInfo.m_idx = i;
                bossInfo.m_mapId = info.m_iMapStaticID;
                bossInfo.m_bossPos2D = new Vector2(info.m_nPosition.x, info.m_nPosition.z);

                //boss名字和等级
                ClientNpcPropertyInfo npcInfo = npcMgr.GetNpcPropertyInfo(info.m_dwNpcNO);
                // An unknown NPC number leaves name and level null.
                if (npcInfo != null)
                {
                    bossInfo.m_bossName = npcMgr.GetNpcPropertyString(npcInfo.RoleName);
                    bossInfo.m_bossLevel = npcInfo.NpcLevel.ToString();
                }

                //boss類型
                bossInfo.m_bossType = (info.m_bIsWorldBoss == 1) ? CHARACTER_WORLD : CHARACTER_CONNTRY;
                // The type starts as WORLD or LOCAL from the world flag and may be overwritten
                // twice below: first to NOT_REFRESH when a refresh time is set, then to SELF for a
                // live boss in the hero's country. The m_bossType text always keeps the world-flag
                // meaning.
                bossInfo.m_type = (info.m_bIsWorldBoss == 1) ? eBossInfoEntityType.WORLD : eBossInfoEntityType.LOCAL;

                //boss下次刷新時間
                uint refreshTime = info.m_dwRefreshTime;
                // A non-zero refresh time forces NOT_REFRESH, and zero stores the
                // already-refreshed text. Example: hour, minute and second fields of 9, 5 and 30
                // become "09:05:30".
                if (refreshTime > 0)
                {
                    TdrTime time = new TdrTime(refreshTime);
                    StringBuilder sb = new StringBuilder();
                    sb.Append(ConvertToTimeFormat(time.nHour));
                    sb.Append(":");
                    sb.Append(ConvertToTimeFormat(time.bMin));
                    sb.Append(":");
                    sb.Append(ConvertToTimeFormat(time.bSec));
                    bossInfo.m_bossNextRefreshTime = sb.ToString();

                    bossInfo.m_type = eBossInfoEntityType.NOT_REFRESH;
                }
                else
                    bossInfo.m_bossNextRefreshTime = CHARACTER_ALREADY_REFRESH;

                //boss血量百分比
                if (bossInfo.m_type == eBossInfoEntityType.NOT_REFRESH)
                {
                    // HP is hidden for pending bosses. Otherwise the server percentage is shown,
                    // so 75 becomes "75%".
                    bossInfo.m_bossHp = "--";
                }
                else
                {
                    bossInfo.m_bossHp = info.m_dwRemainBloodPercent + "%";
                }

                //朝代
                int countryID = info.m_bCountryID;
                // Only live bosses become SELF. A pending boss stays NOT_REFRESH even in the
                // hero's country, so the UI gives it the not-refreshed color.
                if (countryID == localCountry && (bossInfo.m_type == eBossInfoEntityType.LOCAL || bossInfo.m_type == eBossInfoEntityType.WORLD))
                {
                    bossInfo.m_type = eBossInfoEntityType.SELF;
                }
                bossInfo.m_countryId = countryID;

                // Pending world bosses get "--" as their country, while pending local bosses still
                // show one. Example: a live boss from the hero's country gets the own-country
                // constant, and a foreign boss gets its name from CountrySys.
                if (bossInfo.m_type == eBossInfoEntityType.NOT_REFRESH && info.m_bIsWorldBoss == 1)
                {
                    bossInfo.m_bossCountry = "--";
                }
                else if (countryID == localCountry)
                {
                    bossInfo.m_bossCountry = CHARACTER_SELF_COUNTRY;
                }
                else
                {
                    bossInfo.m_bossCountry = CountrySys.GetCountryNameByID((ENMCountryID)info.m_bCountryID);
                }

                //地图名(嘉峪关...)
                if (bossInfo.m_type == eBossInfoEntityType.NOT_REFRESH)
                {
                    // "--" is also the marker that UIBossRowInfo.OnBtnFindPathClick checks to
                    // refuse path finding, so pending bosses must keep this exact text.
                    bossInfo.m_bossPosition = "--";
                }
                else
                {
                    // Live bosses look up the map row by static ID, then translate its name ID
                    // through the map string table.
                    MapConf mapConf = (MapConf)dataCenter.GetTableData<MapConf>((uint)info.m_iMapStaticID, 0);
                    BinStringTable tableMapName = (BinStringTable)dataCenter.GetBinStringTable<MapConf>();
                    StringBuilder stringBuilder = new StringBuilder();
                    stringBuilder.Append(tableMapName.GetStringByID(mapConf.szMapName));
                    bossInfo.m_bossPosition = stringBuilder.ToString();
                }

                m_BossInfoEntityList.Add(bossInfo);
            }


            // The UI is filled only if the boss window is already loaded. Otherwise the list is
            // still kept for later queries.
            UIBossInfoController ctrl = GameKernel.Get<IUISys>(EServiceType.UISys).GetUI<UIBossInfoController>(UIID.UIID_EPIC_BOSS);
            if (ctrl != null)
                ctrl.Initialize(m_BossInfoEntityList);
        }

        /// <summary>
        /// Zero-pads to two digits for the time string: 7 becomes "07", 12 stays "12", negatives
        /// become "00", and values of 100 or more keep all their digits.
        /// </summary>
        private string ConvertToTimeFormat(int timeNum)
        {
            string result = string.Empty;
            if (timeNum < 0)
            {
                result = "00";
            }
            else if (timeNum < 10)
            {
                result = "0" + timeNum;
            }
            else
            {
                result = timeNum.ToString();
            }

            return result;
        }
    }

    /// <summary>
    /// Display-ready snapshot of one boss row. Most fields are preformatted strings, while m_idx,
    /// m_type, m_mapId, m_countryId and m_bossPos2D drive coloring and path finding.
    /// </summary>
    public class BossInfoEntity
    {
        public int m_idx;
        public eBossInfoEntityType m_type;
        public int m_countryId;
        public int m_mapId;
        public Vector2 m_bossPos2D;
        public string m_bossName;
        public string m_bossType;
        public string m_bossLevel;
        public string m_bossHp;
        public string m_bossCountry;
        public string m_bossPosition;
        public string m_bossNextRefreshTime;
    }
}
