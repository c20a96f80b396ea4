/*
 * Fills the description and remaining-time row of an item tooltip from a GamePropsItem. A null
 * item leaves everything as it was, and unbound labels are skipped.
 */
using UnityEngine;
using UnityEngine.UI;

using net;
using pelnelix;
using CyteTia;
using CyteTia.Framework;

[System.Serializable]
public class GoodsBaseAttrDescInfo
{
    [Header("描述")]
    public Text goodsDesc;

    [Header("剩余使用时间根节点")]
    public LayoutElement LeftTimesRoot;

    [Header("剩余使用时间")]
    public Text LeftTimes;

    public GoodsBaseAttrDescInfo() { }

    public void Show( GamePropsItem kItem)
    {
        if (kItem == null)
            return;

        if (goodsDesc != null)
        {
            goodsDesc.text = kItem.PropsDesc;
        }

        if (LeftTimesRoot != null && LeftTimes != null)
        {
            // Timed items show the remaining time in green while it is positive and the expired
            // text in red once it reaches zero. Untimed items hide the row.
            if (kItem.IsLimitTime)
            {
                LeftTimesRoot.gameObject.SetActive(true);
                if (kItem.LeftTime > 0.0f)
                {
                    LeftTimes.text = TimeUtility.GetLeftTimeStringMin(kItem.LeftTime);
                    LeftTimes.color = Color.green;
                }
                else
                {
                    LeftTimes.text = "已失效";
                    LeftTimes.color = Color.red;
                }
            }
            else
            {
                LeftTimesRoot.gameObject.SetActive(false);
            }
        }
    }
    
    public void OnDestroy()
    {
        goodsDesc = null;
        LeftTimesRoot = null;
        LeftTimes = null;
    }
};
