/*
 * Editor for how the salary share is split among the country's officials. Start makes one
 * CountryTaxDivisionRateUI row per official from the hero's country data. Each row asks
 * GetCheckedValue before changing its number and calls UpdateUIs after each edit, so all rows
 * refresh their buttons. OnClickOK sends the shares only when they add up to exactly 100, then
 * closes the window. A row, its taxInfoList entry and its id share one position index.
 */
using System.Collections.Generic;
using UnityEngine.UI;
using CyteTia.Framework;
using UnityEngine;

namespace CyteTia
{
    public class CountryTaxDivisionUI : MonoBehaviour
    {
        /// <summary>
        /// 国家基金最小比例
        /// </summary>
        public const int minValue = 5;
        /// <summary>
        /// 国家基金最大比例
        /// </summary>
        public const int maxValue = 33;
        public Transform taxListRoot;

        public GameObject taxUIPrefab;

        public Button okBtn;

        /// <summary>
        /// Kept in the same order as uis; OnClickOK pairs the official ID from entry i with the
        /// value of row i.
        /// </summary>
        List<DivisionTaxInfo> taxInfoList = new List<DivisionTaxInfo>();

        List<CountryTaxDivisionRateUI> uis = new List<CountryTaxDivisionRateUI>();
        // Use this for initialization
        void Start()
        {
            net.ENMGender enmKingGender = GameKernel.Get<ICountrySys>(EServiceType.CountrySys).GetCountryBase().GetHeroCountryBaseData().enmKingGender;
            ICountrySys countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            CountryBaseData data = countrySys.GetCountryBase().GetHeroCountryBaseData();
            {
                for (int i = 0; i < data.lstOfficialSalrayRate.Count; i++)
                {
                    DivisionTaxInfo taxInfo = new DivisionTaxInfo();
                    net.CSOfficialSalaryRate info = (data.lstOfficialSalrayRate[i]);
                    net.ENMCountryOfficialID countryOfficialID = (net.ENMCountryOfficialID)info.bOfficialID;
                    if(countryOfficialID == net.ENMCountryOfficialID.ENM_COUNTRY_OFFICIAL_ID_QUEEN)
                    {
                        // The queen's title depends on the king's gender: an unset value (0) or
                        // female gives the female form, and any other value gives the male form.
                        // Other officials are named without a gender.
                        net.ENMGender gender = (enmKingGender == 0 || enmKingGender == net.ENMGender.ENM_GENDER_FEMALE) ? net.ENMGender.ENM_GENDER_FEMALE : net.ENMGender.ENM_GENDER_MALE;
                        taxInfo.name = CountryOfficial.GetOfficialName(countryOfficialID,gender);
                    }
                    else
                    {
                        taxInfo.name = CountryOfficial.GetOfficialName(countryOfficialID,net.ENMGender.ENM_GENDER_INVALID);
                    }
                    taxInfo.id = (int)countryOfficialID;
                    taxInfo.rate = info.iSalaryRate;
                    AddTaxInfo(taxInfo, i);
                }
            }
            // Runs once all rows exist, so the buttons reflect the full total from the start.
            UpdateUIs();
        }

        public void UpdateUIs()
        {
            for(int idx=0; idx<uis.Count; ++idx)
            {
                uis[idx].UpdateUI();
            }
        }

        /// <summary>
        /// id is the loop index from Start, which makes each row's id equal to its position in uis.
        /// </summary>
        public void AddTaxInfo(DivisionTaxInfo info, int id)
        {
            taxInfoList.Add(info);
            var subUI = Instantiate(taxUIPrefab) as GameObject;
            subUI.transform.SetParent(taxListRoot, false);
            CountryTaxDivisionRateUI countryTaxDivisionUI = subUI.GetComponent<CountryTaxDivisionRateUI>();
            countryTaxDivisionUI.Init(info, this, id);
            uis.Add(countryTaxDivisionUI);
        }

        /// <summary>
        /// Returns destValue if it lies within minValue..maxValue and, added to the values of all
        /// other rows, does not exceed 100; otherwise returns srcValue unchanged. Example: other
        /// rows total 70 and the current value is 25. Asking for 30 gives 100 and is accepted,
        /// asking for 31 gives 101 and 25 is kept, and asking for 4 is below 5 so 25 is kept.
        /// </summary>
        public int GetCheckedValue(int srcValue, int destValue, int id)
        {
            if (destValue < minValue || destValue > maxValue)
            {
                return srcValue;
            }

            int sum = 0;
            for (int i = 0; i < uis.Count; ++i)
            {
                // The row being changed is left out of the sum, because its old value is the one
                // being replaced.
                if (id == i)
                {
                    continue;
                }
                sum += uis[i].inputNumber;
            }

            if (destValue + sum <= 100)
            {
                return destValue;
            }
            else
            {
                return srcValue;
            }
        }

        /// <summary>
        /// 点击关闭按钮
        /// </summary>
        public void OnClickClose()
        {
            var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_CountryTaxDivisionUI);
            }
        }

        /// <summary>
        /// True only when all rows total exactly 100. Rows use it to grey their add buttons, and
        /// OnClickOK requires it.
        /// </summary>
        public bool CheckLimit()
        {
            int rate = 0;
            for (int i = 0; i < uis.Count; ++i)
            {
                rate += uis[i].inputNumber;
            }

            if (rate == 100)
            {
                return true;
            }
            return false;
        }

        /// <summary>
        /// 点击确认按钮
        /// </summary>
        public void OnClickOK()
        {
            // Any total other than 100 shows a message and keeps the window open without sending.
            if (!CheckLimit())
            {
                IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
                if (uiSys != null)
                {
                    IGameTextManager gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                    uiSys.NotifyMessage(ENMMessageBoxType.OK, gameTextMgr.GetGameText(ENMGameTextID.TEXTID_TAX_COUNTRY_RATE_LIMIT),true,null);

                }
                return;
            }

            // The request carries the number of rows and, for each row, the official ID and chosen
            // share; the count and the IDs are narrowed to bytes for the packet fields.
            net.CSPKG pkg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_COUNTRY_REQ_CHANGE_OFFICIAL_SALARY_RATE, 0);
            pkg.stBody.stCSReqChangeCountryOfficialSalaryRate.bSalaryRateNum = (byte)uis.Count;
            for (int i = 0; i < uis.Count; ++i)
            {
                pkg.stBody.stCSReqChangeCountryOfficialSalaryRate.astSalaryRateList[i].bOfficialID = (byte)taxInfoList[i].id;
                pkg.stBody.stCSReqChangeCountryOfficialSalaryRate.astSalaryRateList[i].iSalaryRate = uis[i].inputNumber;
            }
            Singleton<NetworkSys>.Instance.SendCSMsg(ref pkg);

            // The window closes after the request is sent.
            var uiSys2 = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys2 != null)
            {
                uiSys2.DestroyUI(UIID.UIID_CountryTaxDivisionUI);
            }

        }
    }
}
