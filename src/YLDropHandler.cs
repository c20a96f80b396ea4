/*
 * Makes a UI object a drop target for dragged objects. Entering with a dragged object that carries
 * an Image tints containerImage with highlightColor, and leaving or dropping restores the colour
 * captured in OnEnable. On drop, unless owenerHandlerDrop is set, it either rearranges the two
 * objects' parents and positions or copies the dragged sprite. It then raises OnDropOverEvent with
 * this object and the dragged one. GameObjectColorInfo is a plain holder of colours for image,
 * button, toggle and text styles.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public class YLDropHandler : MonoBehaviour, IDropHandler, IPointerEnterHandler, IPointerExitHandler
{
    public delegate void OnDropOverEventDelegate(GameObject sender, GameObject src);
    public OnDropOverEventDelegate OnDropOverEvent;

    public Image containerImage;
    public Color highlightColor = Color.yellow;
    public bool exchangeImageAfterDrop = true; //判断是否交换图片
    public bool owenerHandlerDrop = false;     //判断交换处理过程是否由拥有脚本的gameobject进行(优先处理)

    /// <summary>
    /// Captured on each enable, so a colour set on containerImage while enabled becomes the restore
    /// colour after the next enable.
    /// </summary>
    private Color m_kNormalColor;

    public void OnEnable()
    {
        if (containerImage != null)
        {
            m_kNormalColor = containerImage.color;
        }
    }

    void OnDestroy()
    {
        OnDropOverEvent = null;
        containerImage = null;
    }

    public void OnDrop(PointerEventData data)
    {
        if (containerImage != null)
        {
            containerImage.color = m_kNormalColor;
        }

        GameObject gameObj = data.pointerDrag;
        if (gameObj == null)
        {
            return;
        }

        if (!owenerHandlerDrop)
        {
            if (exchangeImageAfterDrop)
            {
                // The dragged object becomes a child of this one, and this one moves under the
                // dragged object's old parent at that object's old local position. The dragged
                // object then takes this object's previous local position, now measured inside
                // this object. SetParent keeps world positions, so local positions are written
                // afterwards.
                Transform srcParent = gameObj.transform.parent;
                Vector3 srcLocalPosition = gameObj.transform.localPosition;
                Vector3 dstPosition = gameObject.transform.localPosition;
                gameObj.transform.SetParent(gameObject.transform, true);
                gameObject.transform.SetParent(srcParent, true);
                gameObj.transform.localPosition = dstPosition;
                gameObject.transform.localPosition = srcLocalPosition;
            }
            else
            {
                // Only the sprite is copied; SetNativeSize then resizes this Image to that
                // sprite's pixel size.
                Image srcimg = gameObj.GetComponent<Image>();
                Image dstimg = gameObject.GetComponent<Image>();
                if (srcimg != null && dstimg != null)
                {
                    dstimg.sprite = srcimg.sprite;
                    dstimg.SetNativeSize();
                }
            }
        }

        // Fires even when owenerHandlerDrop skips the built-in handling, so the listener can do
        // the exchange itself.
        if (OnDropOverEvent != null)
        {
            OnDropOverEvent(gameObject, gameObj);
        }
    }

    public void OnPointerEnter(PointerEventData data)
    {
        if (containerImage == null)
        {
            return;
        }

        Sprite sprite = GetDropSprite(data);
        if (sprite != null)
        {
            containerImage.color = highlightColor;
        }
    }

    public void OnPointerExit(PointerEventData data)
    {
        if (containerImage == null)
        {
            return;
        }

        containerImage.color = m_kNormalColor;
    }

    private Sprite GetDropSprite(PointerEventData data)
    {
        GameObject gameObj = data.pointerDrag;
        if (gameObj == null)
        {
            return null;
        }

        Image image = gameObj.GetComponent<Image>();
        if (image == null)
        {
            return null;
        }

        var dropSprite = image.sprite;
        return dropSprite;
    }

}

//工具类中，view统一换肤
class GameObjectColorInfo
{
    public Color ImageColor;
    public Color ButtonDisableColor;
    public Color ToggleDisableColor;
    public Color TextOrigColor;
    public Color TextGradientTopColor;
    public Color TextGradientBottomColor;
    public Color TextShadowColor;
    public Color TextOutlineColor;    
}
