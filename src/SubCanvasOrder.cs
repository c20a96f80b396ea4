/*
 * Places a nested canvas above the nearest ancestor canvas that overrides sorting, offset by a
 * relativeOrder of 1 to 4.
 */
using UnityEngine;
using CyteTia;

public class SubCanvasOrder : MonoBehaviour
{
    [Range(1, 4)]
    public int relativeOrder;

    // Use this for initialization
    void Start()
    {
        Canvas c = GetComponent<Canvas>();
        if (c != null && c.overrideSorting)
        {
            c.sortingOrder = GetSortingOrder();
        }
    }

    int GetSortingOrder()
    {
        Canvas[] cs = GetComponentsInParent<Canvas>();
        // Index 0 is this object's own Canvas. An ancestor at order 10 with relativeOrder 2 gives
        // 12, and if no ancestor overrides sorting the result is 0.
        for (int i = 1; i < cs.Length; i++)
        {
            if (cs[i].overrideSorting)
            {
                return cs[i].sortingOrder + relativeOrder;
            }
        }
        return 0;
    }
}
