/*
 * Fills the set-strengthen detail panel with a current section, a next section and a rule text
 * chosen by set type. SetSuitInfo shows the current attributes, name and a remaining-time
 * countdown when both a current config and its strengthen data are given; otherwise it shows a
 * no-set tip. Likewise, it shows the next config with its activation condition from GetCondition,
 * or a top-level tip when there is no next config. The countdown runs as a coroutine started by
 * name, so OnDestroy can stop it by name.
 */
using System;
using System.Collections;
using pelnelix;
using System.Collections.Generic;
using CyteTia;
using net;

using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
	public class EnhanceDetail : MonoBehaviour
	{
		public EnhanceAttribute m_CurrentAttr;
		public EnhanceAttribute m_NextAttr;

		public Text m_NoSuitTips;
		public Text m_TopSuitTips;

		public Text m_CurrAttrName;
        public Text m_CurrLeftTime;

		public Text m_NextAttrName;
		public Text m_NextAttrTips;

		public Text m_RuleName;
		public Text m_RuleDetail;
        private ClientEquipSuiteStrengthen m_curr = null;
        private ClientEquipSuiteStrengthen m_next = null;

		private void Start()
		{
		
		}

		private void Update()
		{

		}

        private void OnDestroy()
        {
            m_CurrentAttr = null;
            m_NextAttr = null;

            m_NoSuitTips = null;
            m_TopSuitTips = null;

            m_CurrAttrName = null;
            m_CurrLeftTime = null;

            m_NextAttrName = null;
            m_NextAttrTips = null;

            m_RuleName = null;
            m_RuleDetail = null;

            // Stopping by name works because SetSuitInfo starts the coroutine with the string
            // overload.
            StopCoroutine("LeftTimeCountDown");
        }

	    /// <summary>
	    /// Returns the activation condition text, or null when the config, table, service or set
	    /// data (stone define for stone sets) is missing, or the type is unknown.
	    /// </summary>
	    private string GetCondition(ClientEquipSuiteStrengthen strengthCfg, BinStringTable binTable)
	    {
	        if (strengthCfg == null || binTable == null)
	        {
	            return null;
	        }

            IEquipSuiteSys equip_suite_sys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
            if (equip_suite_sys == null)
            {
                return null;
            }

            ClientEquipSuiteData data = equip_suite_sys.GetEquipSuiteData(strengthCfg.Value);
            if (data == null && strengthCfg.Type != (int)enmStrengthenType.STRENGTHEN_EQUIP_STONE_SUIT)
            {
                return null;
            }

            switch (strengthCfg.Type)
            {
                case (int)enmStrengthenType.STRENGTHEN_EQUIP_SUIT:
                case (int)enmStrengthenType.STRENGTHEN_EQUIP_QUALITY_SUIT:
                    // Equip and quality sets use the set name from the table passed in.
                    // SetSuitInfo passes the service's own set table here, not its binTable.
                    return binTable.GetStringByID(data.SuiteName);
                case (int)enmStrengthenType.STRENGTHEN_EQUIP_STONE_SUIT:
                    // The set data is not needed for stone sets; only the stone
                    // define is used for the text.
                    ClientStoneSuiteConf conf = equip_suite_sys.GetStoneSuitDefine(strengthCfg.Value);
                    // The format takes the stone count and then the stone level. For example, a
                    // define with 3 stones at level 5 fills in 3 and 5.
                    return conf != null ? string.Format("鑲嵌{0}顆{1}級寶石", conf.StoneNum, conf.StoneLevel) : (string)null; 
                default :
                    return null;
	        }
	    }

        private IEnumerator LeftTimeCountDown(int iCountDown)
        {
            // The first yield waits one frame; SetSuitInfo has already written the starting text.
            yield return null;
            // Counts down to 0 inclusive, with one update per second. A start of 3 shows 3, 2, 1
            // and 0 and then the coroutine ends; a negative start writes nothing.
            while (iCountDown >= 0)
            {
                m_CurrLeftTime.text = string.Format("（剩餘時間{0})", StringUtility.GetFormatTimeStringEx(iCountDown, false));
                iCountDown--;
                yield return new WaitForSeconds(1f);
            }
        }

        public void SetSuitInfo(ClientEquipSuiteStrengthen curr, ClientEquipSuiteStrengthen next, BinStringTable binTable, StrengthenSuiteData curStength)
		{
		    // At least one config is required. This also guarantees next is non-null when curr is
		    // null in the type switch below.
		    if (curr == null && next == null)
		    {
		        return;
		    }

            if (binTable == null)
		    {
		        return;
		    }

		    if (curr != null && curStength != null)
		    {
		        // Both curr and its strengthen data are needed. The flag passed to SetAttribute is
		        // true only when curr has a positive ValidTime.
		        m_CurrentAttr.SetAttribute(curr.Attr, curr.ValidTime > 0);
		        m_CurrAttrName.text = binTable.GetStringByID(curr.Name);
                int countDown = curStength.LeftSec ;
                m_CurrLeftTime.text = string.Format("（剩餘時間{0})", StringUtility.GetFormatTimeStringEx(countDown, false));
                // Started with the string overload so that OnDestroy's StopCoroutine by name can
                // stop it.
                StartCoroutine("LeftTimeCountDown", countDown);

                m_NoSuitTips.gameObject.SetActive(false);
                m_CurrentAttr.gameObject.SetActive(true);
                m_CurrAttrName.gameObject.SetActive(true);
                m_CurrLeftTime.gameObject.SetActive(true);
            }
		    else
		    {
		        m_NoSuitTips.gameObject.SetActive(true);
                m_CurrentAttr.gameObject.SetActive(false);
                m_CurrAttrName.gameObject.SetActive(false);
                m_CurrLeftTime.gameObject.SetActive(false);
            }

            if (next != null)
		    {
		        m_NextAttr.SetAttribute(next.Attr, false);
                m_NextAttrName.text = binTable.GetStringByID(next.Name);
                // The condition uses the set service's string table. If the service or the table
                // is missing, GetCondition returns null and the concatenation leaves the brackets
                // empty.
                IEquipSuiteSys equip_suite_sys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
                BinStringTable table = null;
                if (equip_suite_sys != null)
                {
                    table = equip_suite_sys.GetEquipSuiteBinStringTable();
                }
                m_NextAttrTips.text = "(啟動條件:" + GetCondition(next, table) + ")";

                m_TopSuitTips.gameObject.SetActive(false);
                m_NextAttr.gameObject.SetActive(true);
                m_NextAttrName.gameObject.SetActive(true);
                m_NextAttrTips.gameObject.SetActive(true);
            }
		    else
		    {
		        m_TopSuitTips.gameObject.SetActive(true);
                m_NextAttr.gameObject.SetActive(false);
                m_NextAttrName.gameObject.SetActive(false);
                m_NextAttrTips.gameObject.SetActive(false);
            }

		    // The rule follows curr's type when curr is present, else next's. A type not listed
		    // leaves the rule texts as they were.
		    int iType = curr != null ? curr.Type : next.Type;
			switch (iType)
			{
				case (int)enmStrengthenType.STRENGTHEN_EQUIP_SUIT:
					m_RuleName.text = "星套強化屬性啟動規則:";
					m_RuleDetail.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.ENMGT_EQUIP_ENHANCE_STARLV_RULE);
					break;

				case (int)enmStrengthenType.STRENGTHEN_EQUIP_QUALITY_SUIT:
					m_RuleName.text = "品質套強化屬性啟動規則:";
					m_RuleDetail.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.ENMGT_EQUIP_ENHANCE_COLOR_RULE);
                    break;

				case (int)enmStrengthenType.STRENGTHEN_EQUIP_STONE_SUIT:
					m_RuleName.text = "寶石套強化屬性啟動規則:";
					m_RuleDetail.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.ENMGT_EQUIP_ENHANCE_GEM_RULE);
                    break;
			}

	        // The configs are cached only after the panel is filled; an early return above keeps
	        // the previous ones.
	        m_curr = curr;
	        m_next = next;
	    }

		public void OnClose()
		{
			Singleton<UISys>.Instance.DestroyUI(UIID.UIID_EnhanceDetail);
		}
	}
}
