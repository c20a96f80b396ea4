/*
 * Shows one row of king-statue information for a country and keeps its status text counting down
 * while the record's bStatus is 1 and it has a king. Init takes a CSOneWCKingStatuaryData record
 * and fills the name, ruler, power, silver, killer and status labels. It also starts two clocks on
 * Time.realtimeSinceStartup. m_realEnd drives the per-second countdown text, and m_endTimeStamp
 * schedules a fresh ReqStatuaryStatus call. InitText must build the format templates before any
 * status text is produced, which is why both OnEnable and Init call it first.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class StatuaryInfoRow : MonoBehaviour
    {
        /// <summary>
        /// Last record passed to Init. Update reads bStatus, bHasKing and iHurtedTimeS from it, so
        /// nothing ticks until Init has run.
        /// </summary>
        private CSOneWCKingStatuaryData data;
        /// <summary>
        /// Color values inserted into a &lt;color=...&gt; rich-text tag around the status text, one
        /// per status kind.
        /// </summary>
        public string m_ColorCanAttack;
        public string m_ColorHurted;
        public string m_ColorCannotAttack;

        public Text m_countryText;
        public Text m_emperorText;
        public Text m_powerText;
        public Image m_moneyImg;
        public Text m_moneyText;
        public Text m_killerText;
        public Text m_statusText;

        /// <summary>
        /// Real-time deadline for the next status poll. -1 means no countdown has started, and the
        /// &gt; 0 test in Update then skips polling.
        /// </summary>
        private float m_endTimeStamp = -1;
        /// <summary>
        /// Real-time moment the countdown reaches zero. Only Init sets it, so a poll in Update
        /// reschedules m_endTimeStamp but does not move this value.
        /// </summary>
        private float m_realEnd = -1;
        /// <summary>
        /// Last whole-second count written to the status text, kept so the label is rebuilt only
        /// when the count changes rather than every frame.
        /// </summary>
        private int m_hurtedLeft = 0;

        /// <summary>
        /// Format templates with {0}-style slots, built once by InitText from game text or from the
        /// fallbacks.
        /// </summary>
        private string m_sCanAttack;
        private string m_sCannotAttack;
        private string m_sHurt;

        private void OnEnable()
        {
            InitText();
        }

        private void Update()
        {
            // Polls once the deadline passes while the row is still in status 1 with a king. The
            // next deadline is iHurtedTimeS seconds later, or 10 s later when that is 0, so a zero
            // timer cannot fire a request every frame; e.g. iHurtedTimeS 0 at time 100 gives the
            // next poll at 110.
            if (m_endTimeStamp > 0 && Time.realtimeSinceStartup > m_endTimeStamp
                && data != null && data.bStatus == 1
                && data.bHasKing > 0)
            {
                // 重置计时器
                if (Singleton<StatuarySys>.Instance != null)
                {
                    Singleton<StatuarySys>.Instance.ReqStatuaryStatus();
                }
                m_endTimeStamp = Time.realtimeSinceStartup + data.iHurtedTimeS;
                if (data.iHurtedTimeS == 0)
                    m_endTimeStamp += 10f;
            }

            if (data != null && data.bStatus == 1 && data.bHasKing > 0)
            {
                // The cast truncates toward zero, so 12.7 s left shows as 12 and the text changes
                // as each whole second passes. Once the end time has passed the value goes
                // negative and the >= 0 guard stops further redraws.
                int secondLeftTime = (int)(m_realEnd - Time.realtimeSinceStartup);
                if (secondLeftTime != m_hurtedLeft && secondLeftTime >= 0)
                {
                    m_hurtedLeft = secondLeftTime;
                    if (m_hurtedLeft < 0)
                    {
                        m_hurtedLeft = 0;
                        if (Singleton<StatuarySys>.Instance != null)
                        {
                            Singleton<StatuarySys>.Instance.ReqStatuaryStatus();
                        }
                    }
                    if (null != m_statusText)
                        m_statusText.text = FormatHurtStatStr(m_hurtedLeft);
                }
            }
        }

        public void InitText()
        {
            // Rebuilds only when a template is missing, so repeated OnEnable and Init calls reuse
            // the converted strings.
            if (string.IsNullOrEmpty(m_sCanAttack) || string.IsNullOrEmpty(m_sCannotAttack) || string.IsNullOrEmpty(m_sHurt))
            {
                if (Singleton<GameTextManager>.Instance != null)
                {
                    // Game text is requested with %s placeholders. Any entry that comes back empty
                    // is replaced below by its built-in string.
                    m_sCanAttack = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)210221,"%s1");
                    m_sHurt = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)210222,"%s1","%s2","%s3");
                    m_sCannotAttack = Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)210223,"%s1","%s2");    
                }
                if (string.IsNullOrEmpty(m_sCanAttack))
                    m_sCanAttack = "可攻擊（剩餘血量%s1）";
                if (string.IsNullOrEmpty(m_sHurt))
                    m_sHurt = "修復中（%s1%s2%s3修復）";
                if (string.IsNullOrEmpty(m_sCannotAttack))
                    m_sCannotAttack = "無敵中（%s1：%s2解除）";

                // Converts %sN placeholders to composite-format indices so string.Format can fill
                // them; e.g. %s2 becomes {1}, the minutes slot of the hurt template.
                if(null != m_sCanAttack) m_sCanAttack = m_sCanAttack.Replace("%s1", "{0}");
                if (null != m_sHurt) 
                {
                    m_sHurt = m_sHurt.Replace("%s1", "{0}");
                    m_sHurt = m_sHurt.Replace("%s2", "{1}");
                    m_sHurt = m_sHurt.Replace("%s3", "{2}");
                }
                if (null != m_sCannotAttack)
                {
                    m_sCannotAttack = m_sCannotAttack.Replace("%s1", "{0}");
                    m_sCannotAttack = m_sCannotAttack.Replace("%s2", "{1}");
                }
            }
        }

        /// <summary>
        /// Binds the row to a record. Calling it again with a newer record refreshes every label
        /// and restarts both clocks.
        /// </summary>
        public void Init(CSOneWCKingStatuaryData resData)
        {
            InitText();

            data = resData;

            if (m_countryText != null)
            {
                m_countryText.text = CountrySys.GetCountryNameByID((ENMCountryID)data.bCountryID);
            }
            if (m_emperorText != null)
            {
                // The ruler name is decoded from UTF-8 bytes only when bHasKing is positive;
                // otherwise a dash is shown.
                if (data.bHasKing > 0)
                {
                    m_emperorText.text = StringUtility.UTF8BytesToString(ref data.szRoleName);
                }
                else
                {
                    m_emperorText.text = "--";
                }
            }

            if (m_powerText != null)
            {
                m_powerText.text = TextUtility.GetCountryLevelStr(data.bCountryPowerType);
            }
            if (m_moneyImg != null)
            {
                
            }
            if (m_moneyText != null)
            {
                m_moneyText.text = TextUtility.GetSilverStr(data.iCountrySilver);
            }
            if (m_killerText != null)
            {
                // Killer name and country appear only in status 1; any other status shows a dash.
                if (data.bStatus == 1)
                {
                    m_killerText.text = string.Format("{0}({1})", StringUtility.UTF8BytesToString(ref data.szKillRoleName), ActorUtility.GetCountryNameWithNoBracket((ENMCountryID)data.bKillCountryID));
                }
                else
                {
                    m_killerText.text = "--";
                }
            }
            if (m_statusText != null)
            {
                m_statusText.text = FormatStatusStr(data);
            }

            // Both clocks start iHurtedTimeS seconds from now. When that is 0, only the poll
            // deadline gets the extra 10 s, and m_realEnd stays at the current time.
            if (data.bStatus == 1)
            {
                m_endTimeStamp = Time.realtimeSinceStartup + data.iHurtedTimeS;
                m_realEnd = m_endTimeStamp;
                if (data.iHurtedTimeS == 0)
                    m_endTimeStamp += 10f;

                // Seeds the last-shown count so Update redraws only once the whole-second value
                // differs from it.
                m_hurtedLeft = data.iHurtedTimeS;
            }
        }

        /// <summary>
        /// Splits seconds into hours, minutes and seconds, leaving zero parts empty; e.g. 3725
        /// gives 1時, 2分 and 5秒, while 3600 gives 1時 with empty minute and second slots. The parts
        /// fill the hurt template, which is then wrapped in the hurt color.
        /// </summary>
        private string FormatHurtStatStr(int value)
        {
            string statStr = string.Empty;
            int hour = value / 3600;
            int minite = (value - hour * 3600) / 60;
            int second = value - hour * 3600 - minite * 60;

            string hourStr = string.Empty;
            if (hour != 0)
            {
                hourStr = string.Format("{0}時", hour);
            }
            string miniteStr = string.Empty;
            if (minite != 0)
            {
                miniteStr = string.Format("{0}分", minite);
            }
            string secondStr = string.Empty;
            if (second != 0)
            {
                secondStr = string.Format("{0}秒", second);
            }

            string hurtedStr = string.Format(m_sHurt, hourStr, miniteStr, secondStr);

            statStr = string.Format("<color={0}>{1}</color>", m_ColorHurted, hurtedStr);

            return statStr;
        }

        /// <summary>
        /// Picks the label and color from bStatus cast to the status enum. A status that matches no
        /// case leaves an empty label in the cannot-attack color.
        /// </summary>
        private string FormatStatusStr(CSOneWCKingStatuaryData data)
        {
            EnmWCKingStatuaryStatus status = (EnmWCKingStatuaryStatus)data.bStatus;
            int value = -1;

            string labelStr = string.Empty;
            string color = m_ColorCannotAttack;
            switch (status)
            {
                case EnmWCKingStatuaryStatus.ENM_WC_KING_STAUTUARY_STATUS_CAN_ATTACK:
                    value = data.iHPPercent;
                    // The HP percent is appended with a percent sign, e.g. 45 becomes 45%.
                    labelStr = string.Format(m_sCanAttack, value + "%");
                    color = m_ColorCanAttack;
                    break;
                case EnmWCKingStatuaryStatus.ENM_WC_KING_STAUTUARY_STATUS_HURTED:
                    value = data.iHurtedTimeS;
                    int hour = value / 3600;
                    int minite = (value - hour * 3600) / 60;
                    int second = value - hour * 3600 - minite * 60;

                    string hourStr = string.Empty;
                    if (hour != 0)
                    {
                        hourStr = string.Format("{0}時", hour);
                    }
                    string miniteStr = string.Empty;
                    if (minite != 0)
                    {
                        miniteStr = string.Format("{0}分", minite);
                    }
                    string secondStr = string.Empty;
                    if (second != 0)
                    {
                        secondStr = string.Format("{0}秒", second);
                    }

                    string hurtedStr = string.Format(m_sHurt, hourStr, miniteStr, secondStr);

                    labelStr = string.Format("<color={0}>{1}</color>", m_ColorHurted, hurtedStr);

                    color = m_ColorHurted;
                    break;
                case EnmWCKingStatuaryStatus.ENM_WC_KING_STAUTUARY_STATUS_CANNOT_ATTACK:
                    value = data.iUnAttackTime;
                    int hour2 = value / 3600;
                    int minite2 = (value - hour2 * 3600) / 60;
                    // Shows the remaining time as two-digit hours and minutes and drops the
                    // seconds; e.g. 3725 s gives 01 and 02.
                    labelStr = string.Format(m_sCannotAttack, hour2.ToString("00"), minite2.ToString("00"));

                    color = m_ColorCannotAttack;
                    break;
                default:
                    break;
            }

            // Without a king the status is a dash, whatever label was built above.
            if (data.bHasKing <= 0)
            {
                return "--";
            }

            string strre = string.Format("<color={0}>{1}</color>",color, labelStr);
            return strre;
        }

        private void OnDestroy()
        {
            data = null;
            m_ColorCanAttack = null;
            m_ColorHurted = null;
            m_ColorCannotAttack = null;
            m_countryText = null;
            m_emperorText = null;
            m_powerText = null;
            m_moneyImg = null;
            m_moneyText = null;
            m_killerText = null;
            m_statusText = null;
            m_sCanAttack = null;
            m_sCannotAttack = null;
            m_sHurt = null;
        }
    }
}
