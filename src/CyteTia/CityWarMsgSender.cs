/*
 * Static helpers that build and send city-war requests to the game server. Each one builds a CSPKG
 * from a command ID, fills its body fields and sends it on the GameSvr connector with the same
 * fixed options, returning nothing. Replies are not handled here. Requests that need the player's
 * country read it from the hero's base country byte attribute, and those that need the player's
 * family take familyGID from the family service, at the moment of sending.
 */
using System;
using UnityEngine;
using CyteTia.Framework;
using CyteTia;

namespace CyteTia
{
    /// <summary>
    /// Holds no instance state; the only shared value is the static map ID below.
    /// </summary>
    public class CityWarMsgSender
    {
        /// <summary>
        /// Keeps the map ID of the most recent check-bid request. It is 0 before any such request
        /// and is written only after the message has been sent.
        /// </summary>
        public static int sendCheckMapID = 0;

        /// <summary>
        /// 请求进入城战
        /// </summary>
        /// <param name="iMapID"></param>
        public static void RequestEnterCityWar(int iMapID)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_ENTER_CITY_WAR, 0u);
            msg.stBody.stCSReqEnterCityWar.iMapID = iMapID;
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 请求城战的状态
        /// </summary>
        /// <param name="iMapID"></param>
        public static void RequestGetCityWarState(int iMapID)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_GET_CITY_WAR_STATE, 0u);
            msg.stBody.stCSReqGetCityWarState.iMapID = iMapID;
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 请求得到竞价城战
        /// </summary>
        /// <param name="iMapID"></param>
        public static void RequestCheckBidCityWar(int iMapID)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CHECK_BID_CITY_WAR, 0u);
            msg.stBody.stCSReqCheckBidCityWar.iMapID = iMapID;
            // The country byte attribute is widened to int for the message field.
            msg.stBody.stCSReqCheckBidCityWar.iCountryID = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            msg.stBody.stCSReqCheckBidCityWar.ullFamilyID = GameKernel.Get<IFamilySys>(EServiceType.FamilySys).familyGID;
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);

            // Set after SendCSMsg, so the recorded map changes even though the reply has not
            // arrived.
            CityWarMsgSender.sendCheckMapID = iMapID;
        }

        /// <summary>
        /// 请求得到竞价城战
        /// </summary>
        /// <param name="iMapID"></param>
        /// <param name="iMoney"></param>
        public static void RequestBidCityWar(int iMapID, int iMoney)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_BID_CITY_WAR, 0u);
            msg.stBody.stCSReqBidCityWar.iMapID = iMapID;
            // The money amount goes out exactly as given; nothing here checks its range or the
            // player's funds.
            msg.stBody.stCSReqBidCityWar.iMoney = iMoney;
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 请求投考
        /// </summary>
        /// <param name="ullFamilyGID"></param>
        public static void RequestCityWarTouKao(ulong ullFamilyGID)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CITY_WAR_TOUKAO, 0u);
            msg.stBody.stCSReqCityWarTouKao.ullFamilyID = ullFamilyGID;
            // Sends both the target family and the player's own family, so the player must belong
            // to a family whose GID the family service can report.
            msg.stBody.stCSReqCityWarTouKao.ullSelfFamilyID = GameKernel.Get<IFamilySys>(EServiceType.FamilySys).familyGID;
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 请求家族投考列表
        /// </summary>
        public static void RequestCityWarTouKaoList()
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CITY_WAR_TOUKAO_LIST, 0u);
            msg.stBody.stCSReqCityWarTouKaoList.iCountryID = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            msg.stBody.stCSReqCityWarTouKaoList.ullSelfFamilyID = GameKernel.Get<IFamilySys>(EServiceType.FamilySys).familyGID;
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 请求批准投考
        /// </summary>
        /// <param name="ullFamilyGID"></param>
        public static void RequestCityWarPermitTouKao(ulong ullFamilyGID)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CITY_WAR_PERMIT_TOUKAO, 0u);
            msg.stBody.stCSReqCityWarPermitTouKao.iCountryID = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero().Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY);
            msg.stBody.stCSReqCityWarPermitTouKao.ullSelfFamilyID = GameKernel.Get<IFamilySys>(EServiceType.FamilySys).familyGID;
            // The family being approved comes from the caller, while the country and own family
            // are read from the hero and the family service.
            msg.stBody.stCSReqCityWarPermitTouKao.ullFamilyID = ullFamilyGID;
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }

        /// <summary>
        /// 请求城战信息
        /// </summary>
        public static void RequestCityWarInfo()
        {
            // Sends no body fields; the command ID alone makes up the request.
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_CITY_WAR_INFO, 0u);
            Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false, false, 0, 0f, NetExceptionProcessType.NO_PROCESS);
        }
    }
}
