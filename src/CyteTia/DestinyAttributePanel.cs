/*
 * Shows the attribute panel for one destiny node. UpdateElement takes a type, real quality and
 * order. It adds up the bonuses of every opened destiny before that position and fills a preview
 * of the next node's bonuses. It also sets the name, the order counter, the daily upgrade count
 * and the button look, then shows either the max state or the next upgrade's cost through
 * UpdateUpgradeInfo. Four arrays indexed by attribute slot are reset and refilled on each call and
 * handed row by row to the DestinyAttribute entries. A button click runs OnClickBtnUpgradeDestiny
 * (daily limit and money check), then _OnMoneyEnoughCallback (item check), which asks SkillUI to
 * upgrade and disables the button.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using net;
using pelnelix;
namespace CyteTia
{
    public class DestinyAttributePanel : MonoBehaviour
    {
        public DestinyMainPanel destinyScript;
        public Text nameTxt;
        public Text countTxt;
        public DestinyAttribute[] attributeList;
        #region UpgradeInfo
        public Image moneyIcon;
        public Text moneyCountTxt;
        public Text succRatioTxt;
        public Text levelTxt;
        public IconBox m_itemIcon;
        public Text m_itemCountTxt;
        public Text m_itemName;
        #endregion
        public GameObject maxObj;
        public GameObject upgradeRoot;
        public GameObject upgradeMax;
        public Button upgradeBtn;
        public Text m_upGradeBtnText;
        public Image m_upGradeBtnImage;
        public RectTransform m_rectAttrList;
        public Text m_TodayUpgradeTimes;
        /// <summary>
        /// Display name for each attribute slot. It is built once from the base destiny config and
        /// kept across UpdateElement calls.
        /// </summary>
        private string[] m_attAddNameArr;
        /// <summary>
        /// Per slot, whether the next destiny adds a positive value. Cleared to false at the start
        /// of each UpdateElement.
        /// </summary>
        private bool[]   m_hasNextAttAddArr;
        /// <summary>
        /// Running total per slot of the values from all opened destinies. Zeroed at the start of
        /// each UpdateElement.
        /// </summary>
        private int[] m_attAddValueArr;
        /// <summary>
        /// The next destiny's value per slot as text. Slots that gain nothing stay as an empty
        /// string.
        /// </summary>
        private string[] m_nextAttAddValueArr;
        /// <summary>
        /// Next-destiny config last shown by UpdateElement. The click handler and the money
        /// callback read its type, money cost and item requirement from here.
        /// </summary>
        private DestinyConf m_ShowedDestinyConf = null;
        /// <summary>
        /// Id handed to the achieve-channel popup when the player holds fewer of the required item
        /// than the config asks for.
        /// </summary>
        private const int m_lackDestinyStoneId = 31;
        /// <summary>
        /// Drops references to UI objects and the shown config when the component is destroyed. The
        /// attributeList entries are cleared before the array itself.
        /// </summary>
        void OnDestroy()
        {
            destinyScript = null;
            nameTxt = null;
            countTxt = null;
            if (attributeList != null)
            {
                for (int i = 0; i < attributeList.Length; i++)
                {
                    attributeList[i] = null;
                }
                attributeList = null;
            }
            moneyIcon = null;
            moneyCountTxt = null;
            succRatioTxt = null;
            levelTxt = null;
            m_itemIcon = null;
            m_itemCountTxt = null;
            m_itemName = null;
            maxObj       = null;
            upgradeRoot  = null;
            upgradeMax   = null;
            upgradeBtn   = null;
            m_rectAttrList = null;
            m_ShowedDestinyConf = null;
            m_TodayUpgradeTimes = null;
        }

        /// <summary>
        /// Does nothing when the id is zero. Otherwise it writes the item's name to the text when
        /// base info exists and builds props with the given count into the icon box. It then
        /// restyles the box's "PropsNum_Layer" child: font 30, height 50, moved to y = -20.
        /// </summary>
        private void SetExtraAward(int _extraAwardID, Text AwardText, IconBox m_IconBox,int awardCount)
        {
            if (_extraAwardID != 0)
            {
                ClientGoodsBaseInfo PropsInfo = CyteTia.Framework.Singleton<GamePropsSys>.Instance.GetPropsItemBaseAttrByItemID((uint)_extraAwardID);
                if (PropsInfo != null)
                {
                    AwardText.text = PropsInfo.ItemName;
                }

                IGamePropsSys propsSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
                GameProps props = propsSys.BuildGameProps((uint)_extraAwardID);                
                props.Count = awardCount;                
                m_IconBox.SetProps(props, (int)EUIType.singleLayer);

                var PropsNum = m_IconBox.transform.Find("PropsNum_Layer");
                if (PropsNum != null)
                {
                    var text = PropsNum.GetComponent<Text>();
                    text.fontSize = 30;
                    var rect = PropsNum.GetComponent<RectTransform>();
                    rect.sizeDelta = new Vector2(rect.sizeDelta.x, 50f);
                    PropsNum.localPosition = new Vector3(PropsNum.localPosition.x, -20f, PropsNum.localPosition.z);
                }
            }
        }



        /// <summary>
        /// Rebuilds the whole panel for the destiny at (type, realQuality, order). Pass upgrade =
        /// true right after an upgrade to scroll the list and play the row effect.
        /// </summary>
        public void UpdateElement(byte type,
                                  byte realQuality, 
                                  byte order,
                                  bool upgrade = false)
        {
            // Stops unless there is exactly one row per attribute slot and at least ten slots. The
            // slot arrays below are sized by the same constant, so the row loop stays in range.
            if (attributeList == null
                || attributeList.Length != DestinyCommDef.DESTINY_ATTRIBUTE_ADD_COUNT
                || DestinyCommDef.DESTINY_ATTRIBUTE_ADD_COUNT < 10)
            {
                return;
            }

            IDestinySys destinySys = CyteTia.Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
            if (destinySys == null)
            {
                return;
            }

            // intial each attribute's name and value 
            InitAddAttNameArr();
            // The value and preview arrays are cleared on every call, so nothing from the previous
            // node leaks into this one. The name array is only filled the first time.
            ResetAttAddValueArr();
            ResetHasNextAttAddArr();
            ResetNextAttAddValueArr();

            // add all destinies that are open before this position
            List<DestinyConf> openedDestinyList = destinySys.GetOpenedDestinyList(type, realQuality, order);
            if (openedDestinyList != null)
            {
                for (int i = 0; i < openedDestinyList.Count; i++)
                {
                    if (openedDestinyList[i] == null || openedDestinyList[i].attrAddList == null)
                    {
                        continue;
                    }

                    if (attributeList.Length > m_attAddValueArr.Length)
                    {
                        continue;
                    }

                    // Adds slot j of this destiny into the running total. For example, two opened
                    // destinies giving 5 and 8 to slot 0 show 13.
                    for (int j = 0; j < openedDestinyList[i].attrAddList.Length; j++)
                    {
                        m_attAddValueArr[j] += (int)openedDestinyList[i].attrAddList[j].AttrValue;
                    }

                }
            }

            // The next destiny in the same type decides between the upgrade view and the max view.
            // The current config only supplies the quality used for colour and name; both default
            // to 1 when it is missing.
            DestinyConf nextDestinyConf = destinySys.GetNextDestinyConfInSameType(type, realQuality, order);
            DestinyConf destinyConf = destinySys.GetDestinyConf(type, realQuality, order);
            byte quality = 1;
            byte subQuality = 1;
            if (destinyConf != null)
            {
                quality = destinyConf.quality;
                subQuality = destinyConf.subQuality;
            }
            // Order 10 gets the yellow button sprite and its own label. Every other order gets the
            // blue sprite and the other label.
            if (order == 10)
            {
                if (null != m_upGradeBtnText)
                {
                    m_upGradeBtnText.text = "突 破";
                }
                if (null != m_upGradeBtnImage)
                {
                    m_upGradeBtnImage.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "btn_yellow_RGB");
                }
            }
            else
            {
                if (null != m_upGradeBtnText)
                {
                    m_upGradeBtnText.text = "修 煉";
                }
                if (null != m_upGradeBtnImage)
                {
                    m_upGradeBtnImage.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "btn_blue_RGB");
                }
               
            }

            CSOneTianmingMonster monsterInfo = destinySys.GetOneTianmingMonsterInfo(type);
            if (null != monsterInfo)
            {
                // Shows today's upgrade count against the per-day maximum for this type.
                m_TodayUpgradeTimes.text = string.Format("今日次數:{0}/{1}",monsterInfo.iTodayUpgadeNum,monsterInfo.iMaxUpgadeNumPerDay);
            }
            
            // No next destiny means the type is maxed. The counter is hidden, maxObj and
            // upgradeMax are shown instead of the upgrade block, and upgradeMax is greyed with the
            // main panel's gray material.
            if (nextDestinyConf == null)
            {
                if (nameTxt != null)
                {
                    nameTxt.color = DestinyCommDef.GetDestinyQualityColor(quality);
                    nameTxt.text = DestinyCommDef.GetDestinyNameWithQuality(type, quality, subQuality);
                }

                if (countTxt != null)
                {
                    countTxt.color = DestinyCommDef.GetDestinyQualityColor(quality);
                    countTxt.gameObject.SetActive(false);
                }
                if (maxObj != null)
                {
                    maxObj.SetActive(true);
                }


                if (upgradeMax != null && upgradeRoot != null)
                {
                    upgradeRoot.SetActive(false);
                    upgradeMax.SetActive(true);
                    UI_Utl.SetButtonGrey(upgradeMax, true, destinyScript.grayMaterial);
                }
            }
            else
            {
                // Kept so the click handler upgrades the node whose cost is being displayed.
                m_ShowedDestinyConf = nextDestinyConf;
                if (upgradeMax != null && upgradeRoot != null)
                {
                    upgradeRoot.SetActive(true);
                    upgradeMax.SetActive(false);
                }
                if (maxObj != null)
                {
                    maxObj.SetActive(false);
                }

                if (nameTxt != null)
                {
                    nameTxt.color = DestinyCommDef.GetDestinyQualityColor(quality);
                    nameTxt.text = DestinyCommDef.GetDestinyNameWithQuality(type, quality, subQuality);
                }

                if (countTxt != null)
                {
                    countTxt.gameObject.SetActive(true);
                    countTxt.color = DestinyCommDef.GetDestinyQualityColor(quality);
                    // For example, order 3 displays "(3/" followed by DESTINY_MAX_ORDER and ")".
                    countTxt.text = string.Format("({0}/{1})", order, DestinyCommDef.DESTINY_MAX_ORDER);
                }
                
                // Limits the loop to the shortest of the two preview arrays and the next destiny's
                // bonus list, so no index runs past any of them.
                int arrayMinLength = Mathf.Min(Mathf.Min(m_hasNextAttAddArr.Length, m_nextAttAddValueArr.Length), nextDestinyConf.attrAddList.Length);
                
                for (int i = 0; i < arrayMinLength; i++)
                {
                    // Zero or negative bonuses leave the slot without a preview: its flag stays
                    // false and its text stays empty.
                    if (nextDestinyConf.attrAddList[i].AttrValue <= 0)
                    {
                        continue;
                    }

                    m_hasNextAttAddArr[i] = true;
                    m_nextAttAddValueArr[i] = nextDestinyConf.attrAddList[i].AttrValue.ToString();
                }
            }

            // Pushes each slot's name, total, preview flag and preview text to its row. This
            // relies on the length check at the top of the method.
            for (int i = 0; i < attributeList.Length; i++)
            {
                attributeList[i].UpdateElement(m_attAddNameArr[i], 
                                               m_attAddValueArr[i].ToString(), 
                                               m_hasNextAttAddArr[i], 
                                               m_nextAttAddValueArr[i]);
            }

            // The row just raised is order - 1; for example, order 4 gives index 3. The last row
            // scrolls the list back to 0, any other row scrolls to its own index, and the effect
            // plays only for an index inside the row list.
            if (upgrade)
            {
                int index = order - 1;
                if (index == attributeList.Length - 1)
                {
                    UpdateListRectPos(0);
                }
                else
                {
                    UpdateListRectPos(index);
                }
                if (index >= 0 && index < attributeList.Length)
                {
                    attributeList[index].PlayUpgradeEff(index);
                }
            }

            // Cost info is refreshed only when a next destiny exists. In the max state the upgrade
            // block is hidden, so its old values are not seen.
            if (nextDestinyConf != null)
            {
                UpdateUpgradeInfo(nextDestinyConf.moneyId, nextDestinyConf.moneyCount, nextDestinyConf.ItemID, nextDestinyConf.ItemCount, nextDestinyConf.sucdRatio, nextDestinyConf.level);
            }
        }

        /// <summary>
        /// Scrolls the attribute list so the given row comes into view, using posY = (index - 2) *
        /// 33.4. Indices 2 to 5 never move the list. A move within 64 units is also skipped. For
        /// example, index 8 gives 200.4, far from y = 0, so the list moves. Index 1 gives -33.4,
        /// within 64 of 0, so it stays.
        /// </summary>
        private void UpdateListRectPos(int index)
        {
            if (m_rectAttrList == null)
            {
                return;
            }
            if (index >= 2 && index <= 5)
            {
                return;
            }

            float posY = (index - 2)*33.4f;
            
            Vector2 v = m_rectAttrList.anchoredPosition;
            float dis = Mathf.Abs(posY - v.y);
            if (dis <= 64.0f){
                return;
            }
            v.y = posY;
            m_rectAttrList.anchoredPosition = v;
        }

        /// <summary>
        /// Needs a shown next destiny. At the daily limit it shows a message and stops. Otherwise
        /// it asks MoneyManager to check the cost and continue in _OnMoneyEnoughCallback.
        /// </summary>
        public void OnClickBtnUpgradeDestiny()
        {
            IDestinySys destinySys = CyteTia.Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
            if (destinySys == null)
            {
                return;
            }
            if (null != m_ShowedDestinyConf)
            {
               CSOneTianmingMonster monsterInfo= destinySys.GetOneTianmingMonsterInfo(m_ShowedDestinyConf.type);
               if (monsterInfo != null && monsterInfo.iTodayUpgadeNum >= monsterInfo.iMaxUpgadeNumPerDay)
               {
                    // 天命今日升级次数达到上限
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_DESTINY_TODAY_UPGRADE_TIME_MAX, true);
                    return;
                }
                CyteTia.Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough((net.EnmMoneyType)m_ShowedDestinyConf.moneyId, m_ShowedDestinyConf.moneyCount, _OnMoneyEnoughCallback);
            }
        }
        /// <summary>
        /// Reached once money is judged enough. A short item count opens the achieve-channel popup
        /// and ends without upgrading. If the props service is missing, the item check is skipped.
        /// After SkillUI.UpgradeDestiny the button stays disabled until
        /// SetUpgradeButtonStatus(true) is called.
        /// </summary>
        private void _OnMoneyEnoughCallback()
        {
            
            IGamePropsSys gamePropsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                int itemCount = gamePropsSys.GetItemNum((uint)this.m_ShowedDestinyConf.ItemID);
                if (itemCount < this.m_ShowedDestinyConf.ItemCount)
                {
                    //道具不足时弹窗
                    CyteTia.Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel(m_lackDestinyStoneId, 0);
                    return ;
                }
                
            }
            SkillUI skillUI = SkillUI.GetSkillUI();
            if (skillUI != null)
            {
                skillUI.UpgradeDestiny();
            }
            SetUpgradeButtonStatus(false);
        }
        /// <summary>
        /// Enables or disables the upgrade button and greys it while it is not interactable.
        /// </summary>
        public void SetUpgradeButtonStatus(bool interactable)
        {
            if (upgradeBtn != null)
            {
                upgradeBtn.interactable = interactable;
                UI_Utl.SetButtonGrey(upgradeBtn.gameObject, !interactable, destinyScript.grayMaterial);
            }
        }
        /// <summary>
        /// Fills the cost area for the next upgrade. Nothing is updated unless the currency service
        /// exists and has a definition for currencyId.
        /// </summary>
        private void UpdateUpgradeInfo(byte currencyId, int currencyCount, int itemID,byte itemCount,int succRatio,int level)
        {

            ICurrencySys currencySys = CyteTia.Framework.GameKernel.Get<ICurrencySys>(EServiceType.CurrencySys);
            if (currencySys == null)
            {
                return;
            }
            CurrencyDefine tmpCurrencyDefine = null;
            if (currencySys.currencyDefineDic != null)
            {
                currencySys.currencyDefineDic.TryGetValue(currencyId, out tmpCurrencyDefine);
            }
            if (tmpCurrencyDefine == null)
            {
                return;
            }

            if (null != m_itemCountTxt)
            {
                m_itemCountTxt.text = itemCount.ToString();
                m_itemCountTxt.color = Color.white;
                IGamePropsSys gamePropsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                if (gamePropsSys != null)
                {
                    int count = gamePropsSys.GetItemNum((uint)itemID);
                    // When short, the owned count is wrapped in red rich-text colour tags. For
                    // example, needing 3 and owning 1 shows "3", then red "(…1)".
                    if (count < itemCount)
                    {
                        m_itemCountTxt.text = itemCount.ToString() + "<color=red>(擁有" + count + ")</color>";
                    }
                    else
                    {
                        m_itemCountTxt.text = itemCount.ToString() + "(擁有" + count + ")";    
                    }
                }

            }

            if (null != m_itemIcon)
            {
                IGamePropsSys gamePropsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                GameProps props = gamePropsSys.BuildGameProps((uint)itemID);
                m_itemIcon.Clear(false);
                m_itemIcon.SetProps(props, (int)EUIType.desInfoLayer);

            }
            if (null != m_itemName)
            {
                IGamePropsSys gamePropsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                GameProps props = gamePropsSys.BuildGameProps((uint)itemID);
                if (props != null)
                {
                    m_itemName.text = props.PropsName;
                }
            }
            
            if (moneyCountTxt != null)
            {
                moneyCountTxt.text = TextUtility.GetPriceStr((net.EnmMoneyType)tmpCurrencyDefine.bCurrencyID,currencyCount,false);
                long playerHasCount = CyteTia.Framework.Singleton<MoneyManager>.Instance.GetPlayerMoneyCount((net.EnmMoneyType) (int)tmpCurrencyDefine.bCurrencyID, true);
                // The money amount turns red when the player holds less than the cost and white
                // otherwise.
                if (playerHasCount < currencyCount)
                {
                    moneyCountTxt.color = Color.red;
                }
                else
                {
                    moneyCountTxt.color = Color.white;
                }
            }

            if (succRatioTxt != null)
            {
                succRatioTxt.text = string.Format("{0}%", succRatio);
            }

            if (levelTxt != null)
            {
                levelTxt.text = level.ToString();
            }

            if (moneyIcon != null)
            {
                // Skips reloading the icon when the current sprite's name already matches the
                // currency's UI icon name. This is the last step, so returning here skips nothing
                // else.
                if (moneyIcon.sprite != null 
                    && moneyIcon.sprite.name == tmpCurrencyDefine.szUIIcon)
                {
                    return;
                }
                Sprite spr = currencySys.GetCurrencyIcon((net.EnmMoneyType)(int)currencyId);
                moneyIcon.sprite = spr;
            }

        }


        /// <summary>
        /// Builds the slot names once, from the base config at the minimum type, real quality and
        /// order. The slot order of that config names every row for all destinies.
        /// </summary>
        private void InitAddAttNameArr()
        {
            if (m_attAddNameArr != null && m_attAddNameArr.Length > 0)
            {
                return;
            }

            IDestinySys destinySys = CyteTia.Framework.GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
            if (destinySys == null)
            {
                return;
            }

            DestinyConf destinyConf = destinySys.GetDestinyConf(DestinyCommDef.DESTINY_MIN_TYPE,
                                                                DestinyCommDef.DESTINY_REAL_MIN_QUALITY,
                                                                DestinyCommDef.DESTINY_MIN_ORDER);
            if (destinyConf == null)
            {
                Debug.Error("Destiny Config Data Error, No data with type={0},realquality={1},order={2}", 
                    DestinyCommDef.DESTINY_MIN_TYPE, DestinyCommDef.DESTINY_REAL_MIN_QUALITY, DestinyCommDef.DESTINY_MIN_ORDER);
                return;
            }
            if (destinyConf == null
                || DestinyCommDef.DESTINY_ATTRIBUTE_ADD_COUNT < 10)
            {
                return;
            }
            // The array is sized to the full slot count even if the base config lists fewer
            // attributes.
            if (m_attAddNameArr == null)
            {
                m_attAddNameArr = new string[DestinyCommDef.DESTINY_ATTRIBUTE_ADD_COUNT];
            }

            ITitleManager titleMgr = CyteTia.Framework.GameKernel.Get<ITitleManager>(EServiceType.TitleManager);
            if (titleMgr == null)
            {
                return;
            }
            // Copies up to the shorter of the two lengths. Any extra slots keep a null name.
            int minLength = Mathf.Min(m_attAddNameArr.Length, destinyConf.attrAddList.Length);
            for (int i = 0; i < minLength; i++)
            {
                m_attAddNameArr[i] = titleMgr.GetPropertyName((EnmResActorAttrType)destinyConf.attrAddList[i].AttrID);
            }
        }
        /// <summary>
        /// Same as ResetAttAddValueArr.
        /// </summary>
        private void InitAttAddValueArr()
        {
            ResetAttAddValueArr();
        }
        /// <summary>
        /// Allocates the array on first use and zeros it. Later calls reuse the same array.
        /// </summary>
        private void ResetAttAddValueArr()
        {
            if (m_attAddValueArr == null)
            {
                m_attAddValueArr = new int [DestinyCommDef.DESTINY_ATTRIBUTE_ADD_COUNT];
            }

            for (int i = 0; i < m_attAddValueArr.Length; i++)
            {
                m_attAddValueArr[i] = 0;
            }
        }
        private void InitHasNextAttAddArr()
        {
            ResetHasNextAttAddArr();
        }
        /// <summary>
        /// Allocates on first use and clears every flag to false. Later calls reuse the same array.
        /// </summary>
        private void ResetHasNextAttAddArr()
        {
            if (m_hasNextAttAddArr == null)
            {
                m_hasNextAttAddArr = new bool[DestinyCommDef.DESTINY_ATTRIBUTE_ADD_COUNT];
            }

            for (int i = 0; i < m_hasNextAttAddArr.Length; i++)
            {
                m_hasNextAttAddArr[i] = false;
            }
        }
        private void InitNextAttAddValueArr()
        {
            ResetNextAttAddValueArr();
        }
        /// <summary>
        /// Allocates on first use and sets every entry to string.Empty, so rows without a preview
        /// get empty text rather than null.
        /// </summary>
        private void ResetNextAttAddValueArr()
        {
            if (m_nextAttAddValueArr == null)
            {
                m_nextAttAddValueArr = new string[DestinyCommDef.DESTINY_ATTRIBUTE_ADD_COUNT];
            }

            for (int i = 0; i < m_nextAttAddValueArr.Length; i++)
            {
                m_nextAttAddValueArr[i] = string.Empty;
            }
        }
    }

}
