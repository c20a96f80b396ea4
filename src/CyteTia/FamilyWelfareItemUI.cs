/*
 * Drives one row of the family welfare list. InitWelfareItemUI fills the row from a config entry
 * and a string table, stores the row's welfare type and description, and then calls UpdateUI.
 * UpdateUI rebuilds the status text, button label, grey state, button sprite and red dot from live
 * family system data, so the panel can call it again whenever that data changes. Clicking the icon
 * opens a tips panel with the stored description. Clicking the button dispatches on the welfare
 * type to a shop page, an award request, a sub-panel or the lucky money panel. InitWelfareItemUI
 * must run before UpdateUI or the click handlers, which otherwise act on the enum's default value.
 */
using tsf4g_tdr_csharp;
using CyteTia.Framework;
using bralevan;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class FamilyWelfareItemUI : MonoBehaviour
    {
        [SerializeField] Image WelfareIcon;
        [SerializeField] Text WelfareName;
        [SerializeField] Button WelfareButton;
        [SerializeField] Text ButtonText;
        [SerializeField] Text BriefText;
        [SerializeField] Text StateText;

        /// <summary>
        /// Welfare type of this row, cast from the config's iWelfareID. Every status, label and
        /// click branch switches on it, and it stays at the enum's default until InitWelfareItemUI
        /// runs.
        /// </summary>
        private enmFamilyWelfare m_eFamilyWelfareType;

        /// <summary>
        /// Description resolved from the string table at init time and later handed to the tips
        /// panel in _OnTipsUILoaded. It is null until InitWelfareItemUI has run.
        /// </summary>
        private string m_szWelfareDesc;

        /// <summary>
        /// Read by FamilyWelfarePanelUI.GetItemUI to find the row for a given welfare type.
        /// </summary>
        public enmFamilyWelfare familyWelfareType { get { return m_eFamilyWelfareType; } }

        /// <summary>
        /// Drops the serialized references on teardown. Because _OnIconLoaded checks WelfareIcon
        /// for null, an icon that finishes loading after this point is ignored.
        /// </summary>
        void OnDestroy()
        {
            WelfareIcon = null;
            WelfareName = null;
            WelfareButton = null;
            ButtonText = null;
            BriefText = null;
            StateText = null;
        }

        /// <summary>
        /// Returns without touching the row if either argument is null. Every text is looked up in
        /// the string table by ID, and each widget is optional and skipped when unassigned.
        /// </summary>
        public void InitWelfareItemUI(FamilyWelfareUIConf data, BinStringTable table)
        {
            if (data == null || table == null)
                return;

            if (WelfareIcon != null)
            {
                // The icon is loaded asynchronously, and the sprite is applied later in
                // _OnIconLoaded rather than here.
                ISpriteManager spriteMgr = GameKernel.Get(EServiceType.SpriteManager) as ISpriteManager;
                spriteMgr.LoadSpriteAsync(table.GetStringByID(data.szIconName), _OnIconLoaded);
            }
            if (WelfareName != null)
            {
                WelfareName.text = table.GetStringByID(data.szWelfareName);
            }
            if (BriefText != null)
            {
                BriefText.text = table.GetStringByID(data.szBriefDesc);
            }

            // The type must be set before the UpdateUI call below, which reads it in every branch.
            m_eFamilyWelfareType = (enmFamilyWelfare)data.iWelfareID;
            m_szWelfareDesc = table.GetStringByID(data.szWelfareDesc);

            UpdateUI();
        }

        /// <summary>
        /// Recomputes the status text, button text, grey state, sprite and red dot from the current
        /// family system state, so it can be called again after any data change.
        /// </summary>
        public void UpdateUI()
        {
            if (StateText != null)
            {
                StateText.text = GetStateString(m_eFamilyWelfareType);
            }

            if (ButtonText != null)
            {
                // Both flags start false. GetButtonText always resets ifRed but assigns ifGrey
                // only in its known branches, so an unmatched case leaves the button ungreyed.
                bool ifGrey = false, ifRed = false;
                ButtonText.text = GetButtonText(m_eFamilyWelfareType, ref ifGrey, ref ifRed);

                // The grey state and sprite are refreshed only when ButtonText is assigned,
                // because the flags come out of GetButtonText.
                if (WelfareButton != null)
                {
                    UI_Utl.SetButtonGrey(WelfareButton.gameObject, ifGrey);

                    // A claimable award (ifRed) switches the button to the yellow sprite from the
                    // common permanent atlas, and every other state uses the blue one.
                    if (ifRed)
                        WelfareButton.image.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "btn_yellow_RGB");
                    else
                        WelfareButton.image.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "btn_blue_RGB");
                }
            }

            // Runs whatever widgets exist; it returns early on its own for every type except the
            // equipment up-star row.
            UpdateButtonRedPoint();
        }

        /// <summary>更新家族淬星入口红点</summary>
        private void UpdateButtonRedPoint()
        {
            if (WelfareButton == null)
                return;

            // Only the equipment up-star row carries a red dot. The dot is shown when the family
            // system reports either a help point or its own red-point flag, and hidden otherwise,
            // with the same extra arguments in both calls.
            if (m_eFamilyWelfareType != enmFamilyWelfare.FamilyEquipUpStar)
                return;

            IFamilySys SysFamily = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (SysFamily == null)
                return;

            if (SysFamily.FamilyStarIsHasHelpPoint() || SysFamily.FamilyStarNeedShowRedPoint())
            {
                UI_Utl.ShowRedPoint(WelfareButton.gameObject, true, 10, 13);
            }
            else
            {
                UI_Utl.ShowRedPoint(WelfareButton.gameObject, false, 10, 13);
            }
        }

        /// <summary>
        /// Logs a load error but still applies any sprite it received. The WelfareIcon check covers
        /// a row destroyed before the load finished.
        /// </summary>
        private void _OnIconLoaded(Sprite sprite, string error, string resourcePath, object customParam)
        {
            if (error != null)
            {
                Debug.Error(error);
            }

            if (sprite != null && WelfareIcon != null)
            {
                WelfareIcon.sprite = sprite;
            }
        }

        /// <summary>
        /// The tips text is set in the load callback rather than here, because the panel object
        /// only exists once loading completes.
        /// </summary>
        public void OnClickIcon()
        {
            IUISys ui = GameKernel.Get(EServiceType.UISys) as IUISys;
            if(ui != null)
            {
                ui.ReqLoadUI(UIID.UIID_FamilyActTipsUI, _OnTipsUILoaded);
            }                       
        }

        private void _OnTipsUILoaded(object para, GameObject go)
        {
            if (go == null)
                return;

            FamilyActTipsUI comp = go.GetComponent<FamilyActTipsUI>();
            if (comp == null)
                return;

            // Shows the description captured in InitWelfareItemUI.
            comp.SetTips(m_szWelfareDesc);
        }

        /// <summary>
        /// Builds the two-line status text for a welfare type. Types outside the switch, such as
        /// FamilyBonus, yield an empty string, as does a missing family system.
        /// </summary>
        public string GetStateString(enmFamilyWelfare eWelfareType)
        {
            string szStateString = string.Empty;

            switch (eWelfareType)
            {
                case enmFamilyWelfare.FamilyShop:
                    szStateString = "個人工資\n可買道具";                    
                    break;
                case enmFamilyWelfare.FamilyRanking:
                    IFamilySys famSys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                    if (famSys != null)
                    {
                        FamilyData fData = famSys.familyData;
                        int iRank = fData.iRank;
                        // Ranks 1 to 10 are shown by number, so iRank 3 gives the third-place
                        // text. A rank of 0, a negative rank or any rank above 10 gives the "after
                        // tenth" text.
                        if (iRank > 0 && iRank <= 10)
                        {
                            szStateString = "家族昨天\n第" + iRank + "名";
                        }
                        else
                        {
                            szStateString = "家族昨天\n10名之後";
                        }
                    }
                    break;
                case enmFamilyWelfare.FundAlloc:
                    IFamilySys famSys1 = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                    if (famSys1 != null)
                    {
                        int iCurOccupyMapID = famSys1.familyData.iOccupyMapID;
                        // A map ID of 0 means the family holds no territory. Any other ID is
                        // resolved to a scene name and embedded in the text.
                        if(iCurOccupyMapID != 0)
                        {
                            szStateString = "家族擁有\n" + Scene.GetSceneNameByID(iCurOccupyMapID) + "領地";
                        }
                        else
                        {
                            szStateString = "家族目前\n沒有領地";
                        }                                   
                    }

                    break;      
                case enmFamilyWelfare.FamilyEquipUpStar:
                    IFamilySys famSys2 = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                    if (famSys2 != null)
                    {
                        
                        // The text depends only on whether today's free up-star has already been
                        // used.
                        if (famSys2.FamilyTodayHasFreeUpStar())
                            szStateString = "今天已經\n免費淬星";
                        else
                            szStateString = "今天還未\n免費淬星";
                    }
                    break;
            }

            return szStateString;
        }

        /// <summary>
        /// Returns the button label and reports through ifGrey and ifRed whether the button is
        /// greyed and whether an award is waiting. ifRed is always cleared first. When the family
        /// system is missing, or an award status matches none of the three cases, the label is null
        /// and ifGrey keeps the caller's value.
        /// </summary>
        public string GetButtonText(enmFamilyWelfare type, ref bool ifGrey, ref bool ifRed)
        {
            ifRed = false;

            string szButtonText = null;
            switch (type)
            {
                case enmFamilyWelfare.FamilyShop:
                    szButtonText = "打 開";
                    ifGrey = false;
                    break;
                case enmFamilyWelfare.FamilyRanking:
                    IFamilySys famSys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                    if (famSys != null)
                    {
                        switch (famSys.rankAwardStat)
                        {
                            // A claimable award leaves the button enabled and sets ifRed, which
                            // UpdateUI turns into the yellow sprite.
                            case net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD:
                                szButtonText = "領 獎";
                                ifGrey = false;
                                ifRed = true;
                                break;
                            // Both "no award" and "already claimed" grey the button.
                            case net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_NO_AWARD:
                                szButtonText = "不可領獎";
                                ifGrey = true;
                                break;
                            case net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_GET_AWARD:
                                szButtonText = "已領獎";
                                ifGrey = true;
                                break;
                        }
                    }
                    break;
                case enmFamilyWelfare.FundAlloc:
                    IFamilySys famSys1 = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                    if (famSys1 != null)
                    {
                        // Same three-way mapping as the ranking award, but driven by the fund
                        // allocation status.
                        switch (famSys1.allocFundAwardStat)
                        {
                            case net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD:
                                szButtonText = "領 獎";
                                ifGrey = false;
                                ifRed = true;
                                break;
                            case net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_NO_AWARD:
                                szButtonText = "不可領獎";
                                ifGrey = true;
                                break;
                            case net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_GET_AWARD:
                                szButtonText = "已領獎";
                                ifGrey = true;
                                break;
                        }
                    }
                    break;
                case enmFamilyWelfare.FamilyEquipUpStar:
                    szButtonText = "打 開";
                    ifGrey = false;
                    break;
                case enmFamilyWelfare.FamilyBonus:
                    szButtonText = "打 開";
                    ifGrey = false;
                    break;
                // Any other welfare type gets an enabled button with the fallback label.
                default:
                    szButtonText = "前往";
                    ifGrey = false;
                    break;
            }

            return szButtonText;
        }

        /// <summary>打开福利之领取面板</summary>
        public void OnClickButton()
        {
            // The ranking and fund allocation cases send their claim requests only while the
            // status is HAS_AWARD. That is the only state in which GetButtonText leaves their
            // button enabled, and clicks in other states do nothing.
            switch (m_eFamilyWelfareType)
            {
                case enmFamilyWelfare.FamilyShop:
                    IShopSys shopSys = GameKernel.Get<IShopSys>(EServiceType.ShopSystem);
                    if(shopSys != null)
                    {
                        shopSys.ShowShopAndActivePage(110, 0);
                    }
                    break;
                case enmFamilyWelfare.FamilyRanking:
                    IFamilySys famSys = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                    if (famSys != null)
                    {
                        net.EnmFamilyActAwardStat stat = famSys.rankAwardStat;
                        if (stat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                        {
                            FamilyMsgSender.RequestFamilyRankAward();                           
                        }
                    }
                    break;
                case enmFamilyWelfare.FundAlloc:
                    IFamilySys famSys1 = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                    if (famSys1 != null)
                    {
                        net.EnmFamilyActAwardStat stat = famSys1.allocFundAwardStat;
                        if (stat == net.EnmFamilyActAwardStat.ENM_FAMILY_ACT_HAS_AWARD)
                        {
                            FamilyMsgSender.RequestGetFamilyTreasuryAssignment();
                        }
                    }
                    break;
                case enmFamilyWelfare.FamilyEquipUpStar:
                    IUISys ui = GameKernel.Get(EServiceType.UISys) as IUISys;
                    if (ui != null)
                    {
                        // The load callback may jump straight to the help-member view of the
                        // loaded panel.
                        ui.ReqLoadUI(UIID.UIID_FamilyStarMainUI, OnFamilyStarUILoadSucc);
                    }
                    break;
                case enmFamilyWelfare.FamilyBonus:
                    ILuckyMoneySys luckySys = GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
                    if (luckySys != null)
                    {
                        luckySys.ReqOpenGetluckyMonayUI(net.EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN, 0);
                    }
                    break;
            }           
        }

        /// <summary>
        /// After the up-star panel loads, opens its help-member view directly when the red dot from
        /// UpdateButtonRedPoint comes only from a help point, i.e. there is a help point and no
        /// other red-point reason.
        /// </summary>
        private void OnFamilyStarUILoadSucc(object para, GameObject go)
        {
            FamilyStarMainUI ui = go.GetComponent<FamilyStarMainUI>();
            if (ui == null)
                return;

            IFamilySys SysFamily = GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            if (SysFamily == null)
                return;

            if (!SysFamily.FamilyStarNeedShowRedPoint() && SysFamily.FamilyStarIsHasHelpPoint())
            {                
                ui.OnOpenHelpMemUI();
            }            
        }

        private void _OnMallUILoaded(object para, GameObject go)
        {

        }        
    }
}
