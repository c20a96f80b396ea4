/*
 * Runs a Unity panel where the player puts one equipment item into a main slot, picks one of
 * several refinement materials, and asks EquipmentSys for a MingJiang refresh. The server's
 * pending result is shown next to the item's current attributes and can then be saved or
 * discarded. The state shared across methods is the source bag icon (m_kMingJiangMainIconSour),
 * the selected material index, the pending attribute (m_kMingJiangNewAttr) and its fight-power
 * delta. A Start click runs CheckMoney, CheckBind, BindCallBack, MakeSureStartRef and then the
 * StartRefMingJiang coroutine, which sends the request. The AfterMingJiangRef and
 * AfterMingJiangSave replies call UpdateMaterialNum, which ends in CheckMingJiangIsReady and
 * redraws the whole panel.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using CyteTia;

/// <summary>
/// Most fields are references assigned in the inspector. The private fields hold the selection
/// state, which ResetData and SetMingJiangMainEquip(null) put back to their defaults.
/// </summary>
public class EquipMJUI : MonoBehaviour {


    //左侧界面主要控件
    public IconBox m_kMingJiangMainIconBox = null;        //左侧装备栏位公用
    /// <summary>
    /// SetMingJiangMainEquip shows this button when an item is placed and hides it when the slot is
    /// cleared.
    /// </summary>
    public GameObject m_kMingJiangCloseBtn = null;       //左侧装备栏位关闭按键

    /// <summary>
    /// CheckFirstRefresh shows Refresh on its own while no result is pending, and shows Start and
    /// Save together once a pending result with a nonzero ID exists.
    /// </summary>
    public Button m_btnMingJiangStart = null;
    public Button m_btnMingJiangSave = null;
    public Button m_btnMingJiangRefresh = null;
    public GameObject m_objMingjiangStartEffect = null;
    public GameObject m_objMingjiangSaveEffect = null;
    public Text m_textTitle_L = null;
    public Text m_textTitle_R = null;
    /// <summary>
    /// The _L arrays show the placed item's current attributes, or the pending ones when the item
    /// has no ID yet. The _R arrays are filled only for a side-by-side comparison.
    /// </summary>
    public Text[] m_textMingJiangAttrName_L = null;
    public Text[] m_textMingJiangAttrValue_L = null;
    public Text[] m_textMingJiangAttrName_R = null;
    public Text[] m_textMingJiangAttrValue_R = null;
    /// <summary>
    /// CheckMingJiangIsReady moves these rows along x: -55 in comparison layout, 80 in
    /// single-column layout.
    /// </summary>
    public GameObject[] m_objMingJiangAttr_L = null;

    public Text m_textMingJiang_UpDes = null;
    public Text m_textMingJiang_Des = null;
    /// <summary>
    /// This background is active only in comparison layout, that is, when both the item and the
    /// pending result have nonzero IDs.
    /// </summary>
    public GameObject m_objMingJiangImageBG = null;

    public Image m_imgMingJiang_MoneyType = null;
    public Text m_textMingJiang_SilverCost = null;
    public GameObject m_objMingJiang_Cost = null;

    //底部材料选择相关
    public GameObject m_objMaterial = null;
    /// <summary>
    /// UpdateMaterialNum hides this text whenever it activates the material group.
    /// </summary>
    public Text m_textNoMaterial = null;

    /// <summary>
    /// These arrays are parallel to m_uiMaterialID by index. SelectMaterial indexes m_arrMatSelect
    /// and m_arrTextMatName with the range of m_arrObjIcon, so neither may be shorter than
    /// m_arrObjIcon.
    /// </summary>
    public IconBox[] m_arrObjIcon = null;
    public Text[] m_arrTextMatName = null;
    public GameObject[] m_arrMatSelect = null;

    /// <summary>
    /// -1 means no material is chosen yet. UpdateMaterialNum replaces it with the first material
    /// the player owns, or with 0 when the player owns none.
    /// </summary>
    private int m_iCurSelMatIndex = -1;

    /// <summary>
    /// These are the default material IDs. Awake passes the array by ref to InitMJMats, which can
    /// replace it. Every other array indexed by the material index follows this order.
    /// </summary>
    public uint[] m_uiMaterialID = new uint[] { 110812, 110574, 110575, 110576, 111468 };
    /// <summary>
    /// Names are paired with m_uiMaterialID by position, and Start copies them into
    /// m_arrTextMatName.
    /// </summary>
    public string[] m_uiMaterialName = new string[] { "普通改造", "中級改造", "高級改造", "完美改造", "極品改造" };

    /// <summary>
    /// OnEquipClick toggles element 4 according to the clicked item's color.
    /// </summary>
    public GameObject[] m_ParentMaterials;

    /// <summary>
    /// The grid spacing is 6 while the fifth material is visible and 10 otherwise, as set in
    /// OnEquipClick.
    /// </summary>
    public GridLayoutGroup  m_MatGrid;
    public GameObject m_objImgUp;
    public GameObject m_objImgDown;
    public Text m_textFightVal = null;
    public Text m_textFightName = null;

    /// <summary>
    /// This holds the fight-power change reported for the pending result. A positive value makes
    /// BindCallBack ask for confirmation before another refresh overwrites it. Its sign chooses the
    /// up or down arrow.
    /// </summary>
    private long m_llFightValChange = 0;

    /// <summary>
    /// Both null and a bMingJiangID of 0 mean that no pending result exists, and every check in the
    /// class tests both.
    /// </summary>
    public net.CSEquipMingJiangAttr m_kMingJiangNewAttr = null;

    public Bag bagScirpt = null;
    /// <summary>
    /// Name color for unselected materials. The selected one is shown in green.
    /// </summary>
    private Color c_normal = new Color(0.59607846f, 0.69411767f, 0.74509805f);

    /// <summary>
    /// The slot index and bag type are kept apart from the icon so that RefreshIconBoxOnBagRefresh
    /// can find the icon again after the bag rebuilds. SetSoulAttr also reads them to build the
    /// suit-count text.
    /// </summary>
    private IconBox m_kMingJiangMainIconSour = null;
    private int m_iMingJiangMainIconSour_SlotIndex = -1;
    private net.EnmBagType m_iMingJiangMainIconSour_BagType = net.EnmBagType.BAG_TYPE_BEGIN;
    /// <summary>
    /// This is the bind-silver cost of the selected material. CheckMingJiangIsReady recomputes it,
    /// and CheckMoney reads it.
    /// </summary>
    private int m_iMonryNum = 0;
    /// <summary>
    /// This holds the bind status of the placed item and defaults to 1. CheckBind asks for
    /// confirmation only when it is 0.
    /// </summary>
    private byte isBindEquip = (byte)1;

    /// <summary>
    /// While this is true, OnEquipClick and OnClickMingJiangClose do nothing. StartRefMingJiang
    /// sets it, and only AfterMingJiangRef clears it.
    /// </summary>
    public bool m_bIsEffetPlaying = false;
    /// <summary>
    /// CheckMingJiangIsReady shows and enables this group only when an item and a valid material
    /// are both selected.
    /// </summary>
    public CanvasGroup cgDown = null;

    public GameObject m_goNoMingJiang = null;
    /// <summary>
    /// This is resolved in Start. While it is null, the cost text always uses the "enough" color.
    /// </summary>
    private IMoneyManager monmgr = null;
    public Text LeftTimeText = null;

    // 初始化
    private void Awake()
    {

        // Awake runs before Start, so any replacement material list is already in place when Start
        // writes the names and ResetData picks a material.
        if (Framework.Singleton<EquipmentSys>.Instance != null)
        {
            Framework.Singleton<EquipmentSys>.Instance.InitMJMats(ref m_uiMaterialID);
        }
    }
    private void Start()
    {
        m_textMingJiang_UpDes.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_MJ_ADD);
        // ResetData discards any pending result, clears the main slot, hides both effects and
        // picks a default material.
        ResetData();

        for (int i = 0; i < m_uiMaterialID.Length; ++i)
        {
            // The loop is bounded by the ID count and guarded by the label count. Extra IDs
            // therefore get no label, and extra labels keep their scene text.
            if (i < m_arrTextMatName.Length)
            {
                m_arrTextMatName[i].text = m_uiMaterialName[i];
            }
        }

        // This service lookup is used only to color the cost text by the player's bind silver.
        monmgr = (IMoneyManager)Framework.GameKernel.Get(EServiceType.MoneyManager);
    }

    void OnDestroy()
    {
        // Drops every reference held by the component, including the elements of each array.
        // Nothing else is released here.
        m_kMingJiangMainIconBox = null;
        m_kMingJiangCloseBtn = null;
        m_btnMingJiangStart = null;
        m_btnMingJiangSave = null;
        m_btnMingJiangRefresh = null;
        m_objMingjiangStartEffect = null;
        m_objMingjiangSaveEffect = null;
        m_textTitle_L = null;
        m_textTitle_R = null;
        LeftTimeText = null;
        if (m_textMingJiangAttrName_L != null)
        {
            for (int i = 0; i < m_textMingJiangAttrName_L.Length; i++)
            {
                m_textMingJiangAttrName_L[i] = null;
            }
            m_textMingJiangAttrName_L = null;
        }

        if (m_textMingJiangAttrValue_L != null)
        {
            for (int i = 0; i < m_textMingJiangAttrValue_L.Length; i++)
            {
                m_textMingJiangAttrValue_L[i] = null;
            }
            m_textMingJiangAttrValue_L = null;
        }

        if (m_textMingJiangAttrName_R != null)
        {
            for (int i = 0; i < m_textMingJiangAttrName_R.Length; i++)
            {
                m_textMingJiangAttrName_R[i] = null;
            }
            m_textMingJiangAttrName_R = null;
        }

        if (m_textMingJiangAttrValue_R != null)
        {
            for (int i = 0; i < m_textMingJiangAttrValue_R.Length; i++)
            {
                m_textMingJiangAttrValue_R[i] = null;
            }
            m_textMingJiangAttrValue_R = null;
        }

        if (m_objMingJiangAttr_L != null)
        {
            for (int i = 0; i < m_objMingJiangAttr_L.Length; i++)
            {
                m_objMingJiangAttr_L[i] = null;
            }
            m_objMingJiangAttr_L = null;
        }

        m_textMingJiang_UpDes = null;
        m_textMingJiang_Des = null;
        m_objMingJiangImageBG = null;

        m_imgMingJiang_MoneyType = null;
        m_textMingJiang_SilverCost = null;
        m_objMingJiang_Cost = null;

        m_objMaterial = null;
        m_textNoMaterial = null;

        if (m_arrObjIcon != null)
        {
            for (int i = 0; i < m_arrObjIcon.Length; i++)
            {
                m_arrObjIcon[i] = null;
            }
            m_arrObjIcon = null;
        }

        if (m_arrTextMatName != null)
        {
            for (int i = 0; i < m_arrTextMatName.Length; i++)
            {
                m_arrTextMatName[i] = null;
            }
            m_arrTextMatName = null;
        }

        if (m_arrMatSelect != null)
        {
            for (int i = 0; i < m_arrMatSelect.Length; i++)
            {
                m_arrMatSelect[i] = null;
            }
            m_arrMatSelect = null;
        }


        if (m_ParentMaterials != null)
        {
            for (int i = 0; i < m_ParentMaterials.Length; i++)
            {
                m_ParentMaterials[i] = null;
            }
            m_ParentMaterials = null;
        }
        m_objImgUp = null;
        m_objImgDown = null;
        m_textFightVal = null;
        m_textFightName = null;

        m_kMingJiangNewAttr = null;

        bagScirpt = null;

        m_kMingJiangMainIconSour = null;
        cgDown = null;
        m_goNoMingJiang = null;
        monmgr = null;
    }

    #region 激活主备装备栏位
    // 初始化默认图标框全部置灰
    private void DisableBoxs()
    {
        // Calls DisableIconBox on each material icon. Every element must be non-null.
        for (int i = 0; i < m_arrObjIcon.Length; ++i) m_arrObjIcon[i].DisableIconBox();
    }
    #endregion
    /// <summary>
    /// Hiding the panel runs the same reset as Start. A pending result is therefore discarded, and
    /// a discard request is sent when a source item is still set.
    /// </summary>
    public void OnDisable()
    {
        ResetData();
    }
    /// <summary>
    /// GiveUpNewMingJiangAttr must run first. UpdateMaterialNum then redraws the panel from the
    /// cleared state.
    /// </summary>
    private void ResetData()
    {
        GiveUpNewMingJiangAttr(null);

        m_objMingjiangStartEffect.SetActive(false);
        m_objMingjiangSaveEffect.SetActive(false);

        UpdateMaterialNum();
    }

    /// <summary>
    /// The marker is shown only when all of these hold: an item is placed, the description is
    /// hidden, the item has no existing ID, and no pending result has one.
    /// </summary>
    private void CheckNoMingJiang()
    {
        if (m_kMingJiangMainIconSour == null || m_kMingJiangMainIconSour.Props == null || m_textMingJiang_Des.gameObject.activeSelf)
        {
            m_goNoMingJiang.SetActive(false);
            return;
        }

        if (GetMainMingJiangID() != 0)
        {
            m_goNoMingJiang.SetActive(false);
            return;
        }

        if (m_kMingJiangNewAttr != null && m_kMingJiangNewAttr.bMingJiangID != 0)
        {
            m_goNoMingJiang.SetActive(false);
            return;
        }

        m_goNoMingJiang.SetActive(true);
    }

    /// on equip click
    /// 左侧主装备栏位点击事件  
    /// iconBox  装备栏位IconBox对象
    public void OnEquipClick(IconBox iconBox)
    {
        if (m_bIsEffetPlaying)
        {
            return;
        }
 
        // Clicks on items that are not equipment are ignored, including the material-grid
        // adjustment below.
        if (iconBox.Props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
        {
            // Items below the star-green color are rejected with a message. Color is compared as a
            // byte rank.
            if (iconBox.Props.Color >= (byte)EnmPropsColorType.PROPS_COLOR_STAR_GREEN)
            {
                // Replacing the item would lose the pending result. The dialog passes iconBox as
                // its parameter, and GiveUpNewMingJiangAttrChangeEquip receives it.
                if (m_kMingJiangNewAttr != null && m_kMingJiangNewAttr.bMingJiangID != 0)
                {
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_IGNORE_NEW_MJ, true, GiveUpNewMingJiangAttrChangeEquip, iconBox);
                }
                else
                {
                    SetMingJiangMainEquip(iconBox);
                }
            }
            else
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_MJ_NOT_GREEN);
            }

            // This runs even when the item was rejected for its color, so the fifth material's
            // visibility always follows the last equipment clicked.
            if (m_ParentMaterials.Length >= 5 && m_ParentMaterials[4] != null)
            {
                bool visible = iconBox.Props.Color == (byte)(EnmPropsColorType.PROPS_COLOR_TUJIAN);
                m_ParentMaterials[4].SetActive(visible);
                int value = visible ? 6 : 10;

                if (m_MatGrid!=null)
                {
                    m_MatGrid.spacing = new Vector2(value, 0);
                }
                
            }
        }
    }

    /// <summary>
    /// Discards the pending result on the server before placing the new item. The parameter must be
    /// the IconBox handed to the dialog, otherwise only the discard happens.
    /// </summary>
    private void GiveUpNewMingJiangAttrChangeEquip(object para)
    {
        ReqGiveUpNewMingJiangAttr();

        IconBox ib = para as IconBox;
        if (ib != null)
        {
            SetMingJiangMainEquip(ib);
        }
    }

    /// <summary>   背包物品刷新接口
    ///             在背包刷新完成后，会调到此处。 
    /// </summary>
    public void RefreshIconBoxOnBagRefresh()
    {
        // 如果为道具背包，刷新道具对象
        if (m_kMingJiangMainIconSour != null && m_kMingJiangMainIconSour.BagType == net.EnmBagType.BAG_TYPE_PROP && bagScirpt != null)
        {
            // For the prop bag, the old icon object may have been replaced, so it is looked up
            // again by the stored slot index.
            m_kMingJiangMainIconSour = bagScirpt.GetIconBoxLogicIndex(m_iMingJiangMainIconSour_SlotIndex);
        }
        // Re-placing the item without sound refreshes the main box from the rebuilt icon. When the
        // source is null, this clears the slot instead.
        SetMingJiangMainEquip(m_kMingJiangMainIconSour, false);
        UpdateMaterialNum();
    }

    public void OnClickMingJiangHelpBtn()
    {
        Framework.Singleton<HelpSys>.Instance.ActiveHelpPage((uint)net.EnmHelpInformation.HP_EMP_JUN_XIAN);
    }
    public void OnClickMingJiangClose()
    {
        // Closing is blocked while the refresh animation runs, so the slot cannot be cleared
        // before the reply arrives.
        if (m_bIsEffetPlaying)
        {
            return;
        }

        if (m_kMingJiangMainIconBox == null)
        {
            return;
        }

        if (m_kMingJiangNewAttr != null && m_kMingJiangNewAttr.bMingJiangID != 0)
        {
            // Confirming the dialog calls GiveUpNewMingJiangAttr, which discards the result and
            // clears the slot.
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_IGNORE_NEW_MJ, true, GiveUpNewMingJiangAttr);
        }
        else
        {
            GiveUpNewMingJiangAttr(null);
        }
    }

    /// <summary>
    /// The parameter is ignored and exists to match the dialog callback signature.
    /// ReqGiveUpNewMingJiangAttr runs before the slot is cleared, so the source icon is still
    /// available for the discard request.
    /// </summary>
    private void GiveUpNewMingJiangAttr(object para)
    {
        ReqGiveUpNewMingJiangAttr();
        SetMingJiangMainEquip(null);
    }


    // 开始名将洗练
    public void OnClickMingJiangStartBtn()
    {
        // Without a selected or owned material, the get-item channel opens instead. Mathf.Max maps
        // an index of -1 to 0, so the first material is shown. For example, index -1 gives
        // m_uiMaterialID[0].
        if (m_iCurSelMatIndex < 0 || Framework.Singleton<GamePropsSys>.Instance.GetItemNum(m_uiMaterialID[m_iCurSelMatIndex]) <= 0)
        {
            // 对当前改造材料绿色点击取材料
            Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel((int)m_uiMaterialID[Mathf.Max(m_iCurSelMatIndex, 0)]);
        }
        else
        {
            CheckMoney();
        }
    }

    /// <summary>
    /// CheckBind is passed as the callback, so the next step of the start chain goes through the
    /// money manager.
    /// </summary>
    void CheckMoney(object para = null)
    {
        Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, m_iMonryNum, CheckBind);
    }
    private void CheckBind()
    {
        GamePropsSys sys = Framework.Singleton<GamePropsSys>.Instance;
        // The confirmation appears only for an unbound item (status 0) when
        // GetItemNumInPack(material, 1) reports stock.
        if (isBindEquip == 0 && sys.GetItemNumInPack(m_uiMaterialID[m_iCurSelMatIndex], 1) > 0)
        {
            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP, true, BindCallBack);
        }
        else
        {
            BindCallBack();
        }
    }

    /// <summary>
    /// A confirmation is needed only when a result is pending and its fight-power change is
    /// positive. Otherwise the refresh starts at once.
    /// </summary>
    private void BindCallBack(object para = null)
    {
        if (m_kMingJiangNewAttr != null && m_kMingJiangNewAttr.bMingJiangID != 0)
        {
            if (m_llFightValChange > 0)
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_NOT_SAVE_ATTR, true, MakeSureStartRef);
            }
            else
            {
                MakeSureStartRef(null);
            }
        }
        else
        {
            MakeSureStartRef(null);
        }
    }
    /// <summary>
    /// Does nothing when no item is placed. The item's bag, slot and equipment PropsID identify it
    /// to the server.
    /// </summary>
    private void MakeSureStartRef(object para)
    {
        // 开始名将洗练
        if (m_kMingJiangMainIconSour != null)
        {
            net.ItemPos mainitem = new net.ItemPos();
            mainitem.iBag = (int)(m_kMingJiangMainIconSour.BagType);
            mainitem.iSlot = m_kMingJiangMainIconSour.SlotIndex;

            ulong qwEquipGID = 0;
            CyteTia.GamePropsEquip GamePropsEquip = m_kMingJiangMainIconSour.Props as CyteTia.GamePropsEquip;
            if (GamePropsEquip != null)
            {
                qwEquipGID = GamePropsEquip.PropsID;
            }

            uint iMatGID = 0;
            // An invalid index is logged, but the request is still sent, with a material ID of 0.
            if (m_iCurSelMatIndex >= 0 && m_iCurSelMatIndex < m_uiMaterialID.Length)
            {
                iMatGID = m_uiMaterialID[m_iCurSelMatIndex];
            }
            else
            {
                CyteTia.Debug.Error("不应该出来这个log，这个时候按钮应该是不可以点击、灰掉的，m_iCurSelectMatIndex = {0}", m_iCurSelMatIndex);
            }

            Framework.GameKernel.StartMonoCoroutine(StartRefMingJiang(mainitem, qwEquipGID, iMatGID));
            CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent((int)(net.EnmNewSoundFunc.NEW_SOUND_MJ_START_REF));
        } 
    }
    private IEnumerator StartRefMingJiang(net.ItemPos mainitem, UInt64 ullEquipGID, UInt32 uiMatGID)
    {
        //播放改造动效
        if (m_objMingjiangStartEffect.activeSelf)
        {
            m_objMingjiangStartEffect.SetActive(false);
            m_objMingjiangStartEffect.SetActive(true);
        }
        else
        {
            m_objMingjiangStartEffect.SetActive(true);
        }
        Framework.Singleton<AudioManager>.Instance.PlayEvent((int)(net.EnmNewSoundFunc.NEW_SOUND_MJ_RUSH));

        // 禁用按钮(回包设为可用)
        UI_Utl.SetButtonGrey(m_btnMingJiangStart.gameObject, true, PublicResource.data.CommonGreyMaterial);
        UI_Utl.SetButtonGrey(m_btnMingJiangRefresh.gameObject, true, PublicResource.data.CommonGreyMaterial);
        UI_Utl.SetButtonGrey(m_btnMingJiangSave.gameObject, true, PublicResource.data.CommonGreyMaterial);

        // Setting this before the wait blocks equipment changes and closing until the reply, even
        // during the 0.5 s delay.
        m_bIsEffetPlaying = true;

        // The request is sent only after half a second, so the start effect plays before the
        // server responds.
        yield return new WaitForSeconds(0.5f);

        Framework.Singleton<EquipmentSys>.Instance.ReqRefMingJiang(mainitem, ullEquipGID, uiMatGID);
    }

    /// <summary>
    /// On success, the pending result and its fight-power change are stored. On failure, iResult is
    /// used directly as a game-text ID for the message. The effect flag is cleared in both cases.
    /// </summary>
    public void AfterMingJiangRef(net.CSResRefreshMingJiang resData)
    {
        if (resData.iResult == 0)
        {
            m_kMingJiangNewAttr = resData.stAttr;
            m_llFightValChange = resData.llFightPower;
        }
        else
        {
            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)(resData.iResult));
        }
        m_bIsEffetPlaying = false;

        // This redraws everything, which also restores the greyed buttons and shows the
        // comparison.
        UpdateMaterialNum();
    }

    // 保存名将洗练
    public void OnClickMingJiangSaveBtn()
    {
        // 保存名将
        if (m_kMingJiangMainIconSour != null)
        {
            net.ItemPos mainitem = new net.ItemPos();
            mainitem.iBag = (int)(m_kMingJiangMainIconSour.BagType);
            mainitem.iSlot = m_kMingJiangMainIconSour.SlotIndex;

            ulong qwEquipGID = 0;
            CyteTia.GamePropsEquip GamePropsEquip = (m_kMingJiangMainIconSour.Props as CyteTia.GamePropsEquip);
            if (GamePropsEquip != null)
            {
                qwEquipGID = GamePropsEquip.PropsID;
            }

            // Operation 1 is sent here, while ReqGiveUpNewMingJiangAttr sends 0 through the same
            // call. AfterMingJiangSave shows the achievement notice only for 1.
            Framework.GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys).ReqSaveMingJiang(mainitem, 1, qwEquipGID);

            // 禁用按钮(回包设为可用)
            UI_Utl.SetButtonGrey(m_btnMingJiangSave.gameObject, true, PublicResource.data.CommonGreyMaterial);

            if (m_objMingjiangSaveEffect.activeSelf)
            {
                m_objMingjiangSaveEffect.SetActive(false);
                m_objMingjiangSaveEffect.SetActive(true);
            }
            else
            {
                m_objMingjiangSaveEffect.SetActive(true);
            }
            CyteTia.Framework.Singleton<AudioManager>.Instance.PlayEvent((int)(net.EnmNewSoundFunc.NEW_SOUND_MJ_SAVE));
        }
    }

    /// <summary>
    /// The local pending state is cleared first. A request is sent only when something was pending
    /// and a source item is still set.
    /// </summary>
    public void ReqGiveUpNewMingJiangAttr()
    {
        if (m_kMingJiangNewAttr != null)
        {
            m_kMingJiangNewAttr = null;
            m_llFightValChange = 0;
            if (m_kMingJiangMainIconSour != null)
            {
                net.ItemPos mainitem = new net.ItemPos();
                mainitem.iBag = (int)(m_kMingJiangMainIconSour.BagType);
                mainitem.iSlot = m_kMingJiangMainIconSour.SlotIndex;

                ulong qwEquipGID = 0;
                GamePropsEquip GamePropsEquip = (m_kMingJiangMainIconSour.Props as CyteTia.GamePropsEquip);
                if (GamePropsEquip != null)
                {
                    qwEquipGID = GamePropsEquip.PropsID;
                }
                Framework.GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys).ReqSaveMingJiang(mainitem, 0, qwEquipGID);
            }
        }
    }

    /// <summary>
    /// This is the main place that moves an item into or out of the main slot. It always ends by
    /// redrawing the panel and the refresh-count text.
    /// </summary>
    private void SetMingJiangMainEquip(CyteTia.IconBox iconBoxSour, bool bPlaySound = true)
    {
        if (iconBoxSour != null)
        {
            // A previous item's bag icon is re-enabled only when the main box currently holds
            // props.
            if (m_kMingJiangMainIconBox.Props != null)
            {
                m_kMingJiangMainIconBox.Clear(false);
                // 原装被替换，将原装备栏位变灰
                if (m_kMingJiangMainIconSour != null)
                {
                    m_kMingJiangMainIconSour.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                    m_kMingJiangMainIconSour = null;
                }
            }
            m_kMingJiangMainIconBox.SetProps(iconBoxSour.Props, 1000 * 12 + 367);

            m_kMingJiangMainIconSour = iconBoxSour;
            m_iMingJiangMainIconSour_SlotIndex = iconBoxSour.SlotIndex;
            // Bind status is copied only when props exist. Otherwise the previous value is kept.
            if (iconBoxSour.Props != null) isBindEquip = iconBoxSour.Props.BindStatus;
            m_iMingJiangMainIconSour_BagType = iconBoxSour.BagType;
            // The bag icon stays disabled while its item sits in the main slot, so the same item
            // cannot be placed twice.
            iconBoxSour.DisableIconBox();

            m_kMingJiangCloseBtn.SetActive(true);

            if (bPlaySound)
                Framework.Singleton<AudioManager>.Instance.PlayEvent((int)(net.EnmNewSoundFunc.NEW_SOUND__CHOOSE_EQUIP));

            m_textMingJiang_Des.gameObject.SetActive(false);
        }
        else
        {
            // Clearing resets the stored slot, bag type and bind status only when a source was
            // set. The cancel sound plays only in that case.
            m_kMingJiangMainIconBox.Clear(false);
            if (m_kMingJiangMainIconSour != null)
            {
                m_kMingJiangMainIconSour.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                m_kMingJiangMainIconSour = null;
                m_iMingJiangMainIconSour_SlotIndex = -1;
                m_iMingJiangMainIconSour_BagType = net.EnmBagType.BAG_TYPE_BEGIN;
                isBindEquip = (byte)1;

                if (bPlaySound)
                    Framework.Singleton<AudioManager>.Instance.PlayEvent((int)(net.EnmNewSoundFunc.NEW_SOUND_CANCEL_EQUIP));
            }

            m_kMingJiangCloseBtn.SetActive(false);

            // At this point the source has already been set to null, so this call only drops the
            // pending state locally and sends no request.
            ReqGiveUpNewMingJiangAttr();

            m_textMingJiang_Des.gameObject.SetActive(true);
        }

        CheckMingJiangIsReady();
        UpdateLeftTime();
    }


    /// <summary>
    /// Returns the ID already stored on the placed item, or 0 when there is no item, the item is
    /// not equipment, or it has no attribute.
    /// </summary>
    private int GetMainMingJiangID()
    {
        int MainMingJiangID = 0;
        if (m_kMingJiangMainIconSour != null && m_kMingJiangMainIconSour.Props != null)
        {
            CyteTia.GamePropsEquip GamePropsEquip = m_kMingJiangMainIconSour.Props as CyteTia.GamePropsEquip;
            if (GamePropsEquip != null && GamePropsEquip.m_kEquipMingJiangAttr != null && GamePropsEquip.m_kEquipMingJiangAttr.bMingJiangID != 0)
            {
                MainMingJiangID = GamePropsEquip.m_kEquipMingJiangAttr.bMingJiangID;
            }
        }

        return MainMingJiangID;
    }

    /// <summary>
    /// Before the first result, only Refresh is visible. After a result, Start and Save replace it.
    /// </summary>
    private void CheckFirstRefresh()
    {
        if (m_kMingJiangNewAttr != null && m_kMingJiangNewAttr.bMingJiangID != 0)
        {
            m_btnMingJiangRefresh.gameObject.SetActive(false);
            m_btnMingJiangSave.gameObject.SetActive(true);
            m_btnMingJiangStart.gameObject.SetActive(true);

        }
        else
        {
            m_btnMingJiangRefresh.gameObject.SetActive(true);
            m_btnMingJiangSave.gameObject.SetActive(false);
            m_btnMingJiangStart.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Redraws the panel from the current state: button greying, left and right attribute columns,
    /// fight-power delta, cost, the no-ID marker and button visibility.
    /// </summary>
    public void CheckMingJiangIsReady()
    {
        if (m_kMingJiangMainIconSour != null && m_iCurSelMatIndex >= 0 && m_iCurSelMatIndex < m_uiMaterialID.Length)
        {
            UI_Utl.SetButtonGrey(m_btnMingJiangStart.gameObject, false, PublicResource.data.CommonGreyMaterial);
            UI_Utl.SetButtonGrey(m_btnMingJiangRefresh.gameObject, false, PublicResource.data.CommonGreyMaterial);
            cgDown.alpha = 1;
            cgDown.blocksRaycasts = true;
        }
        else
        {
            UI_Utl.SetButtonGrey(m_btnMingJiangStart.gameObject, true, PublicResource.data.CommonGreyMaterial);
            UI_Utl.SetButtonGrey(m_btnMingJiangRefresh.gameObject, true, PublicResource.data.CommonGreyMaterial);
            cgDown.alpha = 0;
            cgDown.blocksRaycasts = false;
        }

        if (m_kMingJiangMainIconSour != null)
        {
            // When the placed props are not equipment, the left column keeps its previous
            // contents.
            CyteTia.GamePropsEquip GamePropsEquip = m_kMingJiangMainIconSour.Props as CyteTia.GamePropsEquip;
            if (GamePropsEquip != null)
            {
                SetSoulAttr(m_textMingJiangAttrName_L, m_textMingJiangAttrValue_L, m_textTitle_L, GamePropsEquip.m_kEquipMingJiangAttr);
            }
        }
        else
        {
            SetSoulAttr(m_textMingJiangAttrName_L, m_textMingJiangAttrValue_L, m_textTitle_L, null);
        }

        if (m_kMingJiangNewAttr != null && m_kMingJiangNewAttr.bMingJiangID != 0)
        {
            // The item already has an ID, so the old and new attributes are compared side by side.
            // Rows move to x -55 and the title to x -153.
            if (GetMainMingJiangID() != 0)
            {
                for (int i = 0; i < m_objMingJiangAttr_L.Length; ++i)
                {
                    Vector3 attrPos = m_objMingJiangAttr_L[i].transform.localPosition;
                    m_objMingJiangAttr_L[i].transform.localPosition = new Vector3(-55, attrPos.y, attrPos.z);
                }

                Vector3 titlePos = m_textTitle_L.transform.localPosition;
                m_textTitle_L.transform.localPosition = new Vector3(-153, titlePos.y, titlePos.z);

                m_objMingJiangImageBG.SetActive(true);
                SetSoulAttr(m_textMingJiangAttrName_R, m_textMingJiangAttrValue_R, m_textTitle_R, m_kMingJiangNewAttr);
            }
            else
            {
                for (int i = 0; i < m_objMingJiangAttr_L.Length; ++i)
                {
                    Vector3 attrPos = m_objMingJiangAttr_L[i].transform.localPosition;
                    m_objMingJiangAttr_L[i].transform.localPosition = new Vector3(80, attrPos.y, attrPos.z);
                }

                Vector3 titlePos = m_textTitle_L.transform.localPosition;
                m_textTitle_L.transform.localPosition = new Vector3(-18, titlePos.y, titlePos.z);

                // The item has no existing ID, so the pending result is shown in the left column
                // at the single-column positions.
                SetSoulAttr(m_textMingJiangAttrName_L, m_textMingJiangAttrValue_L, m_textTitle_L, m_kMingJiangNewAttr);
            }
            UI_Utl.SetButtonGrey(m_btnMingJiangSave.gameObject, false, PublicResource.data.CommonGreyMaterial);

            m_textFightName.gameObject.SetActive(true);
            m_textFightVal.gameObject.SetActive(true);
            // Zero counts as a gain. A negative delta is shown as its magnitude in red, so -120
            // appears as 120 with the down arrow.
            if (m_llFightValChange >= 0)
            {
                m_objImgDown.gameObject.SetActive(false);
                m_objImgUp.gameObject.SetActive(true);

                m_textFightName.color = Color.green;
                m_textFightVal.color = Color.green;

                m_textFightVal.text = m_llFightValChange.ToString();
            }
            else
            {
                m_objImgDown.gameObject.SetActive(true);
                m_objImgUp.gameObject.SetActive(false);

                m_textFightName.color = Color.red;
                m_textFightVal.color = Color.red;

                m_textFightVal.text = (0 - m_llFightValChange).ToString();
            }


        }
        else
        {
            for (int i = 0; i < m_objMingJiangAttr_L.Length; ++i)
            {
                Vector3 attrPos = m_objMingJiangAttr_L[i].transform.localPosition;
                m_objMingJiangAttr_L[i].transform.localPosition = new Vector3(80, attrPos.y, attrPos.z);
            }

            Vector3 titlePos = m_textTitle_L.transform.localPosition;
            m_textTitle_L.transform.localPosition = new Vector3(-18, titlePos.y, titlePos.z);

            SetSoulAttr(m_textMingJiangAttrName_R, m_textMingJiangAttrValue_R, m_textTitle_R, null);
            m_objMingJiangImageBG.SetActive(false);
            UI_Utl.SetButtonGrey(m_btnMingJiangSave.gameObject, true, PublicResource.data.CommonGreyMaterial);
            m_textFightName.gameObject.SetActive(false);
            m_textFightVal.gameObject.SetActive(false);
            m_objImgDown.gameObject.SetActive(false);
            m_objImgUp.gameObject.SetActive(false);
        } 

        if (m_iCurSelMatIndex >= 0 && m_iCurSelMatIndex < m_uiMaterialID.Length)
        {
            // The cost is looked up per material. A cost of 0 or less hides the cost row entirely.
            m_iMonryNum = CyteTia.Framework.Singleton<CyteTia.EquipmentSys>.Instance.GetEquipMingJiangCost((int)m_uiMaterialID[m_iCurSelMatIndex]);
            if (m_iMonryNum > 0)
            {
                m_objMingJiang_Cost.SetActive(true);
                m_textMingJiang_SilverCost.text = TextUtility.GetSilverStr(m_iMonryNum);
                if (monmgr != null)
                {
                    long _temp = monmgr.GetPlayerMoneyCount(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, true);
                    // The cost turns the "not enough" color only when it exceeds the bind silver
                    // that the money manager reports.
                    if (m_iMonryNum > _temp)
                    {
                        m_textMingJiang_SilverCost.color = ConsignmentCommDef.ColorNotEnough;
                    }
                    else
                    {
                        m_textMingJiang_SilverCost.color = ConsignmentCommDef.ColorEnough;
                    }
                }
                else
                {
                    m_textMingJiang_SilverCost.color = ConsignmentCommDef.ColorEnough;
                }
            }
            else
            {
                m_objMingJiang_Cost.SetActive(false);
            }
        }else{
            m_iMonryNum = 0;
            m_objMingJiang_Cost.SetActive(false);

        }

        // These read the state set above and adjust the no-ID marker and the Start, Save and
        // Refresh visibility last.
        CheckNoMingJiang();
        CheckFirstRefresh();
    }

    public void AfterMingJiangSave(net.CSResSaveMingJiang resData)
    {
        // On success the pending result is cleared whether it was saved or discarded, since both
        // go through this reply.
        if (resData.iResult == 0)
        {
            m_kMingJiangNewAttr = null;
            m_llFightValChange = 0;

            #region 名将达成通知
            // For a save, the notice uses the ID now stored on the item's equipment attribute.
            if (resData.bOperation == 1)
            {
                if (m_kMingJiangMainIconSour != null)
                {
                    CyteTia.GamePropsEquip GamePropsEquip = m_kMingJiangMainIconSour.Props as CyteTia.GamePropsEquip;
                    if (GamePropsEquip.m_kEquipMingJiangAttr != null)
                    {
                        Framework.Singleton<ImportantPopSystem>.Instance.OnMjUp(GamePropsEquip.m_kEquipMingJiangAttr.bMingJiangID);
                    }
                }
            }
            #endregion
        }
        else
        {
            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)(resData.iResult));
        }

        UpdateMaterialNum();
    }

    /// <summary>
    /// complex packs two values into one number: the ID is complex % 100 and the suite type is
    /// complex / 100. For example, 305 gives ID 5 and type value 3.
    /// </summary>
    private void ShowSuitSucc(int complex)
    {
        int mjid = complex % 100;
        net.EnmMingJiangSuiteType type = (net.EnmMingJiangSuiteType)(complex / 100);

        string mingjiangName = Framework.Singleton<GamePropsSys>.Instance.GetMingJiangNameByID(mjid);
        string mingJiangTypeStr = string.Empty;
        if (!string.IsNullOrEmpty(mingjiangName))
        {
            switch (type)
            {
                case net.EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_8:
                    mingJiangTypeStr = "八件套";
                    break;
                case net.EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_10:
                    mingJiangTypeStr = "十件套";
                    break;
                case net.EnmMingJiangSuiteType.MING_JIANG_SUITE_TYPE_4:
                    mingJiangTypeStr = "四件套";
                    break;
            }
        }

        // A message appears only for a known name and one of the three listed suite types.
        if (!string.IsNullOrEmpty(mingJiangTypeStr))
        {
            string str = string.Format("您達成了{0}名將{1}", mingjiangName, mingJiangTypeStr);
            Framework.Singleton<GameTextManager>.Instance.ShowGameText(str, enmGameTextShowAreaType.ENM_POPUP_AREA, eGameTextColor.White, 0);
        }
    }


    /// <summary>
    /// A null attribute or an ID of 0 hides every row and the title. Otherwise the title shows the
    /// name and suit count, colored by bMingJiangColor.
    /// </summary>
    private void SetSoulAttr(Text[] arrSoulAttrName, Text[] arrSoulAttrValue, Text Title, net.CSEquipMingJiangAttr kSoulAttr)
    {
        if (kSoulAttr == null || kSoulAttr.bMingJiangID == 0)
        {
            for (int i = 0; i < arrSoulAttrName.Length; ++i) arrSoulAttrName[i].gameObject.SetActive(false);
            for (int i = 0; i < arrSoulAttrValue.Length; ++i) arrSoulAttrValue[i].gameObject.SetActive(false);
            Title.gameObject.SetActive(false);
        }
        else
        {
            CyteTia.GamePropsSys sys = Framework.Singleton<GamePropsSys>.Instance;

            Title.gameObject.SetActive(true);
            string mingjiangName = sys.GetMingJiangNameByID((int)(kSoulAttr.bMingJiangID));

            string strSuitNum = string.Empty;
            // The suit count is looked up by equipment slot only for items in the equip bag. Items
            // from other bags always show "1/4".
            if (m_iMingJiangMainIconSour_BagType == net.EnmBagType.BAG_TYPE_EQUIP)
            {
                strSuitNum = sys.GetMingJiangSuitNumString(kSoulAttr.bMingJiangID, (net.EnmEquipBagSlot)m_iMingJiangMainIconSour_SlotIndex, true);
            }
            else
            {
                strSuitNum = "1/4";
            }

            Title.text = "名將：" + mingjiangName + "(" + strSuitNum + ")";

            Title.color = GamePropsTipsHepler.GetTipsColor((CyteTia.EnmPropsColorType)(kSoulAttr.stBaseAttr.bMingJiangColor));
            for (int i = 0; i < arrSoulAttrName.Length; ++i)
            {
                string strAttrName = string.Empty;
                string strAttrValue = string.Empty;
                // i is passed by ref, so GetAttrValue may move it. The row written and the next
                // loop step both use the value after the call.
                if (GamePropsTipsHepler.GetAttrValue(kSoulAttr.stBaseAttr.astAttr, kSoulAttr.stBaseAttr.bAttrNum, ref i, ref strAttrName, ref strAttrValue)) {
                    arrSoulAttrName[i].gameObject.SetActive(true);
                    arrSoulAttrName[i].text = strAttrName;

                    arrSoulAttrValue[i].gameObject.SetActive(true);
                    arrSoulAttrValue[i].text = strAttrValue;
                } else {
                    arrSoulAttrName[i].gameObject.SetActive(false);
                    arrSoulAttrValue[i].gameObject.SetActive(false);
                }
            }
        }
    }

    /// <summary>
    /// Always opens the channel for the first material in the list, whatever material is selected.
    /// </summary>
    public void OnClickGetMaterial()
    {
        CyteTia.Framework.Singleton<CyteTia.AchieveChannelSys>.Instance.ShowAchieveChannel((int)m_uiMaterialID[0]);
    }

    /// <summary>
    /// Picks a default material when none is set, updates the count shown on every material icon,
    /// activates the material group and redraws the panel.
    /// </summary>
    private void UpdateMaterialNum()
    {
        if(m_iCurSelMatIndex < 0)
        {
            // 选取第一个有道具的材料为当前材料
            for(int i = 0; i < m_uiMaterialID.Length; i++)
            {
                int itemNum = Framework.Singleton<GamePropsSys>.Instance.GetItemNum(m_uiMaterialID[i]);
                // The first owned material wins. For example, counts {0, 3, 1, 0, 0} select index
                // 1.
                if(itemNum > 0)
                {
                    m_iCurSelMatIndex = i;
                    break;
                }
            }

            // 没有材料默认选中普通材料
            if (m_iCurSelMatIndex < 0)
            {
                m_iCurSelMatIndex = 0;
            }
        }

        for (int index = 0; index < m_uiMaterialID.Length; ++index)
        {
            uint materialID = m_uiMaterialID[index];
            // Props built from the material ID give ShowMaterialIconNum the data for the icon's
            // parent object.
            GameProps props = Framework.Singleton<GamePropsSys>.Instance.BuildGameProps(materialID);

            if (index < m_arrObjIcon.Length)
                EquipUpgrade.ShowMaterialIconNum(m_arrObjIcon[index].transform.parent.gameObject, props, 1);
        }

        // The block above always leaves the index at 0 or more, so this branch runs on every call.
        if (m_iCurSelMatIndex >= 0 || m_kMingJiangNewAttr != null)
        {
            m_objMaterial.SetActive(true);
            m_textNoMaterial.gameObject.SetActive(false);
            SelectMaterial(m_iCurSelMatIndex, false);
        }

        CheckMingJiangIsReady();
    }

    /// <summary>
    /// Valid indices update the highlight and the name colors. Any index still ends in a full
    /// redraw.
    /// </summary>
    public void SelectMaterial(int iIndex, bool bPlayerClick)
    {
        if (iIndex >= 0 && iIndex < m_uiMaterialID.Length)
        {
            for (int i = 0; i < m_arrObjIcon.Length; ++i)
            {
                if (i == iIndex)
                {
                    // A second player click on the already selected material is forwarded to the
                    // icon as a pointer click.
                    if(bPlayerClick && m_iCurSelMatIndex == iIndex)
                    {
                        m_arrObjIcon[i].OnPointerClick(null);
                    }

                    m_iCurSelMatIndex = iIndex;
                    m_arrMatSelect[i].SetActive(true);
                    m_arrTextMatName[i].color = Color.green;
                }
                else
                {
                    m_arrMatSelect[i].SetActive(false);
                    m_arrTextMatName[i].color = c_normal;
                }
            }
        }
        CheckMingJiangIsReady();
    }


    /// <summary>
    /// Only changes the index and the group alpha. A redraw happens on the next SelectMaterial or
    /// UpdateMaterialNum, and an unknown ID leaves the index as it was.
    /// </summary>
    public void SetCurSelectedMat(uint uiMatCfgID)
    {
        for (int i = 0; i < m_uiMaterialID.Length; i++)
        {
            if (uiMatCfgID == m_uiMaterialID[i])
            {
                m_iCurSelMatIndex = i;
                cgDown.alpha = 1;
                break;
            }
        }
    }
    /// <summary>
    /// Shows how many refreshes the placed item has used against the configured maximum. The text
    /// is hidden when no item is placed.
    /// </summary>
    private void UpdateLeftTime()
    {
        int CurTime = 0;
        int MaxTiem = CyteTia.Framework.Singleton<GamePropsSys>.Instance.m_EquipMaxOpTimes.iMaxMJRefreshTimes;
        if (m_kMingJiangMainIconSour != null && m_kMingJiangMainIconSour.Props != null)
        {
            CyteTia.GamePropsEquip GamePropsEquip = m_kMingJiangMainIconSour.Props as CyteTia.GamePropsEquip;
            if (GamePropsEquip != null)
            {
                // Props that are not equipment leave the count at 0.
                CurTime = GamePropsEquip.MJUseTime;
            }

            LeftTimeText.gameObject.SetActive(true);
        }
        else
        {
            LeftTimeText.gameObject.SetActive(false);
        }

        // The text is written even while hidden, so it is up to date when an item is next placed.
        LeftTimeText.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_MJ_OPEN_TIME, CurTime.ToString(), MaxTiem.ToString());
    }
}
