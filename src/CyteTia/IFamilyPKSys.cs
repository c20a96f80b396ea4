/*
 * Declares the contract for the family PK feature. The Req methods return nothing, so anything
 * they produce can only reach callers later, through the FastEvent callbacks or the get-only state
 * properties declared beside them. A caller that wants to see a result has to attach its handler
 * before sending the request. Read-only properties give the current eFamilyPKStage plus the host
 * and guest family names, server ids and GIDs. The award getters return config lists, arrays and
 * BinStringTable objects.
 */
using System;
using System.Collections.Generic;
using net;

namespace CyteTia
{
    public interface IFamilyPKSys
    {
        /// <summary>
        /// This is a plain C# event, unlike the FastEvent members below, so handlers are attached
        /// and detached with += and -= directly on this interface.
        /// </summary>
        event Action<WarBtnStatus> m_OnWarBtnStatusChanged;

        /// <summary>
        /// The property is get-only, so callers can reach the FastEvent instance to attach handlers
        /// but cannot replace it. Handlers receive an eFamilyPKStage.
        /// </summary>
        FastEvent<System.Action<eFamilyPKStage>> onFamilyPKBegin { get; }

        FastEvent<System.Action> onFamilyPKEnd { get; }

        FastEvent<OnGetAplliedMember> onGetAplliedMemberCallback { get; }

        FastEvent<OnGetmyMatch> onGetmyMatchCallback { get; }
        FastEvent<OnGetGroupRank> onGetGroupRankCallback { get; }
        FastEvent<OnKnockoutMatch> onGetKnockoutMatchCallback { get; }

        FastEvent<OnGetKnockoutRank> onGGetKnockoutRankCallback { get; }

        FastEvent<OnApplied> onAppledCallback { get; }

        FastEvent<OnNotifylingjiang> onNotifylingjiangCallback { get; }

        bool isInFamilyPK { get; }

        string hostFamilyName { get; }
        int hostFamilySvrId { get; }
        string realMyfamilyName { get; }
        string realEnemyFamilyName { get; }
        string guestFamilyName { get; }
        int guestFamilySvrId { get; }
        ulong hostFamilyGID { get; }
        ulong guestFamilyGID { get; }
        eFamilyPKStage pkStage { get; }

        void ReqEnterFamilyCup();

        FastEvent<Action> onFamilyPKInfoChanged { get; }

        string GetMatchDate();
        bool isInGroupMatch();

        FastEvent<Action> onGetFamilyPkHistoryInfo { get; }

        void ReqGetEnrolledMember(int page);
        void ReqEnroll();
        void ReqGetMyMatch();
        void ReqKnockoutMatch(int stage);
        /// <summary>
        /// Group ranks are paged by group number and page, while ReqGetEnrolledMember is paged by
        /// page alone, so walking a group's ranking needs both values.
        /// </summary>
        void ReqGroupMatchRank(int groupnum, int page);
        void ReqGetFinalResult();
        void ReqGetReward();

        List<pelnelix.ClientFamilyCupGroupAwardConf> GetGroupAwardConfList();
        List<pelnelix.ClientFamilyCupRankAwardConf> GetRankAwardConfList();
        BinStringTable GetGroupAwardBinStrTable();
        BinStringTable GetRankAwardBinStrTable();

        bool isApplied();
        int GetGroupNum();
        int GetKnockoutRound();
        int GetWarTime();
        int GetCurGroupRound();

        void ReqGetFamilyPkHistoryInfo();
        /// <summary>
        /// The getter takes no arguments and ReqGetFamilyPkHistoryInfo returns nothing. A caller
        /// that wants fresh data must request first and read this later.
        /// </summary>
        List<net.FamilyCupOneHistoryDetialForClient> GetFamilyPkHistoryInfo();

        FastEvent<Action> onGetBettingInfo { get; }

        /// <summary>
        /// Parameter names are kept as declared, including the m_ prefix on a parameter.
        /// </summary>
        void OnClickFamilyPkDianZanBtn(ulong m_ullGambleID, int index);

        void OpenPKResultUI();
        int GetApllyFund();
        byte GetRewardStatus();
        pelnelix.FamilyCupGoodsAwardConf[] GetSingleMatchAwardInfo(byte eResult);
        void OpenFamilyPKUI();

        bool IfFamilyBattleRed { get; }
        bool IfFamilyBattleItemBtnRed { get; }

        FastEvent<OnNotifyFamilyPkHighLight> onNotifyFamilyPkHighLight { get; }
        FastEvent<Action> onUpdateFBItemRedPoint { get; }

        /// <summary>
        /// This is the only property in this interface with a setter. Every other red-point and
        /// highlight flag is read-only to callers.
        /// </summary>
        bool IfFamilyPkItemHighLight { get; set; }
        bool IfFamilyPkEnrollRed { get; }
        bool IfFamilyPkPostEnrollRed { get; }
        bool IfFamilyPkPostGroupRed { get; }
        bool IfFamilyPkPostRankRed { get; }
    }
}
