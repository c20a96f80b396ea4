/*
 * Runs the panel for donating two tiers of items to the family. Start loads the donation config
 * table, and every enable asks for today's goods info; the panel then shows fund, salary and count
 * text for the chosen tier. The config arrives asynchronously, so while either tier config is null
 * SetToggle and SetData only store their input in m_eItemType and m_stPendingGoodsInfo.
 * _OnBinLoaded replays both once the configs arrive. The input field holds the donation amount.
 * The toggle, increase, max and check handlers limit it with _GetMaxNum, and after a change the
 * handlers call UpdateUI to redraw the texts.
 */
#define YLM_LOG_ERROR_ON
using UnityEngine;
using System;
using tsf4g_tdr_csharp;
using UnityEngine.UI;
using System.Collections.Generic;
using bralevan;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class DonateFamilyItemUI : MonoBehaviour
    {
        /// <summary>
        /// Picks which config and which submitted-today count the panel reads. LowLevel is the
        /// default enum value, so an m_eItemType that was never set means the low tier.
        /// </summary>
        public enum enmItemType
        {
            LowLevel,
            HighLevel,
        }

        [SerializeField]
        Text CountText;

        [SerializeField]
        InputField DonateNumInputField;

        [SerializeField]
        Text SalaryText;

        [SerializeField]
        Text TreasureText;

		[SerializeField]
        Toggle HighLevelToggle;

        [SerializeField]
        Toggle LowLevelToggle;

        /// <summary>
        /// The tier currently shown. SetToggle writes it directly before the configs load, and
        /// afterwards the toggle handlers set it when a toggle turns on.
        /// </summary>
        enmItemType m_eItemType;

        /// <summary>
        /// Set by _OnBinLoaded from the row whose bItemLevel is 1 (the high config takes 2). Both
        /// stay null until the table loads, and SetData and SetToggle act at once only when both
        /// are non-null.
        /// </summary>
        DonateFamilyItemConf m_stLowItemConf; // 低级物资配置

        DonateFamilyItemConf m_stHighItemConf; // 高级物资配置

        /// <summary>
        /// Holds the bSubmitNum reported for the low item. _GetMaxNum subtracts it from bDailyMax,
        /// and the count text shows it over that cap.
        /// </summary>
        int m_iCurLowItemCount; // 当前可以捐献物资个数

        int m_iCurHighItemCount; // 当前可以捐献物资个数

        /// <summary>
        /// Goods info that arrived before both configs existed. _OnBinLoaded takes it, clears this
        /// field and passes it to SetData.
        /// </summary>
        CSResFamilyGoodsInfo m_stPendingGoodsInfo;

        // Use this for initialization
        void Start()
        {
            // The configs are filled only in the _OnBinLoaded callback, so every other method may
            // run while they are still null.
            BinFileLoader.LoadBinFileData<DonateFamilyItemConf>(
                        "BinFile/family/c_donate_family_item_conf.bytes",
                        _OnBinLoaded);
        }

        /// <summary>
        /// Releases the serialized widget and config references when the object is destroyed.
        /// </summary>
        void OnDestroy()
        {
            CountText = null;
            DonateNumInputField = null;
            SalaryText = null;
            TreasureText = null;
            HighLevelToggle = null;
            LowLevelToggle = null;

            m_stLowItemConf = null;
            m_stHighItemConf = null;
        }

        // 显示时请求信息
        void OnEnable()
        {
            // Unity runs OnEnable before Start, so this request can go out before the config table
            // has even started loading. SetData's pending path handles a reply that arrives that
            // early.
            FamilyMsgSender.RequestFamilyGoodsInfo();
        }

        /// <summary>
        /// Looks the panel up as a child of the fund UI only if that UI is already loaded. It never
        /// loads anything, and it returns null when the UI system or the UI is absent.
        /// </summary>
        public static DonateFamilyItemUI GetDonateFamilyItemUI()
        {
            IUISys uiSystem = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSystem != null)
            {
                GameObject goFundUI = uiSystem.GetUI(UIID.UIID_FamilyManageFundUI);
                if (goFundUI != null)
                {
                    return goFundUI.GetComponentInChildren<DonateFamilyItemUI>();
                }
            }
            return null;
        }

        /// <summary>
        /// Inside the load callback the donate tab is selected first, then the child panel is told
        /// which tier to show. If its configs are still loading, SetToggle only records the tier.
        /// </summary>
        public static void OpenDonateUI(enmItemType type = enmItemType.LowLevel)
        {
            IUISys uiSystem = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSystem != null)
            {
                uiSystem.ReqLoadUI(UIID.UIID_FamilyManageFundUI, delegate (object para, GameObject go)
                {
                    var fundUI = go.GetComponent<FamilyManageFundUI>();
                    if (fundUI != null)
                    {
                        fundUI.ToggleByType(EnumFamilyManageFundUITab.eDonateToggle);
                    }

                    var donateUI = go.GetComponentInChildren<DonateFamilyItemUI>();
                    if (donateUI != null)
                    {
                        donateUI.SetToggle(type);
                    }
                });
            }
        }

        // 设置toggle选择
        public void SetToggle(enmItemType type)
        {
            // With both configs loaded, the tier is chosen by switching a toggle on, not by
            // writing m_eItemType. If that toggle is already on, Unity raises no value-changed
            // event.
            if (m_stLowItemConf != null && m_stHighItemConf != null)
            {
                if (type == enmItemType.LowLevel)
                {
                    LowLevelToggle.isOn = true;
                }
                else
                {
                    HighLevelToggle.isOn = true;
                }
            }
            else
            {
                // The configs are not loaded yet, so only the tier is remembered. _OnBinLoaded
                // reads it later to decide which toggle to turn on.
                m_eItemType = type;
            }
        }

        void _OnBinLoaded(List<tsf4g_csharp_interface> listLoadedBinData, BinStringTable binStringTable, string error)
        {
            // On a load error both configs stay null. SetData keeps deferring and _GetMaxNum keeps
            // returning 0.
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            if (listLoadedBinData != null)
            {
                int len = listLoadedBinData.Count;
                for (int i = 0; i < len; i++)
                {
                    // Rows whose bItemLevel is neither 1 nor 2 are ignored. If several rows share
                    // a level, the last one read wins.
                    DonateFamilyItemConf conf = listLoadedBinData[i] as DonateFamilyItemConf;
                    if (conf.bItemLevel == 1)
                    {
                        m_stLowItemConf = conf;
                    }
                    else if (conf.bItemLevel == 2)
                    {
                        m_stHighItemConf = conf;
                    }
                }
            }

            // The field is cleared before the call so that SetData can store the info again if a
            // tier config is still missing, for example when no row had level 2.
            if (m_stPendingGoodsInfo != null)
            {
                CSResFamilyGoodsInfo pending = m_stPendingGoodsInfo;
                m_stPendingGoodsInfo = null;
                SetData(pending);
            }

            // Applies the tier recorded by SetToggle, or the default LowLevel, now that configs
            // may exist.
            if (m_eItemType == enmItemType.LowLevel)
            {
                LowLevelToggle.isOn = true;
            }
            else
            {
                HighLevelToggle.isOn = true;
            }

            // Redraws for the current input and tier even when switching the toggle raised no
            // change event.
            UpdateUI();
        }

        /// <summary>
        /// Treats the input text as the donation count and redraws for the current tier. Text that
        /// fails to parse counts as 0, because TryParse writes 0 on failure.
        /// </summary>
        public void UpdateUI()
        {
            if (DonateNumInputField != null)
            {
                int inputNum;
                int.TryParse(DonateNumInputField.text, out inputNum);
                _SetMoney(inputNum, m_eItemType);
            }
        }

        /// <summary>
        /// Multiplies the tier's per-item gains by count. For example, iAddFamilyFund 50 and count
        /// 3 pass 150 to GetFamilyFundString, and iAddSalary 2 shows 6. With no config for the
        /// tier, no text is touched.
        /// </summary>
        private void _SetMoney(int count, enmItemType type)
        {
            DonateFamilyItemConf conf = null;
            if (type == enmItemType.LowLevel)
            {
                conf = m_stLowItemConf;
            }
            else if (type == enmItemType.HighLevel)
            {
                conf = m_stHighItemConf;
            }

            if (conf != null)
            {
                if (TreasureText != null)
                {
                    int treasure = conf.iAddFamilyFund * count;
                    TreasureText.text = TextUtility.GetFamilyFundString(treasure);
                }

                if (SalaryText != null)
                {
                    int salary = conf.iAddSalary * count;
                    SalaryText.text = salary.ToString();
                }

                if (CountText != null)
                {
                    int curCount = 0;

                    if (type == enmItemType.LowLevel)
                    {
                        curCount = m_iCurLowItemCount;
                    }
                    else if (type == enmItemType.HighLevel)
                    {
                        curCount = m_iCurHighItemCount;
                    }

                    // Shows submitted-today against the daily cap; 2 submitted with bDailyMax 5
                    // reads "2/5".
                    CountText.text = curCount.ToString() + "/" + conf.bDailyMax.ToString();
                }
            }
        }

        /// <summary>
        /// Copies today's submitted counts for the two configured item ids from the reply. Entries
        /// with other ids are skipped, and a tier with no entry keeps its old count. This method
        /// does not redraw anything itself.
        /// </summary>
        public void SetData(CSResFamilyGoodsInfo info)
        {
            if (m_stLowItemConf == null || m_stHighItemConf == null)
            {
                m_stPendingGoodsInfo = info;
                return;
            }
            // Reads only the first iNum entries of stFamilyGoodsData.
            for (int i = 0; i < info.iNum; i++ )
            {
                FamilyGoodsData dta = info.stFamilyGoodsData[i];
                
                if (dta.dwGoodsID == m_stLowItemConf.iItemID)
                {
                    m_iCurLowItemCount = dta.bSubmitNum;
                }
                else if (dta.dwGoodsID == m_stHighItemConf.iItemID)
                {
                    m_iCurHighItemCount = dta.bSubmitNum;
                }
            }
        }

        /// <summary>
        /// When a tier toggle turns on, the input is reset to that tier's maximum and the texts are
        /// redrawn. The off event is ignored, because the toggle being turned on does the work.
        /// </summary>
        public void OnHighLevelItemToggleValChange(bool check)
        {
            if (check)
            {
                m_eItemType = enmItemType.HighLevel;
                if (DonateNumInputField != null)
                {
                    DonateNumInputField.text = _GetMaxNum().ToString();
                }
                UpdateUI();
            }
        }

        /// <summary>
        /// Does the same as the high-tier handler, but for the low tier.
        /// </summary>
        public void OnLowLevelItemToggleValChange(bool check)
        {
            if (check)
            {
                m_eItemType = enmItemType.LowLevel;
                if (DonateNumInputField != null)
                {
                    DonateNumInputField.text = _GetMaxNum().ToString();
                }
                UpdateUI();
            }
        }

        /// <summary>
        /// Adds one only while the value is below _GetMaxNum. At or above the max nothing changes,
        /// so a larger hand-typed value is not lowered here.
        /// </summary>
        public void OnClickIncreaseBtn()
        {
            if (DonateNumInputField != null)
            {
                int inputNum;
                int.TryParse(DonateNumInputField.text, out inputNum);

                int max = _GetMaxNum();

                if (inputNum < max)
                {
                    DonateNumInputField.text = (inputNum + 1).ToString();
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Subtracts one, stopping at 0. Lowering needs no check against the maximum.
        /// </summary>
        public void OnClickDecreaseBtn()
        {
            if (DonateNumInputField != null)
            {
                int inputNum;
                int.TryParse(DonateNumInputField.text, out inputNum);
                if (inputNum > 0)
                {
                    DonateNumInputField.text = (inputNum - 1).ToString();
                    UpdateUI();
                }
            }
        }

        /// <summary>
        /// Fills in the largest amount allowed now and redraws.
        /// </summary>
        public void OnClickMaxBtn()
        {
            if (DonateNumInputField != null)
            {
                DonateNumInputField.text = _GetMaxNum().ToString();
                UpdateUI();
            }
        }

        /// <summary>
        /// Lowers a typed value to _GetMaxNum without redrawing the texts. Negative or unparsable
        /// text is left as typed.
        /// </summary>
        public void DonateNumCheck()
        {
            if (DonateNumInputField != null)
            {
                int inputNum;
                int.TryParse(DonateNumInputField.text, out inputNum);
                if (inputNum > _GetMaxNum())
                {
                    DonateNumInputField.text = _GetMaxNum().ToString();
                }
            }
        }

        /// <summary>
        /// Computes the most that can be donated now: the remaining daily quota (at least 0),
        /// capped by how many of the tier's item the player holds. For example, bDailyMax 10, 4
        /// submitted and 3 held give min(6, 3) = 3. It returns 0 without a tier config, and
        /// holdings count as 0 when the props service is absent.
        /// </summary>
        private int _GetMaxNum()
        {
            DonateFamilyItemConf conf = null;
            int curNum = 0;
            if (m_eItemType == enmItemType.LowLevel)
            {
                conf = m_stLowItemConf;
                curNum = m_iCurLowItemCount;
            }
            else if (m_eItemType == enmItemType.HighLevel)
            {
                conf = m_stHighItemConf;
                curNum = m_iCurHighItemCount;
            }
            if (conf == null)
            {
                return 0;
            }
            int outSize = conf.bDailyMax - curNum; // 当日剩余额度
            if (outSize < 0)
            {
                outSize = 0;
            }

            int haveNum = 0; // 当前拥有数量
            IGamePropsSys propsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (propsSys != null)
            {
                haveNum = propsSys.GetItemNum((uint)conf.iItemID);
            }

            return Math.Min(outSize, haveNum);
        }

        /// <summary>
        /// Sends a request only when _GetMaxNum is positive, then closes the whole fund window. The
        /// amount sent is the parsed field text as it stands.
        /// </summary>
        public void OnClickDonateButton()
        {
            if (_GetMaxNum() > 0)
            {
                int inputNum;
                int.TryParse(DonateNumInputField.text, out inputNum);
                // Stays 0 when the selected tier has no config.
                uint itemTypeId = 0; // 物资id
                switch (m_eItemType)
                {
                    case enmItemType.LowLevel:
                        if (m_stLowItemConf != null)
                        {
                            itemTypeId = (uint)m_stLowItemConf.iItemID;
                        }
                        break;
                    case enmItemType.HighLevel:
                        if (m_stHighItemConf != null)
                        {
                            itemTypeId = (uint)m_stHighItemConf.iItemID;
                        }
                        break;
                    default:
                        break;
                }
                FamilyMsgSender.RequestDonateFamilyGoods(inputNum, itemTypeId);

                var fundUI = FamilyManageFundUI.GetFamilyManageFundUI();
                if (fundUI != null)
                {
                    fundUI.ClosePanel();
                }
            }
            else
            {
                // Nothing can be donated, so the message depends on why. If the submitted count
                // equals the cap, the daily-limit text is shown with both numbers; otherwise, for
                // example when none of the item is held, the fund-request text is shown. The
                // defaults 1 and 0 keep the two unequal when there is no config.
                int dailyMax = 1;
                int countToday = 0;
                if (m_eItemType == enmItemType.LowLevel && m_stLowItemConf != null)
                {
                    dailyMax = m_stLowItemConf.bDailyMax;
                    countToday = m_iCurLowItemCount;
                }
                else if (m_eItemType == enmItemType.HighLevel && m_stHighItemConf != null)
                {
                    dailyMax = m_stHighItemConf.bDailyMax;
                    countToday = m_iCurHighItemCount;
                }

                if (dailyMax == countToday)
                {
                    GameTextManager.Instance.ShowGameText(ENMGameTextID.TEXTID_ERRCODE_FAMILY_TODAYDONATE_EXCEED_MAXNO, new string[] { dailyMax.ToString(), countToday.ToString() });
                }
                else
                {
                    GameTextManager.Instance.ShowGameText(ENMGameTextID.TEXTID_FAMILY_REQUEST_FUND);
                }
            }
        }


        // 添加点击捐助后背包中物品数量及当前捐助信息(被动更新)
        public void SetDonateItemData(params FamilyGoodsData[] info)
        {
            // Takes counts like SetData, but then resets the input to the new maximum and redraws.
            // Unlike SetData, it reads both configs directly and has no pending path.
            for (int i = 0; i < info.Length; i++)
            {
                FamilyGoodsData dta = info[i];

                if (dta.dwGoodsID == m_stLowItemConf.iItemID)
                {
                    m_iCurLowItemCount = dta.bSubmitNum;
                }
                else if (dta.dwGoodsID == m_stHighItemConf.iItemID)
                {
                    m_iCurHighItemCount = dta.bSubmitNum;
                }
            }

            if (DonateNumInputField != null)
            {
                DonateNumInputField.text = _GetMaxNum().ToString();
            }
            UpdateUI();
        }
    }
}
