using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using bralevan;
using net;

namespace CyteTia
{
    /// <summary>
    /// Family skill screen: a grid with one box per configured skill, in skill number order, the
    /// chosen skill's details, and the research panel. FamilySkillSys refreshes it whenever the
    /// researched or learned skills change.
    /// </summary>
    public class FamilySkillMainUI : MonoBehaviour
    {
        /// <summary>
        /// The most recently awakened screen. OnDestroy clears it only while it still points at
        /// that screen, so a newer screen keeps its entry.
        /// </summary>
        private static FamilySkillMainUI ms_Instance;

        public FamilySkillIconGrid m_IconGrid;
        public Text m_SkillName;
        public Text m_SkillEffect;
        public Text m_SkillLevel;
        public GameObject m_ResearchPanel;
        public Text m_ResearchCost;

        private readonly List<FamilySkillEffectConf> m_lstSkills = new List<FamilySkillEffectConf>();
        private Dictionary<short, CSFamilySkillNode> m_researched;
        private Dictionary<short, CSFamilySkillNode> m_learned;
        /// <summary>
        /// -1 means no skill is selected.
        /// </summary>
        private int m_iSelected = -1;

        public static FamilySkillMainUI GetFamilySkillMainUI()
        {
            return ms_Instance;
        }

        void Awake()
        {
            ms_Instance = this;
        }

        void Start()
        {
            IFamilySkillSys sys = GameKernel.Get<IFamilySkillSys>(EServiceType.FamilySkillSys);
            if (sys != null)
            {
                // Only sends the request; the grid stays empty until UpdateFamilySkillMainInfo is
                // called.
                sys.ReqGetResearchedFamilySkillList();
            }
        }

        void OnDestroy()
        {
            if (ms_Instance == this)
            {
                ms_Instance = null;
            }
        }

        public void UpdateFamilySkillMainInfo(Dictionary<short, CSFamilySkillNode> researched, Dictionary<short, CSFamilySkillNode> learned,
            Dictionary<int, FamilySkillEffectConf> effects, Dictionary<int, Dictionary<int, FamilySkillLearnConf>> learns)
        {
            IFamilySkillSys sys = GameKernel.Get<IFamilySkillSys>(EServiceType.FamilySkillSys);
            // Returning early keeps the previous data and display unchanged.
            if (m_IconGrid == null || sys == null)
            {
                return;
            }
            // Keeps the caller's dictionaries, not copies, so later changes to them are seen here.
            m_researched = researched;
            m_learned = learned;
            m_lstSkills.Clear();
            if (effects != null)
            {
                m_lstSkills.AddRange(effects.Values);
                // Sorted by skill number, so every index used on this screen follows that order.
                // For example, skills 3, 1 and 2 fill boxes 0, 1 and 2 as 1, 2 and 3.
                m_lstSkills.Sort((a, b) => a.SkillNo.CompareTo(b.SkillNo));
            }
            m_IconGrid.BuildCells();
            for (int i = 0; i < m_IconGrid.GetIconBoxNum(); i++)
            {
                FamilySkillIconBox box = m_IconGrid.GetIconBox(i);
                if (box == null)
                {
                    continue;
                }
                // Boxes beyond the configured skills are shown empty.
                if (i >= m_lstSkills.Count)
                {
                    box.UpdateFamilySkillIconInfo(true, string.Empty, true, false, 0, 0, string.Empty, string.Empty);
                    continue;
                }
                FamilySkillEffectConf conf = m_lstSkills[i];
                // Dictionary keys are short, so skill numbers must fit in 16 bits.
                short skillNo = (short)conf.SkillNo;
                BinStringTable strings = sys.effectBinStringTable;
                box.UpdateFamilySkillIconInfo(false,
                    strings != null ? strings.GetStringByID(conf.SkillName) : string.Empty,
                    researched == null || !researched.ContainsKey(skillNo),
                    sys.CanResearchFamilySkill(skillNo),
                    conf.attrValue != null ? conf.attrValue.Length : 0,
                    GetLevel(learned, skillNo),
                    strings != null ? strings.GetStringByID(conf.IconAtlas) : string.Empty,
                    strings != null ? strings.GetStringByID(conf.SkillIcon) : string.Empty);
            }
            // Refreshes the chosen skill's details after the data has changed.
            if (m_iSelected >= 0)
            {
                UpdateSelectedFamilySkillAttributeInfo(m_iSelected);
            }
        }

        public void SelectIconBox(int index, bool toggleOn)
        {
            if (m_IconGrid != null)
            {
                m_IconGrid.SelectIconBox(index, toggleOn);
            }
        }

        /// <summary>
        /// Shows the chosen skill's name, its effect at the player's level and the levels.
        /// </summary>
        public void UpdateSelectedFamilySkillAttributeInfo(int index)
        {
            // Stored before validation, so an index that is out of range now becomes valid once
            // the list grows.
            m_iSelected = index;
            IFamilySkillSys sys = GameKernel.Get<IFamilySkillSys>(EServiceType.FamilySkillSys);
            if (sys == null || index < 0 || index >= m_lstSkills.Count)
            {
                return;
            }
            FamilySkillEffectConf conf = m_lstSkills[index];
            short skillNo = (short)conf.SkillNo;
            int level = GetLevel(m_learned, skillNo);
            BinStringTable strings = sys.effectBinStringTable;
            if (m_SkillName != null && strings != null)
            {
                m_SkillName.text = strings.GetStringByID(conf.SkillName);
            }
            if (m_SkillEffect != null && strings != null)
            {
                // Level n reads attrValue[n-1]. With values {5,8,12}, level 2 shows 8; level 0 or
                // a level past the end shows 0.
                int value = (conf.attrValue != null && level > 0 && level <= conf.attrValue.Length) ? conf.attrValue[level - 1] : 0;
                m_SkillEffect.text = string.Format(strings.GetStringByID(conf.szSkillEffect), value);
            }
            if (m_SkillLevel != null)
            {
                // Shows learned over researched, e.g. "2/3".
                m_SkillLevel.text = string.Format("{0}/{1}", level, GetLevel(m_researched, skillNo));
            }
        }

        /// <summary>
        /// Opens the research panel with the family money the skill's next level costs.
        /// </summary>
        public void ShowResearchPanel(int index)
        {
            IFamilySkillSys sys = GameKernel.Get<IFamilySkillSys>(EServiceType.FamilySkillSys);
            if (sys == null || index < 0 || index >= m_lstSkills.Count || m_ResearchPanel == null)
            {
                return;
            }
            short skillNo = (short)m_lstSkills[index].SkillNo;
            // Costs the level after the researched one; for example, researched level 3 looks up
            // level 4. With no such level, the cost text is empty.
            FamilySkillLearnConf next = sys.GetFamilySkillLearnedConf(skillNo, (short)(GetLevel(m_researched, skillNo) + 1));
            if (m_ResearchCost != null)
            {
                m_ResearchCost.text = next != null ? next.CostFamilyMoney.ToString() : string.Empty;
            }
            m_ResearchPanel.SetActive(true);
        }

        public void OnClickResearchBtn()
        {
            IFamilySkillSys sys = GameKernel.Get<IFamilySkillSys>(EServiceType.FamilySkillSys);
            if (sys != null && m_iSelected >= 0 && m_iSelected < m_lstSkills.Count)
            {
                short skillNo = (short)m_lstSkills[m_iSelected].SkillNo;
                // Asks for the level after the researched one.
                sys.ReqResearchFamilySkill(skillNo, (short)(GetLevel(m_researched, skillNo) + 1));
            }
        }

        public void OnClickLearnBtn()
        {
            IFamilySkillSys sys = GameKernel.Get<IFamilySkillSys>(EServiceType.FamilySkillSys);
            if (sys != null && m_iSelected >= 0 && m_iSelected < m_lstSkills.Count)
            {
                short skillNo = (short)m_lstSkills[m_iSelected].SkillNo;
                // Asks for the level after the learned one.
                sys.ReqLearnFamilySkill(skillNo, (short)(GetLevel(m_learned, skillNo) + 1));
            }
        }

        public void OnLearnSkillSuccRsp()
        {
            UpdateSelectedFamilySkillAttributeInfo(m_iSelected);
        }

        public void OnResearchSkillSuccRsp()
        {
            if (m_ResearchPanel != null)
            {
                m_ResearchPanel.SetActive(false);
            }
            UpdateSelectedFamilySkillAttributeInfo(m_iSelected);
        }

        private static int GetLevel(Dictionary<short, CSFamilySkillNode> nodes, short skillNo)
        {
            CSFamilySkillNode node;
            // A missing dictionary, a missing key or a null node each give level 0.
            return (nodes != null && nodes.TryGetValue(skillNo, out node) && node != null) ? node.iSkillLevel : 0;
        }
    }
}
