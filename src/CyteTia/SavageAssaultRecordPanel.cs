/*
 * Lists savage assault history in two tabs, one for attacks made and one for attacks received,
 * with mRecordType choosing the tab. Start registers _OnDataUpdateChange on the service's
 * OnRecordChanged, and OnDestroy unregisters it. Update asks the service for records every
 * m_TimerReReq seconds of real time. _OnDataUpdateChange reads the service's current history, sets
 * the column titles and fills rows. The tab toggles call it directly for an immediate redraw. Rows
 * are cloned from a hidden template only when more are needed, reused across refreshes, and
 * surplus rows are hidden.
 */
using UnityEngine.UI;
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{

public class SavageAssaultRecordPanel : MonoBehaviour
{
    //标题列表
    public List<Text> TitleList = new List<Text>();

    /// <summary>
    /// Parent that the cloned rows are attached to.
    /// </summary>
    public Transform m_rowParent;
    /// <summary>
    /// Row template; it must carry a SavageAssaultLogItem component or clones are not added to the
    /// row list.
    /// </summary>
    public GameObject m_rowTmp;

    enum emSavageAssaultRecordType
    {
        EMSART_ATTACKED,  //被进攻记录
        EMSART_OFFENSIVE, //进攻记录
    };

    /// <summary>
    /// Starts on the offensive tab, which matches the titles Start writes.
    /// </summary>
    emSavageAssaultRecordType mRecordType = emSavageAssaultRecordType.EMSART_OFFENSIVE;
    List<SavageAssaultLogItem> m_ListUIRows = new List<SavageAssaultLogItem>();
    /// <summary>
    /// Seconds between data requests. 600 gives one request every ten minutes.
    /// </summary>
    float m_TimerReReq = 600;//10分钟刷新一次数据
    /// <summary>
    /// Starts at 0, so the first Update after the panel appears already passes the deadline check
    /// and requests data at once.
    /// </summary>
    float m_TimerEnd = 0;


    //抬头列表
    string[] TitleOffensive = new string[] { "我方蠻王", "我方戰利品", "目標世界", "評價" };  //进攻记录抬头
    /// <summary>
    /// Each title array must have exactly as many entries as TitleList, or RefreshTitle leaves the
    /// titles unchanged.
    /// </summary>
    string[] TitleAttacked = new string[] { "對方蠻王", "我國損失", "入侵世界", "擊殺人數" };    //被进攻抬头

    // Use this for initialization
    void Start()
    {
        //注册记录数据监听消息
        ISavageAssaultSys sys = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
        if (sys != null)
        {
            sys.OnRecordChanged.RegisterHandler(_OnDataUpdateChange);
        }
        if (m_rowTmp != null)
        {
            // The template is hidden so it never shows as an empty row. Clones of it start
            // inactive and are switched on explicitly.
            m_rowTmp.SetActive(false);
        }

        RefreshTitle(TitleOffensive);
    }

    void OnDestroy()
    {

        //注销记录数据监听消息
        ISavageAssaultSys sys = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
        if (sys != null)
        {
            sys.OnRecordChanged.UnregisterHandler(_OnDataUpdateChange);
        }
        //数据变量设置为null
        m_rowParent = null;
        m_rowTmp = null;
        m_ListUIRows = null;
    }

    // Update is called once per frame
    void Update()
    {
        // realtimeSinceStartup ignores Time.timeScale, so requests keep their schedule while the
        // game is paused or slowed.
        if (Time.realtimeSinceStartup > m_TimerEnd)
        {
            ISavageAssaultSys sys = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
            if (sys != null)
            {
                sys.GetWarRecordDate(true);
            }
            // Schedules the next request; a request made at 30 s makes the next one due after 630
            // s.
            m_TimerEnd = Time.realtimeSinceStartup + m_TimerReReq;
        }
    }

    //收到数据更新 页面刷新
    private void _OnDataUpdateChange(bool bSucss)
    {
        // bSucss is not read. The panel always redraws from whatever history the service holds, so
        // the toggles can reuse this method without a new request. When no history is available,
        // only the titles change.
        net.CSResNanManHistory historydata = null;
        //获取当前的数据
        ISavageAssaultSys sys = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
        if (sys != null)
        {
            historydata = sys.GetSavageAssaultHistoryData();
        }
        switch (mRecordType)
        {
            case emSavageAssaultRecordType.EMSART_OFFENSIVE:  //进攻记录
                {
                    RefreshTitle(TitleOffensive);
                    if (historydata != null)
                    {
                        RefreshUI(historydata.AttackList, historydata.AttackCount);
                    }
                }
                break;
            case emSavageAssaultRecordType.EMSART_ATTACKED:    //被进攻记录
                {
                    RefreshTitle(TitleAttacked);
                    if (historydata != null)
                    {
                        RefreshUI(historydata.AttackedList, historydata.AttackedCount);
                    }
                }
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// 生成记录的ITEM
    /// </summary>
    /// <param name="iCount"></param>
    private void GenarateItem(int iCount)
    {
        // The row list only grows. With 3 rows and iCount 5, clones are made for indexes 3 and 4.
        // With iCount 2, nothing is created and the extra rows are hidden later by SetItemActive.
        if (m_ListUIRows.Count < iCount)
        {
            SavageAssaultLogItem item = null;
            GameObject newObject = null;
            int intCount = m_ListUIRows.Count;
            for (int i = intCount; i < iCount; i++)
            {
                // The clone copies the inactive template, so it starts inactive until
                // SetActive(true) below.
                newObject = Instantiate(m_rowTmp) as GameObject;
                if (newObject != null)
                {
                    //添加到ScrollView
                    newObject.transform.SetParent(m_rowParent, false);
                    newObject.transform.parent = m_rowParent;

                    //设置Transform
                    newObject.transform.localPosition = m_rowTmp.transform.localPosition;
                    newObject.transform.localScale = m_rowTmp.transform.localScale;

                    //设置Item节点参数
                    item = newObject.GetComponent<SavageAssaultLogItem>();
                    newObject.SetActive(true);
                }
                if (item != null)
                {
                    m_ListUIRows.Add(item);
                }
                else
                {
                    Debug.Error("Instantiate失敗!");
                }
            }

        }
    }

    /// <summary>
    /// 根据参数设置节点状态
    /// </summary>
    /// <param name="begin"></param>
    /// <param name="bState"></param>
    private void SetItemActive(int begin, bool bState)
    {
        // Hides or shows every row from index begin to the end of the list.
        for (int i = begin; i < m_ListUIRows.Count; i++)
        {
            if (m_ListUIRows[i] != null)
            {
                m_ListUIRows[i].gameObject.SetActive(bState);
            }
        }
    }

    /// <summary>
    /// 刷新界面(被进攻记录使用)
    /// </summary>
    /// <param name="data"></param>
    /// <param name="iDataCount"></param>
    private void RefreshUI(net.NanManAttackedHistoryRecord[] data, int iDataCount)
    {
        // The loop runs to iDataCount, not data.Length, so the count must not exceed the array
        // length. It also relies on GenarateItem having produced at least that many rows.
        GenarateItem(iDataCount);
        //设置数据
        for (int i = 0; i < iDataCount; i++)
        {
            if (data[i] != null)
            {
                if (m_ListUIRows[i] != null)
                {
                    m_ListUIRows[i].SetDataToItem(data[i]);
                    m_ListUIRows[i].gameObject.SetActive(true);
                }
            }
        }
        // Hides rows left from a longer earlier list. With 8 rows and 5 records, indexes 5 to 7
        // are hidden.
        SetItemActive(iDataCount, false);
    }

    /// <summary>
    /// 刷新界面(进攻记录使用)
    /// </summary>
    /// <param name="data"></param>
    /// <param name="iDataCount"></param>
    private void RefreshUI(net.NanManAttackHistoryRecord[] data, int iDataCount)
    {
        GenarateItem(iDataCount);
        //设置数据
        for (int i = 0; i < iDataCount; i++)
        {
            if (data[i] != null)
            {
                if (m_ListUIRows[i] != null)
                {
                    m_ListUIRows[i].SetDataToItem(data[i]);
                    m_ListUIRows[i].gameObject.SetActive(true);
                }
            }
        }
        SetItemActive(iDataCount, false);
    }

    /// <summary>
    /// 刷新标题
    /// </summary>
    /// <param name="TitleNameList"></param>
    private void RefreshTitle(string[] TitleNameList)
    {
        // Titles are only written when the name array and the Text list have the same length.
        if (TitleNameList.Length == TitleList.Count)
        {
            for (int i = 0; i < TitleList.Count; i++)
            {
                if (TitleList[i] != null && TitleNameList[i] != null)
                {
                    TitleList[i].text = TitleNameList[i];
                }
            }
        }
    }



    //按钮事件相关操作

    /// <summary>
    /// 切换至进攻记录
    /// </summary>
    /// <param name="value"></param>
    public void OnTogleActiveOffensive(bool value)
    {
        // A toggle also fires with false when it is switched off; only the toggle being switched
        // on changes the tab and redraws.
        if (value)
        {
            mRecordType = emSavageAssaultRecordType.EMSART_OFFENSIVE;
            _OnDataUpdateChange(true);
        }
    }

    /// <summary>
    /// 切换至被进攻记录
    /// </summary>
    /// <param name="value"></param>
    public void OnTogleActiveAttacked(bool value)
    {
        if (value)
        {
            mRecordType = emSavageAssaultRecordType.EMSART_ATTACKED;
            _OnDataUpdateChange(true);
        }
    }

    /// <summary>
    /// 跳转战功排行榜
    /// </summary>
    public void OnClickSavageAssusltRank()
    {
        IRankingSystem rankSys = (IRankingSystem)GameKernel.Get(EServiceType.RankingSystem);
        if (rankSys != null)
        {
            rankSys.DisplayRanking(25, 1);
        }
    }

    /// <summary>
    /// 跳转进入当前蛮族进攻
    /// </summary>
    public void OnClickSavageAssusltCuurentUI()
    {
        ISavageAssaultSys sys = GameKernel.Get<ISavageAssaultSys>(EServiceType.SavageAssault);
        if (sys != null)
        {
            sys.OpenCurSavageAssaultInfoUI(null);
        }
    }
}

}
