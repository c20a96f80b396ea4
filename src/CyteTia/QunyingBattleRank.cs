/*
 * Shows the Qunying war-fire ranking list and the local player's own score row, and keeps both in
 * step with RankingSystem and QunyingSys. Awake resolves the two services. OnEnable subscribes to
 * their events, replays any cached self score, award status and worship info, and requests
 * whatever is missing; OnDisable unsubscribes. Each ranking update rebuilds m_ItemList from the
 * cached RankingListData and hands it to the dynamic scroll, then reapplies the worship info to
 * the top three rows. The own row stays hidden until an award status node of type 1 arrives.
 */
using UnityEngine;
using pelnelix;
using UnityEngine.UI;
using System;
using System.Collections.Generic;
using CyteTia.Framework;

namespace CyteTia
{
    public class QunyingBattleRank : MonoBehaviour
    {
        const uint m_cuShowRankingRecordCount = 4;

        public ScrollRect m_ScrollRect;

        public QunyingBattleSelfScoreItem m_MyItem;

        public DynamicScrollContent m_Scroll;

        private RankingSystem m_RankingSystem = null;

        private QunyingSys m_QunyingSys = null;

        /// <summary>
        /// Row models handed to m_Scroll. They are reused in place across refreshes, so the list
        /// only grows or shrinks by the difference in record count.
        /// </summary>
        private List<QunyingBatteltRankData> m_ItemList = new List<QunyingBatteltRankData>();

        void OnDestroy()
        {
            m_ScrollRect = null;

            m_MyItem = null;

            m_Scroll = null;

            if (m_ItemList != null)
            {
                m_ItemList.Clear();

                m_ItemList = null;
            }
        }

        void Awake()
        {
            // Both services are resolved here because OnEnable, which Unity runs after Awake, uses
            // them without null checks.
            m_RankingSystem = GameKernel.Get<IRankingSystem>(EServiceType.RankingSystem) as RankingSystem;
            m_QunyingSys = GameKernel.Get<IQunyingSys>(EServiceType.QunyingSys) as QunyingSys;

            // 注册事件处理
            if (m_ScrollRect)
            {
                m_ScrollRect.onValueChanged.AddListener(_OnDragRankingRecordScrollRect);
            }
        }

        void OnEnable()
        {
            // Handlers are registered before cached data is replayed and before requests go out,
            // so a reply that arrives afterwards still reaches this panel.
            m_RankingSystem.OnResRankData.RegisterHandler(OnResRankData);
            m_QunyingSys.ResQunyingSelfScoreInfoEvent.RegisterHandler(OnResQunyingSelfScoreInfo);
            m_QunyingSys.QunyingAwardStatusEvent.RegisterHandler(OnNtyQunyingAwardStatus);
            m_QunyingSys.QunyingCanBaiInfoEvent.RegisterHandler(OnNtyQunyingCanBaiInfo);

            net.CSResQunyingSelfScoreInfo SelfScore = m_QunyingSys.GetQunyingSelfScoreInfo();
            if (SelfScore != null)
                OnResQunyingSelfScoreInfo(SelfScore);

            m_QunyingSys.ReqQunyingSelfScoreInfo();

            net.CSNotifyQunyingAwardStatus AwardStatus = m_QunyingSys.GetQunyingAwardStatus();
            
            // The row is hidden before the award status is applied. OnNtyQunyingAwardStatus is the
            // only place that shows it again, so without award data the own row stays hidden until
            // the event arrives.
            if (m_MyItem)
            {
                m_MyItem.gameObject.SetActive(false);
            }

            if(AwardStatus != null)
                OnNtyQunyingAwardStatus(AwardStatus);
            else
                m_QunyingSys.ReqQunyingAwardStatus();


            net.CSNotifyQunyingCanBaiInfo CanBaiInfo = m_QunyingSys.GetQunyingCanBaiInfo();
            if (CanBaiInfo != null)
                OnNtyQunyingCanBaiInfo(CanBaiInfo);
            else
                m_QunyingSys.ReqQunyingCanBaiInfo();

            // OnResRankData ignores its argument, so passing null just renders whatever ranking
            // list RankingSystem already caches.
            OnResRankData(null);
        }

        void OnDisable()
        {
            m_RankingSystem.OnResRankData.UnregisterHandler(OnResRankData);
            m_QunyingSys.ResQunyingSelfScoreInfoEvent.UnregisterHandler(OnResQunyingSelfScoreInfo);
            m_QunyingSys.QunyingAwardStatusEvent.UnregisterHandler(OnNtyQunyingAwardStatus);
            m_QunyingSys.QunyingCanBaiInfoEvent.UnregisterHandler(OnNtyQunyingCanBaiInfo);
        }

        private void _RequestGetRankData(UInt16 uStartIndex, int nRequsetNumbwer = 8)
        {
            m_RankingSystem.RequestGetRankData((uint)eBattleType.Qunying, (byte)RankType.WarFire, uStartIndex, (UInt16)(nRequsetNumbwer));
        }

        /// <summary>
        /// Reads the list back from RankingSystem's cache for the Qunying battle type and war-fire
        /// rank type rather than from the response payload.
        /// </summary>
        private void OnResRankData(net.CSResGetRankData rankListData)
        {
            RankingListData rankData = m_RankingSystem.GetRankingListData((uint)eBattleType.Qunying, (byte)RankType.WarFire);
            RefreshBattleRecord(rankData);
        }

        private void RefreshBattleRecord(RankingListData rankListData)
        {
            if (rankListData == null)
            {
                return;
            }

            if (m_MyItem)
            {
                m_MyItem.SetRank(rankListData.m_uCurrentRank);
            }

            UInt16 uStartIndex = rankListData.m_uStartIndex;
            // Walks up to the larger of the new record count and the current row count. Shared
            // indices are overwritten and extra records append new rows. At the first surplus row
            // the rest are removed, after which Count equals i and the loop ends. Example: 5 rows
            // and 3 records overwrite rows 0 to 2, then call RemoveRange(3, 2).
            for (int i = 0; i < rankListData.m_uRankingRecordNumber || i < m_ItemList.Count; i++)
            {
                if (i < rankListData.m_uRankingRecordNumber && i < m_ItemList.Count)
                {
                    QunyingBatteltRankData item = m_ItemList[i];
                    item.stRankingRecord = rankListData.m_arrRankingRecords[i];
                    // Rank is 1-based and offset by the page start. Start index 0 with i 0 gives
                    // rank 1; start index 8 with i 2 gives rank 11.
                    item.iRank = uStartIndex + i + 1;
                }
                else if (i < rankListData.m_uRankingRecordNumber)
                {
                    QunyingBatteltRankData item = new QunyingBatteltRankData();
                    item.stRankingRecord = rankListData.m_arrRankingRecords[i];
                    item.iRank = uStartIndex + i + 1;
                    m_ItemList.Add(item);
                }
                else
                {
                    m_ItemList.RemoveRange(i, m_ItemList.Count - i);
                }
            }

            if(m_Scroll)
                m_Scroll.ResetData(m_ItemList);

            // New rows start with bCanCanbai false, and reused rows may now hold a different rank,
            // so the cached worship info is reapplied after every rebuild.
            net.CSNotifyQunyingCanBaiInfo CanBaiInfo = m_QunyingSys.GetQunyingCanBaiInfo();
            if (CanBaiInfo != null)
                OnNtyQunyingCanBaiInfo(CanBaiInfo);
        }

        private void _OnDragRankingRecordScrollRect(Vector2 vec)
        {

        }

        private void OnResQunyingSelfScoreInfo(net.CSResQunyingSelfScoreInfo SelfScoreInfo)
        {
            if (m_MyItem)
            {
                m_MyItem.InitByData(SelfScoreInfo);
            }
        }

        private void OnNtyQunyingCanBaiInfo(net.CSNotifyQunyingCanBaiInfo QunyingCanBaiInfo)
        {
            if (m_ItemList.Count > 0 && QunyingCanBaiInfo != null)
            {
                // Only ranks 1 to 3 carry worship state, and a rank missing from the current page
                // is skipped. A rank listed in astCanbaiData marks its row as not worshippable;
                // otherwise the row is worshippable. Each row is refreshed on its own instead of
                // resetting the whole scroll.
                for (int i = 1; i <= 3; ++i)
                {
                    QunyingBatteltRankData mData = m_ItemList.Find(x => x.iRank == i);
                    if (mData != null)
                    {
                        bool bTmp = false;
                        for (int n = 0; n < QunyingCanBaiInfo.iCanbaiCnt; n++)
                        {
                            if (QunyingCanBaiInfo.astCanbaiData[n].iRank == i)
                                bTmp = true;
                        }
                        mData.bCanCanbai = !bTmp;
                        if (m_Scroll)
                            m_Scroll.Refresh(mData);
                    }
                }
            }
        }

        private void OnNtyQunyingAwardStatus(net.CSNotifyQunyingAwardStatus QunyingAwardStatus)
        {
            if (QunyingAwardStatus != null)
            {
                for (int i = 0; i < QunyingAwardStatus.iCnt; i++)
                {
                    net.QunyingAwardStatusNode mStatus = QunyingAwardStatus.astAwardStatus[i];
                    // Only award type 1 drives the own row's box state, and receiving it is what
                    // makes the row visible.
                    if (mStatus.chAwardType == 1 && m_MyItem)
                    {
                        m_MyItem.SetBoxState((net.EnmQunyingAwardStatus)mStatus.bStatus);

                        m_MyItem.gameObject.SetActive(true);
                    }
                }
            }
        }
    }
}
