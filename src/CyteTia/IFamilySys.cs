/*
 * Declares the family system contract: membership, officials, treasury, activities, welfare,
 * battle, TaiChang, star equipment and red-point state. Notifications mostly use plain C# events.
 * The one FastEvent is eFamilyBattleRedPointStatChange. Most state is exposed through get-only
 * properties, so outside code reads it but cannot replace it. The few settable members let callers
 * write flags or times back into the system.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;
using Protocol;
using pelnelix;
using net;
using bralevan;
using DataCenter;

namespace CyteTia
{
    public interface IFamilySys
    {
        event Action onEnterFamily;
        event Action onLeaveFamily;
        /// <summary>
        /// Handlers receive an int together with a FamilyBaseAttrValue for each change.
        /// </summary>
        event Action<int, FamilyBaseAttrValue> onFamilyDataChanged;

        event Action onNotifyNewApplyer;
        event Action<bool> eventNewFamilyAnnouncement;

        event Action<List<RecruitPlayerInfo>> onGetRecruitList;
        /// <summary>
        /// Handlers receive the family list together with a byte. Its meaning is set by the
        /// implementation.
        /// </summary>
        event Action<List<FamilyBriefInfo>, byte> onGetFamilyList;
        event Action<ENMFamilyMemberUpdateOp, ClientFamilyMemberDetail> onFamilyMemberUpdate;

        event Action eventOnFamilyTaiChangDataChanged;
        event Action<bool> eventOnFamilyRedPointChange;

        event Action<bool> eventOnInfoRedPointChange;
        event Action<bool> eventOnActRedPointChange;
        event Action<bool> eventOnWelfareRedPointChange;
        event Action<bool> eventOnManageRedPointChange;
        event Action<bool> eventOnBattleRedPointChange;
        event Action<bool> eventOnTaiChangRedPointChange;
        event Action eventFamilyStarInfoUpdate;

		/// <summary>
		/// This is the only FastEvent member here. Its Action&lt;bool,int&gt; signature matches the
		/// arguments of InvokeFamilyBattleRedPointEvent.
		/// </summary>
		FastEvent<Action<bool,int>> eventFamilyBattleRedPointStatChange{ get;}

        FamilyData familyData { get; }
        FamilyActManager familyActMgr { get; }
        int totalMemberNum { get; }
        int maxMemberNum { get; }
        ulong familyGID { get; }

        bool IfHasFamily();
        bool IfHasRight(ENMFamilyRight eRight);
        ENMFamilyOfficialPosition GetHeroOfficialPos();
        /// <summary>
        /// This variant returns the official position as a plain int instead of
        /// ENMFamilyOfficialPosition.
        /// </summary>
        int GetHeroOfficialPosEx();
        void NotifyRecruitInvite(string strFamilyName, string strInvitorName, ulong ullFamilyGID);
        bool IsInHeroFamily(ulong ullRoleID);

        string GetOfficialPosName(byte btPos);
        string GetRecruitString(byte btRecruitStat);
        string GetTaiChangeOfficialPosName(byte btPos);

        FamilyBuildingMgr GetFamilyBuildingMgr();
        FamilyElephantMgr familyElephantMgr { get; }

        /// <summary>
        /// 家族成员列表相关
        /// </summary>
        FamilyMemberInfo selfFamilyMemberInfo { get; }
        /// <summary>
        /// Members can be fetched as a full list, by UInt64 role id, or by name. The single lookups
        /// each return one FamilyMemberInfo.
        /// </summary>
        List<FamilyMemberInfo> GetFamilyMemberList();
        FamilyMemberInfo GetFamilyMemberInfo(UInt64 roleId);
        FamilyMemberInfo GetFamilyMemberInfoByName(string strName);
        //实际情况的家族财政
        CSRspGetFamilyTreasuryDetails familyTreasuryDetails { get; }
        //系统使用金币购买财政记录
        CSRspGetBuyFundRecord familyBuyFundRecord { get; }
        //财政分配情况
        CSRspGetFamilyTreasuryAssignInfo familyTreasuryAssignInfo { get; }

        //家族宴会
        List<FamilyActUIConf> lstFamilyActConfList { get; }
        BinStringTable familyActBinStringTable { get; }

        //家族福利
        List<FamilyWelfareUIConf> lstFamilyWelfareConfList { get; }
        BinStringTable familyWelfareBinStringTable { get; }

        //家族争霸
        List<FamilyBattleUIConf> lstFamilyBattleConfList { get; }

        //家族太常
        List<C_FamilyTaiChangeOfficialConfig> listFamilyTaiChangeOfficialConfig { get; }
        List<FamilyTaiChangeOfficalData> listFamilyTaiChangeOfficalData { get; }
        BinStringTable familyBattleBinStringTable { get; }
        CSResGetTaiChgFamilyOfficialInfo stTaiChangFamilyOfficalInfo { get; }

        //红点逻辑相关
        bool ifHasMainUIFamilyBtnRedPoint { get; }
        bool ifHasInfoRedPoint { get; }
        bool ifHasActRedPoint { get; }
        bool ifHasWelfareRedPoint { get; }
        bool ifHasManageRedPoint { get; }
        bool ifHasBattleRedPoint { get; }
        bool ifHasNewApplier { get; set; }
        bool ifHasTaiChangeOfficalPosSet { get; }
        bool ifHasNewAnnouncement
        {
            get;
            set;
        }

        /// <summary>
        /// 领奖标志服务器下发
        /// </summary>
        EnmFamilyActAwardStat rankAwardStat { get; }
        /// <summary>
        /// Both award states are get-only EnmFamilyActAwardStat values, so callers can only read
        /// what the implementation holds.
        /// </summary>
        EnmFamilyActAwardStat allocFundAwardStat { get; }

        bool inManor { get; }

        ENMFamilyOfficialPosition GetFamilyOfficialPosByRoleID(ulong ullRoleID);
        FamilyActBase GetFamilyActByID(enmFamilyActID id);
        FamilyActUIConf GetFamilyActConfByID(enmFamilyActID id);
        /// <summary>
        /// The cost is looked up by both activity id and EnmColorQuality, so one activity can carry
        /// a different cost per quality.
        /// </summary>
        int GetFamilyActCostByColorQuality(enmFamilyActID id, EnmColorQuality color);

        void DoOpenDonateGoodsUI();
        void CalRedPoint();

        FamilyStarRateConf GetFmilyStarInfo(int star, int type);
        /// <summary>
        /// Takes the equipment id as a uint and the star level as an int, and returns an int cost
        /// value.
        /// </summary>
        int GetEquipStarCostHelpValue(uint EquipID, int star);
        FamilyStarLImitConf GetFamilLimitConf();
        CSNotifyFamilyStarEquipInfo FamilstarEquipInfo { get; }
        void OpenFamilyStarHelpHyperlink(string playerName);
        bool FamilyStarIsHasHelpPoint();
        bool FamilyStarNeedShowRedPoint();
        bool FamilyTodayHasFreeUpStar();
        /// <summary>
        /// These two members are settable, so outside code can store a bool and a float time value
        /// on the system between uses.
        /// </summary>
        bool FamilyHelpMemOpend { get; set; }
        float OneKeyHelpLastTime { get; set;}


        FamilyTitleConf GetFamilyTitleConfByLevel(int level);

		/// <summary>
		/// Takes the same bool and int pair that handlers of eventFamilyBattleRedPointStatChange
		/// receive.
		/// </summary>
		void InvokeFamilyBattleRedPointEvent(bool ifShow,int id);
    }
}
