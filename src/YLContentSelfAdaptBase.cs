/***************************************************************
横向/纵向内容物自适应，按钮滚动容器
****************************************************************/
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Keeps a single-axis list of items centred when they are shorter than the scroll view, and
/// scrollable otherwise. Awake sets up the ScrollRect, layout group and ContentSizeFitter for the
/// chosen axis. AddItem and Clear keep a running item count and total size, then call Adjust after
/// each change. Items removed by Clear are deactivated and pooled so AddItem can reuse them.
/// </summary>
public class YLContentSelfAdaptBase : MonoBehaviour
{
    public ScrollRect m_scroll;                     //与内容物关联的scroll rect
    public RectTransform m_contents;                //内容物的rect
    private bool m_bHorizContent;                   //是否是横向内容物
    private float m_fItemSpace;                     //条目之间的间距
    private float m_fPadding;                       //条目四周的补白
    private float m_fScrollLimitSize;               //滚动范围的大小限定（对应宽度或者高度）
    private int m_iCurItemCount;                    //条目个数
    private float m_fCurItemTotalSize;              //条目累计大小（所有条目宽度之和或者高度之和），注意不包括条目间距

    /// <summary>
    /// Deactivated children gathered by Clear and reused front-first by AddItem; they stay parented
    /// under m_contents while pooled.
    /// </summary>
    private List<GameObject> m_freeItemList = new List<GameObject>();


    /// <summary>
    /// Affects setup only when called before Awake reads the flag, as YLHContentSelfAdapt does from
    /// BeforeAwake; the default false means vertical.
    /// </summary>
    protected void SetHorizContent(bool bValue)
    {
        m_bHorizContent = bValue;
    }

    /// <summary>
    /// Called first in Awake so subclasses can set the axis before it is read.
    /// </summary>
    protected virtual void BeforeAwake()
    {

    }

    /// <summary>
    /// 内容物的调整
    /// </summary>
    protected void Adjust()
    {
        if (m_contents != null)
        {
            // Size is leading padding plus item sizes plus the gaps between items. Example:
            // padding 10, three items of 100 and spacing 5 give 10 + 300 + 10 = 320; in a 400
            // limit the 80 left over turns scrolling off and shifts the content 40 inward. With no
            // items the result is padding minus one spacing.
            float fContentSize = m_fPadding + m_fCurItemTotalSize + (m_iCurItemCount - 1) * m_fItemSpace;
            float fEdgeSpace = m_fScrollLimitSize - fContentSize;

            if (fEdgeSpace > 0)
            {
                if (m_scroll != null)
                {
                    m_scroll.enabled = false;
                }

                if (m_bHorizContent)
                {
					m_contents.anchoredPosition = new Vector2(fEdgeSpace / 2, 0);
                }
                else
                {
					// A negative y moves the top-pivoted content downward.
					m_contents.anchoredPosition = new Vector2(0, -(fEdgeSpace / 2));
                }
            }
            else
            {
                if (m_scroll != null)
                {
                    m_scroll.enabled = true;
                }

                // When the content meets or exceeds the limit, including an edge of exactly zero,
                // it returns to the top-left origin and scrolling comes back on.
                m_contents.anchoredPosition = Vector2.zero;
            }
        }
    }

    void Awake()
    {
        BeforeAwake();

        if (m_scroll != null)
        {
            // Scrolling is limited to the content axis.
            m_scroll.horizontal = m_bHorizContent;
            m_scroll.vertical = !m_bHorizContent;

            RectTransform rectTran = m_scroll.GetComponent<RectTransform>();
            if (rectTran != null)
            {
                if (m_bHorizContent)
                {
                    // The limit comes from sizeDelta, which equals the real size only when the
                    // scroll rect's anchors do not stretch on that axis.
                    m_fScrollLimitSize = rectTran.sizeDelta.x;
                }
                else
                {
                    m_fScrollLimitSize = rectTran.sizeDelta.y;
                }
            }
        }
        if (m_contents != null)
        {
            // A top-left anchor and pivot make anchoredPosition an offset from the top-left, which
            // Adjust relies on.
            m_contents.anchorMin = new Vector2(0, 1);
            m_contents.anchorMax = new Vector2(0, 1);

            m_contents.pivot = new Vector2(0, 1);

            if (m_bHorizContent)
            {
                HorizontalLayoutGroup layoutComp = m_contents.GetComponent<HorizontalLayoutGroup>();
                if (layoutComp != null)
                {
                    layoutComp.childForceExpandHeight = false;
                    layoutComp.childForceExpandWidth = false;
                    // Only the leading padding is read, so Adjust's size leaves out the trailing
                    // padding.
                    m_fPadding = layoutComp.padding.left;
                    m_fItemSpace = layoutComp.spacing;
                }
            }
            else
            {
                VerticalLayoutGroup layoutComp = m_contents.GetComponent<VerticalLayoutGroup>();
                if (layoutComp != null)
                {
                    layoutComp.childForceExpandHeight = false;
                    layoutComp.childForceExpandWidth = false;
                    m_fPadding = layoutComp.padding.top;
                    m_fItemSpace = layoutComp.spacing;
                }
            }

            // Grows the content to its preferred size along the scroll axis only, so the content
            // rect follows its items.
            ContentSizeFitter fitterComp = m_contents.GetComponent<ContentSizeFitter>();
            if (fitterComp == null)
            {
                fitterComp = m_contents.gameObject.AddComponent<ContentSizeFitter>();
            }

            if (fitterComp != null)
            {
                fitterComp.enabled = true;
                if (m_bHorizContent)
                {
                    fitterComp.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
                    fitterComp.verticalFit = ContentSizeFitter.FitMode.Unconstrained;
                }
                else
                {
                    fitterComp.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
                    fitterComp.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
                }
            }
        }
    }

    void OnDestroy()
    {
        m_scroll = null;
        m_contents = null;

        if (m_freeItemList != null)
        {
            for (int i = 0; i < m_freeItemList.Count; i++)
            {
                m_freeItemList[i] = null;
            }
            m_freeItemList = null;
        }
    }

    /// <summary>
    /// 主要的方法，实现插入逻辑
    /// </summary>
    public GameObject AddItem(GameObject templateObj)
    {
        // Returns null and changes nothing when either reference is missing.
        if (m_contents == null || templateObj == null)
        {
            return null;
        }

        GameObject retObj = null;

        // A pooled object takes precedence over templateObj, which is instantiated only when the
        // pool is empty.
        if (m_freeItemList.Count > 0)
        {
            retObj = m_freeItemList[0];
            m_freeItemList.RemoveAt(0);
        }
        if (retObj == null)
        {
            retObj = GameObject.Instantiate(templateObj) as GameObject;
        }

        if (retObj != null)
        {
            // Passing false keeps local values, and the resets that follow give pooled and new
            // objects the same starting transform.
            retObj.transform.SetParent(m_contents, false);
            retObj.transform.localScale = Vector3.one;
            retObj.transform.localRotation = Quaternion.identity;
            retObj.transform.localPosition = Vector3.zero;
            retObj.SetActive(true);

            float fItemWidth = 0;

            // The LayoutElement preferred size takes precedence over the RectTransform size; an
            // unset preferred size (-1) falls back to the RectTransform size.
            LayoutElement layoutItem = retObj.GetComponent<LayoutElement>();
            if (layoutItem != null)
            {
                if (m_bHorizContent)
                {
                    fItemWidth = layoutItem.preferredWidth;
                }
                else
                {
                    fItemWidth = layoutItem.preferredHeight;
                }
            }
            if (layoutItem == null || fItemWidth < 0)
            {
                RectTransform itemRect = retObj.GetComponent<RectTransform>();
                if (itemRect != null)
                {
                    if (m_bHorizContent)
                    {
                        Vector2 itemSize = itemRect.sizeDelta;

                        fItemWidth = itemSize.x;
                    }
                    else
                    {
                        fItemWidth = itemRect.sizeDelta.y;
                    }
                }
            }

            // These totals only grow here; only Clear resets them.
            m_iCurItemCount++;
            m_fCurItemTotalSize += fItemWidth;

            Adjust();
        }

        return retObj;
    }


    public void Clear()
    {
        if (m_contents != null)
        {
            // Every child is deactivated and pooled, including ones not added through AddItem; the
            // Contains check stops duplicates when Clear runs twice.
            int iCount = m_contents.childCount;
            for (int i = 0; i < iCount; i++)
            {
                Transform transChild = m_contents.GetChild(i);
                if (transChild != null)
                {
                    transChild.gameObject.SetActive(false);
                    if (!m_freeItemList.Contains(transChild.gameObject))
                    {
                        m_freeItemList.Add(transChild.gameObject);
                    }
                }
            }
        }

        // Resetting before Adjust recentres the now-empty content.
        m_iCurItemCount = 0;
        m_fCurItemTotalSize = 0;

        Adjust();
    }
}
