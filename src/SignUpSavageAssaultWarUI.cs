/*
 * Drives a Unity panel for a staged event whose current phase comes from
 * ISavageAssaultSys.CurNanmanStat. The phases are king bidding, sign-up with target choice,
 * pre-fight, and a STOP state shown as the lunkong page. Start finds the hero's country and
 * whether the hero is a king, then InitUI reads the country treasury and calls SetPageByState.
 * SetPageByState switches the stage roots and has SetFiveCountryKingInfo and SetSignUpPeopleNumber
 * fill them from the cached CSResNanmanInfo. Server replies reach OnRecvNanManEventHandler, which
 * is registered in Awake and removed in OnDestroy; several success replies rerun InitUI. Buttons
 * send bid, sign-up, convene and target requests, and the two countdown timers ask for fresh info
 * when they run out.
 */
using UnityEngine;
using System;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// The public references are meant to be wired in the prefab, and most methods use them without
/// null checks. The arrays m_KingsName, m_kingHeadIcons, m_AuctionPriceDesc,
/// m_ChooseZone_CountrysSignUpNumbers and strCountryFlag are indexed by positions or country
/// numbers sent by the server, so each needs enough entries for those values.
/// </summary>
public class SignUpSavageAssaultWarUI : MonoBehaviour
{
    // 每次点击按钮的 步进
    private const int istep = 10;
    /// <summary>
    /// Floor for a bid in ding. OnValueChaned and OnKingBIDPriceBtn reject lower values,
    /// OnClickSubstact clamps up to it, and the bid input is reset to it by InitUI and whenever the
    /// hero's country has no bid.
    /// </summary>
    private const int iDefaultPrice = 100; //国王竞拍的默认价格
    /// <summary>
    /// Server amounts are divided by this with integer division, so the remainder is dropped:
    /// 1,234,567 becomes 123. The own bid in SetFiveCountryKingInfo and the treasury in InitUI and
    /// OnKingBIDPriceBtn are converted this way.
    /// </summary>
    private const int irate = 10000;       //银币和锭 比率

    /// <summary>
    /// These three IDs are cast to ENMGameTextID in the pre-fight branch of SetSignUpPeopleNumber.
    /// PlayerSelectType FIGHT selects the first, RAND the second, and NO the fail text.
    /// </summary>
    private const int m_SignUpResultSucc1 = 200144;  //侵略成功 1
    private const int m_SignUpResultSucc2 = 200145;  //侵略成功 2
    private const int m_SignUpResultFail = 200146;   //侵略失败

    //报名费和召集令费用
    private const int isignupcost = 50;
    /// <summary>
    /// Passed with bound silver to IMoneyManager.CheckMoneyIsEnough before a convene request. The
    /// sign-up fee above is checked the same way, but against ENM_MONEY_TYPE_SILVER.
    /// </summary>
    private const int iConvenecost = 50;

    /// <summary>
    /// Tab ID handed to IHelpSys.ActiveHelpPage by OnClickHelpButton.
    /// </summary>
    private const uint m_uSATabHelpId = 1101;//南蛮入侵帮助页签

    //南蛮入侵业务类
    private ISavageAssaultSys kSavageAssaultSys = null;

    /// <summary>
    /// Hidden by InitUI on every rebuild. It is shown again only for a king in the bid stage, and
    /// for the king of the leading country in the sign-up stage.
    /// </summary>
    public GameObject go_CountrySilver;     //国家银币

    public Text lb_CurStageDesc = null;      //当前南蛮入侵的说明
    /// <summary>
    /// In pre-fight this is filled from the player's PlayerSelectType, then blanked for the leading
    /// king. It is also blanked for the leading king in sign-up.
    /// </summary>
    public Text lb_SignUpResult = null;      //报名的结果
    /// <summary>
    /// Holds the bid in ding as text. OnClickAdd, OnClickSubstact and OnKingBIDPriceBtn read it
    /// with int.Parse, so it has to contain a plain integer whenever those run.
    /// </summary>
    public InputField m_Input = null;       //国王竞拍的价格 input

    /// <summary>
    /// Each stage has a parent page with king and people child roots. SetPageByState hides all nine
    /// of them plus go_lunkong before it activates the pair for the current state.
    /// </summary>
    public GameObject go_AuctionPage = null;              //国王竞拍的界面
    public GameObject go_AuctionPage_king = null;         //国王竞拍的界面的根节点 国王
    public GameObject go_AuctionPage_people = null;       //国王竞拍的界面的根节点 非国王

    public GameObject go_SignUpPage = null;                //报名的界面
    public GameObject go_SignUpPage_king = null;           //报名的界面的根节点	国王
    public GameObject go_SignUpPage_people = null;	     //报名的界面的根节点	非国王

    public GameObject go_BeforeWarPage = null;                //战斗准备的界面
    public GameObject go_BeforeWarPage_king = null;           //战斗准备的界面的根节点	国王
    public GameObject go_BeforeWarPage_people = null;	      //战斗准备的界面的根节点	非国王
    /// <summary>
    /// Activated only for ENM_NANMAN_STAT_STOP and not split into king and people roots. Its labels
    /// are filled in the STOP branch of SetSignUpPeopleNumber.
    /// </summary>
    public GameObject go_lunkong = null;                      //流空

    //当前南蛮阶段
    public Text[] m_WarStateDesc = null;  //按阶段：竞拍国王 选择国王 战斗准备

    //竞拍国王页面
    public Text[] m_KingsName = null; //各国国王的名字
    /// <summary>
    /// Row i matches BidInfo[i] of the bid list. When no portrait exists, the parent of the image
    /// is hidden so the whole frame disappears.
    /// </summary>
    public Image[] m_kingHeadIcons = null; //各国国王的头像
    /// <summary>
    /// On the hero's own row this shows the price or a status text, and on other rows only 已競價 or
    /// 未競價. Colors come from bld_LabelColor.
    /// </summary>
    public Text[] m_AuctionPriceDesc = null; //各国国王的竞拍价格信息
    /// <summary>
    /// A king sees the own bid here as "N錠". A non-king sees it empty once the country has bid, and
    /// 未競價 while it has not.
    /// </summary>
    public Text m_MyAuctionPrice = null;   //我的竞拍价
    public InputField m_AuctionPriceInput = null; //出价输入

    /// <summary>
    /// Gets the display string from GetRemainTime each time the bid stage is drawn.
    /// </summary>
    public Text m_AuctionRemainTime = null;//入侵剩余时间
    /// <summary>
    /// Used only in the bid stage. Each redraw copies the server's remaining seconds into
    /// m_LeftSecond and restarts it, and its end event calls AgainReqCurNanManInfo.
    /// </summary>
    public SavageAssaultTimer m_SavageAssaultTimer = null;//入侵剩余时间-timer
    /// <summary>
    /// One timer serves sign-up and pre-fight. Its child named lb carries the caption for the
    /// current phase, and its end event also calls AgainReqCurNanManInfo.
    /// </summary>
    public SavageAssaultTimer m_SignUpAndPreFightTimer = null;//报名剩余时间 & 战斗准备剩余时间 公用一个

    //设置国王和玩家是否能看到的信息的标记  
    private bool m_bisKing = false;
    /// <summary>
    /// Set in Start from ActorUtility.GetHeroCountryID. It is compared with BidInfo CountryID and
    /// with LeaderCountry, so these values are treated as the same country numbering.
    /// </summary>
    private int iHeroCountryID = 0; //角色自己的国家

    // 召集令 (国王页面才有)
    public GameObject m_goZhaoJiBtn = null;

    //选择区服页面
    public Text m_ChooseZone_ruqinZone = null;//我国入侵目标
    public Text m_ChooseZone_kingname = null; //当前国家的领导国王
    public Text m_ChooseZone_IsLeader = null; //是不是领导者
    public Text m_ChooseZone_DestZone = null; //当前国家入侵服务器
    /// <summary>
    /// Filled by position from SignUpInfo, once per server entry.
    /// </summary>
    public Text[] m_ChooseZone_CountrysSignUpNumbers = null; //各个国家当前入侵目标服的人数
    /// <summary>
    /// Receives the "  (領導國)" tag at index LeaderCountry - 1 when that index is in range.
    /// </summary>
    public Text[] m_ChooseZone_LeaderCountryDesc = null; //领导国阵营描述 领导国

    /// <summary>
    /// Shown in pre-fight. No code here hides it again.
    /// </summary>
    public Image m_ChooseZone_JiJieWanBi = null; //获胜
    public Image m_ChooseZone_LeadkingIcon = null; //领导国国王头像
    public Image m_ChooseZone_LeadCountryFlag = null; //领导国阵营名字 中文
    public Text m_ChooseZone_RemainTime = null; //一天多少点
    /// <summary>
    /// Visible only to a king whose country is the current leader during sign-up, and hidden in
    /// pre-fight.
    /// </summary>
    public GameObject m_ChooseZone_chooseBtn = null; //选择按钮

    //报名阶段--玩家看到的报名阶段
    //剩余时间(剩余报名/战前剩余准备)
    public Text m_label_remaintimeforsignup = null;

    // 各国国旗
    public Sprite[] strCountryFlag = null;

    /// <summary>
    /// Rewritten only when SignUpCost is positive. Otherwise it keeps its authored text.
    /// </summary>
    public Text txt_SignUpCost = null; // 报名费用

    //显示银币 公用 大背景
    public YLMoneyItemOnTitle m_YlMoneyItemOnTitle = null;

    //记录当前国王竞拍的价格 英雄国家竞拍的价格
    private int iCurBIDPrice = 0;
    /// <summary>
    /// Set only in InitUI: the raw treasury amount, then its ding value in iCountrySilverDing. For
    /// example, 2,500,000 gives 250. OnClickAdd allows that many ding on top of iCurBIDPrice.
    /// </summary>
    private int iCountrySilver = 0;
    //国家银币换算成锭
    private int iCountrySilverDing = 0;

    //流空页面国王的名字
    public Text m_lunkong_kingname = null;
    //流空页面的国王头像
    public Image m_lunkong_LeadkingIcon = null;
    //流空页面国家的旗帜
    public Image m_lunkong_LeadCountryFlag = null;

    /// <summary>
    /// Stage label colors: index 0 is the default, 1 marks the current stage and 2 is greyed.
    /// SetPageByState applies them to m_WarStateDesc.
    /// </summary>
    private static Color32[] LabelColor =
        {
            new Color32(0xb6, 0x95, 0x5f, 0xff),//default
            new Color32(0xFF, 0xFF, 0xFF, 0xff),//clicked
            new Color32(0xb5, 0xb5, 0xb5, 0xff),//greyed
        };

    /// <summary>
    /// Index 0 is used for a row whose Bid is 0, and index 1 for a row with a positive Bid.
    /// </summary>
    private static Color32[] bld_LabelColor =
        {
            new Color32(0xFF, 0x0, 0x0, 0xff),//未竞价
            new Color32(0x0, 0xff, 0x0, 0xff),//竞价成功
        };

    //刷新银币 背景上的显示银币
    void _RefreshCountrySilver()
    {
        // Only switches the title money widget to the CountrySilver type. It returns early when
        // the country system or the hero's country data is missing.
        ICountrySys kCountrySys = GameKernel.Get<ICountrySys>(EServiceType.CountrySys);
        if (kCountrySys == null)
        {
            return;
        }

        CountryBase kCountryBase = kCountrySys.GetCountryBase();

        CountryBaseData kHeroCountryBaseData = kCountryBase.GetHeroCountryBaseData();

        if (kHeroCountryBaseData == null)
        {
            return;
        }

        // No amount is set here. The widget is only told which money type to display.
        m_YlMoneyItemOnTitle.ChangeType(enmClientMoneyType.CountrySilver);

    }

    /// <summary>
    /// 根据当前活动的阶段  显示不同的页面 以及内容
    /// </summary>
    /// <param name="uiState">南蛮入侵的当前阶段</param>
    void SetPageByState(net.EnmNanmanStat uiState, bool bisKing)
    {
        // Everything is hidden first so a state change never leaves an earlier page on screen. A
        // state not matched by the switches below leaves every stage root hidden.
        go_AuctionPage.SetActive(false);
        go_SignUpPage.SetActive(false);
        go_BeforeWarPage.SetActive(false);

        go_AuctionPage_king.SetActive(false);
        go_AuctionPage_people.SetActive(false);

        go_SignUpPage_king.SetActive(false);
        go_SignUpPage_people.SetActive(false);

        go_BeforeWarPage_king.SetActive(false);
        go_BeforeWarPage_people.SetActive(false);

        go_lunkong.SetActive(false);

        //设置国王与玩家*阶段 根节点显示状态
        if (bisKing)
        {
            // Kings get the parent page plus its king root, and others get the people root. In
            // sign-up, SetSignUpPeopleNumber later overrides this choice: only the king of the
            // leading country keeps the king root.
            switch (uiState)
            {
                case net.EnmNanmanStat.ENM_NANMAN_STAT_KING_BID:
                    go_AuctionPage.SetActive(true);
                    go_AuctionPage_king.SetActive(true);
                    go_AuctionPage_people.SetActive(false);
                    break;

                case net.EnmNanmanStat.ENM_NANMAN_STAT_SIGN_UP:
                    go_SignUpPage.SetActive(true);
                    go_SignUpPage_king.SetActive(true);
                    break;

                case net.EnmNanmanStat.ENM_NANMAN_STAT_PRE_FIGHT:
                    go_BeforeWarPage.SetActive(true);
                    go_BeforeWarPage_king.SetActive(true);
                    break;

                case net.EnmNanmanStat.ENM_NANMAN_STAT_STOP:
                    go_lunkong.SetActive(true);
                    break;

            }
        }
        else
        {
            switch (uiState)
            {
                case net.EnmNanmanStat.ENM_NANMAN_STAT_KING_BID:
                    go_AuctionPage.SetActive(true);

                    go_AuctionPage_king.SetActive(false);
                    go_AuctionPage_people.SetActive(true);
                    break;

                case net.EnmNanmanStat.ENM_NANMAN_STAT_SIGN_UP:
                    go_SignUpPage.SetActive(true);
                    go_SignUpPage_people.SetActive(true);
                    break;

                case net.EnmNanmanStat.ENM_NANMAN_STAT_PRE_FIGHT:
                    go_BeforeWarPage.SetActive(true);
                    go_BeforeWarPage_people.SetActive(true);
                    break;
                case net.EnmNanmanStat.ENM_NANMAN_STAT_STOP:
                    go_lunkong.SetActive(true);
                    break;
            }
        }

        // In STOP the labels are treated as index 0, 1 and the rest. Index 1 gets the highlight
        // color and its Selected child, index 0 gets the default color, and every later index is
        // greyed.
        if (uiState == net.EnmNanmanStat.ENM_NANMAN_STAT_STOP)
        {
            for (int i = 0, iLen = m_WarStateDesc.Length; i < iLen; i++)
            {
                if (null != m_WarStateDesc[i])
                {
                    if (0 == i)
                    {
                        m_WarStateDesc[i].color = LabelColor[0];
                        GameObject kFlagSpriteSelected = GetChildNodeByName(m_WarStateDesc[i].gameObject, "Selected");
                        if (null != kFlagSpriteSelected)
                        {
                            kFlagSpriteSelected.SetActive(false);
                        }
                    }
                    else if (1 == i)
                    {
                        m_WarStateDesc[i].color = LabelColor[1];
                        GameObject kFlagSpriteSelected = GetChildNodeByName(m_WarStateDesc[i].gameObject, "Selected");
                        if (null != kFlagSpriteSelected)
                        {
                            kFlagSpriteSelected.SetActive(true);
                        }
                    }
                    else
                    {
                        m_WarStateDesc[i].color = LabelColor[2];
                        GameObject kFlagSpriteSelected = GetChildNodeByName(m_WarStateDesc[i].gameObject, "Selected");
                        if (null != kFlagSpriteSelected)
                        {
                            kFlagSpriteSelected.SetActive(false);
                        }
                    }
                }

            }

        }
        else
        {
            for (int i = 0, iLen = m_WarStateDesc.Length; i < iLen; i++)
            {
                if (null != m_WarStateDesc[i])
                {
                    // Outside STOP, the label at (int)uiState - 1 is highlighted, so a state with
                    // numeric value 2 highlights m_WarStateDesc[1]. A value with no matching index
                    // leaves every label in the default color. SetFiveCountryKingInfo and then
                    // SetSignUpPeopleNumber run afterwards to fill the page.
                    if (((int)uiState - 1) == i)
                    {
                        m_WarStateDesc[i].color = LabelColor[1];
                        GameObject kFlagSpriteSelected = GetChildNodeByName(m_WarStateDesc[i].gameObject, "Selected");
                        if (null != kFlagSpriteSelected)
                        {
                            kFlagSpriteSelected.SetActive(true);
                        }
                    }
                    else
                    {
                        m_WarStateDesc[i].color = LabelColor[0];
                        GameObject kFlagSpriteSelected = GetChildNodeByName(m_WarStateDesc[i].gameObject, "Selected");
                        if (null != kFlagSpriteSelected)
                        {
                            kFlagSpriteSelected.SetActive(false);
                        }
                    }

                }

            }
        }

        //设置一些国家国王玩家上的信息
        SetFiveCountryKingInfo(uiState);

        //设置国家报名的人数信息
        SetSignUpPeopleNumber(uiState);

    }
    /// <summary>
    /// 获取对应名字的兄弟节点
    /// </summary>
    /// <param name="goCurNode"></param>
    /// <param name="strName"></param>
    /// <returns></returns>
    GameObject GetbrothersNodeByName(GameObject goCurNode, string strName)
    {
        // Searches the children of goCurNode's parent by name through Transform.FindChild. The
        // result can therefore be goCurNode itself if it has strName, and it is null when there is
        // no parent or no match.
        GameObject goFound = null;

        Transform transParent = goCurNode.transform.parent;
        if (null != transParent)
        {
            Transform transFound = transParent.FindChild(strName);
            if (null != transFound)
            {
                goFound = transFound.gameObject;
            }
        }

        return goFound;
    }

    /// <summary>
    /// 在子节点里找到对应名字的节点
    /// </summary>
    /// <param name="goCurNode"></param>
    /// <param name="strName"></param>
    /// <returns></returns>
    GameObject GetChildNodeByName(GameObject goCurNode, string strName)
    {
        // Searches goCurNode's own children through Transform.FindChild and returns null when
        // there is no match. goCurNode must not be null, because its transform is read first.
        GameObject goFound = null;

        Transform transChild = goCurNode.transform;
        if (null != transChild)
        {
            Transform transFound = transChild.FindChild(strName);
            if (null != transFound)
            {
                goFound = transFound.gameObject;
            }
        }

        return goFound;
    }

    /// <summary>
    /// 设置国家和国王信息
    /// </summary>
    /// <param name="uiState"></param>
    void SetFiveCountryKingInfo(net.EnmNanmanStat uiState)
    {
        // Does nothing outside the bid stage. The other stages are drawn by SetSignUpPeopleNumber.
        if (uiState == net.EnmNanmanStat.ENM_NANMAN_STAT_KING_BID)
        {
            //显示国王竞价部分
            lb_CurStageDesc.text = GameTextManager.Instance.GetGameText((ENMGameTextID)200147);

            // This local lookup shadows the field of the same name, so this method works even
            // though it does not use the field set in Awake.
            ISavageAssaultSys kSavageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
            if (null == kSavageAssaultSys)
            {
                return;
            }

            net.CSResNanmanInfo kCSResNanmanInfo = kSavageAssaultSys.GetNanmanInfo();
            // Count drives the loop, and row i indexes m_KingsName, m_kingHeadIcons and
            // m_AuctionPriceDesc directly. Those arrays therefore need at least Count entries, in
            // the order the server sends.
            if (null != kCSResNanmanInfo && null != kCSResNanmanInfo.NanmanInfo.NanmanInfoKingBid)
            {
                int iLen = kCSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.Count;
                for (int i = 0; i < iLen; i++)
                {
                    //先获得国王名字
                    m_KingsName[i].text = StringUtility.UTF8BytesToString(ref kCSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.BidInfo[i].Name);

                    //根据人物类型取国王头像
                    Sprite sprPortrait = ActorUtility.GetPortrait(kCSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.BidInfo[i].CharacterType);
                    if (null != sprPortrait)
                    {
                        // The parent of the image is toggled, not the Image itself, so the head
                        // frame hides along with the picture.
                        m_kingHeadIcons[i].transform.parent.gameObject.SetActive(true);
                        m_kingHeadIcons[i].sprite = sprPortrait;
                    }
                    else
                    {
                        m_kingHeadIcons[i].transform.parent.gameObject.SetActive(false);
                    }

                    //获取每个国家竞拍价格
                    //得到排名顺序国家来获得角色自己的国家  之后把角色的国家的竞拍价格填上去
                    if (iHeroCountryID == kCSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.BidInfo[i].CountryID)
                    {
                        // Own country with a bid. Bid is in base units, so 1,500,000 / 10000 gives
                        // 150 ding. A king sees 150錠 in the row and in m_MyAuctionPrice. Other
                        // players see only 已競價, with an empty own-price label.
                        if (kCSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.BidInfo[i].Bid > 0)
                        {
                            //根据万  转成整
                            int iBidPrice = kCSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.BidInfo[i].Bid / irate;

                            //如果这个国家被竞价了 显示我的竞拍价是多少 不显示预计出价
                            if (m_bisKing)
                            {
                                m_AuctionPriceDesc[i].text = iBidPrice + "錠";
                                //赋值 填充 我的竞拍价
                                m_MyAuctionPrice.text = iBidPrice + "錠";
                            }
                            else
                            {
                                //赋值 填充 我的竞拍价
                                m_MyAuctionPrice.text = string.Empty;
                                //玩家看自己的国家已经有了报价
                                m_AuctionPriceDesc[i].text = "已競價";
                            }

                            //记录当前竞拍的国王价格
                            iCurBIDPrice = iBidPrice;
                            // iCurBIDPrice becomes the lower bound for later edits and bids. The
                            // input is prefilled only when the bid is at least 100; a bid of 50
                            // keeps the 100 that InitUI wrote before this ran.
                            if (iBidPrice >= iDefaultPrice)
                            {
                                m_Input.text = iBidPrice.ToString();
                            }

                            m_AuctionPriceDesc[i].color = bld_LabelColor[1];
                        }
                        else
                        {
                            //赋值 填充 我的竞拍价
                            m_AuctionPriceDesc[i].text = "未競價";
                            m_MyAuctionPrice.text = "未競價";

                            // No own bid: both labels read 未競價 and the input goes back to the 100
                            // floor.
                            m_Input.text = iDefaultPrice.ToString();
                            m_AuctionPriceDesc[i].color = bld_LabelColor[0];
                        }

                        //显示本国的标记图片
                        GameObject goFinishImage = GetbrothersNodeByName(m_AuctionPriceDesc[i].gameObject, "FinishImage");
                        // The FinishImage sibling marks the hero's own row. This code only
                        // switches it on.
                        if (null != goFinishImage)
                        {
                            goFinishImage.SetActive(true);
                        }

                    }
                    else
                    {
                        // Other countries reveal only whether they have bid, never the amount.
                        if (kCSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.BidInfo[i].Bid > 0)
                        {
                            m_AuctionPriceDesc[i].text = "已競價";

                            m_AuctionPriceDesc[i].color = bld_LabelColor[1];
                        }
                        else
                        {
                            m_AuctionPriceDesc[i].text = "未競價";

                            m_AuctionPriceDesc[i].color = bld_LabelColor[0];
                        }
                    }

                    //没有角色的国家 隐藏图标
                    if (0 == kCSResNanmanInfo.NanmanInfo.NanmanInfoKingBid.BidInfo[i].RoleID)
                    {
                        // A row whose RoleID is 0 hides its ActIcon sibling. Nothing in this class
                        // shows it again for a later nonzero RoleID.
                        GameObject goActIcon = GetbrothersNodeByName(m_AuctionPriceDesc[i].gameObject, "ActIcon");
                        if (null != goActIcon)
                        {
                            goActIcon.SetActive(false);
                        }
                    }

                }
            }

            //当前国王竞拍倒计时
            if (null == kSavageAssaultSys)
            {
                return;
            }
            String strRemainInfo_KingBid = null;
            int iRemainTime = 0;
            // GetRemainTime returns the display string and writes the seconds through ref. Those
            // seconds reseed the timer before StartTimer, so each redraw resyncs the countdown to
            // the server.
            strRemainInfo_KingBid = kSavageAssaultSys.GetRemainTime(ref iRemainTime);

            //2. 启动timer 开始倒计时
            if (null != m_SavageAssaultTimer)
            {
                //2.1 每次要启动先赋值一下服务器的剩余时间
                m_SavageAssaultTimer.m_LeftSecond = iRemainTime;
                m_SavageAssaultTimer.StartTimer();
            }

            m_AuctionRemainTime.text = strRemainInfo_KingBid;

            //部分显示
            if (m_bisKing)
            {
                // The treasury display is shown only to a king here.
                go_CountrySilver.SetActive(true);
            }
            else
            {
                go_CountrySilver.SetActive(false);
            }



        }
    }



    /// <summary>
    /// 根据当前活动阶段 来显示相应信息
    /// </summary>
    /// <param name="state"></param>
    void SetSignUpPeopleNumber(net.EnmNanmanStat uiState)
    {
        // Returns before touching any widget if the event system is missing. In the bid stage
        // neither branch below applies, so nothing changes.
        ISavageAssaultSys kSavageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
        if (null == kSavageAssaultSys)
        {
            return;
        }

        if (uiState == net.EnmNanmanStat.ENM_NANMAN_STAT_SIGN_UP || uiState == net.EnmNanmanStat.ENM_NANMAN_STAT_PRE_FIGHT)
        {
            //剩余报名时间/剩余准备时间
            String strRemainInfo_KingBid = null;
            int iRemainTime = 0;
            // Same call as in the bid stage: the display string comes back as the return value,
            // and the seconds come back through ref.
            strRemainInfo_KingBid = kSavageAssaultSys.GetRemainTime(ref iRemainTime);

            //显示剩余时间
            //启动timer 开始倒计时
            if (null != m_SignUpAndPreFightTimer)
            {
                //2.1 每次要启动先赋值一下服务器的剩余时间
                m_SignUpAndPreFightTimer.m_LeftSecond = iRemainTime;
                m_SignUpAndPreFightTimer.StartTimer();


                //报名/战前准备---左下角文字
                GameObject goLabel = GetChildNodeByName(m_SignUpAndPreFightTimer.gameObject, "lb");
                // Writes the phase caption on the lb child of the shared timer. In sign-up the
                // king check further down writes it again, and that later write is the one that
                // stays.
                if (null != goLabel)
                {
                    if (uiState == net.EnmNanmanStat.ENM_NANMAN_STAT_SIGN_UP)
                    {
                        goLabel.GetComponent<Text>().text = "剩餘選服時間";
                    }
                    else
                    {
                        goLabel.GetComponent<Text>().text = "剩餘戰前準備時間";
                    }
                }
            }

            //记录领导国阵营
            int iCountryName = -1;

            //获取南蛮入侵信息
            //显示国家 报名区服相关的所有信息
            net.CSResNanmanInfo kCSResNanmanInfo = kSavageAssaultSys.GetNanmanInfo();
            // Sign-up branch. It returns early when the sign-up info is missing, after the timer
            // has already been restarted above.
            if (uiState == net.EnmNanmanStat.ENM_NANMAN_STAT_SIGN_UP)
            {
                if (null == kCSResNanmanInfo || null == kCSResNanmanInfo.NanmanInfo.NanmanInfoSignUp)
                {
                    return;
                }
                else
                {
                    net.NanmanInfoSignUp kTmpNanmanInfoSignUp = kCSResNanmanInfo.NanmanInfo.NanmanInfoSignUp;

                    //选服之后 按钮变灰 不能押注
                    if (kTmpNanmanInfoSignUp.PlayerSelectType == (byte)net.EnmNanmanSelectedType.ENM_NANMAN_SELECTED_TYPE_FIGHT)
                    {
                        // A player whose PlayerSelectType is already FIGHT has SignUpWarBtn passed
                        // to UI_Utl.SetButtonGrey. The sign-up success reply does the same.
                        GameObject go_choose = GetChildNodeByName(go_SignUpPage_people, "SignUpWarBtn");
                        if (go_choose != null)
                        {
                            UI_Utl.SetButtonGrey(go_choose, true);
                        }
                    }

                    // A positive DestWorldID shows the target server's name and hides the
                    // remaining-time label. While it is 0, the label is shown and
                    // m_ChooseZone_DestZone keeps whatever text it had.
                    if (kTmpNanmanInfoSignUp.DestWorldID > 0)
                    {
                        //当前国家入侵服务器
                        m_ChooseZone_DestZone.text = GetSerVerNameByWorldID((int)kTmpNanmanInfoSignUp.DestWorldID);
                        m_label_remaintimeforsignup.gameObject.SetActive(false);
                    }
                    else
                    {
                        m_label_remaintimeforsignup.gameObject.SetActive(true);
                    }

                    // A SrcWorldID of 0 shows the fixed text 嚴陣以待 instead of a server name.
                    if (kTmpNanmanInfoSignUp.SrcWorldID > 0)
                    {
                        //我国入侵目标
                        m_ChooseZone_ruqinZone.text = GetSerVerNameByWorldID((int)kTmpNanmanInfoSignUp.SrcWorldID);
                    }
                    else
                    {
                        m_ChooseZone_ruqinZone.text = "嚴陣以待";
                    }

                    //领导国国王
                    m_ChooseZone_kingname.text = StringUtility.UTF8BytesToString(ref kTmpNanmanInfoSignUp.LeaderKing);

                    //领导国国王头像
                    Sprite sprPortrait = ActorUtility.GetPortrait(kTmpNanmanInfoSignUp.LeaderCharacterType);
                    // The portrait is replaced only when one is found, otherwise the old sprite
                    // stays. Just below, LeaderCountry is used 1-based with no range check: 3
                    // picks strCountryFlag[2], so it must be between 1 and the flag array length.
                    if (null != sprPortrait)
                    {
                        m_ChooseZone_LeadkingIcon.sprite = sprPortrait;
                    }

                    //领导国阵营名字
                    m_ChooseZone_LeadCountryFlag.sprite = strCountryFlag[kTmpNanmanInfoSignUp.LeaderCountry - 1];

                    //各个国家当前入侵目标服的人数
                    int iLen = kTmpNanmanInfoSignUp.SignUpInfo.Length;
                    for (int i = 0; i < iLen; i++)
                    {
                        m_ChooseZone_CountrysSignUpNumbers[i].text = kTmpNanmanInfoSignUp.SignUpInfo[i].Num + "/" + kTmpNanmanInfoSignUp.SignUpInfo[i].MaxNum;
                    }

                    //显示当前领导国的阵营 领导国 这里是中文的翻译
                    int iCurLeaderCountryIdx = -1;
                    //排名第一的国家是 领导国
                    iCurLeaderCountryIdx = kTmpNanmanInfoSignUp.LeaderCountry - 1;
                    // Unlike the flag lookup above, this tag is range-checked. A LeaderCountry of
                    // 0 gives index -1 and is skipped.
                    if (iCurLeaderCountryIdx >= 0 && m_ChooseZone_LeaderCountryDesc.Length > iCurLeaderCountryIdx)
                    {
                        m_ChooseZone_LeaderCountryDesc[iCurLeaderCountryIdx].text = "  (領導國)";
                    }

                    // iCountryName keeps the leader's country number. Below it is compared with
                    // iHeroCountryID to decide whether the hero is the leading king.
                    iCountryName = kTmpNanmanInfoSignUp.LeaderCountry;

                    //报名费
                    if (kTmpNanmanInfoSignUp.SignUpCost > 0 && null != txt_SignUpCost)
                    {
                        // The fee is formatted by TextUtility.GetSilverStr from the server's
                        // SignUpCost.
                        txt_SignUpCost.text = TextUtility.GetSilverStr((int)kTmpNanmanInfoSignUp.SignUpCost);
                    }

                }

            }
            else
            {
                // Pre-fight branch. The remaining-time label is hidden before the null check, so
                // it stays hidden even when the pre-fight info is missing.
                m_label_remaintimeforsignup.gameObject.SetActive(false);

                if (null == kCSResNanmanInfo || null == kCSResNanmanInfo.NanmanInfo.NanmanInfoPreFight)
                {
                    return;
                }

                net.NanmanInfoPreFight kTmpNanmanInfoPreFight = kCSResNanmanInfo.NanmanInfo.NanmanInfoPreFight;
                // A DestWorldID of 0 here puts a fixed text into the label instead of a server
                // name.
                if (kTmpNanmanInfoPreFight.DestWorldID > 0)
                {
                    //当前国家入侵服务器
                    m_ChooseZone_DestZone.text = GetSerVerNameByWorldID((int)kTmpNanmanInfoPreFight.DestWorldID);
                }
                else
                {
                    m_ChooseZone_DestZone.text = "服務器戰前階段下發的入侵目標錯誤0";
                }

                #region 显示角色报名的结果

                // PlayerSelectType arrives as a byte and is cast to the enum. NO, FIGHT and RAND
                // map to the three text IDs declared at the top, and any other value shows 未報名.
                net.EnmNanmanSelectedType iCharSignupResultType = (net.EnmNanmanSelectedType)kTmpNanmanInfoPreFight.PlayerSelectType;
                switch (iCharSignupResultType)
                {
                    //1. 未报名或者没有报上
                    case net.EnmNanmanSelectedType.ENM_NANMAN_SELECTED_TYPE_NO:   //中文翻译是 侵略失败
                        lb_SignUpResult.text = GameTextManager.Instance.GetGameText((ENMGameTextID)m_SignUpResultFail);
                        break;
                    //2.1 选服报名显示 侵略成功
                    case net.EnmNanmanSelectedType.ENM_NANMAN_SELECTED_TYPE_FIGHT:
                        lb_SignUpResult.text = GameTextManager.Instance.GetGameText((ENMGameTextID)m_SignUpResultSucc1);
                        break;
                    //2.2 系统随机模式
                    case net.EnmNanmanSelectedType.ENM_NANMAN_SELECTED_TYPE_RAND:
                        lb_SignUpResult.text = GameTextManager.Instance.GetGameText((ENMGameTextID)m_SignUpResultSucc2);
                        break;
                    default:
                        lb_SignUpResult.text = "未報名";
                        break;
                }

                #endregion

                // 显示最终的报名区服

                // 如果为 0 显示严阵以待
                if (kTmpNanmanInfoPreFight.SrcWorldID > 0)
                {
                    //我国入侵目标
                    m_ChooseZone_ruqinZone.text = GetSerVerNameByWorldID((int)kTmpNanmanInfoPreFight.SrcWorldID);
                }
                else
                {
                    m_ChooseZone_ruqinZone.text = "嚴陣以待";
                }  

                //领导国国王
                m_ChooseZone_kingname.text = StringUtility.UTF8BytesToString(ref kTmpNanmanInfoPreFight.LeaderKing);

                //领导国国王头像
                Sprite sprPortrait = ActorUtility.GetPortrait(kTmpNanmanInfoPreFight.LeaderCharacterType);
                if (null != sprPortrait)
                {
                    m_ChooseZone_LeadkingIcon.sprite = sprPortrait;
                }

                //领导国阵营名字
                m_ChooseZone_LeadCountryFlag.sprite = strCountryFlag[kTmpNanmanInfoPreFight.LeaderCountry - 1];

                //各个国家当前入侵目标服的人数
                int iLen = kTmpNanmanInfoPreFight.SignUpInfo.Length;
                // Same layout as the sign-up branch. The leader flag lookup just above follows the
                // same 1-based rule and range requirement.
                for (int i = 0; i < iLen; i++)
                {
                    m_ChooseZone_CountrysSignUpNumbers[i].text = kTmpNanmanInfoPreFight.SignUpInfo[i].Num + "/" + kTmpNanmanInfoPreFight.SignUpInfo[i].MaxNum;
                }

                //显示当前领导国的阵营 领导国 这里是中文的翻译
                int iCurLeaderCountryIdx = -1;
                //排名第一的国家是 领导国
                iCurLeaderCountryIdx = kTmpNanmanInfoPreFight.LeaderCountry - 1;
                if (iCurLeaderCountryIdx >= 0 && m_ChooseZone_LeaderCountryDesc.Length > iCurLeaderCountryIdx)
                {
                    m_ChooseZone_LeaderCountryDesc[iCurLeaderCountryIdx].text = "  (領導國)";
                }

                iCountryName = kTmpNanmanInfoPreFight.LeaderCountry;

            }

            //部分之间的显示
            GameObject kSignUpAndPreFightTimerNode = null == m_SignUpAndPreFightTimer ? null : m_SignUpAndPreFightTimer.gameObject;
            GameObject kTimerLabelNode = (null == kSignUpAndPreFightTimerNode) ? null : GetChildNodeByName(kSignUpAndPreFightTimerNode, "lb");
            if (uiState == net.EnmNanmanStat.ENM_NANMAN_STAT_SIGN_UP)
            {
                // Only a king whose country is the current leader gets the choose-server and
                // convene buttons and the king root. Every other hero, including a king of a
                // country that is not leading, gets the people root, overriding SetPageByState's
                // choice.
                if (m_bisKing && iCountryName == iHeroCountryID)
                {
                    //国王 显示 选服 召集令
                    m_ChooseZone_chooseBtn.SetActive(true);
                    m_goZhaoJiBtn.SetActive(true);
                    go_SignUpPage_king.SetActive(true);
                    go_SignUpPage_people.SetActive(false);

                    //显示剩余选服时间
                    if (null != kTimerLabelNode)
                    {
                        kTimerLabelNode.GetComponent<Text>().text = "剩餘選服時間";
                    }

                    // Clears any result text and shows the leading king's stage text. This is the
                    // only sign-up case that turns the treasury display on.
                    lb_SignUpResult.text = string.Empty;
                    lb_CurStageDesc.text = GameTextManager.Instance.GetGameText((ENMGameTextID)200148);

                    go_CountrySilver.SetActive(true);

                }
                else
                {
                    //玩家显示 报名 显示剩余报名时间
                    go_SignUpPage_king.SetActive(false);
                    go_SignUpPage_people.SetActive(true);

                    //玩家界面 召集令 选服报名过期显示
                    m_goZhaoJiBtn.SetActive(false);
                    m_ChooseZone_chooseBtn.SetActive(false);

                    //显示剩余报名时间
                    if (null != kTimerLabelNode)
                    {
                        kTimerLabelNode.GetComponent<Text>().text = "剩餘報名時間";
                    }

                    lb_CurStageDesc.text = GameTextManager.Instance.GetGameText((ENMGameTextID)200149);
                }


            }
            else if (uiState == net.EnmNanmanStat.ENM_NANMAN_STAT_PRE_FIGHT)
            {
                //如果我是国王  并且是领导国 不显示报名结果
                if (m_bisKing && iCountryName == iHeroCountryID)
                {
                    // This runs after the result switch, so the leading king's result text set
                    // there is blanked.
                    lb_SignUpResult.text = string.Empty;
                }

                //选服页面都不显示 只显示一个 击缴完毕
                //玩家跟国王 选服页面都不显示了
                m_ChooseZone_chooseBtn.SetActive(false);
                // In pre-fight the choose button is hidden for everyone, the sign-up time label is
                // emptied, and m_ChooseZone_JiJieWanBi is shown.
                m_label_remaintimeforsignup.text = string.Empty;
                m_ChooseZone_JiJieWanBi.gameObject.SetActive(true);

                //显示剩余战前准备时间
                if (null != kTimerLabelNode)
                {
                    kTimerLabelNode.GetComponent<Text>().text = "剩餘戰前準備時間";
                }


                lb_CurStageDesc.text = GameTextManager.Instance.GetGameText((ENMGameTextID)200150);
            }
        }
        else if (uiState == net.EnmNanmanStat.ENM_NANMAN_STAT_STOP)
        {
            //流空中  显示领导国
            net.CSResNanmanInfo kCSResNanmanInfo = kSavageAssaultSys.GetNanmanInfo();
            // STOP branch: fills the lunkong page from NanmanInfoStop, and does nothing when that
            // part of the info is missing.
            if (null != kCSResNanmanInfo && null != kCSResNanmanInfo.NanmanInfo.NanmanInfoStop)
            {
                net.NanmanInfoStop kTmpNanmanInfoStop = kCSResNanmanInfo.NanmanInfo.NanmanInfoStop;

                //领导国国王
                m_lunkong_kingname.text = string.Empty;
                string strKingName = StringUtility.UTF8BytesToString(ref kTmpNanmanInfoStop.LeaderKing);
                // The label was cleared first, so a null name leaves it empty rather than showing
                // stale text.
                if (null != strKingName)
                {
                    m_lunkong_kingname.text = strKingName;
                }

                //领导国国王头像
                Sprite sprPortrait = ActorUtility.GetPortrait(kTmpNanmanInfoStop.LeaderCharacterType);
                // The portrait is kept when none is found. The flag on the next lines uses the
                // same 1-based LeaderCountry index, and UI_Utl.SetButtonGrey is applied to the
                // whole sign-up page.
                if (null != sprPortrait)
                {
                    m_lunkong_LeadkingIcon.sprite = sprPortrait;
                }

                //领导国阵营名字
                m_lunkong_LeadCountryFlag.sprite = strCountryFlag[kTmpNanmanInfoStop.LeaderCountry - 1];

                //屏蔽流空的选服功能
                UI_Utl.SetButtonGrey(go_SignUpPage, true);
                //选服文字描述 流空
                IGameTextManager kGameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
                // Here the stage text comes from the IGameTextManager service behind a null guard,
                // while the other stages use GameTextManager.Instance.
                if (kGameTextManager != null && lb_CurStageDesc != null)
                {
                    string strTmp = kGameTextManager.GetGameText((ENMGameTextID)200193);
                    lb_CurStageDesc.text = strTmp;
                }

            }

        }
    }

    /// <summary>
    /// UI初始化
    /// </summary>
    void InitUI()
    {
        //银币部分 默认没有  显示的时候不在设置
        go_CountrySilver.SetActive(false);

        //关闭所有阶段的页面
        go_AuctionPage.SetActive(false);
        go_SignUpPage.SetActive(false);
        go_BeforeWarPage.SetActive(false);


        // Without the event system only the hiding above happens, so the panel stays blank.
        // Otherwise the treasury is read once and converted to ding, and the bid input is reset to
        // 100. SetPageByState then rebuilds everything for CurNanmanStat, using the king flag set
        // in Start.
        if (null != kSavageAssaultSys)
        {
            string strycErr = null;
            iCountrySilver = kSavageAssaultSys.GetCountrySilver(ref strycErr);
            // For example, 2,500,000 becomes 250 ding, the headroom OnClickAdd allows above
            // iCurBIDPrice. It is refreshed only when InitUI runs again.
            iCountrySilverDing = iCountrySilver / irate;

            m_Input.text = iDefaultPrice.ToString();

            net.EnmNanmanStat uiState = kSavageAssaultSys.CurNanmanStat;
            SetPageByState(uiState, m_bisKing);
        }
    }

    /// <summary>
    /// SignUpSavageAssaultWarUI对象
    /// </summary>
    public static SignUpSavageAssaultWarUI Instance
    {
        get
        {
            // Returns null while the panel is not loaded or UISys is missing, so callers must
            // check the result.
            IUISys kUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (kUISys != null)
            {
                GameObject objUI = kUISys.GetUI(UIID.UIID_KINGSIGNUPSAVAGEASSAULTWAR);
                if (objUI != null)
                {
                    return objUI.GetComponent<SignUpSavageAssaultWarUI>();
                }
            }

            return null;
        }
    }

    /// <summary>
    /// OnRecvNanManEventHandler
    /// </summary>
    /// <param name="kERecvSAInfoType"></param>
    /// <param name="ipara1"></param>
    void OnRecvNanManEventHandler(ERecvSAInfoType kERecvSAInfoType, int ipara1, int para2)
    {
        // ipara1 carries a result code. For sign-up, bid and target choice, 0 means success; any
        // other value is cast to ENMGameTextID and shown as the message.
        IGameTextManager kGameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
        if (kGameTextManager == null)
        {
            return;
        }

        //确保界面打开
        GameObject kSASUI = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_KINGSIGNUPSAVAGEASSAULTWAR);
        // Events are dropped unless UISys reports this panel as loaded.
        if (null == kSASUI)
        {
            return;
        }

        //根据不同的协议来刷新UI， 其他玩家操作的 服务器会发包  本地玩家会通过收到包来刷新ui显示
        switch (kERecvSAInfoType)
        {
            // A lunkong event rebuilds the whole panel through InitUI. EM_SA_INFO is received but
            // changes nothing here.
            case ERecvSAInfoType.EM_SA_LUNKONG:
                InitUI();
                break;
            case ERecvSAInfoType.EM_SA_INFO:
                break;

            //1. 玩家报名入侵
            case ERecvSAInfoType.EM_SA_SIGNUPWAR:
                // Success shows the confirmation, rebuilds the panel, then greys SignUpWarBtn
                // directly, whatever the cached PlayerSelectType says. A failure code is shown as
                // its text and the page is left as is.
                if (0 == ipara1)
                {
                    kGameTextManager.ShowGameText((ENMGameTextID)200158);

                    //主要是玩家选择区服那个界面 一定记得要刷新
                    InitUI();

                    //成功后按钮变灰
                    GameObject goTmp = GetChildNodeByName(go_SignUpPage_people, "SignUpWarBtn");
                    if (null != goTmp)
                    {
                        UI_Utl.SetButtonGrey(goTmp, true);
                    }
                }
                else
                {
                    kGameTextManager.ShowGameText((ENMGameTextID)ipara1);
                }
                break;
            //2. 国王召集令 时的操作
            case ERecvSAInfoType.EM_SA_KINGCONVENE:
                // The convene reply has no result-code check. It always shows the same text and
                // posts text 200136 to world chat through SendToworldChat.
                kGameTextManager.ShowGameText((ENMGameTextID)200170);

                //召集令后自动世界发聊天
                SendToworldChat(200136);

                break;

            //3. 国王竞拍国王位置
            case ERecvSAInfoType.EM_SA_KINGBID:
                // Bid success reruns InitUI, which re-reads the treasury and the own bid, so
                // iCountrySilverDing and iCurBIDPrice follow the new state. The title money widget
                // then refreshes as well.
                if (0 == ipara1)
                {
                    kGameTextManager.ShowGameText((ENMGameTextID)200174);

                    //竞拍成功后 页面需要刷新
                    InitUI();

                    if (null != m_YlMoneyItemOnTitle)
                    {
                        m_YlMoneyItemOnTitle.UpdateUI();
                    }

                }
                else
                {
                    kGameTextManager.ShowGameText((ENMGameTextID)ipara1);
                }

                break;

            case ERecvSAInfoType.EM_SA_KINGCHOOSETARGET:
                if (0 == ipara1)
                {
                    //显示选择的服务器
                    int serverID = para2;
                    // On success para2 holds the chosen world ID. Only positive IDs become a name,
                    // and otherwise the label keeps its text.
                    if (0 < serverID)
                    {
                        string serverName = GetSerVerNameByWorldID(serverID);
                        m_ChooseZone_DestZone.text = serverName;
                    }
                }
                else
                {
                    kGameTextManager.ShowGameText((ENMGameTextID)ipara1);
                }
                break;
            case ERecvSAInfoType.EM_SA_KINGNOTIFYKINGCOMMAND:
                // Always shows ipara1 as a text ID, with no success check.
                kGameTextManager.ShowGameText((ENMGameTextID)ipara1);
                break;
        }

    }

    /// <summary>
    /// 把服务器返回的ID变成服务器名字返回
    /// </summary>
    /// <param name="uiWorldID"></param>
    /// <returns></returns>
    string GetSerVerNameByWorldID(int uiWorldID)
    {
        // Returns an empty string when the event system is missing, so the target labels are
        // blanked rather than left with old names.
        string strName = string.Empty;

        ISavageAssaultSys kSavageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
        if (null != kSavageAssaultSys)
        {
            strName = kSavageAssaultSys.GetSerVerNameByWorldID(uiWorldID);
        }

        return strName;
    }

    /// <summary>
    /// 世界聊天发文本
    /// </summary>
    void SendToworldChat(int iTextID)
    {

        // The text is fetched through the out overload of GetGameText and sent on the world
        // channel. The other OnSendSpeak arguments are passed as 0 and an empty string.
        EnmChatChannelType enmChatType = EnmChatChannelType.eChatChannelType_World;

        string strTmpChat = null;
        ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText((ENMGameTextID)iTextID, out strTmpChat);

        ((IChatSys)GameKernel.Get(EServiceType.ChatSys)).OnSendSpeak((uint)enmChatType, 0, string.Empty, strTmpChat, 0);
    }



    /// <summary>
    /// 结束Timer事件处理函数
    /// </summary>
    void SignUpAndPreFightTimerEnd()
    {
        //计时器时间到重新向服务器申请南蛮信息
        AgainReqCurNanManInfo();
    }

    /// <summary>
    /// 结束Timer事件处理函数
    /// </summary>
    void SavageAssaultTimerEnd()
    {
        // Both timer end handlers do the same thing: ask the server for the current event info
        // again.
        AgainReqCurNanManInfo();
    }


    /// <summary>
    /// 重新申请服务器南蛮信息
    /// </summary>
    void AgainReqCurNanManInfo()
    {
        //计时器时间到重新向服务器申请南蛮信息
        if (null != kSavageAssaultSys)
        {
            // Does nothing if Awake did not find the event system.
            kSavageAssaultSys.ReqNanManInfo();
        }
    }

    ///////////////////////////////////////////////////////////////////////
    //UI事件
    ///////////////////////////////////////////////////////////////////////
    void Awake()
    {
        //先获得当前系统类
        kSavageAssaultSys = GameKernel.Get<SavageAssaultSys>(EServiceType.SavageAssault);
        // Registered in Awake, which Unity runs before Start, so replies are caught even before
        // the first InitUI. The lookup asks for the concrete SavageAssaultSys type, while the
        // field holds the interface.
        if (kSavageAssaultSys != null)
        {
            //1. 收到南蛮入侵事件注册
            kSavageAssaultSys.RecvNanManEventCallback.RegisterHandler(OnRecvNanManEventHandler);
        }

    }

    // Use this for initialization
    void Start()
    {
        //南蛮阶段倒计时结束协议
        if (null != m_SignUpAndPreFightTimer)
        {
            // Timer end handlers are attached here and detached in OnDestroy.
            m_SignUpAndPreFightTimer._EndtimerEventHandler += SignUpAndPreFightTimerEnd;
        }
        if (null != m_SavageAssaultTimer)
        {
            m_SavageAssaultTimer._EndtimerEventHandler += SavageAssaultTimerEnd;
        }


        //银币 加载的时候给一个默认值
        _RefreshCountrySilver();

        //角色自己的国家
        iHeroCountryID = ActorUtility.GetHeroCountryID();

        //加载的时候判断角色是不是国王
        SceneActor kSceneActor = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        // Without a hero actor the method returns before the king check and InitUI, leaving the
        // page as it was authored.
        if (null == kSceneActor)
        {
            return;
        }

        ICountrySys kCountrySys = GameKernel.Get(EServiceType.CountrySys) as ICountrySys;
        // m_bisKing has to be decided before InitUI, because SetPageByState, the bid rows and the
        // sign-up king check all read it.
        if (kCountrySys.IsKing(null))
        {
            m_bisKing = true;
        }

        InitUI();
    }

    /// <summary>
    /// 销毁
    /// </summary>
    void OnDestroy()
    {
        //1. 收到南蛮入侵事件注册
        if (kSavageAssaultSys != null)
        {
            // Mirrors the registration in Awake, so the event system stops calling into a
            // destroyed component.
            kSavageAssaultSys.RecvNanManEventCallback.UnregisterHandler(OnRecvNanManEventHandler);
        }

        txt_SignUpCost = null;

        m_YlMoneyItemOnTitle = null;

        //流空页面国王的名字
        m_lunkong_kingname = null;
        //流空页面的国王头像
        m_lunkong_LeadkingIcon = null;
        //流空页面国家的旗帜
        m_lunkong_LeadCountryFlag = null;
        //流空显示
        go_lunkong = null;

        //南蛮阶段倒计时结束协议置空
        if (null != m_SignUpAndPreFightTimer)
        {
            // Detaching has to happen before m_SignUpAndPreFightTimer and m_SavageAssaultTimer are
            // set to null further down. After that, the handlers could no longer be removed from
            // the timers.
            m_SignUpAndPreFightTimer._EndtimerEventHandler -= SignUpAndPreFightTimerEnd;
        }
        if (null != m_SavageAssaultTimer)
        {
            m_SavageAssaultTimer._EndtimerEventHandler -= SavageAssaultTimerEnd;
        }


        go_CountrySilver = null;                        //国家银币

        lb_CurStageDesc = null;                         //当前南蛮入侵的说明
        lb_SignUpResult = null;                         //报名的结果
        m_goZhaoJiBtn = null;                           //召集令
        strCountryFlag = null;                          //国旗
        m_SignUpAndPreFightTimer = null;                //报名剩余时间 & 战斗准备剩余时间 公用一个
        m_SavageAssaultTimer = null;                    //入侵剩余时间-timer

        go_AuctionPage = null;              //国王竞拍的界面
        go_AuctionPage_king = null;         //国王竞拍的界面的根节点 国王
        go_AuctionPage_people = null;       //国王竞拍的界面的根节点 非国王

        go_SignUpPage = null;                //报名的界面
        go_SignUpPage_king = null;           //报名的界面的根节点   国王
        go_SignUpPage_people = null;         //报名的界面的根节点   非国王

        go_BeforeWarPage = null;                //战斗准备的界面
        go_BeforeWarPage_king = null;           //战斗准备的界面的根节点   国王
        go_BeforeWarPage_people = null;         //战斗准备的界面的根节点   非国王

        //当前南蛮阶段
        m_WarStateDesc = null;  //按阶段：竞拍国王 选择国王 战斗准备

        //竞拍国王页面
        m_KingsName = null;     //各国国王的名字
        m_kingHeadIcons = null; //各国国王的头像
        m_AuctionPriceDesc = null; //各国国王的竞拍价格信息
        m_MyAuctionPrice = null;   //我的竞拍价
        m_AuctionPriceInput = null; //出价输入

        m_AuctionRemainTime = null;//入侵剩余时间

        //设置国王和玩家是否能看到的信息的标记  
        m_bisKing = false;

        //选择区服页面
        m_ChooseZone_ruqinZone = null;//我国入侵目标
        m_ChooseZone_kingname = null; //当前国家的领导国王
        m_ChooseZone_IsLeader = null; //是不是领导者
        m_ChooseZone_DestZone = null; //当前国家入侵服务器
        m_ChooseZone_CountrysSignUpNumbers = null; //各个国家当前入侵目标服的人数
        m_ChooseZone_JiJieWanBi = null;
        m_ChooseZone_CountrysSignUpNumbers = null; //各个国家当前入侵目标服的人数
        m_ChooseZone_LeaderCountryDesc = null; //领导国阵营描述 领导国
        m_ChooseZone_JiJieWanBi = null; //获胜
        m_ChooseZone_LeadkingIcon = null; //领导国国王头像
        m_ChooseZone_LeadCountryFlag = null; //领导国阵营名字 中文
        m_ChooseZone_RemainTime = null; //一天多少点
        m_ChooseZone_chooseBtn = null; //选择按钮

        //报名阶段--玩家看到的报名阶段
        //剩余时间(剩余报名/战前剩余准备)
        m_label_remaintimeforsignup = null;

        m_Input = null;
    }


    ///////////////////////////////////////////////////
    //公共UI事件
    ////////////////////////////////////////////////////

    /// <summary>
    /// 关闭界面
    /// </summary>
    public void CloseUI()
    {
        IUISys kUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (kUISys != null)
        {
            // Closing goes through UISys by panel ID; the second argument is passed as false.
            kUISys.DestroyUI(UIID.UIID_KINGSIGNUPSAVAGEASSAULTWAR, false);
        }
    }

    /// <summary>
    /// 添加那些  那些按钮的点击
    /// </summary>
    public void OnClickAdd()
    {

        // int.Parse throws on empty or non-numeric text. Each press adds 10 ding, and the new
        // value is kept only while its rise above the current own bid fits the treasury. With
        // iCurBIDPrice 120 and 30 ding available, 130 becomes 140 (20 ≤ 30), while 150 to 160 is
        // refused (40 > 30).
        int iCurPrice = int.Parse(m_Input.text);
        iCurPrice += istep;

        if ((iCurPrice - iCurBIDPrice) <= iCountrySilverDing)
        {
            m_Input.text = iCurPrice.ToString();
        }
        else
        {
            IGameTextManager kGameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (kGameTextManager == null)
            {
                return;
            }
            // When refused, only the message appears and the input keeps its old value.
            kGameTextManager.ShowGameText("國庫資金不足");
        }

    }

    public void OnClickSubstact()
    {
        // Steps down by 10, then clamps twice: never below the current own bid and never below
        // 100. Input 150 with iCurBIDPrice 145 gives 140, which is raised to 145. Input 105 with
        // no bid gives 95, which is raised to 100.
        int iCurPrice = int.Parse(m_Input.text);
        // Values of 10 or less become 10 instead of going negative. The 100 floor below then lifts
        // them anyway.
        if (iCurPrice <= istep)
        {
            iCurPrice = istep;
        }
        else
        {
            iCurPrice -= istep;
        }

        if (iCurPrice < iCurBIDPrice)
        {
            iCurPrice = iCurBIDPrice;
        }

        //两个价格 玩家竞价的时候不小于100 但是国王这里相当于国王的预计出价了
        //所以为 默认值
        if (iCurPrice < iDefaultPrice)
        {
            iCurPrice = iDefaultPrice;
        }

        m_Input.text = iCurPrice.ToString();

    }

    public void OnValueChaned(string val)
    {
        int decNumber = 0;
        bool result = int.TryParse(val, out decNumber);

        // Only warns. A parsed value below 100 shows the message but the text stays as typed, and
        // unparsable text passes without a message.
        if (result && decNumber < iDefaultPrice)
        {
            IGameTextManager kGameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (kGameTextManager == null)
            {
                return;
            }
            kGameTextManager.ShowGameText("不能小於底價100錠");
            return;
        }
    }


    /// <summary>
    /// 国王出价
    /// </summary>
    public void OnKingBIDPriceBtn()
    {
        IGameTextManager kGameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
        if (kGameTextManager == null)
        {
            return;
        }

        ISavageAssaultSys kSavageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
        if (null == kSavageAssaultSys)
        {
            return;
        }

        // Parsed again here, so the same int.Parse rule holds. Anything under 100 is refused
        // before any request is made.
        int iCurPrice = int.Parse(m_Input.text);
        if (iCurPrice < iDefaultPrice)
        {
            kGameTextManager.ShowGameText("不能小於底價100錠");
            return;
        }

        string strycErr = null;
        int iCountrySilver = kSavageAssaultSys.GetCountrySilver(ref strycErr);
        iCountrySilver = iCountrySilver / irate;

        // A bid must exceed the current own bid. With iCurBIDPrice 150, entering 150 shows text
        // 200188 and sends nothing, while 160 sends ReqNanManWarKingBid(160), with the price given
        // in ding.
        if (iCurBIDPrice >= iCurPrice && iCurPrice > 0)
        {
            kGameTextManager.ShowGameText((ENMGameTextID)200188);
        }
        else
        {
            if (iCurPrice > 0)
            {
                kSavageAssaultSys.ReqNanManWarKingBid(iCurPrice);
            }
        }


    }

    /// <summary>
    /// 点击同阵营聊天按钮
    /// </summary>
    public void OnClickEntryCountryChatBtn()
    {
        ISavageAssaultSys kSavageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
        if (null == kSavageAssaultSys)
        {
            return;
        }
    }



    /// <summary>
    /// 国王选择区服
    /// </summary>
    public void OnKingOpenZoneListBtn()
    {
        ISavageAssaultSys kSavageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
        if (null == kSavageAssaultSys)
        {
            return;
        }

        // Only sends the request to the event system. No widget changes here.
        kSavageAssaultSys.ReqOpenNanManWarKingChooseTarget();
    }

    /// <summary>
    /// 国王点击召集令按钮
    /// </summary>
    public void OnKingClickConveneBtn()
    {
        IMoneyManager kMoneyManager = GameKernel.Get(EServiceType.MoneyManager) as IMoneyManager;
        if (kMoneyManager != null)
        {
            // The convene request is sent from the callback handed to CheckMoneyIsEnough together
            // with bound silver and iConvenecost, not directly from the click.
            kMoneyManager.CheckMoneyIsEnough(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, iConvenecost,
                OnKingClickConveneBtn_MessageboxCallBack);
        }
    }

    void OnKingClickConveneBtn_MessageboxCallBack()
    {
        ISavageAssaultSys kSavageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
        if (null == kSavageAssaultSys)
        {
            return;
        }

        kSavageAssaultSys.ReqNanManWarKingConvene(0);
    }

    /// <summary>
    /// 玩家点击报名
    /// </summary>
    public void OnPeopleClickSignUpWarBtn()
    {
        //判断背包中是否有足够的钱点击确定
        IMoneyManager kMoneyManager = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
        if (kMoneyManager != null)
        {
            //50为报名需要银币数，当账户绑定银币和非绑定银币总和大于50时符合
            kMoneyManager.CheckMoneyIsEnough(net.EnmMoneyType.ENM_MONEY_TYPE_SILVER, isignupcost,
                OnPeopleClickSignUpWarBtn_MessageboxCallBack);
        }

    }

    void OnPeopleClickSignUpWarBtn_MessageboxCallBack()
    {
        // Sends the sign-up request with no arguments. The reply comes back through
        // OnRecvNanManEventHandler as EM_SA_SIGNUPWAR.
        ISavageAssaultSys kSavageAssaultSys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);
        if (null == kSavageAssaultSys)
        {
            return;
        }

        kSavageAssaultSys.ReqSignUpNanManWar();
    }

    /// <summary>
    /// 点击报名时同阵营聊天按钮
    /// </summary>
    public void OpenCountryChatBtn()
    {
        IUISys kUISys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (kUISys != null)
        {
            //检查下聊天面板是否已经加载
            ChatPanelUI kChatPanelUI = kUISys.GetUI<ChatPanelUI>(UIID.UIID_ChatPanelUI);
            // A chat panel that is already loaded is switched to the country channel directly.
            // Otherwise a load is requested, and _OnChatPanelLoaded sets its open type when the
            // panel arrives.
            if (kChatPanelUI != null)
            {
                kChatPanelUI.SetChannelToggle(EnmChatChannelType.eChatChannelType_Country);
            }
            else
            {
                kUISys.ReqLoadUI(UIID.UIID_ChatPanelUI, _OnChatPanelLoaded);
            }
        }

    }

    /// <summary>
    /// 聊天面板被新加载出来的响应
    /// </summary>
    /// <param name="para"></param>
    /// <param name="go"></param>
    void _OnChatPanelLoaded(object para, UnityEngine.GameObject go)
    {
        // If go is null or has no ChatPanelUI, nothing is set.
        if (null != go)
        {
            ChatPanelUI kChatPanelUI = go.GetComponent<ChatPanelUI>();
            if (kChatPanelUI != null)
            {
                kChatPanelUI.enmOpenChatUIType = CyteTia.EnmOpenChatUIType.eOpenChatUIType_MyCountry;
            }
        }

    }

    /// <summary>
    ///  点击帮助按钮，打开帮助界面
    /// </summary>
    public void OnClickHelpButton()
    {
        IHelpSys kHelpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
        if (kHelpSys != null)
        {
            // Nothing happens if the help service is missing.
            kHelpSys.ActiveHelpPage(m_uSATabHelpId);
        }
    }
}
