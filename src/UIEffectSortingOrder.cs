/*
 * Applies one fixed sortingOrder to every Renderer under this object. It does this on enable,
 * unless the value is 0, or when ResetOrder is called.
 */
using CyteTia;
using CyteTia.Framework;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;

public class UIEffectSortingOrder : MonoBehaviour
{
    public int SortingOrder;

    void OnEnable()
    {
        // A value of 0 means renderers are left untouched on enable, whereas ResetOrder(0) does
        // apply 0.
        if (SortingOrder != 0)
        {
            SetSortingOrder(SortingOrder);
        }
    }

    public void ResetOrder(int order)
    {
        SortingOrder = order;
        SetSortingOrder(SortingOrder);
    }


    private void SetSortingOrder(int order)
    {
        Renderer[] renderers = GetComponentsInChildren<Renderer>();
        foreach (Renderer r in renderers)
        {
            r.sortingOrder = order;
        }
    }
}
