/*
 * Shows the bet panel for one city. Start pulls the bet config, its string table, the city
 * readiness data and the chosen city id from the ISGZSys service. setData then finds the city's
 * readiness level and silver and fills the current and next tier texts, prices and countdown. When
 * the level's config has no next level, the bet button is greyed and the next-tier column is
 * hidden. Clicks send a bet for the stored city, close the panel or open a help page.
 */
using System;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;

public class SGZZCbetUI : MonoBehaviour
{
    public Transform m_Item1;
    public Transform m_Item2;
    public Transform m_Jiantou;
    public Text m_Attribute1;
    public Text m_Attribute2;
    public Text m_Award1;
    public Text m_Award2;
    public Text m_Time;
    public Text m_BtnText;
    public GameObject m_NotOver;
    public Text m_TextOver;
    public GameObject m_Btn;

    ISGZSys sgzSys;
    Dictionary<int, pelnelix.SgzBetConf> m_betConf;
    private BinStringTable m_binStringTable;
    net.CSResSgzReadinessInfo m_dataInfo;
    pelnelix.SgzBetConf nodeConf;
    int m_cityId;
    UInt64 m_MyRegionId;
    public int m_currentLevel;
    public Int64 m_silver;

    // Use this for initialization
    void Start()
    {
        sgzSys = GameKernel.Get<ISGZSys>(EServiceType.SGZSys);
        m_betConf = sgzSys.GetBetConf();
        m_binStringTable = sgzSys.GetBetBinStringTable();
        m_dataInfo = sgzSys.getCityInfo();
        m_cityId = sgzSys.m_currentBetCity;
        setData();
    }

    /// <summary>
    /// With res false, the level and silver are read from the city data; with res true, the values
    /// already in m_currentLevel and m_silver are used. If the city is not found, the previous
    /// values stay; if no config exists for the level, nothing on the panel is updated.
    /// </summary>
    public void setData(bool res = false)
    {
        if(!res)
        {
            for(int i = 0; i < m_dataInfo.iCityCount; i++)
            {
                if(m_cityId == m_dataInfo.stCityReadinessData[i].iCityID)
                {
                    m_currentLevel = m_dataInfo.stCityReadinessData[i].iReadinessLevel;
                    m_silver = m_dataInfo.stCityReadinessData[i].llWillWinPrice;
                    break;
                }
            }
        }
        if(m_betConf.TryGetValue(m_currentLevel,out nodeConf))
        {
            m_MyRegionId = m_dataInfo.ullSelfLegionID;

            m_Attribute1.text = m_binStringTable.GetStringByID(nodeConf.currentText);
            m_Attribute2.text = m_binStringTable.GetStringByID(nodeConf.nextText);
            m_Award1.text = TextUtility.GetSilverStr(m_silver);
            // The next-tier reward adds the tier cost to current silver: 1000 plus a cost of 200
            // shows 1200.
            m_Award2.text = TextUtility.GetSilverStr(m_silver + nodeConf.cosumeSilver);
            m_BtnText.text = TextUtility.GetSilverStr(nodeConf.cosumeSilver);

            IGameTextManager gameTextMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (Singleton<NetworkSys>.Instance != null)
            {
                long nowTime = (long)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                // Seconds until m_currentStartTime; if the start is already past, the value is
                // negative and the formatter's expired text is swapped for a zero-minute text.
                int honorCardLastSecond = (int)(sgzSys.m_currentStartTime - nowTime);
                string strTime = TimeUtility.GetLeftTimeStringMin(honorCardLastSecond).ToString();
                if (strTime == "已失效")
                {
                    strTime = "0分";
                }
                if (gameTextMgr != null)
                {
                    m_Time.text = gameTextMgr.GetGameText((ENMGameTextID)810196, new string[] { strTime });
                }
            }
            if (nodeConf.nextLevel == 0)
            {
                UI_Utl.SetButtonGrey(m_Btn, true);
                m_NotOver.SetActive(false);
                m_TextOver.gameObject.SetActive(true);
                if (gameTextMgr != null)
                {
                    m_TextOver.text = gameTextMgr.GetGameText((ENMGameTextID)810214);
                }

                // With the second item and the arrow hidden, the first item is moved to x 0 while
                // keeping its y and z.
                m_Item1.localPosition = new Vector3(0,m_Item1.localPosition.y,m_Item1.localPosition.z);
                m_Item2.gameObject.SetActive(false);
                m_Jiantou.gameObject.SetActive(false);

            }
            else
            {
                m_NotOver.SetActive(true);
                m_TextOver.gameObject.SetActive(false);
                UI_Utl.SetButtonGrey(m_Btn, false);
            }
        }
    }

    public void OnClickReqBet()
    {
        sgzSys.ReqBet(m_cityId);
    }

    public void OnClickClose()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_SGZZCbetUI);
        }
    }

    public void OnClickHelpID()
    {
        IHelpSys helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (helpSys != null)
        {
            helpSys.ActiveHelpPage(1303);
        }
    }

}
