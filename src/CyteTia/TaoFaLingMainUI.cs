/*
 * Shows a Unity panel that lists TaoFaLing entries, picks a recommended target and sends the
 * player there. Start subscribes to two TaoFaLing singleton events, polls the server every ten
 * seconds and draws the list it already holds. UpdateTaoFaList rebuilds the whole view: it filters
 * and sorts the entries, reuses, destroys or clones child rows, then picks the entry with the
 * highest monster level to fill the recommend panel. UpdateSingleTaoFaInfo refreshes a single row
 * in place. The recommend buttons and the go button use the compacted position list built during
 * that rebuild, so a full update must run before they do anything.
 */
using UnityEngine;
using net;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// UI主界面
    /// </summary>
    public class TaoFaLingMainUI : MonoBehaviour
    {
        /// <summary>
        /// Seconds between the polling requests sent by _ReqTaoFaInfo.
        /// </summary>
        private const float REQ_TAO_FA_INFO_INTERVAL = 10f;

        [SerializeField]
        private GameObject AllFinishTextGO;
        [SerializeField]
        private GameObject TaoFaListGO;
        [SerializeField]
        private GameObject TemplateTaoFaItem;
        [SerializeField]
        private Transform ContentTrans;
        [SerializeField]
        private Text[] arrRecommendText;
        [SerializeField]
        private GameObject RecommendPanelGO;
        [SerializeField]
        private Button GoToTaoFaButton;
        [SerializeField]
        private Button[] arrRecommendButton;

        /// <summary>
        /// Working copy of the server list after filtering and sorting, with one null entry added
        /// at the end; row i is filled from entry i.
        /// </summary>
        List<CSTaoFaInfo> m_lstTaoFaInfo = new List<CSTaoFaInfo>();
        /// <summary>
        /// Recommended positions of the chosen entry, keeping only those with a nonzero monster
        /// number; the index of a recommend button or text is an index into this list.
        /// </summary>
        List<bralevan.TaoFaRecommendPos> m_lstRecommendPos = new List<bralevan.TaoFaRecommendPos>();
        int m_iCurRecommendPosIndex = 0;
        /// <summary>
        /// Row components filled during the last full update, in the order they were filled;
        /// UpdateSingleTaoFaInfo searches this list.
        /// </summary>
        List<TaoFaLingItemUI> m_lstTaoFaItem = new List<TaoFaLingItemUI>();

        void Start()
        {
            // Handlers are registered before the first request so its reply reaches this panel.
            TaoFaLing.Instance.eventNotifyTaoFaInfo.RegisterHandler(UpdateTaoFaList);
            TaoFaLing.Instance.eventResSingleTaoFaInfo.RegisterHandler(UpdateSingleTaoFaInfo);

            StartCoroutine(_ReqTaoFaInfo());

            // Draws the list the singleton already holds so the panel has content before the first
            // reply arrives.
            UpdateTaoFaList(TaoFaLing.Instance.taoFaInfoList);
        }

        void OnDestroy()
        {
            // Removes both handlers so the singleton's events no longer call into this destroyed
            // component.
            TaoFaLing.Instance.eventNotifyTaoFaInfo.UnregisterHandler(UpdateTaoFaList);
            TaoFaLing.Instance.eventResSingleTaoFaInfo.UnregisterHandler(UpdateSingleTaoFaInfo);

            AllFinishTextGO = null;
            TaoFaListGO = null;
            TemplateTaoFaItem = null;
            ContentTrans = null;
            RecommendPanelGO = null;
            GoToTaoFaButton = null;
            if(arrRecommendText != null)
            {
                for(int i = 0, imax = arrRecommendText.Length; i < imax; ++i)
                {
                    arrRecommendText[i] = null;
                }
                arrRecommendText = null;
            }
            if(arrRecommendButton != null)
            {
                for(int i = 0, imax = arrRecommendButton.Length; i < imax; ++i)
                {
                    arrRecommendButton[i] = null;
                }
                arrRecommendButton = null;
            }
            for(int i = 0, imax = m_lstRecommendPos.Count; i < imax; ++i)
            {
                m_lstRecommendPos[i] = null;
            }
            m_lstRecommendPos.Clear();
            for(int i = 0, imax= m_lstTaoFaInfo.Count; i < imax; ++i)
            {
                m_lstTaoFaInfo[i] = null;
            }
            m_lstTaoFaInfo.Clear();
            for(int i = 0, imax = m_lstTaoFaItem.Count; i < imax; ++i)
            {
                m_lstTaoFaItem[i] = null;
            }
            m_lstTaoFaItem.Clear();
        }

        /// <summary>
        /// Sends a request at once, then again every ten seconds; Unity stops the coroutine when
        /// this component is destroyed or its GameObject is deactivated.
        /// </summary>
        IEnumerator _ReqTaoFaInfo()
        {
            while (true)
            {
                TaoFaLing.Instance.RequestTaoFaInfo();
                yield return new WaitForSeconds(REQ_TAO_FA_INFO_INTERVAL);
            }
        }

        /// <summary>
        /// Returns null if the UI service is missing, if this UI is not open, or if the open object
        /// lacks this component.
        /// </summary>
        public static TaoFaLingMainUI GetUI()
        {
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                GameObject uiObj = uiSys.GetUI(UIID.UIID_TaoFaLingUI);
                if (uiObj != null)
                {
                    return uiObj.GetComponent<TaoFaLingMainUI>();
                }
            }
            return null;
        }

        /// <summary>
        /// Sorts by item stat first. On a tie between two Accepted entries, the one with more kills
        /// comes first; for example, 5 kills sorts before 3, and equal kills fall back to the
        /// earlier iStartTime. Other ties sort by iStartTime ascending. A tie that involves null
        /// returns 0.
        /// </summary>
        int _TaoFaSort(CSTaoFaInfo a, CSTaoFaInfo b)
        {
            eTaoFaItemStat statA = TaoFaLingItemUI.GetTaoFaStat(a), statB = TaoFaLingItemUI.GetTaoFaStat(b);
            int result;
            result = statA.CompareTo(statB);
            if(result != 0)
            {
                return result;
            }
            if(a != null && b != null)
            {
                if(statA == eTaoFaItemStat.Accepted)
                {
                    result = b.iAlreadyKillNum.CompareTo(a.iAlreadyKillNum);
                    if(result != 0)
                    {
                        return result;
                    }
                    return a.iStartTime.CompareTo(b.iStartTime);
                }
                else
                {
                    return a.iStartTime.CompareTo(b.iStartTime);
                }
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// The list must not be null, because its Count is read. The copy in m_lstTaoFaInfo is
        /// filtered, so the caller's list is left unchanged.
        /// </summary>
        public void UpdateTaoFaList(List<CSTaoFaInfo> list)
        {
            m_lstTaoFaInfo.Clear();
            for (int i = 0; i < list.Count; ++i)
            {
                m_lstTaoFaInfo.Add(list[i]);
            }

            // When everything is finished, only the all-finished text stays visible, and the row
            // and recommend state are left as they were.
            if (TaoFaLing.Instance.finishAllTaoFa == true)
            {
                //显示已全部完成。
                AllFinishTextGO.SetActive(true);
                TaoFaListGO.SetActive(false);
                RecommendPanelGO.SetActive(false);
                if(GoToTaoFaButton != null)
                {
                    GoToTaoFaButton.gameObject.SetActive(false);
                }
            }
            else
            {
                AllFinishTextGO.SetActive(false);
                TaoFaListGO.SetActive(true);
                
                //移除状态为4（已完成）的任务。由于该种状态的任务通常不会出现在队列中，因此不重排队列顺序。
                for (int i = 0; i < m_lstTaoFaInfo.Count; ++i )
                {
                    CSTaoFaInfo info = m_lstTaoFaInfo[i];
                    if(info != null && info.bStatus == 4)
                    {
                        m_lstTaoFaInfo.Remove(info);
                        // Stepping i back after a removal makes the next pass read the element
                        // that moved into slot i, so it is not skipped.
                        --i;
                    }
                }

                //额外加一个空的，以显示其他讨伐令
                m_lstTaoFaInfo.Add(null);

                //重新排序，空的固定在最后。
                m_lstTaoFaInfo.Sort(_TaoFaSort);

                //清空列表，重新计算推荐
                m_lstTaoFaItem.Clear();
                // highestLevel starts at 0, so only a configured monster level above 0 can move
                // the choice away from index 0.
                int highestLevelIndex = 0, highestLevel = 0;

                //获取要显示的讨伐令数量
                int newCount = m_lstTaoFaInfo.Count;
                // Rows are found by the name "Item" plus their index, so the names set when
                // cloning must stay in step with list positions.
                Transform tran = ContentTrans;
                int oldCount = tran.childCount;
                // Example: 4 entries (3 real plus the null) and 6 existing children reuse Item0 to
                // Item3 and destroy Item4 and Item5. With 2 existing children, it reuses Item0 and
                // Item1 and clones Item2 and Item3.
                int minCount = Math.Min(newCount, oldCount);

                //刷新公共显示
                for (int i = 0; i < minCount; ++i )
                {
                    CSTaoFaInfo info = m_lstTaoFaInfo[i];
                    // A reused row is reactivated, because it may have been hidden before.
                    Transform child = tran.Find("Item" + i);
                    if (child != null)
                    {
                        child.gameObject.SetActive(true);
                        TaoFaLingItemUI ui = child.GetComponent<TaoFaLingItemUI>();
                        if (ui != null)
                        {
                            ui.UpdateUI(info);
                            m_lstTaoFaItem.Add(ui);
                        }
                    }
                }

                //销毁多余的控件
                for (int i = newCount; i < oldCount; ++i )
                {
                    Transform child = tran.Find("Item" + i);
                    if (child != null)
                    {
                        UnityEngine.GameObject.Destroy(child.gameObject);
                    }
                }

                //增加不足的讨伐令
                for (int i = oldCount; i < newCount; ++i)
                {
                    CSTaoFaInfo info = m_lstTaoFaInfo[i];
                    // Clones the template row, attaches it under the content without keeping world
                    // position, and resets its local position and scale.
                    GameObject item = GameObject.Instantiate(TemplateTaoFaItem) as GameObject;
                    if (item != null)
                    {
                        item.name = "Item" + i;
                        item.transform.SetParent(tran, false);
                        item.transform.localPosition = Vector3.zero;
                        item.transform.localScale = Vector3.one;
                        item.SetActive(true);

                        TaoFaLingItemUI ui = item.GetComponent<TaoFaLingItemUI>();
                        if (ui != null)
                        {
                            ui.UpdateUI(info);
                            m_lstTaoFaItem.Add(ui);
                        }
                    }
                }

                //确认最高开放且生成的怪物
                for (int i = 0, imax = m_lstTaoFaItem.Count; i < imax; ++i )
                {
                    // Row i is read against info i, so this relies on the two lists having been
                    // filled in the same order.
                    CSTaoFaInfo info = m_lstTaoFaInfo[i];
                    if (info != null)
                    {
                        bralevan.TaoFaInfo conf = TaoFaLing.Instance.GetTaoFaConf(info.bLevelSeq);
                        // The strict comparison keeps the earliest index when levels tie.
                        if(conf != null && conf.iMonsLevel > highestLevel)
                        {
                            highestLevelIndex = i;
                            highestLevel = conf.iMonsLevel;
                        }
                    }
                    
                }

                //根据最高开放且生成的怪物刷新界面
                if (highestLevelIndex < m_lstTaoFaInfo.Count)
                {
                    if (m_lstTaoFaInfo[highestLevelIndex] != null)
                    {
                        bralevan.TaoFaInfo conf = TaoFaLing.Instance.GetTaoFaConf(m_lstTaoFaInfo[highestLevelIndex].bLevelSeq);
                        if(conf != null && arrRecommendText != null)
                        {
                            m_lstRecommendPos.Clear();
                            //清空怪物推荐坐标列表，重新取怪物推荐坐标
                            for (int i = 0; i < conf.astTaoFaRecommendPos.Length; ++i)
                            {
                                bralevan.TaoFaRecommendPos pos = conf.astTaoFaRecommendPos[i];
                                // A monster number of 0 is skipped. Example: positions with
                                // numbers 5, 0 and 7 give a two-item list, text 0 and text 1 show
                                // the first and third entries, and buttons 0 and 1 are enabled.
                                if(pos.uiMonsterNo != 0u)
                                {
                                    // Texts are indexed by the compacted list, the same way as the
                                    // buttons.
                                    int textIndex = m_lstRecommendPos.Count;
                                    // If there are more valid positions than text slots, the extra
                                    // positions are still kept for the buttons but get no text.
                                    if (textIndex < arrRecommendText.Length && arrRecommendText[textIndex] != null)
                                    {
                                        arrRecommendText[textIndex].gameObject.SetActive(true);
                                        arrRecommendText[textIndex].text = TaoFaLing.Instance.binStringTable.GetStringByID(pos.szShowText);
                                    }

                                    m_lstRecommendPos.Add(pos);
                                }
                            }

                            // Texts and buttons from the count of valid positions upward are hidden;
                            // buttons below that count are shown.
                            for (int i = m_lstRecommendPos.Count; i < arrRecommendText.Length; ++i)
                            {
                                if (arrRecommendText[i] != null)
                                {
                                    arrRecommendText[i].gameObject.SetActive(false);
                                }
                            }
                            // Buttons are indexed the same way as m_lstRecommendPos, which
                            // OnClickPosBtn reads with the same index.
                            for (int i = 0; i < arrRecommendButton.Length; ++i)
                            {
                                arrRecommendButton[i].gameObject.SetActive(i < m_lstRecommendPos.Count);
                            }
                        }
                        // The panel and go button are shown whenever the chosen entry is not null,
                        // even when its config is missing and the texts and buttons keep their
                        // earlier state.
                        RecommendPanelGO.SetActive(true);
                        if (GoToTaoFaButton != null)
                        {
                            GoToTaoFaButton.gameObject.SetActive(true);
                        }
                    }
                    else
                    {
                        // The chosen entry is null, so there is nothing to recommend and both the
                        // panel and the go button are hidden.
                        RecommendPanelGO.SetActive(false);
                        if (GoToTaoFaButton != null)
                        {
                            GoToTaoFaButton.gameObject.SetActive(false);
                        }
                    }
                }
                else
                {
                    RecommendPanelGO.SetActive(false);
                    if (GoToTaoFaButton != null)
                    {
                        GoToTaoFaButton.gameObject.SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// The index is the button's slot in m_lstRecommendPos; an index at or past the list's
        /// count does nothing.
        /// </summary>
        public void OnClickPosBtn(int index)
        {
            if (index < m_lstRecommendPos.Count)
            {
                bralevan.TaoFaRecommendPos rcmdPos = m_lstRecommendPos[index];
                
                IAutoFindPathSys src = (IAutoFindPathSys)GameKernel.Get<IAutoFindPathSys>(EServiceType.AutoFindPathSys);
                if (src != null)
                {
                    // Asks the pathfinding service to move to the position's map and coordinates
                    // and fight only that position's monster number, then closes this UI. The
                    // panel stays open if the service is missing.
                    src.AutoFindPathAndCombat(rcmdPos.iPosX, rcmdPos.iPosZ, rcmdPos.iMapID, eCountryType.CT_WEI,
                        null, new System.Collections.Generic.List<uint>() { rcmdPos.uiMonsterNo }, 2f, 0f, 0f);
                    OnClickClosePanel();
                }
            }
        }
        /// <summary>
        /// info must not be null, because dwSeq is read. Only the first row whose taoFaSeq matches
        /// is updated, and if no row matches nothing happens.
        /// </summary>
        public void UpdateSingleTaoFaInfo(CSTaoFaInfo info)
        {
            for(int i = 0, imax = m_lstTaoFaItem.Count; i < imax; ++i)
            {
                TaoFaLingItemUI ui = m_lstTaoFaItem[i];
                if(ui != null && ui.taoFaSeq == info.dwSeq)
                {
                    ui.UpdateUI(info);
                    break;
                }
            }
        }

        /// <summary>
        /// Picks a random valid position. With an empty list, Range(0, 0) returns 0, and
        /// OnClickPosBtn then does nothing because 0 is not below the count.
        /// </summary>
        public void OnClickGotoTaoFaButton()
        {
            int recommendIndex = UnityEngine.Random.Range(0, m_lstRecommendPos.Count);
            OnClickPosBtn(recommendIndex);
        }

        public void OnClickClosePanel()
        {
            // Closes the panel through the UI service by this UI's id rather than by destroying
            // the GameObject directly.
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_TaoFaLingUI, false);
            }
        }

        public void OnClickHelpBtn()
        {
            // Opens help page 1002 through the help service, if that service is available.
            IHelpSys hsrc = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
            if (hsrc != null)
            {
                hsrc.ActiveHelpPage(1002u);
            }
        }
    }
}
