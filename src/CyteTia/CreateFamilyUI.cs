/*
 * A family-creation dialog that offers up to three family levels, each with its own column of text
 * fields indexed by level minus one. Start subscribes to the family system's enter-family event so
 * the dialog destroys itself, then requests the creation config. The load callback caches every
 * row and fills the column for that row's level. Clicking a level's create button checks the name,
 * remembers the level and opens a confirm box. Its callback finds the cached row for that level
 * and passes the cost to MoneyManager, whose callback sends the create request. The remembered
 * level is the state these callbacks share.
 */
#pragma warning disable 109

using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.UI;

using CyteTia;
using net;

namespace CyteTia
{
    using tsf4g_tdr_csharp = net;
    public class CreateFamilyUI : MonoBehaviour
    {
        /// <summary>
        /// A limit in UTF-16 code units, checked as bytes at two per unit, so 8 allows 16 bytes.
        /// </summary>
        private const int MAX_FAMILY_NAME_LEN = 8;

        [SerializeField] private InputField FamilyNameInputField;
        [SerializeField] private Text[] UpperLimitText;
        [SerializeField] private Text[] PresentFundText;
        [SerializeField] private Text[] ExtraText;
        [SerializeField] private Text[] CostText;

        private IFamilySys m_kFamilySys;
        private BinStringTable m_BinStringTable;

        /// <summary>
        /// Every loaded row, including any whose level has no column, searched by level when the
        /// player confirms.
        /// </summary>
        private List<bralevan.CreateFamilyConf> m_ConfList = new List<bralevan.CreateFamilyConf>();

        /// <summary>
        /// Set by OnClickCreateFamilyBtn and read by both later callbacks; it stays 0 until a
        /// create button is clicked.
        /// </summary>
        private byte m_btCurSelectLevel = 0;


        public static CreateFamilyUI GetCreateFamilyUI()
        {
            // Returns the component on the open dialog, or null when the UI system has no such UI.
            GameObject uiObj = (Framework.GameKernel.Get(EServiceType.UISys) as IUISys).GetUI(UIID.UIID_CreateFamilyUI);
            if (uiObj != null)
            {
                return uiObj.GetComponent<CreateFamilyUI>();
            }
            return null;
        }


        void Start()
        {            
            m_kFamilySys = Framework.GameKernel.Get(EServiceType.FamilySys) as IFamilySys;

            //角色成功入家族后关闭此UI
            m_kFamilySys.onEnterFamily -= OnClickCloseCreateFamilyUI;
            // Removing before adding keeps the shared family system holding one subscription from
            // this component.
            m_kFamilySys.onEnterFamily += OnClickCloseCreateFamilyUI;

            // Rows arrive through _OnCreateFamilyBinLoaded, which also fills the panel text, so
            // the columns stay unfilled until then.
            BinFileLoader.LoadBinFileData<bralevan.CreateFamilyConf>("BinFile/family/c_create_family_conf.bytes", _OnCreateFamilyBinLoaded);
        }

        void OnDestroy()
        {
            // Unsubscribes so the family system no longer calls into this destroyed dialog.
            m_kFamilySys.onEnterFamily -= OnClickCloseCreateFamilyUI;

            FamilyNameInputField = null;
            if (UpperLimitText != null)
            {
                for (int i = 0; i < UpperLimitText.Length; i++)
                {
                    UpperLimitText[i] = null;
                }
                UpperLimitText = null;
            }
            if (PresentFundText != null)
            {
                for (int i = 0; i < PresentFundText.Length; i++)
                {
                    PresentFundText[i] = null;
                }
                PresentFundText = null;
            }
            if (ExtraText != null)
            {
                for (int i = 0; i < ExtraText.Length; i++)
                {
                    ExtraText[i] = null;
                }
                ExtraText = null;
            }
            if (CostText != null)
            {
                for (int i = 0; i < CostText.Length; i++)
                {
                    CostText[i] = null;
                }
                CostText = null;
            }

            m_kFamilySys = null;
            m_BinStringTable = null;
            m_ConfList.Clear();
        }

        /// <summary>
        /// On error the message is logged and the cached rows and panels stay as they were.
        /// </summary>
        private void _OnCreateFamilyBinLoaded(List<tsf4g_tdr_csharp.tsf4g_csharp_interface> loadedDataList, BinStringTable binStringTable, string error)
        {
            if (error != null)
            {
                Debug.Error(error);
                return;
            }

            m_BinStringTable = binStringTable;

            // Clearing first makes a repeated load replace the cached rows instead of appending
            // duplicates.
            m_ConfList.Clear();

            for (int i = 0; i < loadedDataList.Count; i++)
            {
                bralevan.CreateFamilyConf conf = loadedDataList[i] as bralevan.CreateFamilyConf;
                m_ConfList.Add(conf);
                // Each row fills the column for its own level.
                _InitCreateFamilyPanel(conf.bFamilyLevel, conf);
            }
        }

        private void _InitCreateFamilyPanel(byte btLevel, bralevan.CreateFamilyConf conf)
        {
            // Only levels 1 to 3 have columns; level 2, for example, uses index 1 of every text
            // array.
            if (btLevel < 1 || btLevel > 3 || conf == null)
            {
                return;
            }
            int idx = btLevel - 1;

            //家族人员数量上限
            if (UpperLimitText != null && UpperLimitText[idx] != null)
            {
                FamilyBuildingMgr buildingMgr = m_kFamilySys.GetFamilyBuildingMgr();
                if (buildingMgr != null)
                {
                    // The member cap comes from the building manager for this level, not from the
                    // config row.
                    UpperLimitText[idx].text = buildingMgr.GetFamilyMaxMemberNumByLevel(btLevel).ToString();
                }
            }

            //家族金钱初始化数量
            if (PresentFundText != null && PresentFundText[idx] != null)
            {
                // A zero initial fund hides the gift line for that level instead of showing an
                // empty amount.
                if (conf.iInitialFund != 0)
                {
                    PresentFundText[idx].text = "送" + TextUtility.GetFamilyFundString(conf.iInitialFund) + "家族資金";
                    PresentFundText[idx].gameObject.SetActive(true);
                }
                else
                {
                    PresentFundText[idx].gameObject.SetActive(false);
                }
            }

            //额外的描述信息，比如建筑等级信息
            if (ExtraText != null && ExtraText[idx] != null)
            {
                // szExtraText is looked up in the string table delivered with the same load.
                ExtraText[idx].text = m_BinStringTable.GetStringByID(conf.szExtraText);
            }

            //建设费用
            if (CostText != null && CostText[idx] != null)
            {
                // Shows the formatted amount followed by the currency's name, both chosen by the
                // row's money type.
                CostText[idx].text = TextUtility.GetPriceNumStr((EnmMoneyType)conf.bCostMoneyType, conf.iCostMoneyNum) + TextUtility.GetCurrencyTypeStr((EnmMoneyType)conf.bCostMoneyType);
            }
        }


        /// <summary>
        /// iLevel is 1-based, matching the config rows' bFamilyLevel and the column arrays at
        /// iLevel - 1.
        /// </summary>
        public void OnClickCreateFamilyBtn(int iLevel)
        {
            if (FamilyNameInputField != null)
            {
                IUISys uiSys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
                if (uiSys == null)
                {
                    return;
                }

                if (FamilyNameInputField.text.Length == 0)
                {            
                    uiSys.NotifyMessage(ENMMessageBoxType.OK, "家族名稱不能為空！請重新輸入", true, null, null, null, null, false, true, 30);
                    return;
                }

                //检测名称是否合法
                byte[] enc1 = System.Text.Encoding.UTF8.GetBytes(FamilyNameInputField.text);
                // Converting to UTF-16 measures two bytes per code unit. Eight CJK characters give
                // 16 bytes and pass, nine give 18 and are rejected; a character outside the Basic
                // Multilingual Plane counts as two units.
                byte[] enc2 = System.Text.Encoding.Convert(System.Text.Encoding.UTF8, System.Text.Encoding.Unicode, enc1);
                if (enc2.Length > (MAX_FAMILY_NAME_LEN * 2))
                {
                    uiSys.NotifyMessage(ENMMessageBoxType.OK, "家族名稱不得超過" + MAX_FAMILY_NAME_LEN + "個字！請重新輸入", true, null, null, null, null, false, true, 30);
                    return;
                }

                // 相关参数约定： customstring1:花销的金钱数量   ，customstring2:家族等级
                IGameTextManager gameTextManager = Framework.GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager; ;
                if (gameTextManager != null)
                {
                    // The confirm text takes the cost from this level's displayed cost label, so
                    // the config must have loaded for that column to hold the price.
                    gameTextManager.SetCustomStringData(1, CostText[iLevel - 1].text);
                    gameTextManager.SetCustomStringData(2, iLevel.ToString());
                }
                m_btCurSelectLevel = (byte)iLevel;
                // The level is stored before the box opens because _EnsureCreateFamilyCallback,
                // passed as the box's callback, reads it instead of taking the level as a
                // parameter.
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_ENSURE_CREATE_FAMILY, false, new MessageboxCallBack(_EnsureCreateFamilyCallback), null);
            }
        }

        private void _EnsureCreateFamilyCallback(object para)
        {
            // If no cached row has the stored level, nothing further happens and no request is
            // sent.
            bralevan.CreateFamilyConf conf = m_ConfList.Find((bralevan.CreateFamilyConf a) => { return a.bFamilyLevel == m_btCurSelectLevel; });
            if (conf != null)
            {
                // _MoneyEnoughCallback is passed as the callback of the money check and is the
                // only path to the create request.
                Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((EnmMoneyType)conf.bCostMoneyType, conf.iCostMoneyNum, _MoneyEnoughCallback);
            }
        }

        private void _MoneyEnoughCallback()
        {
            // The name is read from the input field again at this point, so it is whatever the
            // field holds now, not necessarily the text checked earlier.
            FamilyMsgSender.RequestCreateFamily(FamilyNameInputField.text, m_btCurSelectLevel);
        }

        /// <summary>
        /// Called from the close button and from the family system's enter-family event.
        /// </summary>
        public void OnClickCloseCreateFamilyUI()
        {
            IUISys uiSys = Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_CreateFamilyUI, false);
            }
        }
    }
}
