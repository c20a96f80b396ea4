/*
 * Drives a two-page button panel in the bottom-right corner: a fixed page and an alternate page0.
 * Each page has a CanvasGroup and a list of GameObjects, and SetPageActive toggles them together.
 * Clicking a switch button slides the other switch button across with a DOTween move while the
 * page's animated objects slide and fade. Only when that tween completes does SetPageActive flip
 * the canvas groups, the object lists and m_bInPage0. Update returns to the fixed page after
 * m_AutoSwitchPageTime seconds on page0, and while on the fixed page it polls the grid for a red
 * point every few seconds. The YinDun button uses the item m_hideItemID if the prop bag holds it;
 * otherwise it asks the mall shop for a price, prompts when the price arrives, sends a buy request
 * and uses the item once the buy succeeds.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia.Framework;

namespace CyteTia
{
    public class BottomRightPageGroup : MonoBehaviour
    {
        public List<GameObject> m_LstObjFixedPage = null;  // 固定页面的物体队列
        public List<GameObject> m_LstObjPage0 = null;  // 当前页面物体队列
        public GameObject m_SwitchBtnInFixedPage = null;  // 在固定页面的切换按钮，修改功能需要带颜色的
        public GameObject m_SwitchBtnInPage0 = null;  // 当前页面的切换按钮
        public GameObject m_objGoHome;
        public GameObject m_objYinDunButton;  // 遁地按钮所在的GameObject
        public GameObject m_objNewMessage;  // 新消息数目，因为有可能为空，所以额外加上这个
        public GridLayoutGroup m_GridLayout = null;
        /// <summary>
        /// Index 0 is the fixed page's group and index 1 is page0's, so SetPageActive needs at
        /// least two entries here.
        /// </summary>
        public CanvasGroup[] m_ArrayCanvasGroup = null;
        /// <summary>
        /// Seconds used both for the switch-button move and for the slide and fade of the animated
        /// objects.
        /// </summary>
        public float m_AnimationDuration = 0.1f;
        /// <summary>
        /// Start replaces this with FunctionUnlockConfig.AutoSwitchTimeout when that value is
        /// positive.
        /// </summary>
        public float m_AutoSwitchPageTime = 8f;  // 自动切换页面的时间
        public Text m_TextYinDunItemNum = null;
        /// <summary>
        /// List 0 holds transforms animated when leaving the fixed page, and list 1 those animated
        /// when leaving page0; Start may append the paddle Skills transform to list 0.
        /// </summary>
        public List<Transform> m_lstObjForAnimation0 = null;
        public List<Transform> m_lstObjForAnimation1 = null;
        private float m_RedPointRefreshTime = 5f;  // 多长时间检查一次需不需要显示红点
        /// <summary>
        /// Real time when page0 was last entered or the auto-switch check last fired; SetPageActive
        /// resets it.
        /// </summary>
        private float m_AutoSwitchCountStartTime = 0f;
        /// <summary>
        /// Real time of the last red-point refresh; Update refreshes again once
        /// m_RedPointRefreshTime seconds have passed.
        /// </summary>
        private float m_RedPointCountStartTime = 0f;
        private uint m_hideItemID = 110736;  // 临时用的遁地符的ID
        private Tweener m_Tweener = null;
        /// <summary>
        /// Start captures m_Pos0 from the fixed-page switch button and m_Pos1 from the page0 switch
        /// button. Each switch moves the incoming button from the outgoing button's spot to its
        /// own.
        /// </summary>
        private Vector3 m_Pos0;
        private Vector3 m_Pos1;

        /// <summary>
        /// Returns the instance that most recently ran Awake, or null after it is destroyed; with
        /// several live instances the latest one wins.
        /// </summary>
        public static BottomRightPageGroup GetInstance()
        {
            return m_Instance;
        }

        private static BottomRightPageGroup m_Instance = null;
        private bool m_bInPage0 = false;  // 是否当前页面是page0，否则在固定页面
        private bool m_bReqedPrice = false;  // 点击底部按钮的时候会请求道具的价格，这个变量判定是否点的遁地符按钮，收到价格后是否要弹出框让用户购买道具

        /// <summary>
        /// Handlers are registered before the static instance is set, and OnDestroy undoes both
        /// steps.
        /// </summary>
        void Awake()
        {
            RegisterEventHandler();
            m_Instance = this;
        }

        void OnDestroy()
        {
            UnregisterEventHandler();
            m_Instance = null;
        }

        void Start()
        {
            // A zero or negative configured timeout keeps the inspector value.
            if (FunctionUnlockConfig.AutoSwitchTimeout > 0)
            {
                m_AutoSwitchPageTime = FunctionUnlockConfig.AutoSwitchTimeout;
            }

            if (m_LstObjFixedPage == null)
            {
                m_LstObjFixedPage = new List<GameObject>();
            }
            // The add-blood object and the parent of the guaji image join the fixed page, so they
            // hide and show with it.
            FunclistUI_Stable funclistUI = FunclistUI_Stable.GetFunclistUI();
            if (funclistUI != null)
            {
                m_LstObjFixedPage.Add(funclistUI.m_objAddBlood);
                UIGuajiController guajiCtrl = funclistUI.GetComponent<UIGuajiController>();
                if (guajiCtrl != null)
                {
                    m_LstObjFixedPage.Add(guajiCtrl.m_guajiImage.transform.parent.gameObject);
                }
            }
            if (m_LstObjPage0 == null)
            {
                m_LstObjPage0 = new List<GameObject>();
            }

            // 拿桨按钮的挂载对象不好调用，只能SetActive来查找
            GameObject objSkillPaddle = null;
            // The Skills child of the paddle UI is found by name. It joins the fixed page and, if
            // the list exists, the objects animated when leaving it. If Skills is missing, an
            // error is logged and the panel works without it.
            GameObject objPaddleUI = UISys.Instance.GetUI(UIID.UIID_PaddleUI);
            if (objPaddleUI != null)
            {
                Transform tr = objPaddleUI.transform.FindChild("Skills");
                if (tr != null)
                {
                    objSkillPaddle = tr.gameObject;
                    m_LstObjFixedPage.Add(objSkillPaddle);
                    if (m_lstObjForAnimation0 != null)
                    {
                        m_lstObjForAnimation0.Add(tr);
                    }
                }
                else
                {
                    Debug.Error("UIID_PaddleUI的結構調整了！找不到SkillPaddle");
                }
            }

            // Both spots must be saved before any switch, because the click handlers place the
            // buttons on them. The panel then opens on the fixed page.
            m_Pos0 = m_SwitchBtnInFixedPage.transform.position;
            m_Pos1 = m_SwitchBtnInPage0.transform.position;
            SetPageActive(true, false);
        }

        void RegisterEventHandler()
        {
            // Without PageCtrlSys, home page changes are not observed.
            if (PageCtrlSys.Instance != null)
            {
                PageCtrlSys.Instance.eventOnHomePageChange.RegisterHandler(_OnHomePageChange);
            }

            // 监听道具的价格
            IShopSys shopsys = GameKernel.Get(EServiceType.ShopSystem) as IShopSys;
            if (shopsys != null)
            {
                IShop theshop = shopsys.GetShop(ShopType.eMall);
                if (theshop != null)
                {
                    // Removing before adding keeps a single subscription even if registration runs
                    // more than once.
                    theshop.eventOnResGetItemPrice -= _OnRecvItemPrice;
                    theshop.eventOnResGetItemPrice += _OnRecvItemPrice;
                }
            }

            // 监听物品的改变
            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gamePropsSys != null)
            {
                gamePropsSys.OnPropsChange.UnregisterHandler(_OnPropsChange);  // 要解注册一下，以防有用的时候没注册但是被解掉了
                gamePropsSys.OnPropsChange.RegisterHandler(_OnPropsChange);
            }
        }

        void UnregisterEventHandler()
        {
            if (PageCtrlSys.Instance != null)
            {
                PageCtrlSys.Instance.eventOnHomePageChange.UnregisterHandler(_OnHomePageChange);
            }

            IShopSys shopsys = GameKernel.Get(EServiceType.ShopSystem) as IShopSys;
            if (shopsys != null)
            {
                IShop theshop = shopsys.GetShop(ShopType.eMall);
                if (theshop != null)
                {
                    theshop.eventOnResGetItemPrice -= _OnRecvItemPrice;
                }
            }

            // 监听物品的改变
            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gamePropsSys != null)
            {
                gamePropsSys.OnPropsChange.UnregisterHandler(_OnPropsChange);
            }
        }

        void Update()
        {
            // Real time keeps both timers counting when Time.timeScale changes.
            float curtime = Time.realtimeSinceStartup;
            if (m_bInPage0)
            {
                // 在切换按钮的页面
                if (curtime - m_AutoSwitchCountStartTime > m_AutoSwitchPageTime && UISys.Instance != null)
                {
                    // 回到固定的页面
                    if (UISys.Instance.IsMainUIShowing())
                    {
                        SetPageActive(true, false);
                    }
                    m_AutoSwitchCountStartTime = curtime;
                }
            }
            else
            {
                // Red points are refreshed only while the fixed page is shown; SetPageActive also
                // refreshes them once on every switch.
                if (curtime - m_RedPointCountStartTime > m_RedPointRefreshTime)
                {
                    UpdateRedPoint(curtime);
                }
            }
        }

        void UpdateRedPoint(float curTime)
        {
            bool bShow = HasRedPoint();  // 是否显示红点
            // Marks the fixed-page switch button and restarts the refresh timer, so the next poll
            // is m_RedPointRefreshTime seconds away.
            UI_Utl.ShowRedPoint(m_SwitchBtnInFixedPage, bShow, 10, 13);
            m_RedPointCountStartTime = curTime;
        }

        // 更新遁地符的数目
        void UpdateTextYinDunButton()
        {
            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gamePropsSys != null)
            {
                // The count is shown as plain digits, e.g. 3 becomes "3".
                m_TextYinDunItemNum.text = string.Format("{0}", gamePropsSys.GetItemNum(m_hideItemID));
            }
        }

        // 查看当前页面上是不是有红点
        bool HasRedPoint()
        {
            bool bHasRedPoint = false;
            // Only the first YLRedPointSetter found under the grid is checked, so the result is
            // that one setter's isOn.
            YLRedPointSetter redPointSetter = m_GridLayout.GetComponentInChildren<YLRedPointSetter>();
            // 活动按钮那里应该有红点
            if (redPointSetter != null && redPointSetter.isOn)
            {
                bHasRedPoint = true;
            }
            return bHasRedPoint;
        }

        /// <summary>
        /// Every caller in this class passes opposite flags, so one page is visible, interactable
        /// and receives raycasts while the other is transparent and inert.
        /// </summary>
        void SetPageActive(bool isOnFixedPage, bool isOnPage0)
        {
            m_ArrayCanvasGroup[0].blocksRaycasts = isOnFixedPage;
            m_ArrayCanvasGroup[0].interactable = isOnFixedPage;
            m_ArrayCanvasGroup[0].alpha = isOnFixedPage ? 1 : 0;
            m_ArrayCanvasGroup[1].blocksRaycasts = isOnPage0;
            m_ArrayCanvasGroup[1].interactable = isOnPage0;
            m_ArrayCanvasGroup[1].alpha = isOnPage0 ? 1 : 0;
            m_bInPage0 = isOnPage0;
            // Entering either page restarts the auto-switch timer.
            m_AutoSwitchCountStartTime = Time.realtimeSinceStartup;
            UpdateRedPoint(Time.realtimeSinceStartup);
            // The YinDun count is refreshed when page0 opens, and afterwards by _OnPropsChange.
            if (isOnPage0)
            {
                UpdateTextYinDunButton();
            }
            if (m_LstObjFixedPage != null)
            {
                for (int i = 0; i < m_LstObjFixedPage.Count; ++i)
                {
                    if (m_LstObjFixedPage[i] != null)
                    {
                        // The new-message object also depends on state: it stays hidden while the
                        // notify type is NONE and otherwise follows the page. If the funclist UI
                        // or its notifier is missing, the object is left as it is.
                        if (m_LstObjFixedPage[i] != m_objNewMessage)
                        {
                            m_LstObjFixedPage[i].SetActive(isOnFixedPage);
                        }
                        else  // 需根据通知的类型设置信封的有无
                        {
                            FunclistUI_Stable funclistui = FunclistUI_Stable.GetFunclistUI();
                            if (funclistui != null && funclistui.kNewMessageNotify != null)
                            {
                                NewMessageNotify.EnmNotifyType type = funclistui.kNewMessageNotify.NotifyType;
                                m_objNewMessage.SetActive(type == NewMessageNotify.EnmNotifyType.NONE ? false : isOnFixedPage);
                            }
                        }
                    }
                }
            }
            if (m_LstObjPage0 != null)
            {
                for (int i = 0; i < m_LstObjPage0.Count; ++i)
                {
                    // m_objGoHome is skipped, so page switches never change its active state.
                    if (m_LstObjPage0[i] != null && m_LstObjPage0[i] != m_objGoHome)
                    {
                        m_LstObjPage0[i].SetActive(isOnPage0);
                    }
                }
            }
        }

        /// <summary>
        /// The page0 button is placed on the fixed button's spot, made non-interactable, shown, and
        /// moved to its own spot while the fixed button hides. Only OnComplete switches the pages
        /// and re-enables the button, so it cannot be clicked during the move.
        /// </summary>
        public void OnClickSwitchBtnInFixedPage()
        {
            m_SwitchBtnInPage0.transform.position = m_Pos0;
            m_SwitchBtnInPage0.GetComponent<Button>().interactable = false;
            m_SwitchBtnInPage0.SetActive(true);
            m_SwitchBtnInFixedPage.SetActive(false);
            // The slide distance is the gap between the two buttons; e.g. m_Pos0.x=100 and
            // m_Pos1.x=160 move the animated objects 60 units right.
            float x0 = m_Pos1.x - m_Pos0.x;
            _AniPage(ref m_lstObjForAnimation0, x0, m_AnimationDuration);
            m_Tweener = m_SwitchBtnInPage0.transform.DOMove(m_Pos1, m_AnimationDuration);
            m_Tweener.OnComplete(() =>
                {
                    SetPageActive(false, true);
                    m_SwitchBtnInPage0.GetComponent<Button>().interactable = true;
                });
        }

        public void OnClickSwitchBtnInPage0()
        {
            m_SwitchBtnInFixedPage.transform.position = m_Pos1;
            m_SwitchBtnInFixedPage.GetComponent<Button>().interactable = false;
            m_SwitchBtnInFixedPage.SetActive(true);
            m_SwitchBtnInPage0.SetActive(false);
            // This is the reverse direction; with the same positions the objects move -60 units.
            float x1 = m_Pos0.x - m_Pos1.x;
            _AniPage(ref m_lstObjForAnimation1, x1, m_AnimationDuration);
            m_Tweener = m_SwitchBtnInFixedPage.transform.DOMove(m_Pos0, m_AnimationDuration);
            m_Tweener.OnComplete(() =>
                {
                    SetPageActive(true, false);
                    m_SwitchBtnInFixedPage.GetComponent<Button>().interactable = true;
                });
        }

        /// <summary>
        /// If the prop bag holds the item, it is used at once. Otherwise m_bReqedPrice marks that
        /// the next price reply should open a purchase prompt. Nothing happens if the props system,
        /// the mall shop or the bag is unavailable.
        /// </summary>
        public void OnClickYinDunButton()
        {
            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            IShopSys shopsys = GameKernel.Get(EServiceType.ShopSystem) as IShopSys;
            IShop theshop = null;
            if (shopsys != null)
            {
                theshop = shopsys.GetShop(ShopType.eMall);
            }

            if (gamePropsSys != null && theshop != null)
            {
                PackBag thepack = gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (thepack != null)
                {
                    GameProps theProp = thepack.GetPropsByPropsID(m_hideItemID);
                    if (theProp == null)
                    {
                        if (theshop != null)
                        {
                            m_bReqedPrice = true;
                            theshop.ReqItemPrice((int)m_hideItemID);
                        }
                    }
                    else
                    {
                        UseYinDunItem();
                    }
                }
            }
        }

        /// <summary>
        /// The item is looked up again, and a use request is sent with its bag slot cast to short.
        /// </summary>
        public void UseYinDunItem()
        {
            IGamePropsSys gamePropsSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (gamePropsSys != null)
            {
                PackBag thepack = gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                if (thepack != null)
                {
                    GamePropsItem theitem = thepack.GetPropsByPropsID(m_hideItemID) as GamePropsItem;
                    if (theitem != null)
                    {
                        gamePropsSys.OnReqUseItem(net.EnmBagType.BAG_TYPE_PROP, (short)thepack.GetSlot(theitem));
                    }
                }
            }
        }

        /// <summary>
        /// Each transform tweens by xdis along x and then snaps back to its original position. Each
        /// child Image fades to alpha 0 and then regains its original color. The objects therefore
        /// look moved and faded only for the duration; SetPageActive hides them when the
        /// switch-button tween completes.
        /// </summary>
        void _AniPage(ref List<Transform> trans, float xdis, float t = 0.1f)
        {
            if (trans == null)
            {
                return;
            }
            for (int i = 0; i < trans.Count; ++i)
            {
                // 参数保护
                Transform tmpTrans = trans[i];
                if (tmpTrans == null)
                {
                    continue;
                }

                // 移动的动画
                Vector3 oriPos = tmpTrans.position;
                Tweener tweener = tmpTrans.DOMoveX(oriPos.x + xdis, t);
                tweener.OnComplete(() =>
                    {
                        tmpTrans.position = oriPos;
                    });

                // 淡化消失的动画
                Image[] imgList = trans[i].GetComponentsInChildren<Image>();
                if (imgList != null)
                {
                    for (int j = 0; j < imgList.Length; ++j)
                    {
                        Image img = imgList[j];
                        Color oriColor = img.color;
                        Tweener twener2 = img.DOColor(new Color(oriColor.r, oriColor.g, oriColor.b, 0f), t);
                        twener2.OnComplete(() => 
                            {
                                img.color = oriColor;
                            });
                    }
                }
            }
        }

        // 主页面切换会触发
        void _OnHomePageChange(int page)
        {
            // 大家族页面要重新切回来
            if (page == 0)
            {
                // This switches straight to page0 without the slide animation.
                SetPageActive(false, true);
            }
        }

        // 购买遁地符，如果当前没有的话
        void _ComfirmBuyYinDunItem(object o)
        {
            // The reply handler is registered before the request is sent so the reply cannot be
            // missed; it removes itself on the first reply.
            NetworkSys.Instance.RegisterMsgHandler(8872, _OnResponseBuyItem, eYlmConnectorType.GameSvr);

            net.CSPKG reqmsg = ProtocolUtility.BuildCSMsg(8841);  // 这是用绑定神石、绑定非现金买东西
            net.CSReqInstantBuyItem reqbody = reqmsg.stBody.stCSReqInstantBuyItem;
            reqbody.iItemID = (int)m_hideItemID;
            // Buys exactly one item.
            reqbody.iCount = 1;
            NetworkSys.Instance.SendCSMsg(ref reqmsg, eYlmConnectorType.GameSvr);
        }

        void _OnResponseBuyItem(CSMsgResult result, net.CSPKG msg)
        {
            NetworkSys.Instance.UnRegisterMsgHandler(8872, _OnResponseBuyItem, eYlmConnectorType.GameSvr);
            // On a transport error the flow ends silently; the handler is already removed by then.
            if (result != CSMsgResult.NoError)
            {
                return;
            }

            net.CSRspInstantBuyItem reqbody = msg.stBody.stCSRspInstantBuyItem;
            // The item is used only when the result is zero and the reply names the same item id.
            if (reqbody.iResult == 0)  // 成功
            {
                if (reqbody.iItemID == m_hideItemID)
                {
                    UseYinDunItem();
                }
            }
        }

        // 如果需要购买遁地符，会收到通知
        void _OnRecvItemPrice(int itemId, byte moneyType, int price)
        {
            // Price replies for other items, or ones not started by the YinDun button, are
            // ignored. Clearing the flag means one click gives at most one prompt.
            if (itemId == m_hideItemID && m_bReqedPrice)
            {
                m_bReqedPrice = false;
                string pricestr = TextUtility.GetPriceStr((net.EnmMoneyType)moneyType, price, true);
                IGameTextManager gameTextManager = GameKernel.Get(EServiceType.GameTextManager) as IGameTextManager;
                // The formatted price is stored as custom string 1 before the game text is
                // fetched. That text is then shown in an OK/Cancel box, with _ComfirmBuyYinDunItem
                // passed as its callback.
                gameTextManager.SetCustomStringData(1, pricestr);
                string str = gameTextManager.GetGameText((ENMGameTextID)330232);
                UISys.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, str, false, _ComfirmBuyYinDunItem);
            }
        }

        // 物品数目改变
        void _OnPropsChange(net.EnmBagType bagType, int grid)
        {
            // Only changes to the prop bag refresh the count; the grid index is not used.
            if (bagType == net.EnmBagType.BAG_TYPE_PROP)
            {
                UpdateTextYinDunButton();
            }
        }
    }
}
