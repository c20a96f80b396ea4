/*
 * Virtualizes a scrolling list built on Unity's ScrollRect and a horizontal or vertical layout
 * group. Only a small window of pooled items is shown, plus a leading "Gap" LayoutElement whose
 * size stands in for the items recycled off the head, so the items left behind keep their
 * position. Awake must run before Init: it builds the pool root and the gap, and reads the
 * template's preferred size and the layout spacing. Init, ResetData and AppendData copy the data
 * and fill the window from the tail. Scroll events then go through _OnValueChanged to RefreshHead
 * or RefreshTail, which recycle items at one end, spawn them at the other and keep m_StartData and
 * m_EndData on the first and last shown data.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;


public class DynamicScrollContent : MonoBehaviour
{
    /// <summary>
    /// Which end of m_ItemList, and of the content's children, an item is added to or removed from.
    /// </summary>
    private enum eSpawnType
    {
        Head,
        Tail,
    }

    #region 数据

    private const float REFRESH_INTERVAL = 0.1f;      //在OnValueChange调用后多少时间才开始执行刷新
    private const float DATA_RUN_OUT_INTERVAL = 4.0f;  //刷新数据出界后询问新数据的间隔
    /// <summary>
    /// SetScrollValue's intervalTime only chooses between a tween and an instant jump; the tween
    /// itself always lasts this long.
    /// </summary>
    private const float TWEEN_INTERVAL = 0.15f;		  //山寨版的缓动持续时间

    public Action<DynamicScrollContent> onDataRunOut;           //当用户滚动列表数据出界时被调用
    public Action<DynamicScrollItem>    onScrollItemAppear;     //当列表表格出现时会被调用
    public Action<DynamicScrollItem>    onScrollItemDisappear;  //当列表表格消失时会被调用

    public int m_RefreshCount = 5;
    /// <summary>
    /// Number of extra items RefreshHead and RefreshTail spawn beyond the viewport edge once the
    /// visible area is filled.
    /// </summary>
    public int m_DeltaCount   = 2;

    public ScrollRect       m_ScrollRect; //滑动列表对象
    public RectTransform    m_ContentRoot;
    public RectTransform    m_ViewPortRectTrans;  //显示列表的窗口
    public GameObject       m_ItemTemplate;

    public bool m_Fixed = false;        //是否为有限数据,若为true则不执行所有动态补删除
    public bool m_UseTemplate = true;   //m_ItemTemplate本身是否也作为item来显示,若为true,则Pool初始化时只实例化m_InitPoolSize - 1个OjectPool

    private RectTransform  m_PoolRoot;  //Object Pool的根节点，对象池相关物体挂在这根节点下

    private List<object>             m_ItemDataList = new List<object>();   //缓存的显示数据
    private List<DynamicScrollItem>  m_ItemList     = new List<DynamicScrollItem>();    //当前显示的表格item
    private List<DynamicScrollItem>  m_ItemPool     = new List<DynamicScrollItem>();    //用作Object Pool的对象池

    /// <summary>
    /// First child of the content root. Along the scroll axis its preferred size equals the
    /// combined size and spacing of the items recycled off the head, so the layout still places the
    /// remaining items where they were.
    /// </summary>
    private LayoutElement m_GapElement;
    private HorizontalOrVerticalLayoutGroup m_ContentLayout;

    /// <summary>
    /// RefreshHead and RefreshTail locate these with IndexOf, so if a value appears more than once
    /// in the data list, the first occurrence is used.
    /// </summary>
    private object m_StartData;  //显示的数据表头
    private object m_EndData;    //显示的数据表尾

    /// <summary>
    /// With m_UseTemplate true and the value 1, the pool starts with only the template itself; with
    /// m_UseTemplate false, one clone is made.
    /// </summary>
    private int m_InitPoolSize = 1; //初始化缓冲池的大小（m_GameObject算在内,若m_UseTemplate为true,则多实例化m_InitPoolSize - 1个OjectPool）

    private float m_ItemPrefWidth;      //template item默认宽度（给定模板中使用LayoutElement组件的PreferredWidth）
    private float m_ItemPrefHeight;     //template item默认高度（给定模板中使用LayoutElement组件的PreferredHeight）
    private float m_LayoutSpace;        //content layout的间距
    private bool  m_IsVerticalLayout;   //滑动列表scrollview是否为纵向列表（通过content上的Layout类型判断）

    /// <summary>
    /// Set in Init as ceil(viewport size / item size) + 1. For example, a viewport height of 500
    /// and an item height of 120 give ceil(4.17) + 1 = 6. Head and tail trimming stop once the item
    /// count falls to this value.
    /// </summary>
    private int m_MaxDisplayCnt;        //最多显示的格子数量

    #endregion

    #region Spawn & Despawn

    /// <summary>
    /// Takes the front pool entry, or clones the template when the pool is empty, and attaches it
    /// to the content. It does not call SetContent; every caller does that right after Spawn
    /// returns. A head spawn shrinks the gap by one item plus spacing, clamped at 0. For example, a
    /// gap of 300 with an item height of 100 and spacing of 10 becomes 190, so the new item fills
    /// space the gap held and the other items don't move.
    /// </summary>
    private DynamicScrollItem Spawn(eSpawnType type, object data = null)
    {
        DynamicScrollItem item = null;
        if (m_ItemPool.Count > 0)
        {
            item = m_ItemPool[0];
            m_ItemPool.RemoveAt(0);
        }
        else
        {
            GameObject obj = Instantiate(m_ItemTemplate) as GameObject;
            item = obj.GetComponent<DynamicScrollItem>();
        }

        // Activation comes first because clones of a deactivated template start inactive.
        item.selfGo.SetActive(true);
        // worldPositionStays false lets the layout group position the item in the content's local
        // space.
        item.selfTrans.SetParent(m_ContentRoot, false);

        //若是从头部插入则需要同步缩小gapElement尺寸，否则会会刷新列表而不移动列表
        if (type == eSpawnType.Head)
        {
            if (m_IsVerticalLayout)
            {
                float gap = m_ItemPrefHeight + m_LayoutSpace;
                if (m_GapElement.preferredHeight >= gap) {
                    m_GapElement.preferredHeight -= gap;
                }
                else
                {
                    m_GapElement.preferredHeight = 0f;
                }

            }
            else
            {
                float gap = m_ItemPrefWidth + m_LayoutSpace;
                if (m_GapElement.preferredWidth >= gap) {
                    m_GapElement.preferredWidth -= gap;
                }
                else
                {
                    m_GapElement.preferredWidth = 0f;
                }
            }

            // Index 0 is the gap, so the newest head item goes directly after it.
            item.selfTrans.SetSiblingIndex(1);  //向头部插入时item需要插入到gap物体对应的节点下面
            m_ItemList.Insert(0, item);         //将item插入到链表头部
        }
        else if (type == eSpawnType.Tail)       //向尾部插入则直接实例化到内容节点的最后一个点，并将item插入到链表尾部
        {
            item.selfTrans.SetAsLastSibling();
            m_ItemList.Add(item);
        }

        // Data is assigned before onScrollItemAppear fires, so the callback can read it.
        item.m_Data = data;

        if (onScrollItemAppear != null)
        {
            onScrollItemAppear(item);
        }

        return item;
    }

    /// <summary>
    /// Returns the head or tail item to the pool. A head removal grows the gap by one item plus
    /// spacing so the following items stay in place; a tail removal leaves the gap alone. Unlike
    /// the item overload, this one does not call OnDespawned.
    /// </summary>
    private void Despawn(eSpawnType type)
    {
        if (m_ItemList.Count == 0)
        {
            return;
        }

        //取滑动缓冲链表头或者尾的item，通过type决定
        DynamicScrollItem item = type == eSpawnType.Head ? m_ItemList[0] : m_ItemList[m_ItemList.Count - 1];

        //若是从头部删除则需要同步扩大gapElement尺寸
        if (type == eSpawnType.Head)
        {
            if (m_IsVerticalLayout)
            {
                float gap = m_ItemPrefHeight + m_LayoutSpace;
                m_GapElement.preferredHeight += gap;
            }
            else
            {
                float gap = m_ItemPrefWidth + m_LayoutSpace;
                m_GapElement.preferredWidth += gap;
            }
        }

        // The callback runs while the item is still in m_ItemList and parented under the content.
        if (onScrollItemDisappear != null)
        {
            onScrollItemDisappear(item);
        }

        m_ItemList.Remove(item);                //将item移出滑动链表
        m_ItemPool.Add(item);                   //将item插入对象池

        // Parked items sit at the pool root's origin, inactive, until Spawn takes them back.
        item.selfTrans.SetParent(m_PoolRoot, false);
        item.selfTrans.localPosition = Vector3.zero;
        item.selfGo.SetActive(false);
    }



    /// <summary>
    /// Removes a given item from anywhere in the window without changing the gap, then calls its
    /// OnDespawned hook. Nothing happens when no items are shown.
    /// </summary>
    private void Despawn(DynamicScrollItem item)
    {
        if (m_ItemList.Count == 0)
        {
            return;
        }

        if (onScrollItemDisappear != null)
        {
            onScrollItemDisappear(item);
        }
        
        m_ItemList.Remove(item);                //将item移出滑动链表
        m_ItemPool.Add(item);                   //将item插入对象池

        item.selfTrans.SetParent(m_PoolRoot, false);
        item.selfTrans.localPosition = Vector3.zero;
        item.selfGo.SetActive(false);
        item.OnDespawned();
    }
    #endregion

    /// <summary>
    /// Fills the pool once at startup. With m_UseTemplate, the template becomes the first pool
    /// entry and m_InitPoolSize - 1 clones follow. Otherwise m_InitPoolSize clones are made and the
    /// template is deactivated. Every pool entry ends up inactive under m_PoolRoot.
    /// </summary>
    private void InitialPool()
    {
        //若ItemTemplate不是Pool的儿子，则将其挂到Pool下
        Transform templateParentTf = m_ItemTemplate.transform.parent;
        if (templateParentTf != m_PoolRoot)
        {
            m_ItemTemplate.transform.SetParent(m_PoolRoot, false);
        }

        //为什么放在这里初始化而不放Spawn->Init的流程中初始化是因为放在这里是只会初始化一次的...
        if (m_UseTemplate)
        {
            DynamicScrollItem templateItem = m_ItemTemplate.GetComponent<DynamicScrollItem>();

            if (templateItem == null)
            {
                CyteTia.Debug.Error("ScrollItemTemplate must has an ScrollItem!");
                // The pool stays empty in this case.
                return;
            }

            m_ItemPool.Add(templateItem);

            //初始化缓冲池，虚拟化m_InitPoolSize - 1个Item Object
            for (int i = 1; i < m_InitPoolSize; ++i)
            {
                GameObject go = Instantiate(m_ItemTemplate) as GameObject;
                go.transform.SetParent(m_PoolRoot, false);
                DynamicScrollItem item = go.GetComponent<DynamicScrollItem>();

                m_ItemPool.Add(item);
            }
        }
        else  //不使用模板则全部实例化Object，此时模板的意义只是用来获取item的属性预设置，所以将原模板inactive掉
        {
            //初始化缓冲池，虚拟化m_InitPoolSize个Item Object
            for (int i = 0; i < m_InitPoolSize; ++i)
            {
                GameObject go = Instantiate(m_ItemTemplate) as GameObject;
                go.transform.SetParent(m_PoolRoot, false);
                DynamicScrollItem item = go.GetComponent<DynamicScrollItem>();

                m_ItemPool.Add(item);
            }

            m_ItemTemplate.SetActive(false);
        }

        for (int i = 0; i < m_ItemPool.Count; ++i)
        {
            m_ItemPool[i].selfGo.SetActive(false);
        }
    }

    /// <summary>
    /// Creates the pool root as a sibling of the content with the same anchors, offsets and pivot,
    /// so parked items share the content's frame. It then reads the template size, creates the gap,
    /// reads the layout, fills the pool and subscribes to scroll changes.
    /// </summary>
    void Awake()
    {
        GameObject obj = new GameObject();
        obj.name = "ItemPoolRoot";
        m_PoolRoot = obj.AddComponent<RectTransform>();
        m_PoolRoot.SetParent(m_ContentRoot.parent);
        m_PoolRoot.anchoredPosition3D = m_ContentRoot.anchoredPosition3D;
        m_PoolRoot.anchorMax = m_ContentRoot.anchorMax;
        m_PoolRoot.anchorMin = m_ContentRoot.anchorMin;
        m_PoolRoot.offsetMax = m_ContentRoot.offsetMax;
        m_PoolRoot.offsetMin = m_ContentRoot.offsetMin;
        m_PoolRoot.pivot = m_ContentRoot.pivot;

        LayoutElement le = m_ItemTemplate.GetComponent<LayoutElement>();
        if (le != null)
        {
            m_ItemPrefWidth = le.preferredWidth;
            m_ItemPrefHeight = le.preferredHeight;
        }
        else {
            // m_ItemPrefWidth and m_ItemPrefHeight then stay 0, and later steps divide by them.
            CyteTia.Debug.Error("ScrollItemTemplate must has an LayoutElement Component!");
        }

        GameObject gap = new GameObject();
        gap.name = "Gap";
        RectTransform gapTrans=gap.AddComponent<RectTransform>();
        gapTrans.anchoredPosition3D = Vector3.zero;
        gapTrans.SetParent(m_ContentRoot, false);
        gapTrans.SetAsFirstSibling();
        m_GapElement = gap.AddComponent<LayoutElement>();
        m_GapElement.preferredHeight = 0f;
        // Init later resets the scroll-axis size of the gap to 0; the other axis keeps the item
        // width set here.
        m_GapElement.preferredWidth = m_ItemPrefWidth;

        m_ContentLayout = m_ContentRoot.GetComponent<HorizontalOrVerticalLayoutGroup>();
        if (m_ContentLayout == null)
        {
            CyteTia.Debug.Error("Content must has an HorizontalOrVerticalLayoutGroup Component!");
        }
        else
        {
            m_LayoutSpace = m_ContentLayout.spacing;
            m_IsVerticalLayout = m_ContentLayout is VerticalLayoutGroup ? true : false;
        }

        InitialPool();

        // Both history entries start at the current position, so _OnValueChanged's first direction
        // tests have a baseline.
        lastFirstValue = new Vector2(m_ScrollRect.horizontalNormalizedPosition, m_ScrollRect.verticalNormalizedPosition);
        lastSecondValue = new Vector2(m_ScrollRect.horizontalNormalizedPosition, m_ScrollRect.verticalNormalizedPosition);

        m_ScrollRect.onValueChanged.AddListener(_OnValueChanged);

        // These negative start times let the first scroll refresh and the first run-out callback
        // pass their interval checks.
        m_LastDataRunoutTime = -DATA_RUN_OUT_INTERVAL;
        m_LastRefreshTime = -REFRESH_INTERVAL;

    }

    void OnDestroy()
    {
        // Clear sends every shown item through Despawn, so onScrollItemDisappear fires for each
        // one before teardown.
        Clear();

        // Stops any scroll tweens started by SetScrollValue.
        StopAllCoroutines();

        m_ScrollRect = null;
        m_ContentRoot = null;
        m_ViewPortRectTrans = null;
        m_ItemTemplate = null;
        m_PoolRoot = null;
        m_GapElement = null;
        m_ContentLayout = null;
    }

    /// <summary>
    /// The viewport rect moved to the viewport's world x and y. Init reads only its width and
    /// height, which the shift leaves unchanged.
    /// </summary>
    public Rect viewPortRect
    {
        get {
            Rect curRect = m_ViewPortRectTrans.rect;
            curRect.center = curRect.center + new Vector2(m_ViewPortRectTrans.position.x, m_ViewPortRectTrans.position.y);
            return curRect;
        }
    }

    /// <summary>
    /// 初始化列表数据
    /// </summary>
    /// <param name="dataList">数据链表</param>
    public void Init<T>(List<T> dataList)
    {
        // A null or empty list leaves everything as it was, so ResetData with an empty list only
        // clears.
        if (dataList == null || dataList.Count == 0)
        {
            return;
        }

        m_ItemDataList.Clear();
        for (int i = 0; i < dataList.Count; ++i)
        {
            m_ItemDataList.Add(dataList[i]);
        }

        // Resetting the gap assumes the window is being refilled from data index 0.
        if (m_IsVerticalLayout)
        {
            m_MaxDisplayCnt = Mathf.CeilToInt(viewPortRect.height / m_ItemPrefHeight) + 1;
            m_GapElement.preferredHeight = 0f;
        }
        else
        {
            m_MaxDisplayCnt = Mathf.CeilToInt(viewPortRect.width / m_ItemPrefWidth) +1;
            m_GapElement.preferredWidth = 0f;
        }

        DynamicScrollItem item = null;   //接受Spawn的item数据

        m_StartData = m_ItemDataList[0];
        int dataCount = m_ItemDataList.Count;

        // Fixed lists show every data entry at once and are never recycled while scrolling.
        if (m_Fixed)
        {
            for (int i = 0; i < dataCount; ++i)
            {
                item = Spawn(eSpawnType.Tail, m_ItemDataList[i]);
                item.SetContent();

                m_EndData = m_ItemDataList[i];
            }
        }
        else
        {
            // For example, 3 data entries with m_MaxDisplayCnt 6 spawn three items, and m_EndData
            // becomes the third entry.
            for (int i = 0; i < m_MaxDisplayCnt; ++i)
            {
                if (i >= dataCount)
                {
                    break;
                }

                //将生成的item插入滑动缓冲链表
                item = Spawn(eSpawnType.Tail, m_ItemDataList[i]);
                item.SetContent();

                m_EndData = m_ItemDataList[i];
            }
        }
    }

    /// <summary>
    /// 清除列表出表格和显示数据。请在需要销毁列表的时候调用
    /// </summary>
    public void Clear()
    {
        while (m_ItemList.Count > 0)
        {
            Despawn(eSpawnType.Tail);
        }

        m_ItemDataList.Clear();
        m_StartData = null;
        m_EndData = null;
    }

    /// <summary>
    /// 当数据改变时调用的方法
    /// </summary>
    /// <param name="dataList"></param>
    public void ResetData<T>(List<T> dataList)
    {
        Clear();
        Init(dataList);
    }

    /// <summary>
    /// Calls SetContent again on each shown item without changing which data they show.
    /// </summary>
    public void Refresh()
    {
        if (m_ItemList == null || m_ItemList.Count == 0)
        {
            return;
        }

        for (int i = 0; i < m_ItemList.Count; ++i)
        {
            m_ItemList[i].SetContent();
        }
    }

    /// <summary>
    /// 在数据的末尾追加新数据，该方法不会像Init或ResetData会清空现有数据
    /// </summary>
    /// <param name="dataList"></param>
    public void AppendData<T>(List<T> dataList)
    {
        // When the list is empty, the call goes to Init, which ignores a null or empty list.
        if (m_ItemDataList.Count == 0)
        {
            Init(dataList);
            return;
        }

        DynamicScrollItem item = null;   //接受Spawn的item数据

        int prevDataCount = m_ItemDataList.Count;
        for (int i = 0; i < dataList.Count; ++i)
        {
            m_ItemDataList.Add(dataList[i]);
        }

        if (m_Fixed)
        {
            // Fixed lists spawn every appended entry at the tail.
            for (int i = m_ItemDataList.Count, j = prevDataCount; j < i; ++j)
            {
                item = Spawn(eSpawnType.Tail, m_ItemDataList[j]);
                item.SetContent();

                m_EndData = m_ItemDataList[j];
            }
        }
        else
        {
            // Head items that are off-screen are recycled only while the window holds more than
            // m_MaxDisplayCnt items, and at least one item always stays.
            while (m_ItemList.Count > 1)
            {
                if (!UI_Utl.IsItemInViewPort(m_ItemList[0].rectTransform, m_ViewPortRectTrans) && m_ItemList.Count > m_MaxDisplayCnt)
                {
                    Despawn(eSpawnType.Head);
                }
                else
                {
                    break;
                }
            }
            
            m_StartData = m_ItemList[0].m_Data;

            if (m_ItemList.Count < m_MaxDisplayCnt)
            {
                int dataCount = m_ItemDataList.Count;
                // The loop runs over absolute data indices, so it spawns only when every earlier
                // entry already fit in the window. For example, 3 old entries, a maximum of 6 and
                // 5 appended entries spawn entries 3 to 5. If prevDataCount is m_MaxDisplayCnt or
                // more, nothing spawns here, and RefreshTail brings the new entries in while
                // scrolling.
                for (int i = prevDataCount; i < m_MaxDisplayCnt; ++i)
                {
                    if (i >= dataCount)
                    {
                        break;
                    }

                    //将生成的item插入滑动缓冲链表
                    item = Spawn(eSpawnType.Tail, m_ItemDataList[i]);
                    item.SetContent();

                    m_EndData = m_ItemDataList[i];
                }
            }
        }
    }

    /// <summary>
    /// Stops every running coroutine on this component, including earlier tweens. A positive
    /// interval starts one tween per axis; zero or less sets both axes after one frame.
    /// </summary>
    public void SetScrollValue(Vector2 fValueVec, float intervalTime = TWEEN_INTERVAL)
    {
        StopAllCoroutines();

        if (intervalTime > 0f)
        {
            StartCoroutine(TweenScrollValue(fValueVec.x, true));
            StartCoroutine(TweenScrollValue(fValueVec.y, false));
        }
        else
        {
            StartCoroutine(TweenScrollValueInstant(fValueVec));
        }
    }

    /// <summary>
    /// 移除列表物体及内容
    /// </summary>
    /// <param name="data"></param>
    public void Remove(object data)
    {
        int logicItemPos = FindScrollData(data);

        //数据是否存在
        if (logicItemPos >= 0)
        { 
            //物体是否存在，由于逻辑数据的插入删除可能并不是和视口输出物体完全匹配的，在这里有点冗余对象同步性的味道
            int viewItemPos;
            DynamicScrollItem item;
            viewItemPos = FindScrollItemByData(data, out item);

            if (item != null)
            {
                //当视口位置为0的时候表示移除头部
                if (viewItemPos == 0)  
                {
                    Despawn(item); 
                }
                else
                {
                    Despawn(item);
                }
            }
            
            //移除逻辑数据
            m_ItemDataList.RemoveAt(logicItemPos); 

            if (m_ItemList.Count > 0)
            {
                m_StartData = m_ItemList[0].m_Data;
                m_EndData = m_ItemList[m_ItemList.Count - 1].m_Data;
            }
            else
            {
                m_StartData = null;
                m_EndData = null;
            }
        }
    }

    /// <summary>
    /// 刷新单独的item
    /// </summary>
    /// <param name="data"></param>
    public void Refresh(object data)
    {
        int logicItemPos = FindScrollData(data);

        //刷新前是否存在
        if (logicItemPos >= 0)
        {
            //物体是否存在，由于逻辑数据的插入删除可能并不是和视口输出物体完全匹配的，在这里有点冗余对象同步性的味道
            int viewItemPos;
            DynamicScrollItem item;
            viewItemPos = FindScrollItemByData(data, out item);

            if (item != null)
            {
                item.SetContent();
            }
        }
    }

    /// <summary>
    /// Recycles off-screen head items while there are more than remainCnt and more than
    /// m_MaxDisplayCnt items, stopping at the first visible one. It does not update m_StartData.
    /// </summary>
    public void ClearRedundantFixedItem(int remainCnt)
    {
        while (m_ItemList.Count > remainCnt)
        {
            if (!UI_Utl.IsItemInViewPort(m_ItemList[0].rectTransform, m_ViewPortRectTrans) && m_ItemList.Count > m_MaxDisplayCnt)
            {
                Despawn(eSpawnType.Head);
            }
            else
            {
                break;
            }
        }
    }

    /// <summary>
    /// Returns the index of the first data entry whose Equals matches, or -1.
    /// </summary>
    private int FindScrollData(object data)
    {
        int pos = -1;
        for (int i = 0; i < m_ItemDataList.Count; ++i)
        {
            if (m_ItemDataList[i].Equals(data))
            {
                pos = i;
                break;
            }
        }
        return pos;
    }

    /// <summary>
    /// Returns the item's position within the shown window, not within the data list, or -1 with
    /// item null.
    /// </summary>
    private int FindScrollItemByData(object data, out DynamicScrollItem item)
    {
        item = null;
        int pos = -1;
        if (m_ItemList == null || m_ItemList.Count == 0)
        {
            return pos;
        }

        for (int i = 0; i < m_ItemList.Count; ++i)
        {
            if (m_ItemList[i].m_Data.Equals(data))
            {
                pos = i;
                item = m_ItemList[i];
                break;
            }
        }
        return pos;
    }

    #region Tween
    IEnumerator TweenScrollValueInstant(Vector2 fValueVec)
    {
        // Waits one frame before applying the position.
        yield return null;

        m_ScrollRect.normalizedPosition = fValueVec;
    }

    /// <summary>
    /// Waits REFRESH_INTERVAL, then moves one axis at a constant rate of distance / TWEEN_INTERVAL
    /// per second and clamps to the target. For example, going from 0.2 to 0.8 gives a step of 4
    /// per second; at about 0.0167 s per frame that adds about 0.067 per frame, so the target is
    /// reached after about 9 frames, or 0.15 s. A zero distance takes the second branch and ends at
    /// once.
    /// </summary>
    IEnumerator TweenScrollValue(float dstValue, bool isHorizontal)
    {
        yield return new WaitForSeconds(REFRESH_INTERVAL);
        
        float curValue = 0f;
        if (isHorizontal)
        {
            curValue = m_ScrollRect.horizontalNormalizedPosition;
        }
        else
        {
            curValue = m_ScrollRect.verticalNormalizedPosition;
        }

        float step = (dstValue - curValue) / TWEEN_INTERVAL;

        if (step > 0f)
        {
            while (curValue < dstValue)
            {
                curValue += step * Time.deltaTime;
                if (curValue > dstValue)
                {
                    curValue = dstValue;
                }

                if (isHorizontal)
                {
                    m_ScrollRect.horizontalNormalizedPosition = curValue;
                }
                else
                {
                    m_ScrollRect.verticalNormalizedPosition = curValue;
                }

                yield return null;
            }
        }
        else
        {
            while (curValue > dstValue)
            {
                curValue += step * Time.deltaTime;
                if (curValue < dstValue)
                {
                    curValue = dstValue;
                }

                if (isHorizontal)
                {
                    m_ScrollRect.horizontalNormalizedPosition = curValue;
                }
                else
                {
                    m_ScrollRect.verticalNormalizedPosition = curValue;
                }

                yield return null;
            }
        }
    }
    #endregion

    /// <summary>
    /// Used when scrolling toward the head. First, tail items that are off-screen are recycled from
    /// the end while more than m_MaxDisplayCnt remain, stopping at the first visible one. Earlier
    /// data is then added at the head while the newest head item is still visible, followed by
    /// m_DeltaCount more.
    /// </summary>
    public void RefreshHead()
    {
        if (m_Fixed)
        {
            return;
        }

        //若列表数据为空则直接返回
        if (m_ItemDataList.Count == 0 || m_ItemList.Count == 0)
        {
            return;
        }

        int itemCnt = m_ItemList.Count;
        for (int i = itemCnt - 1; i >= 0; --i)
        {
            if (!UI_Utl.IsItemInViewPort(m_ItemList[i].rectTransform, m_ViewPortRectTrans) && m_ItemList.Count > m_MaxDisplayCnt)
            {
                Despawn(eSpawnType.Tail);
            }
            else
            {
                break;
            }
        }

        //回刷list头部数据时要向尾部回收item，同时记录更新回刷List尾部数据EndData
        itemCnt = m_ItemList.Count;
        // The trim loop never removes the last item, because it needs more than m_MaxDisplayCnt
        // items, so this index stays valid.
        m_EndData = m_ItemList[itemCnt - 1].m_Data;

        int dataPos = m_ItemDataList.IndexOf(m_StartData);//记录刷新头部数据前的头部数据索引

        if (dataPos == 0)
        {
            return;//数据已经插入到头部则返回
        }

        DynamicScrollItem item = m_ItemList[0];//该item为初始动态列表的第一个item
        // Each spawned item becomes the one tested, so filling stops once a new head item falls
        // outside the viewport or the data runs out.
        while (dataPos > 0 && UI_Utl.IsItemInViewPort(item.rectTransform, m_ViewPortRectTrans))
        {
            item = Spawn(eSpawnType.Head, m_ItemDataList[dataPos - 1]);
            item.SetContent();
            m_StartData = m_ItemList[0].m_Data;//同步刷新头部数据
            --dataPos;
        }

        // For example, dataPos 10 with m_DeltaCount 2 gives finalPos 8 and spawns entries 9 and 8.
        // dataPos 1 clamps to 0 and spawns only entry 0.
        int finalPos = dataPos - m_DeltaCount >= 0 ? dataPos - m_DeltaCount : 0;
        for (int i = dataPos - 1; i >= finalPos; --i)
        {
            item = Spawn(eSpawnType.Head, m_ItemDataList[i]);
            item.SetContent();
            m_StartData = m_ItemList[0].m_Data;//同步刷新头部数据
        }
    }

    /// <summary>
    /// The mirror of RefreshHead for scrolling toward the tail: off-screen head items are recycled,
    /// which grows the gap, and later data is spawned at the tail.
    /// </summary>
    public void RefreshTail()
    {
        if (m_Fixed)
        {
            return;
        }

        //若列表数据为空则直接返回
        if (m_ItemDataList.Count == 0 || m_ItemList.Count == 0)
        {
            return;
        }

        while (m_ItemList.Count > 1)
        {
            if (!UI_Utl.IsItemInViewPort(m_ItemList[0].rectTransform, m_ViewPortRectTrans) && m_ItemList.Count > m_MaxDisplayCnt)
            {
                Despawn(eSpawnType.Head);
            }
            else
            {
                break;
            }
        }

        //回刷list尾部数据时要向头部回收item，同时记录更新回刷List头部数据StartData
        m_StartData = m_ItemList[0].m_Data;

        int dataPos = m_ItemDataList.IndexOf(m_EndData);//记录刷新尾部数据前的尾部数据索引

        if (dataPos == m_ItemDataList.Count - 1)
        {
            return;//数据已经插入到尾部则返回
        }

        DynamicScrollItem item = m_ItemList[m_ItemList.Count - 1];//该item为初始动态列表的最后一个item
        while (dataPos < m_ItemDataList.Count - 1 && UI_Utl.IsItemInViewPort(item.rectTransform, m_ViewPortRectTrans))
        {
            item = Spawn(eSpawnType.Tail, m_ItemDataList[dataPos + 1]);
            item.SetContent();
            m_EndData = m_ItemList[m_ItemList.Count - 1].m_Data;//同步刷新尾部数据
            ++dataPos;
        }

        // For example, with 20 entries, dataPos 16 and m_DeltaCount 2, finalPos is 18 and entries
        // 17 and 18 spawn. dataPos 18 clamps to 19.
        int finalPos = dataPos + m_DeltaCount >= m_ItemDataList.Count ? m_ItemDataList.Count - 1 : dataPos + m_DeltaCount;
        for (int i = dataPos  + 1; i <= finalPos; ++i)
        {
            item = Spawn(eSpawnType.Tail, m_ItemDataList[i]);
            item.SetContent();
            m_EndData = m_ItemList[m_ItemList.Count - 1].m_Data;//同步刷新尾部数据
        }
    }

    #region 滑动控制

    /// <summary>
    /// lastFirstValue holds the last processed scroll position and lastSecondValue the one before
    /// it. Early returns in _OnValueChanged leave both unchanged.
    /// </summary>
    private Vector2 lastSecondValue = new Vector2();
    private Vector2 lastFirstValue = new Vector2();
    private float m_LastDataRunoutTime;
    private float m_LastRefreshTime;   

    /// <summary>
    /// Runs at most once per REFRESH_INTERVAL of real time. It ignores moves smaller than about a
    /// fifth of an item, then reads the direction from the last three positions. In a vertical
    /// list, y = 1 is the head end; in a horizontal list, x = 0 is the head end.
    /// </summary>
    protected void _OnValueChanged(Vector2 newValue)
    {
        if (m_ItemDataList == null || m_ItemDataList.Count == 0)
        {
            return;
        }

        if (m_Fixed)
        {
            return;
        }

        if (Time.realtimeSinceStartup - m_LastRefreshTime < REFRESH_INTERVAL)
        {
            return;
        }

        m_LastRefreshTime = Time.realtimeSinceStartup;

        if (m_IsVerticalLayout)
        {
            // The threshold is item size / (5 * estimated content length), where the estimate is
            // the gap plus the shown items and their spacing. For example, a gap of 0, 6 items, an
            // item height of 100 and spacing of 10 give 100 / (5 * 660) ≈ 0.030.
            float deltaY = m_ItemPrefHeight / (5 * (m_GapElement.preferredHeight + m_ItemList.Count * (m_ItemPrefHeight + m_LayoutSpace)));//当刷新微小移动的时候是否影响刷新
            if (Mathf.Abs(newValue.y - lastFirstValue.y) < deltaY)
            {
                return;
            }

            // Overscrolled past the head and moving back, after rising or holding on the previous
            // step.
            if (newValue.y > 1.0f && lastSecondValue.y <= lastFirstValue.y && lastFirstValue.y > newValue.y)
            {
                RefreshHead();
            }
            else if (newValue.y < 0.0f && lastSecondValue.y >= lastFirstValue.y && lastFirstValue.y < newValue.y)
            {
                RefreshTail();
                // Compares by reference with object ==, so the callback fires only when the last
                // shown item holds the same data object as the last list entry. It fires at most
                // once per DATA_RUN_OUT_INTERVAL.
                if (m_EndData == m_ItemDataList[m_ItemDataList.Count - 1])
                {
                    if ((Time.realtimeSinceStartup - m_LastDataRunoutTime) > DATA_RUN_OUT_INTERVAL)
                    {
                        if (onDataRunOut != null)
                        {
                            onDataRunOut(this);
                        }
                        m_LastDataRunoutTime = Time.realtimeSinceStartup;
                    }
                }
            }

            // Two rising steps in a row mean the list is moving toward the head, so this runs even
            // without an overscroll.
            if (newValue.y > lastFirstValue.y && lastFirstValue.y > lastSecondValue.y)
            {
                RefreshHead();
            }

            if (newValue.y < lastFirstValue.y && lastFirstValue.y < lastSecondValue.y)
            {
                RefreshTail();
            }
        }
        else
        {
            float deltaX = m_ItemPrefWidth / (5 * (m_GapElement.preferredWidth + m_ItemList.Count * (m_ItemPrefWidth + m_LayoutSpace)));//当刷新微小移动的时候是否影响刷新
            if (Mathf.Abs(newValue.x - lastFirstValue.x) < deltaX)
            {
                return;
            }

            // In a horizontal list the head end is x < 0, so these conditions mirror the vertical
            // case.
            if (newValue.x < 0.0f && lastSecondValue.x >= lastFirstValue.x && lastFirstValue.x < newValue.x)
            {
                RefreshHead();
            }
            else if (newValue.x > 1.0f && lastSecondValue.x <= lastFirstValue.x && lastFirstValue.x > newValue.x)
            {
                RefreshTail();
                if (m_EndData == m_ItemDataList[m_ItemDataList.Count - 1])
                {
                    if ((Time.realtimeSinceStartup - m_LastDataRunoutTime) > DATA_RUN_OUT_INTERVAL)
                    {
                        if (onDataRunOut != null)
                        {
                            onDataRunOut(this);
                        }
                        m_LastDataRunoutTime = Time.realtimeSinceStartup;
                    }
                }
            }

            if (newValue.x > lastFirstValue.x && lastFirstValue.x > lastSecondValue.x)
            {
                RefreshTail();
            }

            if (newValue.x < lastFirstValue.x && lastFirstValue.x < lastSecondValue.x)
            {
                RefreshHead();
            }
        }

        lastSecondValue = lastFirstValue;
        lastFirstValue = newValue;
    }


    #endregion
}
