/*
 * Places login effects at sorting order 21 + relatedOrder, applied once in Start. If this object
 * has its own Canvas, only that canvas's order is set; otherwise every child Renderer gets the
 * order.
 */
using CyteTia;
using CyteTia.Framework;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using UnityEngine;

public class UILoginEffect : MonoBehaviour
{
    public int relatedOrder;

    // Use this for initialization
	void Start () 
    {
        SetOrder();
	}
	
	// Update is called once per frame
	void Update()
    {
    }

    public void SetOrder()
    {
        // GetComponent checks only this object, not its parents. For example, relatedOrder 3 gives
        // order 24 either way.
        Canvas parentCanvas = GetComponent<Canvas>();
        if (parentCanvas != null)
        {
            parentCanvas.sortingOrder = 21 + relatedOrder;
        }
        else
        {
            Renderer[] renderers = GetComponentsInChildren<Renderer>();
            int realOrder = 21 + relatedOrder;
            if (renderers != null)
            {
                for (int i = 0; i < renderers.Length; i++)
                {
                    if (renderers[i] != null)
                    {
                        renderers[i].sortingOrder = realOrder;
                    }
                }
            }
        }
    }
}
