/*
 * Fills one history battle row from a CSQunyingHistoryBattleNode. InitByData passes each node
 * field to a small setter, which writes a Text or Image only when that reference is assigned. The
 * soldier name is looked up through the assistant config and the NPC manager. The date is shown
 * relative to the game server's current time.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class QunyingBattleRecordItem : MonoBehaviour
    {
        public Sprite[] m_GradeSpriteArr;

        public QunyingAssistantHead m_AssistandHead;

        public Text m_Result;

        public Text m_KillNum;

        public Text m_DeathNum;

        public Text m_Score;

        public Image m_Grade;

        /**
         * @brief 战魂
         */
        public Text m_Soldier;

        public Text m_Time;

        public Text m_Date;

        private void Destroy()
        {
            for(int i = 0; i < m_GradeSpriteArr.Length; ++i)
                m_GradeSpriteArr[i] = null;
            m_AssistandHead = null;

            m_Result = null;

            m_KillNum = null;

            m_DeathNum = null;

            m_Score = null;

            m_Grade = null;

            m_Soldier = null;

            m_Time = null;

            m_Date = null;
        
        }

        public void InitByData(net.CSQunyingHistoryBattleNode battleNode)
        {
            // A result of 1 is a win and any other value shows as a loss. The team and MVP flags
            // below likewise count as set only when equal to 1.
            SetResult((int)battleNode.bResult == 1);

            SetKillNum(battleNode.iKillNum);

            SetDeathNum(battleNode.iDeadNum);

            SetScore(battleNode.iScore);

            SetGrade((net.EnmQunyingJudgeType)battleNode.chJudge);

            SetSoldier(battleNode.iAssistantNo);

            SetTime(battleNode.iOpenWarTime);

            if(m_AssistandHead)
                m_AssistandHead.InitAssistant(battleNode.iAssistantNo, battleNode.iAssistantStepNo, battleNode.bTeamFlag == 1, battleNode.bMvpFlag == 1);
        }

        private void SetResult(bool bWin)
        {
            if (m_Result)
            {
                if (bWin)
                {
                    m_Result.text = "勝利";
                    m_Result.color = new Color(1, 0.804f, 0.384f);
                }
                else
                {
                    m_Result.text = "失敗";
                    m_Result.color = Color.white;
                }
            }
        }

         private void SetKillNum(int nKillNum)
         {
             if (m_KillNum)
             {
                 m_KillNum.text = nKillNum.ToString();
             }
         }

         private void SetDeathNum(int nDeathNum)
         {
             if (m_DeathNum)
             {
                 m_DeathNum.text = nDeathNum.ToString();
             }
         }

        private void SetScore(int nScore)
        {
            if (m_Score)
            {
                m_Score.text = nScore.ToString();
            }
        }

        /// <summary>
        /// Uses the same mapping as the ranking row: five sprites in S, A, B, C, D order are
        /// required, and an unmatched grade keeps the current sprite.
        /// </summary>
        private void SetGrade(net.EnmQunyingJudgeType grade)
        {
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

         private void SetSoldier(int nAssistandId)
         {
            if (m_Soldier)
            {
                // The name comes from two lookups: the assistant config gives CarrySoldierNo, and
                // that number gives the NPC's property info. If either lookup is missing, the text
                // keeps its previous value, which a reused row may still show.
                IAssistantSys mAssistantSys = GameKernel.Get(EServiceType.AssistantSys) as IAssistantSys;
                pelnelix.AssistantBaseInfoConf assistBaseConf = mAssistantSys.GetAssistantBaseConf(nAssistandId);
                if (assistBaseConf != null)
                {
                    INPCManager mNPCManager = GameKernel.Get(EServiceType.NPCManager) as INPCManager;
                    bralevan.ClientNpcPropertyInfo clientNpc = mNPCManager.GetNpcPropertyInfo((UInt32)assistBaseConf.CarrySoldierNo);

                    if (clientNpc != null)
                    {
                        m_Soldier.text = mNPCManager.GetNpcPropertyString(clientNpc.RoleName);        
                    }
               }
            }
         }

         private void SetTime(Int32 nTime)
         {
             DateTime tTime = TimeUtility.GetDateTime(nTime);
             // Both timestamps are converted by TimeUtility, so the comparison uses server time
             // rather than the device clock.
             DateTime now = TimeUtility.GetDateTime((int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));

             int day_Time = 0;
             // Day indices are whole days since DateTime.MinValue, truncated, so the difference
             // counts calendar-day boundaries. Example: a battle at 23:50 and "now" at 00:10 the
             // next day give indices N and N+1, a difference of 1, though they are only 20 minutes
             // apart.
             TimeSpan t_time = tTime - DateTime.MinValue.Date;
             day_Time = (int)t_time.TotalDays;
             int day_now = 0;
             day_now = (int)(now - DateTime.MinValue.Date).TotalDays;

             if (m_Time)
             { 
                m_Time.text = tTime.ToString("HH:mm");
             }

             if (m_Date)
             {
                 // Three or more days back shows month-day. Differences of 2 and 1 get
                 // relative-day labels. A difference of 0, or a negative one for a time after now,
                 // shows the same-day label.
                 if (day_now - day_Time >= 3)
                 {
                     m_Date.text = tTime.ToString("MM-dd");
                 }
                 else if (day_now - day_Time == 2)
                 {
                     m_Date.text = "前天";
                 }
                 else if (day_now - day_Time == 1)
                 {
                     m_Date.text = "昨天";
                 }
                 else
                 {
                     m_Date.text = "今天";
                 }
             }
         }
    }
}
