/*
 * Fills a list of UI rows from data, using origItem as a template whose siblings are rows named
 * Item0, Item1 and so on. UpdateScrollRectList reuses existing rows, destroys surplus ones and
 * clones the template for missing ones. _SetListItem then writes the strings from the caller's
 * func into the row's YLScrollItem texts and raises SetItemEvent with the row, its data and its
 * index.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class YLScrollList : MonoBehaviour
{
    public delegate string[] GetParasDelegate<T>(T data);

    public GameObject origItem;

    public event Action<GameObject, object, int> SetItemEvent;

    void OnDestroy()
    {
        origItem = null;
    }

    public void UpdateScrollRectList<T>(List<T> list, GetParasDelegate<T> func)
    {
        int iCount = 0;
        if (list != null)
        {
            iCount = list.Count;
        }
        else
        {
            return;
        }
        Transform parentTrans = origItem.transform.parent;
        // The template counts as one of the parent's children, so the rest are rows. Example:
        // template plus 3 rows gives 3; 5 items reuse Item0 to Item2 and clone Item3 and Item4,
        // while 1 item keeps Item0 and destroys Item1 and Item2.
        int iChidCount = (parentTrans.childCount - 1);
        int iMinCount = Math.Min(iCount, iChidCount);

        for (int i = 0; i < iMinCount; ++i)
        {
            T info = list[i];
            Transform itemTrans = parentTrans.Find("Item" + i);
            if (itemTrans != null)
            {
                itemTrans.gameObject.SetActive(true);
                _SetListItem(itemTrans, i, info, func(info));
            }
        }

        for (int i = iCount; i < iChidCount; ++i)
        {
            Transform itemTrans = parentTrans.Find("Item" + i);
            if (itemTrans != null)
            {
                UnityEngine.Object.Destroy(itemTrans.gameObject);
            }
        }

        for (int i = iChidCount; i < iCount; ++i)
        {
            T info = list[i];
            GameObject itemTrans = UnityEngine.Object.Instantiate(origItem.gameObject) as GameObject;
            if (itemTrans != null)
            {
                itemTrans.name = "Item" + i;
                itemTrans.transform.SetParent(parentTrans);
                itemTrans.transform.localPosition = Vector3.zero;
                itemTrans.transform.localScale = Vector3.one;
                itemTrans.SetActive(true);
                _SetListItem(itemTrans.transform, i, info, func(info));
            }
        }
    }

    void _SetListItem(Transform trans, int index, object info, String[] paras)
    {
        YLScrollItem scrollItem = trans.GetComponent<YLScrollItem>();
        if (scrollItem != null)
        {
            // Strings beyond the number of ParasText entries are skipped, and when func returns
            // fewer strings, the remaining texts keep their old values.
            for (int i = 0; i < paras.Length; i++)
            {
                if (scrollItem.ParasText != null && i < scrollItem.ParasText.Length && scrollItem.ParasText[i] != null)
                {
                    scrollItem.ParasText[i].text = paras[i];
                }
            }
        }
        if (SetItemEvent != null)
        {
            SetItemEvent(trans.gameObject, info, index);
        }
    }
}
