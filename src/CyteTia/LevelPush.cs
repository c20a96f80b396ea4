/*
 * Builds a level-reward push panel. Start reads the reward configuration and current server data
 * from the buy-exp service, clones one LevelPushItem per configuration row, and calls refreshList.
 * The same service also calls refreshList through levelPushRes whenever new data arrives.
 * refreshList finds the first configured row the server mentions and fills the clones from there
 * to the end of the configuration. When there are more than three rows, those past the third stay
 * hidden until the scroll view reports a page past the first; OnDragEnd then reveals them and sets
 * hasInitialized.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia;

namespace CyteTia
{
    public class LevelPush : MonoBehaviour
    {
        /// <summary>
        /// Number of rows shown before the player scrolls.
        /// </summary>
        const int ORG_ITEM_COUNT = 3;

        public LevelPushItem[] Items;
        public GameObject itemInstance;

        public GameObject itemRoot;
        public Text m_tips;
        IBuyExpSys buyExpSys;
        List<pelnelix.C_LevelExpPushConf> m_levelPushConf;
        public YLScrollView m_scroll;
		
		public static bool b_showEffect = true;

        /// <summary>
        /// Set to true in Start when there are three rows or fewer; otherwise OnDragEnd sets it
        /// once. It is passed to each item, so received rows are shown again only after it is set.
        /// </summary>
        bool hasInitialized;
        /// <summary>
        /// Number of items filled by the latest refreshList, counted from displayMinIndex to the
        /// end of the configuration.
        /// </summary>
        int itemCount;

        void Start()
        {
            m_scroll.PageChangeCallBack += OnDragEnd;
            m_scroll.ItemCount = 2;
            // The interface is fetched under the AddBloodSys service type. If it is missing, no
            // items are built and refreshList is never subscribed.
            buyExpSys = CyteTia.Framework.GameKernel.Get<IBuyExpSys>(EServiceType.AddBloodSys);
            if (buyExpSys == null)
            {
                return;
            }
            // Subscribed before the data is read, so later server updates rebuild the list.
            buyExpSys.levelPushRes += refreshList;
            m_levelPushConf = buyExpSys.GetLevelPushConf();
            net.CSNotifyLevelLagAwardData info = buyExpSys.GetLevelPushData();
            string tipText = null;
            tipText = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXT_LEVEL_PUSH_TITLE);
            m_tips.text = tipText;

            if (m_levelPushConf == null)
            {
                return;
            }

            Items = new LevelPushItem[m_levelPushConf.Count];

            // With 5 rows, for example, this is false and rows 4 and 5 start hidden.
            hasInitialized = m_levelPushConf.Count <= ORG_ITEM_COUNT ? true : false;
            //生成conf数量的Item，动态创建item，根据配置动态生成各个条数据
            for (int i = 0; i < m_levelPushConf.Count; i++)
            {
                GameObject item = Object.Instantiate(itemInstance) as GameObject;
                // Clones share the template's parent, and z is zeroed so they lie in the parent's
                // plane.
                item.transform.parent = itemInstance.transform.parent;
                item.transform.localPosition = new Vector3(item.transform.localPosition.x, item.transform.localPosition.y, 0);
                item.transform.localScale = Vector3.one;
                Items[i] = item.GetComponent<LevelPushItem>();
            }
            refreshList(info);
        }

        void OnDragEnd()
        {
            if (!hasInitialized)
            {
                // Runs on every page change, but only the first change past page 0 reveals items;
                // once hasInitialized is set, later calls do nothing.
                if (m_scroll.m_iCurScrollIndex > 0)
                {
                    for (int i = 0; i < itemCount; i++)
                    {
                        Items[i].gameObject.SetActive(true);
                    }
                    hasInitialized = true;
                }
            }
        }

		void OnDestroy()
		{
			if( buyExpSys!=null )
			{
				buyExpSys.levelPushRes -= refreshList;
			}
			
			if (Items != null)
			{
				for (int i = 0; i < Items.Length; i++)
				{
					Items[i] = null;
				}
				Items = null;
			}
            if(m_scroll != null)
            {
                m_scroll.PageChangeCallBack -= OnDragEnd;
                m_scroll = null;
            }
            
			itemRoot = null;
			itemInstance = null;
			m_tips = null;
		}
		
        public void refreshList(net.CSNotifyLevelLagAwardData info)
        {
            if(m_levelPushConf == null || info == null)
            {
                return;
            }

            // Maps activity ID to award status. Add throws if the server sends the same ID twice.
            Dictionary<int, byte> m_serverList = new Dictionary<int, byte>();
            int displayMinLevel = 0;//显示这批里的最低等级
            itemCount = 0; //显示了多少条
            int displayMinIndex = 0; //显示的真正的剩余的开始index
            //从服务器上获得关键ID和对应状态，服务器的所有数据可以视为Number Id，和 数据
            for (int i = 0; i < info.iAwardCnt; i++)
            {
                m_serverList.Add(info.astAwardNode[i].iActID, info.astAwardNode[i].bStatus);
            }
            // Example: 5 rows where the server lists rows 2 to 4 (0-based). The match at i = 2
            // gives displayMinIndex 2 and itemCount 3. If nothing matches, itemCount stays 0 and
            // every item is hidden below.
            for (int i = 0; i < m_levelPushConf.Count; i++)
            {
                if (m_serverList.ContainsKey(m_levelPushConf[i].ActivityID))
                {//这条数据存在这批数据里
                    displayMinLevel = m_levelPushConf[i].Level;
                    itemCount = m_levelPushConf.Count - i;
                    displayMinIndex = i;
                    break;
                }
            }
            for (int i = 0; i < itemCount; i++)
            {
                byte state;
                int itemIndex = displayMinIndex + i;
                // A row in the range whose ID the server lacks keeps its previous content. State
                // is set before SetContent because SetContent reads it.
                if (m_serverList.TryGetValue(m_levelPushConf[itemIndex].ActivityID, out state))
                {
                    Items[i].state = (net.EnmAwardStatus)state;
                    Items[i].SetContent(m_levelPushConf[itemIndex], hasInitialized); 
                }
            }

            //设置Item的启用和废弃
            for (int i = 1; i <= itemCount; i++)
            {
                // Child indices start at 1, so child 0 is never touched. Index i is compared with
                // ORG_ITEM_COUNT, so rows beyond the third stay hidden until hasInitialized is
                // set.
                Transform item = itemRoot.transform.GetChild(i);
                if (item)
                {
                    if (i <= ORG_ITEM_COUNT || hasInitialized)
                        item.gameObject.SetActive(true);
                    else
                        item.gameObject.SetActive(false);
                }
            }

            // Items past itemCount, such as Items[3] and Items[4] in the example above, are
            // hidden.
            for (int i = itemCount; i < Items.Length; i++)
            {
                Items[i].gameObject.SetActive(false);
            }

        }

        public void OnClickClose()
        {
            var uiSys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.DestroyUI(UIID.UIID_LevelPush);
            }
        }
    }
}
