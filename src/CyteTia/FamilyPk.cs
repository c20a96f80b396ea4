/*
 * Answers the activity list for the family PK battle by handing click, time text and button text
 * to FamilyBattleItemUI with enmFamilyBattle.FamilyPk. It adds one extra condition built from the
 * PK system's status and the player's family membership.
 */
using CyteTia.Framework;

///=====================================================
/// File Name    : FamilyPk.cs
/// Created Time : 2016年12月05日16:33
/// Describe     : 家族pk活动点击事件
///=====================================================
namespace CyteTia
{
    public class FamilyPk : IActivity
    {
        public override void Invole()
        {
            FamilyBattleItemUI.OnClickFamilyBattleBtn(enmFamilyBattle.FamilyPk);
        }

        public override TimeTipCfg GetTimeTips()
        {
            TimeTipCfg tip = new TimeTipCfg();
            tip.iTimeType = TimeTipsType.eTTT_FixedTime;
            tip.strFixedTime = FamilyBattleItemUI.GetTimeString(enmFamilyBattle.FamilyPk);
            return tip;
        }

        public override string GetCondition()
        {
            string strDesc = "";
            FamilyPKSys iPk = GameKernel.Get<FamilyPKSys>(EServiceType.FamilyPKSys);
            if (iPk != null)
            {
                // For statuses 1 to 4, a player without a family gets the join-family text in
                // place of the button text. If the PK system, family system or text manager is
                // missing, the code falls through to the button text.
                if (iPk.iStatus == 1
                    || iPk.iStatus == 2
                    || iPk.iStatus == 3
                    || iPk.iStatus == 4)
                {
                    IFamilySys iFamilySys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                    if (iFamilySys != null && !iFamilySys.IfHasFamily())
                    {
                        IGameTextManager iGTM = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                        if (iGTM != null)
                        {
                            return strDesc = iGTM.GetGameText(ENMGameTextID.TEXTID_FAMILYPK_JOIN_FAMILY);
                        }
                    }
                }
            }
            bool needTimer = false;
            bool getAward = false;
            // As in GetInvoleText, getAward decides which of the two methods shows the button
            // string; here the string is dropped when getAward is true. needTimer is not used.
            strDesc = FamilyBattleItemUI.GetButtonText(enmFamilyBattle.FamilyPk, ref needTimer, ref getAward);
            if (getAward)
            {
                return string.Empty;
            }
            return strDesc;
        }

        public override string GetInvoleText()
        {
            bool needTimer = false;
            bool getAward = false;
            string strDesc = FamilyBattleItemUI.GetButtonText(enmFamilyBattle.FamilyPk, ref needTimer,ref getAward);
            if (getAward)
            {
                return strDesc;
            }
            return string.Empty;
        }
    }
}
