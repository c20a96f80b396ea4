/*
 * Shows the result of opening, viewing, or checking one's own lucky-money bonus. Start caches
 * three services, subscribes three response events and hides m_root, which stays hidden until a
 * response arrives. Each handler shows the root, sets the state text, the amount and the send
 * button from the bonus status, then calls InitCommonInfo, which fills the sender, wish and totals
 * and clones one record row per receiver. The send button gets either a thank-you chat message or
 * a send-again request as a click listener. OnClickClose destroys this UI and refreshes the open
 * GetLuckyMoneyUI page, and OnDestroy unsubscribes.
 */
using System;
using CyteTia;
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;
using net;

/// <summary>
/// 查看抢得红包的情况
/// </summary>
public class ShowLuckyMoneyUI : MonoBehaviour
{
    /// <summary>
    /// 红包GID
    /// </summary>
    public UInt64 m_bonusGID;
    /// <summary>
    /// 发送者名字
    /// </summary>
    public Text m_nameText;
    /// <summary>
    /// 祝福语
    /// </summary>
    public Text m_wishText;
    /// <summary>
    /// 红包状态
    /// </summary>
    public Text m_stateText;
    /// <summary>
    /// 收到的红包显示红包
    /// </summary>
    public Transform m_getMoneyTransform;
    /// <summary>
    /// 剩余红包显示文本
    /// </summary>
    public Transform m_LeftMoneyTransfrom;
    /// <summary>
    /// 抢得的红包数目
    /// </summary>
    public Text m_resultText;
    /// <summary>
    /// 剩余拆开红包
    /// </summary>
    public Text m_leftNumText;
    /// <summary>
    /// 剩余红包金额
    /// </summary>
    public Text m_leftMoneyText;
    /// <summary>
    /// 主体
    /// </summary>
    public Transform m_root;
    /// <summary>
    /// 发送
    /// </summary>
    public Button m_sendBtn;
    /// <summary>
    /// 发送文本
    /// </summary>
    public Text m_sendBtnText;
    /// <summary>
    /// 发送按钮下的提示文字
    /// </summary>
    public Text m_sendBtnTips;
    /// <summary>
    /// 列表布局
    /// </summary>
    public Transform m_layout;
    /// <summary>
    /// 纪录模版
    /// </summary>
    public GameObject m_recordTemplate;
    /// <summary>
    /// 红包系统
    /// </summary>
    private ILuckyMoneySys m_luckyMoneySys;
    /// <summary>
    /// 聊天系统
    /// </summary>
    private IChatSys m_chatSys;
    /// <summary>
    /// 游戏文字系统
    /// </summary>
    private IGameTextManager m_gameTextMgr;
	/// <summary>
	/// The handlers use m_luckyMoneySys directly, so the service lookup must succeed before
	/// RegisterEventHandles runs.
	/// </summary>
	void Start () 
    {
        m_luckyMoneySys = GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
        m_chatSys = GameKernel.Get<IChatSys>(EServiceType.ChatSys);
        m_gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
        RegisterEventHandles();
        m_root.gameObject.SetActive(false);
	}

    void RegisterEventHandles()
    {
        // Removing before adding keeps each handler subscribed at most once, even if this runs
        // again.
        m_luckyMoneySys.ResOpenBonus -= ResOpenBonusHandle;
        m_luckyMoneySys.ResOpenBonus += ResOpenBonusHandle;

        m_luckyMoneySys.ResViewBonus -= ResViewBonusHandle;
        m_luckyMoneySys.ResViewBonus += ResViewBonusHandle;

        m_luckyMoneySys.ResMyselfBonus -= ResMyselfBonusHandle;
        m_luckyMoneySys.ResMyselfBonus += ResMyselfBonusHandle;
    }

    /// <summary>
    /// Called from OnDestroy so that later service responses no longer reach this destroyed
    /// component.
    /// </summary>
    void UnRegisterEventHandles()
    {
        m_luckyMoneySys.ResOpenBonus -= ResOpenBonusHandle;
        m_luckyMoneySys.ResViewBonus -= ResViewBonusHandle;
        m_luckyMoneySys.ResMyselfBonus -= ResMyselfBonusHandle;
    }

    /// <summary>
    /// 打开红包回应处理
    /// </summary>
    /// <param name="bonus"></param>
    void ResOpenBonusHandle(CSRspOpenBonus bonus)
    {
        m_root.gameObject.SetActive(true);
        BonusDisplayInfo bonusInfo = bonus.stBonusInfo;
        // A zero bReceiveSucc takes the branch that shows the received amount and the thanks
        // button. Expired or fully opened bonuses hide both, and any other status leaves those
        // widgets as they were.
        if (bonus.bReceiveSucc == 0)
        {
            m_sendBtn.gameObject.SetActive(true);
            m_sendBtnText.text = "謝謝老闆";
            m_sendBtnTips.gameObject.SetActive(false);
            // The listener captures bonus and bonusInfo. On click, the sender name is stored as
            // custom data 1 before the thanks text is fetched, and the text is then spoken in the
            // channel that matches the bonus range. A range outside family, current country and
            // ally country sends nothing but still closes and shows the thanks text.
            m_sendBtn.onClick.AddListener(
                () =>
                {
                    string szSendName = string.Format("{0}", StringUtility.UTF8BytesToString(ref bonusInfo.szSenderRoleName));

                    // 组装聊天内容
                    string contentPart1 = string.Empty;
                    m_gameTextMgr.SetCustomStringData(1, szSendName);
                    m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_LUCKYMONEY_THANKSBOSS, out contentPart1);
                    byte[] dst_content = StringUtility.StringToUTF8Bytes(contentPart1);

                    // 发言
                    switch ((EnmBonusRangeType)bonus.bRangeType)
                    {
                        case EnmBonusRangeType.ENM_BONUS_RANGE_FAMILY:
                            m_chatSys.OnReqSpeak((uint)EnmChatChannelType.eChatChannelType_Family,
                                          0, StringUtility.StringToUTF8Bytes(string.Empty), dst_content, 0);
                            break;
                        case EnmBonusRangeType.ENM_BONUS_RANGE_CUR_COUNTRY:
                            m_chatSys.OnReqSpeak((uint)EnmChatChannelType.eChatChannelType_Country,
                                          0, StringUtility.StringToUTF8Bytes(string.Empty), dst_content, 0);
                            break;
                        case EnmBonusRangeType.ENM_BONUS_RANGE_ALLY_COUNTRY:
                            m_chatSys.OnReqSpeak((uint)EnmChatChannelType.eChatChannelType_Ally,
                                          0, StringUtility.StringToUTF8Bytes(string.Empty), dst_content, 0);
                            break;
                    }
                    // This UI is destroyed first, and the confirmation text is shown afterwards.
                    OnClickClose();
                    m_gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_LUCKYMONEY_THANKS);
                });
            m_stateText.text = "已搶到";
            m_getMoneyTransform.gameObject.SetActive(true);
            m_resultText.text = TextUtility.GetSilverStr(bonus.iReceiveValue);
        }
        else if (bonusInfo.bBonusStat == (Byte)EnmBonusStat.ENM_BONUS_STAT_EXPIRE)//已过期
        {
            m_sendBtn.gameObject.SetActive(false);
            m_getMoneyTransform.gameObject.SetActive(false);
            m_stateText.text = "來晚了，紅包已過期";
        }
        else if (bonusInfo.bBonusStat == (Byte)EnmBonusStat.ENM_BONUS_STAT_OPENED) // 已被抢光
        {
            m_sendBtn.gameObject.SetActive(false);
            m_getMoneyTransform.gameObject.SetActive(false);
            m_stateText.text = "手慢了，已被搶光";
        }
        // Common info is filled after the status-specific widgets in every branch.
        InitCommonInfo(bonusInfo);
    }

    /// <summary>
    /// 查看红包回应处理
    /// </summary>
    /// <param name="bonus"></param>
    void ResViewBonusHandle(CSRspGetBonusInfo bonus)
    {
        m_root.gameObject.SetActive(true);

        BonusDisplayInfo bonusInfo = bonus.stBonusInfo;
        // Status sets a first display, which the self-receive check below can override.
        if (bonusInfo.bBonusStat == (Byte)EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN)
        {   
            m_sendBtn.gameObject.SetActive(false);
            m_stateText.text = "已搶到";
            m_getMoneyTransform.gameObject.SetActive(true);
            m_resultText.text = TextUtility.GetSilverStr(bonus.iReceiveValue);
        }
        else if (bonusInfo.bBonusStat == (Byte)EnmBonusStat.ENM_BONUS_STAT_EXPIRE)//已过期
        {
            m_sendBtn.gameObject.SetActive(false);
            m_getMoneyTransform.gameObject.SetActive(false);
            m_stateText.text = "來晚了，紅包已過期";
        }
        else if (bonusInfo.bBonusStat == (Byte)EnmBonusStat.ENM_BONUS_STAT_OPENED) // 已被抢光
        {
            m_sendBtn.gameObject.SetActive(false);
            m_getMoneyTransform.gameObject.SetActive(false);
            m_stateText.text = "手慢了，已被搶光";
        }
        // Any positive iSelfReceiveValue forces the received display, whatever the status. For
        // example, an expired bonus the player took 50 from still shows 50 as received.
        if (bonusInfo.iSelfReceiveValue > 0) // 自己领取到金额
        {
            m_sendBtn.gameObject.SetActive(false);
            m_stateText.text = "已搶到";
            m_getMoneyTransform.gameObject.SetActive(true);
            m_resultText.text = TextUtility.GetSilverStr(bonusInfo.iSelfReceiveValue);
        }
        InitCommonInfo(bonusInfo);
    }

    /// <summary>
    /// 打开自己发的红包
    /// </summary>
    /// <param name="bonus"></param>
    void ResMyselfBonusHandle(CSRspGetMyBonusInfo bonus)
    {
        m_root.gameObject.SetActive(true);
        BonusDisplayInfo bonusInfo = bonus.stBonusInfo;
        // One's own bonus never shows a received amount, and the state label is the same in every
        // branch.
        m_getMoneyTransform.gameObject.SetActive(false);
        if (bonusInfo.bBonusStat == (Byte)EnmBonusStat.ENM_BONUS_STAT_OPENED)// 已被抢光
        {
            m_sendBtn.gameObject.SetActive(false);
            m_stateText.text = "我的紅包";
        }
        else if (bonusInfo.bBonusStat == (Byte)EnmBonusStat.ENM_BONUS_STAT_EXPIRE)//已过期
        {
            m_sendBtn.gameObject.SetActive(false);
            m_stateText.text = "我的紅包";
            m_sendBtnTips.gameObject.SetActive(true);
            m_sendBtnTips.text = "未被領取的紅包金額已通過郵件退回";
        }
        else
        {
            // Any status other than opened or expired offers a send-again request for this bonus
            // GID, after which the UI closes.
            m_sendBtn.gameObject.SetActive(true);
            m_stateText.text = "我的紅包";
            m_sendBtnText.text = "繼續推送";
            m_sendBtn.onClick.AddListener(
                () =>
                {
                    m_luckyMoneySys.ReqSendAgain(bonusInfo.ullBonusGID);
                    OnClickClose();
                });
        }
        InitCommonInfo(bonusInfo);
    }

    /// <summary>
    /// 打开红包界面公共信息初始化
    /// </summary>
    /// <param name="bonusInfo"></param>
    void InitCommonInfo(BonusDisplayInfo bonusInfo)
    {
        m_nameText.text = StringUtility.UTF8BytesToString(ref bonusInfo.szSenderRoleName) + " 的紅包";
        m_wishText.text = StringUtility.UTF8BytesToString(ref bonusInfo.szBonusDescription);

        // Shows the received and total portion counts, for example 3 of 10 as "紅包(3/10)", then the
        // total value as silver text.
        m_leftNumText.text = "紅包(" + bonusInfo.wReceiveNum + "/" + bonusInfo.wPortionNum + ")";
        m_leftMoneyText.text = "" + TextUtility.GetSilverStr(bonusInfo.iBonusValue);

        // 剩余红包数目
        if (bonusInfo.wReceiveNum != bonusInfo.wPortionNum)
        {
            m_LeftMoneyTransfrom.gameObject.SetActive(false);
        }
        bool meGetAnyMoney = false;
        if (bonusInfo.iSelfReceiveValue > 0)
        {
            meGetAnyMoney = true;
        }
        // One row per receiver, up to wReceiveNum. Each row is parented under m_layout without
        // keeping its world position, and its local transform is reset so the template's placement
        // does not carry over. The template must contain children named TextName, ImageLucky and
        // TextMoney.
        for (int i = 0; i < bonusInfo.wReceiveNum; i++)
        {
            BonusReceiveNode node = bonusInfo.astReceiveInfo[i];
            GameObject go = GameObject.Instantiate(m_recordTemplate) as GameObject;
            go.SetActive(true);
            go.transform.SetParent(m_layout.transform, false);
            go.transform.localPosition = Vector3.zero;
            go.transform.localRotation = Quaternion.identity;
            go.transform.localScale = Vector3.one;
            go.name = "recordClone" + i;
            Text nametextTemp = go.transform.Find("TextName").GetComponent<Text>();
            nametextTemp.text = StringUtility.UTF8BytesToString(ref node.szRolename);
            // When the player received any amount, the first row's name is tinted cyan.
            if (meGetAnyMoney && i == 0)
            {
                nametextTemp.color = Color.cyan;
            }
            Transform t = go.transform.Find("ImageLucky");
            // The lucky marker shows only when bIsLuciest is nonzero.
            if (node.bIsLuciest == 0)
            {
                t.gameObject.SetActive(false);
            }
            else
            {
                t.gameObject.SetActive(true);
            }
            Text moneytextTemp = go.transform.Find("TextMoney").GetComponent<Text>();
            moneytextTemp.text = TextUtility.GetSilverStr(node.iMoney);
        }
        
    }
    

    /// <summary>
    /// 关闭按钮
    /// </summary>
    public void OnClickClose()
    {
        // After this UI is destroyed, an open GetLuckyMoneyUI re-runs the handler for its current
        // page to refresh it. The not-open page has m_needFresh set true only around its call, and
        // other pages are left alone.
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_ShowLuckyMoneyUI, false);
            GameObject go = uiSys.GetUI(UIID.UIID_GetLuckyMoneyUI);
            if (go != null)
            {
                GetLuckyMoneyUI script = go.GetComponent<GetLuckyMoneyUI>();
                switch (script.m_statPage)
                {
                    case EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN:
                        script.m_needFresh = true;
                        script.OnClickWaitOpen();
                        script.m_needFresh = false;
                        break;
                    case EnmBonusStat.ENM_BONUS_STAT_OPENED:
                        script.OnClickOpen();
                        break;
                    case EnmBonusStat.ENM_BONUS_STAT_MINE:
                        script.OnClickMyself();
                        break;
                    default:
                        break;
                }
            }
        }
    }

    /// <summary>
    /// 销毁
    /// </summary>
    void OnDestroy()
    {
        // Handlers are removed first, so no response can arrive while the references below are
        // being cleared.
        UnRegisterEventHandles();
        m_nameText = null;
        m_wishText = null;
        m_stateText = null;
        m_getMoneyTransform = null;
        m_LeftMoneyTransfrom = null;
        m_resultText = null;
        m_leftNumText = null;
        m_leftMoneyText = null;
        m_root = null;
        m_sendBtn = null;
        m_sendBtnText = null;
        m_sendBtnTips = null;
        m_layout = null;
        m_recordTemplate = null;
    }
}
