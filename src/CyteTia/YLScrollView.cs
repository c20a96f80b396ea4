/*
 * Turns drag gestures into single page steps and eases a target object toward the selected page,
 * either horizontally or vertically. OnBeginDrag clears the direction flags, and OnDrag records
 * the direction of the first movement larger than damping. OnEndDrag then moves m_iCurScrollIndex
 * by one page and raises the page callbacks and a sound; ScrollToPage, ScrollToFirstPage and
 * FingerMoveUp/Down change the index directly instead. Every frame, Update moves m_kScrollTarget
 * toward that page's position, measured from the start position recorded in Start. With
 * UsingThreePagesMethod the target holds only three pages: Update shifts m_AdjustScrollIndex and
 * jumps the target back one page when it crosses the middle boundary, then asks the owner through
 * RefreshListCallBack to refill; GetStartIndexAndTotalCount and GetStartIndex compute which list
 * entries fill that window.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using CyteTia.Framework;
using System;
using UnityEngine.Events;

namespace CyteTia
{
    public class YLScrollView : MonoBehaviour, IEventSystemHandler, IDragHandler, IBeginDragHandler, IEndDragHandler
    {
        /// <summary>
        /// Receives m_iCurScrollIndex, the 0-based current page, each time the three-page window
        /// shifts.
        /// </summary>
        public delegate void RefreshListDelegate(int page);
        /// <summary>
        /// 滚动方向
        /// </summary>
        public enum ENMScrollDirection
        {
            Horizontal,
            Vertical
        }
        public ENMScrollDirection ScrollDirection = ENMScrollDirection.Horizontal;

        /// <summary>
        /// 启动滚动只有三页的优化方法
        /// </summary>
        public bool UsingThreePagesMethod = false;

        /// <summary>
        /// Number of pages. It limits drag steps to 0..ItemCount-1 and the window offset to
        /// 0..ItemCount-3, and ResetData and GetStartIndexAndTotalCount overwrite it.
        /// </summary>
        public int ItemCount;

        /// <summary>
        /// 每一页的宽
        /// </summary>
        public float ItemWidth;

        /// <summary>
        /// 每一页的高
        /// </summary>
        public float ItemHeight;

        /// <summary>
        /// 用于滑动的目标区域
        /// </summary>
        public GameObject m_kScrollTarget;

        /// <summary>
        /// Becomes true once Start has recorded the start position; ResetData snaps the target back
        /// only after that.
        /// </summary>
        private bool m_bInit = false;

        /// <summary>
        /// Local position of the target at Start. Page 0 with window offset 0 sits here, and every
        /// goal position is measured from it.
        /// </summary>
        private float m_fStartPosX = 0;
        private float m_fStartPosY = 0;

        void Start()
        {
            if (m_kScrollTarget != null)
            {
                m_fStartPosX = m_kScrollTarget.transform.localPosition.x;
                m_fStartPosY = m_kScrollTarget.transform.localPosition.y;
            }
            m_bInit = true;
        }

        void OnDestroy()
        {
            m_kScrollTarget = null;
        }

        /// <summary>
        /// 页发生变换时的委托
        /// </summary>
        public event NoParaDelegate PageChangeCallBack;
        /// <summary>
        /// 页发生变换时发生的事件，在Unity中可用
        /// </summary>
        public UnityEvent EventPageChanged;

        public event RefreshListDelegate RefreshListCallBack;
        private void SoundPlayOnPageChanged()
        {
            //播放音效
            if (Singleton<AudioManager>.Instance != null)
            {
                Singleton<AudioManager>.Instance.PlayEvent(5);
            }
        }

        /// <summary>
        /// 0-based page the view moves toward. Drag and finger steps keep it within 0..ItemCount-1;
        /// ScrollToPage and direct writes are not range-checked.
        /// </summary>
        public int m_iCurScrollIndex;
        /// <summary>
        /// In three-page mode, the page held in the first of the three slots. The goal offset is
        /// m_iCurScrollIndex minus this value, so the window can follow the current page.
        /// </summary>
        public int m_AdjustScrollIndex;
        /// <summary>
        /// Smallest per-event drag delta, in PointerEventData.delta units, that counts as a swipe
        /// in one direction.
        /// </summary>
        public float damping = 1.0f;

        private bool m_bIsRight = false;
        private bool m_bIsLeft = false;
        private bool m_bIsUp = false;
        private bool m_bIsDown = false;
        private bool m_bIsOnDrag = false;
        /// <summary>
        /// Side of the middle boundary the target was last on in three-page mode (true means right
        /// of it horizontally, or below it vertically). Drags set it to the side the move starts
        /// from, and Update compares it with the current side to detect a crossing.
        /// </summary>
        public bool m_flag = true;
        void Update()
        {
            if (m_kScrollTarget != null)
            {
                if (ScrollDirection == ENMScrollDirection.Horizontal)
                {
                    // With start 0, width 100, page 3 and window offset 1, toPos is 0 - (3 - 1) *
                    // 100 = -200, so the content moves left as pages advance.
                    float toPos = m_fStartPosX - ((m_iCurScrollIndex) - m_AdjustScrollIndex) * ItemWidth;
                    if (Mathf.Abs(toPos - m_kScrollTarget.transform.localPosition.x) < 0.1f)
                    {
                        return;
                    }

                    // Each frame covers a deltaTime*5 share of the remaining gap (about 8% at 60
                    // fps), so the motion slows near the goal; the step is then clamped to one
                    // page width.
                    float curPosX = Mathf.Lerp(m_kScrollTarget.transform.localPosition.x, toPos, Time.deltaTime * 5) -
                        m_kScrollTarget.transform.localPosition.x;

                    curPosX = Mathf.Clamp(curPosX, -ItemWidth, ItemWidth);

                    m_kScrollTarget.transform.localPosition = new Vector3(
                        m_kScrollTarget.transform.localPosition.x + curPosX,
                        m_kScrollTarget.transform.localPosition.y,
                        m_kScrollTarget.transform.localPosition.z);

                    if (UsingThreePagesMethod && Mathf.Abs(ItemWidth) > float.Epsilon)
                    {
                        // This adds a 10-unit band of hysteresis around the boundary one page left
                        // of the start. With m_flag true, the target counts as right of the
                        // boundary until x drops below startX - W - 10; with m_flag false, it
                        // counts as left until x rises above startX - W + 10. Small jitter near
                        // the boundary therefore cannot flip the side.
                        float tempValue = !m_flag ? -10 : 10;
                        bool curFlag = m_kScrollTarget.transform.localPosition.x > m_fStartPosX - ItemWidth - tempValue;

                        // At exactly the boundary with offset 0, the target counts as right of it,
                        // so no shift is triggered there.
                        if (m_kScrollTarget.transform.localPosition.x == m_fStartPosX - ItemWidth && m_AdjustScrollIndex == 0)
                        {
                            curFlag = true;
                        }

                        if (curFlag != m_flag)
                        {
                            // Crossing leftward moves the window one page forward, and crossing
                            // rightward moves it one page back. If the new offset would leave
                            // 0..ItemCount-3 (always the case when ItemCount is below 3), Update
                            // returns and the target just keeps sliding.
                            int addValue = !curFlag ? -1 : 1;
                            if (m_AdjustScrollIndex - addValue < 0 || m_AdjustScrollIndex - addValue > ItemCount - 3)
                                return;
                            m_AdjustScrollIndex -= addValue;

                            // The target jumps one page opposite to the window move. Example:
                            // width 100, start 0, 5 pages, offset 0, moving to page 2 (goal -200).
                            // When x passes -110 the offset becomes 1, x becomes about -10, and
                            // the goal becomes -100, so the glide continues.
                            float newPosX = m_kScrollTarget.transform.localPosition.x - (addValue) * ItemWidth;
                            m_flag = curFlag;

                            // The jump is applied only if it lands within [start - 2W, start]. If
                            // it does not, the offset has still changed and m_flag keeps the new
                            // side.
                            if (newPosX >= m_fStartPosX - 2 * ItemWidth && newPosX <= m_fStartPosX)
                            {
                                m_kScrollTarget.transform.localPosition = new Vector3(newPosX, m_kScrollTarget.transform.localPosition.y, m_kScrollTarget.transform.localPosition.z);

                                // After the jump the target is back on the other side of the
                                // boundary, so the flag is flipped to match.
                                m_flag = !m_flag;
                                if (RefreshListCallBack != null)
                                {
                                    // The callback receives the current page, not the window
                                    // offset.
                                    RefreshListCallBack(m_iCurScrollIndex);
                                }
                            }
                        }
                    }
                }
                else if (ScrollDirection == ENMScrollDirection.Vertical)
                {
                    // The vertical goal grows upward by one page height per page of offset, so the
                    // content rises as pages advance.
                    float toPos = m_fStartPosY + ((m_iCurScrollIndex) - m_AdjustScrollIndex) * ItemHeight;
                    if (Mathf.Abs(toPos - m_kScrollTarget.transform.localPosition.y) < 0.1f)
                    {
                        return;
                    }

                    float curPosY = Mathf.Lerp(m_kScrollTarget.transform.localPosition.y, toPos, Time.deltaTime * 5) -
                        m_kScrollTarget.transform.localPosition.y;

                    curPosY = Mathf.Clamp(curPosY, -ItemHeight, ItemHeight);

                    m_kScrollTarget.transform.localPosition = new Vector3(
                        m_kScrollTarget.transform.localPosition.x,
                        m_kScrollTarget.transform.localPosition.y + curPosY,
                        m_kScrollTarget.transform.localPosition.z);

                    if (UsingThreePagesMethod && Mathf.Abs(ItemHeight) > float.Epsilon)
                    {
                        // The boundary check is skipped while the target's local y is within
                        // float.Epsilon of zero.
                        if (Mathf.Abs(m_kScrollTarget.transform.localPosition.y) > float.Epsilon)
                        {
                            // The boundary lies one page above the start, and unlike the
                            // horizontal case there is no hysteresis band.
                            bool curFlag = m_kScrollTarget.transform.localPosition.y < m_fStartPosY + ItemHeight;
                            if ((m_kScrollTarget.transform.localPosition.y == m_fStartPosY + ItemHeight) && m_AdjustScrollIndex == 0)
                            {
                                curFlag = true;
                            }
                            if (curFlag != m_flag)
                            {
                                // Crossing upward moves the window forward one page and lowers the
                                // target by one page height, with the same end limits as the
                                // horizontal case.
                                int addValue = !curFlag ? -1 : 1;

                                if (m_AdjustScrollIndex - addValue < 0 || m_AdjustScrollIndex - addValue > ItemCount - 3)
                                    return;

                                m_AdjustScrollIndex -= addValue;
                                float newPosY = m_kScrollTarget.transform.localPosition.y + (addValue) * ItemHeight;
                                m_flag = curFlag;

                                // The jump is applied only within [start, start + 2H]; here the
                                // callback runs before the flag is flipped back.
                                if (newPosY >= m_fStartPosY && newPosY <= m_fStartPosY + 2 * ItemHeight)
                                {
                                    m_kScrollTarget.transform.localPosition = new Vector3(m_kScrollTarget.transform.localPosition.x, newPosY, m_kScrollTarget.transform.localPosition.z);

                                    if (RefreshListCallBack != null)
                                    {
                                        RefreshListCallBack(m_iCurScrollIndex);
                                    }

                                    m_flag = !m_flag;
                                }
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Clears the previous gesture's direction, so a drag that never exceeds damping changes no
        /// page in OnEndDrag.
        /// </summary>
        public void OnBeginDrag(PointerEventData eventData)
        {
            m_bIsOnDrag = true;
            m_bIsRight = false;
            m_bIsLeft = false;
            m_bIsUp = false;
            m_bIsDown = false;
        }

        public void OnDrag(PointerEventData eventData)
        {
            // Only the first movement beyond damping decides the direction, because clearing
            // m_bIsOnDrag ignores the rest of the drag. Horizontally, a positive x (dragging
            // right) means the previous page; vertically, a positive y (dragging up) means the
            // next page.
            if (m_bIsOnDrag)
            {
                if (ScrollDirection == ENMScrollDirection.Horizontal)
                {
                    if (eventData.delta.x > damping)
                    {
                        m_bIsRight = true;
                        m_bIsLeft = false;
                        m_bIsOnDrag = false;
                        m_flag = false;
                    }
                    else if (eventData.delta.x < -damping)
                    {
                        m_bIsRight = false;
                        m_bIsLeft = true;
                        m_bIsOnDrag = false;
                        m_flag = true;
                    }
                }
                else if (ScrollDirection == ENMScrollDirection.Vertical)
                {
                    if (eventData.delta.y > damping)
                    {
                        m_bIsUp = true;
                        m_bIsDown = false;
                        m_bIsOnDrag = false;
                        m_flag = true;
                    }
                    else if (eventData.delta.y < -damping)
                    {
                        m_bIsUp = false;
                        m_bIsDown = true;
                        m_bIsOnDrag = false;
                        m_flag = false;
                    }
                }
            }
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            m_bIsOnDrag = false;
            // The direction flags are set in exclusive pairs, so at most one branch runs and a
            // drag moves at most one page. Horizontal steps also invoke EventPageChanged; vertical
            // steps do not.
            if (ScrollDirection == ENMScrollDirection.Horizontal)
            {
                if (m_iCurScrollIndex < ItemCount - 1 && m_bIsLeft)
                {
                    m_iCurScrollIndex += 1;
                    if (PageChangeCallBack != null)
                    {
                        PageChangeCallBack();
                    }
                    if(EventPageChanged != null)
                        EventPageChanged.Invoke();
                    SoundPlayOnPageChanged();
                }

                if (m_iCurScrollIndex > 0 && m_bIsRight)
                {
                    m_iCurScrollIndex -= 1;
                    if (PageChangeCallBack != null)
                    {
                        PageChangeCallBack();
                    }
                    if (EventPageChanged != null)
                        EventPageChanged.Invoke();
                    
                    SoundPlayOnPageChanged();
                }
            }
            else if (ScrollDirection == ENMScrollDirection.Vertical)
            {
                if (m_iCurScrollIndex < ItemCount - 1 && m_bIsUp)
                {
                    m_iCurScrollIndex += 1;
                    if (PageChangeCallBack != null)
                    {
                        PageChangeCallBack();
                    }
                    SoundPlayOnPageChanged();
                }

                if (m_iCurScrollIndex > 0 && m_bIsDown)
                {
                    m_iCurScrollIndex -= 1;
                    if (PageChangeCallBack != null)
                    {
                        PageChangeCallBack();
                    }
                    SoundPlayOnPageChanged();
                }
            }
        }

        /// <summary>
        /// Starts a list of pageCount pages at page 0 with offset 0. The target snaps back only
        /// once Start has recorded the start position.
        /// </summary>
        public void ResetData(int pageCount)
        {
            m_iCurScrollIndex = 0;
            m_AdjustScrollIndex = 0;
            ItemCount = pageCount;

            if (m_kScrollTarget != null && m_bInit)
            {
                if (ScrollDirection == ENMScrollDirection.Horizontal)
                {
                    m_kScrollTarget.transform.localPosition = new Vector3(m_fStartPosX, 
                        m_kScrollTarget.transform.localPosition.y,
                        m_kScrollTarget.transform.localPosition.z);
                }
                else if (ScrollDirection == ENMScrollDirection.Vertical)
                {
                    m_kScrollTarget.transform.localPosition = new Vector3(
                        m_kScrollTarget.transform.localPosition.x,
                        m_fStartPosY,
                        m_kScrollTarget.transform.localPosition.z);
                }
            }
        }

        public void ScrollToFirstPage()
        {
            m_iCurScrollIndex = 0;
            if (PageChangeCallBack != null)
            {
                PageChangeCallBack();
            }
        }

        /// <summary>
        /// There is no range check, sound or EventPageChanged here. Update glides toward the page
        /// relative to the current window offset, at up to one page per frame.
        /// </summary>
        public void ScrollToPage(int index)
        {
            m_iCurScrollIndex = index;
            if(PageChangeCallBack != null)
                PageChangeCallBack();
        }

        public void FingerMoveUp()
        {
            if (ScrollDirection == ENMScrollDirection.Vertical)
            {
                m_bIsUp = true;
                m_bIsDown = false;
                m_bIsOnDrag = false;
                m_flag = true;
                // The callback and sound run even when the index is already on the last page and
                // stays the same.
                if (m_iCurScrollIndex < ItemCount - 1)
                {
                    m_iCurScrollIndex += 1;
                }
                if(PageChangeCallBack != null)
                {
                    PageChangeCallBack();
                }
                SoundPlayOnPageChanged();
            }
        }
        public void FingerMoveDown()
        {
            if (ScrollDirection == ENMScrollDirection.Vertical)
            {
                m_bIsUp = false;
                m_bIsDown = true;
                m_bIsOnDrag = false;
                m_flag = false;
                if (m_iCurScrollIndex > 0)
                {
                    m_iCurScrollIndex -= 1;
                }
                if (PageChangeCallBack != null)
                {
                    PageChangeCallBack();
                }
                SoundPlayOnPageChanged();
            }
        }

        /// <summary>
        /// 根据列表池的当前次序号, 每页显示数、当前页码、列表总数 计算出开始和结束的元素的表ID
        /// </summary>
        public void GetStartIndexAndTotalCount(int iCurPage, int iMaxNumIn1Page,
            int iListCount, out int iStartIndex, out int iEndIndex, out int iMaxPage)
        {
            iStartIndex = 0;
            iEndIndex = 0;
            iMaxPage = 0;
            // The page count is rounded up: 25 entries at 10 per page give 3 pages, and 30 entries
            // also give 3. If iMaxNumIn1Page is 0, the integer division throws
            // DivideByZeroException.
            if (iListCount % iMaxNumIn1Page != 0)
            {
                iMaxPage = iListCount / iMaxNumIn1Page + 1;
            }
            else
            {
                iMaxPage = iListCount / iMaxNumIn1Page;
            }
            ItemCount = iMaxPage;

            iStartIndex = GetStartIndex(0, iMaxNumIn1Page, iCurPage, iMaxPage);
            // iEndIndex is a count of entries starting at iStartIndex, capped at three pages. With
            // 45 entries at 10 per page, page 5 gives start 20 and min(25, 30) = 25, while page 3
            // gives start 10 and min(35, 30) = 30. Pages are 1-based here; a page below 1 gives a
            // start of -1.
            iEndIndex = Math.Min(iListCount - iStartIndex, iMaxNumIn1Page * 3);
        }


        /// <summary>
        /// 获取当前滚动栏中，第iSelectIndex个对象的在列表中的实际索引
        /// </summary>
        /// <param name="iSelectIndex"> 当前滚动栏中的相对起始ID</param>
        public static int GetStartIndex(int iSelectIndex, int iMaxNumIn1Page, int iCurPage, int iMaxPage)
        {
            // iCurPage is 1-based, and iSelectIndex may range from 0 to 3*iMaxNumIn1Page
            // inclusive.
            if (iSelectIndex < 0 || iSelectIndex > iMaxNumIn1Page * 3 || iCurPage < 1)
            {
                return -1;
            }
            int iAbsoluteIndex = -1;
            // The window is the first three pages when there are at most three pages or the
            // current page is 1 or 2, and the last three pages on the last page. Otherwise it is
            // the previous, current and next page: with 10 per page and 6 pages, page 4 starts at
            // (4-2)*10 = 20 and page 6 at (6-3)*10 = 30.
            if (iMaxPage <= 3 || iCurPage <= 2)
            {
                iAbsoluteIndex = 0;
            }
            else if (iCurPage == iMaxPage)
            {
                iAbsoluteIndex = (iCurPage - 3) * iMaxNumIn1Page;
            }
            else if (iCurPage < iMaxPage)
            {
                iAbsoluteIndex = (iCurPage - 2) * iMaxNumIn1Page;
            }
            // With more than three pages, a page above 2 that is also beyond iMaxPage matches no
            // branch and returns -1.
            if (iAbsoluteIndex != -1)
                return iSelectIndex + iAbsoluteIndex;
            else
                return -1;
        }
    }
}
