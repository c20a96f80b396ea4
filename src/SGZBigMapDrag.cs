/*
 * Lets the player drag a large map inside a parent rectangle, keeps it within screen-derived
 * limits, and moves a frame on a minimap to match. OnBeginDrag stores the offset between the map's
 * anchored position and the press point in parent space. OnDrag adds that offset to each new
 * pointer point and passes the result to SetMapPos, which clamps it against the limits computed in
 * Awake.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using CyteTia;
using CyteTia.Framework;

//parent rect是为了使用相对位置拖动  drag target是大地图

public class SGZBigMapDrag : MonoBehaviour, IEventSystemHandler, IDragHandler, IBeginDragHandler, IEndDragHandler 
{
    public RectTransform   m_ParentRect;// 所有的地图都在这个矩形框内
	public RectTransform   m_DragTarget;// 可拖动大地图
	public RectTransform   m_SmallMap;  // 小地图
	public RectTransform   m_SmallMapFrame; // 小地图可视框

    /// <summary>
    /// Keeps the grabbed spot of the map under the pointer instead of snapping the map's pivot to
    /// it.
    /// </summary>
    Vector2 m_offset;// 鼠标点击位置与拖动地图中心点的偏移
   
    float m_fMinX;
    float m_fMaxY;




    void Awake()
    {
        if (m_DragTarget == null)
            return;

        float fScreenWidth = Singleton<UISys>.Instance.fScreenWdith;
        float fScreenHeight = Singleton<UISys>.Instance.fScreenHeight;

        // Example: screen width 1136 and map width 2000 give a minimum X of -864, so X may range
        // from -864 to 0.
        m_fMinX = fScreenWidth - m_DragTarget.sizeDelta.x;
		m_fMaxY = m_DragTarget.sizeDelta.y - fScreenHeight;
      
    }

    public void OnBeginDrag(PointerEventData eventData)
    {
        if (eventData == null || m_ParentRect == null || m_DragTarget == null)
            return;

		
		Vector2 resultV2;
		if(RectTransformUtility.ScreenPointToLocalPointInRectangle(m_ParentRect,
			eventData.position,
			eventData.pressEventCamera,
			out resultV2))
		{
			m_offset = m_DragTarget.anchoredPosition - resultV2;
		}
    }

    public void OnDrag(PointerEventData eventData)
    {
        if (eventData == null || m_ParentRect == null || m_DragTarget == null)
            return;
		
		Vector2 resultV2;
		if(RectTransformUtility.ScreenPointToLocalPointInRectangle(m_ParentRect,
			eventData.position,
			eventData.pressEventCamera,
			out resultV2))
		{
            Vector2 vPos = resultV2 + m_offset;

            SetMapPos(vPos.x, vPos.y);
		} 
    }

    public void OnEndDrag(PointerEventData eventData)
    {
        m_offset = Vector2.zero;
    }

    public void SetMapPos(float fPosX, float fPosY)
    {
        // 必须在最小值和最大值之间
		if (fPosX > 0)
			fPosX = 0;

		// The upper bounds are applied before these checks, so when a limit is on the wrong side
		// of zero (map smaller than the screen) the later check wins and the position ends at
		// m_fMinX or m_fMaxY.
		if (fPosX < m_fMinX)
			fPosX = m_fMinX;
		
		if (fPosY < 0)
			fPosY = 0;
		
		if (fPosY > m_fMaxY)
			fPosY = m_fMaxY;

        m_DragTarget.anchoredPosition = new Vector2(fPosX, fPosY);

        // 设置可视框在小地图的位置
        if (m_SmallMapFrame != null && m_SmallMap!= null)
		{
			// Big-to-small size ratios convert the map offset into minimap units. Example: map
			// 2000 wide, minimap 200 wide, ratio 10; map X -500 puts the frame at X 50.
			float fRatioX = m_DragTarget.sizeDelta.x / m_SmallMap.sizeDelta.x;
			float fRatioY = m_DragTarget.sizeDelta.y / m_SmallMap.sizeDelta.y;
			m_SmallMapFrame.anchoredPosition = new Vector2(-m_DragTarget.anchoredPosition.x / fRatioX, -m_DragTarget.anchoredPosition.y / fRatioY);
		}
    }
}
