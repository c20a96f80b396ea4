/*
 * Declares the escort agency contract. It covers requests for insurance, open-time settings,
 * details, family opening and the armed escort skill, and getters for open times and details.
 * Effect creation is bound to a SceneActor. A bool event is named for the detail response.
 */
using System;
using net;
using UnityEngine;

namespace CyteTia
{
    public interface IEscortAgencySystem
    {
        /// <summary>
        /// Passes only a bool, so subscribers read the details themselves through
        /// GetEscortAgencyDetail.
        /// </summary>
        event Action<bool> eventOnResponseGetEscortAgencyDetail;

        // 请求投保
        void OnRequestInsure();
        // 获取商队开启时间设置
        void OnRequestGetKingEscortAgencyTime();
        // 帝王设置商队开启时间
        void OnRequestSetKingEscortAgencyTime(int nSetOpenTimeCount, int[] arrOpenTime);
        // 获取商队详情
        void OnRequestGetEscortAgencyDetail();
        // 家族长开启商队
        void OnRequestFamilyOpenEscortAgency(int nCountryConveyOpenTime);
        // 使用武装押送技能
        void OnRequestUseArmedEscortSkill();

        //打开商队界面
        void OpenEscortUI();

        KingEscortAgencyOpenTime GetKingEscortAgencyOpenTime();
        EscortAgencyDetail GetEscortAgencyDetail();

        /// <summary>
        /// Turns an int fund amount into display text.
        /// </summary>
        string GetFundsString(int nFunds);
        bool IsFamilyEscortAgencyFundsDistributive();
        bool IsArmedEscort();
        int GetArmedEscortSkillCD();

        void ResetArmedEscortInfo();
        /// <summary>
        /// Both effect creators take the actor and a colour quality and return the created
        /// EffectObject.
        /// </summary>
        EffectObject CreateArmedEscortEffect(SceneActor actor, EnmColorQuality colorQuality);
        EffectObject CreateInsureEffect(SceneActor actor, EnmColorQuality colorQuality);
    }
}
