/*
 * Guide popup that shows a source equipment and a composable target side by side. When its button
 * is pressed, it destroys itself, ends the active prop guide and asks the equipment system to open
 * the upgrade window for the source slot. Init must run first with three parameters, because the
 * click handler reads the slot that Init stores. The compose button and the action button share
 * one handler, and Close destroys the same UI id.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using net;
using Debug = CyteTia.Debug;

public class UIPropGuideCompose : UIPropGuide
{
    public IconBox leftPropIconBox;
    public IconBox rightPropIconBox;

    /// <summary>
    /// 源装备游戏物品
    /// </summary>
    [HideInInspector]
    public GamePropsEquip srcEquipment;
    /// <summary>
    /// 源装备所在的位置
    /// </summary>
    [HideInInspector]
    public int srcEquipmentSlot;

    /// <summary>
    /// 使用选中的可合成物品
    /// </summary>
    [HideInInspector]
    public GamePropsEquip dstEquipment;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="paramList">
    ///     参数列表：
    ///         第一个：GamePropsEquip srcEquipment 源装备游戏物品
    ///         第二个：int srcEquipmentSlot 源装备所在的位置
    ///         第三个：GamePropsEquip dstEquipment 目标装备游戏物品
    /// </param>
    public override void Init(List<object> paramList)
    {
        // With fewer than three entries the method logs an error and returns, leaving every field
        // and icon untouched.
        if (paramList == null || paramList.Count < 3)
        {
            Debug.Error("ParamList error when init UIPropGuideCompose!");
            return;
        }

        // An entry of another type becomes null through the 'as' casts, while the slot entry must
        // be a boxed int or the unboxing throws.
        srcEquipment = paramList[0] as GamePropsEquip;
        srcEquipmentSlot = (int)paramList[1];
        dstEquipment = paramList[2] as GamePropsEquip;

        // Icons are set only when both items are present, so if either is missing both boxes stay
        // as they were.
        if (srcEquipment != null && dstEquipment != null)
        {
            leftPropIconBox.SetProps(srcEquipment, Define.ICON_TYPE.HEROHEAD);

            rightPropIconBox.SetProps(dstEquipment, Define.ICON_TYPE.HEROHEAD);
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
                    // The panel is destroyed and the guide ended before the request, so both
                    // happen even without an equipment service. Without a guide system or a
                    // PropGuide the click does nothing.
                    uiSys.DestroyUI(UIID.UIID_GUIDE_PROP_COMPOSE);
                }

                propGuide.EndGuide();

                IEquipmentSys equipmentSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);

                if (equipmentSys != null)
                {
                    // Only the source slot is sent; dstEquipment is used solely for the right-hand
                    // icon.
                    equipmentSys.ReqOpenEquipUpgradeWnd(srcEquipmentSlot);
                }
            }
        }
    }

    /// <summary>
    /// 关闭界面
    /// </summary>
    public override void Close()
    {
        // The base close runs first, then this panel's UI id is destroyed. The action path
        // destroys that id without going through base.Close.
        base.Close();

        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_GUIDE_PROP_COMPOSE);
        }
    }

    /// <summary>
    /// 点击合成按钮回调
    /// </summary>
    public void OnComposeBtnClick()
    {
        OnActionBtnClick();
    }
}
