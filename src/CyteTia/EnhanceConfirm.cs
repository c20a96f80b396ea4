/*
 * Shows a confirmation panel for activating the next set-strengthen level. SetSuit fills the
 * attribute list, the validity period and a cost line, then asks the set service for the current
 * price. The panel subscribes to the service's price event in Start and drops it in OnDestroy.
 * When a reply's strengthen id matches the cached next config, the cost line is rewritten with the
 * returned price. OnConfirm sends the activation request, and OnSeeDetail hands the cached state
 * to the detail panel; both normally close this panel afterwards.
 */
using System;
using pelnelix;
using CyteTia;
using net;

using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
	public class EnhanceConfirm : MonoBehaviour
	{
		public EnhanceAttribute m_suitAttr;
        public Text m_costTips;
        public Text m_timeTips;

        private ClientEquipSuiteStrengthen m_curStrengthCfg = null;
        private ClientEquipSuiteStrengthen m_nextStrengthCfg = null;
        private StrengthenSuiteData m_strenthen = null;
        private BinStringTable m_binTable = null;

        private void Start()
		{
            IEquipSuiteSys sys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
            if (sys != null)
            {
                // Removing before adding keeps at most one subscription of this handler on the
                // event.
                sys.m_OnStrengthenSuitePrice -= OnStrengthenSuitPrice;
                sys.m_OnStrengthenSuitePrice += OnStrengthenSuitPrice;
            }
        }

		private void Update()
		{
		
		}

		private void OnDestroy()
		{
		    m_suitAttr = null;
		    m_costTips = null;
		    m_timeTips = null;

		    IEquipSuiteSys sys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
            if (sys != null)
            {
                // Unsubscribing stops the service from invoking the handler on a destroyed panel.
                sys.m_OnStrengthenSuitePrice -= OnStrengthenSuitPrice;
            }
        }

	    public void SetSuit(ClientEquipSuiteStrengthen curStrengthCfg, ClientEquipSuiteStrengthen nextStrengthCfg, BinStringTable binTable, StrengthenSuiteData strengthenData)
	    {
	        // The fields are cached only after both checks pass, so an early return keeps the
	        // earlier state.
	        if (nextStrengthCfg == null || binTable == null)
	        {
	            return;
	        }

	        IEquipSuiteSys sys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
	        if (sys == null)
	        {
	            return;
	        }

	        m_curStrengthCfg = curStrengthCfg;
            m_nextStrengthCfg = nextStrengthCfg;
	        m_binTable = binTable;
	        m_strenthen = strengthenData;

            m_suitAttr.SetAttribute(nextStrengthCfg.Attr, true);

            m_timeTips.text = string.Format("該屬性加成保留{0}天", StringUtility.GetFormatDayNum((ulong)nextStrengthCfg.ValidTime));

	        // A negative price from the service is shown as ??. The ReqStrengthenPrice call below
	        // lets OnStrengthenSuitPrice replace this line when a price arrives.
	        int iGold = sys.GetStrengthenPrice(nextStrengthCfg.StrengthenID);
            m_costTips.text = string.Format("您將消耗{0}金，啟動{1}:",iGold >= 0 ? iGold.ToString() : "??", binTable.GetStringByID(nextStrengthCfg.Name) + "屬性");
            sys.ReqStrengthenPrice(nextStrengthCfg.StrengthenID);
        }

	    public void OnSeeDetail()
	    {
            Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EnhanceDetail, OnViewSuit);
        }

        public void OnConfirm()
	    {
	        if (m_nextStrengthCfg == null)
	        {
	            return;
	        }

	        IEquipSuiteSys equip_suite_sys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
	        if (equip_suite_sys != null)
	        {
                equip_suite_sys.ReqActiveStrengthenSuite(m_nextStrengthCfg.Type, m_nextStrengthCfg.StrengthenID);
            }

	        // Closes whether or not the service was found.
	        OnClose();
	    }

        private void OnViewSuit(object para, GameObject go)
        {
            EnhanceDetail detail = go.GetComponent<EnhanceDetail>();
            if (detail == null)
            {
                return;
            }

            detail.SetSuitInfo(m_curStrengthCfg, m_nextStrengthCfg, m_binTable, m_strenthen);
            OnClose();
        }

        public void OnClose()
	    {
            Singleton<UISys>.Instance.DestroyUI(UIID.UIID_EnhanceConfirm);
        }

	    private void OnStrengthenSuitPrice(int iStrengthenSuitID, int iPrice)
	    {
	        // Ignores replies for other strengthen ids, and any reply that arrives before SetSuit
	        // has cached a config.
	        if (m_nextStrengthCfg == null || m_binTable == null || m_nextStrengthCfg.StrengthenID != iStrengthenSuitID)
	        {
	            return;
	        }

	        m_costTips.text = string.Format("您將消耗{0}金，啟動{1}:", iPrice, m_binTable.GetStringByID(m_nextStrengthCfg.Name) + "屬性");
        }
    }
}
