/*
 * Equipment-dismantle panel that previews what a bag item yields and then asks the equipment
 * system to dismantle it. A bag click reaches OnClickEquip, and SetDismantleMainEquip records the
 * source icon box, disables it in the bag, and fills in the material slots and silver cost. The
 * start button runs a bind-silver check, then an optional confirmation for starred gear, then a
 * coroutine that plays the effects and sends the request. The result comes back through the
 * OnDismantled event to AfterDismantle, which reports the materials saved at preview time and
 * empties the panel. The event subscriptions live only between OnEnable and OnDisable.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using System.Collections.Generic;
using net;

public class DismantleUI : MonoBehaviour   
{

    public CyteTia.IconBox       m_kDismantleIconBox;
    public GameObject m_kDismantleCloseBtn;
    public CyteTia.IconBox[]     m_kDismantleMaterialIconBoxs;
    public Button                   m_btnDismantle;
    public GameObject               m_objDismantleStartEffect;
    public GameObject               m_objDismantleMatEffect;

    public GameObject               m_objDismantleMoney;
    public Text                     m_textDismantleMoneyNum;
    public Text                     m_textDismantle_UpDes;
    public Text                     m_textDismantle_DownDes;

    /// <summary>
    /// Material counts from the dismantle config, with index 0 for the purple material and 1 for
    /// the orange one. SetDismantleMainEquip fills them and AfterDismantle reads them for its
    /// message.
    /// </summary>
    private int[]                   m_iCurDismantlePurpleStores = new int[2];
    /// <summary>
    /// Material item IDs in the same order; an ID of 0 at index 1 means there is no second
    /// material. Both are zeroed when the panel is cleared.
    /// </summary>
    private uint[]                  m_iDismantlePropsIDs = new uint[2];

    private CyteTia.IGamePropsSys                      m_iGamePropsSys;
    private CyteTia.IEquipmentSys                      m_iEquipmentSys;

    public Bag                  bagScirpt;                                          // ReferenceBy

    /// <summary>
    /// Slot of the source item, kept so RefreshIconBoxOnBagRefresh can look the icon box up again
    /// after the bag rebuilds; -1 when nothing is placed.
    /// </summary>
    private int m_iDismantleIconSour_SlotIndex = -1;
    /// <summary>
    /// Bag icon box the placed equipment came from. Null means the panel is empty, and every start
    /// path checks this.
    /// </summary>
    private CyteTia.IconBox m_kDismantleIconSour = null;

    /// <summary>
    /// Bind-silver cost worked out when an item is placed and passed to the money check.
    /// </summary>
    private int m_iDismantleMoneyNum = 0;

    private CyteTia.IMoneyManager monmgr;
    /// <summary>
    /// The money manager is fetched after ResetData; the clear path that ResetData takes does not
    /// use it.
    /// </summary>
    void Start()
    {
        m_textDismantle_UpDes.text = CyteTia.Framework.Singleton<CyteTia.GameTextManager>.Instance.GetGameText(CyteTia.ENMGameTextID.ENM_GTID_CSDISMANTLE_HINTUP);
        ResetData();

        monmgr = CyteTia.Framework.GameKernel.Get(EServiceType.MoneyManager) as CyteTia.IMoneyManager;
    }

    /// <summary>
    /// Services are fetched again on every enable, and the handlers added here are removed in
    /// OnDisable, so each enable/disable pair leaves no extra subscription.
    /// </summary>
    public void OnEnable()
    {
        m_iGamePropsSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as CyteTia.IGamePropsSys;
        m_iEquipmentSys = CyteTia.Framework.GameKernel.Get(EServiceType.EquipmentSys) as CyteTia.IEquipmentSys;

        m_iGamePropsSys.OnRefreshBag += RefreshIconBoxOnBagRefresh;
        m_iEquipmentSys.OnDismantled += AfterDismantle;
    }

    public void OnDisable()
    {
        m_iGamePropsSys.OnRefreshBag -= RefreshIconBoxOnBagRefresh;
        m_iEquipmentSys.OnDismantled -= AfterDismantle;

        // Returns any placed item to the bag and stops the effects, so the panel opens empty next
        // time.
        ResetData();
    }

    void OnDestroy()
    {
        m_kDismantleIconBox             = null;
        m_kDismantleCloseBtn            = null;

        if (null != m_kDismantleMaterialIconBoxs)
        {
            for (int i = 0; i < m_kDismantleMaterialIconBoxs.Length; ++i)
            {
                m_kDismantleMaterialIconBoxs[i] = null;
            }
            m_kDismantleMaterialIconBoxs = null;
        }

        m_btnDismantle                  = null;
        m_objDismantleStartEffect       = null;
        m_objDismantleMatEffect         = null;

        m_objDismantleMoney             = null;
        m_textDismantleMoneyNum         = null;
        m_textDismantle_UpDes           = null;
        m_textDismantle_DownDes         = null;

        m_iGamePropsSys                 = null;
        m_iEquipmentSys                 = null;

        bagScirpt                       = null;
        m_kDismantleIconSour            = null;
    }

    /// <summary>
    /// Empties the panel through the close path, hides both effects and makes the start button
    /// usable again.
    /// </summary>
    private void ResetData()
    {
        OnClickDismantleClose();

        m_objDismantleStartEffect.SetActive(false);
        m_objDismantleMatEffect.SetActive(false);

        CyteTia.UI_Utl.SetButtonGrey(m_btnDismantle.gameObject, false, CyteTia.PublicResource.data.CommonGreyMaterial);
    }

    /// <summary>
    /// Opens the fixed help page only when a help system is registered.
    /// </summary>
    public void OnClickDismantleHelpBtn()
    {
        CyteTia.IHelpSys sys = CyteTia.Framework.GameKernel.Get<CyteTia.IHelpSys>(EServiceType.HelpSys);
        if (null != sys)
        {
            sys.ActiveHelpPage(304);
        }
    }

    /// <summary>
    /// An iResult of 0 means success; any other value is cast to a game text ID and shown as the
    /// error message.
    /// </summary>
    public void AfterDismantle(int iResult, byte bSuccess)
    {
        if (iResult == 0)
        {

            // The names and counts come from the IDs and counts stored at preview time, so the
            // message matches what the panel showed.
            string mainName = (CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as CyteTia.IGamePropsSys).GetPropsItemNameByItemID(m_iDismantlePropsIDs[0]);
            string strinfo = string.Format("拆解成功，獲取{0}*{1}", mainName, m_iCurDismantlePurpleStores[0].ToString());
            // The second material is appended only when its ID is non-zero.
            if (m_iDismantlePropsIDs[1] != 0)
            {
                string subStrName = (CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as CyteTia.IGamePropsSys).GetPropsItemNameByItemID(m_iDismantlePropsIDs[1]);
                string strinfo_Sub = string.Format("  {0}*{1}", subStrName, m_iCurDismantlePurpleStores[1].ToString());
                strinfo += strinfo_Sub;
            }

            (CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as CyteTia.IUISys).NotifyMessage(CyteTia.ENMMessageBoxType.OK, strinfo, true);
            
            // The panel is cleared first, which re-enables the source icon box, and then the bag
            // resets its icon boxes for dismantle mode.
            OnClickDismantleClose();

            bagScirpt.ResetAllIconBoxsDismantle();
        }
        else
        {
            (CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as CyteTia.IUISys).NotifyMessage(CyteTia.ENMMessageBoxType.OK, (CyteTia.ENMGameTextID)iResult, true);
        }

        // Un-greys the button on both outcomes, undoing the grey set in StartDismantle.
        CyteTia.UI_Utl.SetButtonGrey(m_btnDismantle.gameObject, false, CyteTia.PublicResource.data.CommonGreyMaterial);
    }

    /// <summary>
    /// Turning an effect off and on again re-triggers its enable when it is still active, so each
    /// start replays the effect. The request is sent only after a short delay.
    /// </summary>
    IEnumerator StartDismantle(ItemPos mainitem, ulong ullGID)
    {
        if (m_objDismantleStartEffect.activeSelf)
        {
            m_objDismantleStartEffect.SetActive(false);
            m_objDismantleStartEffect.SetActive(true);
        }
        else
        {
            m_objDismantleStartEffect.SetActive(true);
        }

        if (m_objDismantleMatEffect.activeSelf)
        {
            m_objDismantleMatEffect.SetActive(false);
            m_objDismantleMatEffect.SetActive(true);
        }
        else
        {
            m_objDismantleMatEffect.SetActive(true);
        }

        // The button stays greyed while the request is pending; AfterDismantle restores it.
        CyteTia.UI_Utl.SetButtonGrey(m_btnDismantle.gameObject, true, CyteTia.PublicResource.data.CommonGreyMaterial);

        // The 0.6 second wait lets the effects play before the server request is sent.
        yield return new WaitForSeconds(0.6f);

        (CyteTia.Framework.GameKernel.Get(EServiceType.EquipmentSys) as CyteTia.IEquipmentSys).ReqDismantleEquip(mainitem, ullGID);
    }

    /// <summary>
    /// Passes DismantleMoneyIsEnough as the callback for the bind-silver check against the cost
    /// computed at placement.
    /// </summary>
    public void OnClickStartDismantle()
    {
        if (null != m_kDismantleIconSour)
        {
            CyteTia.Framework.Singleton<CyteTia.MoneyManager>.Instance.CheckMoneyIsEnough(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, m_iDismantleMoneyNum, DismantleMoneyIsEnough);
        }
        else
        {
            CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys).NotifyMessage(CyteTia.ENMMessageBoxType.OK, "請先放入需要拆解的裝備", true);
        }
    }

    /// <summary>
    /// The source is checked again because this runs as a callback, and the panel may have been
    /// cleared in the meantime.
    /// </summary>
    private void DismantleMoneyIsEnough()
    {
        if (null != m_kDismantleIconSour)
        {
            ItemPos mainItem = new ItemPos();
            mainItem.iBag = (int)m_kDismantleIconSour.BagType;
            mainItem.iSlot = m_kDismantleIconSour.SlotIndex;

            CyteTia.GamePropsEquip equip = m_kDismantleIconSour.Props as CyteTia.GamePropsEquip;
            // Equipment with a current star above 0 gets an OK/CANCEL prompt that carries mainItem
            // as the callback parameter; other equipment goes straight on.
            if (null != equip && null != equip.m_kCSEquipAddStarAttr && equip.m_kCSEquipAddStarAttr.bCurrStar > 0)
            {
                CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys).NotifyMessage(CyteTia.ENMMessageBoxType.OK_CANCEL, CyteTia.ENMGameTextID.ENM_GTID_CSDISMANTLE_ADDSTAR_CONFIRM, true, new CyteTia.MessageboxCallBack(OnStartDismantleCallBack), mainItem);
            }
            else
            {
                OnStartDismantleCallBack(mainItem);
            }
        }
        else
        {
            CyteTia.Framework.GameKernel.Get<CyteTia.IUISys>(EServiceType.UISys).NotifyMessage(CyteTia.ENMMessageBoxType.OK, "請先放入需要拆解的裝備", true);
        }
    }

    /// <summary>
    /// The GID is the equipment's PropsID. It stays 0 when the source is gone or is not equipment.
    /// </summary>
    private void OnStartDismantleCallBack(object para)
    {
        ItemPos mainItem = para as ItemPos;
        ulong ullGID = 0;
        if (null != m_kDismantleIconSour)
        {
            CyteTia.GamePropsEquip equip = (m_kDismantleIconSour.Props) as CyteTia.GamePropsEquip;
            if( null != equip)
            {
                ullGID = equip.PropsID;
            }
        }

        CyteTia.Framework.GameKernel.StartMonoCoroutine(StartDismantle(mainItem, ullGID));

        CyteTia.Framework.Singleton<CyteTia.AudioManager>.Instance.PlayEvent((int)CyteTia.AudioGlobalEvents.Play_ui_tips);
    }


    /// <summary>
    /// A non-null icon box places that item and builds the preview; null clears the panel and hands
    /// the source back to the bag.
    /// </summary>
    private void SetDismantleMainEquip(CyteTia.IconBox iconBoxSour)
    {
        if (null != iconBoxSour)
        {
            m_kDismantleIconBox.SetProps(iconBoxSour.Props, 12367);

            CyteTia.Framework.Singleton<CyteTia.AudioManager>.Instance.PlayEvent((int)CyteTia.AudioGlobalEvents.Play_CommonButton);

            m_kDismantleIconSour = iconBoxSour;
            m_iDismantleIconSour_SlotIndex = iconBoxSour.SlotIndex;

            // Disables the source in the bag so it cannot be picked again while placed; the clear
            // branch re-enables it.
            iconBoxSour.DisableIconBox();

            m_kDismantleCloseBtn.SetActive(true);
            m_objDismantleMoney.SetActive(true);
            m_btnDismantle.gameObject.SetActive(true);

            // Shows every material slot for now; the loop further down hides the empty ones.
            for (int i = 0; i < m_kDismantleMaterialIconBoxs.Length; i++)
            {
                m_kDismantleMaterialIconBoxs[i].transform.parent.gameObject.SetActive(true);
            }

            CyteTia.GamePropsEquip equipInfo = iconBoxSour.Props as CyteTia.GamePropsEquip;
            // The equipment position is 2 for ride equipment and 1 otherwise. Together with
            // quality, use level and color it selects the dismantle config row.
            int iEquipPos = equipInfo.IsRideEquip ? 2 : 1;

            CyteTia.IGamePropsSys iGamePropsSys = CyteTia.Framework.GameKernel.Get<CyteTia.IGamePropsSys>(EServiceType.GamePropsSys);
            CyteTia.IEquipmentSys iEquipmentSys = CyteTia.Framework.GameKernel.Get<CyteTia.IEquipmentSys>(EServiceType.EquipmentSys);

            bralevan.EquipDismantleCoefficient kEquipDismantleCoefficient = iEquipmentSys.GetEquipDismantleConf(equipInfo.Quality, iEquipPos, equipInfo.PropsUseLevel, equipInfo.Color);
            // When no config row matches, the method stops here, so the materials and cost below
            // are not updated.
            if (null == kEquipDismantleCoefficient)
            {
                return;
            }

            m_iDismantlePropsIDs[0] = (uint)kEquipDismantleCoefficient.PurpleMaterialID;
            m_iDismantlePropsIDs[1] = (uint)kEquipDismantleCoefficient.OrangeMaterialID;

            // Slot 0 is always built from the purple ID, and slot 1 stays null unless an orange ID
            // is set.
            CyteTia.GameProps[] kGameProps = new CyteTia.GameProps[2] { iGamePropsSys.BuildGameProps(m_iDismantlePropsIDs[0]), null };

            m_iCurDismantlePurpleStores[0] = kEquipDismantleCoefficient.PurpleMaterialNum;        // 本次拆解能获得的材料数
            m_iCurDismantlePurpleStores[1] = kEquipDismantleCoefficient.OrangeMaterialNum;

            // The temporary props take the configured count and the equipment's bind status and
            // attributes, so the preview shows what the player would receive.
            kGameProps[0].Count = m_iCurDismantlePurpleStores[0];                                 // 拷贝克隆出来的临时道具
            kGameProps[0].SetBindStatus(equipInfo.BindStatus);
            kGameProps[0].SetBindAttr(equipInfo.BindAttr);
            if (m_iDismantlePropsIDs[1] != 0)
            {
                kGameProps[1] = iGamePropsSys.BuildGameProps(m_iDismantlePropsIDs[1]);           // 同上
                kGameProps[1].Count = m_iCurDismantlePurpleStores[1];
                kGameProps[1].SetBindStatus(equipInfo.BindStatus);
                kGameProps[1].SetBindAttr(equipInfo.BindAttr);
            }

            for (int i = 0; i < m_kDismantleMaterialIconBoxs.Length; i++)
            {
                // For example, when the orange ID is 0, kGameProps[1] stays null, its parent is
                // hidden, and only one material is shown.
                bool bIsEmpty = (null == kGameProps[i]);
                m_kDismantleMaterialIconBoxs[i].transform.parent.gameObject.SetActive(!bIsEmpty);
                if (!bIsEmpty)
                {
                    m_kDismantleMaterialIconBoxs[i].SetProps(kGameProps[i], 12367);
                }
            }

            // The cost depends only on use level and the ride flag, and is formatted as silver.
            m_iDismantleMoneyNum = iEquipmentSys.GetEquipDismantleCost(equipInfo.PropsUseLevel, equipInfo.IsRideEquip);
            m_textDismantleMoneyNum.text = CyteTia.TextUtility.GetSilverStr(m_iDismantleMoneyNum);

            if (null != monmgr)
            {
                // For example, a cost of 500 against 300 bind silver gets ColorNotEnough, while a
                // cost of 300 against 500 gets ColorEnough.
                long lentPalyer = monmgr.GetPlayerMoneyCount(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, true);
                if (m_iDismantleMoneyNum > lentPalyer)
                {
                    m_textDismantleMoneyNum.color = CyteTia.ConsignmentCommDef.ColorNotEnough;
                }
                else
                {
                    m_textDismantleMoneyNum.color = CyteTia.ConsignmentCommDef.ColorEnough;
                }
            }
            else
            {
                // Without a money manager the cost is always shown in the enough color.
                m_textDismantleMoneyNum.color = CyteTia.ConsignmentCommDef.ColorEnough;
            }

            // The lower hint is hidden while an item is placed and shown again when the panel is
            // empty.
            if (null != m_textDismantle_DownDes)
            {
                m_textDismantle_DownDes.gameObject.SetActive(false);
            }
        }
        else
        {
            m_kDismantleIconBox.Clear(false);

            // The cancel sound and the re-enable with the dismantle click type happen only when
            // something was actually placed.
            if (null != m_kDismantleIconSour)
            {
                m_kDismantleIconSour.EnableIconBox(CyteTia.EnmuIconClickEventType.IconClick_Dismantle);

                m_kDismantleIconSour = null;

                m_iDismantleIconSour_SlotIndex = -1;
                CyteTia.Framework.Singleton<CyteTia.AudioManager>.Instance.PlayEvent((int)CyteTia.AudioGlobalEvents.Play_ui_cancel);
            }

            m_objDismantleMoney.SetActive(false);
            m_kDismantleCloseBtn.SetActive(false);
            m_btnDismantle.gameObject.SetActive(false);

            m_iDismantlePropsIDs[0] = 0;
            m_iDismantlePropsIDs[1] = 0;

            if (null != m_textDismantle_DownDes)
            {
                m_textDismantle_DownDes.gameObject.SetActive(true);
            }
        }
    }

    public void OnClickDismantleClose()
    {
        // Returns when the preview icon box reference is null, as it is after OnDestroy.
        if (null == this.m_kDismantleIconBox) { return; }

        SetDismantleMainEquip(null);
    }

    /// <summary>
    /// After a bag refresh, a source in the prop bag is re-fetched by its stored slot, so later
    /// calls use the current icon box. Sources in other bags keep their reference.
    /// </summary>
    public void RefreshIconBoxOnBagRefresh()
    {
        if (null != m_kDismantleIconSour)
        {
            if (m_kDismantleIconSour.BagType == EnmBagType.BAG_TYPE_PROP)
            {
                m_kDismantleIconSour = bagScirpt.GetIconBoxLogicIndex(m_iDismantleIconSour_SlotIndex);
            }
        }
    }

    public void OnClickEquip(CyteTia.IconBox iconBox)
    {
        CyteTia.GamePropsEquip kEquip = iconBox.Props as CyteTia.GamePropsEquip;
        // Equipment whose base info has bCanDismantle equal to 0 is rejected with a message.
        if (kEquip != null&& kEquip.m_kEquipBaseInfo.bCanDismantle==0)
        {
            CyteTia.Framework.Singleton<CyteTia.UISys>.Instance.NotifyMessage(CyteTia.ENMMessageBoxType.OK, CyteTia.ENMGameTextID.ENM_GTID_WORD_NOTSTRENGTHEN_OPERATION, true);
            return;

        }
        // The item is placed only if it is equipment, the preview slot is empty and its color is
        // at least R. Any other click is ignored silently; for example, a second item clicked
        // while one is placed is not swapped in.
        if (iconBox.Props.PropsType == EnmItemType.ITEM_TYPE_EQUIP
            && m_kDismantleIconBox.Props == null
            && iconBox.Props.Color >= (int)EnmColorType.ENM_ITEM_COLOR_TYPE_R)
        {
            SetDismantleMainEquip(iconBox);
        }
    }
}
