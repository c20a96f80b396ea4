/*
 * Lists the player's Qunying history battle records as a grid of QunyingBattleRecordItem copies
 * made from a template. Awake requests the history once. OnEnable renders the cached copy and
 * subscribes to the response event, and each response redraws the grid. Rows are pooled in
 * m_ItemList: they are filled in place, cloned as needed, and surplus rows are hidden rather than
 * destroyed.
 */
using net;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class QunyingBattleRecord : MonoBehaviour
    {
        public GridLayoutGroup m_grid;

        public QunyingBattleRecordItem m_ItemTemp;

        public GameObject m_Tips;

        private QunyingSys m_QunyingSys = null;

        private List<QunyingBattleRecordItem> m_ItemList = new List<QunyingBattleRecordItem>();

        void OnDestroy()
        {
            m_grid = null;

            m_ItemTemp = null;

            m_Tips = null;

            if (m_ItemList != null)
            {
                m_ItemList.Clear();

                m_ItemList = null;
            }

            m_QunyingSys = null;
        }

        void Awake()
        {
            m_QunyingSys = GameKernel.Get<IQunyingSys>(EServiceType.QunyingSys) as QunyingSys;

            // Requested once per object lifetime; later enables rely on the cache and the event.
            m_QunyingSys.ReqQunyingHistoryBattleRecord();
        }

        void OnEnable()
        {
            RefreshBattleRecord(m_QunyingSys.GetQunyingHistoryBattleRecord());

            m_QunyingSys.ResQunyingHistoryBattleRecordEvent.RegisterHandler(OnResHistoryBattleRecord);
        }

        void OnDisable()
        {
            m_QunyingSys.ResQunyingHistoryBattleRecordEvent.UnregisterHandler(OnResHistoryBattleRecord);
        }

        private void OnResHistoryBattleRecord(CSResQunyingHistoryBattleRecord historyBattleRecord)
        {
            RefreshBattleRecord(historyBattleRecord);
        }

        private void RefreshBattleRecord(CSResQunyingHistoryBattleRecord historyBattleRecord)
        {
            if (m_Tips)
            {
                // The empty-tips object shows when there is no data or zero records. It is set
                // before the null check so it updates even when nothing else can be drawn.
                m_Tips.SetActive(!(historyBattleRecord != null && historyBattleRecord.iRecordCnt > 0));
            }

            if (historyBattleRecord == null || m_ItemTemp == null || m_grid == null)
            {
                return;
            }

            // Example: 4 pooled rows and 2 records fill rows 0 and 1 and hide rows 2 and 3. 2
            // pooled rows and 4 records fill both rows and clone two more.
            for (int i = 0; i < historyBattleRecord.iRecordCnt || i < m_ItemList.Count; i++)
            {
                if (i < historyBattleRecord.iRecordCnt && i < m_ItemList.Count)
                {
                    QunyingBattleRecordItem item = m_ItemList[i];
                    item.InitByData(historyBattleRecord.astRecordData[i]);

                    item.gameObject.SetActive(true);
                }
                else if (i < historyBattleRecord.iRecordCnt)
                {
                    GameObject itemObj = GameObject.Instantiate(m_ItemTemp.gameObject) as GameObject;
                    QunyingBattleRecordItem item = itemObj.GetComponent<QunyingBattleRecordItem>();
                    item.transform.localScale = Vector3.one;
                    item.transform.localRotation = Quaternion.identity;
                    // Passing false keeps the clone's local layout values instead of preserving
                    // its world position under the grid.
                    item.transform.SetParent(m_grid.transform, false);
                    item.transform.name = "RecordItem";

                    item.InitByData(historyBattleRecord.astRecordData[i]);

                    item.gameObject.SetActive(true);
                    m_ItemList.Add(item);
                }
                else
                {
                    m_ItemList[i].gameObject.SetActive(false);
                }
            }
        }
    }
}
