/*
 * Builds the treasury history list once, in Start, from one of two family-system sources. The
 * first is treasury detail entries, whose text is a game-text template filled with per-entry
 * arguments. Only when there are none are buy-fund records used, each formatted with its date,
 * role name and scaled amount. Every finished line becomes a new clone of m_DetailInfo under
 * m_ScrollRoot.
 */
using UnityEngine;
using CyteTia.Framework;
using net;
using UnityEngine.UI;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    public class FamilyTreasuryDetailUI : MonoBehaviour
    {
        public GameObject m_ScrollRoot;
        public GameObject m_DetailInfo;

        void Start()
        {
            IGameTextManager TextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            IFamilySys familySys = (IFamilySys)GameKernel.Get(EServiceType.FamilySys);

            //详情
            if (familySys != null && TextManager != null)
            {
                if (familySys.familyTreasuryDetails != null)
                {
                    // Handles each detail entry in turn: its arguments are registered first, then
                    // its template is fetched.
                    for (int i = 0; i < familySys.familyTreasuryDetails.iDetailCnt; ++i )
                    {
                        //先设置参数文本
                        for (int j = 0; j < familySys.familyTreasuryDetails.astDetailText[i].bNodeNum; ++j)
                        {
                            string str = StringUtility.UTF8BytesToString(ref familySys.familyTreasuryDetails.astDetailText[i].astExtraInfo[j].szInfo);
                            // The slots are numbered from 1, so extra info j fills slot j + 1.
                            TextManager.SetCustomStringData(j + 1, str);
                        }

                        //然后获取详情文本
                        string detail; 
                        // iTextCode is cast to a text id, and an entry whose text is not found
                        // adds no line.
                        if (TextManager.GetGameText((ENMGameTextID)familySys.familyTreasuryDetails.astDetailText[i].iTextCode, out detail))
                        {
                            AddDetailInfo(detail);
                        }
                    }
                }
                else if (familySys.familyBuyFundRecord != null)
                {
                    // Buy records are used only when familyTreasuryDetails is null.
                    for (int i = 0; i < familySys.familyBuyFundRecord.wBuyRecordCnt; ++i)
                    {
                        string rolename = StringUtility.UTF8BytesToString(ref familySys.familyBuyFundRecord.astBuyRecord[i].szRolename);
                        string detail;
                        string time = TimeUtility.ParseTickToLongDateString(familySys.familyBuyFundRecord.astBuyRecord[i].iTime, TimeUtility.DisplayDateLevel.Day);
                        // iValue is divided by 10000 using integer division, so the remainder is
                        // dropped; 25000 shows as 2.
                        if (TextManager.GetGameText(ENMGameTextID.TEXTID_FAMILY_BUY_FUNC_RECORD, out detail
                        , new string[] { time, rolename, (familySys.familyBuyFundRecord.astBuyRecord[i].iValue / 10000).ToString() }))
                        {
                            AddDetailInfo(detail);
                        }
                    }
                }
                
            }
        }

        /// <summary>
        /// Each call adds one new line and nothing here removes lines, so the list reflects the
        /// data as it was in Start.
        /// </summary>
        void AddDetailInfo(string str)
        {
            GameObject detailProfit = GameObject.Instantiate(m_DetailInfo) as GameObject;
            detailProfit.SetActive(true);
            Text detailText = detailProfit.GetComponent<Text>();
            detailText.text = str;
            detailProfit.transform.root.SetParent(m_ScrollRoot.transform, false);
        }


        public void OnClickClose()
        {
            IUISys ui = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (ui != null)
            {
                ui.DestroyUI(UIID.UIID_FamilyTreasuryDetailUI); 
            }
        }

    }
} //namespace CyteTia
