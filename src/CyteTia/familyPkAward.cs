/*
 * Fills the family PK reward panel once in Start from the PK service's award configuration.
 * Group-stage rows are looked up by match type 1, result (1 or 0) and position (1 or 2), and rank
 * rows by rank and position. The AwardDes id of each row found is turned into display text through
 * the matching BinStringTable. A row that is not found leaves its Text unchanged, and OnDestroy
 * drops all Text references.
 */
using System.Collections.Generic;



using pelnelix;

using CyteTia.Framework;

using UnityEngine;

using CyteTia;

using UnityEngine.UI;



namespace CyteTia

{
    public class familyPkAward : MonoBehaviour

    {
        /// <summary>
        /// 组进胜者组 大师

        /// </summary>

        public Text m_groupWinMasAward;
        /// <summary>
        /// 组进胜者组 成员
        /// </summary>
        public Text m_groupWinMemAward;
        /// <summary>
        /// 组进败者组 大师
        /// </summary>
        public Text m_groupFaiMasAward;
        /// <summary>
        /// 组进败者组 成员
        /// </summary>
        public Text m_groupFaiMemAward;
        /// <summary>
        /// 排行1-1
        /// </summary>
        public Text m_rank1stMasAward;
        /// <summary>
        /// 排行1-2
        /// </summary>
        public Text m_rank1stMemAward;
        /// <summary>
        /// 排行2-1
        /// </summary>
        public Text m_rank2ndMasAward;
        /// <summary>
        /// 排行2-2
        /// </summary>
        public Text m_rank2ndMemAward;
        /// <summary>
        /// 排行3-1
        /// </summary>
        public Text m_rank3_4MasAward;
        /// <summary>
        /// 排行3-2
        /// </summary>
        public Text m_rank3_4MemAward;
        /// <summary>
        /// 排行5_8-1
        /// </summary>
        public Text m_rank5_8MasAward;
        /// <summary>
        /// 排行5_8-2
        /// </summary>
        public Text m_rank5_8MemAward;

        // Use this for initialization
        void Start()
        {
            // Runs only once, with no handler registered, so the panel does not follow later
            // configuration changes.
            IFamilyPKSys sys = CyteTia.Framework.GameKernel.Get<IFamilyPKSys>(EServiceType.FamilyPKSys);
            // Without the PK service nothing is written, and every Text keeps the value it had in
            // the prefab.
            if (sys != null)
            {
                //分组赛奖励配置
                List<pelnelix.ClientFamilyCupGroupAwardConf> groupAward = sys.GetGroupAwardConfList();
                //分组赛奖励描述表
                BinStringTable groupStrTable = sys.GetGroupAwardBinStrTable();
                // Both the group config and its string table are needed here. The rank section
                // sits inside this block, so if either group source is null the rank texts are not
                // filled either.
                if (groupAward != null && groupStrTable != null)
                {
                    //分组赛胜者组 大师
                    ClientFamilyCupGroupAwardConf awardcOnf = groupAward.Find(x => x.MatchType == 1 && x.MatchResult == 1 && x.Position == 1);//分组赛为1，1胜利1大师
                    if (awardcOnf != null)
                    {
                        // AwardDes is an id into the group string table, not display text itself.
                        m_groupWinMasAward.text = groupStrTable.GetStringByID(awardcOnf.AwardDes);
                    }
                    //分组赛胜者组 成员
                    awardcOnf = groupAward.Find(x => x.MatchType == 1 && x.MatchResult == 1 && x.Position == 2);
                    if (awardcOnf != null)
                    {
                        m_groupWinMemAward.text = groupStrTable.GetStringByID(awardcOnf.AwardDes);
                    }
                    //分组赛败者组 大师
                    awardcOnf = groupAward.Find(x => x.MatchType == 1 && x.MatchResult == 0 && x.Position == 1);
                    if (awardcOnf != null)
                    {
                        m_groupFaiMasAward.text = groupStrTable.GetStringByID(awardcOnf.AwardDes);
                    }
                    //分组赛败者组 成员
                    awardcOnf = groupAward.Find(x => x.MatchType == 1 && x.MatchResult == 0 && x.Position == 2);
                    if (awardcOnf != null)
                    {
                        m_groupFaiMemAward.text = groupStrTable.GetStringByID(awardcOnf.AwardDes);
                    }
                    //排名赛奖励配置
                    List<pelnelix.ClientFamilyCupRankAwardConf> rankAward = sys.GetRankAwardConfList();
                    //排名赛奖励描述表
                    BinStringTable rankStrTable = sys.GetRankAwardBinStrTable();
                    // The rank config and its string table are checked apart from the group ones,
                    // so a missing rank source skips only the rank texts.
                    if (rankAward != null && rankStrTable != null)
                    {
                        //排名赛排名1 大师
                        ClientFamilyCupRankAwardConf awardconfName = rankAward.Find(x => x.Rank == 1 && x.Position == 1);//1第一名1大师
                        if (awardconfName != null)
                        {
                            // Rank descriptions come from the rank string table, which is separate
                            // from the group table.
                            m_rank1stMasAward.text = rankStrTable.GetStringByID(awardconfName.AwardDes);
                        }
                        //排名赛排名1 成员
                        awardconfName = rankAward.Find(x => x.Rank == 1 && x.Position == 2);
                        if (awardconfName != null)
                        {
                            m_rank1stMemAward.text = rankStrTable.GetStringByID(awardconfName.AwardDes);
                        }
                        //排名赛排名2 大师
                        awardconfName = rankAward.Find(x => x.Rank == 2 && x.Position == 1);
                        if (awardconfName != null)
                        {
                            m_rank2ndMasAward.text = rankStrTable.GetStringByID(awardconfName.AwardDes);
                        }
                        //排名赛排名2 成员
                        awardconfName = rankAward.Find(x => x.Rank == 2 && x.Position == 2);
                        if (awardconfName != null)
                        {
                            m_rank2ndMemAward.text = rankStrTable.GetStringByID(awardconfName.AwardDes);
                        }
                        //排名赛排名3~4 大师
                        awardconfName = rankAward.Find(x => x.Rank == 3 && x.Position == 1);
                        if (awardconfName != null)
                        {
                            m_rank3_4MasAward.text = rankStrTable.GetStringByID(awardconfName.AwardDes);
                        }
                        //排名赛排名3~4 成员
                        awardconfName = rankAward.Find(x => x.Rank == 3 && x.Position == 2);
                        if (awardconfName != null)
                        {
                            m_rank3_4MemAward.text = rankStrTable.GetStringByID(awardconfName.AwardDes);
                        }
                        //排名赛排名5~8 大师
                        awardconfName = rankAward.Find(x => x.Rank == 5 && x.Position == 1);
                        if (awardconfName != null)
                        {
                            m_rank5_8MasAward.text = rankStrTable.GetStringByID(awardconfName.AwardDes);
                        }
                        //排名赛排名5~8 成员
                        awardconfName = rankAward.Find(x => x.Rank == 5 && x.Position == 2);
                        if (awardconfName != null)
                        {
                            m_rank5_8MemAward.text = rankStrTable.GetStringByID(awardconfName.AwardDes);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Only clears this component's references to the Text objects. It does not change or
        /// destroy them.
        /// </summary>
        void OnDestroy()
        {
            m_groupWinMasAward = null;
            m_groupWinMemAward = null;
            m_groupFaiMasAward = null;
            m_groupFaiMemAward = null;
            m_rank1stMasAward  = null;
            m_rank1stMemAward  = null;
            m_rank2ndMasAward  = null;
            m_rank2ndMemAward  = null;
            m_rank3_4MasAward  = null;
            m_rank3_4MemAward  = null;
            m_rank5_8MasAward  = null;
            m_rank5_8MemAward  = null;
        }
    }
}
