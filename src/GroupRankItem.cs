/*
 * Draws one group ranking row in a dynamic scroll list from the GroupRankInfo held in m_Data.
 */
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia;
using CyteTia.Framework;

    public class GroupRankItem : DynamicScrollItem
    {
        public Text m_MyNameText;
        public Image ranimg1;
        public Image ranimg2;
        public Text score;
        public Text chuxian;
        public Text fightvalue;
        public Text leadername;
        public Text ranktext;

        public void OnDestroy()
        {
            m_MyNameText = null;
            ranimg1 = null;
            ranimg2 = null;
            score = null;
            chuxian = null;
            fightvalue = null;
            leadername = null;
            ranktext = null;
        }

        /// <summary>
        /// The name is the country short name in brackets followed by the family name. Both rank
        /// images are cleared first; rank 1 or 2 shows its image and chuxian in place of the
        /// number, and any other rank shows the number and hides chuxian.
        /// </summary>
        public override  void SetContent()
        {
            GroupRankInfo kInfo = m_Data as GroupRankInfo;
            m_MyNameText.text = "【" + ActorUtility.GetCountryShortName((net.ENMCountryID)kInfo.iCountryID)  + "】"+ kInfo.szFamilyName; 
            leadername.text = kInfo.szMasterRoleName;
            score.text = kInfo.szScore;
            fightvalue.text = kInfo.szFightValue;
            ranimg1.enabled = false;
            ranimg2.enabled = false;
            if (kInfo.irank == 1)
            {
                ranktext.enabled = false;
                ranimg1.enabled = true;
                chuxian.enabled = true;
                
            }
            else if (kInfo.irank == 2)
            {
                ranktext.enabled = false;
                ranimg2.enabled = true;
                chuxian.enabled = true;
            }
            else
            {
                ranktext.enabled = true;
                ranktext.text = kInfo.irank.ToString();
                chuxian.enabled = false;
            }

            // A row whose family name equals the player's own family name is drawn in cyan, and
            // all other rows in white; every row sets its colours again because scroll items are
            // reused.
            IFamilySys family = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (family != null)
            {
                // Rows are matched by family name text alone.
                if (family.familyData.szFamilyName == kInfo.szFamilyName)
                {
                    m_MyNameText.color = Color.cyan;
                    leadername.color = Color.cyan;
                    chuxian.color = Color.cyan;
                    ranktext.color = Color.cyan;
                    fightvalue.color = Color.cyan;
                    score.color = Color.cyan;
                }
                else
                {
                    m_MyNameText.color = Color.white;
                    leadername.color = Color.white;
                    chuxian.color = Color.white;
                    ranktext.color = Color.white;
                    fightvalue.color = Color.white;
                    score.color = Color.white;
                }
                
            }

        }
    }
