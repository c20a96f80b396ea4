/*
 * Shows one exchange offer. InitWith takes an ExchangeInfo and lays out one to three cost slots: a
 * currency in the first slot followed by items, or items only. It compares each cost with the
 * hero's money or bag count, then fills in the reward icon and the remaining-count tip. A
 * shortfall turns that count red and clears canExchange, and the first short material id is kept
 * so a click opens its acquisition screen instead of sending a request. While enabled, the row
 * listens to exchange results, bag changes and hero attribute changes, and each of these calls
 * InitWith again with the stored info, so InitWith must have run once before any event arrives.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using net;
using System;
using CyteTia.Framework;

namespace CyteTia
{
    public class ExchangeItem : MonoBehaviour
    {
        public Image m_moneyImg;
        /// <summary>
        /// Parallel slot arrays: index i of m_costIcons, m_needTexts, m_curTexts and m_seps forms
        /// one cost slot, and InitWith uses slots 0 to 2. Slot 0 also pairs with m_moneyImg when
        /// the first cost is a currency.
        /// </summary>
        public IconBox[] m_costIcons;
        public IconBox m_destIcon;
        public Text[] m_needTexts = null;
        public Text[] m_curTexts = null;
        public Text[] m_seps = null;
        public Text m_dstNum;       // 兌換物品得到數
        public Text m_Tips;
        public Image m_exchangebtnImg;
        public Button m_exchangeBtn;
        /// <summary>
        /// Horizontal bounds in local space; DynamicLayout centres one or two cost slots on their
        /// midpoint.
        /// </summary>
        public float minX;
        public float maxX;

        ExchangeInfo m_info;
        /// <summary>
        /// Zero means nothing is short. Values below 11 are currency types and larger values are
        /// item ids, and OnClickExchange branches on that split.
        /// </summary>
        uint m_itemIdLack;   // 缺少的那種材料ID      
        /// <summary>
        /// Cleared by InitWith when any cost is short or the time-limited count is zero;
        /// OnClickExchange sends a request only while it is true.
        /// </summary>
        bool canExchange = true;

        /// <summary>
        /// Falls back to 0 before InitWith has stored an info.
        /// </summary>
        public int SortId
        {
            get
            {
                if(m_info != null)
                {
                    return m_info.iSeq;
                }
                return 0;
            }
        }

        void OnEnable()
        {
            IExChangeSys exSys = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);
            if (exSys != null)
            {
                // Each handler is unregistered before it is registered so that enabling the object
                // again does not leave it subscribed twice.
                exSys.eventOnResExchangeItem.UnregisterHandler(_OnResExchangeResult);
                exSys.eventOnResExchangeItem.RegisterHandler(_OnResExchangeResult);
            }

            IGamePropsSys _pkgsys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (_pkgsys != null)
            {
                _pkgsys.OnPropsChange.UnregisterHandler(_OnPropsChange);
                _pkgsys.OnPropsChange.RegisterHandler(_OnPropsChange);
            }

            // Money updates are hooked only if a hero exists when the object is enabled; OnDisable
            // unhooks from whichever hero is current at that time.
            IActorManager am = (IActorManager)GameKernel.Get(EServiceType.ActorManager);            
            if (am != null && am.GetHero() != null)
            {
                am.GetHero().Attribute.OnModifyLongAttributeEvent.RegisterHandler(_OnMoneyValueChange);
            }            
        }

        /// <summary>
        /// Mirrors OnEnable so a disabled row no longer rebuilds itself when these events fire.
        /// </summary>
        void OnDisable()
        {
            IExChangeSys exSys = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);
            if(exSys != null)
            {
                exSys.eventOnResExchangeItem.UnregisterHandler(_OnResExchangeResult);
            }
            IGamePropsSys _pkgsys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (_pkgsys != null)
            {
                _pkgsys.OnPropsChange.UnregisterHandler(_OnPropsChange);
            }

            IActorManager am = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            if (am != null && am.GetHero() != null)
            {
                am.GetHero().Attribute.OnModifyLongAttributeEvent.UnregisterHandler(_OnMoneyValueChange);
            }
        }

        /// <summary>
        /// Maps a currency type to hero attribute ids and reads the value as a long, truncated to
        /// int. For bound gold and bound silver a second, unbound attribute is recorded, and with
        /// calOtherMoney both are added: 30 bound plus 50 unbound gives 80. Unrecognised types log
        /// an error and return 0, and so does a missing hero.
        /// </summary>
        public int GetHeroMoneyNum(EnmMoneyType mtype, bool calOtherMoney = false)
        {
            int nAttrType = -1;   // 貨幣類型
            int otherAttr = -1;  // 另一種貨幣類型
            switch (mtype)
            {
                case EnmMoneyType.ENM_MONEY_TYPE_GOLD: // 金幣
                    nAttrType = (int)EnmAttributeType.emATTR_IGOLD;
                    break;
                case EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD: // 金幣
                    nAttrType = (int)EnmAttributeType.emATTR_BIND_GOLD;
                    otherAttr = (int)EnmAttributeType.emATTR_IGOLD;
                    break;
                case EnmMoneyType.ENM_MONEY_TYPE_SILVER: // 銅幣
                    nAttrType = (int)EnmAttributeType.emATTR_ISILVER;
                    break;
                case EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER: // 銅幣
                    nAttrType = (int)EnmAttributeType.emATTR_BIND_SILVER;
                    otherAttr = (int)EnmAttributeType.emATTR_ISILVER;
                    break;
                case EnmMoneyType.ENM_MONEY_TYPE_ARM_MERIT: // 軍功
                    nAttrType = (int)EnmAttributeType.emATTR_IARMY_MERIT;
                    break;
                case EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY: // 家族俸祿
                    nAttrType = (int)EnmAttributeType.emATTR_FAMILY_SALARY;
                    break;
            }
            if (nAttrType < 0)
            {
                Debug.Error("找不到對應的服務器貨幣類型！ {0}", mtype.ToString());
                return 0;
            }
            IActorManager amSys = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            SceneActor hero = amSys.GetHero();
            if (hero != null)
            {
                // otherAttr stays -1 for the unbound types, so they always take this branch even
                // when calOtherMoney is true.
                if (!calOtherMoney || otherAttr <= 0) // 不計算其他貨幣
                {
                    return (int)hero.Attribute.GetLongAttribute(nAttrType);
                }
                else
                {
                    return (int)hero.Attribute.GetLongAttribute(nAttrType) + (int)hero.Attribute.GetLongAttribute(otherAttr);
                }
            }
            return 0;
        }

        /// <summary>
        /// Counts the item in the prop bag only, and returns 0 when that bag is not a PackBag.
        /// </summary>
        public int GetItemNum(uint itemId)
        {
            IGamePropsSys _pkgsys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            PackBag _packBag = _pkgsys.GetPack(EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (_packBag != null)
            {
                return _packBag.GetPropsNumByPropsID(itemId);
            }
            return 0;
        }

        /// <summary>
        /// 根據配置英雄材料數據
        /// </summary>
        /// <param name="info"></param>
        public void InitWith(ExchangeInfo info)
        {
            // Rebuilds the whole row from info and is re-run on every refresh event, so each
            // branch below resets any colours, texts and visibility an earlier call may have
            // changed. The two state flags are reset first so the checks below start from an
            // exchangeable state.
            IGamePropsSys _pkgsys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);                      
            m_info = info;
            canExchange = true;
            m_itemIdLack = 0;
            // The money type and the three item ids line up with their counts by position. Zero
            // ids are dropped and the lists compacted, so UI slot i shows oarray[i]. Example:
            // money type 0 and item ids 5001, 0, 6002 with counts 2, 0, 1 give oarray [5001, 6002]
            // and narray [2, 1], which fill slots 0 and 1.
            uint[] itemNos = new uint[] { m_info.bMoneyType, m_info.dwItemNo1, m_info.dwItemNo2, m_info.dwItemNo3 };
            uint[] itemNums = { m_info.dwMoneyCount, m_info.dwItemCount1, m_info.dwItemCount2, m_info.dwItemCount3 };
            var oarray = new List<uint>();
            var narray = new List<uint>();
            for (int i = 0; i < itemNos.Length; i++) // 遍歷所有可能的材料類型
            {
                if (itemNos[i] > 0)
                {
                    oarray.Add(itemNos[i]);
                    narray.Add(itemNums[i]);
                }
            }
            // A currency plus all three items gives four entries, and an entry with no ids gives
            // none; both are rejected here before any UI is touched.
            if (oarray.Count < 1 || oarray.Count > 3) // 最多只能有3種類型
            {
                Debug.Error("兌換條目配置錯誤！ 兌換材料種類只能為 1, 2 或 3 種！ 當前種類數目:{0} id:{1} 排序:{2}", oarray.Count, info.dwItemNo, info.iSeq);
                return;
            }

            List<Transform> trans = new List<Transform>();
            int start = 0;
            // Only the first compacted entry can be a currency; a value under 11 is treated as a
            // currency type and handled by the money branch.
            if (oarray[0] < 11) // 遊戲貨幣        
            {
                EnmMoneyType type = (EnmMoneyType)oarray[0];
                ICurrencySys _sys = (ICurrencySys)GameKernel.Get(EServiceType.CurrencySys);
                // The icon arrives through a callback, possibly later, and is resized to 72 by 72
                // when it does.
                _sys.LoadCurrencyItemIcon(type, (sprite, error, resourcePath, customParam) =>
                {
                    m_moneyImg.sprite = sprite;
                    RectTransform r = m_moneyImg.rectTransform;
                    r.sizeDelta = new Vector2(72, 72);
                });
                // In money mode the separator text carries the whole price string, replacing the
                // '/' it holds for items.
                m_seps[0].text = TextUtility.GetPriceStr(type, (int)m_info.dwMoneyCount, true);
                // GetHeroMoneyNum knows the types up to family salary only; others are not checked.
                if (type <= EnmMoneyType.ENM_MONEY_TYPE_FAMILY_SALARY && GetHeroMoneyNum(type, true) < m_info.dwMoneyCount) // 貨幣不足
                {
                    m_seps[0].color = Color.red;
                    m_itemIdLack = oarray[0];
                    canExchange = false;
                }
                else
                {
                    m_seps[0].color = Color.white;
                }
                // Order matters: SetTextEnable turns on the need, current and separator texts of
                // slot 0, then the next lines hide the need and current texts again, leaving only
                // the separator with the price visible.
                SetTextEnable(0, true);
                m_moneyImg.gameObject.SetActive(true);
                m_costIcons[0].gameObject.SetActive(false);
                m_curTexts[0].gameObject.SetActive(false);
                m_needTexts[0].gameObject.SetActive(false);
                // For slot 0 the money image, not cost icon 0, is the anchor that DynamicLayout
                // moves, and the item loop then starts at slot 1.
                trans.Add(m_moneyImg.transform);
                start = 1;
            }
            else
            {
                // Restores the separator and texts in case an earlier InitWith on this object
                // showed a currency in slot 0.
                m_seps[0].text = "/";
                m_curTexts[0].gameObject.SetActive(true);
                m_needTexts[0].gameObject.SetActive(true);
                m_moneyImg.gameObject.SetActive(false);
                m_costIcons[0].gameObject.SetActive(true);
                start = 0;
            }

            // Entries below 256 are logged and skipped, which leaves that slot's texts as they
            // were and adds nothing to the layout.
            for (int i = start; i < oarray.Count; i++)
            {
                if (oarray[i] < 256)
                {
                    Debug.Error("兌換配置第{0}種材料不能為金錢！！！！ 只有第1種材料可以為金錢！ id:{1}  sortId:{2}", start + 1, m_info.dwItemNo, m_info.iSeq);
                    continue;
                }
                if (_pkgsys != null)
                {
                    // The icon and its texts are switched on and added to the layout only if a
                    // props object could be built; the counts below are written either way.
                    GameProps props = _pkgsys.BuildGameProps(oarray[i]);
                    if (props != null)
                    {
                        m_costIcons[i].gameObject.SetActive(true);
                        SetTextEnable(i, true);
                        m_costIcons[i].SetProps(props);
                        trans.Add(m_costIcons[i].transform);
                    }
                    m_needTexts[i].text = narray[i].ToString();
                    // The owned count from the prop bag is compared with the configured need;
                    // owning 1 against a need of 2 marks the slot red.
                    int curItemNum = GetItemNum(oarray[i]);
                    m_curTexts[i].text = curItemNum.ToString();
                    // Only the first short material is kept in m_itemIdLack, and OnClickExchange
                    // uses it to pick the acquisition screen. Both this field and canExchange stay
                    // set until the next InitWith clears them.
                    if (curItemNum < narray[i]) // 材料不足
                    {
                        m_curTexts[i].color = Color.red;
                        if (m_itemIdLack == 0) // 記錄 缺少的那一種類型
                        {
                            m_itemIdLack = oarray[i];
                        }
                        canExchange = false;
                    }
                    else
                    {
                        m_curTexts[i].color = Color.white;
                    }
                }
            }

            // Only the anchors collected above are laid out: one or two are centred, and three
            // keep their authored positions.
            DynamicLayout(trans);
            if (_pkgsys != null)
            {
                // Build tries the id as a virtual id first, then as a plain item id.
                GameProps vprops = Build(m_info.dwItemNo);
                if (vprops != null)
                {
                    m_destIcon.SetProps(vprops);
                    m_dstNum.text = m_info.iNum.ToString();
                }
                else
                {
                    Debug.Error("構造兌換虛擬物品失敗！！ id:{0}   這絕筆是又是策劃配了個不存在的ID！！！！！！！！！！！", m_info.dwItemNo);
                }
            }

            if (m_info.bTimeCtrl != 0 && m_info.iTime == 0) // 不是無限兌換， 剩餘兌換次數 為 0 ！！！
            {
                canExchange = false;
            }
            // Called with no argument, _GetExchangeStr reads the remaining count from
            // m_info.iTime.
            m_Tips.text = _GetExchangeStr();
        }
        /// <summary>
        /// When canExchange is false no request is sent; the acquisition screen for the first short
        /// material opens instead. If only the time limit blocked the exchange, m_itemIdLack is 0
        /// and the click does nothing.
        /// </summary>
        public void OnClickExchange()
        {
            if (!canExchange)
            {
                IAchieveChannelSys _achs =  GameKernel.Get(EServiceType.AchieveChannelSys) as IAchieveChannelSys;
                if(_achs != null)
                {
                    int cmdID = 0;
                    if (m_itemIdLack > 11)
                    {
                        //显示获得道具界面
                        _achs.ShowAchieveChannel((int)m_itemIdLack, cmdID);
                    }
                    else if(m_itemIdLack > 0 && m_itemIdLack < 11) // 金銅幣
                    {
                        _achs.ShowAchieveChannel((int)m_itemIdLack, cmdID);
                    }
                }
            }
            else
            {
                IExChangeSys exSys = (IExChangeSys)GameKernel.Get(EServiceType.ExchangeSys);
                if(exSys != null)
                {
                    if (m_info != null)
                    {

                        CyteTia.Framework.Singleton<GameTextManager>.Instance.SetCustomStringData(1, GetDstPropsName()); // 將兌換物品名字存儲在字符串數組第1位
                        string msg = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)280054); // 是否確認兌換{1} ?
                        // The request is sent only when the player confirms, and the lambda reads
                        // m_info at that moment. It asks for one exchange, using the sub tag when
                        // it is set and otherwise the classify tag, together with the entry's
                        // sequence.
                        if(m_info.iSubTag != 0) // 用二級分類兌換
                        {
                            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, msg, true,(para)=>
                            {
                                // 發送兌換請求
                                exSys.ReqExchangeItem(m_info.iSubTag, m_info.iSeq,1);
                            });
                        }
                        else
                        {
                            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, msg, true,(para)=>
                            {
                                // 發送兌換請求
                                exSys.ReqExchangeItem(m_info.iClassifyTag, m_info.iSeq,1);
                            });
                        }                        
                    }
                    else
                    {
                        Debug.Error("m_info == null");
                    }
                }
            }
        }

        /// <summary>
        /// 設置指定索引文本的啟用狀態
        /// </summary>
        /// <param name="index"></param>
        /// <param name="isEnable"></param>
        public void SetTextEnable(int index, bool isEnable)
        {
            // The bounds check uses m_needTexts, but m_curTexts and m_seps are indexed with the
            // same value, so all three arrays need at least that many entries. Null entries are
            // skipped.
            if (index < 0 || index >= m_needTexts.Length)
            {
                Debug.Error("超出範圍 index:{0}  Len:{1}", index, m_curTexts.Length);
                return;
            }
            if(m_needTexts[index] != null)
            {
                m_needTexts[index].gameObject.SetActive(isEnable);
            }

            if(m_curTexts[index] != null)
            {
                m_curTexts[index].gameObject.SetActive(isEnable);
            }
            if(m_seps[index] != null)
            {
                m_seps[index].gameObject.SetActive(isEnable);
            }
        }

        /// <summary>
        /// 材料設計最多設置 3種
        /// 注意：  只針對橫向布局中左右居中對稱式
        /// </summary>
        /// <param name="trans"></param>
        private void DynamicLayout(List<Transform> trans) 
        {
            // One anchor goes to the midpoint of minX and maxX, and two go 75 units either side of
            // it. With minX -100 and maxX 100 that is 0 for one slot, or -75 and 75 for two. Three
            // slots keep their positions, and zero slots reach the default branch and log an
            // error.
            int cnt = trans.Count;

            switch (cnt)
            {
                case 1:
                    {                        
                        Vector3 oldp = trans[0].localPosition;
                        Vector3 newp = new Vector3((minX + maxX) / 2.0f, oldp.y, oldp.z);
                        DoShift(oldp, newp, trans[0]);                        
                        break;
                    }
                case 2:
                    {
                        for (int i = 0; i < 2; i++)
                        {
                            float x = (minX + maxX) / 2.0f;                            
                            Vector3 oldp = trans[i].localPosition;
                            float dis = 75.0f; // 材料之間的安全間距
                            Vector3 newp;
                            if (i == 0)
                            {                                
                                newp = new Vector3(x - dis, oldp.y, oldp.z);
                            }
                            else
                            {                                
                                newp = new Vector3(x + dis, oldp.y, oldp.z);
                            }
                            DoShift(oldp, newp, trans[i]);
                        }
                        break;
                    }
                case 3:
                    {
                       
                        break;
                    }
                default:
                    {
                        Debug.Error("兌換材料僅能配2 種 或者 3 種， 當前種類 {0}", cnt);
                        break;
                    }
            }
        }

        /// <summary>
        /// 對指定 Transform 物體和其 相關性物體進行動態化水平布局
        /// </summary>
        /// <param name="oldP">物體原來位置</param>
        /// <param name="newP">物體新的位置</param>
        /// <param name="t">要動態布局的Transform</param>
        private void DoShift(Vector3 oldP, Vector3 newP, Transform t)
        {            
            // The anchor moves by the difference between target and current x, and its texts move
            // by the same amount, so their offsets from the anchor are kept. Because the delta is
            // taken from the current position, a repeated InitWith moves the row by zero once it
            // is in place.
            float dis = newP.x - oldP.x; // 物體需要 偏移的量
            if (t == m_moneyImg.transform) // 金錢圖片
            {
                _ShiftMoneyImage(dis);
            }
            else
            {
                // A transform that matches neither the money image nor any cost icon is left where
                // it is.
                for (int i = 0; i < m_costIcons.Length; i++)
                {
                    if (t == m_costIcons[i].transform)
                    {
                        _ShiftIconAt(i, dis);
                        break;
                    }
                }
            }
        }

        private void _ShiftMoneyImage(float disx) // 貨幣圖片布局治理
        {            
            // Slot 0's texts travel with the money image, because the money branch shows its price
            // in slot 0's separator.
            foreach (var t in new Transform[] {m_moneyImg.transform, m_needTexts[0].transform, m_seps[0].transform, m_curTexts[0].transform })
            {
                t.localPosition += new Vector3(disx, 0, 0);
            }
        }

        private void _ShiftIconAt(int index, float disx)
        {
            // The bound is checked against m_curTexts, while m_costIcons, m_needTexts and m_seps
            // are indexed with the same value.
            if (index < 0 || index >= m_curTexts.Length)
            {
                Debug.Error("超出範圍 index:{0}  len:{1}", index, m_curTexts.Length);
                return;
            }
            foreach (var t in new Transform[] { m_costIcons[index].transform, m_needTexts[index].transform, m_seps[index].transform, m_curTexts[index].transform })
            {
                t.localPosition += new Vector3(disx, 0, 0);
            }
        }

        private void _ShiftMoneyImageTo(Vector3 pos) // 貨幣圖片回到某個位置
        {            
            // Unlike _ShiftMoneyImage, this sets the image and all three slot-0 texts to one
            // position instead of moving them by an offset, so their spacing is not kept.
            foreach (var t in new Transform[] { m_moneyImg.transform, m_needTexts[0].transform, m_seps[0].transform, m_curTexts[0].transform })
            {
                t.localPosition = pos;
            }
        }

        private void _ShiftIconAtTo(int index, Vector3 pos)
        {
            if (index < 0 || index >= m_curTexts.Length)
            {
                Debug.Error("超出範圍 index:{0}  len:{1}", index, m_curTexts.Length);
                return;
            }
            // Like _ShiftMoneyImageTo, places the icon and its three texts at the same point.
            foreach (var t in new Transform[] { m_costIcons[index].transform, m_needTexts[index].transform, m_seps[index].transform, m_curTexts[index].transform })
            {
                t.localPosition =  pos;
            }
        }

        void _OnMoneyValueChange(int iAttrType, long iOldValue, long iNewValue) // 貨幣屬性變化
        {
            // Any of these attribute changes, experience included, rebuilds the whole row so money
            // colours and canExchange follow the new balance; other attributes are ignored.
            if (iAttrType == (int)EnmAttributeType.emATTR_IGOLD
                || iAttrType == (int)EnmAttributeType.emATTR_BIND_GOLD
                || iAttrType == (int)EnmAttributeType.emATTR_ISILVER
                || iAttrType == (int)EnmAttributeType.emATTR_BIND_SILVER
                || iAttrType == (int)EnmAttributeType.emATTR_IARMY_MERIT
                || iAttrType == (int)EnmAttributeType.emATTR_IEXP
                || iAttrType == (int)EnmAttributeType.emATTR_FAMILY_SALARY)
            {
                this.InitWith(m_info);
            }
        }

        /// <summary>
        /// Bag and grid are ignored: any props change rebuilds the whole row, which refreshes every
        /// item count.
        /// </summary>
        void _OnPropsChange(EnmBagType bag, int iGrid)
        {
            _UpdateItemNum();         
        }

        void _UpdateItemNum()
        {
            this.InitWith(m_info);
        }

        GameProps Build(uint id)
        {
            IGamePropsSys _pkgsys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);                    
            // Both lookups run every time. The virtual-id result wins when both succeed, and null
            // is returned only if neither builds.
            GameProps props = _pkgsys.BuildGamePropsByVID(id);
            GameProps props2 = _pkgsys.BuildGameProps(id);
            if(props != null)
            {
                return props;
            }else if(props2 != null)
            {
                return props2;
            }
            return null;
        }

        /// <summary>
        /// A negative iLeftNum, the default, means use m_info.iTime. Mode 0 shows the unlimited
        /// label with no number. Modes 1 (daily) and 2 (permanent) append the count, so mode 1 with
        /// 3 left reads '今日可兌:3', and a count of 0 replaces the whole text with '已兌完'. Unknown
        /// modes log an error and show only the number.
        /// </summary>
        string _GetExchangeStr(int iLeftNum = -1)
        {
            if(iLeftNum < 0)
            {
                iLeftNum = m_info.iTime;
            }
            string str = string.Empty;
            bool blimit = true;
            switch (m_info.bTimeCtrl)
            {
                case 0:
                    str = "無限兌換";
                    blimit = false;
                    break;
                case 1:
                    str = "今日可兌:";
                    break;
                case 2:
                    str = "永久可兌:";
                    break;
                default:
                    Debug.Error("兌換次數控制配置錯誤 ： " + m_info.bTimeCtrl);
                    break;
            }
            if(blimit)
            {
                str += iLeftNum;
                if(iLeftNum == 0)
                {
                    str = "已兌完";
                }
            }
            return str;
        }

        void _OnResExchangeResult(byte iResult, uint id, int iNum, int iLeftNum)
        {
            // Every enabled row receives every result, so this filter keeps each row to its own
            // reward id; results with a non-zero iResult are ignored here.
            if (id == m_info.dwItemNo && iResult == 0) // 必須爲 本條目管理的道具ID 才能去設置它的剩餘兌換次數
            {
                int strID = 280046;                 
                IGamePropsSys _pkgsys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                // The name is looked up with the plain id first and the virtual id as fallback,
                // the reverse order of Build.
                GameProps props = _pkgsys.BuildGameProps(id);
                if (props == null)
                {
                    props = _pkgsys.BuildGamePropsByVID(id);
                }
                string name = string.Empty;
                if(props != null)
                {
                    name = props.PropsName;
                }
                Singleton<GameTextManager>.Instance.ShowGameText((ENMGameTextID)strID, new string[] { iNum.ToString(), name });   //{0}個{1}兌換成功
                // The server's remaining count replaces the stored one before the rebuild, so the
                // tip text and the zero-left block are refreshed.
                m_info.iTime = iLeftNum;
                this.InitWith(m_info);                
            }
        }

        /// <summary>
        /// Returns an empty string when no info is set or the reward cannot be built.
        /// </summary>
        public string GetDstPropsName()
        {
            string dstname = string.Empty;
            if (m_info != null)
            {
                GameProps _props = Build(m_info.dwItemNo);
                if (_props != null)
                {
                    dstname = _props.PropsName;
                }
            }
            return dstname;
        }

        /// <summary>
        /// 返回兌換物品是否在指定的顏色品質中
        /// </summary>
        /// <param name="quality"></param>
        /// <param name="subQuality"></param>
        /// <param name="startLevel"></param>
        /// <param name="endLevel"></param>
        /// <returns></returns>
        public bool CanPassFilter(int quality, int subQuality, int startLevel, int endLevel)
        {            
            // Each of the four conditions is true when its filter is switched off: quality or
            // subQuality not above 0, or a negative level bound. Null destination props leave all
            // four false, so the entry fails every filter.
            bool bret = true;
            bool[] conds = new bool[4];           
            GameProps props = m_destIcon.Props;
            if (props != null)
            {
                if (quality > 0)
                {
                    conds[0] = (props.Color == quality);
                }else
                {
                    conds[0] = true;
                }
                if (subQuality > 0)
                {
                    conds[1] = (props.Quality == subQuality);
                }else
                {
                    conds[1] = true;
                }
                // Levels pass when startLevel <= use level < endLevel: with 20 and 40, use level
                // 30 passes and 40 fails. A goods item whose own MinLevel..MaxLevel range covers
                // startLevel..endLevel passes both level checks whatever its use level, for
                // example 10..50 against 20..40.
                if(startLevel >= 0)
                {
                    conds[2] = (props.PropsUseLevel >= startLevel);
                    if(props.PropsType == EnmItemType.ITEM_TYPE_GOODS)
                    {
                        GamePropsItem gitem = props as GamePropsItem;
                        if(gitem != null)
                        {
                            if(gitem.m_kGoodsBaseInfo.MinLevel <= startLevel && gitem.m_kGoodsBaseInfo.MaxLevel >= endLevel)
                            {
                                conds[2] = true;
                            }
                        }
                    }
                }else
                {
                    conds[2] = true;
                }
                if(endLevel >= 0)
                {
                    conds[3] = (props.PropsUseLevel < endLevel);
                    if (props.PropsType == EnmItemType.ITEM_TYPE_GOODS)
                    {
                        GamePropsItem gitem = props as GamePropsItem;
                        if (gitem != null)
                        {
                            if (gitem.m_kGoodsBaseInfo.MinLevel <= startLevel && gitem.m_kGoodsBaseInfo.MaxLevel >= endLevel)
                            {
                                conds[3] = true;
                            }
                        }
                    }
                }else
                {
                    conds[3] = true;
                }
            }
            // == binds tighter than &&, so only conds[3] is compared with bret. Since bret is
            // true, the result is simply all four conditions joined with AND.
            return (conds[0] && conds[1] && conds[2] && conds[3] == bret);
        }

        /// <summary>
        /// Drops the references to the UI components and the info; any later call into InitWith or
        /// the handlers would find them null.
        /// </summary>
        void OnDestroy()
        {
            m_moneyImg = null;
            if(m_costIcons != null)
            {
                for(int i = 0; i < m_costIcons.Length; i++)
                {
                    m_costIcons[i] = null;
                }
                m_costIcons = null;
            }
            m_destIcon = null;
            if(m_needTexts != null)
            {
                for(int i = 0; i < m_needTexts.Length; i++)
                {
                    m_needTexts[i] = null;
                }
                m_needTexts = null;
            }
            if(m_curTexts != null)
            {
                for(int i = 0; i < m_curTexts.Length; i++)
                {
                    m_curTexts[i] = null;
                }
                m_curTexts = null;
            }
            if(m_seps != null)
            {
                for(int i = 0; i < m_seps.Length; i++)
                {
                    m_seps[i] = null;
                }
                m_seps = null;
            }
            m_dstNum = null;
            m_Tips = null;
            m_exchangebtnImg = null;
            m_exchangeBtn = null;
            m_info = null;
        }
    }
}
