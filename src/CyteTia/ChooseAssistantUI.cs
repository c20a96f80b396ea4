/*
 * Drives the assistant-card draw window, which has three options on buttons 1 to 3: one draw paid
 * in bind gold, one in gold, and five in gold. Start requests card info from AssistantSys, fills
 * the reward-pool grid and starts tracking the hero's gold and bind gold. While the window is
 * enabled, each card-info notification re-reads the three configs into Silver1, Gold1 and Gold5
 * and redraws prices, labels and tips, while Update ticks the countdown texts every frame. A click
 * pays with items when enough are held and otherwise goes through the money check, then sends the
 * draw request and greys the buttons for three seconds.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class ChooseAssistantUI : MonoBehaviour
    {
        public GameObject m_AssistItemPrefab;
        public RectTransform m_Grid1RectTrans;
        public Image[] m_ButtonIcons;
        public Sprite[] m_ButonPicArr;
        public Image m_MoneyType1;
        public Image m_MoneyType2;
        public Image m_MoneyType3;
        public GameObject m_RedPoint1;
        public GameObject m_RedPoint2;
        public GameObject m_RedPoint3;
        public GameObject m_ChooseBtn1;
        public GameObject m_ChooseBtn2;
        public GameObject m_ChooseBtn3;
        public Text m_ChooseBtnTxt1;
        public Text m_ChooseBtnTxt2;
        public Text m_ChooseBtnTxt3;
        public Text m_Price1;
        public Text m_Price2;
        public Text m_Price3;
        public Text m_Tips1;
        public Text m_Tips2;
        public Text m_Tips3;
        public Text m_Reset1;
        public Text m_Reset2;
        public Text m_textGold;
        public Text m_textBindGold;
        public Text m_textTitle;
        public Text m_textSubTitle;
        public Text m_textNewDes;
        /// <summary>
        /// Card type whose pool fills the reward grid; it is not reassigned in this class, so the
        /// grid shows the gold single-draw pool.
        /// </summary>
        private pelnelix.ENMChooseAssistantCardType m_CurShowType = pelnelix.ENMChooseAssistantCardType.ENM_CHOOSE_ASSISTANT_BY_GOLD_ONE_TIME;
        /// <summary>
        /// Item views created so far; the list grows on demand, is reused and never shrinks, and
        /// surplus entries are hidden.
        /// </summary>
        private List<ChooseAssistantItem> m_ItemList = new List<ChooseAssistantItem>();

        /// <summary>
        /// Unregisters the attribute handler added in Start, so the hero's event stops calling into
        /// this component, then drops the references.
        /// </summary>
        private void OnDestroy()
        {
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgr != null)
            {
                SceneActor hero = actorMgr.GetHero();
                if (hero != null)
                    hero.Attribute.OnModifyLongAttributeEvent.UnregisterHandler(OnMoneyValueChange);
            }
            m_AssistItemPrefab = null;
            m_RedPoint1 = null;
            m_RedPoint2 = null;
            m_RedPoint3 = null;
            m_ChooseBtn1 = null;
            m_ChooseBtn2 = null;
            m_ChooseBtn3 = null;
            m_Grid1RectTrans = null;
            for (int i = 0; i < m_ButtonIcons.Length; i++)
                m_ButtonIcons[i] = null;
            for (int i = 0; i < m_ButonPicArr.Length; i++)
                m_ButonPicArr[i] = null;
            m_MoneyType1 = null;
            m_MoneyType2 = null;
            m_MoneyType3 = null;
            m_ChooseBtnTxt1 = null;
            m_ChooseBtnTxt2 = null;
            m_ChooseBtnTxt3 = null;
            m_Price1 = null;
            m_Price2 = null;
            m_Price3 = null;
            m_Tips1 = null;
            m_Tips2 = null;
            m_Tips3 = null;
            m_Reset1 = null;
            m_Reset2 = null;
            m_textTitle = null;
            m_textSubTitle = null;
            m_textNewDes = null;
            m_textGold = null;
            m_textBindGold = null;
        }

        private void Start()
        {
            // The request goes out before the grid is built; the reply comes through
            // OnNotifyChooseAssistantInfo, which OnEnable subscribed to before Start ran.
            Singleton<AssistantSys>.Instance.ReqChooseAssistantCardInfo();
            InitRewardItemList();
            IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            // Without an actor manager or a hero, the currency texts keep their prefab values and
            // no attribute handler is registered.
            SceneActor player = actorMgr == null ? null : actorMgr.GetHero();
            if (player != null)
            {
                if (m_textGold != null)
                {
                    m_textGold.text = player.Attribute.GetLongAttribute((int)ylmgame_cmd.ENUM_ActorAttr_DI.ENUM_ACTOR_ATTR_GOLD_DI).ToString();
                }

                if (m_textBindGold != null)
                {
                    m_textBindGold.text = player.Attribute.GetLongAttribute((int)ylmgame_cmd.ENUM_ActorAttr_DI.ENUM_ACTOR_ATTR_BINDGOLD_DI).ToString();
                }

                player.Attribute.OnModifyLongAttributeEvent.RegisterHandler(OnMoneyValueChange);
            }

            //修改弹出界面上的提示文字
            m_textTitle.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_PET_EVOLVE_SELECT);
            m_textSubTitle.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_PET_EVOLVE_SELECT);
            m_textNewDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CURRENT_ATTEND_ACUM_PROBABILITY_UP);
        }

        /// <summary>
        /// Receives every long-attribute change on the hero; only gold and bind gold are displayed,
        /// and other types are ignored.
        /// </summary>
        void OnMoneyValueChange(int iAttrType, long iOldValue, long iNewValue)
        {
            if (iAttrType == (int)ylmgame_cmd.ENUM_ActorAttr_DI.ENUM_ACTOR_ATTR_GOLD_DI)
            {
                if (m_textGold != null)
                {
                    m_textGold.text = iNewValue.ToString();
                }
            }
            else if (iAttrType == (int)ylmgame_cmd.ENUM_ActorAttr_DI.ENUM_ACTOR_ATTR_BINDGOLD_DI)
            {
                if (m_textBindGold != null)
                {
                    m_textBindGold.text = iNewValue.ToString();
                }
            }
        }

        private void OnEnable()
        {
            // Subscribed here and removed in OnDisable, so a hidden window ignores notifications;
            // the immediate refresh shows current config data without waiting for a notification.
            Singleton<AssistantSys>.Instance.OnNotifyChooseAssistantInfo.RegisterHandler(OnNtyChooseAssistantCardInfo);
            RefreshBtnAndTips();
        }

        private void OnDisable()
        {
            Singleton<AssistantSys>.Instance.OnNotifyChooseAssistantInfo.UnregisterHandler(OnNtyChooseAssistantCardInfo);
        }

        /// <summary>
        /// Runs every frame so the cooldown and reset countdowns tick; both return early until
        /// RefreshBtnAndTips has found their configs.
        /// </summary>
        private void Update()
        {
            RefreshGoldTips();
            RefreshSilverTips();
        }

        /// <summary>
        /// The bFree flag is not used; every notification redraws all three options.
        /// </summary>
        private void OnNtyChooseAssistantCardInfo(bool bFree)
        {
            RefreshBtnAndTips();
        }

        /// <summary>
        /// Configs cached by RefreshBtnAndTips; each stays null until AssistantSys returns it, and
        /// every method that reads them checks for null.
        /// </summary>
        private ChooseAssistantConf Silver1;
        private ChooseAssistantConf Gold1;
        private ChooseAssistantConf Gold5;

        void RefreshBtnAndTips()
        {
            Silver1 = Singleton<AssistantSys>.Instance.GetChooseAssistConf(pelnelix.ENMChooseAssistantCardType.ENM_CHOOSE_ASSISTANT_BY_BINDGOLD_ONE_TIME);
            Gold1 = Singleton<AssistantSys>.Instance.GetChooseAssistConf(pelnelix.ENMChooseAssistantCardType.ENM_CHOOSE_ASSISTANT_BY_GOLD_ONE_TIME);
            Gold5 = Singleton<AssistantSys>.Instance.GetChooseAssistConf(pelnelix.ENMChooseAssistantCardType.ENM_CHOOSE_ASSISTANT_BY_GOLD_FIVE_TIME);
            // An option whose config is missing keeps its previous display.
            if (Silver1 != null)
            {
                RefreshMoney(m_MoneyType1, m_Price1, m_ChooseBtnTxt1, Silver1, m_RedPoint1);
                RefreshSilverTips();
            }

            if (Gold1 != null)
            {
                RefreshMoney(m_MoneyType2, m_Price2, m_ChooseBtnTxt2, Gold1, m_RedPoint2);
                RefreshGoldTips();
                // Un-greys buttons 2 and 3 on every refresh; button 1's grey state is decided in
                // RefreshSilverTips.
                UI_Utl.SetButtonGrey(m_ChooseBtn2, false);

                m_Tips2.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CHOOSE_ASSISTANT_TIME_PURPLE, Gold1.iPurleCardLeftCnt.ToString());
            }

            if (Gold5 != null)
            {
                RefreshMoney(m_MoneyType3, m_Price3, m_ChooseBtnTxt3, Gold5, m_RedPoint3);

                UI_Utl.SetButtonGrey(m_ChooseBtn3, false);

                m_Tips3.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CHOOSE_ASSISTANT_FIVE_MUST_PURPLE);
            }
        }

        /// <summary>
        /// Sets one option's cost display, checking first for a free draw, then for a cost item,
        /// then for money. It returns without changes if the icon, price text or config is null;
        /// the label and red point are optional.
        /// </summary>
        public static void RefreshMoney(Image MoneyType, Text Price, Text ChooseBtnText, ChooseAssistantConf Conf, GameObject RedPoint)
        {
            if (MoneyType == null || Price == null || Conf == null)
                return;

            // A free draw hides the cost icon and price and shows the red point and the free
            // label.
            bool bFree = Conf.iLeftFreeeCnt > 0;
            MoneyType.gameObject.SetActive(!bFree);
            Price.gameObject.SetActive(!bFree);

            if (RedPoint != null)
            {
                RedPoint.SetActive(bFree);
            }

            if (Conf.iLeftFreeeCnt > 0)
            {
                if (ChooseBtnText != null)
                {
                    ChooseBtnText.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CHOOSE_ASSISTANT_FREE);
                }
            }
            else
            {
                if (ChooseBtnText != null)
                {
                    if (Conf.eChooseCardType == pelnelix.ENMChooseAssistantCardType.ENM_CHOOSE_ASSISTANT_BY_GOLD_FIVE_TIME)
                    {
                        ChooseBtnText.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CHOOSE_ASSISTANT_FIVE);
                    }
                    else
                    {
                        ChooseBtnText.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CHOOSE_ASSISTANT_ONCE);
                    }
                }

                // The item path applies only when the config names an item and a count and the
                // player holds at least that many; e.g. a cost of 1 with 0 held falls through to
                // the money path.
                if (Conf.iCostItemNo > 0 && Conf.iCostItemCnt > 0)
                {
                    int iItemNum = Singleton<GamePropsSys>.Instance.GetItemNum((uint)Conf.iCostItemNo);
                    if (iItemNum >= Conf.iCostItemCnt)
                    {
                        ISpriteManager spriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
                        if (spriteMgr != null)
                        {
                            string spriteName;
                            // The item icon is chosen by card type from one sprite sheet; unknown
                            // types use an empty sprite name.
                            switch (Conf.eChooseCardType)
                            {
                                case pelnelix.ENMChooseAssistantCardType.ENM_CHOOSE_ASSISTANT_BY_BINDGOLD_ONE_TIME:
                                    spriteName = "itemIcon_Bule_RGB";
                                    break;
                                case pelnelix.ENMChooseAssistantCardType.ENM_CHOOSE_ASSISTANT_BY_GOLD_ONE_TIME:
                                    spriteName = "itemIcon_Red_RGB";
                                    break;
                                case pelnelix.ENMChooseAssistantCardType.ENM_CHOOSE_ASSISTANT_BY_GOLD_FIVE_TIME:
                                    spriteName = "itemIcon_Purple_RGB";
                                    break;
                                default:
                                    spriteName = string.Empty;
                                    break;
                            }
                            Sprite sprite = spriteMgr.LoadSingleSpriteInMultipleSprite("Resources/UI/Texture/Assistant/Assistant_rgbs/Assistant_RGB_32", spriteName, true);
                            if (sprite != null)
                            {
                                MoneyType.sprite = sprite;

                                IResourceManager resMgr = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                                if (resMgr != null)
                                {
                                    // The material is set in OnMaterialLoaded, which gets this
                                    // Image back as its custom parameter.
                                    resMgr.LoadResource("Resources/UI/Texture/Assistant/Assistant_mats/Assistant.mat", typeof(Material), OnMaterialLoaded, MoneyType, true, false);
                                }
                            }
                            else
                            {
                                MoneyType.sprite = null;
                                MoneyType.material = null;
                            }
                        }
                        // Returns so the money icon and price below don't overwrite the item
                        // display.
                        Price.color = Color.white;
                        Price.text = Conf.iCostItemCnt.ToString();
                        return;
                    }
                }

                // Money path: the currency icon and formatted price, with the price shown red when
                // the player holds less than the cost; e.g. a cost of 300 with 250 held shows red.
                MoneyType.sprite = Singleton<CurrencySys>.Instance.GetCurrencyIcon(Conf.eCostMoneyType);
                MoneyType.material = PublicResource.data.CommonMaterial;
                Price.text = TextUtility.GetPriceNumStr((net.EnmMoneyType)Conf.eCostMoneyType, Conf.iCostMoneyCnt);

                IMoneyManager MoneyMgr = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
                if (MoneyMgr != null)
                {
                    Price.color = (Conf.iCostMoneyCnt <= MoneyMgr.GetPlayerMoneyCount((net.EnmMoneyType)Conf.eCostMoneyType, true))
                        ? Color.white
                        : Color.red;
                }
            }
        }

        /// <summary>
        /// Loader callback: when loading failed it logs the error and leaves the image unchanged;
        /// otherwise customParam must be the Image passed to LoadResource.
        /// </summary>
        private static void OnMaterialLoaded(Object resource, string error, string resourcePath, object customParam)
        {
            if (resource == null)
            {
                Debug.Error(error);
                return;
            }
            Image image = customParam as Image;
            if (image != null)
            {
                Material mat = resource as Material;
                image.material = mat;
            }
        }

        /// <summary>
        /// Sets button 1's grey state and picks its tip from three cases in order: daily limit
        /// reached, cooldown still running, or draws remaining.
        /// </summary>
        void RefreshSilverTips()
        {
            if (Silver1 == null)
                return;

            System.DateTime dtLast = TimeUtility.GetDateTime(Silver1.iLastChooseCardTime);
            System.DateTime dtNowSer = TimeUtility.GetDateTime((int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));

            // Time left in the cooldown is the last draw time plus iIntervalMins minus server
            // time; e.g. a last draw at 10:00, an interval of 30 and a current time of 10:20 give
            // 600 seconds, so the button stays grey.
            System.TimeSpan ts = dtLast.AddMinutes(Silver1.iIntervalMins) - dtNowSer;

            // isWaitingResMsg keeps button 1 grey during the wait after a click; the limit test is
            // an equality, so it counts only when iChooseCardCnt equals the maximum exactly.
            UI_Utl.SetButtonGrey(m_ChooseBtn1,
                Silver1.EverydayMaxChooseTimes == Silver1.iChooseCardCnt
                || ts.TotalSeconds > 0.0
                || isWaitingResMsg);

            if (Silver1.EverydayMaxChooseTimes == Silver1.iChooseCardCnt)
            {
                m_Tips1.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CHOOSE_ASSISTANT_FIVE_MUST_YELLOW, Silver1.iPurleCardLeftCnt.ToString());
            }
            else if (ts.TotalSeconds > 0.0)
            {
                m_Tips1.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CHOOSE_ASSISTANT_TIME_ABLE, StringUtility.GetFormatTimeString((int)ts.TotalSeconds));
            }
            else
            {
                m_Tips1.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_CHOOSE_ASSISTANT_TIMES_REMAIN, (Silver1.EverydayMaxChooseTimes - Silver1.iChooseCardCnt).ToString());
            }

            // Seconds until midnight by the server clock, which is 86400 minus the seconds elapsed
            // today; e.g. 18:30:00 gives 86400 - 66600 = 19800.
            m_Reset1.text = Singleton<GameTextManager>.Instance.GetGameText(
                ENMGameTextID.TEXTID_CHOOSE_ASSISTANT_TIME_RESET,
                StringUtility.GetFormatTimeString((86400 - dtNowSer.Hour * 3600 - dtNowSer.Minute * 60 - dtNowSer.Second)));
        }

        void RefreshGoldTips()
        {
            if (Gold1 == null)
                return;

            System.DateTime dtNowSer = TimeUtility.GetDateTime((int)Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr));

            // The same countdown to server midnight, used for the gold free-draw reset text.
            m_Reset2.text = Singleton<GameTextManager>.Instance.GetGameText(
                ENMGameTextID.TEXTID_CHOOSE_ASSISTANT_TIME_FREE,
                StringUtility.GetFormatTimeString((86400 - dtNowSer.Hour * 3600 - dtNowSer.Minute * 60 - dtNowSer.Second)));
        }

        /// <summary>
        /// 初始化奖励物品列表
        /// </summary>
        public void InitRewardItemList()
        {
            // Both references are required; without them the grid stays empty.
            if (m_AssistItemPrefab == null || m_Grid1RectTrans == null)
            {
                return;
            }

            List<pelnelix.AssistantCardPoolConf> confList = Singleton<AssistantSys>.Instance.GetAssistantCardPoolConfList(m_CurShowType);
            // Creates only the missing item views; e.g. 3 existing views and 8 configs add 5.
            if (m_ItemList.Count < confList.Count)
            {
                AddAssistantItemList(confList.Count - m_ItemList.Count);
            }

            int i;
            for (i = 0; i < m_ItemList.Count; i++)
            {
                if (i < confList.Count)
                {
                    m_ItemList[i].Init(confList[i].ItemNO);
                    m_ItemList[i].gameObject.SetActive(true);
                }
                else
                {
                    m_ItemList[i].gameObject.SetActive(false);
                }
            }

            GridLayoutGroup layout = m_Grid1RectTrans.GetComponent<GridLayoutGroup>();
            // The width is (cell + spacing) times ceil(count/2) plus one, minus left padding; e.g.
            // 7 entries with a 100 cell and 10 spacing give 110 * (4 + 1) - padding.left = 550 -
            // padding.left.
            m_Grid1RectTrans.sizeDelta = new Vector2((layout.cellSize.x + layout.spacing.x) * ((confList.Count + 1) / 2 + 1f) - layout.padding.left, m_Grid1RectTrans.sizeDelta.y);
        }

        /// <summary>
        /// 增加物品列表
        /// </summary>
        private void AddAssistantItemList(int iNum)
        {
            for (int i = 0; i < iNum; ++i)
            {
                // New items keep their reset local transform when parented because
                // worldPositionStays is false, and stay inactive until InitRewardItemList fills
                // them.
                GameObject goItem = (GameObject)GameObject.Instantiate(m_AssistItemPrefab);
                goItem.transform.localScale = Vector3.one;
                goItem.transform.localPosition = Vector3.zero;
                goItem.transform.localRotation = Quaternion.identity;
                goItem.transform.SetParent(m_Grid1RectTrans, false);
                goItem.SetActive(false);
                ChooseAssistantItem eventItem = goItem.GetComponent<ChooseAssistantItem>();
                // Instances without a ChooseAssistantItem are still created under the grid but are
                // never tracked or shown.
                if (eventItem != null)
                {
                    m_ItemList.Add(eventItem);
                }
            }
        }

        /// <summary>
        /// Button index from the UI event: 0 is the bind-gold single draw, 1 the gold single draw,
        /// 2 the gold five-draw; other values, or a missing config, do nothing.
        /// </summary>
        public void OnChooseBtnClick(int value)
        {
            if (value == 0 && Silver1 != null)
            {
                OnChooseBtnClick(Silver1);
            }

            if (value == 1 && Gold1 != null)
            {
                OnChooseBtnClick(Gold1);
            }

            if (value == 2 && Gold5 != null)
            {
                OnChooseBtnClick(Gold5);
            }
        }

        /// <summary>
        /// True during the three seconds after a draw request; RefreshSilverTips reads it to keep
        /// button 1 grey.
        /// </summary>
        private bool isWaitingResMsg = false;

        /// <summary>
        /// Greys all three buttons, waits, then restores buttons 2 and 3 directly; button 1 comes
        /// back through RefreshSilverTips once isWaitingResMsg clears.
        /// </summary>
        private IEnumerator WaitForButtonEnable(float fWaitTime, Material mat, Material grayMat)
        {
            UI_Utl.SetButtonGrey(m_ChooseBtn1, true, grayMat);
            UI_Utl.SetButtonGrey(m_ChooseBtn2, true, grayMat);
            UI_Utl.SetButtonGrey(m_ChooseBtn3, true, grayMat);

            isWaitingResMsg = true;
            yield return new WaitForSeconds(fWaitTime);

            UI_Utl.SetButtonGrey(m_ChooseBtn2, false, mat);
            UI_Utl.SetButtonGrey(m_ChooseBtn3, false, mat);
            isWaitingResMsg = false;
            yield return null;
        }

        void OnChooseBtnClick(ChooseAssistantConf conf)
        {
            IMoneyManager MoneyMgr = (IMoneyManager)GameKernel.Get(EServiceType.MoneyManager);
            if (MoneyMgr != null && conf != null)
            {
                // A remaining free draw sets the money cost to 0 but does not skip the item path
                // below.
                int iCostMoney = conf.iCostMoneyCnt;

                if (conf.iLeftFreeeCnt > 0)
                    iCostMoney = 0;

                if (conf.iCostItemNo > 0 && conf.iCostItemCnt > 0)
                {
                    int iItemNum = Singleton<GamePropsSys>.Instance.GetItemNum((uint)conf.iCostItemNo);
                    if (iItemNum >= conf.iCostItemCnt)
                    {
                        // With enough items, the request is sent straight away without the money
                        // check.
                        Singleton<AssistantSys>.Instance.ReqChooseAssistantCard(conf.eChooseCardType, (int)conf.eCostMoneyType, iCostMoney);
                        StartCoroutine(WaitForButtonEnable(3.0f, PublicResource.data.CommonMaterial, PublicResource.data.CommonGreyMaterial));
                        return;
                    }
                }

                // The request and button wait happen only in the callback handed to
                // CheckMoneyIsEnough, not directly here.
                MoneyMgr.CheckMoneyIsEnough(conf.eCostMoneyType, iCostMoney, new System.Action(delegate ()
                {
                    Singleton<AssistantSys>.Instance.ReqChooseAssistantCard(conf.eChooseCardType, (int)conf.eCostMoneyType, iCostMoney);
                    StartCoroutine(WaitForButtonEnable(3.0f, PublicResource.data.CommonMaterial, PublicResource.data.CommonGreyMaterial));
                }));
            }
        }

        public void OnCloseBtnClick()
        {
            Singleton<UISys>.Instance.DestroyUI(UIID.UIID_ChooseAssistant, false);
        }
    }
}
