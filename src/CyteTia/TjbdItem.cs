/*
 * Drives one exchange row: up to six material slots on the left and three reward slots on the
 * right, a remaining-count label and an exchange button. UpdateItemInfo loads a TjbdExchangeInfo
 * record into the slot pools and works out the button state. Start subscribes to the FuliSys
 * exchange-result event, and UpdateExchangeNum then refreshes material counts in every row but the
 * left count only in the matching row. OnClickExchange sends a single exchange request and greys
 * the button until the result event arrives.
 */
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class TjbdItem : MonoBehaviour
    {
        private const int MAX_REWARD_COUNT = 3;
        private const int MAX_SOURCE_COUNT = 6;
        public Text materialDes;
        public Text exchangeLeftDes;
        public Button btnExchange;
        /// <summary>
        /// Fixed pools of six material slots and three reward slots assigned in the scene;
        /// UpdateItemInfo shows only as many as the record lists.
        /// </summary>
        public TjbdExgItem[] srcList = new TjbdExgItem[MAX_SOURCE_COUNT];
        public TjbdExgItem[] dstList = new TjbdExgItem[MAX_REWARD_COUNT];
        private int itemIndex;//活动的编号

        public GameObject itemList;

        /// <summary>
        /// Remaining exchanges: a negative value means unlimited and zero means none left; the
        /// button test reads it.
        /// </summary>
        private int leftCount;
        private FuliSys fuliSys;
        private TjbdExchangeInfo exchangeInfo;

        /// <summary>
        /// Removes the exchange-result handler that Start added, then clears the references.
        /// </summary>
        private void OnDestroy()
        {
            if (fuliSys != null)
            {
                fuliSys.m_evtTjbdExchangeRes -= UpdateExchangeNum;
            }

            if (dstList != null)
            {
                for (int i = 0; i < dstList.Length; i++)
                {
                    dstList[i] = null;
                }
            }

            dstList = null;

            if (srcList != null)
            {
                for (int i = 0; i < srcList.Length; i++)
                {
                    srcList[i] = null;
                }
            }

            srcList = null;

            materialDes = null;
            exchangeLeftDes = null;
            btnExchange = null;
            fuliSys     = null;
            itemList    = null;
            exchangeInfo = null;
        }

        private void Start()
        {
            fuliSys = GameKernel.Get(EServiceType.FuliSys) as FuliSys;
            // Every row subscribes, so each exchange result reaches all rows.
            fuliSys.m_evtTjbdExchangeRes += UpdateExchangeNum;
        }

        /// <summary>
        /// Handles an exchange result for row seq with its new left count. All rows refresh their
        /// material counts first, since a trade can change holdings that other rows also need. Only
        /// the row whose itemIndex matches seq takes the new count and label. UpdateItemInfo must
        /// have set exchangeInfo before this runs.
        /// </summary>
        private void UpdateExchangeNum(int seq, int left)
        {
            GamePropsSys gamePropsSystem = Singleton<GamePropsSys>.Instance;
            if (gamePropsSystem == null)
            {
                return;
            }

            // Bounded by both array lengths, so it may also refresh hidden slots past
            // bSrcItemCount.
            for (int i = 0; i < srcList.Length && i < exchangeInfo.astSrcItemList.Length; i++)
            {
                srcList[i].UpdateExchangeItemNum(TjbdExgItem.ExgType.Source);
            }

            if (seq != itemIndex)
            {
                UpdateButtonState();
                return;
            }
            leftCount = left;

            // A negative left count means no limit, so no limit text is shown.
            if (left < 0)
            {
                exchangeLeftDes.gameObject.SetActive(false);
            }
            else
            {
                exchangeLeftDes.gameObject.SetActive(true);
                string strTip = string.Empty;
                // Any limit type other than per-day or per-cycle leaves the prefix empty, so only
                // the number is shown.
                switch (exchangeInfo.bLimitType)
                {
                    case (sbyte)TJBD_EXCHANGE_TYPE.ENM_TJBD_EXCHANGE_TYPE_TIMES_DAY:
                        strTip = "今日剩餘\n兌換次數";
                        break;
                    case (sbyte)TJBD_EXCHANGE_TYPE.ENM_TJBD_EXCHANGE_TYPE_TIMES_CYCLE:
                        strTip = "活動期間剩餘\n兌換次數";
                        break;
                }
                exchangeLeftDes.text = strTip + left;
            }
            UpdateButtonState();
        }

        /// <summary>
        /// Enables the exchange button only when every material entry is held in the required
        /// amount and leftCount is not zero; a negative count, meaning unlimited, also passes.
        /// Holding 4 of a required 5 greys the button.
        /// </summary>
        private void UpdateButtonState()
        {
            GamePropsSys gamePropsSystem = Singleton<GamePropsSys>.Instance;
            if (gamePropsSystem == null)
            {
                return;
            }

            bool conditionOk = true;
            for (int i = 0; i < exchangeInfo.astSrcItemList.Length; i++)
            {
                int numOwn = gamePropsSystem.GetItemNum((uint)exchangeInfo.astSrcItemList[i].iItemNo);
                if (numOwn < exchangeInfo.astSrcItemList[i].iItemNum)
                {
                    conditionOk = false;
                    break;
                }
            }

            if (conditionOk && leftCount != 0)
            {
                UI_Utl.SetButtonGrey(btnExchange.gameObject, false);
            }
            else
            {
                UI_Utl.SetButtonGrey(btnExchange.gameObject, true);
            }
        }

        public void UpdateItemInfo(TjbdExchangeInfo info)
        {
            GamePropsSys gamePropsSystem = Singleton<GamePropsSys>.Instance;
            if (gamePropsSystem == null || info == null)
            {
                gameObject.SetActive(false);
                return;
            }

            // Slot 0 of each list is not hidden here; the fill loops below re-enable slots up to
            // the record's counts.
            for (int i = 1; i < dstList.Length; i++)
            {
                dstList[i].gameObject.SetActive(false);
            }

            for (int i = 1; i < srcList.Length; i++)
            {
                srcList[i].gameObject.SetActive(false);
            }

            exchangeInfo = info;
            itemIndex = info.iSeq;
            // Stores the record, sequence and left count that the event handler and the button
            // check read later.
            leftCount = info.iPlayerLeftCnt;

            if (leftCount < 0)
            {
                exchangeLeftDes.gameObject.SetActive(false);
            }
            else
            {
                exchangeLeftDes.gameObject.SetActive(true);
                string strTip = string.Empty;
                // Same label logic as UpdateExchangeNum, here driven by the record's own left
                // count.
                switch (info.bLimitType)
                {
                    case (sbyte)TJBD_EXCHANGE_TYPE.ENM_TJBD_EXCHANGE_TYPE_TIMES_DAY:
                        strTip = "今日剩餘\n兌換次數";
                        break;
                    case (sbyte)TJBD_EXCHANGE_TYPE.ENM_TJBD_EXCHANGE_TYPE_TIMES_CYCLE:
                        strTip = "活動期間剩餘\n兌換次數";
                        break;
                }
                exchangeLeftDes.text = strTip + info.iPlayerLeftCnt;
            }
            // The record's counts are capped by the pool sizes, so at most six materials and three
            // rewards are shown.
            for (int i = 0; i < MAX_SOURCE_COUNT && i < info.bSrcItemCount; i++)
            {
                srcList[i].UpdateExchangeItem(TjbdExgItem.ExgType.Source, i, info.astSrcItemList[i]);
                
                srcList[i].gameObject.SetActive(true);
            }

            for (int i = 0; i < MAX_REWARD_COUNT && i < info.bDstItemCount; i++)
            {
                dstList[i].UpdateExchangeItem(TjbdExgItem.ExgType.Dest, i, info.astDstItemList[i]);
                dstList[i].gameObject.SetActive(true);
            }

            UpdateButtonState();

            // Rows with fewer than six materials shift the slot list 30 units to the right.
            if (info.bSrcItemCount < MAX_SOURCE_COUNT)
            {
                itemList.transform.localPosition = new Vector3(30, 0, 0);
            }
            else
            {
                itemList.transform.localPosition = new Vector3(0, 0, 0);
            }
        }

        public void OnClickExchange()
        {
            // Requests one exchange of this row's sequence and greys the button straight away;
            // UpdateExchangeNum works the state out again when the result event fires.
            CSPKG msg = ProtocolUtility.BuildCSMsg((uint)EnmCmdID.CS_REQ_TJBD_EXCHANGE_ITEM, 0);
            msg.stBody.stCSReqTjbdExchangeItem.iSeq = itemIndex;
            msg.stBody.stCSReqTjbdExchangeItem.iNum = 1;

            Singleton<NetworkSys>.Instance.SendCSMsg(ref msg);
            UI_Utl.SetButtonGrey(btnExchange.gameObject, true);
        }
    }
}
