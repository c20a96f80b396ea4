/*
 * Fills a scrolling list with treasury detail lines from the country system's silver detail data.
 * Each entry carries text fragments, which are decoded from UTF-8 and loaded into numbered custom
 * string slots. The entry's text code is then looked up to produce the finished line.
 * AddDetailInfo clones a template for each line and places it under the scroll root.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia.Framework;
namespace CyteTia
{
    public class CountryTreasuryDetailUI : MonoBehaviour
    {
        /// <summary>
        /// 根控制对象
        /// </summary>
        public GameObject m_ScrollRoot;

        /// <summary>
        /// 详情界面
        /// </summary>
        public GameObject m_DetailInfo;

        // Use this for initialization
        void Start()
        {
            IGameTextManager gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            var countrySys = (ICountrySys)GameKernel.Get(EServiceType.CountrySys);
            if (countrySys != null && countrySys.getCountrySilverDetails != null && gameTextMgr != null)
            {
                // Only the first iDetailCnt entries are read, and for each entry only its first
                // bNodeNum fragments.
                for (int i = 0; i < countrySys.getCountrySilverDetails.iDetailCnt; i++)
                {
                    byte count = countrySys.getCountrySilverDetails.astDetailText[i].bNodeNum;

                    for (int j = 0; j < count; j++)
                    {
                        string tmpStr = StringUtility.UTF8BytesToString(ref countrySys.getCountrySilverDetails.astDetailText[i].astExtraInfo[j].szInfo);

                        // A fragment's position fixes its meaning: fragment 3 is read as a silver
                        // amount and formatted, and fragment 4 is read as a map ID and replaced by
                        // the scene name. A fragment that does not parse as an integer is shown as
                        // it is.
                        switch (j)
                        {
                            case 3:
                                {
                                    int iSilve = 0;
                                    if (int.TryParse(tmpStr, out iSilve))
                                    {
                                        tmpStr = TextUtility.GetSilverStr(iSilve);
                                    }
                                }
                                break;
                            case 4:
                                {
                                    int iMapID = 0;
                                    if (int.TryParse(tmpStr, out iMapID))
                                    {
                                        tmpStr = Scene.GetSceneNameByID(iMapID);
                                    }
                                }
                                break;
                        }

                        // Slots are 1-based, so fragment 0 fills slot 1.
                        gameTextMgr.SetCustomStringData(j + 1, tmpStr);
                      
                    }

                    string value;
                    // A text code with no matching text adds no line.
                    if (gameTextMgr.GetGameText((ENMGameTextID)countrySys.getCountrySilverDetails.astDetailText[i].iTextCode, out value))
                    {
                        AddDetailInfo(value);
                    }
                }
            }
        }

        /// <summary>
        /// 添加详情信息
        /// </summary>
        /// <param name="str"></param>
        private void AddDetailInfo(string str)
        {
            GameObject go = Instantiate(m_DetailInfo) as GameObject;
            // The clone takes the template's active state, so it is switched on here.
            go.SetActive(true);
            Text tex = go.GetComponentInChildren<Text>();
            tex.text = str;

            // A freshly instantiated object has no parent, so its root is the clone itself; false
            // keeps its local layout values.
            go.transform.root.SetParent(m_ScrollRoot.transform, false);
        }

        public void OnClickClose()
        {
            var uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_CountryTreasuryDetailUI);
            }
        }
    }
}
