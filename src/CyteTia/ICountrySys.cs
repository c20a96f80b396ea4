/*
 * Declares the country contract. It provides getters for base, official, relation, war and
 * emigrate-cost data, a treasury manager, and announcement, treasury and tax requests. It also
 * provides checks of titles and attackability between roles. Two events notify subscribers: one
 * typed as HeroCountryDataChangedAction, the other a plain Action.
 */
using System;
using System.Collections.Generic;
using net;

namespace CyteTia
{
    // 获取英雄国信息回调

    public interface ICountrySys
    {
        // 国家基础信息
        CountryBase GetCountryBase();

        // 国家迁入费用
        List<CountryEmigrateCost> GetCountryEmigrateCostList();

        // 国家官员信息
        CountryOfficial GetCountryOfficial();

        // 国家友好度
        CountryRelation GetCountryRelation();

        // 国家战争
        CountryWar GetCountryWar();

        // 皇帝太昌内帑
        TaiChangMgr taiChangMgr { get; }


        event HeroCountryDataChangedAction eventHeroCountryDataChanged;

        event System.Action GetCountryInfoCallBack;

        bool IsPlayerAttackable(int selfID, int tarRoleID);

        /// <summary>
        /// Both checks default actor to null, so they can be called with no argument. What null
        /// selects is left to the implementation.
        /// </summary>
        bool IsEmperor(SceneActor actor = null);
        bool IsKing(SceneActor actor = null);

        /// <summary>
        /// bSecondOfficial defaults to false, so one officialID yields two possible announcements
        /// depending on that flag.
        /// </summary>
        string GetOfficialAnnounce(net.ENMCountryOfficialID officialID, bool bSecondOfficial = false);

        /// <summary>
        /// Takes the country being classified together with the attacking and defending country
        /// IDs, so the identity is judged against one specific pairing.
        /// </summary>
        EnmWarIdentity GetWarIdentityByCountryID(int iCountryID, int iAttackCountryID, int iDefenceCountryID);

        void ReqChangeCountryAnnounceData(string strAnnouncement);

        int GetCountryLevel(net.ENMCountryID countryId);
        void OnReqGetCountryInfo(net.ENMCountryID enmCountryID);
        void OnReqSendCountryNotice(string text);
        void OnReqHeroCountryInfo();

        #region 国库
        /// <summary>
        /// The deposit request takes an amount, while the assign request takes a rate, so the two
        /// treasury calls use different units.
        /// </summary>
        void RequestDepositCountryTreasury(int amount);
        void RequestAssignCountryTreasury(int rate);
        void RequestGetCountryTreasuryDetails();
        void RequestGetAvailabeCountrySilver();
        net.CSResGetCountrySilverDetails getCountrySilverDetails { get; }
        #endregion

        #region 课税
        net.CSResCityTaxRate cityTaxRate { get; }
        /// <summary>
        /// Takes a list of CityTaxData, so several entries change in one request. The current rates
        /// are exposed through cityTaxRate.
        /// </summary>
        void ReqModifyTaxRate(System.Collections.Generic.List<net.CityTaxData> cityTaxData);
        void ReqCityTaxRate();
        #endregion

        #region 官员功勋
        void ReqGetOfficialSalaryRate();
        #endregion
    }
}
