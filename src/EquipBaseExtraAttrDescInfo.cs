/*
 * Fills the extra-info part of an equipment tooltip from a GamePropsEquip: description, fight
 * power and remaining time, each only when its labels are bound. Show is a no-op for a null
 * equipment and can be called again to refresh. OnDestroy just drops the references.
 */
using UnityEngine;
using UnityEngine.UI;

using net;
using pelnelix;
using CyteTia;
using CyteTia.Framework;

[System.Serializable]
public class EquipBaseExtraAttrDescInfo
{
    [Header("战斗力根结点")]
    public LayoutElement PowerRoot;

    [Header("战斗力")]
    public Text Power;

    [Header("描述")]
    public Text Desc;

    [Header("耐久度")]
    public Text UseTimes;

    [Header("剩余使用时间根节点")]
    public LayoutElement LeftTimesRoot;

    [Header("剩余使用时间")]
    public Text LeftTimes;

    public EquipBaseExtraAttrDescInfo() {}

    public void Show( CyteTia.GamePropsEquip kEquip )
    {
        if( kEquip == null )
            return;

        if( Desc != null )
        {
            Desc.text = "\n" + kEquip.PropsDesc;
        }

        if( Power != null && PowerRoot != null )
        {
            // Items flagged IsFashionCloth or IsRideFashionCloth hide the power row. For other
            // items, a negative power is shown as a question-mark placeholder instead of a number.
            if (kEquip.IsFashionCloth || kEquip.IsRideFashionCloth)
            {
                PowerRoot.gameObject.SetActive(false);
            }
            else
            {
                PowerRoot.gameObject.SetActive(true);
                if (kEquip.FightPower >= 0)
                {
                    Power.text = kEquip.FightPower.ToString();
                }
                else
                {
                    Power.text = "?????";
                }
            }
            
        }

        if (LeftTimesRoot != null && LeftTimes != null)
        {
            // Timed items show the remaining time in green while it is positive; zero or less
            // shows the expired text in red. Untimed items hide the row.
            if (kEquip.IsLimitTime)
            {
                LeftTimesRoot.gameObject.SetActive(true);
                if( kEquip.LeftTime > 0.0f )
                    LeftTimes.text = TimeUtility.GetLeftTimeStringMin( kEquip.LeftTime );
                else
                    LeftTimes.text = "已失效";

                if( kEquip.LeftTime > 0.0f )
                    LeftTimes.color = Color.green;
                else
                    LeftTimes.color = Color.red;
            }
            else
            {
                LeftTimesRoot.gameObject.SetActive(false);
            }
        }
    }
    
    public void OnDestroy()
    {
        PowerRoot = null;
        Power = null;
        Desc = null;
        UseTimes = null;
        LeftTimesRoot = null;
        LeftTimes = null;
    }
};
