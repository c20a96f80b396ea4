/*
 * Fills one row of the past-tournament list from kInfo, so kInfo has to be assigned before
 * UpdateItem is called.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;
using net;

namespace CyteTia
{
    public class HistoryInfoItem : MonoBehaviour
    {
        public Text m_texSession;					// 历届届数
        public Text m_tex1stFamilyName;				// 历届冠军家族名
        public Text m_tex1stMasterName;				// 历届冠军会长名
        public Text m_tex2ndFamilyName;				// 历届亚军家族名
        public Text m_tex2ndMasterName;          // 历届亚军会长名

        public FamilyCupOneHistoryDetialForClient kInfo;

        /// <summary>
        /// Shows the session number with its prefix and suffix. Rank entries 0 and 1 fill the
        /// champion and runner-up fields, and either is skipped when its entry is null. Each family
        /// name is the country name for bCountryID followed by the UTF-8 name bytes decoded to
        /// text, and master names are decoded the same way.
        /// </summary>
        public void UpdateItem()
        {
            if (kInfo != null)
            {
                m_texSession.text = "第" + kInfo.nSession.ToString() + "屆"; 
                if (kInfo.astRankList != null)
                {

                    if (kInfo.astRankList[0] != null)
                    {
                        byte bcountry = kInfo.astRankList[0].bCountryID;
                        string szCountry = ActorUtility.GetCountryName((net.ENMCountryID)bcountry);
                        m_tex1stFamilyName.text = szCountry + StringUtility.UTF8BytesToString(ref kInfo.astRankList[0].szName);
                        m_tex1stMasterName.text = StringUtility.UTF8BytesToString(ref kInfo.astRankList[0].szMasterRoleName);
                    }
                    if (kInfo.astRankList[1] != null)
                    {
                        byte bcountry = kInfo.astRankList[1].bCountryID;
                        string szCountry = ActorUtility.GetCountryName((net.ENMCountryID)bcountry);
                        m_tex2ndFamilyName.text = szCountry + StringUtility.UTF8BytesToString(ref kInfo.astRankList[1].szName);
                        m_tex2ndMasterName.text = StringUtility.UTF8BytesToString(ref kInfo.astRankList[1].szMasterRoleName);
                    }
                }
            }
        }

        /// <summary>
        /// Drops the text references and kInfo when the row object is destroyed.
        /// </summary>
        void OnDestroy()
        {
            m_texSession = null;	
            m_tex1stFamilyName = null;
          
            m_tex1stMasterName = null;
            m_tex2ndFamilyName = null;				

            m_tex2ndMasterName = null;      
            kInfo = null;
        }

    }
}
