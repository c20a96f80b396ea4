/*
 * Lays out the benefit entries of one tab (online time, level or family, chosen by typeIndex) as
 * OneFuliItem children under the matching parent. Entries from m_DicThreeTypeInfo are first copied
 * into m_DicTempFuliDate in status order: 1, then 0, then 2. The parent's children are then grown
 * or trimmed to that count, and each child is handed its record and initialised.
 */
using UnityEngine;
using System.Collections.Generic;
using net;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    public class OnlineLevelFamilyFuli : MonoBehaviour
    {
        /// <summary>
        /// Indexed by the same typeIndex as m_goThreeTypeList: the prefab at an index is cloned
        /// under the parent at that index.
        /// </summary>
        public GameObject[] m_goThreeTypeInstance;          // 三个标签福利（在线时间、达到等级和家族活动）预制实例（区别于福利道具预制体），显示相应数据
        public GameObject[] m_goThreeTypeList;              // 三个标签福利（在线时间、达到等级和家族活动）相应的父结点
        /// <summary>
        /// Must be assigned before UpdateThreeTypeFuliPanel, which enumerates it without a null
        /// check.
        /// </summary>
        public Dictionary<int, CSOneBenefitAward> m_DicThreeTypeInfo;   // 三个标签福利（在线时间、达到等级和家族活动）对应的字典项
        public Dictionary<int, CSOneBenefitAward> m_DicTempFuliDate = new Dictionary<int, CSOneBenefitAward>();

        public void UpdateThreeTypeFuliPanel(int typeIndex)
        {
            // Cleared first because SortFuliDicByGettingState uses Add, which throws on a key that
            // is already present.
            m_DicTempFuliDate.Clear();

            SortFuliDicByGettingState();

            // Read before any child is added or removed, so both reconcile loops compare against
            // the old count.
            int childrenNumInlist = m_goThreeTypeList[typeIndex].transform.childCount;
            int needChildrenNum = m_DicTempFuliDate.Count;

            // 当list的子孩子少于需要的孩子时，就要增加
            for (int i = childrenNumInlist; i < needChildrenNum; i++)
            {
                GameObject goNewElement = null;
                goNewElement = Instantiate(m_goThreeTypeInstance[typeIndex]) as GameObject;
                if (goNewElement == null)
                {
                    return;
                }
                goNewElement.SetActive(true);
                goNewElement.transform.SetParent(m_goThreeTypeList[typeIndex].transform);

                goNewElement.transform.localPosition = Vector3.zero;
                goNewElement.transform.localScale = Vector3.one;
                goNewElement.transform.localRotation = Quaternion.identity;
            }

            // Destroy is deferred to the end of the frame, but the update loop below only reaches
            // indices below needChildrenNum.
            for (int i = needChildrenNum; i < childrenNumInlist; i++)
            {
                Transform trans = m_goThreeTypeList[typeIndex].transform.GetChild(i);
                if (trans != null)
                {
                    Destroy(trans.gameObject);
                }
            }

            // 对每个子孩子进行数据更新
            int j = 0;//指代字典中的显示顺序
            // The display order depends on m_DicTempFuliDate enumerating entries in the order
            // SortFuliDicByGettingState added them.
            foreach (var item in m_DicTempFuliDate )
            {
                GameObject go = m_goThreeTypeList[typeIndex].transform.GetChild(j).gameObject;
                OneFuliItem oneFuliItem = go.GetComponent<OneFuliItem>();
                // Children cloned from a prefab without OneFuliItem get one added here, with none
                // of its serialized UI references set.
                if (oneFuliItem == null)
                {
                    go.AddComponent<OneFuliItem>();
                    oneFuliItem = go.GetComponent<OneFuliItem>();
                }
                if (oneFuliItem != null)
                {
                    oneFuliItem.ItemContent = item.Value;
                    oneFuliItem.InitInstance();
                }
                j++;
            }
        }

        /// <summary>
        /// Three passes keep each status group in source order. Entries whose status is not 0, 1 or
        /// 2 are left out and get no row. For example, statuses {A:2, B:0, C:1} yield C, B, A.
        /// </summary>
        public void SortFuliDicByGettingState()
        {
            foreach (var item in m_DicThreeTypeInfo)
            {
                if (item.Value.bStatus == 1)
                {
                    m_DicTempFuliDate.Add(item.Key, item.Value);
                }
            }
            foreach (var item in m_DicThreeTypeInfo)
            {
                if (item.Value.bStatus == 0)
                {
                    m_DicTempFuliDate.Add(item.Key, item.Value);
                }
            }
            foreach (var item in m_DicThreeTypeInfo)
            {
                if (item.Value.bStatus == 2)
                {
                    m_DicTempFuliDate.Add(item.Key, item.Value);
                }
            }
        }

        void OnDestroy()
        {
            if (m_goThreeTypeInstance != null)
            {
                for (int i = 0; i < m_goThreeTypeInstance.Length; i++)
                {
                    m_goThreeTypeInstance[i] = null;
                }
                m_goThreeTypeInstance = null;
            }

            if (m_goThreeTypeList != null)
            {
                for (int i = 0; i < m_goThreeTypeList.Length; i++)
                {
                    m_goThreeTypeList[i] = null;
                }
                m_goThreeTypeList = null;
            }

            // Empties the dictionary but keeps the instance, unlike the arrays above, which are
            // set to null.
            m_DicTempFuliDate.Clear();
        }
    }
}
