/*
 * Drives the panel that shows experience-purchase slots or, when the server reports offline
 * experience, an offline-experience recovery view instead. Start gets the services, subscribes
 * UpdateDataPanel to the buy-exp data event and requests data. Each GET_DATA, RELEASE or COMPLETE
 * notification goes through InitDetail, which picks one of the two layouts and rebinds texts,
 * icons and buttons. Slots whose countdown is still running are queued in m_listSlider, and Update
 * ticks them about once per second, asking for fresh data when a countdown reaches zero. Button
 * handlers check the player's money before sending requests, and OnDestroy removes the event
 * subscription.
 */
using System;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;

/// <summary>
/// 经验购买的再设计
/// 目前用于离线经验找回
/// </summary>
public class BuyExpUI : MonoBehaviour
{
    /// <summary>
    /// Countdowns shown for released slots. The list is rebuilt on every InitByNoOffExp call and
    /// read by _UpdateSliderValue on each tick.
    /// </summary>
    private List<ClockStruct> m_listSlider;
    /// <summary>
    /// Currency icons by the index the code uses: 0 for stall money, 1 for bind gold and 2 for
    /// gold. It needs at least three entries.
    /// </summary>
    public Sprite[] iconTypeArr;
    public GameObject ObjViewPanel;
    public GameObject ObjDetialLayout;
    public GameObject ObjOffExpTips;
    public GameObject ObjTextIntro;
    public GameObject ObjOffExpPanel;
    /// <summary>
    /// One item object per data slot, addressed by the slot index from the server data, so it needs
    /// as many entries as iDataCount can reach.
    /// </summary>
    public GameObject[] ObjItemArr;
    /// <summary>
    /// Time gathered since the last countdown tick. It starts at 1.0 with a gap of 1.0, so the
    /// first frame already crosses the gap and the countdowns draw at once instead of a second
    /// late.
    /// </summary>
    private float m_lastedTime = 1.0f; //慢吞吞模式 一秒更新一次
    private float m_updateSliderGap = 1.0f;
    /// <summary>
    /// Help page id passed to ActiveHelpPage by the help button.
    /// </summary>
    uint m_uCurrentHelpID = 1003;
    IBuyExpSys BuyExpSys;
    ITaskSystem taskSys;
    IGameTextManager m_gameTextMgr;

    /// <summary>
    /// Per-slot flags that record a click listener already attached to the release, finish or award
    /// button. The buttons survive refreshes, so without these flags every notification would add
    /// another listener and one click would send several requests. Only three slots fit; a slot
    /// index of 3 or more throws IndexOutOfRangeException.
    /// </summary>
    private bool[] m_initialzedRelease = new bool[3];
    private bool[] m_initialzedFinish = new bool[3];
    private bool[] m_initialzedAward = new bool[3];
    void Start()
    {
        m_listSlider = new List<ClockStruct>();
        BuyExpSys = GameKernel.Get<IBuyExpSys>(EServiceType.AddBloodSys);
        taskSys = GameKernel.Get<ITaskSystem>(EServiceType.TaskSystem);
        m_gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        // The handler is attached before the request is sent, so the reply reaches UpdateDataPanel
        // however soon it comes.
        RegisterBuyExpEvent();
        //先隐藏页面
        ReqInit();
    }
    void ReqInit()
    {
        // The panel stays hidden until the reply arrives; both layout builders switch it back on.
        ObjViewPanel.gameObject.SetActive(false);
        BuyExpSys.ReqBuyExpData();
    }
    private void RegisterBuyExpEvent()
    {
        // Removing first keeps a repeated call from attaching the handler twice, since removing a
        // delegate that isn't attached does nothing.
        BuyExpSys.resExpDataEvent -= UpdateDataPanel;
        BuyExpSys.resExpDataEvent += UpdateDataPanel;
    }
    private void UnRegisterBuyExpEvent()
    {
        BuyExpSys.resExpDataEvent -= UpdateDataPanel;
    }
    private void UpdateDataPanel(net.CSNotifyBuyExpData data)
    {
        // Only the three listed reasons rebuild the view. FIRST_LOGIN, OTHER and any unlisted
        // reason leave it as it is.
        switch ((net.EnmBuyExpNotifyReason)data.dwNotifyReason)
        {
            case net.EnmBuyExpNotifyReason.ENM_BUY_EXP_NOTIFY_REASON_GET_DATA:
            case net.EnmBuyExpNotifyReason.ENM_BUY_EXP_NOTIFY_REASON_RELEASE:
            case net.EnmBuyExpNotifyReason.ENM_BUY_EXP_NOTIFY_REASON_COMPLETE:
                InitDetail(data);
                break;
            case net.EnmBuyExpNotifyReason.ENM_BUY_EXP_NOTIFY_REASON_FIRST_LOGIN:
                break;
            case net.EnmBuyExpNotifyReason.ENM_BUY_EXP_NOTIFY_REASON_OTHER:
                break;
        }
    }
    void InitDetail(net.CSNotifyBuyExpData data)
    {
        // Any nonzero flag selects the offline-experience layout, which ignores the slot data;
        // zero shows the per-slot layout.
        if (data.bHasOfflineExp != 0)
        {
            InitByHasOffExp();
        }
        else
        {
            InitByNoOffExp(data);
        }
    }
    private void InitByNoOffExp(net.CSNotifyBuyExpData data)
    {
        // The two layouts share ObjViewPanel but set the other four objects opposite to
        // InitByHasOffExp, so each builder must set all five on every call.
        ObjViewPanel.SetActive(true);
        ObjOffExpTips.SetActive(false);
        ObjOffExpPanel.SetActive(false);
        ObjDetialLayout.SetActive(true);

        ObjTextIntro.SetActive(true);
        Transform textIntro1 = ObjTextIntro.transform.Find("TextIntro1");
        Transform textIntro2 = ObjTextIntro.transform.Find("TextIntro2");
        textIntro1.GetComponent<Text>().text = m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_GETTOP);
        string dropLevel = string.Format("{0}", data.iDropOutLevel);
        string m_dropText = string.Empty;
        // SetCustomStringData fills a numbered placeholder that the following GetGameText call
        // reads, so the set must come right before the get. The same pattern repeats for every
        // text with parameters below.
        m_gameTextMgr.SetCustomStringData(1, dropLevel);
        m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_DROPLEVEL, out m_dropText);
        textIntro2.GetComponent<Text>().text = m_dropText;

        // Cleared so a refresh replaces the running countdowns instead of adding duplicates; a
        // slot that no longer counts drops out of the list.
        m_listSlider.Clear();
        for (int i = 0; i < data.iDataCount; i++)
        {
            net.CSBuyExpNodeData nodeData = data.astDataNode[i];
            // Slot i of the data maps straight to ObjItemArr[i]. Item objects beyond iDataCount
            // are not touched, so they keep whatever state they had.
            GameObject objItem = ObjItemArr[i];
            Transform tipClockObj = objItem.transform.Find("TipClock");
            Transform tipTextObj = objItem.transform.Find("TipText");
            Transform relaseBtnObj = objItem.transform.Find("ReleaseBtn");
            Transform finishBtnObj = objItem.transform.Find("FinishBtnBtn");
            Transform awardBtnObj = objItem.transform.Find("AwardBtn");
            Transform overBtnObj = objItem.transform.Find("OverBtn");
            // All four buttons are hidden first, and the branches below switch on only the ones
            // that fit the slot's state, so nothing from an earlier refresh stays visible.
            relaseBtnObj.gameObject.SetActive(false);
            finishBtnObj.gameObject.SetActive(false);
            awardBtnObj.gameObject.SetActive(false);
            overBtnObj.gameObject.SetActive(false);
            // Released slots show a clock with a finish or award button; unreleased slots show
            // expected rewards with a release or used-up button.
            if (nodeData.bHasReleased != 0)
            {
                tipClockObj.gameObject.SetActive(true);
                tipTextObj.gameObject.SetActive(false);
                // Setting the time gathered equal to the gap makes the next frame tick right away,
                // so the new countdown values appear without a one-second wait.
                m_lastedTime = 1.0f;
                //显示立即完成的钱
                finishBtnObj.gameObject.SetActive(true);
                Transform goldValueText = finishBtnObj.Find("TextValue");
                Transform goldTypeIcon = finishBtnObj.Find("ImageIcon");
                // Stall money is formatted with TextUtility.GetSilverStr; the other currencies
                // print the raw number.
                if (nodeData.bCompleteMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_STALL_MONEY)
                {
                    goldValueText.GetComponent<Text>().text = TextUtility.GetSilverStr(nodeData.iCompleteMoney);
                }
                else
                {
                    goldValueText.GetComponent<Text>().text = nodeData.iCompleteMoney.ToString();
                }
                // An unlisted money type leaves the icon sprite as it was.
                if (nodeData.bCompleteMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_STALL_MONEY)
                {
                    goldTypeIcon.gameObject.GetComponent<Image>().sprite = iconTypeArr[0];//银钱
                }
                else if (nodeData.bCompleteMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD)
                {
                    goldTypeIcon.gameObject.GetComponent<Image>().sprite = iconTypeArr[1];//绑金
                }
                else if (nodeData.bCompleteMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_GOLD)
                {
                    goldTypeIcon.gameObject.GetComponent<Image>().sprite = iconTypeArr[2];//金券
                }
                // The lambda keeps the nodeData of the refresh that attached it. Later refreshes
                // skip this block and don't replace that listener.
                if (m_initialzedFinish[i] == false)
                {
                    m_initialzedFinish[i] = true;
                    finishBtnObj.GetComponent<Button>().onClick.AddListener(() =>
                    {
                        OnClickFinishBtn(nodeData);
                    });
                }
                // A remaining time of zero means the slot is done. The finish button gives way to
                // the award button, and the clock is drawn full with the finished text instead of
                // joining the countdown list.
                if (nodeData.dwLeftTimeToComplete == 0)
                {
                    BuyExpSys.ReqExpIcon();
                    finishBtnObj.gameObject.SetActive(false);
                    awardBtnObj.gameObject.SetActive(true);
                    if (m_initialzedAward[i] == false)
                    {
                        m_initialzedAward[i] = true;
                        awardBtnObj.GetComponent<Button>().onClick.AddListener(() =>
                        {
                            OnClickAwardBtn(nodeData);
                        });
                    }
                    Transform slider = tipClockObj.Find("Slider");
                    Transform textTime = tipClockObj.Find("TextTime");
                    string message = m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_CLOCKOVER);
                    textTime.GetComponent<Text>().text = message;
                    float value = 1.0f;
                    slider.GetComponent<Slider>().value = value;
                }
                else
                {
                    // Running slots are handed to the countdown list. Their clock text and slider
                    // are drawn by _UpdateSliderValue, not here.
                    ClockStruct sliderStruct = new ClockStruct();
                    sliderStruct.transform = tipClockObj;
                    sliderStruct.leftTime = nodeData.dwLeftTimeToComplete;
                    sliderStruct.totalTime = nodeData.dwReleaseTime;
                    m_listSlider.Add(sliderStruct);
                }
            }
            else
            {
                tipClockObj.gameObject.SetActive(false);
                tipTextObj.gameObject.SetActive(true);
                Transform textExp = tipTextObj.Find("TextExp");
                Transform textWaitTime = tipTextObj.Find("TextWaitTime");
                Transform textDouble = tipTextObj.Find("TextDouble");
                string exceptExp = string.Format("{0}", nodeData.ullExceptExp);
                string textStr = string.Empty;
                m_gameTextMgr.SetCustomStringData(1, exceptExp);
                m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_ARQUIRE_EXP, out textStr);
                textExp.GetComponent<Text>().text = textStr;
                // Only a value of exactly 1 chooses the full-double text; any other value shows
                // the expected double experience.
                if (data.bDoubleExpFull == 1)
                {
                    string doubleStr = string.Empty;
                    m_gameTextMgr.GetGameText((ENMGameTextID)100417, out doubleStr);
                    textDouble.GetComponent<Text>().text = doubleStr;
                }
                else
                {
                    string expectdoubleExp = string.Format("{0}", nodeData.ullExpectDoubleExp);
                    string doubleStr2 = string.Empty;
                    m_gameTextMgr.SetCustomStringData(1, expectdoubleExp);
                    m_gameTextMgr.GetGameText((ENMGameTextID)100418, out doubleStr2);
                    textDouble.GetComponent<Text>().text = doubleStr2;
                }
                // Integer division turns seconds into whole hours and drops the remainder. For
                // example, 7200 and 10799 seconds both give 2, count as the same and take the else
                // branch.
                uint needTimeLowerHour = nodeData.dwNeedTimeLower / 3600;
                uint needTimeUpperHour = nodeData.dwNeedTimeUpper / 3600;
                //如果一样 就说明是固定时间
                if (needTimeLowerHour != needTimeUpperHour)
                {
                    string exceptLevel = string.Format("{0}", nodeData.iExceptLevel);
                    string exceptPercent = string.Format("{0}", nodeData.iExceptPercent);
                    // A value below 10 gets a leading zero, so 5 becomes "05" while 12 stays "12".
                    if (nodeData.iExceptPercent < 10)
                    {
                        exceptPercent = string.Format("0{0}", nodeData.iExceptPercent);
                    }
                    string levelupTimeStr = string.Empty;
                    m_gameTextMgr.SetCustomStringData(1, exceptLevel);
                    m_gameTextMgr.SetCustomStringData(2, exceptPercent);
                    m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_CAN_LEVELUP, out levelupTimeStr);
                    textWaitTime.GetComponent<Text>().text = levelupTimeStr;
                }
                else
                {
                    string exceptLevel = string.Format("{0}", nodeData.iExceptLevel);
                    string exceptPercent = string.Format("{0}", nodeData.iExceptPercent);
                    if (nodeData.iExceptPercent < 10)
                    {
                        exceptPercent = string.Format("0{0}", nodeData.iExceptPercent);
                    }
                    string levelupTimeStr = string.Empty;
                    m_gameTextMgr.SetCustomStringData(1, exceptLevel);
                    m_gameTextMgr.SetCustomStringData(2, exceptPercent);
                    m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_CAN_LEVELUP, out levelupTimeStr);
                    textWaitTime.GetComponent<Text>().text = levelupTimeStr;
                }
                // With no uses left today, the used-up button is shown, and the wait-time and
                // experience texts set above are overwritten with used-up messages.
                if (nodeData.iTodayLeftCount == 0)
                { //次数已经用完了
                    overBtnObj.gameObject.SetActive(true);
                    Transform textOverBtn = overBtnObj.Find("Text");
                    string levelupTimeStr = string.Empty;
                    m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_RELEASE_NUM_OVER, out levelupTimeStr);
                    textWaitTime.GetComponent<Text>().text = levelupTimeStr;

                    string textValueStr = string.Empty;
                    m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_NOLEFTNUM, out textValueStr);
                    textExp.GetComponent<Text>().text = textValueStr;

                    string valueOverBtnStr = string.Empty;
                    m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_ALLOVER, out valueOverBtnStr);
                    textOverBtn.GetComponent<Text>().text = valueOverBtnStr;
                }
                else
                {
                    Transform releaseText = relaseBtnObj.Find("TextFabu"); //次数剩余 发布
                    Transform releaseTextValue = relaseBtnObj.Find("ValueFabu"); //费用值
                    relaseBtnObj.gameObject.SetActive(true);
                    if (m_initialzedRelease[i] == false)
                    {
                        m_initialzedRelease[i] = true;
                        relaseBtnObj.GetComponent<Button>().onClick.AddListener(() =>
                        {
                            OnClickReleaseBtn(nodeData);
                        });
                    }
                    // A release money type of 0 takes the free branch, which shows the remaining
                    // count; any other value shows a price.
                    if (nodeData.bReleaseMoneyType == 0)
                    {
                        //免费的
                        releaseText.gameObject.SetActive(true);
                        releaseTextValue.gameObject.SetActive(false);
                        string releaseTextStr = string.Empty;
                        m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_RELEASE_FREE, out releaseTextStr);
                        string leftNum = string.Format("{0}", nodeData.iTodayLeftCount);
                        string releaseLeftStr = string.Empty;
                        m_gameTextMgr.SetCustomStringData(1, leftNum);
                        m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_LEFT_NUM, out releaseLeftStr);
                        // The two texts are joined with a newline so they sit on two lines of one
                        // label.
                        releaseText.GetComponent<Text>().text = releaseTextStr + '\n' + releaseLeftStr;
                    }
                    else
                    {
                        releaseText.gameObject.SetActive(false);
                        releaseTextValue.gameObject.SetActive(true);
                        Transform typeText = releaseTextValue.Find("TextType");
                        Transform valueText = releaseTextValue.Find("TextValue");
                        Transform typeIcon = releaseTextValue.Find("ImageIcon");
                        if (nodeData.bReleaseMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_STALL_MONEY)
                        {
                            valueText.GetComponent<Text>().text = TextUtility.GetSilverStr(nodeData.iReleaseMoney);
                        }
                        else
                        {
                            valueText.GetComponent<Text>().text = nodeData.iReleaseMoney.ToString();
                        }
                        if (nodeData.bReleaseMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_STALL_MONEY)
                        {
                            typeIcon.GetComponent<Image>().sprite = iconTypeArr[0];//银钱
                            string titleMain = string.Empty;
                            m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_RELEASE_SILVER, out titleMain);
                            typeText.GetComponent<Text>().text = titleMain;
                        }
                        else if (nodeData.bReleaseMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD)
                        {
                            typeIcon.gameObject.GetComponent<Image>().sprite = iconTypeArr[1];//绑金
                            typeText.GetComponent<Text>().text = "綁金髮布";
                        }
                        else
                        {
                            // Every money type other than stall money and bind gold falls through
                            // to the gold icon and title.
                            typeIcon.gameObject.GetComponent<Image>().sprite = iconTypeArr[2];//金券
                            string titleMain = string.Empty;
                            m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_RELEASE_GOLD, out titleMain);
                            typeText.GetComponent<Text>().text = titleMain;
                        }
                    }

                }
            }
        }
    }
    void OnClickReleaseBtn(net.CSBuyExpNodeData nodeData)
    {
        // Maps the release money type to the currency enum. Stall money and bind gold match
        // directly, and anything else is treated as gold.
        net.EnmMoneyType moneyType;
        if (nodeData.bReleaseMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_STALL_MONEY)
        {
            moneyType = net.EnmMoneyType.ENM_MONEY_TYPE_STALL_MONEY;
        }
        else if (nodeData.bReleaseMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD)
        {
            moneyType = net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD;
        }
        else
        {
            moneyType = net.EnmMoneyType.ENM_MONEY_TYPE_GOLD;
        }
        // The release request sits in the callback passed to CheckMoneyIsEnough with
        // iReleaseMoney, so it is tied to that money check rather than sent directly.
        Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(moneyType, nodeData.iReleaseMoney, () =>
        {
            BuyExpSys.ReqReleaseBuyExp((net.EnmBuyExpType)nodeData.iType);
        });
    }
    /// <summary>
    /// Collecting a finished slot sends a completion request with 0 as the second argument, while
    /// the paid finish sends 1. ReqExpIcon is requested along with it.
    /// </summary>
    void OnClickAwardBtn(net.CSBuyExpNodeData nodeData)
    {
        net.EnmBuyExpType eExpType = (net.EnmBuyExpType)nodeData.iType;
        BuyExpSys.ReqCompleteBuyExp(eExpType, 0);
        BuyExpSys.ReqExpIcon();
    }
    void OnClickFinishBtn(net.CSBuyExpNodeData nodeData)
    {
        // Same mapping as in OnClickReleaseBtn, applied to the completion cost.
        net.EnmMoneyType moneyType;
        if (nodeData.bCompleteMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_STALL_MONEY)
        {
            moneyType = net.EnmMoneyType.ENM_MONEY_TYPE_STALL_MONEY;
        }
        else if (nodeData.bCompleteMoneyType == (int)net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD)
        {
            moneyType = net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD;
        }
        else
        {
            moneyType = net.EnmMoneyType.ENM_MONEY_TYPE_GOLD;
        }
        Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(moneyType, nodeData.iCompleteMoney, () =>
        {
            net.EnmBuyExpType eExpType = (net.EnmBuyExpType)nodeData.iType;
            BuyExpSys.ReqCompleteBuyExp(eExpType, 1);
        });
    }
    /// <summary>
    /// Offline-experience layout: it shows the recovery rates and binds the paid and free recovery
    /// buttons. The slot data isn't read.
    /// </summary>
    private void InitByHasOffExp()
    {
        ObjViewPanel.SetActive(true);
        ObjOffExpTips.SetActive(true);
        ObjOffExpPanel.SetActive(true);
        ObjDetialLayout.SetActive(false);
        ObjTextIntro.SetActive(false);
        // The bind-gold cost is computed once here and captured by the paid button's listener, so
        // the listener uses this refresh's value until the next refresh rebinds it.
        uint sumGold = taskSys.CalAllMoney();
        GameObject btnCharge = ObjOffExpPanel.transform.Find("ValueBtn").gameObject;
        Transform tranValue = ObjOffExpPanel.transform.Find("TextOffExp");
        if (tranValue != null)
        {
            // Rates come from the task system for type 0 and the GOLD type and are shown as
            // percentages.
            int freeFindPercent = taskSys.GetFindRateByType(0);
            int goldFindPercent = taskSys.GetFindRateByType((int)ExpFindPanel.GOLD);
            tranValue.GetComponent<Text>().text = string.Format("免費可找回<color=#00ff00ff>{0}%</color> 金券可找回<color=#00ff00ff>{1}%</color>", freeFindPercent, goldFindPercent);
        }
        if (btnCharge != null)
        {
            Transform goldValue = btnCharge.transform.Find("TextValue");
            if (goldValue != null)
            {
                goldValue.GetComponent<Text>().text = sumGold.ToString();
                Button m_btnCharge = btnCharge.GetComponent<Button>();
                // RemoveAllListeners before AddListener replaces the old handler on every refresh,
                // so this button needs no init flag, unlike the slot buttons.
                m_btnCharge.onClick.RemoveAllListeners();
                m_btnCharge.onClick.AddListener(() =>
                {
                    Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD, sumGold, () =>
                    {
                        // Builds and sends the recovery message with money type 2 and type 99,
                        // then marks every value of ENMLiXianExpType as recovered in the task
                        // system.
                        net.CSPKG stMsg = ProtocolUtility.BuildCSMsg(3830, 0);
                        stMsg.stBody.stCSReqGetLiXianExp.bMoneyType = 2;
                        stMsg.stBody.stCSReqGetLiXianExp.iType = 99;
                        Singleton<NetworkSys>.Instance.SendCSMsg(ref stMsg);
                        foreach (int currType in Enum.GetValues(typeof(net.ENMLiXianExpType)))
                        {
                            taskSys.SetFindLiXianExpFinished(currType);
                        }
                    });
                    // Close is called as soon as CheckMoneyIsEnough returns, outside its callback.
                    Close();
                });
            }
        }
        GameObject btnFree = ObjOffExpPanel.transform.Find("FreeBtn").gameObject;
        if (btnFree != null)
        {
            Button m_btnFree = btnFree.GetComponent<Button>();
            m_btnFree.onClick.RemoveAllListeners();
            m_btnFree.onClick.AddListener(() =>
            {
                // The free path sends the same message with money type 0 and no money check, then
                // marks all types recovered and closes the panel.
                net.CSPKG stMsg = ProtocolUtility.BuildCSMsg(3830, 0);
                stMsg.stBody.stCSReqGetLiXianExp.bMoneyType = 0;
                stMsg.stBody.stCSReqGetLiXianExp.iType = 99;
                Singleton<NetworkSys>.Instance.SendCSMsg(ref stMsg);
                foreach (int currType in Enum.GetValues(typeof(net.ENMLiXianExpType)))
                {
                    taskSys.SetFindLiXianExpFinished(currType);
                }
                Close();
            });
        }
    }
    void Update()
    {
        // Subtracting the gap rather than resetting to zero keeps the leftover time: 1.0 plus a
        // 0.016 frame gives 1.016, which fires a tick and carries 0.016 over. The test is strictly
        // greater, so a total of exactly 1.0 waits one more frame.
        m_lastedTime += Time.deltaTime;
        if (m_lastedTime > m_updateSliderGap)
        {
            m_lastedTime -= m_updateSliderGap;
            _UpdateSliderValue();
        }

    }
    private void _UpdateSliderValue()
    {
        // Each tick draws every queued countdown and then lowers it by the gap cast to uint, which
        // is 1 second per tick.
        for (int i = 0; i < m_listSlider.Count; i++)
        {
            ClockStruct currStruct = m_listSlider[i];
            Transform sliderTrans = currStruct.transform;
            Transform slider = sliderTrans.Find("Slider");
            Transform textTime = sliderTrans.Find("TextTime");
            // leftTime is unsigned, so this is the zero case. Reaching zero asks for fresh data,
            // whose reply rebuilds the list. The break ends this tick, so later entries stay
            // undrawn until then.
            if (currStruct.leftTime <= 0)
            {
                BuyExpSys.ReqBuyExpData();
                BuyExpSys.ReqExpIcon();
                break;
            }
            string message = m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_BUYEXP_CLOCK);
            textTime.GetComponent<Text>().text = message + "<color=#ffffff>" + TimeUtility.GetLeftTimeString((float)currStruct.leftTime) + "</color>";
            // Progress is the elapsed share of totalTime. For example, 1800 left of 3600 gives
            // 0.5, and the slider fills as leftTime falls.
            float value = 1.0f - (float)currStruct.leftTime / (float)currStruct.totalTime;
            slider.GetComponent<Slider>().value = value;
            currStruct.leftTime -= (uint)m_updateSliderGap;
        }
    }
    public void OnClickHelpButton()
    {
        // The help service may be missing, in which case the click does nothing.
        IHelpSys helpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (helpSys != null)
        {
            helpSys.ActiveHelpPage(m_uCurrentHelpID);
        }
    }
    private void OnDestroy()
    {
        // Unsubscribing keeps the buy-exp system from calling UpdateDataPanel on a destroyed
        // component.
        UnRegisterBuyExpEvent();
        iconTypeArr = null;
        ObjViewPanel = null;
        ObjDetialLayout = null;
        ObjOffExpTips = null;
        ObjTextIntro = null;
        ObjOffExpPanel = null;
        ObjItemArr = null;
    }
    public void Close()
    {
        // Close is used by both offline recovery buttons; if the UI service isn't found, the panel
        // stays open.
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_BuyExpUI, false);
        }
    }

}
