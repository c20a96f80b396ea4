/*
 * Ties one family activity to the shared activity entry points. A subclass calls Init with its
 * activity ID, which stores the ID and hooks four FamilyActManager events so that changes to that
 * activity's info, award, state or own-finish flag all lead to Refresh. The overrides answer the
 * activity list through FamilyActItemUI, keyed by the stored ID, and GetLimitTimes reads the
 * finish flag from the family system. UnInit removes the same hooks.
 */
using net;
using UnityEngine;
using CyteTia.Framework;

///=====================================================
/// File Name    : FamilyActTaskBase.cs
/// Created Time : 2016年12月05日18:033
/// Describe     : 家族活动基本类
///=====================================================
namespace CyteTia
{
    public class FamilyActTaskBase : IActivityAsyn
    {
        private enmFamilyActID m_eFamilyActType = new enmFamilyActID();
        public enmFamilyActID familyActType { get { return m_eFamilyActType;} }

        /// <summary>
        /// If the family system or its activity manager is missing, the ID is still stored but no
        /// handler is hooked. Nothing is removed first, so each call adds one more set of handlers;
        /// pair one Init with one UnInit.
        /// </summary>
        protected void Init(enmFamilyActID type)
        {
            m_eFamilyActType = type;
            IFamilySys iFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (iFamilySys != null)
            {
                FamilyActManager manager = iFamilySys.familyActMgr;
                if (manager != null)
                {
                    manager.onResFamilyActInfo += Refresh;
                    manager.eventOnFamilyActAwardChange += _OnAwardChange;
                    manager.eventOnFamilyActStatChange += _OnStatChange;
                    manager.eventOnFamilyActSelfFinishStatChange += _OnSelfFinishStatChange;
                }
            }
        }

        protected void UnInit()
        {
            IFamilySys iFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (iFamilySys != null)
            {
                FamilyActManager manager = iFamilySys.familyActMgr;
                if (manager != null)
                {
                    manager.onResFamilyActInfo -= Refresh;
                    manager.eventOnFamilyActAwardChange -= _OnAwardChange;
                    manager.eventOnFamilyActStatChange -= _OnStatChange;
                    manager.eventOnFamilyActSelfFinishStatChange -= _OnSelfFinishStatChange;
                }
            }
        }

        public override void Invole()
        {
            FamilyActItemUI.OnClickFamilyActBtn(m_eFamilyActType);
        }

        /// <summary>
        /// GetCondition and GetInvoleText split one button string between them: while getAward is
        /// true it is the invole text and the condition is empty, otherwise the reverse. needTimer
        /// is not used.
        /// </summary>
        public override string GetCondition()
        {
            bool getAward, needTimer;
            string buttonStr = FamilyActItemUI.GetFamilyActButtonString(m_eFamilyActType, out getAward, out needTimer);
            if (getAward)
            {
                return string.Empty;
            }
            return buttonStr;
        }

        public override string GetInvoleText()
        {
            bool getAward, needTimer = true;
            string buttonStr = FamilyActItemUI.GetFamilyActButtonString(m_eFamilyActType, out getAward, out needTimer);
            if (getAward)
            {
                return buttonStr;
            }
            return string.Empty;
        }

        public override TimeTipCfg GetTimeTips()
        {
            TimeTipCfg tip = new TimeTipCfg();
            tip.iTimeType = TimeTipsType.eTTT_FixedTime;
            tip.strFixedTime = FamilyActItemUI.GetActTime(m_eFamilyActType);
            return tip;
        }

        /// <summary>
        /// Returns 1 only when the activity is found and its selfFinish flag is set; a missing or
        /// unfinished activity gives 0.
        /// </summary>
        public override int GetLimitTimes()
        {
            IFamilySys iFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            FamilyActBase pFamilyActBase = iFamilySys.GetFamilyActByID(m_eFamilyActType);
            if (pFamilyActBase != null)
            {
                if (pFamilyActBase.selfFinish)
                {
                    return 1;
                }
                return 0;
            }
            return 0;
        }

        /// <summary>
        /// 领取状态刷新
        /// </summary>
        private void _OnAwardChange(enmFamilyActID id, EnmFamilyActAwardStat award)
        {
            // Each handler ignores its payload and calls Refresh only when the event names this
            // instance's activity, so changes to other activities are skipped.
            if(id == m_eFamilyActType)
                Refresh();
        }

        /// <summary>
        /// 家族活动状态刷新
        /// </summary>
        private void _OnStatChange(enmFamilyActID id, ENMFamilyActState state)
        {
            if(id == m_eFamilyActType) Refresh();
        }

        /// <summary>
        /// 活动完成状态刷新
        /// </summary>
        private void _OnSelfFinishStatChange(enmFamilyActID id, bool newStat)
        {
            if(id == m_eFamilyActType)
                Refresh();
        }
    }
}
