/*
 * Guide popup that recommends using a bag item. Init fills the name, description, icon and count,
 * and switches the label to batch use when the item allows it. On click the panel is destroyed and
 * the guide ended. Then either a gift-box selection message is sent straight to the network, after
 * a hero level check, or a single or batch use is requested from the props system. The fields
 * stored by Init carry the item, bag type, slot and count into that click.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using net;
using Debug = CyteTia.Debug;

public class UIPropGuideUseItem : UIPropGuide
{
    public IconBox Icon;
    public Text Name;
    public Text Des;
    public GameObject UseTextGo;
    public GameObject BatchUseTextGo;

    /// <summary>
    /// Set by Init and read by OnActionBtnClick to build the use or gift request.
    /// </summary>
    private GamePropsItem m_gameProps;
    private EnmBagType m_enmBagType;
    private short m_siBagSlot;
    private int m_num;
    /// <summary>
    /// 初始化
    /// </summary>
    /// <param name="paramList">
    ///     参数列表：
    ///         第一个：GamePropsItem gameProps 道具物品
    ///         第二个：EnmBagType enmBagType 道具物品 所在包裹
    ///         第三个：int siBagSlot 道具物品 所在包裹中的位置
    ///         第四个：int num 道具物品 数量
    /// </param>
    public override void Init(List<object> paramList)
    {
        // With fewer than four entries the method logs an error and returns.
        if (paramList == null || paramList.Count < 4)
        {
            Debug.Error("ParamList error when init UIPropGuideWear!");
            return;
        }
        m_gameProps = paramList[0] as GamePropsItem;

        // A null or non-item first entry makes Init return silently, before any other field or
        // label is set.
        if (m_gameProps == null)
        {
            return;
        }
        // Each entry is first unboxed as int, so the caller passes ints. The bag type is then
        // converted to the enum, and the slot is narrowed to short.
        m_enmBagType = (EnmBagType)(int)paramList[1];
        m_siBagSlot = (short)(int)paramList[2];
        m_num = (int)paramList[3];

        Name.text = m_gameProps.PropsName;
        Des.text = m_gameProps.PropsDesc;
        Icon.SetProps(m_gameProps, Define.ICON_TYPE.PROPS);
        // The count overlay shows m_num as text, for example 5 shows "5".
        Icon.SetIconText(EnumIconBoxLayer.PropsNum_Layer, m_num.ToString());
        // When BatchUse is 1, the plain use label is hidden and the batch label shown. Otherwise
        // the labels keep the state they already had, because nothing here re-enables UseTextGo.
        if (m_gameProps != null && m_gameProps.m_kGoodsBaseInfo.BatchUse == 1)
        {
            UseTextGo.SetActive(false);
            BatchUseTextGo.SetActive(true);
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
                    uiSys.DestroyUI(UIID.UIID_GUIDE_PROP_USE_ITEM);
                }

                propGuide.EndGuide();

                IGamePropsSys gamepropsys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);

                if (gamepropsys != null)
                {

                    // Items whose first function entry is GIFT_BOX take the gift path and return
                    // before any use request. This path is reached only when the props service
                    // exists, although the gift path does not call that service.
                    if (m_gameProps.m_kGoodsBaseInfo.FuncParams[0].FauncID == (int)ENMGoodsFunc.GIFT_BOX)
                    {
                        // The hero's level must be at least PropsUseLevel. For example, level 20
                        // against a use level of 25 shows the level-not-enough text and sends
                        // nothing.
                        if (ActorUtility.GetHeroLevel() >= m_gameProps.PropsUseLevel)
                        {
                            // The select-gift request carries the bag type, the slot and PropsID
                            // as the gift id. It is sent directly through NetworkSys.
                            net.CSPKG msg = ProtocolUtility.BuildCSMsg((ushort)net.EnumMsgID.CS_REQ_SELECT_GIFT_ITEM, (uint)EnumOpCode.GAME_DEFAULT);
                            msg.stBody.stCSReqSelectGiftInfo.stGiftPos.iBag = (int)m_enmBagType;
                            msg.stBody.stCSReqSelectGiftInfo.stGiftPos.iSlot = m_siBagSlot;
                            msg.stBody.stCSReqSelectGiftInfo.ullGiftGID = m_gameProps.PropsID;

                            NetworkSys.Instance.SendCSMsg(ref msg);


						}
						else
						{

	                        IGameTextManager gameTextManager = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
	                        gameTextManager.ShowGameText(ENMGameTextID.TEXTID_LEVEL_NOT_ENOUGH);
						}
                        return;
                    }
                    // A batch-usable item sends the whole stored count m_num, while any other item
                    // is used through OnReqUseItem with 0 and null.
                    if (m_gameProps.m_kGoodsBaseInfo.BatchUse == 1)
                    {
                        gamepropsys.OnReqBatchUseItem(m_enmBagType, m_siBagSlot, m_num);
                    }
                    else
                    {
                        gamepropsys.OnReqUseItem(m_enmBagType, m_siBagSlot, 0, null);
                    }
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
            uiSys.DestroyUI(UIID.UIID_GUIDE_PROP_USE_ITEM);
        }
    }

    public void OnUseItemBtnClick()
    {
        OnActionBtnClick();
    }
}
