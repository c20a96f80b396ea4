/*
 * Makes a tab behave as part of a radio group. A click clears the highlight on every sibling under
 * the same parent, highlights this tab, and then reports the click with m_objData through
 * OnClickTrigger.
 */
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class CommonTab : MonoBehaviour, IPointerClickHandler, IEventSystemHandler
{
    public object m_objData;
    public TabType m_eTabType;
    public ClickTrigger OnClickTrigger;

    public void OnPointerClick(PointerEventData eventData)
    {
        // Siblings, including this tab, that lack an "Image_Sel" child are skipped, so their Text
        // colour is left unchanged.
        Transform parent = base.gameObject.transform.parent;
        int childCount = parent.childCount;
        for (int i = 0; i < childCount; i++)
        {
            Transform child = parent.GetChild(i);
            Transform selImage = child.Find("Image_Sel");
            if (selImage != null)
            {
                selImage.gameObject.SetActive(false);
                Transform textTransform = child.Find("Text");
                if (textTransform != null)
                {
                    textTransform.GetComponent<Text>().color = new Color(147f / 255f, 158f / 255f, 176f / 255f);
                }
            }
        }
        Transform ownSelImage = base.gameObject.transform.Find("Image_Sel");
        if (ownSelImage != null)
        {
            ownSelImage.gameObject.SetActive(true);
            base.transform.Find("Text").GetComponent<Text>().color = new Color(0f, 204f / 255f, 1f);
        }
        if (this.OnClickTrigger != null)
        {
            // The callback runs after the visual switch, so handlers see the new selection already
            // drawn.
            this.OnClickTrigger(base.gameObject, this.m_objData);
        }
    }

    public delegate void ClickTrigger(GameObject thisGo, object objData);

    public enum TabType
    {
        Tab_HelpMainType,
        Tab_HelpSubType
    }
}
