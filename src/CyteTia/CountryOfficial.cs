/*
 * Client-side store and query layer for a country's official posts and its military-rank
 * leaderboards. Server notifications handled by _OnNotifyOfficialChange add or remove holders in
 * m_kCountryOfficialInfo, which is keyed by official post. The lookups by role ID, role name,
 * actor or post all scan that table. Rights and appointment permissions come from per-post table
 * rows fetched through the data center. Outgoing requests (appoint, depose, ban, rank view) go to
 * the game server, and rank replies refill two lists in place and raise onMilitaryRankDataChanged.
 * Initialize must run before ReqMilitaryRank, because it registers the handlers and seeds the
 * per-type throttle timestamps.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using net;
using UnityEngine;
using pelnelix;
using CyteTia.Framework;

namespace CyteTia {
    public class CountryOfficial {
        #region class variable

        /// <summary>
        /// Minimum seconds between two sent requests of the same rank type, compared against
        /// Time.realtimeSinceStartup in ReqMilitaryRank.
        /// </summary>
        public const float REQ_MILITARYRANK_INTERVAL = 600f; // 请求间隔10分钟

        /// <summary>
        /// Per rank type, the realtimeSinceStartup value of the last sent rank request. Initialize
        /// seeds it and UnInitialize empties it. ReqMilitaryRank reads it with the indexer, so a
        /// type with no entry makes that call throw KeyNotFoundException.
        /// </summary>
        private Dictionary<ENMMilitaryRankType, float> m_LastReqMilitaryRankTimeDict =
            new Dictionary<ENMMilitaryRankType, float>();

        /// <summary>
        /// Leaderboards rebuilt in place by _OnResMilitaryRank. The two properties below hand out
        /// these same list objects, so a reference held by a caller sees each refill.
        /// </summary>
        private List<RankItemData> m_LstPowerRank = new List<RankItemData>();
        private List<RankItemData> m_LstFamilyLeaderRank = new List<RankItemData>();

        /// <summary>
        /// Raised after every successful rank reply with the type the reply carried, even when that
        /// type matched neither list.
        /// </summary>
        public event Action<ENMMilitaryRankType> onMilitaryRankDataChanged;

        /// <summary>
        /// Official post to every holder of it. A post can have several holders, since
        /// GetArrangeOfficialList reads a second JINWUWEI. AddOfficial keeps role names unique
        /// within each list.
        /// </summary>
        private Dictionary<ENMCountryOfficialID, List<CountryOfficialData>> m_kCountryOfficialInfo =
            new Dictionary<ENMCountryOfficialID, List<CountryOfficialData>>();

        /// <summary>
        /// Raised after each handled add or remove notification.
        /// </summary>
        public event Action onOfficialChangeCallBack;

        #endregion

        #region interface

        /// <summary>
        /// Registers the two game-server handlers, then seeds the throttle timestamps. UnInitialize
        /// must remove the handlers with the same command IDs and delegates.
        /// </summary>
        public void Initialize() {
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint) net.EnmCmdID.CS_COUNTRY_NOTIFY_OFFICIAL_CHANGE,
                _OnNotifyOfficialChange, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint) net.EnmCmdID.CS_COUNTRY_RES_SEE_MILITARY_RANK,
                _OnResMilitaryRank, eYlmConnectorType.GameSvr);

            // Each type starts at minus the interval so the first request passes: at
            // realtimeSinceStartup 5, 5 - (-600) = 605 > 600. The ContainsKey checks keep a
            // repeated call from throwing on Dictionary.Add, and they keep timestamps already
            // recorded.
            if (!m_LastReqMilitaryRankTimeDict.ContainsKey(ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_FAMILY)) {
                m_LastReqMilitaryRankTimeDict.Add(ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_FAMILY,
                    -REQ_MILITARYRANK_INTERVAL);
            }

            if (!m_LastReqMilitaryRankTimeDict.ContainsKey(ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_COMBAT_POWER)) {
                m_LastReqMilitaryRankTimeDict.Add(ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_COMBAT_POWER,
                    -REQ_MILITARYRANK_INTERVAL);
            }
        }

        public void UnInitialize() {
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint) net.EnmCmdID.CS_COUNTRY_NOTIFY_OFFICIAL_CHANGE,
                _OnNotifyOfficialChange, eYlmConnectorType.GameSvr);
            Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint) net.EnmCmdID.CS_COUNTRY_RES_SEE_MILITARY_RANK,
                _OnResMilitaryRank, eYlmConnectorType.GameSvr);

            // After clearing, ReqMilitaryRank cannot run until Initialize reseeds the timestamps.
            // After re-initialization the next request of each type goes through at once.
            if (m_LastReqMilitaryRankTimeDict != null) {
                m_LastReqMilitaryRankTimeDict.Clear();
            }
        }

        public List<RankItemData> lstPowerRank {
            get { return m_LstPowerRank; }
        }

        public List<RankItemData> lstFamilyLeaderRank {
            get { return m_LstFamilyLeaderRank; }
        }

        // 根据官位ID获取指定官位信息
        public static ClientCountryOfficial GetCountryOfficialData(ENMCountryOfficialID officialId) {
            ClientCountryOfficial stData = null;
            // Looks up the post's client table row keyed by the official ID, with 0 as the second
            // key. The result is null when the data center service is missing, the row is absent,
            // or the row is not a ClientCountryOfficial.
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter != null) {
                stData = dataCenter.GetTableData<ClientCountryOfficial>((uint) officialId, 0) as ClientCountryOfficial;
            }
            return stData;
        }


        public static ClientCountryOfficial GetCountryOfficialData(ENMCountryOfficialID officialId,
            ref BinStringTable stringBinTable) {
            // Same lookup as the overload above, also returning the string table that turns the
            // row's text IDs into strings. When the data center is missing, stringBinTable is left
            // as passed in.
            ClientCountryOfficial stData = null;
            IDataCenter dataCenter = GameKernel.Get<IDataCenter>(EServiceType.DataCenter);
            if (dataCenter != null) {
                stData = dataCenter.GetTableData<ClientCountryOfficial>((uint) officialId, 0) as ClientCountryOfficial;
                stringBinTable = dataCenter.GetBinStringTable<ClientCountryOfficial>();
            }
            return stData;
        }

        // 根据官位ID获取官位名称
        public static string GetOfficialName(ENMCountryOfficialID officialId,
            ENMGender gender = ENMGender.ENM_GENDER_INVALID) {
            // Female gets OfficialNameFemale, and every other gender, including the INVALID
            // default, gets the male name. The result is null when either the row or the string
            // table is missing.
            BinStringTable stringTable = null;
            ClientCountryOfficial officialData = GetCountryOfficialData(officialId, ref stringTable);
            if (officialData != null && stringTable != null) {
                if (gender == ENMGender.ENM_GENDER_FEMALE)
                    return stringTable.GetStringByID(officialData.OfficialNameFemale);
                else
                    return stringTable.GetStringByID(officialData.OfficialNameMale);
            }
            return null;
        }

        // 根据官位ID获取官位描述
        public static string GetOfficalDescription(ENMCountryOfficialID officialId) {
            // Null unless both the row and its string table are found.
            BinStringTable stringTable = null;
            ClientCountryOfficial officialData = GetCountryOfficialData(officialId, ref stringTable);
            if (officialData != null && stringTable != null)
                return stringTable.GetStringByID(officialData.OfficialDescription);
            return null;
        }

        // 根据官位ID获取官位职责公示
        public static string GetOfficalDutyShow(ENMCountryOfficialID officialId) {
            BinStringTable stringTable = null;
            // Resolves the duty text the same way as the description above.
            ClientCountryOfficial officialData = GetCountryOfficialData(officialId, ref stringTable);
            if (officialData != null && stringTable != null)
                return stringTable.GetStringByID(officialData.OfficialDutyShow);
            return null;
        }


        // 根据权限ID获取权限名
        public static string GetOfficialPowerName(ENMCountryOfficialPowerID powerId) {
            // Fixed display names per power. Any power ID not listed, including unknown values,
            // yields string.Empty rather than null.
            switch (powerId) {
                case ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_ALLY:
                    return "國家外交";
                case ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_WAR:
                    return "發起國戰";
                case ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_APPOINT:
                    return "官員任命";
                case ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_ANNOUNCE:
                    return "發佈詔令";
                case ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_BIAOJU:
                    return "鏢局管理";
                case ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_FINANCE:
                    return "國庫資金";
                case ENMCountryOfficialPowerID.ENM_COUNTRY_OFFICIAL_POWER_ID_VIEW_MILITARY:
                    return "查看軍情";
                default:
                    return string.Empty;
            }
        }

        // 获取员官的权利列表
        public List<ENMCountryOfficialPowerID> GetOfficialPowerList(SceneActor actor = null) {
            // Stays null, not empty, when there is no hero or the actor holds no post, so callers
            // must check for null. With no actor given, the local hero is used.
            List<ENMCountryOfficialPowerID> lstPowerId = null;
            if (actor == null) {
                actor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                if (actor == null)
                    return lstPowerId;
            }
            List<CountryOfficialData> officialDataList = GetOfficialDataBySceneActor(actor);
            if (officialDataList != null && officialDataList.Count > 0) {
                lstPowerId = new List<ENMCountryOfficialPowerID>();
                for (int i = 0; i < officialDataList.Count; i++) {
                    ClientCountryOfficial data = GetCountryOfficialData(officialDataList[i].m_OfficialID);
                    // OfficialRight is a per-post flag array where index j set to 1 grants power
                    // ID j + 1; e.g. {1,0,1} grants powers 1 and 3. Contains skips powers already
                    // granted by another held post, so the union has no duplicates.
                    for (int j = 0; j < data.OfficialRight.Length; j++) {
                        if (data.OfficialRight[j] == 1) {
                            ENMCountryOfficialPowerID powerId = (ENMCountryOfficialPowerID) (j + 1);
                            if (!lstPowerId.Contains(powerId))
                                lstPowerId.Add(powerId);
                        }
                    }
                }
            }
            return lstPowerId;
        }

        // 判断当前某个员官是否具有指定的权利
        public bool Permission(ENMCountryOfficialID officialId, ENMCountryOfficialPowerID powerId) {
            ClientCountryOfficial data = GetCountryOfficialData(officialId);
            // Power IDs are 1-based against the 0-based OfficialRight array, so power 3 checks
            // index 2. An ID of 0, or one at or past the array length, gives false instead of an
            // out-of-range read.
            int dataIndex = (int) powerId - 1;
            return dataIndex >= 0 && dataIndex < data.OfficialRight.Length && data.OfficialRight[dataIndex] == 1;
        }

        // 判断当前某个玩家具有指定的权利
        public bool Permission(SceneActor actor, ENMCountryOfficialPowerID powerId) {
            // True as soon as any post the actor holds grants the power. An actor with no posts,
            // or a null lookup result, gives false.
            List<CountryOfficialData> officialList = GetOfficialDataBySceneActor(actor);
            if (officialList != null && officialList.Count > 0) {
                for (int i = 0; i < officialList.Count; i++) {
                    if (Permission(officialList[i].m_OfficialID, powerId))
                        return true;
                }
            }
            return false;
        }

        // 判断某个官位是否拥有任命另一个官位的权利
        public bool CanActorAppointOfficial(ENMCountryOfficialID appointOfficialId, SceneActor actor = null) {
            if (actor == null) {
                actor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
                if (actor == null)
                    return false;
            }
            List<CountryOfficialData> officialList = GetOfficialDataBySceneActor(actor);
            if (officialList == null || officialList.Count == 0)
                return false;
            for (int i = 0; i < officialList.Count; i++) {
                ClientCountryOfficial data = GetCountryOfficialData(officialList[i].m_OfficialID);
                // Same 1-based mapping on AppointPermission: appointing official ID 5 checks index
                // 4 of each held post's row. Posts whose row is missing from the table are
                // skipped.
                int index = (int) appointOfficialId - 1;
                if (data != null && index >= 0 && index < data.AppointPermission.Length) {
                    if (data.AppointPermission[index] == 1) {
                        return true;
                    }
                }
            }
            return false;
        }

        // 管理员服器清空
        public void Clear() {
            // Empties only the holder table; the rank lists and request timestamps are kept.
            m_kCountryOfficialInfo.Clear();
        }

        // 添加官位信息到管理器
        public void AddOfficial(CountryOfficialData kCountryOfficialData) {
            if (kCountryOfficialData == null)
                return;

            List<CountryOfficialData> officialInfoList = null;
            // For a known post, a holder with the same m_RoleName counts as already present and
            // the call does nothing, so a repeated add notification creates no duplicate. For a
            // new post, a fresh list is created holding just this record.
            if (m_kCountryOfficialInfo.TryGetValue(kCountryOfficialData.m_OfficialID, out officialInfoList)) {
                for (int i = 0; i < officialInfoList.Count; ++i) {
                    if (officialInfoList[i] != null &&
                        kCountryOfficialData.m_RoleName.Equals(officialInfoList[i].m_RoleName))
                        return;
                }
                officialInfoList.Add(kCountryOfficialData);
            }
            else {
                officialInfoList = new List<CountryOfficialData>();
                officialInfoList.Add(kCountryOfficialData);
                m_kCountryOfficialInfo.Add(kCountryOfficialData.m_OfficialID, officialInfoList);
            }
        }

        // 根据官位ID，移除官位信息
        public void RemoveOffcial(ENMCountryOfficialID officialID, string roleName) {
            // Removes only the first holder whose name matches, then stops. An unknown post or
            // name leaves the table unchanged.
            if (m_kCountryOfficialInfo.ContainsKey(officialID)) {
                List<CountryOfficialData> officialInfoList = m_kCountryOfficialInfo[officialID];
                if (officialInfoList.Count > 0) {
                    for (int i = 0; i < officialInfoList.Count; ++i) {
                        CountryOfficialData officialData = officialInfoList[i];
                        if (officialData != null && roleName.Equals(officialData.m_RoleName)) {
                            officialInfoList.Remove(officialData);
                            return;
                        }
                    }
                }
            }
        }

        // 根据官位ID获取该官位信息  获取某一类官职的某一级别
        public CountryOfficialData GetOfficialDataByOfficialID(ENMCountryOfficialID bOfficialID, int index = 0) {
            List<CountryOfficialData> officialInfoList;
            CountryOfficialData kCountryDateData = null;
            // index picks one holder of the post in insertion order. An index at or past the
            // count, or a post with no list, gives null.
            if (m_kCountryOfficialInfo.TryGetValue(bOfficialID, out officialInfoList)) {
                if (index >= officialInfoList.Count)
                    return null;
                kCountryDateData = officialInfoList[index];
                return kCountryDateData;
            }
            else
                return null;
        }

        /// <summary>
        /// Scans every post's list, so a role holding several posts yields one record per post. The
        /// result is a new list, empty when nothing matches.
        /// </summary>
        public List<CountryOfficialData> GetOfficialDataByRoleId(ulong roleId) {
            List<CountryOfficialData> dataList = new List<CountryOfficialData>();
            IDictionaryEnumerator it = m_kCountryOfficialInfo.GetEnumerator();
            while (it.MoveNext()) {
                List<CountryOfficialData> officialList = it.Value as List<CountryOfficialData>;
                if (officialList != null && officialList.Count > 0) {
                    for (int i = 0; i < officialList.Count; ++i) {
                        CountryOfficialData data = officialList[i];
                        if (data != null && data.roleId == roleId)
                            dataList.Add(data);
                    }
                }
            }
            return dataList;
        }

        /// <summary>
        /// Same scan as GetOfficialDataByRoleId but matched on roleName; records with a null
        /// roleName never match.
        /// </summary>
        public List<CountryOfficialData> GetOfficialDataByRoleName(string roleName) {
            List<CountryOfficialData> dataList = new List<CountryOfficialData>();
            IDictionaryEnumerator it = m_kCountryOfficialInfo.GetEnumerator();
            while (it.MoveNext()) {
                List<CountryOfficialData> officialList = it.Value as List<CountryOfficialData>;
                if (officialList != null && officialList.Count > 0) {
                    for (int i = 0; i < officialList.Count; ++i) {
                        CountryOfficialData data = officialList[i];
                        if (data != null && data.roleName != null && data.roleName.Equals(roleName))
                            dataList.Add(data);
                    }
                }
            }
            return dataList;
        }

        public List<CountryOfficialData> GetOfficialDataBySerialID(Int32 serialId) {
            // Resolves the scene actor by serial ID, then matches on its player ID. A missing
            // actor gives null.
            IActorManager actorManager = (IActorManager) GameKernel.Get(EServiceType.ActorManager);
            SceneActor actor = actorManager.GetActorByID(serialId);
            return GetOfficialDataBySceneActor(actor);
        }

        public List<CountryOfficialData> GetOfficialDataBySceneActor(SceneActor actor) {
            if (actor == null)
                return null;
            // The actor's ENM_Attr_ID attribute is the role ID compared against each stored
            // record's roleId.
            UInt64 playerId = actor.Attribute.GetUlongAttribute((int) ENMActorAttr.ENM_Attr_ID);
            return GetOfficialDataByRoleId(playerId);
        }

        // 获取指定玩家拥有的任命权限
        public List<ENMCountryOfficialID> GetAppointPermission(SceneActor actor) {
            if (actor == null)
                return null;
            UInt64 playerId = actor.Attribute.GetUlongAttribute((int) ENMActorAttr.ENM_Attr_ID);
            List<CountryOfficialData> playerOfficialList = GetOfficialDataByRoleId(playerId);
            if (playerOfficialList != null && playerOfficialList.Count > 0) {
                List<ENMCountryOfficialID> permissionList = new List<ENMCountryOfficialID>();
                for (int i = 0; i < playerOfficialList.Count; ++i) {
                    ClientCountryOfficial data = GetCountryOfficialData(playerOfficialList[i].m_OfficialID);
                    if (data != null) {
                        // Scans the first 19 AppointPermission entries, mapping index j to
                        // official ID j + 1, so each held post's row must have at least 19
                        // entries. The result is the union of appointable posts without
                        // duplicates, or null when the actor holds no post.
                        for (int j = 0; j < 19; ++j) {
                            if (data.AppointPermission[j] == 1) {
                                ENMCountryOfficialID officialId = (ENMCountryOfficialID) (j + 1);
                                if (!permissionList.Contains(officialId))
                                    permissionList.Add(officialId);
                            }
                        }
                    }
                }
                return permissionList;
            }
            return null;
        }

        // 判断某个角色是否为某个官员
        public bool IsOfficial(SceneActor actor, ENMCountryOfficialID officialId) {
            if (actor == null)
                return false;
            // True when any held record's post equals officialId. No actor or no posts gives
            // false.
            List<CountryOfficialData> officialList = GetOfficialDataBySceneActor(actor);
            if (officialList != null && officialList.Count > 0) {
                for (int i = 0; i < officialList.Count; ++i) {
                    if (officialList[i].m_OfficialID == officialId)
                        return true;
                }
            }
            return false;
        }


        // 根据官位Id获取官员列表
        public List<CountryOfficialData> GetOfficialDataByOfficialId(ENMCountryOfficialID officialId) {
            // Builds a new list of the stored records, so changing the result leaves the holder
            // table as it is.
            List<CountryOfficialData> officialList = new List<CountryOfficialData>();
            List<CountryOfficialData> officialInfoList = null;
            if (m_kCountryOfficialInfo.TryGetValue(officialId, out officialInfoList)) {
                officialList.AddRange(officialInfoList);
                officialInfoList = null;
            }

            // COMMANDER also collects holders of KING, QUEEN, DADUDU and TAISHI, appended in that
            // order after any COMMANDER holders. For example, one king and one taishi with no
            // commander gives a two-item list.
            if (officialId == ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_COMMANDER) {
                if (m_kCountryOfficialInfo.TryGetValue(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING,
                    out officialInfoList)) {
                    officialList.AddRange(officialInfoList);
                    officialInfoList = null;
                }

                if (m_kCountryOfficialInfo.TryGetValue(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_QUEEN,
                    out officialInfoList)) {
                    officialList.AddRange(officialInfoList);
                    officialInfoList = null;
                }

                if (m_kCountryOfficialInfo.TryGetValue(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_DADUDU,
                    out officialInfoList)) {
                    officialList.AddRange(officialInfoList);
                    officialInfoList = null;
                }

                if (m_kCountryOfficialInfo.TryGetValue(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_TAISHI,
                    out officialInfoList)) {
                    officialList.AddRange(officialInfoList);
                    officialInfoList = null;
                }
            }
            return officialList;
        }

        #endregion

        #region net msg

        // 任命官位
        public void AppointOfficial(ENMCountryOfficialID appointID, string roleName) {
            // Only sends the request; the local holder table changes through AddOfficial or
            // RemoveOffcial, which the change-notification handler calls. The post ID is narrowed
            // to a byte and the name is sent as UTF-8 bytes.
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32) EnmCmdID.CS_COUNTRY_REQ_APPOINT_OFFICIAL);
            msg.stBody.stReqAppointOfficial.bOfficialID = (byte) appointID;
            msg.stBody.stReqAppointOfficial.szRoleName = StringUtility.StringToUTF8Bytes(roleName);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        // 罢免官位
        public void DeposeOfficial(ENMCountryOfficialID appointID, string roleName) {
            // Mirror of AppointOfficial, using the depose command and body.
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32) EnmCmdID.CS_COUNTRY_REQ_DEPOSE_OFFICIAL);
            msg.stBody.stReqDeposeOfficial.bOfficialID = (byte) appointID;
            msg.stBody.stReqDeposeOfficial.szRoleName = StringUtility.StringToUTF8Bytes(roleName);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        // 请求军衔排行
        /// <summary>
        /// 请求军衔排行
        /// </summary>
        /// <returns>是否发送请求</returns>
        public bool ReqMilitaryRank(ENMMilitaryRankType rankType) {
            // Throttle per rank type. With the last send at 100 s, a call at 650 s gives 550, so
            // nothing is sent and false is returned; a call at 701 s gives 601 and is sent. The
            // timestamp moves only on a send, so refused calls don't extend the wait.
            float lastReqTime = m_LastReqMilitaryRankTimeDict[rankType];
            if (Time.realtimeSinceStartup - lastReqTime > REQ_MILITARYRANK_INTERVAL) {
                CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32) EnmCmdID.CS_COUNTRY_REQ_SEE_MILITARY_RANK);
                msg.stBody.stReqSeeMilitaryRank.bType = (byte) rankType;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
                m_LastReqMilitaryRankTimeDict[rankType] = Time.realtimeSinceStartup;
                return true;
            }
            return false;
        }

        // 请求禁言
        public void ReqBanSpeak(string roleName) {
            // Puts the role name as UTF-8 bytes into the ban-speak request body before sending.
            CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32) EnmCmdID.CS_COUNTRY_REQ_BAN_SPEAK);
            CSReqBanSpeak reqBanSpeak = msg.stBody.stReqBanSpeak;
            reqBanSpeak.szRoleName = StringUtility.StringToUTF8Bytes(roleName);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// Result of HasRoyalPower: a king, one of the other royal posts, or neither.
        /// </summary>
        public enum eRoyalPowerType {
            NONE,
            KING,
            OFFICIAL,
        }

        /// <summary>
        /// 判断当前玩家在国家体系有没有皇权
        /// </summary>
        /// <param name="actor"></param>
        public eRoyalPowerType HasRoyalPower(SceneActor actor) {
            // KING yields KING, and QUEEN, DADUDU or TAISHI yields OFFICIAL. The loop returns on
            // the first held record in either group, in the order the role-ID scan produced. A
            // null actor, no posts, or no such post gives NONE.
            List<CountryOfficialData> officialList = GetOfficialDataBySceneActor(actor);
            if (officialList != null && officialList.Count > 0) {
                for (int i = 0; i < officialList.Count; ++i) {
                    if (officialList[i].m_OfficialID == ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING)
                        return eRoyalPowerType.KING;
                    if (officialList[i].m_OfficialID == ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_QUEEN ||
                        officialList[i].m_OfficialID == ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_DADUDU ||
                        officialList[i].m_OfficialID == ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_TAISHI)
                        return eRoyalPowerType.OFFICIAL;
                }
            }
            return eRoyalPowerType.NONE;
        }

        // 获取任命排序列表
        public List<CountryOfficialData> GetArrangeOfficialList() {
            // Eight fixed display slots start as null placeholders so each can be assigned by
            // index. With no hero, all eight stay null.
            List<CountryOfficialData> dataList = new List<CountryOfficialData>();
            // 先将班底8个填空
            for (int i = 0; i < 8; ++i) {
                dataList.Add(null);
            }
            SceneActor actor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            if (actor == null)
                return dataList;
            // 列表第0个数据为锦衣卫正锦衣尉位置 第7个数据为副锦衣尉位置 如果二者都为空 则该位置为一个空的官位信息
            List<CountryOfficialData> officialList = GetOfficialDataByOfficialId(ENMCountryOfficialID
                .ENM_COUNTRY_OFFICIAL_ID_JINWUWEI);
            if (officialList != null && officialList.Count > 0) {
                // JINWUWEI holders beyond the second are not placed, and slot 7 stays null when
                // there is only one holder.
                dataList[0] = officialList[0];
                if (officialList.Count > 1) {
                    dataList[7] = officialList[1];
                }
            }

            // 列表第1个数据为御史位置
            officialList = GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_YUSHI);
            if (officialList != null && officialList.Count > 0) {
                dataList[1] = officialList[0];
            }

            // 列表第2个数据为大都督位置
            officialList = GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_DADUDU);
            if (officialList != null && officialList.Count > 0) {
                dataList[2] = officialList[0];
            }

            // 列表第3个数据为国王 第4个数据为皇后 为了方便显示 将国王皇后依据自己的性别进行位置调整
            ENMGender selfKingGender = GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryBase()
                .GetHeroCountryBaseData().enmKingGender;
            // A male king puts the king in slot 3 and the queen in slot 4. Any other gender swaps
            // them, so the king sits in slot 4.
            if (selfKingGender == ENMGender.ENM_GENDER_MALE) {
                officialList = GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING);
                if (officialList != null && officialList.Count > 0) {
                    dataList[3] = officialList[0];
                }
                officialList = GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_QUEEN);
                if (officialList != null && officialList.Count > 0) {
                    dataList[4] = officialList[0];
                }
            }
            else {
                officialList = GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_KING);
                if (officialList != null && officialList.Count > 0) {
                    dataList[4] = officialList[0];
                }
                officialList = GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_QUEEN);
                if (officialList != null && officialList.Count > 0) {
                    dataList[3] = officialList[0];
                }
            }

            // 列表第5个数据为太师位置
            officialList = GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_TAISHI);
            if (officialList != null && officialList.Count > 0) {
                dataList[5] = officialList[0];
            }

            // 列表第6个数据为丞相位置
            officialList = GetOfficialDataByOfficialId(ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_CHENGXIANG);
            if (officialList != null && officialList.Count > 0) {
                dataList[6] = officialList[0];
            }

            return dataList;
        }

        /// 处理官员变动信公告
        protected void _OnNotifyOfficialChange(CSMsgResult result, CSPKG msg) {
            // A failed result or a null message is ignored without raising the callback.
            if (result != CSMsgResult.NoError || msg == null)
                return;
            var notifyOfficialChange = msg.stBody.stNotifyOfficialChange;
            // bType 0 adds a holder, and any other value removes the holder with that post and
            // name.
            if (notifyOfficialChange.bType == 0) {
                var officialData = new CountryOfficialData();
                officialData.m_OfficialID = (ENMCountryOfficialID) notifyOfficialChange.stOfficialInfo.bOfficialID;
                officialData.m_RoleName =
                    StringUtility.UTF8BytesToString(ref notifyOfficialChange.stOfficialInfo.szRoleName);
                officialData.m_RoleId = notifyOfficialChange.stOfficialInfo.ullRoleID;
                // Each added record stores the hero country's king gender as it is when the
                // notification is handled.
                officialData.m_KingGender =
                    GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryBase().GetHeroCountryBaseData().enmKingGender;
                AddOfficial(officialData);
            }
            else {
                ENMCountryOfficialID officialID = (ENMCountryOfficialID) notifyOfficialChange.stOfficialInfo.bOfficialID;
                string roleName =
                    StringUtility.UTF8BytesToString(ref notifyOfficialChange.stOfficialInfo.szRoleName);
                RemoveOffcial(officialID, roleName);
            }

            // Raised after both add and remove, including when the add or remove changed nothing.
            if (onOfficialChangeCallBack != null)
                onOfficialChangeCallBack();
        }

        // 查看军衔回复
        /// <summary>
        /// 返回军衔排行数据
        /// </summary>
        protected void _OnResMilitaryRank(CSMsgResult result, CSPKG msg) {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            CSResSeeMilitaryRank stResSeeMilitaryRank = msg.stBody.stResSeeMilitaryRank;
            ENMMilitaryRankType rankType = (ENMMilitaryRankType) stResSeeMilitaryRank.bType;
            // A reply refills only the list for its type: the list is cleared first, then the
            // first bCnt entries are appended in received order. Any other type value changes no
            // list.
            if (rankType == ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_COMBAT_POWER) {
                m_LstPowerRank.Clear();
                if (stResSeeMilitaryRank.bCnt > 0) {
                    for (int i = 0; i < stResSeeMilitaryRank.bCnt; i++) {
                        string familyName =
                            StringUtility.UTF8BytesToString(ref stResSeeMilitaryRank.stRankDataList[i].FamilyName);
                        string roleName =
                            StringUtility.UTF8BytesToString(ref stResSeeMilitaryRank.stRankDataList[i].RoleName);
                        UInt32 score = stResSeeMilitaryRank.stRankDataList[i].Score;
                        m_LstPowerRank.Add(new RankItemData(familyName, roleName, score, RankItemType.Power));
                    }
                }
            }
            else if (rankType == ENMMilitaryRankType.ENM_MILITARY_RANK_TYPE_FAMILY) {
                m_LstFamilyLeaderRank.Clear();
                if (stResSeeMilitaryRank.bCnt > 0) {
                    for (int i = 0; i < stResSeeMilitaryRank.bCnt; i++) {
                        string familyName =
                            StringUtility.UTF8BytesToString(ref stResSeeMilitaryRank.stRankDataList[i].FamilyName);
                        string roleName =
                            StringUtility.UTF8BytesToString(ref stResSeeMilitaryRank.stRankDataList[i].RoleName);
                        UInt32 score = stResSeeMilitaryRank.stRankDataList[i].Score;
                        m_LstFamilyLeaderRank.Add(new RankItemData(familyName, roleName, score, RankItemType.Family));
                    }
                }
            }
            if (onMilitaryRankDataChanged != null)
                onMilitaryRankDataChanged(rankType);
        }

        /// <summary>
        /// 返回官员在线信息
        /// </summary>
        /// <param name="result"></param>
        /// <param name="msg"></param>
        protected void _OnResOfficialOnlineInfo(CSMsgResult result, CSPKG msg) {
            if (result != CSMsgResult.NoError || msg == null)
                return;
            var csResOfficialOnlineInfo = msg.stBody.stCSResOfficialOnlineInfo;
            // For each reported role, sets m_Online on every stored record matched by roleName:
            // bOnline 1 gives true and any other value gives false. Names with no stored record
            // are skipped.
            for (int i = 0; i < csResOfficialOnlineInfo.iOfficialNum; ++i) {
                string roleName =
                    StringUtility.UTF8BytesToString(ref csResOfficialOnlineInfo.astOfficialRoleOnlineInfo[i].szRoleName);
                List<CountryOfficialData> officialList = GetOfficialDataByRoleName(roleName);
                if (officialList != null && officialList.Count > 0) {
                    for (int j = 0; j < officialList.Count; ++j) {
                        officialList[j].m_Online =
                            csResOfficialOnlineInfo.astOfficialRoleOnlineInfo[i].bOnline == 1 ? true : false;
                    }
                }
            }
        }

        #endregion
    }
}
