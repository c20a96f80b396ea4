/*
 * Lets a swipe on this object step the country selection of the linked CreateRoleUI forward or
 * back.
 */
using UnityEngine;
using UnityEngine.EventSystems;

namespace CyteTia
{
    //滑动切换国家
    public class TouchSelectCountry : MonoBehaviour, IDragHandler, IEndDragHandler
    {
        public CreateRoleUI ui;

        public void OnDrag(PointerEventData eventData)
        {
        }

        public void OnEndDrag(PointerEventData eventData)
        {
            // Only the pointer delta at drag end decides the direction; a zero or leftward delta
            // selects -1.
            if (eventData.delta.x > 0f)
            {
                ui.OnClickSelectCountry(1);
            }
            else
            {
                ui.OnClickSelectCountry(-1);
            }
        }
    }
}
