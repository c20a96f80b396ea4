/*
 * Guide popup that recommends wearing a better piece of equipment. Init shows the new item's name
 * and icon and a fight power gain line. The button destroys the panel, ends the prop guide and
 * asks the props system to wear the item from the stored new-equipment slot. Five parameters are
 * required and a sixth, the ride flag, is optional.
 */
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;
using net;
using Debug = CyteTia.Debug;

public class UIPropGuideWear : UIPropGuide
{
    /// <summary>
    /// Prepended to the fight power gain in deltaFightValueText.
    /// </summary>
    public const string FIGHTPOWER_PREFIX = "戰鬥力：+";

    public Text propNameTitleText;

    public IconBox propIconBox;

    public Text deltaFightValueText;

    /// <summary>
    /// 指定的更好装备的游戏物品
    /// <para>为空则表示没有更好的装备</para>
    /// </summary>
    [HideInInspector]
    public GamePropsEquip newEquipment;
    /// <summary>
    /// 指定的更好装备的游戏物品的槽
    /// </summary>
    [HideInInspector]
    public int newEquipmentSlot;

    /// <summary>
    /// 当前身上装备的游戏物品
    /// </summary>
    [HideInInspector]
    public GamePropsEquip oldEquipment;
    /// <summary>
    /// 当前身上装备的游戏物品的槽
    /// </summary>
    [HideInInspector]
    public int oldEquipmentSlot;

    /// <summary>
    /// Holds the absolute fight power difference passed to Init.
    /// </summary>
    [HideInInspector]
    public int deltaFightValue;

    [HideInInspector]
    public bool isRide;

    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="paramList">
    ///     参数列表：
    ///         第一个：GamePropsEquip newEquipment 推荐的新装备 
    ///         第二个：int newEquipmentSlot 推荐的新装备 所在位置
    ///         第三个：GamePropsEquip oldEquipment 替换掉的装备 
    ///         第四个：int oldEquipmentSlot 替换掉的装备 所在位置
    ///         第五个：int deltaFightValue 替换掉装备后战力提升 
    ///         第六个：bool isRide 是否为坐骑装备
    /// </param>
    public override void Init(List<object> paramList)
    {
        // Fewer than five entries log an error and return. The sixth entry is not required.
        if (paramList == null || paramList.Count < 5)
        {
            Debug.Error("ParamList error when init UIPropGuideWear!");
            return;
        }

        newEquipment = paramList[0] as GamePropsEquip;
        newEquipmentSlot = (int)paramList[1];

        oldEquipment = paramList[2] as GamePropsEquip;
        oldEquipmentSlot = (int)paramList[3];

        // The sign is dropped, so -120 and 120 both store 120, and the text reads
        // FIGHTPOWER_PREFIX followed by "120".
        deltaFightValue = Mathf.Abs((int)paramList[4]);
        // With exactly five entries the && stops before index 5 is read, so isRide is false.
        isRide = paramList.Count > 5 && (bool)paramList[5];

        // A null new item leaves the title, icon and gain text unchanged.
        if (newEquipment != null)
        {
            propNameTitleText.text = newEquipment.PropsName;

            propIconBox.SetProps(newEquipment, Define.ICON_TYPE.HEROHEAD);

            deltaFightValueText.text = FIGHTPOWER_PREFIX + deltaFightValue.ToString();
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
                    uiSys.DestroyUI(UIID.UIID_GUIDE_PROP_WEAR);
                }

                propGuide.EndGuide();

                IGamePropsSys gamepropsys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);

                if (gamepropsys != null)
                {
                    // Only the new item's slot is sent, narrowed to short.
                    gamepropsys.ReqWearEquip((short)newEquipmentSlot);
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
            uiSys.DestroyUI(UIID.UIID_GUIDE_PROP_WEAR);
        }
    }

    /// <summary>
    /// 点击一键装备按钮回调
    /// </summary>
    public void OnWearBtnClick()
    {
        OnActionBtnClick();
    }
}
