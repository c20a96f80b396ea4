/*
 * Drives the assistant panel. It builds one card per entry in AssistantSys's player assistant list
 * from a prefab requested in Awake, keeps the cards sorted, and draws the selected assistant in
 * one of three layouts. On enable it refreshes, shows any pending activation popup, selects the
 * first sorted card and subscribes to AssistantSys refresh notifications; OnDisable unsubscribes.
 * m_iCurSelAssistantID is the shared selection read by the refresh, upgrade and fight handlers.
 * m_bHasEnoughAssistant is written while drawing the normal layout and read by OnClickUpLevel, so
 * the upgrade click relies on the last redraw. Attribute rows come from two pools grown by cloning
 * a template.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using net;
using pelnelix;
using System;
using CyteTia;
using CyteTia.Framework;
using Debug = CyteTia.Debug;

/// <summary>
/// 副將界面逻辑代碼
/// </summary>
public class AssistantUI : MonoBehaviour
{
    /// <summary>
    /// 如果副將没有激活，是界限的显示优先属性等级
    /// </summary>
    private const int GREY_ASSISTANT_LEVEL = 1;

    #region 能够體现界面的Dynamic改變部分的Component
    //武fighting數值
    public Text m_textFightVal = null;
    //副將卡片的喂養箱，主要用来添加副將Icon的Component
    public GameObject m_objContainer = null;

    //没有副將信息
    public GameObject m_objNoAssistantInfo = null; 
    //没有激活信息
    public GameObject m_objNotActiveInfo = null;
    
    //正常界面信息
    public GameObject m_objNoramlInfo = null;
    //没有解放界面信息
    public GameObject m_objGreyInfo = null;

    #region 没有副將界面
    /// <summary>
    /// Shows the role level an assistant of level 0 needs; RefreshSelectedAssistantInfo turns it
    /// green when the hero's level meets it and red otherwise.
    /// </summary>
    public Text m_textNoAssistantLevel = null;
    #endregion

    #region 没有激活界面
    /// <summary>
    /// Filled with a sentence built from ActiveRoleLevelLimit; the field below shows the
    /// assistant's iAssistantPoint count.
    /// </summary>
    public Text m_textNotActiveLevel = null;
    public Text m_textNotActiveHasNum = null;
    #endregion

    #region 正常界面
    public Text m_textCurAssistantName = null;      //當前副將本名
    
    //没有開啟副將
    public Text m_textGreyCurAssistantName = null;

    /// <summary>
    /// Receives the star level from GetAssistantStarLev, not the raw iAssistantLevel.
    /// </summary>
    public Text m_textCurAssistantLevel = null;     //當前副將的等级 	127

    public AssistantStarUI m_starUI = null;         //添加星星的属性Component

    /// <summary>
    /// Shows "current/max" from the two sub-level queries; when they are equal the upgrade button
    /// text becomes 升星, otherwise 升階.
    /// </summary>
    public Text m_textCurAssistantSubLevel = null;  //當前副將的進阶 	63/80

    public AssistantSubLevUI m_subLevUI = null;     //添加進阶的属性Component

    /// <summary>
    /// Shows the next level's CostPoint with the owned points, red when short; "-" when no cost
    /// entry exists for the next level.
    /// </summary>
    public Text m_textCurAssistantConsume = null;   //當前副將下一等级的消耗量 	24

    public Text m_textCurAssistantUpLimit = null;   //當前副將下一等级的提升需求

    public Text m_textCurAssistantMoney = null;     //當前副將下一等级金錢數量 	33.6w

    public Text m_textCurAssistantMoneyType = null; //當前副將下一等级金錢類型 	铜钱

    public Text m_textSelAssistantFight = null;     //得到當前副將是否出戰的文字信息 	已出战/选择出战

    public Image m_imgCurAssistantMoney = null;     //當前副將下一等级金錢類型   图标

    public GameObject m_objUpBtn = null;            //副將升级和升階的按钮

    public Text m_textUpText = null;                //副將升级和升階的文字

    public GameObject m_objCurAssistantCanUpRedPoint = null; //是否提示能够升级

    public Button m_btnSelAssistantFight = null;    //副將出戰信息按钮
    #endregion

    /// <summary>
    /// Each template is also the first row of its pool, and clones are parented beside it.
    /// </summary>
    public AssistantBaseAttr m_objAttrTemplate = null;          //副將基础屬性模板
    public AssistantBaseAttr m_objGreyAttrTemplate = null;      //没有開啟副將時的基础屬性模板


    #region 戰鬥屬性的显示
    /// <summary>
    /// Each bar's fillAmount is the value divided by 10000, so a value of 2500 fills a quarter of
    /// the bar.
    /// </summary>
    public Image m_imgWarHP = null;
    public Image m_imgWarWG = null;
    public Image m_imgWarFG = null;
    public Image m_imgWarWF = null;
    public Image m_imgWarFF = null;

    /// <summary>
    /// Same bars for the grey layout, filled by InitGreyWarAttr from the same war data.
    /// </summary>
    public Image m_imgGreyWarHP = null;
    public Image m_imgGreyWarWG = null;
    public Image m_imgGreyWarFG = null;
    public Image m_imgGreyWarWF = null;
    public Image m_imgGreyWarFF = null;
    #endregion

    /// <summary>
    /// On every OnEnable its y is reset to the GridLayoutGroup's cell height while x is kept.
    /// </summary>
    public RectTransform m_objAssistantCardRect = null;
    
    #endregion

    //武將卡片列表
    private List<AssistantCard> m_lstAssistantCard = null;

    //副將是否是一个有显示出来的属性结点
    private List<AssistantBaseAttr> m_lstAttrNode = null;
    /// <summary>
    /// Attribute rows are reused across selections; pools only grow, and unused rows stay hidden.
    /// </summary>
    private List<AssistantBaseAttr> m_lstGreyAttrNode = null;

    //是否有足够的副將进行晉升
    private bool m_bHasEnoughAssistant = true;

    //当前選择的副將ID
    private int m_iCurSelAssistantID = 0;

    #region Life Circle
    /// <summary>
    /// Awake runs before the first OnEnable. If the prefab callback has not yet run by then, the
    /// card list is empty and no card is selected. The initial capacity is only a size hint taken
    /// from the current count.
    /// </summary>
    private void Awake()
    {
        //預先申请足够的内存
        m_lstAssistantCard = new List<AssistantCard>(AssistantSys.Instance.m_lstPlayerAssistantInfo.Count);

        m_lstAttrNode = new List<AssistantBaseAttr>();
        m_lstAttrNode.Add(m_objAttrTemplate);

        m_lstGreyAttrNode = new List<AssistantBaseAttr>();
        m_lstGreyAttrNode.Add(m_objGreyAttrTemplate);

        // Without a resource manager service no cards are ever created.
        IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
        if (resMgr != null)
        {
            resMgr.LoadResource("Resources/UI/Prefabs/Assistant/AssistantCard.prefab", typeof(GameObject), OnAssistantCardUILoadSuccess, null, true, false);
        }
    }

    /// <summary>
    /// Clears inspector references only; the card list and pools are left as they are, and the
    /// refresh handler is removed in OnDisable, which Unity calls before OnDestroy for an enabled
    /// component.
    /// </summary>
    private void OnDestroy()
    {
        m_textFightVal = null;
        m_objContainer = null;
        m_objNoAssistantInfo = null;
        m_objNotActiveInfo = null;
        m_objNoramlInfo = null;
        m_objGreyInfo = null;

        m_textNoAssistantLevel = null;

        m_textNotActiveLevel = null;
        m_textNotActiveHasNum = null;

        m_textCurAssistantName = null;
        m_textGreyCurAssistantName = null;
        m_textCurAssistantLevel = null;
        m_starUI = null;

        m_textCurAssistantSubLevel = null;
        m_subLevUI = null;

        m_textCurAssistantConsume = null;
        m_textCurAssistantUpLimit = null;
        m_textCurAssistantMoney = null;
        m_textCurAssistantMoneyType = null;
        m_textSelAssistantFight = null;
        m_imgCurAssistantMoney = null;

        m_objUpBtn = null;
        m_textUpText = null;
        m_objCurAssistantCanUpRedPoint = null;

        m_btnSelAssistantFight = null;

        m_objAttrTemplate = null;
        m_objGreyAttrTemplate = null;

        m_imgWarHP = null;
        m_imgWarWG = null;
        m_imgWarFG = null;
        m_imgWarWF = null;
        m_imgWarFF = null;

        m_imgGreyWarHP = null;
        m_imgGreyWarWG = null;
        m_imgGreyWarFG = null;
        m_imgGreyWarWF = null;
        m_imgGreyWarFF = null;

        m_objAssistantCardRect = null;
    }

    /// <summary>
    /// Creates one card per non-null entry in list order and enables selection on each. New cards
    /// are not refreshed or sorted here; that waits for the next OnRefreshAllAssistantInfo.
    /// </summary>
    private void OnAssistantCardUILoadSuccess(UnityEngine.Object resource, string error, string resourcePath, object customParam)
    {
        // On failure only the error is logged and the card list stays empty.
        if (resource == null || error != null)
        {
            Debug.Error(error);
            return;
        }
        //初始化副將卡片信息
        for (int i = 0; i < AssistantSys.Instance.m_lstPlayerAssistantInfo.Count; ++i)
        {
            OneAssistantInfo OneInfo = AssistantSys.Instance.m_lstPlayerAssistantInfo[i];
            if (OneInfo != null)
            {
                GameObject go = (GameObject)Instantiate(resource);
                // With worldPositionStays false the card keeps its prefab layout under the
                // container; rotation and scale are then reset explicitly.
                go.transform.SetParent(m_objContainer.transform, false);
                go.transform.localRotation = Quaternion.identity;
                go.transform.localScale = Vector3.one;
                AssistantCard card = go.GetComponent<AssistantCard>();
                // A clone without an AssistantCard component stays under the container but is
                // never tracked, updated or sorted.
                if (card != null)
                {
                    m_lstAssistantCard.Add(card);
                    card.InitAssistantCard(OneInfo.iAssistantNo);
                    card.m_bCanSelect = true;
                }
            }
        }
    }

    /// <summary>
    /// Order matters: refreshing first sorts the cards so index 0 is the final first card before it
    /// is chosen, and the handler is registered only after the initial refresh.
    /// </summary>
    private void OnEnable()
    {
        // This refresh redraws the previous selection (ID 0 on first enable) before
        // OnClickAssistantCard replaces it.
        OnRefreshAllAssistantInfo();

        
        //弹出新激活副將的提示
        ShowAssistantActivityUI();

        //Default弹出第一个副將
        if (m_lstAssistantCard.Count > 0)
        {
            // Selects whichever card sorted first, not necessarily the one selected before the
            // panel was hidden.
            OnClickAssistantCard(m_lstAssistantCard[0].m_iAssistantID);
        }


        //修改窗口的位置始终回到原来的状态
        if (m_objAssistantCardRect != null)
        {
            GridLayoutGroup layoutgourp = m_objAssistantCardRect.GetComponent<GridLayoutGroup>();
            if (layoutgourp)
            {
                m_objAssistantCardRect.localPosition = new Vector3(m_objAssistantCardRect.localPosition.x, layoutgourp.cellSize.y, 0f);
            }
        }

        //注册副將刷新的通知事件
        AssistantSys.Instance.NotifyRefreshAllAssistantInfo.RegisterHandler(OnRefreshAllAssistantInfo);
    }

    /// <summary>
    /// Pairs with the registration in OnEnable, so a hidden panel stops receiving refreshes.
    /// </summary>
    void OnDisable()
    {
        //取消注册的副將的候事件
        AssistantSys.Instance.NotifyRefreshAllAssistantInfo.UnregisterHandler(OnRefreshAllAssistantInfo);
    }
    #endregion

    /// <summary>
    /// 刷新所有的副將數值
    /// </summary>
    private void OnRefreshAllAssistantInfo()
    {
        // Card fields are written before SortAssistantCard because SortRule reads them; the
        // selected layout is redrawn last.
        m_textFightVal.text = AssistantSys.Instance.TotalFightValue.ToString();
        //刷新所有副將的Icon
        for (int i = 0; i < m_lstAssistantCard.Count; ++i)
        {
            AssistantCard card = m_lstAssistantCard[i];
            if (card != null)
            {
                // A card whose ID no longer resolves keeps its previous state.
                OneAssistantInfo OneInfo = AssistantSys.Instance.GetOneAssistantInfo(card.m_iAssistantID);
                if (OneInfo != null)
                {
                    card.SetLevel(OneInfo.iAssistantLevel);
                    card.m_objRedPoint.SetActive(OneInfo.bCanUpgrade);
                    card.m_objNewTag.SetActive(OneInfo.bIsNew);
                    // At most one tracked card shows the fight tag: the one whose number equals
                    // CurFightAssistantID.
                    card.m_objFightTag.SetActive(AssistantSys.Instance.CurFightAssistantID == OneInfo.iAssistantNo);

                    //是否是一只激活了的副將
                    card.m_bAssistantAcive = OneInfo.bActiveFlag;
                }
            }
        }

        //服务器数据发生改變之后，进行一次排序
        SortAssistantCard();

        //刷新当前选择的副將
        RefreshSelectedAssistantInfo();
    }

    /// <summary>
    /// Picks the layout: level above 0 and active shows the normal layout; level above 0 but
    /// inactive shows the grey layout with the not-active panel; level 0 shows the grey layout with
    /// the no-assistant panel. An unknown ID leaves all panels unchanged.
    /// </summary>
    private void RefreshSelectedAssistantInfo()
    {
        OneAssistantInfo currentAssistant = AssistantSys.Instance.GetOneAssistantInfo(m_iCurSelAssistantID);
        if (currentAssistant != null)
        {
            if (currentAssistant.iAssistantLevel > 0)
            {
                //如果是已經激活了的副將
                if (currentAssistant.bActiveFlag)
                {
                    m_objNoramlInfo.SetActive(true);
                    m_objGreyInfo.SetActive(false);
                    m_objNotActiveInfo.SetActive(false);
                    m_objNoAssistantInfo.SetActive(false);

                    //刷新初始化界面元素
                    InitCurSelectAssistantInfo();
                }
                else
                {
                    m_objNoramlInfo.SetActive(false);
                    m_objGreyInfo.SetActive(true);
                    m_objNotActiveInfo.SetActive(true);
                    m_objNoAssistantInfo.SetActive(false);

                    //刷新初始化界面元素
                    InitGreyAssistantInfo();

                    // With an ActiveRoleLevelLimit of 30 this gives "該副將30級可啟動出戰".
                    System.Text.StringBuilder info = new System.Text.StringBuilder();
                    info.Append("該副將")
                        .Append(currentAssistant.baseConf.ActiveRoleLevelLimit)
                        .Append("級可啟動出戰");
                    m_textNotActiveLevel.text = info.ToString();
                    m_textNotActiveHasNum.text = currentAssistant.iAssistantPoint.ToString();
                }
            }
            else
            {
                m_objNoramlInfo.SetActive(false);
                m_objGreyInfo.SetActive(true);
                m_objNotActiveInfo.SetActive(false);
                m_objNoAssistantInfo.SetActive(true);

                //刷新初始化界面元素
                InitGreyAssistantInfo();

                m_textNoAssistantLevel.text = currentAssistant.baseConf.ActiveRoleLevelLimit.ToString();

                IActorManager pActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                if (pActorManager != null)
                {
                    // The hero's Level attribute is compared with the limit; an equal level
                    // already counts as met and turns the text green.
                    int iCurPlayerLevel = pActorManager.GetHero().Attribute.GetIntAttribute((int) EnmAttribute.Level);
                    if (iCurPlayerLevel >= currentAssistant.baseConf.ActiveRoleLevelLimit)
                    {
                        //大于等于-->绿色
                        m_textNoAssistantLevel.color = Color.green;
                    }
                    else
                    {
                        //小于-->红色
                        m_textNoAssistantLevel.color = Color.red;
                    }
                }
            }
        }
    }

    /// <summary>
    /// 当前界面帮助按钮
    /// </summary>
    public void OnClickQuestion()
    {
        CyteTia.Framework.Singleton<HelpSys>.Instance.ActiveHelpPage(904);
    }

    /// <summary>
    /// 显示当前副將的信息
    /// </summary>
    public void OnClickFightValueDetail()
    {
        // The attribute window is filled from server data in AssistantAttrWindowsUILoadOK once it
        // has loaded.
        CyteTia.Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_AssistantAttrWindows, AssistantAttrWindowsUILoadOK);
    }

    void AssistantAttrWindowsUILoadOK(object para, GameObject go)
    {
        if (go != null)
        {
            AssistantAttrWindows playAttr = go.GetComponent<AssistantAttrWindows>();
            if (playAttr != null)
            {
                playAttr.InitUseServerData();
            }
        }
    }

    /// <summary>
    /// 获取副將途径
    /// </summary>
    public void OnClickGetAssistantCard()
    {
        // Also reached from OnClickUpLevel when the selected assistant lacks points.
        CyteTia.Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel((int)EAwardChannelType.AssistantCard, 0);
    }

    /// <summary>
    /// 前往副將等级提升界面
    /// </summary>
    public void OnClickGotoLevelUp()
    {
        CyteTia.Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_ACTIVITYUI);
    }

    /// <summary>
    /// 选择出戰選項
    /// </summary>
    public void OnClickChooseFightAssistant()
    {
        // Sends the request only for level above 0; the active flag is not checked here. Nothing
        // on screen changes in this method; the fight button and tags update on the next refresh.
        OneAssistantInfo oneInfo = AssistantSys.Instance.GetOneAssistantInfo(m_iCurSelAssistantID);
        if (oneInfo != null)
        {
            //只有啟動了的副將才允许出战
            if (oneInfo.iAssistantLevel > 0)
            {
                AssistantSys.Instance.ReqSetFightAssistant(m_iCurSelAssistantID);
            }
        }
    }

    /// <summary>
    /// 副將招募
    /// </summary>
    public void OnClickFujiangzhaomu()
    {
        IUISys pUI = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (pUI != null)
        {
            pUI.ReqLoadUI(UIID.UIID_ChooseAssistant);
        }
    }
    
    /// <summary>
    /// 副將升級按鈕被点击
    /// </summary>
    public void OnClickUpLevel()
    {
        // The flag is only written by InitCurSelectAssistantInfo, so it reflects the last
        // assistant drawn in the normal layout.
        if (m_bHasEnoughAssistant)
        { 
            OneAssistantInfo oneInfo = AssistantSys.Instance.GetOneAssistantInfo(m_iCurSelAssistantID);
            if (oneInfo != null)
            {
                //只有啟動了的副將才允许升階
                if (oneInfo.iAssistantLevel > 0)
                {
                    // Sent only when points sufficed and level is above 0; short points open the
                    // acquisition channels instead.
                    AssistantSys.Instance.ReqUpgradeAssistantLevel(m_iCurSelAssistantID);
                }
            }
        }
        else 
        {
            //副將道具不足跳轉
            AchieveChannelSys.Instance.ShowAchieveChannel((int)EAwardChannelType.AssistantCard, 0);
        }
    }

    /// <summary>
    /// 副將卡片被点击事件
    /// </summary>
    /// <param name="iAssistantID"></param>
    public void OnClickAssistantCard(int iAssistantID)
    {
        // The ID is stored first so RefreshSelectedAssistantInfo and the button handlers use the
        // new selection; only the matching card keeps its highlight.
        m_iCurSelAssistantID = iAssistantID;
        for (int i = 0; i < m_lstAssistantCard.Count; ++i)
        {
            AssistantCard card = m_lstAssistantCard[i];
            if (card != null)
            {
                if (card.m_iAssistantID == iAssistantID)
                {
                    card.m_objSelImg.SetActive(true);
                }
                else
                {
                    card.m_objSelImg.SetActive(false);
                }
            }
        }

        OneAssistantInfo oneInfo = AssistantSys.Instance.GetOneAssistantInfo(iAssistantID);
        // Only asks the server to clear the flag; the card's new tag stays until a refresh
        // rewrites it from bIsNew.
        if (oneInfo != null && oneInfo.bIsNew)
        {
            //告诉服务器取消掉New标志
            AssistantSys.Instance.ReqModifyHaveSeeFlag(iAssistantID);
        }

        //刷新当前选择的副將
        RefreshSelectedAssistantInfo();
    }

    /// <summary>
    /// 初始化副將选择发生改變
    /// </summary>
    private void InitCurSelectAssistantInfo()
    { 
        // Draws the normal layout in sequence: attribute rows at the current level, war bars,
        // name, star level, sub-level, cost, level limit, money, red point and fight button.
        OneAssistantInfo curInfo = AssistantSys.Instance.GetOneAssistantInfo(m_iCurSelAssistantID);
        if (curInfo != null)
        {
            //初始化屬性
            InitAssistantAttr(m_iCurSelAssistantID, curInfo.iAssistantLevel, m_lstAttrNode, m_objAttrTemplate);

            //初始化戰鬥屬性
            InitWarAttr(m_iCurSelAssistantID);

            string strAssistantName = AssistantSys.Instance.GetAssistantBaseConfStringTable(curInfo.baseConf.AssistantName);
            string strAssistantElementName = AssistantSys.Instance.GetAssistantElementName(m_iCurSelAssistantID);
            // Puts the element name in parentheses after the name in color #FABE69, while the
            // text's base color comes from the assistant's quality.
            m_textCurAssistantName.text = string.Format("{0}<color=#FABE69> ({1})</color>", strAssistantName, strAssistantElementName);
            m_textCurAssistantName.color = AssistantCard.GetCardBGColor((EnmAssistantQuality)curInfo.baseConf.AssistantQuality);
            
            //显示星星信息
            int iCurLev = AssistantSys.Instance.GetAssistantStarLev(m_iCurSelAssistantID, curInfo.iAssistantLevel);
            m_textCurAssistantLevel.text = iCurLev.ToString();
            m_starUI.InitStarUI(iCurLev);

            //显示置灰按钮
            int iCurStarLev = AssistantSys.Instance.GetAssistantCurStarLev_CurSubLev(m_iCurSelAssistantID, curInfo.iAssistantLevel);
            int iMaxStarLev = AssistantSys.Instance.GetAssistantCurStarLev_MaxSubLev(m_iCurSelAssistantID, curInfo.iAssistantLevel);

            //显示進阶信息
            m_textCurAssistantSubLevel.text = string.Format("{0}/{1}", iCurStarLev, iMaxStarLev);
            m_subLevUI.InitSubLevevl(iCurStarLev, iMaxStarLev);

            //显示升级信息
            if (iCurStarLev == iMaxStarLev)
            {
                //升级
                m_textUpText.text = "升星";
            }
            else
            {
                //升階
                m_textUpText.text = "升階";
            }

            // Reset before each evaluation, so it stays true when no cost entry exists for the
            // next level.
            m_bHasEnoughAssistant = true;

            //得到消耗信息
            AssistantCostConf costInfo = AssistantSys.Instance.GetAssistantCostConf(m_iCurSelAssistantID, curInfo.iAssistantLevel + 1);
            // The cost is looked up for iAssistantLevel + 1, the level being upgraded to.
            if (costInfo != null)
            {
                string color = "#00FF00";
                // For example, a CostPoint of 24 with 10 points owned shows "24 (擁有10)" in red and
                // clears the flag.
                if (curInfo.iAssistantPoint < costInfo.CostPoint)
                {
                    m_bHasEnoughAssistant = false;
                    color = "#FF0000";
                }
                m_textCurAssistantConsume.text = string.Format("{0} <color={1}>(擁有{2})</color>", costInfo.CostPoint, color, curInfo.iAssistantPoint);
            }
            else
            {
                m_textCurAssistantConsume.text = "-";
            }

            //置灰升阶
            if (m_bHasEnoughAssistant)
            {
                // With enough points the button greys when bCanUpgrade is false; with too few it
                // stays ungreyed so a click can open the acquisition channels.
                UI_Utl.SetButtonGrey(m_objUpBtn, !curInfo.bCanUpgrade, null);
            }
            else
            {
                UI_Utl.SetButtonGrey(m_objUpBtn, false, null);
            }

            // A missing cost entry or a LimitLevel of 0 shows "-" in white.
            if (costInfo != null && costInfo.LimitLevel > 0)
            {
                m_textCurAssistantUpLimit.text = string.Format("人物達到{0}級", costInfo.LimitLevel);
                IActorManager pActorManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
                if (pActorManager != null)
                {
                    int iCurPlayerLevel = pActorManager.GetHero().Attribute.GetIntAttribute((int)EnmAttribute.Level);
                    if (iCurPlayerLevel >= costInfo.LimitLevel)
                    {
                        m_textCurAssistantUpLimit.color = Color.green;
                    }
                    else
                    {
                        m_textCurAssistantUpLimit.color = Color.red;
                    }
                }
            }
            else
            {
                m_textCurAssistantUpLimit.text = "-";
                m_textCurAssistantUpLimit.color = Color.white;
            }

            //如果必须使用金钱避免出错
            if (costInfo != null && costInfo.MoneyType > 0)
            {
                // Only for a positive MoneyType: sets the currency icon, price and type label, and
                // the price turns red when MoneyCount exceeds what ActorUtility reports as
                // spendable.
                m_imgCurAssistantMoney.sprite = CurrencySys.Instance.GetCurrencyIcon((EnmMoneyType)costInfo.MoneyType);
                m_textCurAssistantMoney.text = TextUtility.GetPriceNumStr((EnmMoneyType)costInfo.MoneyType, costInfo.MoneyCount);
                m_textCurAssistantMoneyType.text = "消耗" + TextUtility.GetCurrencyTypeStr((EnmMoneyType)costInfo.MoneyType);

                long canUseMoney = ActorUtility.GetCanConsumeMoney((EnmMoneyType)costInfo.MoneyType);
                m_textCurAssistantMoney.color = costInfo.MoneyCount > canUseMoney ? Color.red : Color.white;
            }
            else
            {
                // Only the amount is cleared; the icon and type label keep what an earlier
                // selection set.
                m_textCurAssistantMoney.text = string.Empty;
            }
            m_objCurAssistantCanUpRedPoint.SetActive(curInfo.bCanUpgrade);

            //探查是否置灰掉出戰按钮
            UI_Utl.SetButtonGrey(m_btnSelAssistantFight.gameObject, AssistantSys.Instance.CurFightAssistantID == m_iCurSelAssistantID);
            // When this assistant is the current fighter, the fight button is greyed and labelled
            // 已出戰.
            if (AssistantSys.Instance.CurFightAssistantID == m_iCurSelAssistantID)
            {
                m_textSelAssistantFight.text = "已出戰";
            }
            else
            {
                m_textSelAssistantFight.text = "選擇出戰";
            }
        }
        else
        {
            Debug.Error("無法獲取副將信息？");
        }
    }

    /// <summary>
    /// 初始化没有开启副將屬性表
    /// </summary>
    private void InitGreyAssistantInfo()
    {
        // The grey layout lists attributes at GREY_ASSISTANT_LEVEL instead of the real level; an
        // unknown ID leaves this layout untouched.
        OneAssistantInfo curInfo = AssistantSys.Instance.GetOneAssistantInfo(m_iCurSelAssistantID);
        if (curInfo != null)
        {
            //初始化屬性
            InitAssistantAttr(m_iCurSelAssistantID, GREY_ASSISTANT_LEVEL, m_lstGreyAttrNode, m_objGreyAttrTemplate);
            //初始化戰鬥屬性
            InitGreyWarAttr(m_iCurSelAssistantID);

            string strAssistantName = AssistantSys.Instance.GetAssistantBaseConfStringTable(curInfo.baseConf.AssistantName);
            string strAssistantElementName = AssistantSys.Instance.GetAssistantElementName(m_iCurSelAssistantID);
            m_textGreyCurAssistantName.text = string.Format("{0}<color=#FABE69> ({1})</color>", strAssistantName, strAssistantElementName);
            m_textGreyCurAssistantName.color = AssistantCard.GetCardBGColor((EnmAssistantQuality)curInfo.baseConf.AssistantQuality);
        }
    }

    /// <summary>
    /// 初始化戰鬥屬性表
    /// </summary>
    /// <param name="iAssistantID"></param>
    private void InitWarAttr(int iAssistantID)
    {
        AssistantWarAttr warInfo = AssistantSys.Instance.GetAssistantWarAttrInfo(iAssistantID);
        if (warInfo != null)
        {
            // Values above 10000 give more than 1, which Image.fillAmount clamps to a full bar; a
            // missing war entry empties all five bars.
            float MAX = 10000f;
            m_imgWarHP.fillAmount = warInfo.HP/MAX;
            m_imgWarWG.fillAmount = warInfo.WG / MAX;
            m_imgWarFG.fillAmount = warInfo.FG / MAX;
            m_imgWarWF.fillAmount = warInfo.WF / MAX;
            m_imgWarFF.fillAmount = warInfo.FF / MAX;
        }
        else
        {
            m_imgWarHP.fillAmount = 0f;
            m_imgWarWG.fillAmount = 0f;
            m_imgWarFG.fillAmount = 0f;
            m_imgWarWF.fillAmount = 0f;
            m_imgWarFF.fillAmount = 0f;
        }
    }

    /// <summary>
    /// 初始化没开启的時候戰鬥屬性表
    /// </summary>
    /// <param name="iAssistantID"></param>
    private void InitGreyWarAttr(int iAssistantID)
    {
        AssistantWarAttr warInfo = AssistantSys.Instance.GetAssistantWarAttrInfo(iAssistantID);
        if (warInfo != null)
        {
            // Same 10000 scale and empty-on-missing rule as InitWarAttr.
            float MAX = 10000f;
            m_imgGreyWarHP.fillAmount = warInfo.HP / MAX;
            m_imgGreyWarWG.fillAmount = warInfo.WG / MAX;
            m_imgGreyWarFG.fillAmount = warInfo.FG / MAX;
            m_imgGreyWarWF.fillAmount = warInfo.WF / MAX;
            m_imgGreyWarFF.fillAmount = warInfo.FF / MAX;
        }
        else
        {
            m_imgGreyWarHP.fillAmount = 0f;
            m_imgGreyWarWG.fillAmount = 0f;
            m_imgGreyWarFG.fillAmount = 0f;
            m_imgGreyWarWF.fillAmount = 0f;
            m_imgGreyWarFF.fillAmount = 0f;
        }
    }

    /// <summary>
    /// 初始化属性表
    /// </summary>
    /// <param name="iAssistantID"></param>
    /// <param name="iLevel"></param>
    private void InitAssistantAttr(int iAssistantID, int iLevel, List<AssistantBaseAttr> lstAttrNode, AssistantBaseAttr template)
    {
        //先全部回收掉
        for (int i = 0; i < lstAttrNode.Count; ++i)
        {
            // Hides every pooled row first, so rows from a selection with more attributes do not
            // stay visible.
            lstAttrNode[i].gameObject.SetActive(false);
        }


        //得到属性表
        List<AssistantAttrNode> list =  AssistantSys.Instance.GetAssistantAllAttrList(iAssistantID, iLevel);
        // Grows the pool to at least list.Count; for example, 3 pooled rows and 5 entries add 2
        // clones.
        if (list.Count > lstAttrNode.Count)
        {
            //插入不足的对象
            AddAttrNodeGameObject(list.Count - lstAttrNode.Count, lstAttrNode, template);
        }

        int idx = 0;
        for (int i = 0; i < list.Count; ++i)
        {
            AssistantAttrNode node = list[i];
            // Skipped entries do not consume a row, because idx advances only below this check, so
            // visible rows stay contiguous.
            if (node.AttrID <= 0 || node.AttrValue <= 0)
            {
                //服务器不科学
                continue;
            }
            if (idx < lstAttrNode.Count)
            {
                AssistantBaseAttr baseAttr = lstAttrNode[idx];
                if (baseAttr != null)
                {
                    baseAttr.InitAttr(node.AttrID, node.AttrValue, true);
                    baseAttr.gameObject.SetActive(true);
                }
                else
                {
                    Debug.Error("assistantAttr[{0}] = null", idx);
                }
            }
            else
            {
                // Reached only if AddAttrNodeGameObject added fewer rows than asked, for example
                // when a clone had no AssistantBaseAttr component.
                Debug.Error("當前的屬性節點不夠用，不科學，前面已經提前Initialization了");
            }

            //递增下一个属性节点
            ++idx;
        }
    }

    /// <summary>
    /// Clones the template iNum times under the template's parent, all inactive; InitAssistantAttr
    /// activates the rows it fills. A clone without the component stays in the hierarchy but is not
    /// pooled.
    /// </summary>
    private void AddAttrNodeGameObject(int iNum, List<AssistantBaseAttr> lstAttrNode, AssistantBaseAttr template)
    {
        for (int i = 0; i < iNum; ++i)
        {
            GameObject gameObj = (GameObject)Instantiate(template.gameObject);
            gameObj.transform.localScale = Vector3.one;
            gameObj.transform.localPosition = Vector3.zero;
            gameObj.transform.localRotation = Quaternion.identity;
            gameObj.transform.SetParent(template.transform.parent, false);
            gameObj.SetActive(false);
            AssistantBaseAttr baseAttr = gameObj.GetComponent<AssistantBaseAttr>();
            if (baseAttr != null && lstAttrNode != null)
            {
                lstAttrNode.Add(baseAttr);
            }
        }
    }

    /// <summary>
    /// Sibling indices are set to list positions so the layout group displays the sorted order.
    /// </summary>
    void SortAssistantCard()
    {
        m_lstAssistantCard.Sort(SortRule);

        for (int i = 0; i < m_lstAssistantCard.Count; ++i)
        {
            AssistantCard oneCard = m_lstAssistantCard[i];
            if (oneCard != null)
            {
                oneCard.gameObject.transform.SetSiblingIndex(i);
            }
        }
    }

    /// <summary>
    /// Cards with level above 0 come before cards at level 0, then active before inactive. Quality
    /// comes next: higher first when both levels are above 0, lower first when both are 0.
    /// Otherwise the smaller ID comes first. For example, two levelled active cards of quality 3
    /// and 5 put the 5 first, while two level-0 cards put the 3 first. Zero is returned only for
    /// equal IDs.
    /// </summary>
    public static int SortRule(AssistantCard a, AssistantCard b)
    {
        //如果一个啟動副將一个没有啟動副將，则啟動的在前
        if (a.m_iAssistantLevel == 0 && b.m_iAssistantLevel > 0)
        {
            return 1;
        }
        else if (b.m_iAssistantLevel == 0 && a.m_iAssistantLevel > 0)
        {
            return -1;
        }

        //如果一个激活了，一个没有激活，首先显示的是激活了的那一个
        if (a.m_bAssistantAcive == false && b.m_bAssistantAcive == true)
        {
            return 1;
        }
        else if (a.m_bAssistantAcive == true && b.m_bAssistantAcive == false)
        {
            return -1;
        } 

        //按品质排序
        if (a.m_iAssistantQuality < b.m_iAssistantQuality)
        {
            if (a.m_iAssistantLevel > 0 && b.m_iAssistantLevel > 0)
            {
                return 1; 
            }
            else if (a.m_iAssistantLevel == 0 && b.m_iAssistantLevel == 0)
            {
                // Among unlevelled cards the lower quality comes first, the reverse of the
                // levelled order.
                return -1;
            }
        }
        else if (a.m_iAssistantQuality > b.m_iAssistantQuality)
        {
            if (a.m_iAssistantLevel > 0 && b.m_iAssistantLevel > 0)
            {
                return -1;
            }
            else if (a.m_iAssistantLevel == 0 && b.m_iAssistantLevel == 0)
            {
                return 1;
            }
        }

        //副將ID小优先级高
        if (a.m_iAssistantID > b.m_iAssistantID)
        {
            // A quality tie, or levels outside both quality cases, falls through to the ID order.
            return 1;
        }
        else if (a.m_iAssistantID < b.m_iAssistantID)
        {
            return -1;
        }

        //如果上面都检测不通过
        return 0;
    }

    /// <summary>
    /// Shows at most one popup per call, for the first listed assistant. Its local flag is set and
    /// the server request is sent before the popup loads, and the info is passed on as the load
    /// parameter.
    /// </summary>
    public void ShowAssistantActivityUI()
    {
        List<OneAssistantInfo> showList = AssistantSys.Instance.GetNotShowActivityAssistantList();
        if (showList != null && showList.Count > 0)
        {
            OneAssistantInfo oneInfo = showList[0];
            //避免弹窗出来的时候，再次弹窗卡片的时候，重复弹窗
            oneInfo.bClientHaveShowActive = true;
            AssistantSys.Instance.ReqModifyHaveShowActiveFlag(oneInfo.iAssistantNo);

            CyteTia.Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_AssistantPopUI, PopUILoadOK, oneInfo);
        }
    }

    /// <summary>
    /// para is the OneAssistantInfo given by ShowAssistantActivityUI; the popup opens in active
    /// mode with that assistant's number and level.
    /// </summary>
    void PopUILoadOK(object para, GameObject go)
    {
        if (go != null)
        {
            AssistantPopUI popUI = go.GetComponent<AssistantPopUI>();
            if (popUI != null)
            {
                OneAssistantInfo oneInfo = para as OneAssistantInfo;
                if (oneInfo != null)
                {
                    popUI.Init(oneInfo.iAssistantNo, oneInfo.iAssistantLevel, ePopType.eActive);
                }
            }
        }
    }
}
