/*
 * Drives the statuary wish window: reward icons on two pages, the king statuary's title and
 * holder, a free-wish or cost line refreshed each second, the wish value and daily count, and the
 * wish button. Start fills everything once and starts the one-second timer coroutine. Update only
 * reopens the wish button after a click. A wish passes the money check, sends the request, then
 * locks the button for 1.5 seconds.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CyteTia;
using System;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class StatuaryWishMainPanel : MonoBehaviour
    {
        /// <summary>
        /// The displayed wish value is the cumulative money scaled so that reaching the threshold
        /// reads as 300.
        /// </summary>
        public const int MAX_SHOWED_WISH_VALUE = 300;

        public GameObject wishItemPrefab = null;

        ///# 0 左下角 非互動u物品/////////////////////////////////////////
        public RectTransform Grid1RectTrans = null;
        public RectTransform Grid2RectTrans = null;
        public RectTransform ContentRectTrans = null;

        public ContentSizeFitter csf = null;
        public GridLayoutGroup glg = null;
        ///# 1 右上 許願情況 /////////////////////////////////////////
        public Text freeDescTxt = null;
        public Text wishFreeTxt = null;

        public Text countryNameTxt = null;
        public Text kingNameTxt = null;

        public Text rewardDescTxt = null;

        public CurrencyUnit wishConsume = null;
        public Button wishBtn = null;
        ///# 2 右下 許願/////////////////////////////////////////
        public Text WishValueText = null;
        public Text LeftCntText = null;
        public GameObject CurWishValueGO = null;
        public Text FullWishValueText = null;

        public Text DescText = null;

        void OnDestroy()
        {
            wishItemPrefab = null;

            Grid1RectTrans = null;
            Grid2RectTrans = null;
            ContentRectTrans = null; 

            csf = null;
            glg = null;
            freeDescTxt = null;
            wishFreeTxt = null;

            countryNameTxt = null;
            kingNameTxt = null;

            rewardDescTxt = null;

            wishConsume = null;
            wishBtn = null;

            WishValueText = null;
            
            CurWishValueGO = null;
            FullWishValueText = null;
            DescText = null;
        }

        void Start()
        {
            InitRewardItemList();

            InitNameInfo();

            InitWishInfo();
            UpdateWishInfo();
            // 計時器
            StartCoroutine(_UpdateTimeStringCoroutine());
        }
        /// <summary>
        /// Set after a wish request is sent. Together with the click time, it lets Update re-enable
        /// the wish button 1.5 seconds later.
        /// </summary>
        bool m_checkBtnStatus = false;
        float m_lastClickBtnTime;
        void Update()
        {
            CheckWishBtnStatus();
        }

        // 关闭按钮
        public void OnClickCloseBtn()
        {
            IUISys uisys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uisys != null)
            {
                uisys.DestroyUI(UIID.UIID_StatuaryWishUI);
            }
        }

        // 獲取該界面的腳本
        public static StatuaryWishMainPanel GetStatuaryWishMainUI()
        {
            // Returns null when the window is not open, so callers must check before refreshing
            // it.
            IUISys uisys = (IUISys)GameKernel.Get(EServiceType.UISys);
            GameObject goRes = uisys.GetUI(UIID.UIID_StatuaryWishUI);
            if (goRes != null)
            {
                return goRes.GetComponent<StatuaryWishMainPanel>();
            }
            return null;

        }

        /// <summary>
        /// Builds the reward icons from the statuary system's list: the Free list while a free wish
        /// of CD type is available, otherwise the Pay list. It returns without touching the grids
        /// if the prefab, any of the three transforms, the service or the list is missing.
        /// </summary>
        public void InitRewardItemList()
        {
            if (this.wishItemPrefab == null || this.Grid1RectTrans == null || this.Grid2RectTrans == null || this.ContentRectTrans == null)
            {
                return;
            }
            IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (statuarySys == null)
            {
                return;
            }

            List<GameProps> propsList = null;
            //免費許願已開啟
            if (statuarySys.ifFree && statuarySys.wishFreeType == net.ENMStatuaryWishFreeType.ENM_STATUARY_WISH_FREE_TYPE_CD)
            {
                propsList = statuarySys.GetShownGamePropsList(StatuarySys.enmWishItemType.Free);
            }
            else
            {
                propsList = statuarySys.GetShownGamePropsList(StatuarySys.enmWishItemType.Pay);
            }

            if (propsList == null)
            {
                return;
            }
            // 销毁旧列表内容
            for (int i = 0; i < Grid1RectTrans.childCount; ++i)
            {
                // Destroy is deferred to the end of the frame, so childCount stays fixed and
                // indexing by i reaches every old child.
                Transform child = Grid1RectTrans.GetChild(i);
                if (child != null)
                {
                    Destroy(child.gameObject);
                }
            }

            for (int i = 0; i < Grid2RectTrans.childCount; ++i)
            {
                Transform child = Grid2RectTrans.GetChild(i);
                if (child != null)
                {
                    Destroy(child.gameObject);
                }
            }

            // Page one takes items 0 to 9 and page two takes items 10 to 19. Anything past 20 is
            // not shown. Example: 14 props give 10 icons in Grid1 and 4 in Grid2.
            int itemCount = Math.Min(propsList.Count, StatuaryCommdef.MAX_WISH_ITEM_PAGE_1);
            for (int index = 0; index < itemCount; ++index)
            {
                GameObject item = Instantiate(this.wishItemPrefab) as GameObject;
                item.transform.SetParent(this.Grid1RectTrans);
                item.transform.localScale = Vector3.one;
                // Keeps the prefab's x and y after reparenting but sets z to 0.
                item.transform.localPosition = new Vector3(item.transform.localPosition.x, item.transform.localPosition.y, 0);

                IconBox ib = item.GetComponent<IconBox>();
                if (ib != null)
                {
                    int sacle = 7;
                    ib.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
                    // A null entry still gets an instantiated icon slot, just without props.
                    if (propsList[index] != null)
                    {
                        ib.SetProps(propsList[index], sacle);
                    }
                }
            }

            itemCount = Math.Min(propsList.Count, StatuaryCommdef.MAX_WISH_ITEM_PAGE_1 + StatuaryCommdef.MAX_WISH_ITEM_PAGE_2);
            for (int index = StatuaryCommdef.MAX_WISH_ITEM_PAGE_1; index < itemCount; ++index)
            {
                GameObject item = Instantiate(this.wishItemPrefab) as GameObject;
                item.transform.SetParent(this.Grid2RectTrans);
                item.transform.localScale = Vector3.one;
                item.transform.localPosition = new Vector3(item.transform.localPosition.x, item.transform.localPosition.y, 0);

                IconBox ib = item.GetComponent<IconBox>();
                if (ib != null)
                {
                    int sacle = 7;
                    ib.m_eTipsType = EnmuTipsType.IconTips_NoBtn;
                    if (propsList[index] != null)
                    {
                        ib.SetProps(propsList[index], sacle);
                    }
                }
            }
            // Width is set a frame later so the layout has sized the newly added icons first.
            StartCoroutine(_SetContentWidth());
        }
        /// <summary>
        /// Content width becomes page one's actual width plus page two's preferred width, so the
        /// scroll area covers both pages.
        /// </summary>
        IEnumerator _SetContentWidth()
        {
            yield return null;
            if (ContentRectTrans != null && Grid1RectTrans != null && Grid2RectTrans != null)
            {
                ContentRectTrans.sizeDelta = new Vector2(Grid1RectTrans.rect.width + LayoutUtility.GetPreferredWidth(Grid2RectTrans), ContentRectTrans.sizeDelta.y);
            }
        }
        #region 初始化

        // 更新顯示國家和國王名稱
        public void InitNameInfo()
        {
            // Both texts must be assigned, otherwise nothing is shown. The title goes to
            // countryNameTxt and the holder's name to kingNameTxt, which shows 空缺 when the name is
            // empty.
            if (null == kingNameTxt || null == countryNameTxt)
            {
                return;
            }
            bool bIsEmperor = false;

            IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (statuarySys == null)
            {
                return;
            }

            string strCountryName = string.Empty;
            string fCreateStr = string.Empty;
            statuarySys.GetSelectedStatuaryInfo(enmStatuaryType.WangChengKing, ref fCreateStr, ref strCountryName, ref bIsEmperor);
            
            if (bIsEmperor)
            {
                countryNameTxt.text = "皇帝";
            }
            else
            {
                countryNameTxt.text = string.Format("{0}國王", fCreateStr);
            }

            if (strCountryName.Length == 0)
            {
                kingNameTxt.text = "空缺";
            }
            else
            {
                kingNameTxt.text = strCountryName;
            }
        }

        // 初始化説明
        public void InitWishInfo()
        {
            if(rewardDescTxt!=null)
            {
                IGameTextManager gameinfomgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameinfomgr != null)
                {
                    rewardDescTxt.text = gameinfomgr.GetGameText(ENMGameTextID.TEXTID_STATUARY_WISH_REWARD_DESC);
                }
            }            
        }

        #endregion

        #region 計時器
        
        /// <summary>
        /// Refreshes at once, then every second, until the coroutine stops because the object is
        /// disabled or destroyed.
        /// </summary>
        private IEnumerator _UpdateTimeStringCoroutine()
        {
            while (true)
            {
                _UpdateWishTimeString();
                yield return new WaitForSeconds(1);
            }
        }

        /// <summary>
        /// While a free wish is available, it picks the free text by free type (CHANCE or other),
        /// hides the cost and tells the statuary system the next wish costs 0. Otherwise it puts
        /// the countdown into the TEXTID_STATUARY_WISH_BAO_STR template, shows the money type and
        /// cost, and stores that cost as the next wish cost. A missing service or text field skips
        /// the whole update.
        /// </summary>
        private void _UpdateWishTimeString()
        {
            IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (statuarySys == null)
            {
                return;
            }


            IGameTextManager gmtxtsys = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            if (gmtxtsys == null)
            {
                return;
            }

            if (freeDescTxt == null || wishFreeTxt == null || wishConsume == null)
                return;

            bool free = statuarySys.ifFree;
            if (free)
            {
                if (statuarySys.wishFreeType == net.ENMStatuaryWishFreeType.ENM_STATUARY_WISH_FREE_TYPE_CHANCE)
                {
                     freeDescTxt.text = gmtxtsys.GetGameText(ENMGameTextID.TEXTID_STATUARY_WISH_FREE_2);
                }
                else
                {
                    freeDescTxt.text = gmtxtsys.GetGameText(ENMGameTextID.TEXTID_STATUARY_WISH_FREE_4);
                }
                wishFreeTxt.gameObject.SetActive(true);
                wishConsume.gameObject.SetActive(false);
                statuarySys.nextWishConsumeCount = 0;

            }
            else
            {
                int leftSec = 0;
                string text = StatuaryCommdef.GetNextFreeWishTimeStr(statuarySys.nextFreeWishTime, ref free, ref leftSec);

                freeDescTxt.text = gmtxtsys.GetGameText(ENMGameTextID.TEXTID_STATUARY_WISH_BAO_STR, new string[] { text });

                wishFreeTxt.gameObject.SetActive(false);
                wishConsume.gameObject.SetActive(true);
                wishConsume.UpdateCurrencyUnit(statuarySys.wishMoneyType, statuarySys.wishConsumeCount);
                statuarySys.nextWishConsumeCount = statuarySys.wishConsumeCount;
            }
        }


        #endregion

        #region 許願值

        public void UpdateWishInfo()
        {
            IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (statuarySys == null)
            {
                return;
            }

            // The value is the ratio of cumulative money to the threshold, scaled to 300 and
            // rounded by adding 0.5 before truncation. Example: 450 of 1000 gives 135.5, so 135.
            // 1000 of 1000 gives 300, which counts as full.
            uint wishValue = (uint)((float)statuarySys.curCumuMoneyNum / statuarySys.wishValueThreshold * MAX_SHOWED_WISH_VALUE + 0.5);
            if (wishValue < MAX_SHOWED_WISH_VALUE)//未滿
            {
                // Below 300 the progress object and normal description show. At 300 or more, the
                // full marker and the full-value description replace them.
                if (this.CurWishValueGO != null)
                {
                    this.CurWishValueGO.SetActive(true);
                }
                if (this.WishValueText != null)
                {
                    this.WishValueText.text = wishValue + "/" + MAX_SHOWED_WISH_VALUE;
                } 
                if(FullWishValueText!=null)
                {
                    FullWishValueText.gameObject.SetActive(false);
                }

                if (this.DescText != null)
                {
                    IGameTextManager gameinfomgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (gameinfomgr != null)
                    {
                        this.DescText.text = gameinfomgr.GetGameText(ENMGameTextID.TEXTID_WISH_DESC);
                    }
                }
            } 
            else //滿
            {
                if (this.CurWishValueGO != null)
                {
                    this.CurWishValueGO.SetActive(false);
                }
                if(FullWishValueText!=null)
                {
                    FullWishValueText.gameObject.SetActive(true);
                }

                if (this.DescText != null)
                {
                    IGameTextManager gameinfomgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                    if (gameinfomgr != null)
                    {
                        this.DescText.text = gameinfomgr.GetGameText(ENMGameTextID.TEXTID_WISH_DESC_FULL_WISHVALUE);
                    }
                }
            }
            // Rewrites the text after either branch with the value clamped to 300, so a value of
            // 360 reads 300/300.
            if (this.WishValueText != null)
            {
                if (wishValue > MAX_SHOWED_WISH_VALUE)
                {
                    wishValue = MAX_SHOWED_WISH_VALUE;
                }
                this.WishValueText.text = wishValue + "/" + MAX_SHOWED_WISH_VALUE;
            }
            if (this.LeftCntText != null)
            {
                // Remaining wishes today over the daily maximum. Example: a maximum of 5 with 2
                // used shows 3/5.
                this.LeftCntText.text = (statuarySys.maxWishCntPerDay - statuarySys.todayWishCnt).ToString() + "/" + statuarySys.maxWishCntPerDay;
            }
        }

        #endregion

        #region 許願

        // 許願，點擊參拜按鈕
        public void OnClickWishBtn()
        {
            IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (statuarySys != null)
            {
                // MoneyManager gets the configured money type and cost along with the callback.
                // The wish request itself is sent only from that callback.
                Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(statuarySys.wishMoneyType, (int)statuarySys.wishConsumeCount, _OnMoneyEnoughCallback);
            }
        }
        /// <summary>
        /// Sends the wish request, then greys out the wish button and records the time. Further
        /// clicks are blocked until CheckWishBtnStatus reopens the button.
        /// </summary>
        void _OnMoneyEnoughCallback()
        {
            // 下发参拜协议
            IStatuarySys statuarySys = GameKernel.Get<IStatuarySys>(EServiceType.StatuarySys);
            if (statuarySys != null)
            {
                statuarySys.ReqWishStatuary();
            }
            m_checkBtnStatus = true;
            m_lastClickBtnTime = Time.time;
            SetWishBtnStatus(false);
        }
        void CheckWishBtnStatus()
        {
            if(m_checkBtnStatus)
            {
                // The delay uses Time.time, so it follows Time.timeScale.
                if( (Time.time-m_lastClickBtnTime)>=1.5)
                {
                    SetWishBtnStatus(true);
                }
            }
        }
        /// <summary>
        /// Keeps the clickable state and the grey look in step. Does nothing when no button is
        /// assigned.
        /// </summary>
        void SetWishBtnStatus(bool enable)
        {
            if(wishBtn==null)
            {
                return;
            }
            wishBtn.interactable = enable;
           
            UI_Utl.SetButtonGrey(wishBtn.gameObject, !enable);
        }

        #endregion
    }
}
