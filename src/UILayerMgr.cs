/*
 * Sets this object's Canvas sorting order at Start from a fixed table keyed by UILayer. The table
 * places Juhua above Guide, Guide above MessageBox, MessageBox above Pandora, Pandora above
 * Dynamic, and Dynamic above the two stable layers.
 */
#define CALRINOR_LOG_ERROR_ON

using UnityEngine;
using CyteTia;

public class UILayerMgr : MonoBehaviour {

    public UILayer layer;

    // Use this for initialization
    void Start ()
    {
        Canvas canvasCom = GetComponent<Canvas>();
        if (canvasCom != null)
        {
            canvasCom.sortingOrder = GetSortingOrderByLayer(layer);
        }
    }

    public static int GetSortingOrderByLayer(UILayer layer)
    {
        switch (layer)
        {
            case UILayer.UILayer_UnderStable:
                return 15;
            case UILayer.UILayer_Stable:
                return 20;
            case UILayer.UILayer_Dynamic:
                return 50;
            case UILayer.UILayer_MessageBox:
                return 110;
            case UILayer.UILayer_Guide:
                return 120;
            case UILayer.UILayer_Juhua:
                return 130;
            case UILayer.UILayer_Pandora:
                return 100;
            default:
                // Unlisted layers log an error and sort at 0, below every listed layer.
                CyteTia.Debug.Error("illegal layer");
                return 0;
        }
    }

    /// <summary>
    /// The dynamic range runs from 50, which is UILayer_Dynamic's order, up to 100, which is
    /// UILayer_Pandora's.
    /// </summary>
    public static int GetDynamicSortingOrder()
    {
        return 50;
    }

    public static int GetDynamicMaxSortingOrder()
    {
        return 100;
    }
}
