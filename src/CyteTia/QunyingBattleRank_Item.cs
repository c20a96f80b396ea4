/*
 * Defines the row model and the scroll-item view for the Qunying ranking list.
 * QunyingBatteltRankData carries a ranking record, its 1-based rank and whether the row may be
 * worshipped; the dynamic scroll puts one in m_Data and calls SetContent. SetContent unpacks the
 * record's property array by fixed position into the rank icon or text, assistant head, name,
 * country, score and grade, then sets the worship button and marker. The stored role id and rank
 * feed the worship request and the head-click interaction.
 */
using UnityEngine;
using pelnelix;
using UnityEngine.UI;
using System;
using CyteTia.Framework;

namespace CyteTia
{
    public class QunyingBatteltRankData
    {
        public RankingRecord stRankingRecord;
        public int iRank;
        public bool bCanCanbai;

        /// <summary>
        /// Equality is by rank alone, so two entries with the same iRank compare equal whatever
        /// record they hold.
        /// </summary>
        public override bool Equals(object obj)
        {
            if (obj is QunyingBatteltRankData && (obj as QunyingBatteltRankData).iRank == iRank)
                return true;
            return false;
        }

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }

    public class QunyingBattleRankItem : DynamicScrollItem
    {
        // 排名图标
        public Sprite[] m_RankSpriteArr;

        public Sprite[] m_GradeSpriteArr;

        public QunyingAssistantHead m_AssistandHead;

        public Image m_RankIcon;

        public Text m_RankText;

        public GameObject m_MyItemBKG;

        public Text m_RoleName;

        public Text m_CountryName;

        public Text m_Score;

        public Image m_Grade;

        public GameObject m_isWorshiped;

        public Button m_WorshBtn;

        public Int16 m_Rank = 0;

        private UInt64 m_RoleId = 0;

        public override void SetContent()
        {
            if (null != m_Data && m_Data is QunyingBatteltRankData)
            {
                QunyingBatteltRankData item = m_Data as QunyingBatteltRankData;

                // InitByData must run before SetWorishBtnEnable. SetRank activates the button for
                // ranks 1 to 3, and SetWorishBtnEnable reads that state to decide the marker.
                InitByData(item.stRankingRecord, item.iRank);
                SetWorishBtnEnable(item.bCanCanbai);
            }
        }

        public void InitByData(RankingRecord rankingRecord, int nRank)
        {
            SetRank(nRank);
            // Properties are read by position: 0 and 1 go to the assistant head, 2 is role info, 3
            // country, 4 score and 5 grade. Index 7, read only when there are at least 8
            // properties, is the world id. With fewer than 6 properties only the rank is shown.
            if (rankingRecord.m_byRecordPropertyCount >= 6)
            {
                SetAssitProp(rankingRecord.m_arrRecordPropertys[0].m_RecordPropertyValue.m_ullValue, rankingRecord.m_arrRecordPropertys[1].m_RecordPropertyValue.m_ullValue);
                SetRoleInfo(rankingRecord.m_arrRecordPropertys[2].m_RecordPropertyValue.m_RoleInfo, rankingRecord.m_byRecordPropertyCount < 8 ? 0 : rankingRecord.m_arrRecordPropertys[7].m_RecordPropertyValue.m_nValue);
                SetCountry(rankingRecord.m_arrRecordPropertys[3].m_RecordPropertyValue.m_byValue);
                SetScore((int)rankingRecord.m_arrRecordPropertys[4].m_RecordPropertyValue.m_ullValue);
                SetGrade((net.EnmQunyingJudgeType)((int)rankingRecord.m_arrRecordPropertys[5].m_RecordPropertyValue.m_ullValue));
            }
        }

        public void SetWorishBtnEnable(bool bEnble)
        {
            bool bBtnAvailble = false;

            // The button's active state is captured before it is changed below. Example: rank 2
            // with bEnble false finds the button active from SetRank, so the marker shows and the
            // button hides. Rank 5 finds the button inactive, so both stay hidden.
            bBtnAvailble = (null != m_WorshBtn && m_WorshBtn.gameObject.activeSelf);

            if (m_isWorshiped)
            {
                m_isWorshiped.SetActive(bEnble ? false : bBtnAvailble);
            }

            if (m_WorshBtn)
            {
                m_WorshBtn.gameObject.SetActive(bEnble);
            }
        }

        /**
         * @param nRank 排名
         */
        void SetRank(int nRank)
        {
            // Stored for the worship request. A rank of 0 or less changes nothing else on screen.
            m_Rank = (Int16)nRank;

            if (nRank > 0 && m_RankIcon && m_RankText)
            {
                // Ranks 1 to 3 use a sprite and show the worship button, as long as enough sprites
                // are assigned. Every other rank shows the number as text and hides the button.
                if (nRank <= 3 && nRank <= m_RankSpriteArr.Length)
                {
                    m_RankIcon.sprite = m_RankSpriteArr[nRank - 1];

                    m_RankIcon.gameObject.SetActive(true);
                    m_RankText.gameObject.SetActive(false);

                    if (m_WorshBtn)
                        m_WorshBtn.gameObject.SetActive(true);
                }
                else
                {
                    m_RankText.text = nRank.ToString();

                    m_RankIcon.gameObject.SetActive(false);
                    m_RankText.gameObject.SetActive(true);

                    if (m_WorshBtn)
                        m_WorshBtn.gameObject.SetActive(false);
                }
            }
        }

        void SetAssitProp(UInt64 Id, UInt64 nJudge)
        {
            m_AssistandHead.InitAssistant((int)Id, (int)nJudge);
        }

        /**
         * @brief 设置角色信息
         * @param roleInfo 角色详细信息
         */
        void SetRoleInfo(RoleInfo roleInfo, int worldid)
        {
            if (m_RoleName)
            {
                string sName = string.Empty;
                // A nonzero world id prefixes the server name in brackets on its own line; 0 shows
                // the bare name.
                if (worldid != 0)
                    sName += "[" + EnterGameData.GetSerVerNameByWorldID(worldid) + "]\n";
                m_RoleName.text = sName  + StringUtility.UTF8BytesToString(ref roleInfo.m_szRoleName);
            }

            SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();

            // Highlights the local hero's row by comparing role ids. OnClickRankingRecordButton
            // also uses this flag to ignore clicks on the player's own row.
            m_MyItemBKG.SetActive(hero.Attribute.GetUlongAttribute((int)net.EnmActorProp.ACTOR_PROP_ROLE_ID) == roleInfo.m_ullRoleID);

            m_RoleId = roleInfo.m_ullRoleID;
        }

        /**
         * @param nCountry 国家
         */
        void SetCountry(byte byCountryID)
        {
            if (m_CountryName)
            {
                m_CountryName.text = _GetCountryNameByID(byCountryID);
            }
        }

        private string _GetCountryNameByID(byte byCountryID)
        {
            string sCountry = string.Empty;

            // Ids outside the five handled values return an empty string.
            switch ((eQunyingType)byCountryID)
            {
                case eQunyingType.QunYing_Army_Qingzhou:
                    sCountry = "青州";
                    break;
                case eQunyingType.QunYing_Army_Yangzhou:
                    sCountry = "揚州";
                    break;
                case eQunyingType.QunYing_Army_Jingzhou:
                    sCountry = "荊州";
                    break;
                case eQunyingType.QunYing_Army_Yizhou:
                    sCountry = "益州";
                    break;
                case eQunyingType.QunYing_Army_Yuzhou:
                    sCountry = "豫州";
                    break;
            }

            return sCountry;
        }

        /**
         * @param score 分数
         */
        void SetScore(int score)
        {
            if (m_Score)
            {
                m_Score.text = score.ToString();
            }
        }


        void SetGrade(net.EnmQunyingJudgeType grade)
        {
            // Needs at least five sprites, ordered S, A, B, C, D. Any other grade value leaves the
            // previous sprite in place.
            if (m_Grade && m_GradeSpriteArr.Length >= 5)
            {
                switch (grade)
                {
                    case net.EnmQunyingJudgeType.ENM_QUNYING_JUDGE_TYPE_S:
                        m_Grade.sprite = m_GradeSpriteArr[0];
                        break;
                    case net.EnmQunyingJudgeType.ENM_QUNYING_JUDGE_TYPE_A:
                        m_Grade.sprite = m_GradeSpriteArr[1];
                        break;
                    case net.EnmQunyingJudgeType.ENM_QUNYING_JUDGE_TYPE_B:
                        m_Grade.sprite = m_GradeSpriteArr[2];
                        break;
                    case net.EnmQunyingJudgeType.ENM_QUNYING_JUDGE_TYPE_C:
                        m_Grade.sprite = m_GradeSpriteArr[3];
                        break;
                    case net.EnmQunyingJudgeType.ENM_QUNYING_JUDGE_TYPE_D:
                        m_Grade.sprite = m_GradeSpriteArr[4];
                        break;
                }
            }
        }

        public void OnWorshipBtnClick()
        {
            QunyingSys mSys = GameKernel.Get<IQunyingSys>(EServiceType.QunyingSys) as QunyingSys;
            // Uses the role id and rank stored by the last SetContent, so the request targets
            // whatever record this recycled item currently shows.
            mSys.ReqQunyingCanBai(m_RoleId, m_Rank);
        }

        /**
         * @brief 点击排行项 处理函数
         */
        public void OnClickRankingRecordButton()
        {
            ActorManager mActorManager = GameKernel.Get<ActorManager>(EServiceType.ActorManager);
            if (m_MyItemBKG && !m_MyItemBKG.activeSelf && mActorManager != null)
            {
                mActorManager.OnClickHeadUI(EnumHeadUIInteractionType.RankListHeadUI, m_RoleId);
            }
        }
    }
}
