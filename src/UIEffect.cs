/*
 * Sets the sortingOrder of every Renderer under this object so particle and mesh effects draw in
 * the right place relative to the UI. OnEnable, Start and ResetLayer all recompute the order. In
 * dynamic mode the order comes from the nearest parent Canvas that overrides sorting, plus
 * relativeOrder; otherwise effectLayer is mapped through a fixed table.
 */
using System;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;

public class UIEffect : MonoBehaviour
{
    /// <summary>
    /// These enum values are not the sorting orders themselves; GetSortingOrderByLayer maps them
    /// (for example, UIEffect_OnDanynicUI = 31 maps to order 50).
    /// </summary>
    public enum UIEffectLayer
    {
        Invalid = 0,
        UIEffect_OnNameLable = 1,
        UIEffect_OnDamagePopup = 11,
        UIEffect_OnStableUI = 21,
        // 放着待殴福利效果
        UIEffect_fuli = 26,
        UIEffect_OnDanynicUI = 31,
        UIEffect_OnDestinyEffect = 35,  // 命运之轮效果
        UIEffect_OnMessagebox = 41,
        UIEffect_OnGuide = 51,
        UIEffect_OnJvhua = 61,
    }

    public bool DynamicEffect = true;

    /// <summary>
    /// The Range attribute limits only the inspector value; code can assign any int.
    /// </summary>
    [Range(1, 4)]
    public int relativeOrder = 1;

    public UIEffectLayer effectLayer;
    private int realOrder;

    void OnEnable()
    {
        SetOrder();
    }

    void Start()
    {
        SetOrder();
    }

    public void ResetLayer(UIEffectLayer layer)
    {
        effectLayer = layer;
        SetOrder();
    }

    public void SetOrder()
    {
        // By default, renderers on inactive children are not returned, so children activated later
        // need another SetOrder call.
        Renderer[] renderers = GetComponentsInChildren<Renderer>();
        realOrder = GetSortingOrder(effectLayer);
        for (int i = 0; i < renderers.Length; i++)
        {
            renderers[i].sortingOrder = realOrder;
        }
    }

    private int GetSortingOrder(UIEffectLayer layer)
    {
        if (DynamicEffect == true)
        {
            // Parents are returned starting from this object and going upward, so the nearest
            // overriding canvas wins. For example, a canvas order of 40 with relativeOrder 2 gives
            // 42. If no parent canvas overrides sorting, the result is 0.
            Canvas[] parentCanvas = GetComponentsInParent<Canvas>();
            for (int i = 0; i < parentCanvas.Length; i++)
            {
                if (parentCanvas[i].overrideSorting)
                {
                    return parentCanvas[i].sortingOrder + relativeOrder;
                }
            }
            return 0;
        }
        else
            return GetSortingOrderByLayer(layer);
    }

    private int GetSortingOrderByLayer(UIEffectLayer layer)
    {
        switch (layer)
        {
            case UIEffectLayer.UIEffect_OnNameLable:
                return 0;
            case UIEffectLayer.UIEffect_OnDamagePopup:
                return 10;
            case UIEffectLayer.UIEffect_OnStableUI:
                return 20;
            case UIEffectLayer.UIEffect_fuli:
                return 26;
            case UIEffectLayer.UIEffect_OnDanynicUI:
                return 50;
            case UIEffectLayer.UIEffect_OnDestinyEffect:
                return 56;
            case UIEffectLayer.UIEffect_OnMessagebox:
                return 110;
            case UIEffectLayer.UIEffect_OnGuide:
                return 120;
            case UIEffectLayer.UIEffect_OnJvhua:
                return 130;
            // Invalid and any other unlisted value log an error and fall back to order 0.
            default:
                CyteTia.Debug.Error("illegal layer");
                return 0;
        }
    }
}
