/*
 * Declares family skill operations. Three void requests learn a skill, research one, or list the
 * researched skills. Lookups are keyed by a short skill number and level, and dictionaries expose
 * the researched nodes, the learned nodes and the configuration tables.
 */
using net;
using bralevan;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public interface IFamilySkillSys
    {
        void ReqLearnFamilySkill(short skillNo, short skillLevel);
        void ReqResearchFamilySkill(short skillNo, short skillLevel);
        void ReqGetResearchedFamilySkillList();

        FamilySkillLearnConf GetFamilySkillLearnedConf(short skillNo, short skillLevel);
        FamilySkillEffectConf GetFamilySkillEffectConf(short skillNo);
        bool CanResearchFamilySkill(short skillNo);
        bool IsMaxLevel(short skillNo, short curLevel);

        Dictionary<short, CSFamilySkillNode> researchedFamilySkillDic { get; }
        Dictionary<short, CSFamilySkillNode> learnedFamilySkillDic { get; }
        Dictionary<int, FamilySkillEffectConf> familySkillEffectDic { get; }
        /// <summary>
        /// This is a two-level dictionary keyed by int at both levels. The lookup methods take
        /// short values, so code that indexes it directly widens them to int.
        /// </summary>
        Dictionary<int, Dictionary<int, FamilySkillLearnConf>> familySkillLearnDic { get; }
        BinStringTable effectBinStringTable { get; }

    }
}
