/*
 * A Unity panel that lists red packets under three tabs: unopened, opened, and sent by the player.
 * Each tab handler destroys the shown items, resets paging and asks the lucky-money system for
 * page 0. Scrolling near the bottom asks for the next page. Replies arrive through the
 * ResGetBonusList event and are matched to requests through a queue, so replies for a tab the user
 * has left are dropped. OpenGetLuckyMoney chooses a tab from the hero's state, then loads the
 * panel and switches to that tab once it exists.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using net;
using CyteTia;
using CyteTia.Framework;

public class GetLuckyMoneyUI : MonoBehaviour 
{
    public Sprite[] m_bonusStateArr;            //红包状态图片
    public Sprite[] m_toggleStateArr;           //toggle状态图片

    /// <summary>
    /// The three tab buttons; index 0 of m_toggleStateArr marks the selected tab and index 1 the
    /// others, so that array needs at least two sprites.
    /// </summary>
    public Image m_btnWaitOpen;             
    public Image m_btnOpen;                 
    public Image m_btnMySelf;   

    /// <summary>
    /// Cloned once per list entry; each clone's child objects are looked up by name when it is
    /// filled in.
    /// </summary>
    public GameObject m_bonusTemplate;      //红包item
    public Transform m_layout;              //layout panel
    public ScrollRect m_scrollRect;         //scroll view
    public GameObject m_Tips;				//无红包时显示提示语
    public Text m_NoBonusText;				//无红包时显示提示语的内容

    public Scrollbar m_scrollbar;

    /// <summary>
    /// Number of the next page to ask for and the only page a reply is accepted for; it rises by
    /// one per accepted page and returns to 0 in ClearCaChe.
    /// </summary>
    private int	                m_curPage = 0;              //当前页
    public EnmBonusStat         m_statPage;                 //红包状态
    /// <summary>
    /// Lets OnClickWaitOpen reload the unopened tab even when it is already selected; the other two
    /// tabs have no such bypass.
    /// </summary>
    public bool                 m_needFresh = false;        //是否需要刷新
    /// <summary>
    /// Latch so one scroll into the bottom zone sends one page request, not one per scroll event.
    /// </summary>
    private bool                m_slidering = false;        //滑动

    /// <summary>
    /// Every clone created for the current tab, kept so ClearCaChe can destroy them all.
    /// </summary>
    private List<GameObject>    m_listCur = null;           //红包缓存
    /// <summary>
    /// Tab of each list request not yet answered, oldest first. A reply names its page but not its
    /// tab, so it is matched to its request by order.
    /// </summary>
    private Queue<EnmBonusStat> m_reqStatQueue = new Queue<EnmBonusStat>();

    private ILuckyMoneySys      m_luckyMoneySys;
    private IUISys              m_uiSys;
    private IGameTextManager    m_gameTextMgr;
#region button_event
    //show existing red packets
    public void OnClickWaitOpen()
    {
        // Re-selecting the current tab does nothing, so the list is not cleared and reloaded for
        // no reason.
        if (m_statPage == EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN && !m_needFresh)
        {
            return;
        }
        m_statPage = EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN;

        m_btnWaitOpen.sprite = m_toggleStateArr[0];
        m_btnOpen.sprite = m_toggleStateArr[1];
        m_btnMySelf.sprite = m_toggleStateArr[1];

        // Clearing before the request resets m_curPage to 0, so the request below is for page 0
        // and its reply passes the page check.
        ClearCaChe();

        ReqBonusList(EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN, m_curPage);
    }

    //show which be grabbed
    public void OnClickOpen()
    {
        if (m_statPage == EnmBonusStat.ENM_BONUS_STAT_OPENED)
        {
            return;
        }
        m_statPage = EnmBonusStat.ENM_BONUS_STAT_OPENED;

        m_btnWaitOpen.sprite = m_toggleStateArr[1];
        m_btnOpen.sprite = m_toggleStateArr[0];
        m_btnMySelf.sprite = m_toggleStateArr[1];

        ClearCaChe();

        ReqBonusList(EnmBonusStat.ENM_BONUS_STAT_OPENED, m_curPage);
    }

    //show you have sent red packet
    public void OnClickMyself()
    {
        if (m_statPage == EnmBonusStat.ENM_BONUS_STAT_MINE)
        {
            return;
        }
        m_statPage = EnmBonusStat.ENM_BONUS_STAT_MINE;

        m_btnWaitOpen.sprite = m_toggleStateArr[1];
        m_btnOpen.sprite = m_toggleStateArr[1];
        m_btnMySelf.sprite = m_toggleStateArr[0];

        ClearCaChe();

        ReqBonusList(EnmBonusStat.ENM_BONUS_STAT_MINE, m_curPage);
    }


    //close ui
    public void OnClickClose()
    {
        // Closing goes through the UI system rather than Destroy, so OnDestroy runs through that
        // path.
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_GetLuckyMoneyUI, false);
        }
    }

    //component into setluckymoney ui
    public void OnClickSetLuckyMoney()
    {
        SetLuckyMoneyUI.OpenSetLuckyMoney(AreaEnum.Family);
    }
#endregion
    void Start()
    {
        m_curPage = 0;
        m_needFresh = false;

        m_statPage = EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN;
        // Created before the first request so a reply always has a list to add clones to.
        m_listCur = new List<GameObject>();

        m_luckyMoneySys = GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
        m_uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        m_gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);

        // Subscribes before the first request so its reply reaches ResGetBonusListHandle.
        RegisterEventHandles();
        ReqBonusList(m_statPage, m_curPage);

        // Added last, so scroll events from the initial layout cannot start paging before the
        // first request.
        m_scrollRect.onValueChanged.AddListener(_OnDragScrollRect);
    }


    void OnDestroy()
    {
        // Drops the subscription so the long-lived lucky-money system stops calling into a
        // destroyed panel.
        UnRegisterEventHandles();

        m_btnWaitOpen = null;
        m_btnOpen = null;
        m_btnMySelf = null;
        m_bonusTemplate = null;
        m_layout = null;
        m_scrollRect = null;
        m_Tips = null;
        m_NoBonusText = null;
        m_scrollbar = null;

        // The sprite arrays are emptied slot by slot before the fields are cleared.
        if (m_bonusStateArr != null)
        {
            for (int i = 0; i < m_bonusStateArr.Length; ++i)
            {
                m_bonusStateArr[i] = null;
            }
            m_bonusStateArr = null;
        }

        if (m_toggleStateArr != null)
        {
            for (int i = 0; i < m_toggleStateArr.Length; ++i)
            {
                m_toggleStateArr[i] = null;
            }
            m_toggleStateArr = null;
        }
    }
    ///滚动条相关
    private void _OnDragScrollRect(Vector2 vec)
    {
        // vec is the scroll rect's normalized position, where y = 0 is the bottom. Below 0.1 the
        // next page is requested, and scrolling back above 0.1 re-arms the latch. For example,
        // after pages 0 and 1 have arrived m_curPage is 2, so reaching the bottom asks for page 2.
        if (vec.y <= 0.1f)
        {
            if (!m_slidering )
            {
                ReqBonusList(m_statPage, m_curPage);
                m_slidering = true;
            }
         
        }
        else
        {
            m_slidering = false;
        }
    }

    //请求红包列表
    private void ReqBonusList(EnmBonusStat stat, int pageNo)
    {
        // Queued before the request goes out, so the reply handler always finds the tab of a reply
        // already waiting.
        m_reqStatQueue.Enqueue(stat);
        m_luckyMoneySys.ReqGetLuckyMoney(stat, pageNo);
    }

#region event_processer
    //for communicate with logic system
    private void RegisterEventHandles()
    {
        // Removing before adding keeps the handler subscribed once even if this runs twice.
        m_luckyMoneySys.ResGetBonusList -= ResGetBonusListHandle;
        m_luckyMoneySys.ResGetBonusList += ResGetBonusListHandle;
    }

    //when UI has been destroyed
    private void UnRegisterEventHandles()
    {
        m_luckyMoneySys.ResGetBonusList -= ResGetBonusListHandle;
    }

    //清楚缓存item
    private void ClearCaChe()
    {
        for (int i = 0; i < m_listCur.Count; ++i)
        {
            Destroy(m_listCur[i]);
        }
        m_listCur.Clear();
        // The next accepted reply must be page 0 again.
        m_curPage = 0;
    }

    //创建item
    private void ResGetBonusListHandle(CSRspGetBonusList bonusList)
    {
        // A reply to a request of a tab left since belongs to that tab and is dropped.
        if (m_reqStatQueue.Count > 0 && m_reqStatQueue.Dequeue() != m_statPage)
        {
            return;
        }
        // An empty page after page 0 means paging reached the end, so the items already shown stay
        // as they are; only an empty page 0 shows the "no red packets" tip with the current tab's
        // text.
        if (bonusList.bBonusNum <= 0)
        {
            if (bonusList.bPageNO != 0)
            {
                return;
            }
            string content = string.Empty;
            m_Tips.SetActive(true);
            switch (m_statPage)
            {
                case EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN://萬紅包未開
                    {
                        m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_LUCKYMONEY_NO_BONUS_NOTOPEN, out content);
                        m_NoBonusText.text = content;
                    }
                    break;
                case EnmBonusStat.ENM_BONUS_STAT_OPENED://紅包已開
                    {
                        m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_LUCKYMONEY_NO_BONUS_OPENED, out content);
                        m_NoBonusText.text = content;
                    }
                    break;
                case EnmBonusStat.ENM_BONUS_STAT_MINE://我發送的
                    {
                        m_gameTextMgr.GetGameText(ENMGameTextID.TEXTID_LUCKYMONEY_NO_BONUS_MINE, out content);
                        m_NoBonusText.text = content;
                    }
                    break;
            }

            return;
        }
        // Any non-empty reply hides the tip, even one for a page that is then dropped below.
        m_Tips.SetActive(false);

        // Responses for any page other than the expected one are dropped.
        if (bonusList.bPageNO == m_curPage)
        {
            m_curPage += 1;

            // Only the first bBonusNum entries of astBonusInfo are read.
            for (int i = 0; i < bonusList.bBonusNum; ++i)
            {
                BonusListNode node = bonusList.astBonusInfo[i];

                GameObject newItem = Instantiate(m_bonusTemplate) as GameObject;
                m_listCur.Add(newItem);
                newItem.SetActive(true);
                // false keeps the clone's local values instead of preserving its world position,
                // so the layout places it; the resets below clear whatever the template carried.
                newItem.transform.SetParent(m_layout.transform, false);
                newItem.transform.localPosition = Vector3.zero;
                newItem.transform.localRotation = Quaternion.identity;
                newItem.transform.localScale = Vector3.one;
                // i restarts at 0 on every page, so clone names repeat across pages.
                newItem.name = "bonusClone" + i;

                Image stateImg = newItem.transform.Find("ImageState").GetComponent<Image>();
                // The state image depends on the tab, not on the entry: the unopened tab uses
                // sprite 0 and the others sprite 1.
                int index = m_statPage == EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN ? 0 : 1;
				stateImg.sprite = m_bonusStateArr[index];
  
                Text text_tag = newItem.transform.Find("TextTag").GetComponent<Text>();
                // Range types 1 and 2 get their own labels and every other value the third; these
                // are the three area labels SetLuckyMoneyUI sends as areaIndex + 1.
                switch (node.bRangeType)
                {
                    case 1:
                        text_tag.text = "家族";
                        break;
                    case 2:
                        text_tag.text = "本國";
                        break;
                    default:
                        text_tag.text = "盟國";
                        break;
                }

                Text text_name = newItem.transform.Find("TextName").GetComponent<Text>();
                text_name.text = StringUtility.UTF8BytesToString(ref node.szSenderRoleName);

                Text text_state = newItem.transform.Find("TextTips").GetComponent<Text>();
                // Status codes 1 to 4 have their own text; any other code, such as the 5 tested in
                // the click handler, shows the "sent by me" text.
                switch (node.bBonusStat)
                {
                    case 1:
                        text_state.text = "未開啓";
                        break;
                    case 2:
                        text_state.text = "已開啓";
                        break;
                    case 3:
                        text_state.text = "已搶光";
                        break;
                    case 4:
                        text_state.text = "已過期";
                        break;
                    default:
                        text_state.text = "我發送的";
                        break;
                }

				Text btnText = newItem.transform.Find("OpenBtn/Text").GetComponent<Text>();
				// The raw status byte is compared against the tab enum's value, which picks the
				// button caption.
				if( node.bBonusStat == (byte)EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN )
				{
					btnText.text = "搶紅包";
				}
				else
				{
					btnText.text = "查看";
				}

                Button btnOpen = newItem.transform.Find("OpenBtn").GetComponent<Button>();
                // node is declared inside the loop, so each button's delegate captures its own
                // entry. The delegate chooses an open, own-packet or view request from that
                // entry's status and then loads the detail panel.
                btnOpen.onClick.AddListener
                (
                    delegate()
                    {
						if ( node.bBonusStat == (byte)EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN )
						{
							m_luckyMoneySys.ReqOpenBonus(node.ullBonusGID);
						}
						else if( node.bBonusStat == 5 )
						{
							m_luckyMoneySys.ReqMyselfBonus(node.ullBonusGID);
						}
						else
						{
							m_luckyMoneySys.ReqViewBonus(node.ullBonusGID);
						}
						
                        m_uiSys.ReqLoadUI(UIID.UIID_ShowLuckyMoneyUI, null, null, UILayer.UILayer_Illegal);
                    }
                );

            }
        }
    }
#endregion

    /// <summary>
    /// The stat argument is always replaced by the choice below. A positive ProTemporality
    /// attribute on the hero selects the unopened tab. Otherwise, a nonzero m_MyBonusNum selects
    /// the player's own packets, and anything else selects the opened tab. Returns without action
    /// if the UI system or the hero is missing.
    /// </summary>
    public static void OpenGetLuckyMoney(EnmBonusStat stat, ulong bonusGid)
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        ILuckyMoneySys luckMoneySys = GameKernel.Get<ILuckyMoneySys>(EServiceType.LuckyMoneySys);
        SceneActor hero = ActorUtility.GetHeroSceneActor();

        if (uiSys == null || hero == null)
        {
            return;
        }

        //get which page is to show
        short isTemPro = hero.Attribute.GetShortAttribute((ushort)EPSetType.ProTemporality);
        int myRedBonusCount = luckMoneySys.m_MyBonusNum;

        if (isTemPro > 0)
        {
            stat = EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN;
        }
        else if (myRedBonusCount > 0)
        {
            stat = EnmBonusStat.ENM_BONUS_STAT_MINE;
        }
        else
        {
            stat = EnmBonusStat.ENM_BONUS_STAT_OPENED;
        }

        switch (stat)
        {
            case EnmBonusStat.ENM_BONUS_STAT_MINE:
                {
                    // With m_ShowTips set, the list panel is skipped: the detail panel opens
                    // directly and bonusGid is requested as the player's own packet.
                    if (luckMoneySys.m_ShowTips)
                    {
                        uiSys.ReqLoadUI(UIID.UIID_ShowLuckyMoneyUI);

                        luckMoneySys.ReqMyselfBonus(bonusGid);
                    }
                    else
                    {
                        // The tab can only be switched once the loaded object exists, so the
                        // switch happens in the load callback.
                        uiSys.ReqLoadUI(UIID.UIID_GetLuckyMoneyUI, null, null, UILayer.UILayer_Dynamic, 
                        delegate (object para, GameObject go)
                        {
                            if (go != null)
                            {
                                GetLuckyMoneyUI lmUI = go.GetComponent<GetLuckyMoneyUI>();
                                
                                lmUI.OnClickMyself();                                
                            }
                        });
                    }
                }
                break;
            case EnmBonusStat.ENM_BONUS_STAT_NOT_OPEN:
                uiSys.ReqLoadUI(UIID.UIID_GetLuckyMoneyUI, null, null, UILayer.UILayer_Dynamic, 
                delegate (object para, GameObject go)
                   {
                       if (go != null)
                       {
                           GetLuckyMoneyUI lmUI = go.GetComponent<GetLuckyMoneyUI>();
                            
                           lmUI.OnClickWaitOpen();
                       }
                   });
                break;
            default://already have or can be taken
                uiSys.ReqLoadUI(UIID.UIID_GetLuckyMoneyUI, null, null, UILayer.UILayer_Dynamic, 
                delegate (object para, GameObject go)
                {
                   if (go != null)
                   {
                       GetLuckyMoneyUI lmUI = go.GetComponent<GetLuckyMoneyUI>();
                            
                       lmUI.OnClickOpen();
                   }
                });
                break;
        }
    }
}
