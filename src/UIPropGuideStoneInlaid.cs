/*
 * Guide popup for gem inlaying that shows the equipment and the gem. Its button destroys the
 * panel, ends the prop guide and asks the equipment system to open the upgrade window in inlay
 * mode for the equipment slot. Init must receive four parameters before a click, since the handler
 * uses the stored equipment slot. Close and OnDestroy release the panel and its held references.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;
using net;
using System.Collections.Generic;
using Debug = CyteTia.Debug;

public class UIPropGuideStoneInlaid : UIPropGuide
{
    public IconBox stoneIconBox;
    public IconBox equipIconBox;

    /// <summary>
    /// 要镶嵌的装备
    /// </summary>
    [HideInInspector]
    public GamePropsEquip targetEquip;
    /// <summary>
    /// 要镶嵌的装备所在的位置
    /// </summary>
    [HideInInspector]
    public int equipSlot;

    /// <summary>
    /// 要镶嵌的宝石
    /// </summary>
    [HideInInspector]
    public GameProps stoneProps;
    /// <summary>
    /// 要镶嵌的宝石所在的位置
    /// </summary>
    [HideInInspector]
    public int stoneSlot;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="paramList">
    ///     参数列表：
    ///         第一个：GamePropsEquip targetEquipment 要镶嵌的装备游戏物品
    ///         第二个：int equipSlot 要镶嵌的装备所在的位置
    ///         第三个：GameProps stoneProps 要镶嵌的宝石游戏物品
    ///         第四个：int stoneSlot 要镶嵌的宝石所在的位置
    /// </param>
    public override void Init(List<object> paramList)
    {
        // Four entries are required; with fewer, the method logs an error and returns without
        // touching any field.
        if (paramList == null || paramList.Count < 4)
        {
            Debug.Error("ParamList error when init UIPropGuideStoneInlaid!");
            return;
        }

        // These direct casts throw InvalidCastException on an entry of the wrong type, unlike an
        // 'as' cast that would yield null. Null entries still pass, and both slot entries must be
        // boxed ints.
        targetEquip = (GamePropsEquip)paramList[0];
        equipSlot = (int)paramList[1];
        stoneProps = (GameProps)paramList[2];
        stoneSlot = (int)paramList[3];

        // Icons are filled only when both the equipment and the gem are present; otherwise both
        // boxes are left unchanged.
        if (targetEquip != null && stoneProps != null)
        {
            equipIconBox.SetProps(targetEquip, Define.ICON_TYPE.HEROHEAD);

            stoneIconBox.SetProps(stoneProps, Define.ICON_TYPE.HEROHEAD);
        }
    }

    /// <summary>
    /// 按钮回调
    /// </summary>
    public override void OnActionBtnClick()
    {
        IGuideSystem guideSystem = GameKernel.Get<IGuideSystem>(EServiceType.GuideSystem);

        if (guideSystem != null)
        {
            PropGuide propGuide = guideSystem.GetPropGuide();
            if (propGuide != null)
            {
                IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
                if (uiSys != null)
                {
                    // Destroying the panel and ending the guide come before the request, so they
                    // still happen if the equipment service is unavailable.
                    uiSys.DestroyUI(UIID.UIID_GUIDE_PROP_STONE_INLAID);
                }

                propGuide.EndGuide();

                IEquipmentSys equipmentSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);

                if (equipmentSys != null)
                {
                    // Only equipSlot is sent; stoneSlot and stoneProps serve no purpose in this
                    // class beyond display and storage.
                    equipmentSys.ReqOpenEquipUpgradeForStoneInlaid(equipSlot);
                }
            }
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public override void Close()
    {
        // Runs the base close, then destroys this panel's UI id.
        base.Close();

        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_GUIDE_PROP_STONE_INLAID);
        }
    }

    /// <summary>
    /// 点击直接镶嵌回调
    /// </summary>
    public void OnInlaidBtnClick()
    {
        OnActionBtnClick();
    }

    /// <summary>
    /// Unity calls this when the object is destroyed; it clears the icon and item references the
    /// panel held.
    /// </summary>
    void OnDestroy()
    {
        stoneIconBox = null;
        equipIconBox = null;
        targetEquip = null;
        stoneProps = null;
    }
}
