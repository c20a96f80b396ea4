/*
 * Fills one row of the savage assault history list from either an outgoing-attack record or a
 * received-attack record. Each public SetDataToItem overload turns the king name bytes into a
 * string and passes the shared fields to UpdateItemsData. It then shows or hides the honor widgets
 * and fills the result column in its own way. Every widget is null-checked, so a row prefab may
 * leave any of them unassigned.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
public class SavageAssaultLogItem : MonoBehaviour
{
    public Text m_strDataText;
    public Text m_KingNameText;
    public Text m_ServerNameText;
    public Text m_MusicianText;
    public Text m_TreasureText;
    public Text m_HonorText;
    public Text m_ResultText;

    public Image m_ResultImg;
    public Image m_Honorimg;


    void OnEnable()
    {
       
    }

    /// <summary>
    /// Writes the columns both record kinds share. Any Text left unassigned is skipped. Rows are
    /// reused by the panel, so a skipped field keeps whatever an earlier record wrote.
    /// </summary>
    private void UpdateItemsData(string KingName, int iDateTime, int iWorldID, int iMusicianCount, int iTreasureCount, int iHonorValue)
    {
        if (m_strDataText!=null)
        {
            DateTime curTime = TimeUtility.GetDateTime(iDateTime);
            // Default int formatting gives no zero padding, so month 3, day 7 shows as "3月7日"
            // after the year.
            m_strDataText.text = string.Format("{0}年{1}月{2}日", curTime.Year, curTime.Month, curTime.Day);
        }

            if (m_KingNameText!=null)
        {
            m_KingNameText.text = KingName;
        }

        if (m_ServerNameText != null)
        {
            // The service is looked up on every call. If it is missing, the server name keeps its
            // previous text.
            ISavageAssaultSys sys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
            if (sys != null)
            {
                m_ServerNameText.text = sys.GetSerVerNameByWorldID(iWorldID);
            }
        }
        if (m_MusicianText!=null)
        {
            m_MusicianText.text = iMusicianCount.ToString();
        }
        if (m_TreasureText!=null)
        {
            m_TreasureText.text = iTreasureCount.ToString();
        }
        if (m_HonorText!=null)
        {
            m_HonorText.text = iHonorValue.ToString();
        }
    }

    void OnDestroy()
    {
        m_strDataText = null;
        m_KingNameText = null;
        m_ServerNameText = null;
        m_MusicianText = null;
        m_TreasureText = null;
        m_HonorText = null;

        m_ResultImg = null;
        m_Honorimg = null;
    }

    /// <summary>
    /// Outgoing-attack row: Armerit is shown in the honor column with its widgets switched on, and
    /// the result column shows the evaluation level text. DestWorld is the target world.
    /// </summary>
    public void SetDataToItem(net.NanManAttackHistoryRecord data)
    {
        if (data!=null)
        {
            string KingName = StringUtility.UTF8BytesToString(ref data.LeaderKing);
            //设置相应的界面上显示
            UpdateItemsData(KingName, data.Time, (int)data.DestWorld, data.Musician, data.Treasure, data.Armerit);

            if (m_HonorText!=null)
            {
                m_HonorText.gameObject.SetActive(true);
            }
            if (m_Honorimg!=null)
            {
                m_Honorimg.gameObject.SetActive(true);
            }
            if (m_ResultText!=null)
            {
                m_ResultText.text = GetEvaluateStringDescribe(data.Evaluate);
            }
        }
    }

    /// <summary>
    /// Received-attack row: there is no honor value, so 0 is passed and both honor widgets are
    /// hidden. SrcWorld is the invading world, and the result column shows the kill count instead
    /// of an evaluation.
    /// </summary>
    public void SetDataToItem(net.NanManAttackedHistoryRecord data)
    {
        if (data!=null)
        {
            string KingName = StringUtility.UTF8BytesToString(ref data.LeaderKing);
            UpdateItemsData(KingName, data.Time, (int)data.SrcWorld, data.Musician, data.Treasure, 0);
            if (m_Honorimg != null)
            {
                m_Honorimg.gameObject.SetActive(false);
            }
            if (m_HonorText != null)
            {
                m_HonorText.gameObject.SetActive(false);
            }
            if (m_ResultText!=null)
            {
                m_ResultText.text = data.Kill.ToString();
            }
        }
       
    }

    private string GetEvaluateStringDescribe(int iEvaluate)
    {
        // Uses the attack-side settlement screen's level-to-text mapping, so the log shows the
        // same wording as that screen.
        return SA_FinishUI_AttackSide.GetStrSettlementLevel(iEvaluate);
    }
}

}
