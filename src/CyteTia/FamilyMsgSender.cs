/*
 * Turns family actions into client-to-server packets and sends them, with one static method per
 * request. Every method follows the same steps: ProtocolUtility.BuildCSMsg creates a CSPKG for a
 * command ID from net.EnmCmdID with 0 as the second argument, the method copies its arguments into
 * the matching member of kMsg.stBody, and the packet is passed by reference to SendCSMsg on the
 * NetworkSys singleton. No method checks its arguments or waits for a reply, so zero IDs, negative
 * amounts and out-of-range values go out as given. Only two methods touch FamilySys: one reads its
 * family GID and one sets an announcement flag.
 */
using System;
using UnityEngine;
using Protocol;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Holds no fields, so calls share no state inside this class and can be made in any order
    /// here.
    /// </summary>
    public class FamilyMsgSender
    {
        public static void RequestQuickApplyFamily()
        {
            // Carries only the command ID; no body field is written.
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_QUICK_APPLY_FAMILY, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestSetFamilyAnnouncement(string szAnnoucement)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SET_FAMILY_ANNOUNCEMENT, 0);
            // The announcement goes through StringUtility before it is assigned, so the packet
            // field holds bytes rather than the string.
            kMsg.stBody.stCSReqSetFamilyAnnouncement.szAnnouncement = StringUtility.StringToUTF8Bytes(szAnnoucement);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
            
            // The flag is raised right after sending, before any reply arrives, so it records that
            // a release was requested, not that it succeeded.
            FamilySys kFamilySys = Singleton<FamilySys>.Instance;
            kFamilySys.m_bReleaseAnnouncement = true;
        }

        public static void RequestAppointFamilyPos(ulong ullRoleID, net.ENMFamilyOfficialPosition ePos)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_APPOINT_FAMILY_POS, 0);
            kMsg.stBody.stCSReqAppointFamilyPos.ullRoleID = ullRoleID;
            // The enum is narrowed to a byte, so position values must fit 0 to 255; under C#'s
            // default unchecked conversion, a value of 256 would arrive as 0.
            kMsg.stBody.stCSReqAppointFamilyPos.bOfficialPos = (byte)ePos;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestSetFamilyRecruitStat(net.ENMFamilyRecruitType eRecruitState)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SET_FAMILY_RECRUIT_STAT, 0);
            // Same byte narrowing as the position request, so recruit states outside 0 to 255 lose
            // their high bits.
            kMsg.stBody.stCSReqSetFamilyRecruitStat.bRecruitStat = (byte)eRecruitState;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestKickFamilyMember(ulong ullRoleID)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_KICK_FAMILY_MEMBER, 0);
            // The role ID is not checked against any local member list before it is sent.
            kMsg.stBody.stCSReqKickFamilyMember.ullRoleID = ullRoleID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestLeaveFamily()
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_LEAVE_FAMILY, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestGetFamilyList(byte btPageNo)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_FAMILY_LIST, 0);
            // A byte page number limits callers to pages 0 through 255.
            kMsg.stBody.stCSReqGetFamilyList.bPageNO = btPageNo;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestCreateFamily(string szName, byte btLevel)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CREATE_FAMILY, 0);
            // The name is converted to bytes and the level is sent beside it as a single byte.
            kMsg.stBody.stCSReqCreateFamily.szFamilyName = StringUtility.StringToUTF8Bytes(szName);
            kMsg.stBody.stCSReqCreateFamily.bLevel = btLevel;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestAnswerJoinFamily(net.EnmAnswerJoinFamily eResult, ulong ullRoleID)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ANSWER_JOIN_FAMILY, 0);
            // The answer and the applicant's role ID travel together, so one call settles exactly
            // one applicant.
            kMsg.stBody.stCSReqAnswerJoinFamily.bResult = (byte)eResult;
            kMsg.stBody.stCSReqAnswerJoinFamily.ullRoleID = ullRoleID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestJoinFamily(ulong ullFamilyGID)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_JOIN_FAMILY, 0);
            // Only the family's GID identifies the target family.
            kMsg.stBody.stCSReqJoinFamily.ullFamilyGID = ullFamilyGID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestGetRecruitList(net.ENMFamilyRecruitListType eType)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_RECRUIT_LIST, 0);
            // The list type is narrowed to a byte, like the other enum fields in this class.
            kMsg.stBody.stCSReqGetRecruitList.bType = (byte)eType;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        //请求招募某个家族的玩家
        public static void RequestRecruitPlayer(ulong ullRoleID)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_RECRUIT_PLAYER, 0);
            // The role ID of the player being recruited is the only body field.
            kMsg.stBody.stCSReqRecruitPlayer.ullRoleID = ullRoleID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestAnswerRecruit(ulong ullFamilyGID, net.EnmAnswerRecruit eResult)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ANSWER_RECRUIT, 0);
            // Pairs the recruiting family's GID with the player's answer to that family.
            kMsg.stBody.stCSReqAnswerRecruit.ullFamilyGID = ullFamilyGID;
            kMsg.stBody.stCSReqAnswerRecruit.bResult = (byte)eResult;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        // 请求领取家族排行奖励
        public static void RequestFamilyRankAward()
        {
            // The command ID alone asks for the rank award; the body stays untouched.
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_FAMILY_RANK_AWARD, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        /// <summary>
        /// 获取家族工资领取情况
        /// </summary>
        public static void RequestGetFamilyTreasuryAssignment()
        {
            // Sends the same command as the two assign-info methods further down, but writes no
            // body field, so ullFamilyGID keeps whatever value BuildCSMsg gave it.
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_FAMILY_TREASURY_ASSIGN_INFO, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        // 家族购买工资
        public static void RequestBuyFamilySalary(int iNum)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_BUY_FAMILY_SALARY, 0);
            // The count goes into iShares without a sign check, so 0 or a negative number is sent
            // unchanged.
            kMsg.stBody.stCSReqBuyFamilySalary.iShares = iNum;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        // 修改家族限制
        public static void RequestSetJoinFamilyLevelLimit(int iLevel)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SET_JOIN_FAMILY_LEVEL_LIMIT, 0);
            // The level limit travels as a full int, not narrowed like the enum fields.
            kMsg.stBody.stCSReqSetJoinFamilyLevelLimit.iLevelLimit = iLevel;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        // 清空申请列表
        public static void RequestClearApplyList()
        {
            // The command alone requests the clear; no applicant IDs are listed.
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CLEAR_APPLY_LIST, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        // 发送家族工资
        public static void RequestAssignFamilyTreasury()
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ASSIGN_FAMILY_TREASURY, 0);
            // The reserve byte is set to 0 explicitly rather than left as built.
            kMsg.stBody.stCSReqAssignFamilyTreasury.bReserve = 0;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        // 捐献
        public static void RequestDepositFamilyTreasury(int amount)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_DEPOSIT_FAMILY_TREASURY, 0);
            // The deposit amount is not checked here; a call with 0 or a negative value still
            // sends a packet.
            kMsg.stBody.stCSReqDepositFamilyTreasury.iAmount = amount;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        // 获取账目
        public static void RequestGetFamilyTreasuryDetails()
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_FAMILY_TREASURY_DETAILS, 0);
            // Only the reserve byte is written, as 0; the command itself selects the details.
            kMsg.stBody.stCSReqGetFamilyTreasuryDetails.bReserve = 0;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestGetFamilyBuyFundRecord()
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_BUY_FUND_RECORD, 0);
            // Same pattern as the details request: the reserve byte is set to 0 and nothing else
            // is filled.
            kMsg.stBody.stCSReqGetBuyFundRecord.bReserve = 0;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestGetFamilyTreasuryAssginInfo()
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_FAMILY_TREASURY_ASSIGN_INFO, 0);
            // Unlike RequestGetFamilyTreasuryAssignment and RequestGetFamilyTreasuryAssignInfo,
            // which send the same command, this method fills ullFamilyGID from FamilySys at send
            // time. If FamilySys has not stored a GID yet, its current familyGID value is sent as
            // is.
            kMsg.stBody.stCSReqGetFamilyTreasuryAssignInfo.ullFamilyGID = Singleton<FamilySys>.Instance.familyGID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestSearchFamilyByName(string szName)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SEARCH_FAMILY_BY_NAME, 0);
            // The search text is converted to bytes in the same way as the family name at
            // creation.
            kMsg.stBody.stCSReqSearchFamilyByName.szSearchStr = StringUtility.StringToUTF8Bytes(szName);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        /// <summary>
        /// 请求个人俸禄信息
        /// </summary>
        public static void RequestPersonSalaryInfo()
        {
            // The command ID alone carries the request; the body stays as built.
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_PERSON_SALARY_INFO, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }
        /// <summary>
        /// 请求家族物资
        /// </summary>
        public static void RequestFamilyGoodsInfo()
        {
            // The command ID alone carries the request; the body stays as built.
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_FAMILY_GOODS_INFO, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }
        public static void RequestDonateFamilyGoods(int iNum,uint uiItemID)
        {
            // The command sent is CS_REQ_USE_FAMILY_GOODS, with the count in iNum and the item ID
            // in dwGoodsID.
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_USE_FAMILY_GOODS, 0);
            kMsg.stBody.stCSReqUseFamilyGoods.iNum = iNum;
            kMsg.stBody.stCSReqUseFamilyGoods.dwGoodsID = uiItemID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void RequestGetFamilyTreasuryAssignInfo()
        {
            // Sends the same command as RequestGetFamilyTreasuryAssginInfo but leaves ullFamilyGID
            // unwritten.
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_FAMILY_TREASURY_ASSIGN_INFO, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        /// <summary>
        /// 请求加入家族星装
        /// </summary>
        public static void ReqDragInFamilyEquip(UInt64 itemGid)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ADD_FAMILY_STAR_EQUIP, 0);
            // The item's global ID is the only body field.
            kMsg.stBody.stCSReqAddFamilyStarEquip.ullItemGID = itemGid;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        /// <summary>
        /// 请求任命家族职位
        /// </summary>
        public static void ReqAppointTaiChgFamilyOfficial(int _bPos, UInt64 _ullRoleID)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_APPOINT_TAICHG_FAMILY_OFFICIAL, 0);
            // The int position is narrowed to a byte, so values wrap under the default unchecked
            // conversion; for example, 300 arrives as 44.
            kMsg.stBody.stCSReqAppointTaiChgFamilyOfficial.bPos = (byte)_bPos;
            kMsg.stBody.stCSReqAppointTaiChgFamilyOfficial.ullRoleID = _ullRoleID;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }
        /// <summary>
        /// 请求罢免家族职位
        /// </summary>
        public static void ReqDeposeTaiChgFamilyOfficial(UInt64 _ullRoleID)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_DEPOSE_TAICHG_FAMILY_OFFICIAL, 0);
            // Only the role ID is sent; no position is given for the removal.
            kMsg.stBody.stCSReqDeposeTaiChgFamilyOfficial.ullRoleID = _ullRoleID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }


        /// <summary>
        /// 请求增加一颗星
        /// </summary>
        public static void ReqFamilyEquipAddStar(UInt64 itemGid)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_FAMILY_EQUIP_ADD_STAR, 0);
            // Names the item by its global ID alone; no star count is sent.
            kMsg.stBody.stCSReqFamilyEquipAddStar.ullItemGID = itemGid;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void ReqGetBackFamilyStarEquip(UInt64 playerID)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GETBACK_FAMILY_STAR_EQUIP, 0);
            // The playerID argument fills the ullRoleID field.
            kMsg.stBody.stCSReqGetBackFamilyStarEquip.ullRoleID = playerID;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void ReqGetMemEquipList()
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_FAMILY_STAR_EQUIP_LIST, 0);
            // Writes 1 into iReserve, whereas the other reserve fields in this class are written
            // as 0.
            kMsg.stBody.stCSReqFamilyStarEquipList.iReserve = 1;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void ReqHelpMemEquipAddStar(ulong playerGid)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_HELP_FAMILY_MEMBER_STAR, 0);
            // The caller's ID fills ullOwnerRoleID, so it names the equipment's owner rather than
            // the helper.
            kMsg.stBody.stCSReqHelpFamilyMemberStar.ullOwnerRoleID = playerGid;
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        public static void ReqSearchFamilyStarMem(string strName)
        {
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_SEARCH_FAMILY_STAR_EQUIP, 0);
            // Uses the StringUtility overload that takes the target field by ref, instead of
            // assigning a returned array as the other name-carrying requests do.
            StringUtility.StringToUTF8Bytes(strName, ref kMsg.stBody.stCSReqSearchFamilyStarEquip.szOwnerRoleName);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }

        //获取家族星装基本信息
        public static void ReqOnGetFamilyStarBaseInfo()
        {
            // The base-info fetch sends CS_REQ_UPDATE_FAMILY_STAR_EQUIP with no body fields
            // written.
            CSPKG kMsg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_UPDATE_FAMILY_STAR_EQUIP, 0);
            Singleton<NetworkSys>.Instance.SendCSMsg(ref kMsg);
        }
    }
}
