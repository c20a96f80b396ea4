/*
 * Fills the shared header of a props tooltip: name, type, required level, bind state, sell price
 * and icon. Show reads everything from one GameProps and fetches the props system, actor manager
 * and current hero through GameKernel. When those services are absent, colors that compare against
 * the hero fall back to the no-hero case. Each section runs only when its label is bound, and
 * equipment gets extra handling for quality text, job and gender. Calling Show again overwrites
 * the labels for another item.
 */
using UnityEngine;
using UnityEngine.UI;

using net;
using pelnelix;
using CyteTia;
using CyteTia.Framework;

[System.Serializable]
public class PropsCommonAttrDescInfo
{
    [Header("道具名称")]
    public Text propsName;

    [Header("道具类型")]
    public Text propsType;

    [Header("使用等级")]
    public Text propsLevel;

    [Header("绑定状态")]
    public Text propsBindStatus;

    [Header("宝石属性")]
    public Text stoneAttr;

    [Header("售店价格")]
    public Text propsPrice;

    [Header("道具图标")]
    public IconBox propsIcon;

    [Header("不可出售提示")]
    public Text noSell;

    public PropsCommonAttrDescInfo() { }

    public void Show( GameProps kGameProps, bool useNum=false )
    {
        if( kGameProps == null )
            return;

        if( propsName != null )
        {
            // Equipment names carry a quality text, left empty when IsFashionCloth,
            // IsRideFashionCloth, IsBloodWen or IsRideQianNeng is set. Orange items put the
            // quality text after the name; all other colors put it before.
            propsName.color = GamePropsTipsHepler.GetTipsColor( (CyteTia.EnmPropsColorType)kGameProps.Color );
            if (kGameProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                string quantily = CyteTia.TextUtility.GetQualityLongStr(kGameProps.Color, (int)kGameProps.Quality);
                if ((kGameProps is CyteTia.GamePropsEquip)
                    && ((kGameProps as CyteTia.GamePropsEquip).IsFashionCloth ||
                    (kGameProps as CyteTia.GamePropsEquip).IsRideFashionCloth ||
                    (kGameProps as CyteTia.GamePropsEquip).IsBloodWen ||
                    (kGameProps as CyteTia.GamePropsEquip).IsRideQianNeng))
                {
                    quantily = string.Empty;
                }

                if( kGameProps.Color == (byte)CyteTia.EnmPropsColorType.COLOR_ORANGE )
                    propsName.text = kGameProps.PropsName + quantily;
                else
                    propsName.text = quantily + kGameProps.PropsName;
            }
            else
                propsName.text = kGameProps.PropsName;
        }

        if( propsType != null )
        {
            propsType.text = kGameProps.PropsTypeString;
            // For equipment that is not ride equipment, the type text can gain a suffix. Weapon
            // and off-hand slots add the job name when one is found. Off-hand items turn red when
            // the comparison with current equipment reports DiffSubweapon. Armor and fashion slots
            // add the required gender.
            if (kGameProps.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                GamePropsEquip kCmpEquip = kGameProps as GamePropsEquip;
                CyteTia.IGamePropsSys propsSys =
                    (CyteTia.IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
                if (propsSys != null && kCmpEquip != null)
                {
                    // 坐骑装备
                    if (!kCmpEquip.IsRideEquip)
                    {
                        // 武器、副手显示职业
                        if (propsSys.GetEquipBagSlot(kCmpEquip) == net.EnmEquipBagSlot.SUBWEAPON_GRID
                            || propsSys.GetEquipBagSlot(kCmpEquip) == net.EnmEquipBagSlot.WEAPON_GRID)
                        {
                            string strJobName = CyteTia.ActorUtility.GetJobNameByWeapon((CyteTia.GamePropsEquip)kGameProps);
                            if (!string.IsNullOrEmpty(strJobName))
                            {
                                propsType.text = string.Format("{0}（{1}）", kGameProps.PropsTypeString, strJobName);
                            }
                        }

                        // 副手显示装备状态
                        if (propsSys.GetEquipBagSlot(kCmpEquip) == net.EnmEquipBagSlot.SUBWEAPON_GRID)
                        {
                            CyteTia.eCompareResult kCmpResul = propsSys.CompareWithCurEquip(kCmpEquip);
                            switch (kCmpResul)
                            {
                                case CyteTia.eCompareResult.DiffSubweapon:
                                    propsType.color = Color.red;
                                    break;
                                default:
                                    propsType.color = Color.white;
                                    break;
                            }
                        }
                        else
                        // 衣服、时装显示性别，并红色提示
                        if (propsSys.GetEquipBagSlot(kCmpEquip) == net.EnmEquipBagSlot.ARMOR_GRID
                            || propsSys.GetEquipBagSlot(kCmpEquip) == net.EnmEquipBagSlot.FASHION_GRID)
                        {
                            // Without an actor manager or hero the gender is 0, which matches
                            // neither 1 nor 2, so the gender then shows in red. It is green when
                            // the hero's gender equals the item's. Gender values other than 1 and
                            // 2 add no suffix and keep the plain type text.
                            CyteTia.SceneActor hero = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) == null
                                                    ? null : (CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as CyteTia.IActorManager).GetHero();
                            int iGender = hero != null ? hero.Attribute.GetByteAttribute((int)EnmResActorAttrType.GENDER_TYPE) : 0;
                            string strRed = "red";
                            if (iGender == kCmpEquip.Gender)
                                strRed = "#00ff00ff";
                            string strGender = string.Empty;
                            if (kCmpEquip.Gender == 1)
                                strGender = "男";
                            else if (kCmpEquip.Gender == 2)
                                strGender = "女";

                            if (!string.IsNullOrEmpty(strGender))
                            {
                                propsType.text = string.Format("{0}（<color={1}>{2}</color>）", kGameProps.PropsTypeString, strRed, strGender);
                            }
                        }
                    }
                }
            }
        }

        if( propsLevel != null )
        {
            int iUseLevel = kGameProps.PropsUseLevel;
            propsLevel.text = iUseLevel.ToString();

            // The use level turns red while the hero's level is below it. With no hero the level
            // counts as 0, so any positive requirement shows red.
            CyteTia.SceneActor hero = CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) == null
                                    ? null : (CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager) as CyteTia.IActorManager).GetHero();
            int iHeroLevel = hero == null ? 0 : hero.Attribute.GetIntAttribute((int)EnmResActorAttrType.LEVEL);
            if( iHeroLevel >= iUseLevel )
                propsLevel.color = Color.white;
            else
                propsLevel.color = Color.red;
        }
        if( propsBindStatus != null )
        {
            propsBindStatus.text = kGameProps.GetBindStr();
            // Any bind status other than UNBIND is shown in red.
            propsBindStatus.color = kGameProps.BindStatus != (byte)ePropsBindStatus.UNBIND ? Color.red : Color.white;
        }
        if( propsPrice != null )
        {
            if( kGameProps.SellType == (int)ePropsSellType.GIVE_BYTEPROPS )
            {
                CyteTia.IShopCenterSys shopCenterSys =
                    (CyteTia.IShopCenterSys)CyteTia.Framework.GameKernel.Get(EServiceType.ShopCenterSys);
                if (shopCenterSys != null)
                {
                }
            }
            else
            {
                // Items of any sell type other than GIVE_BYTEPROPS show their sell money
                // description with a fixed currency suffix.
                propsPrice.text = kGameProps.PropsSellMoneyDesc + "(綁銀)";
            }
        }

        if (propsIcon != null)
        {
            // Icon clicks are disabled and the color layer is cleared before drawing. Without
            // useNum, the count layer is cleared and the icon shows quality, left info, bind state
            // and a bottom-right extra icon. With useNum, the star layers are cleared instead and
            // the use-times count is drawn in the center.
            propsIcon.m_eClickEventType = EnmuIconClickEventType.IconClick_None;
            propsIcon.ClearLayer(CyteTia.EnumIconBoxLayer.PropsColor_Layer, false);
            if (!useNum)
            {
                propsIcon.ClearLayer(CyteTia.EnumIconBoxLayer.PropsNum_Layer, false);

                propsIcon.SetProps(kGameProps, (int)CyteTia.EnumIconBoxDisplayMask.Quality_Bottom 
                    |      (int)CyteTia.EnumIconBoxDisplayMask.ExtraInfo_Left
                    |      (int)CyteTia.EnumIconBoxDisplayMask.BindStatus_Right
                    | (int)CyteTia.EnumIconBoxDisplayMask.ExtraIcon_RightBottom);
            }
            else
            {
                propsIcon.ClearLayer(CyteTia.EnumIconBoxLayer.PropsStarImg_Layer, false);
                propsIcon.ClearLayer(CyteTia.EnumIconBoxLayer.PropsStarNum_Layer, false);

                propsIcon.SetProps(kGameProps, (int)CyteTia.EnumIconBoxDisplayMask.UseTimes_Center
                        | (int)CyteTia.EnumIconBoxDisplayMask.Quality_Bottom
                        | (int)CyteTia.EnumIconBoxDisplayMask.BindStatus_Right       //绑定状态
                        | (int)CyteTia.EnumIconBoxDisplayMask.ExtraInfo_Left);      //额外左信息按钮
            }
        }
    }

    /// <summary>
    /// Writes an already formatted price string into the price label; no-op when the label is
    /// unbound.
    /// </summary>
    void UpdatePriceText( int itemId, string priceStr )
    {
        if( propsPrice == null )
            return;

        propsPrice.text = priceStr;
    }
    
    /// <summary>
    /// Only drops references; the UI objects stay in the scene, and a later Show skips every
    /// section whose label is now null.
    /// </summary>
    public void OnDestroy()
    {
        propsName = null;
        propsType = null;
        propsLevel = null;
        propsBindStatus = null;
        stoneAttr = null;
        propsPrice = null;
        propsIcon = null;
        noSell = null;
    }
}
