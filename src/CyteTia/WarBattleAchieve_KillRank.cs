/*
 * Fills one row of a war kill ranking with rank, name and kill count, and colours it relative to
 * the hero. When bMyResult is set, the hero's own row is green with its background shown, rows
 * from the hero's country are green, and all others are white. Otherwise every row is red and the
 * background is left as it was.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class WarBattleAchieve_KillRank : MonoBehaviour
    {
        public Text m_RankText;
        public Text m_NameText;
        public Text m_KillNumText;
        public GameObject m_GoBkg;
        public bool bMyResult = false;

        public void BuildKillRank(int iRank, net.WarKillRecord kRecord)
        {
            //解析name
            string KillName = StringUtility.UTF8BytesToString(ref kRecord.szRoleName);
            //玩家数据
            SceneActor hero = ((IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHero();
            // The hero's country and role ID are read for each row, so a hero must exist when this
            // runs.
            int iCountryID = hero.Attribute.GetByteAttribute((int)eRoleAttr.eRA_country);
            ulong ulSelfRoleID = hero.Attribute.GetUlongAttribute((int)eRoleAttr.eRA_roleID);
            if (bMyResult)
            {
                // The role ID is tested before the country, so the hero's own row gets the
                // background even though it also shares the country.
                if (kRecord.ullRoleID == ulSelfRoleID)
                {
                    if (m_GoBkg != null)
                    {
                        m_GoBkg.SetActive(true);
                    }

                    m_RankText.color = new Color(0, 255, 0);
                    m_NameText.color = new Color(0, 255, 0);
                    m_KillNumText.color = new Color(0, 255, 0);
                }
                else if (iCountryID == kRecord.bCountryID)
                {
                    if (m_GoBkg != null)
                    {
                        m_GoBkg.SetActive(false);
                    }
                    m_RankText.color = new Color(0, 255, 0);
                    m_NameText.color = new Color(0, 255, 0);
                    m_KillNumText.color = new Color(0, 255, 0);
                }
                else
                {
                    if (m_GoBkg != null)
                    {
                        m_GoBkg.SetActive(false);
                    }
                    m_RankText.color = new Color(255, 255, 255);
                    m_NameText.color = new Color(255, 255, 255);
                    m_KillNumText.color = new Color(255, 255, 255);
                }
            }
            else
            {
                // This branch does not touch m_GoBkg, so a reused row keeps whatever background
                // state it had.
                m_RankText.color = new Color(255, 0, 0);
                m_NameText.color = new Color(255, 0, 0);
                m_KillNumText.color = new Color(255, 0, 0);
            }

            m_RankText.text = iRank.ToString();
            m_NameText.text = KillName;
            m_KillNumText.text = kRecord.nKillNum.ToString();

            

        }
    }

}
