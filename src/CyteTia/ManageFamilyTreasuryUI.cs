/*
 * Shows the family treasury balance and offers buttons to view details, request assignment info
 * and open the deposit window. It listens to onFamilyDataChanged only while enabled. The balance
 * is redrawn only for TreasuryMoneyNumber changes.
 */
using UnityEngine;
using CyteTia.Framework;
using net;
using UnityEngine.UI;

namespace CyteTia
{
    public class ManageFamilyTreasuryUI : MonoBehaviour
    {
        public Text familyTreasury;
        void OnDestroy()
        {
            familyTreasury = null;
        }

        void OnEnable()
        {
            IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
            if (familySys != null)
            {
                familySys.onFamilyDataChanged += OnDataChanged;
            }
            // Draws the current balance immediately, since a change event may not follow the
            // enable.
            UpdateMoneyText();
        }

        void OnDisable()
        {
            IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
            if (familySys != null)
            {
                familySys.onFamilyDataChanged -= OnDataChanged;
            }
        }

        void UpdateMoneyText()
        {
            IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);
            if (familySys != null)
            {
                familyTreasury.text = TextUtility.GetSilverStr(familySys.familyData.iTreasuryMoney);
            }
        }

        void OnDataChanged(int dataType, FamilyBaseAttrValue data)
        {
            if (dataType == (int)ENMFamilyBaseAttrType.TreasuryMoneyNumber)
            {
                UpdateMoneyText();
            }
        }

        //查看投资详情
        public void OnShowDetails()
        {
            // Only sends the request; this method opens no window.
            FamilyMsgSender.RequestGetFamilyTreasuryDetails();
        }

        //分配家族资金
        public void OnDistributeTreasury()
        {
            FamilyMsgSender.RequestGetFamilyTreasuryAssignInfo();
        }

        //充值家族资金
        public void OnChargeTreasury()
        {
            IUISys uiSystem = (IUISys)GameKernel.Get(EServiceType.UISys);
            if(uiSystem == null)
            return;

            uiSystem.ReqLoadUI(UIID.UIID_FamilyTreasuryInvestUI);
            
        }
        

    }
} //namespace CyteTia
