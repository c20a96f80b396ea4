/*
 * Static helpers that turn client team actions into game-server requests. Each method builds a
 * packet with ProtocolUtility.BuildCSMsg for one team command ID, fills the body struct that goes
 * with that command, and sends the packet by reference through NetworkSys to the GameSvr
 * connector. No state is kept between calls, and no method waits for a reply. Two methods differ
 * from this pattern: the auto-team flag goes through the misc settings service instead of a team
 * packet, and the fast-join request checks its list before building anything.
 */
using CyteTia;
using CyteTia.Framework;
using System.Collections.Generic;

/// <summary>
/// 组队消息请求发送
/// </summary>
namespace CyteTia
{
    /// <summary>
    /// 客户端发送队伍消息
    /// </summary>
    public class TeamMsgSender
    {
        /// <summary>
        /// 组队--邀请别人入队
        /// </summary>
        public static void RequestTeamInvitePlayerJoin(ulong ullTargetRoleID)
        {           
            // Every request in this class passes 0 as the second BuildCSMsg argument and varies
            // only the command ID. The body field filled next must be the one that goes with that
            // command ID.
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_INVITE_PLAYER_JOIN_REQ, 0);
            stPkg.stBody.stCSTeamInvitePlayerJoinReq.ullTargetRoleID = ullTargetRoleID;
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
            // The 'invite sent' text is shown right after sending, before any server answer. It
            // therefore appears even if the server later turns the invite down.
            GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).ShowGameText(ENMGameTextID.TEXTID_ALREADY_SEND_INVITE);
        }

        /// <summary>
        /// 队长踢队员
        /// </summary>
        public static void RequestKickTeamMember(ulong ullTargetRoleID)
        {
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_KICK_MEMBER_REQ, 0);
            stPkg.stBody.stCSTeamKickMemberReq.ullTargetRoleID = ullTargetRoleID;
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求被队长邀请入队的响应
        /// </summary>
        public static void RequestTeamMemberJoinAnswer(ulong ullInviterRoleID, byte btResult)
        {
            // This is the answer from the invited player. The inviter's role ID says which
            // invitation is being answered, and btResult is copied unchanged into bResult.
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_MEMBER_JOIN_ANSWER, 0);
            stPkg.stBody.stCSTeamMemberJoinAnswer.ullInviterRoleID = ullInviterRoleID;
            stPkg.stBody.stCSTeamMemberJoinAnswer.bResult = btResult;
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求队长允许队员入队的响应
        /// </summary>
        public static void RequestTeamLeaderJoinAnswer(ulong ullTargetRoleID, byte btResult)
        {
            // This is the leader's side of a join. btResult is copied unchanged into bResult for
            // the given target role.
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_LEADER_JOIN_ANSWER, 0);
            stPkg.stBody.stCSTeamLeaderJoinAnswer.ullTargetRoleID = ullTargetRoleID;
            stPkg.stBody.stCSTeamLeaderJoinAnswer.bResult = btResult;
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 队长转让
        /// </summary>
        public static void RequestTeamTransLeader(ulong ullTargetRoleID)
        {
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_TRANS_LEADER_REQ, 0);
            stPkg.stBody.stCSTeamTransLeaderReq.ullTargetRoleID = ullTargetRoleID;
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 队员主动要求退出
        /// </summary>
        public static void RequestTeamMemberLeaveTeam()
        {
            // No body field is set, so the command ID alone carries the request. The nearby-team,
            // nearby-player and team-info requests below work the same way.
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_MEMBER_LEAVE_REQ, 0);
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        ///   请求附近的队伍信息
        /// </summary>
        public static void RequestTeamGetNearTeam()
        {
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_GET_NEAR_TEAM_REQ, 0);
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求附近有几个玩家
        /// </summary>
        public static void RequestTeamGetNearPlayer()
        {
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_GET_NEAR_PLAYER_REQ, 0);
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求加入自动组队池
        /// </summary>
        public static void RequestTeamJoinAutoTeamPool(int iActID)
        {
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_JOIN_AUTO_TEAM_POOL_REQ, 0);
            stPkg.stBody.stCSTeamJoinAutoTeamPoolReq.iActID = iActID;
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求离开自动组队池
        /// </summary>
        public static void RequestTeamLeaveAutoTeamPool(int iActID)
        {
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_LEAVE_AUTO_TEAM_POOL_REQ, 0);
            stPkg.stBody.stCSTeamLeaveAutoTeamPoolReq.iActID = iActID;
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 发布招募队伍
        /// </summary>
        public static void RequestTeamReleaseRecruit(int iActID, string szRecruitInfo)
        {
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_RELEASE_RECRUIT_REQ, 0);
            stPkg.stBody.stCSTeamReleaseRecruitReq.iActID = iActID;
            // The recruit text goes out as UTF-8 bytes. Its size in the packet is its byte count,
            // not its character count.
            stPkg.stBody.stCSTeamReleaseRecruitReq.szRecruitInfo = StringUtility.StringToUTF8Bytes(szRecruitInfo);
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 取消招募队伍
        /// </summary>
        public static void RequestTeamCancelRecruit(int iActID)
        {
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_CANCEL_RECRUIT_REQ, 0);
            stPkg.stBody.stCSTeamCancelRecruitReq.iActID = iActID;
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求最开始的招募列表
        /// </summary>
        public static void RequestTeamGetRecruitList(int iActID = 0)
        {
            // When the caller leaves out iActID, the default 0 is sent to the server unchanged.
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_GET_RECRUIT_LIST_REQ, 0);
            stPkg.stBody.stCSTeamGetRecruitListReq.iActID = iActID;
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// 请求队伍信息
        /// </summary>
        public static void RequestGetTeamInfo()
        {
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_GET_TEAM_INFO_REQ, 0);
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }

        /// <summary>
        /// This method sends no team packet itself. It writes the auto-team option through the misc
        /// settings service, mapping false to 0 and true to 1. If that service is not registered,
        /// the call does nothing.
        /// </summary>
        public static void RequestSetPlayerAutoTeamStatus(bool flag)
        {
            IMiscSettingSys miscSettingSys_ = GameKernel.Get(EServiceType.MiscSettingSys) as IMiscSettingSys;
            if (miscSettingSys_ != null)
            {
                miscSettingSys_.ReqModifySetting((int)ENMSettingOption.SETTING_OPTIONS_FULLFILLED_AUTO_TEAM, flag == false ? 0 : 1);  // 参考WindySetting.cs
            }
        }

        /// <summary>
        /// 一键组队
        /// </summary>
        /// <param name="btFastJoinType">一键组队类型：0队伍，1匹配，2自动匹配</param>
        /// <param name="list">列表</param>
        public static void RequestFastJoinTeam(byte btFastJoinType, List<net.FastJoinTeamList> list)
        {
            // A null list is ignored silently, while an empty list shows the 'no team to join'
            // text. Neither case sends anything.
            if (list == null)
            {
                return;
            }
            if (list.Count == 0)
            {
                GameTextManager.Instance.ShowGameText(ENMGameTextID.TEXTID_TEAM_NO_AVAILABLE_TEAM_TO_JOIN);
                return;
            }
            net.CSPKG stPkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_TEAM_FAST_JOIN_TEAM_REQ, 0);
            // The byte type code is widened into the int field iFastJoinType.
            stPkg.stBody.stCSTeamFastJoinTeamReq.iFastJoinType = btFastJoinType;
            int iCount = list.Count;
            // iListCnt tells the receiver how many leading entries of astFastJoinTeamList are
            // valid, so it must equal the number of entries copied below.
            stPkg.stBody.stCSTeamFastJoinTeamReq.iListCnt = iCount;
            // Entries are copied in list order, index for index. For example, a list of 3 fills
            // slots 0 to 2, and iListCnt is 3.
            for (int i=0; i!=iCount; ++i)
            {
                stPkg.stBody.stCSTeamFastJoinTeamReq.astFastJoinTeamList[i] = list[i];
            }
            NetworkSys.Instance.SendCSMsg(ref stPkg, eYlmConnectorType.GameSvr);
        }
    }
}
