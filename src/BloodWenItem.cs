/*
 * Shows one equipment item in a selectable list. InitBloodWenItem copies the item's ID, level,
 * icon and colored name, and it flags items whose use level is above BloodWen.recommendLevel.
 * Select turns the row's toggle on from code.
 */
using CyteTia;
using UnityEngine;
using UnityEngine.UI;

public class BloodWenItem : MonoBehaviour
{
    public GameObject goUsing;
    public GameObject goNoHaving;

    public IconBox Icon;
    public Text Name;
    public Toggle m_toggle;

    public int level;
    public int ItemID;
    public GamePropsEquip props;
    //==========================================================================================//
    private void OnDestroy()
    {
        goUsing = null;
        goNoHaving = null;
        Icon = null;
        Name = null;
        m_toggle = null;
    }
    //==========================================================================================//
    // 手动设置 toggle 选中状态
    public void Select()
    {
        if(m_toggle != null)
        {
            m_toggle.isOn = true;
        }
    }
    //==========================================================================================//
    public void InitBloodWenItem(GameProps prop)
    {
        // A null item returns early and leaves the previous contents in place.
        if(prop == null)
        {
            return;
        }
        
        // props is null when the item is not a GamePropsEquip, but ItemID, the icon and the name
        // are still set.
        props = prop as GamePropsEquip;
        ItemID = (int)prop.ItemConfigID;
        Icon.SetProps(prop, 12367);

        // Above the recommended level, the red mask layer is set with a null sprite and the arrow
        // layer is cleared. Otherwise only the red mask layer is cleared.
        if(prop.PropsUseLevel > BloodWen.recommendLevel)
        {
            Sprite mask = null;
            Icon.SetIconImage(EnumIconBoxLayer.RedMask_Layer, mask);
            Icon.ClearLayer(EnumIconBoxLayer.Arrow_Layer, false);
        } 
        else
        {
            Icon.ClearLayer(EnumIconBoxLayer.RedMask_Layer, false);
        }
        level = prop.PropsUseLevel;
        Name.text = prop.PropsName;
        Name.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)prop.Color);
    }
}
