/*
 * Drives a small panel that summarizes the next set-strengthen step and sends the player on from
 * there. SetSuitInfo caches the current and next strengthen configs, the string table and the
 * strengthen data. It then fills m_BlockInfo with a condition line built from the equip-suite
 * service. The cached state is reused later: OnSeeDetail loads the detail panel and OnViewSuit
 * hands it the same four values. OnGetSuit and OnDirect pick a tab of the equipment-upgrade UI
 * from the next config's type and a slot lookup. Both routes normally end with OnClose destroying
 * this panel.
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
    public class EnhanceBlock : MonoBehaviour
    {
        public Text m_BlockInfo;

        /// <summary>
        /// Current and next strengthen configs, string table and strengthen data cached by
        /// SetSuitInfo. They stay null until a call with a non-null next and binTable, and the
        /// detail and navigation handlers read them later.
        /// </summary>
        private ClientEquipSuiteStrengthen m_curr = null;
        private ClientEquipSuiteStrengthen m_next = null;
        private BinStringTable m_binTable = null;
        private StrengthenSuiteData m_strengthen = null;

        private void Start()
        {
          
        }

        private void Update()
        {
          
        }

        private void OnDestroy()
        {
            m_BlockInfo = null;
        }

        public void SetSuitInfo(ClientEquipSuiteStrengthen curr, ClientEquipSuiteStrengthen next, BinStringTable binTable, StrengthenSuiteData strengthen)
        {
            // Without next or a table there is nothing to describe, so the call leaves the earlier
            // cached state and text untouched.
            if (binTable == null || next == null)
            {
                return;
            }

            m_curr = curr;
            m_next = next;
            m_binTable = binTable;
            m_strengthen = strengthen;

            // The fields are stored before the service lookup, so the detail view can still use
            // them even when the service is missing.
            IEquipSuiteSys sys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
            if (sys == null)
            {
                return;
            }

            if (m_next != null)
            {
                // Equip and quality sets share one text format. The condition is the set name from
                // the service's own string table, and the strengthen name comes from binTable.
                if (m_next.Type == (int)enmStrengthenType.STRENGTHEN_EQUIP_SUIT || m_next.Type == (int)enmStrengthenType.STRENGTHEN_EQUIP_QUALITY_SUIT)
                {
                    ClientEquipSuiteData equipData = sys.GetEquipSuiteData(m_next.Value);
                    BinStringTable table = sys.GetEquipSuiteBinStringTable();
                    if (equipData != null && table != null)
                    {
                        string condition = table.GetStringByID(equipData.SuiteName);
                        string suit_name = binTable.GetStringByID(m_next.Name);
                        if (!string.IsNullOrEmpty(condition) && !string.IsNullOrEmpty(suit_name))
                        {
                            // The text id is ENMGT_EQUIP_ENHANCE_MAIN_BLOCK_0 offset by the Type
                            // value, so each of these two types selects its own format. Nothing is
                            // written if either string is empty.
                            m_BlockInfo.text = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)ENMGameTextID.ENMGT_EQUIP_ENHANCE_MAIN_BLOCK_0 + m_next.Type, condition, suit_name);
                        }
                    }
                }
                else if (m_next.Type == (int)enmStrengthenType.STRENGTHEN_EQUIP_STONE_SUIT)
                {
                    // Stone sets describe their condition as a stone count and level, taken from
                    // the stone-set define looked up by Value.
                    ClientStoneSuiteConf conf = sys.GetStoneSuitDefine(m_next.Value);
                    if (conf != null)
                    {
                        m_BlockInfo.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.ENMGT_EQUIP_ENHANCE_MAIN_BLOCK_3, conf.StoneNum.ToString(), conf.StoneLevel.ToString(), binTable.GetStringByID(m_next.Name));
                    }
                }
            }
        }

        public void OnClose()
        {
            Singleton<UISys>.Instance.DestroyUI(UIID.UIID_EnhanceBlock);
        }

        public void OnSeeDetail()
        {
            // OnViewSuit is passed as the load callback and receives the loaded GameObject.
            Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EnhanceDetail, OnViewSuit);
        }

        public void OnGetSuit()
        {
            OnDirect();
        }

        private void OnViewSuit(object para, GameObject go)
        {
            // Passes the cached state on to the detail panel and then destroys this block. If the
            // object has no EnhanceDetail, the block stays open.
            EnhanceDetail detail = go.GetComponent<EnhanceDetail>();
            if (detail == null)
            {
                return;
            }

            detail.SetSuitInfo(m_curr, m_next, m_binTable, m_strengthen);
            OnClose();
        }

        private void OpenEquipHecheng(object para, GameObject go)
        {
            // Load callback for UIID_EquipUpgrade. It ignores its arguments, fetches the upgrade
            // UI by id and calls OnClickHeChengTab on it.
            GameObject equipUpgradeUI = Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipUpgrade);
            if (equipUpgradeUI != null)
            {
                EquipUpgrade upgede = equipUpgradeUI.GetComponent<EquipUpgrade>();
                if (upgede != null)
                {
                    upgede.OnClickHeChengTab();
                }
            }
        }

        private void OpenEquipShengXing(object para, GameObject go)
        {
            // Same pattern, calling OnClickStarTab.
            GameObject equipUpgradeUI = Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipUpgrade);
            if (equipUpgradeUI != null)
            {
                EquipUpgrade upgede = equipUpgradeUI.GetComponent<EquipUpgrade>();
                if (upgede != null)
                {
                    upgede.OnClickStarTab();
                }
            }
        }

        private void OpenEquipShengJi(object para, GameObject go)
        {
            // Same pattern, calling OnClickEquipUpgradeTab.
            GameObject equipUpgradeUI = Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipUpgrade);
            if (equipUpgradeUI != null)
            {
                EquipUpgrade upgede = equipUpgradeUI.GetComponent<EquipUpgrade>();
                if (upgede != null)
                {
                    upgede.OnClickEquipUpgradeTab();
                }
            }
        }

        private void OpenEquipXiangqian(object para, GameObject go)
        {
            // Same pattern, calling OnClickInlaidTab; OnDirect uses it for stone sets.
            GameObject equipUpgradeUI = Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipUpgrade);
            if (equipUpgradeUI != null)
            {
                EquipUpgrade upgede = equipUpgradeUI.GetComponent<EquipUpgrade>();
                if (upgede != null)
                {
                    upgede.OnClickInlaidTab();
                }
            }
        }

        public void OnDirect()
        {
            // Returns without closing when there is no next config or no set service, so the block
            // stays on screen in those cases.
            if (m_next == null)
            {
                return;
            }

            IEquipSuiteSys equip_suite_sys = (IEquipSuiteSys)GameKernel.Get(EServiceType.EquipSuiteSys);
            if (equip_suite_sys == null)
            {
                return;
            }

            IEquipmentSys equip_sys = (IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys);
            if (equip_sys != null)
            {
                int iTargetID = -1;
                byte bSlot = 0;
                // The lookup fills bSlot for the next set in the equip bag. Only whether bSlot is
                // 0 decides the tab below.
                iTargetID = equip_suite_sys.FindMismatchEquipSlotForSuit(m_next, EnmBagType.BAG_TYPE_EQUIP, out bSlot);

                if (m_next.Type == (int)enmStrengthenType.STRENGTHEN_EQUIP_SUIT)
                {
                    // Equip set: a bSlot of 0 opens the star tab, and any other value opens the
                    // equipment upgrade tab.
                    if (bSlot == 0)
                    {
                        //星级升级
                        Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, OpenEquipShengXing);
                    }
                    else
                    {
                        //装备升级
                        Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, OpenEquipShengJi);
                    }
                }
                else if (m_next.Type == (int)enmStrengthenType.STRENGTHEN_EQUIP_QUALITY_SUIT)
                {
                    // Quality set: a bSlot of 0 loads with OpenEquipHecheng, and any other value
                    // opens the upgrade tab.
                    if (bSlot == 0)
                    {
                        //合成
                        Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, OpenEquipHecheng);
                    }
                    else
                    {
                        //装备升级
                        Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, OpenEquipShengJi);
                    }
                }
                else if (m_next.Type == (int)enmStrengthenType.STRENGTHEN_EQUIP_STONE_SUIT)
                {
                    Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_EquipUpgrade, OpenEquipXiangqian);
                }
            }
            
            // Reached whenever the set service exists, even if the equipment service is missing
            // and no UI was requested.
            OnClose();
        }
    }
}
