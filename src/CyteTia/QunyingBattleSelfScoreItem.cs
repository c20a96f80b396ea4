/*
 * Fills one UI row with the local player's own weekly ranking entry: assistant head, role name,
 * country, average score, grade, rank and award box. InitByData takes the server's self-score
 * record, but it reads the role name and country from the hero returned by the actor manager
 * service. SetRank and SetBoxState are called on their own, apart from InitByData. SetBoxState
 * stores whether the award can be claimed in m_bCabOpenBox, and OnAwardBoxBtnClick reads that flag
 * to decide whether to send the claim request. OnDestroy clears every sprite slot and UI
 * reference.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CyteTia.Framework;

namespace CyteTia
{
    public class QunyingBattleSelfScoreItem : MonoBehaviour 
    {
        /// <summary>
        /// Indexed by rank minus one, so rank 2 uses element 1; only ranks 1 to 3 ever read it.
        /// </summary>
        public Sprite[]				m_RankSpriteArr;            //前3名排名图集
        /// <summary>
        /// SetGrade uses it only when it holds at least five sprites, in the order S, A, B, C, D at
        /// indices 0 to 4.
        /// </summary>
        public Sprite[]             m_GradeSpriteArr;           //等级图集
        /// <summary>
        /// Element 0 is shown when the award can be claimed and element 1 otherwise; SetBoxState
        /// needs at least two entries.
        /// </summary>
        public Sprite[]             m_RankAwardSpriteArr;       //个人排名奖励宝箱图集
        public QunyingAssistantHead m_AssistandHead;            //助战头像
        public Image                m_RankIcon;
        public Text                 m_RankText;
        public Text                 m_RoleName;
        public Text                 m_CountryName;
        public Text                 m_Score;                    //平均分
        public Image                m_Grade;                    //评分等级   
        public Image                m_RankAwardBox;
        public Text                 m_Tip;                      //提示本周比赛少于10场不会上榜

        /// <summary>
        /// Written only by SetBoxState and read by OnAwardBoxBtnClick; it starts false, so clicks
        /// do nothing until a box state has been set.
        /// </summary>
        private bool                m_bCabOpenBox = false;      //是否可以打开宝箱

        /// <summary>
        /// Nulls each element of the three sprite arrays as well as every UI reference field when
        /// the component is destroyed.
        /// </summary>
        void OnDestroy()
        {
            for(int i = 0; i < m_RankSpriteArr.Length; i++)
            {
                m_RankSpriteArr[i] = null;
            }

            for(int i = 0; i < m_GradeSpriteArr.Length; i++)
            {
                m_GradeSpriteArr[i] = null;
            }

            for(int i = 0; i < m_RankAwardSpriteArr.Length; i++)
            {
                m_RankAwardSpriteArr[i] = null;
            }

            m_AssistandHead     = null;
            m_RankIcon          = null;
            m_RankText          = null;
            m_RoleName          = null;
            m_CountryName       = null;
            m_Score             = null;
            m_Grade             = null;
            m_RankAwardBox      = null;
            m_Tip               = null;
        }

        /// <summary>
        /// 初始化数据
        /// </summary>
        /// <param name="SelfScoreInfo"></param>
        public void InitByData(net.CSResQunyingSelfScoreInfo SelfScoreInfo)
        {
            // A null record leaves the whole row unchanged.
            if (null != SelfScoreInfo)
            {
                SetAssitProp(SelfScoreInfo);

                // The role name and country come from the local hero, not from the score record.
                SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
                
                SetRoleInfo(hero);

                // The byte country attribute is mapped to a name; values 1 to 5 give a name and
                // any other value gives an empty string.
                SetCountry(hero.Attribute.GetByteAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COUNTRY));

                SetScore(SelfScoreInfo.iAvgScore);

                SetGrade((net.EnmQunyingJudgeType)SelfScoreInfo.bJudge);

                if (null != m_Tip)
                {
                    // The tip shows only when fewer than 10 matches were joined: 9 shows it, 10
                    // hides it.
                    m_Tip.gameObject.SetActive(SelfScoreInfo.iJoinCnt < 10);
                }
            }
        }
        
        /// <summary>
        /// 设置宝箱状态
        /// </summary>
        /// <param name="AwardStatus"></param>
        public void SetBoxState(net.EnmQunyingAwardStatus AwardStatus)
        {
            // Only the have-award-not-claimed status makes the box claimable; every other status
            // clears the flag.
            m_bCabOpenBox = ((AwardStatus == net.EnmQunyingAwardStatus.ENM_QUNYING_AWARD_STATUS_HAVE_AWARD_NOT_GET) ? true : false);

            // The flag above is stored even when the image cannot be updated, so click handling
            // still follows the status.
            if (null != m_RankAwardBox && (m_RankAwardSpriteArr.Length >= 2))
            {
                if (m_bCabOpenBox)
                {
                    m_RankAwardBox.sprite = m_RankAwardSpriteArr[0];
                }
                else
                {
                    m_RankAwardBox.sprite = m_RankAwardSpriteArr[1];
                }
            }
        }
        /// <summary>
        /// 宝箱按钮响应
        /// </summary>
        public void OnAwardBoxBtnClick()
        {
            // While the flag is false, the click is ignored and no request is sent.
            if (m_bCabOpenBox)
            {
                IQunyingSys QunyingSys = GameKernel.Get<IQunyingSys>(EServiceType.QunyingSys);
                if (null != QunyingSys)
                {
                    // The flag is left as it is here and changes only when SetBoxState is called
                    // again.
                    QunyingSys.ReqGetQunyingWeekRankAward();
                }
            }
        }
        /// <summary>
        /// 设置排名
        /// </summary>
        /// <param name="nRank"></param>
        public void SetRank(int nRank)
        {
            // A positive rank with all three references present shows the award box; a rank of 0
            // or below takes the unranked branch.
            if ((nRank > 0) && (null != m_RankIcon) && (null != m_RankText) && (null != m_RankAwardBox))
            {
                m_RankAwardBox.gameObject.SetActive(true);

                // Ranks 1 to 3 use an icon only if the array has a sprite for them; rank 3 with
                // just two sprites falls through to the text branch.
                if (nRank <= 3 && nRank <= m_RankSpriteArr.Length)
                {
                    m_RankIcon.sprite = m_RankSpriteArr[nRank-1];
                    m_RankIcon.gameObject.SetActive(true);

                    m_RankText.gameObject.SetActive(false);
                }
                else
                {
                    // A rank of 12, for example, is shown as the text "12" at font size 36.
                    m_RankText.text = nRank.ToString();
                    m_RankText.fontSize = 36;
                    m_RankIcon.gameObject.SetActive(false);
                    m_RankText.gameObject.SetActive(true);
                }
            }
            else if (null != m_RankAwardBox && null != m_RankIcon && null != m_RankText)
            {
                m_RankAwardBox.gameObject.SetActive(false);

                // For an unranked row, the award box is hidden and a fixed text is shown at font
                // size 30.
                m_RankText.text = "未上榜";
                m_RankText.fontSize = 30;
                m_RankIcon.gameObject.SetActive(false);
                m_RankText.gameObject.SetActive(true);
            }
        }
        /// <summary>
        /// 设置助战属性
        /// </summary>
        /// <param name="SelfScoreInfo"></param>
        private void SetAssitProp(net.CSResQunyingSelfScoreInfo SelfScoreInfo)
        {
            // Forwards the assistant number and step number from the record, with both flags set
            // to false.
            m_AssistandHead.InitAssistant(SelfScoreInfo.iAssistantNo, SelfScoreInfo.iStepNo, false, false);
        }
        /// <summary>
        /// 设置角色信息
        /// </summary>
        /// <param name="hero"></param>
        private void SetRoleInfo(SceneActor hero)
        {
            if (null != m_RoleName && null != hero)
            {
                // The name is read from the hero as a string attribute.
                m_RoleName.text = hero.Attribute.GetStringAttribute(net.MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME);
            }
        }
        /// <summary>
        /// 设置国家
        /// </summary>
        /// <param name="byCountryID"></param>
        private void SetCountry(byte byCountryID)
        {
            if (null != m_CountryName)
            {
                m_CountryName.text = _GetCountryNameByID(byCountryID);
            }
        }
        /// <summary>
        /// 根据国家ID获取国家名
        /// </summary>
        /// <param name="byCountryID"></param>
        private string _GetCountryNameByID(byte byCountryID)
        {
            // This stays empty for IDs outside 1 to 5, including 0, so the country text is
            // cleared.
            string CountryName = string.Empty;

            switch (byCountryID)
            {
                case 1:
                    {
                        CountryName = "青州";
                        break;
                    }
                case 2:
                    {
                        CountryName = "揚州";
                        break;
                    }
                case 3:
                    {
                        CountryName = "荊州";
                        break;
                    }
                case 4:
                    {
                        CountryName = "益州";
                        break;
                    }
                case 5:
                    {
                        CountryName = "豫州";
                        break;
                    }
            }

            return CountryName;
        }
        /// <summary>
        /// 设置积分
        /// </summary>
        /// <param name="score"></param>
        private void SetScore(int score)
        {
            if (null != m_Score)
            {
                // The average score is shown as a plain integer, so 85 becomes "85".
                m_Score.text = score.ToString();
            }
        }
        /// <summary>
        /// 设置评分等级
        /// </summary>
        /// <param name="grade"></param>
        private void SetGrade(net.EnmQunyingJudgeType grade)
        {
            // With fewer than five sprites, or a grade outside the five cases, the current sprite
            // is kept.
            if (null != m_Grade && m_GradeSpriteArr.Length >= 5)
            {
                switch (grade)
                {
                    case net.EnmQunyingJudgeType.ENM_QUNYING_JUDGE_TYPE_S:
                        {
                            m_Grade.sprite = m_GradeSpriteArr[0];
                            break;
                        }

                    case net.EnmQunyingJudgeType.ENM_QUNYING_JUDGE_TYPE_A:
                        {
                            m_Grade.sprite = m_GradeSpriteArr[1];
                            break;
                        }

                    case net.EnmQunyingJudgeType.ENM_QUNYING_JUDGE_TYPE_B:
                        {
                            m_Grade.sprite = m_GradeSpriteArr[2];
                            break;
                        }

                    case net.EnmQunyingJudgeType.ENM_QUNYING_JUDGE_TYPE_C:
                        {
                            m_Grade.sprite = m_GradeSpriteArr[3];
                            break;
                        }

                    case net.EnmQunyingJudgeType.ENM_QUNYING_JUDGE_TYPE_D:
                        {
                            m_Grade.sprite = m_GradeSpriteArr[4];
                            break;
                        }
                }
            }
        }
    }
}
