/*
 * This is a bid dialog for a city war. SetData stores the target map and fills in the introduction
 * text. The OK path converts the entered amount, checks it against family funds and sends the bid
 * request. When the player's family already occupies a map, a confirmation box appears first, and
 * its OK callback continues into the same check.
 */
namespace CyteTia
{
    using net;
    using System;
    using UnityEngine;

    public class CityWarBidUI : MonoBehaviour
    {
        private const int MIN_BID_PRICE = 0x186a0;
        private const int FAIL_RETURN_PERCENT = 100;
        /// <summary>
        /// The map to bid on stays 0 until SetData runs, and _OnClickOK sends it with the request.
        /// </summary>
        private int m_iMapID;
        public UnityEngine.UI.Text ShowText;
        public UnityEngine.UI.InputField BidInputField;

        public void OnCancelButtonClicked()
        {
            this.OnClosePanel();
        }

        public void OnClosePanel()
        {
            (Framework.GameKernel.Get(EServiceType.UISys) as IUISys).DestroyUI(UIID.UIID_CityWarBidUI, false);
        }

        public void OnOKButtonClicked()
        {
            IFamilySys familySys = Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if ((familySys != null) && (familySys.familyData.iOccupyMapID != 0))
            {
                IUISys uiSys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    // _OnClickOK is the box's callback, so the bid is only checked and sent if the
                    // player confirms.
                    uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_CITY_WAR_BID_ENSURE, true, new MessageboxCallBack(this._OnClickOK), null, null, null, false, true, 30, null, null, false, null, true);
                }
            }
            else
            {
                this._OnClickOK(null);
            }
        }

        private void _OnClickOK(object para)
        {
            if (this.BidInputField != null)
            {
                string bidText = this.BidInputField.text;
                // The typed number is scaled by 0x2710 before the comparison; for example, an
                // input of 5 gives a bid of 50000, which must not exceed fund plus treasury money
                // combined.
                int bidPrice = int.Parse(bidText) * 0x2710;
                int totalFund = Framework.Singleton<FamilySys>.Instance.familyData.iFamilyFund + Framework.Singleton<FamilySys>.Instance.familyData.iTreasuryMoney;
                if (totalFund >= bidPrice)
                {
                    // The panel closes only after the request is sent. When funds fall short it
                    // stays open and the player is offered the fund purchase tab instead.
                    CityWarMsgSender.RequestBidCityWar(this.m_iMapID, bidPrice);
                    this.OnClosePanel();
                }
                else
                {
                    IUISys uiSys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (uiSys != null)
                    {
                        uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_FAMILY_FUND_NOT_ENOUGH_GOTO_BUY, true, delegate (object msgPara)
                        {
                            FamilyManageFundUI.OpenUI(EnumFamilyManageFundUITab.eBuyFund);
                        }, null, null, null, false, true, 30, null, null, false, null, true);
                    }
                }
            }
        }

        private void OnDestroy()
        {
            this.ShowText = null;
            this.BidInputField = null;
        }

        public void SetData(CityWarBidUIPara para)
        {
            this.m_iMapID = para.iMapID;
            DateTime warStartTime = TimeUtility.UtcTimeStampToLocalDateTime((int) para.iWarStartTime);
            string replaceStr = string.Format("<color=lime>{0}月{1}日{2}點{3}分</color>", new object[] { warStartTime.Month.ToString(), warStartTime.Day.ToString(), warStartTime.Hour.ToString(), warStartTime.Minute.ToString() });
            IGameTextManager manager = (IGameTextManager) Framework.GameKernel.Get(EServiceType.GameTextManager);
            // Custom string slots 1 to 4 carry the start time, map name, minimum bid and return
            // percentage into the introduction text, so they are all set before GetGameText is
            // called.
            manager.SetCustomStringData(1, replaceStr);
            manager.SetCustomStringData(2, Scene.GetSceneNameByID(para.iMapID));
            manager.SetCustomStringData(3, TextUtility.GetSilverStr(MIN_BID_PRICE));
            manager.SetCustomStringData(4, FAIL_RETURN_PERCENT + "%");
            if (this.ShowText != null)
            {
                this.ShowText.text = manager.GetGameText(ENMGameTextID.TEXTID_CITY_WAR_INTRODUCTION);
            }
        }
    }
}
