/*
 * Drives the equipment star-upgrade panel: an equipment icon is placed in the main slot, a
 * consumable material and an optional BaoDi material are chosen, the cost and success rate are
 * shown, and an upgrade request is sent. ClickEquip and RefreshIconBoxOnBagRefresh go through
 * SetStarMainEquip, which looks up the star config row for the equipment's current star and riding
 * type. From that row it builds the material slots (ShowNeedMaterial or ShowBaseMaterial, then
 * OnSelectMaterial) and asks the server for a preview, whose reply fills the attribute columns
 * through SetStarPreviewEquip. The upgrade button runs a level check, a material check, a money
 * check, a bind check and then the StartStar coroutine. AfterUpgradeStar takes the server's result
 * and plays the matching effect. Most methods read the placed source icon, the chosen material ID
 * and the last selected material box, so these must be set by SetStarMainEquip and
 * OnSelectMaterial before anything else uses them.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using bralevan;

using net;

/// <summary>
/// Panel widgets are assigned as public fields; the private fields below them hold the current
/// selection. Nearly every method reads m_kStarMainIconSour, so it must be set before the material,
/// cost or upgrade paths run.
/// </summary>
public class EquipStarUI : MonoBehaviour
{
    //左侧操作界面
    public GameObject m_BtnUpStar;
    public GameObject m_MaterialIcons;//消耗材料的区域
    public IconBox m_kStarMainIconBox;//主操作的装备格子
    public GameObject m_objStarCloseEquipBtn;//焠鍊的物品关闭按钮
    //右侧基础焠星
    public Text m_textStarNumMain;//主星级
    public Text m_textStarNumPreview;//预览所要达到或者降低的星级（执行星级）
    public GameObject m_objStarChangeImg;//箭头
    public GameObject m_objAttrChange;//属性切换时变化值
    //替换文本
    public Text m_textStarUpDes;//焠星预览
    /// <summary>
    /// Text shown while the main slot is empty; SetStarMainEquip hides it and RemoveMainIconBox
    /// shows it again.
    /// </summary>
    public Text m_textStarDes;
    //特效
    public GameObject m_objStarSucEffect;
    public GameObject m_objStarFailEffect;
    public GameObject m_objStarStartEffect;
    public GameObject m_objStarLostEffect;
    //装备属性
    public Text[] m_textAttrName;//属性
    public Text[] m_textAttrBaseValue;//基础  属性设置
    public Text[] m_textAttrStarValue;//焠星值 属性设置
    public Text[] m_textAttrNewStarValue;//当前焠星值

    //焠星材料
    public GameObject[] m_arrStarMaterialIconBox;//材料格子
    public GameObject m_objStarMoney;//消耗金币显示
    public GameObject m_objStarSuccessRate;//成功率
    public GameObject m_objUpgradeStarBtn;//焠星按钮
    public Image m_imgStarMoneyType;//金钱类型
    public Text m_textStarMoneyNum;//消耗多少
    public Text m_textStarSuccessRate;//成功率

    /// <summary>
    /// Container of the material slots; its local x is taken from m_MatIconRootPos so that the
    /// visible slots stay centred.
    /// </summary>
    public GameObject m_MatIconRoot;

    /// <summary>
    /// The material IconBox that is currently highlighted. OnSelectMaterial compares it by
    /// reference to tell a repeated click from a new choice.
    /// </summary>
    public IconBox m_LastSelectMaterial;

    /// <summary>
    /// X offsets indexed by the number of shown materials minus one. ShowBaseMaterial reads index
    /// 5, so the array needs at least six entries.
    /// </summary>
    public float[] m_MatIconRootPos;

    /// <summary>
    /// Used to look up the prop-bag IconBox again by slot index after the bag is rebuilt.
    /// </summary>
    public Bag bagScirpt;

    /// <summary>
    /// Must have a Text component; it is fetched with GetComponent&lt;Text&gt;() each time a tip is
    /// written.
    /// </summary>
    public GameObject m_ProtectTips;
    /// <summary>
    /// Filled and shown by NoRecord when no config row exists for the equipment's current star;
    /// hidden again whenever a row is found.
    /// </summary>
    public Text m_MaxStarTips;

    /// <summary>
    /// m_objBaoDiSelGou's active state is the BaoDi on/off switch. StartStar, OnClickUpgradeStar,
    /// NeedShowBindTips and PropertyToFormatTips all read it rather than keeping a separate flag.
    /// </summary>
    public GameObject m_objBaoDiRoot, m_objBaoDiMat, m_objBaoDiSelRoot, m_objBaoDiSelGou;

	//焠星有效期
	public Text LeftTimeText;

    private IconBox m_kStarMainIconSour;//记录焠星物品来源，焠星成功或卸装后还原，
    /// <summary>
    /// Stored apart from the IconBox so that RefreshIconBoxOnBagRefresh can resolve the box again
    /// from its slot; -1 means nothing is placed.
    /// </summary>
    private int m_iStarMainIconSour_SlotIndex = -1;
    private EnmMoneyType m_eMoneyType;//融合费用货币类型
    private int m_iMoneyCount;//融合费用
    private int m_iStarMaterialID;//当前选择的材料
    private bool m_bHasStarMaterial;//是否有焠星材料
    private bool m_NeedSendMsgToServer = true;
    /// <summary>
    /// Zero unless SetMaterialSuccessTips found a material row that allows BaoDi. StartStar sends
    /// it only while the BaoDi tick is on and sends 0 otherwise.
    /// </summary>
    private uint m_iBaoDiMatID;
    /// <summary>
    /// Result of EquipUpgrade.ShowMaterialIconNum for the BaoDi material. OnClickUpgradeStar uses
    /// it to choose between the money check and the acquire-channel window.
    /// </summary>
    private bool m_bHasBaoDiMat;
    /// <summary>
    /// True during StartStar's delay before the request is sent. SetStarMainEquip and ClickUseBaoDi
    /// return at once while it is set, so the equipment and the BaoDi switch cannot change under
    /// the pending request.
    /// </summary>
    private bool m_bIsPlayStarEff = false;

    /// <summary>
    /// Maps material item IDs to display names. IDs not in the map get an empty name on their slot.
    /// </summary>
    Dictionary<uint, string> m_ditMaterial = new Dictionary<uint, string>();

    /// <summary>
    /// Dictionary.Add throws on a duplicate key. Filling the map here relies on Start running once
    /// per component, and the ten keys must stay distinct.
    /// </summary>
    void Start()
    {
        // The two groups of five IDs share the same five display names, so either group shows the
        // same label.
        m_ditMaterial.Add(110018, "普通焠鍊");
        m_ditMaterial.Add(110019, "中等焠鍊");
        m_ditMaterial.Add(110020, "高等焠鍊");
        m_ditMaterial.Add(110021, "完美焠鍊");
        m_ditMaterial.Add(110093, "神聖焠鍊");

        m_ditMaterial.Add(110108, "普通焠鍊");
        m_ditMaterial.Add(110109, "中等焠鍊");
        m_ditMaterial.Add(110110, "高等焠鍊");
        m_ditMaterial.Add(110111, "完美焠鍊");
        m_ditMaterial.Add(110112, "神聖焠鍊");

        // Message CS_RES_EQUIP_PREVIEW_TIPS carries the server's preview of the equipment at the next star. It must be
        // unregistered with the same handler in OnDestroy.
        NetworkSys.Instance.RegisterMsgHandler((uint)EnmCmdID.CS_RES_EQUIP_PREVIEW_TIPS, OnResponseStarPreviewEquip, eYlmConnectorType.GameSvr);
        // Brings the panel to its empty state on first show. OnDisable repeats this, so each
        // reopen starts with no equipment placed.
        ResetData();
    }

    /// <summary>
    /// Clears the main slot and gives its click behaviour back to the source icon every time the
    /// panel is hidden. Without this the source IconBox would stay disabled.
    /// </summary>
    public void OnDisable()
    {
        ResetData();
    }

    /// <summary>
    /// Unregisters the same delegate and message ID that Start registered, so the network system
    /// keeps no handler pointing at a destroyed component.
    /// </summary>
    void OnDestroy()
    {
        NetworkSys.Instance.UnRegisterMsgHandler((uint)EnmCmdID.CS_RES_EQUIP_PREVIEW_TIPS, OnResponseStarPreviewEquip, eYlmConnectorType.GameSvr);

        m_BtnUpStar = null;
        m_MaterialIcons = null;
        m_kStarMainIconBox = null;
        m_objStarCloseEquipBtn = null;
        m_textStarNumMain = null;
        m_textStarNumPreview = null;
        m_objStarChangeImg = null;
        m_objAttrChange = null;
        m_textStarUpDes = null;
        m_textStarDes = null;
        m_objStarSucEffect = null;
        m_objStarFailEffect = null;
        m_objStarStartEffect = null;
        m_objStarLostEffect = null;

        // Each array is cleared element by element before the array reference itself is dropped.
        if (m_textAttrName != null)
        {
            for (int i = 0; i < m_textAttrName.Length; ++i)
            {
                m_textAttrName[i] = null;
            }
            m_textAttrName = null;
        }
        if (m_textAttrBaseValue != null)
        {
            for (int i = 0; i < m_textAttrBaseValue.Length; ++i)
            {
                m_textAttrBaseValue[i] = null;
            }
            m_textAttrBaseValue = null;
        }
        if (m_textAttrStarValue != null)
        {
            for (int i = 0; i < m_textAttrStarValue.Length; ++i)
            {
                m_textAttrStarValue[i] = null;
            }
            m_textAttrStarValue = null;
        }
        if (m_textAttrNewStarValue != null)
        {
            for (int i = 0; i < m_textAttrNewStarValue.Length; ++i)
            {
                m_textAttrNewStarValue[i] = null;
            }
            m_textAttrNewStarValue = null;
        }
        if (m_arrStarMaterialIconBox != null)
        {
            for (int i = 0; i < m_arrStarMaterialIconBox.Length; ++i)
            {
                m_arrStarMaterialIconBox[i] = null;
            }
            m_arrStarMaterialIconBox = null;
        }

        m_objStarMoney = null;
        m_objStarSuccessRate = null;
        m_objUpgradeStarBtn = null;
        m_imgStarMoneyType = null;
        m_textStarMoneyNum = null;
        m_textStarSuccessRate = null;
        m_MatIconRoot = null;
        m_LastSelectMaterial = null;
        bagScirpt = null;
        m_ProtectTips = null;
        m_MaxStarTips = null;
        m_kStarMainIconSour = null;
        m_objBaoDiRoot = null;
        m_objBaoDiMat = null;
        m_objBaoDiSelRoot = null;
        m_objBaoDiSelGou = null;
        LeftTimeText = null;
    }

    //收到预览属性
    void OnResponseStarPreviewEquip(CSMsgResult result, CSPKG msg)
    {
        // On any error result the previous attribute columns are left as they are.
        if (result != CSMsgResult.NoError)
        {
            return;
        }
        CSResEquipPreviewTips stResMsg = msg.stBody.stCSResEquipPreviewTips;
        // Turns the server's item detail into a GameProps. SetStarPreviewEquip reads its star
        // attributes as the "after upgrade" column.
        GameProps previewProps = GamePropsSys.Instance.BuildGameProps(stResMsg.stItemDetail.stBaseAttr);
        SetStarPreviewEquip(previewProps);
    }

    //重置操作态数据
    void ResetData()
    {
        // Goes through SetStarMainEquip(null), which returns early while m_bIsPlayStarEff is set.
        // In that case the slot is not cleared here, but the effects below are still hidden.
        OnClickStarClose();

        // The lost effect is not hidden here; RemoveMainIconBox hides it on the clear path.
        m_objStarSucEffect.SetActive(false);
        m_objStarFailEffect.SetActive(false);
        m_objStarStartEffect.SetActive(false);

        if (m_MaterialIcons != null)
        {
            m_MaterialIcons.SetActive(true);
        }
    }

    public void SetSendFlag(bool needSend)
    {
        m_NeedSendMsgToServer = needSend;
    }
    //点击装备后 会调用这里进行
    public void ClickEquip(IconBox iconBox)
    {
        // Plays the select sound and passes bReselect false, so a material picked for earlier
        // equipment is kept when the new config row also lists it.
        SetStarMainEquip(iconBox, true, false);
    }
    //更新完背包后
    public void RefreshIconBoxOnBagRefresh()
    {
        //向bag同步 IconBoxLogicIndex 信息
        if (m_kStarMainIconSour != null && m_kStarMainIconSour.BagType == EnmBagType.BAG_TYPE_PROP && bagScirpt != null)
        {
            // The bag rebuild can replace the prop-bag IconBox objects, so the current box is
            // fetched again by the stored slot index before the panel is rebuilt.
            m_kStarMainIconSour = bagScirpt.GetIconBoxLogicIndex(m_iStarMainIconSour_SlotIndex);
        }
        // Runs even when the source is null, which clears the panel. No sound plays, and the
        // current material choice is kept where the config row still lists it.
        SetStarMainEquip(m_kStarMainIconSour, false, false);
    }

    public void OnClickStarHelpBtn()
    {
        HelpSys.Instance.ActiveHelpPage(302);
    }

    /// <summary>
    /// Reads the live props at the given bag and slot. It returns true only for equipment whose
    /// star attribute has bStarBeforeMove above 0; empty slots, non-equipment and equipment without
    /// star attributes give false.
    /// </summary>
    bool HasProtectFlag(int iSlot, EnmBagType bagType)
    {
        IGamePropsSys GamePropsSystem = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
        GameProps equip = GamePropsSystem.GetProps(bagType, iSlot);
        if (equip == null)
        {
            return false;
        }
        GamePropsEquip equipProps = equip as GamePropsEquip;
        if (equipProps != null && equipProps.m_kCSEquipAddStarAttr != null && equipProps.m_kCSEquipAddStarAttr.bStarBeforeMove > 0)
        {
            return true;
        }

        return false;
    }

    //成功表示有焠星记录
    void SetStarMainEquip(IconBox iconBoxSour, bool bPlaySound = true, bool bReselect = true)
    {
        // While StartStar waits, a change of equipment is ignored, so the request later built from
        // m_kStarMainIconSour still refers to the item the player confirmed.
        if (m_bIsPlayStarEff)
        {
            return;
        }
        bool bCreateSuccess = false;
        //==判断备份次数
        if (iconBoxSour != null)
        {
            // For protected equipment the protect tip is written here. SetMaterialSuccessTips does
            // not overwrite it, because it finds no material row for protected equipment.
            if (HasProtectFlag(iconBoxSour.SlotIndex, iconBoxSour.BagType))
            {
                m_ProtectTips.GetComponent<Text>().text = "<color=lime>此次升星必不掉星</color>";
                m_ProtectTips.SetActive(true);
                // Switching off then on restarts the effect when it is already visible; otherwise
                // a single SetActive(true) is enough.
                if (m_objStarLostEffect.activeInHierarchy == true)
                {
                    m_objStarLostEffect.SetActive(false);
                    m_objStarLostEffect.SetActive(true);
                }
                else
                {
                    m_objStarLostEffect.SetActive(true);
                }
            }
            else
            {
                m_ProtectTips.SetActive(false);
            }

            // When equipment is being replaced, the main slot is cleared and the previous source
            // gets its upgrade click type back before the new item takes its place.
            if (m_kStarMainIconBox.Props != null)//当之前替换
            {
                m_kStarMainIconBox.Clear(false);//清主界面
                if (m_kStarMainIconSour != null)
                {
                    //恢复原界面的点击事件
                    //使用BindIconBoxClickEvent进行恢复
                    m_kStarMainIconSour.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                    m_kStarMainIconSour = null;
                }
            }
            // Only Props is read here; iconBoxSour.Props is assumed to be GamePropsEquip, because
            // starEquip below is dereferenced without a null check.
            m_kStarMainIconBox.SetProps(iconBoxSour.Props, (int)UI_DEPTH_TYPE.UIDT_ITEM_ICON);
            if (bPlaySound)
            {
                Framework.Singleton<AudioManager>.Instance.PlayEvent((int)EventID.UI_STRENGTH_SELECT);
            }

            // From here on the source IconBox is disabled. It is enabled again only by a later
            // SetStarMainEquip with different equipment or by RemoveMainIconBox.
            m_kStarMainIconSour = iconBoxSour;
            m_iStarMainIconSour_SlotIndex = iconBoxSour.SlotIndex;

            iconBoxSour.DisableIconBox();//关闭原有界面的功能
            m_objStarCloseEquipBtn.SetActive(true);
            m_textStarDes.gameObject.SetActive(false);//关闭描述
            GamePropsEquip starEquip = iconBoxSour.Props as GamePropsEquip;
            // Riding type is 2 for ride equipment and 1 otherwise. Each config lookup in this
            // class uses it with the current star as the key.
            int iRidingType = starEquip.IsRideEquip == true ? 2 : 1;
            int star = 0;
            // Without star attributes the equipment counts as star 0. Example: bCurrStar 3 shows
            // GetStarName(3) as the current star and GetStarName(4) as the preview star, and star
            // 3 is used for the config lookup.
            if (starEquip.m_kCSEquipAddStarAttr != null)
            {
                m_textStarNumMain.text = GetStarName((int)starEquip.m_kCSEquipAddStarAttr.bCurrStar);
                m_textStarNumPreview.text = GetStarName((int)starEquip.m_kCSEquipAddStarAttr.bCurrStar + 1);
                star = starEquip.m_kCSEquipAddStarAttr.bCurrStar;
            }
            else
            {
                m_textStarNumMain.text = GetStarName(0);
                m_textStarNumPreview.text = GetStarName(1);
                star = 0;
            }


            // A null row means the config has no upgrade step from this star and riding type,
            // which sends the panel to NoRecord.
            EquipAddStarRateConf addStarRateData = ((IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys)).GetEquipAddStarData(star, iRidingType);
            if (addStarRateData != null)
            {
                bCreateSuccess = true;
                // Material slots are built before the cost is shown, because the success rate
                // depends on the material that ShowNeedMaterial selects.
                ShowNeedMaterial(addStarRateData, bReselect);
            }

            if (bCreateSuccess)
            {
                UpdateUptext();
                m_objStarMoney.SetActive(true);
                m_objStarSuccessRate.SetActive(true);
                m_objUpgradeStarBtn.SetActive(true);
                m_textStarNumMain.gameObject.SetActive(true);
                m_textStarNumPreview.gameObject.SetActive(true);
                m_objStarChangeImg.SetActive(true);
                m_objAttrChange.SetActive(true);
                // The preview request names the equipment by bag and slot. The reply arrives in
                // OnResponseStarPreviewEquip and fills the attribute columns.
                ItemPos ss = new ItemPos();
                ss.iBag = (int)iconBoxSour.BagType;
                ss.iSlot = iconBoxSour.SlotIndex;
                ((IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys)).ReqStarPreviewEquip(ss);

                // OnSelectMaterial has already called ShowMoneyAndRation with the same star and
                // riding type; calling it again here writes the same values.
                ShowMoneyAndRation(star, iRidingType);
                if (m_MaxStarTips != null)
                {
                    m_MaxStarTips.gameObject.SetActive(false);
                }
            }
            else
            {
                NoRecord();
            }
        }
        else
        {
            // A null source clears the panel through the same path used by a takeoff confirmation.
            RemoveMainIconBox();
        }
        // The use-count text is shown only when a config row was found for the placed equipment.
        UpdateLeftTime(bCreateSuccess);
    }

    /// <summary>
    /// Sets the default description. NoRecord writes a different text into the same field.
    /// </summary>
    void UpdateUptext()
    {
        //焠星界面文字
        m_textStarUpDes.text = Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_EQUIP_TIPS_STAR_DES);
    }
    /// <summary>
    /// The parameter is ignored; the object argument only lets this method serve as a message-box
    /// callback.
    /// </summary>
    public void OnConfirmTakeoff(object para = null)
    {
        RemoveMainIconBox();
    }

    //恢复卸装准备状态
    void RemoveMainIconBox()
    {
        // The main slot is cleared even when no source was placed. The cancel sound plays only if
        // something was actually removed.
        m_kStarMainIconBox.Clear(false);
        m_textStarDes.gameObject.SetActive(true);//开启描述
        if (m_kStarMainIconSour != null)
        {
            m_kStarMainIconSour.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
            m_kStarMainIconSour = null;
            m_iStarMainIconSour_SlotIndex = -1;
            Framework.Singleton<AudioManager>.Instance.PlayEvent((int)EventID.UI_STRENGTH_CANCEL);
        }

        // Restores the default description in case NoRecord had replaced it.
        UpdateUptext();

        m_objStarCloseEquipBtn.SetActive(false);
        m_objStarMoney.SetActive(false);
        m_objStarSuccessRate.SetActive(false);
        m_objUpgradeStarBtn.SetActive(false);
        m_textStarNumMain.gameObject.SetActive(false);
        m_textStarNumPreview.gameObject.SetActive(false);
        m_objStarChangeImg.SetActive(false);
        m_objAttrChange.SetActive(false);
        m_ProtectTips.SetActive(false);
        m_objStarLostEffect.SetActive(false);
        m_objBaoDiRoot.SetActive(false);

        if (m_MaxStarTips != null)
        {
            m_MaxStarTips.gameObject.SetActive(false);
        }

        // Empties all four attribute columns up to m_textAttrName's length.
        for (int i = 0; i < m_textAttrName.Length; ++i)
        {
            m_textAttrName[i].text = string.Empty;
            m_textAttrBaseValue[i].text = string.Empty;
            m_textAttrStarValue[i].text = string.Empty;
            m_textAttrNewStarValue[i].text = string.Empty;
        }
        for (int i = 0; i < m_arrStarMaterialIconBox.Length; ++i)
        {
            m_arrStarMaterialIconBox[i].SetActive(false);
        }
    }



    /// <summary>
    /// Returns whatever the load callback has stored in mat by the time LoadResource returns. The
    /// result is null when the resource manager is missing or the loaded resource is null.
    /// </summary>
    Material GetBallMat(bool isGrey)
    {
        string path = "Resources/UI/Texture/FamilyBuildingUI_1/FamilyBuildingUI_1_mats/Material.mat";

        if (isGrey == true)
        {
            path = "Resources/UI/Texture/FamilyBuildingUI_1/FamilyBuildingUI_1_mats/Material_Grey.mat";
        }
        IResourceManager resourceManager = GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
        Material mat = null;
        if (resourceManager != null)
        {
            resourceManager.LoadResource(path, typeof(Material), (resource, error, resourcePath, customParam) =>
            {
                if (resource != null)
                {
                    mat = resource as Material;
                }
            });
        }

        return mat;
    }
    /// <summary>
    /// Does nothing when the object or material is null or when the object has no Image component.
    /// </summary>
    void SetObjcetMaterial(GameObject go, Material mat)
    {
        if (go == null || mat == null)
        {
            return;
        }
        Image image = go.GetComponent<Image>();
        if (image == null)
        {
            return;
        }
        image.material = mat;
    }
    /// <summary>
    /// needType is the riding type. The price and currency come from the config row for the given
    /// star. Protected equipment shows the row's base success rate; otherwise the rate of the row
    /// matching m_iStarMaterialID is shown, and 0 if no row matches.
    /// </summary>
    void ShowMoneyAndRation(int star, int needType)
    {
        float fSuccessRation = 0;
        IEquipmentSys equipSys = (IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys);
        EquipAddStarRateConf addStarRateData = equipSys.GetEquipAddStarData(star, needType);
        if (addStarRateData == null)
        {
            return;
        }
        //在配置表里获取
        m_iMoneyCount = addStarRateData.Price;
        m_eMoneyType = (EnmMoneyType)addStarRateData.MoneyType;

        // Requires m_kStarMainIconSour to be set; every caller reaches this only after a source is
        // placed.
        if (HasProtectFlag(m_kStarMainIconSour.SlotIndex, m_kStarMainIconSour.BagType))
        {
            fSuccessRation = addStarRateData.BaseSuccessRate;
        }
        else
        {
            for (int i = 0; i < addStarRateData.Material.Length; i++)
            {
                AddStarMaterial material = addStarRateData.Material[i];
                if (material.ItemNo == m_iStarMaterialID)
                {
                    fSuccessRation = material.SuccessRate;
                    break;
                }
            }
        }


        string PriceStr = TextUtility.GetPriceNumStr(m_eMoneyType, m_iMoneyCount);

        // Affordability is checked against silver plus bound silver, whatever m_eMoneyType is.
        // Example: price 5000, silver 3000 and bound silver 1500 give 4500, which is below 5000,
        // so the price turns red.
        long iSilverAll = ActorUtility.GetActorMoneyByType(EnmMoneyType.ENM_MONEY_TYPE_SILVER);
        iSilverAll += ActorUtility.GetActorMoneyByType(EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER);
        if (iSilverAll < m_iMoneyCount)
        {
            PriceStr = "<color=red>" + PriceStr + "</color>";
        }

        m_imgStarMoneyType.sprite = CurrencySys.Instance.GetCurrencyIcon(m_eMoneyType);
        m_textStarMoneyNum.text = PriceStr;
        // The float is printed with its default ToString, so a rate of 35 shows as "35%".
        m_textStarSuccessRate.text = fSuccessRation.ToString() + "%";
       
    }

    /// <summary>
    /// Only the Recommend and NoDrop properties get a slot label; every other property leaves the
    /// Flag text empty.
    /// </summary>
    string PropertyToFlag(int iProperty)
    {
        switch ((ENMEquipAddStarProperty)iProperty)
        {
            case ENMEquipAddStarProperty.ENM_EquipAddStarProperty_Recommend:
                return "推薦";
            case ENMEquipAddStarProperty.ENM_EquipAddStarProperty_NoDrop:
                return "不掉星";
        }
        return string.Empty;
    }
    /// <summary>
    /// When the BaoDi tick is on, the BaoDi text is returned whatever the material's property is.
    /// Otherwise NoDrop gives a green tip, Danger a red tip, and any other property gives an empty
    /// string, which leaves the tip unchanged.
    /// </summary>
    string PropertyToFormatTips(int iProperty, string name)
    {
        if (m_objBaoDiSelGou.activeInHierarchy)
        {
            return "<color=lime>" + ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.TEXTID_EQUIP_TIPS_BAODI_ON, name) + "</color>";
        }

        switch ((ENMEquipAddStarProperty)iProperty)
        {
            case ENMEquipAddStarProperty.ENM_EquipAddStarProperty_NoDrop:
                return "<color=lime>" + ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.TEXTID_EQUIP_TIPS_NO_DROP, name) + "</color>";
            case ENMEquipAddStarProperty.ENM_EquipAddStarProperty_Danger:
                return "<color=red>" + ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.TEXTID_EQUIP_TIPS_DROP, name) + "</color>";
        }
        return string.Empty;
    }

    /// <summary>
    /// Used for protected equipment. Only the row marked Recommend is shown, always in slot 0, and
    /// every other slot is hidden. If no row is Recommend, slot 0 is not refilled here and keeps
    /// its earlier contents.
    /// </summary>
    void ShowBaseMaterial(EquipAddStarRateConf addStarRateData)
    {
        if (addStarRateData == null)
        {
            return;
        }

        GameProps gameProps = null;
        uint needCount;
        m_iStarMaterialID = 0;

        AddStarMaterial material = null;

        int i;
        // Rows beyond the number of slots are skipped, so a config with more materials than slots
        // never indexes past the slot array.
        for (i = 0; i < addStarRateData.Material.Length && i < m_arrStarMaterialIconBox.Length; ++i)
        {
            material = addStarRateData.Material[i];
            if (material.ItemNo != 0)
            {
                gameProps = GamePropsSys.Instance.BuildGameProps((uint)material.ItemNo);
                needCount = (uint)material.ItemCount;

                if (material.Property == (int)ENMEquipAddStarProperty.ENM_EquipAddStarProperty_Recommend)
                {
                    m_iStarMaterialID = material.ItemNo;

                    m_arrStarMaterialIconBox[0].SetActive(true);
                    // Whether the player owns enough is not used on this path; SetEnoughFlag works
                    // it out again after selection.
                    if (EquipUpgrade.ShowMaterialIconNum(m_arrStarMaterialIconBox[0], gameProps, needCount, false))
                    {
                    }

                    string strMaterialName = string.Empty;
                    if (m_ditMaterial.ContainsKey((uint)m_iStarMaterialID))
                    {
                        strMaterialName = m_ditMaterial[(uint)m_iStarMaterialID];
                    }

                    // Material names come from m_ditMaterial; IDs not in the map get an empty
                    // label.
                    m_arrStarMaterialIconBox[0].transform.Find("MaterialName").GetComponent<Text>().text = strMaterialName;
                    m_arrStarMaterialIconBox[0].transform.Find("Flag").GetComponent<Text>().text = PropertyToFlag(addStarRateData.Material[i].Property);
                    m_arrStarMaterialIconBox[0].SetActive(true);
                }
            }
        }
        float y = m_MatIconRoot.transform.localPosition.y;
        // A single visible slot uses the fixed offset at index 5 rather than the count-based index
        // used by ShowNeedMaterial.
        m_MatIconRoot.transform.localPosition = new Vector3(m_MatIconRootPos[5], y, 0);
        for (i = 1; i < m_arrStarMaterialIconBox.Length; ++i)
        {
            m_arrStarMaterialIconBox[i].SetActive(false);
        }

        // Slot 0's icon is selected unconditionally, so cost, rate and tips follow the Recommend
        // material.
        IconBox selectbox = m_arrStarMaterialIconBox[0].transform.Find("Icon").GetComponent<IconBox>();

        OnSelectMaterial(selectbox);
    }

    //显示需要对应表现的焠星材料
    void ShowNeedMaterial(EquipAddStarRateConf addStarRateData, bool bReselect)
    {
        // A null row means there is nothing to show, and the slots keep their earlier state.
        if (addStarRateData == null)
        {
            return;
        }
        // Protected equipment only ever shows the Recommend material, so the player's earlier
        // choice is not restored on this path.
        bool bIsBaoDiProtected = HasProtectFlag(m_kStarMainIconSour.SlotIndex, m_kStarMainIconSour.BagType);
        if (bIsBaoDiProtected == true)
        {
            ShowBaseMaterial(addStarRateData);
            return;
        }

        // Built per slot index. Rows with ItemNo 0 leave null entries, and only slots 0 to index-1
        // are shown later, so zero rows are expected to come after the used rows.
        GameProps[] arrGameProps = new GameProps[m_arrStarMaterialIconBox.Length];
        uint[] arrNum = new uint[m_arrStarMaterialIconBox.Length];
        int index = 0;
        m_iStarMaterialID = 0;
        IconBox selectbox = null;
        // The previous choice is kept across refreshes unless bReselect is true, in which case the
        // Recommend row is chosen again.
        int lastStarMatID = m_LastSelectMaterial == null ? 0 : (int)m_LastSelectMaterial.Props.ItemConfigID;
        if (bReselect)
        {
            lastStarMatID = 0;
        }
        int i;
        for (i = 0; i < addStarRateData.Material.Length && i < m_arrStarMaterialIconBox.Length; ++i)
        {
            AddStarMaterial material = addStarRateData.Material[i];
            if (material.ItemNo != 0)
            {
                index++;
                arrGameProps[i] = GamePropsSys.Instance.BuildGameProps((uint)material.ItemNo);
                arrNum[i] = (uint)material.ItemCount;

                // A match with the previous choice is checked on every row and overwrites anything
                // chosen earlier. Example: Recommend in row 0 and the previous material in row 2;
                // row 0 first sets the ID and box, then row 2 replaces both.
                if (lastStarMatID != 0)
                {
                    if (lastStarMatID == material.ItemNo)
                    {
                        m_iStarMaterialID = lastStarMatID;
                        selectbox = m_arrStarMaterialIconBox[i].transform.Find("Icon").GetComponent<IconBox>();
                    }
                }

                // Only the first Recommend row is taken, because the ID is no longer 0 after it
                // has been set.
                if (m_iStarMaterialID == 0)
                {
                    int iOwnNum = GamePropsSys.Instance.GetItemNumInPack((uint)material.ItemNo, (int)EnmBagType.BAG_TYPE_PROP);
                    iOwnNum = iOwnNum + GamePropsSys.Instance.GetItemNumInPack((uint)material.ItemNo, (int)EnmBagType.BAG_TYPE_MATERIAL);
                    if (material.Property == (int)ENMEquipAddStarProperty.ENM_EquipAddStarProperty_Recommend)
                    {
                        m_iStarMaterialID = material.ItemNo;
                        selectbox = m_arrStarMaterialIconBox[i].transform.Find("Icon").GetComponent<IconBox>();
                    }
                }
            }
        }

        // With no previous match and no Recommend row, the first config row and slot 0 are used.
        if (selectbox == null)
        {
            m_iStarMaterialID = addStarRateData.Material[0].ItemNo;
            selectbox = m_arrStarMaterialIconBox[0].transform.Find("Icon").GetComponent<IconBox>();
        }

        int iCanUseNum = 0;
        for (i = 0; i < m_arrStarMaterialIconBox.Length; ++i)
        {
            if (i < index)
            {
                m_arrStarMaterialIconBox[i].SetActive(true);
                if (EquipUpgrade.ShowMaterialIconNum(m_arrStarMaterialIconBox[i], arrGameProps[i], arrNum[i], false))
                {
                    iCanUseNum++;
                }

                string strMaterialName = string.Empty;
                uint uMatID = (uint)addStarRateData.Material[i].ItemNo;
                if (m_ditMaterial.ContainsKey(uMatID))
                {
                    strMaterialName = m_ditMaterial[uMatID];
                }

                m_arrStarMaterialIconBox[i].transform.Find("MaterialName").GetComponent<Text>().text = strMaterialName;
                m_arrStarMaterialIconBox[i].transform.Find("Flag").GetComponent<Text>().text = PropertyToFlag(addStarRateData.Material[i].Property);

                // Slots other than the selected one are reset to plain select clicks, with no
                // highlight, frame or tick. OnSelectMaterial then marks the selected slot.
                Transform iconTrans = m_arrStarMaterialIconBox[i].transform.Find("Icon");
                if (iconTrans != null)
                {
                    int iOwnNum = GamePropsSys.Instance.GetItemNumInPack(arrGameProps[i].ItemConfigID, (int)EnmBagType.BAG_TYPE_PROP);
                    iOwnNum = iOwnNum + GamePropsSys.Instance.GetItemNumInPack(arrGameProps[i].ItemConfigID, (int)EnmBagType.BAG_TYPE_MATERIAL);
                    IconBox box = iconTrans.GetComponent<IconBox>();
                    if (box != selectbox)
                    {
                        box.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
                        box.ClearLayer(EnumIconBoxLayer.CellSelected_Layer);
                        box.transform.parent.FindChild("Kuang").gameObject.SetActive(false);
                        box.transform.parent.FindChild("Gou").gameObject.SetActive(false);
                    }
                }
            }
            else
            {
                m_arrStarMaterialIconBox[i].SetActive(false);
            }
        }
        // The root offset is picked by the number of shown materials. Example: three materials
        // read m_MatIconRootPos[2]. Nothing moves when no material is listed.
        if (index > 0)
        {
            float y = m_MatIconRoot.transform.localPosition.y;
            m_MatIconRoot.transform.localPosition = new Vector3(m_MatIconRootPos[index - 1], y, 0);
        }

        // If selectbox is the box already highlighted, OnSelectMaterial only refreshes the enough
        // flag and the tips.
        OnSelectMaterial(selectbox);
    }

    /// <summary>
    /// Shown when no config row exists for the equipment's current star. It hides every upgrade
    /// control and replaces the description and the max-star tip text.
    /// </summary>
    void NoRecord()
    {
        //焠星界面文字
        m_textStarUpDes.text = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.TEXTID_EQUIP_TIPS_STAR_DES2);

        m_objStarMoney.SetActive(false);
        m_objStarSuccessRate.SetActive(false);
        m_objUpgradeStarBtn.SetActive(false);
        m_textStarNumMain.gameObject.SetActive(false);
        m_textStarNumPreview.gameObject.SetActive(false);
        m_objStarChangeImg.SetActive(false);
        m_objAttrChange.SetActive(false);
        m_objBaoDiRoot.SetActive(false);
        for (int i = 0; i < m_textAttrName.Length; ++i)
        {
            m_textAttrName[i].text = string.Empty;
            m_textAttrBaseValue[i].text = string.Empty;
            m_textAttrStarValue[i].text = string.Empty;
            m_textAttrNewStarValue[i].text = string.Empty;
        }
        for (int i = 0; i < m_arrStarMaterialIconBox.Length; ++i)
        {
            m_arrStarMaterialIconBox[i].SetActive(false);
        }

        m_MaxStarTips.text = ((IGameTextManager)GameKernel.Get(EServiceType.GameTextManager)).GetGameText(ENMGameTextID.TIPS_NO_STAR_ONEKEY);
        m_MaxStarTips.gameObject.SetActive(true);
    }

    /// <summary>
    /// Fills four columns for each base attribute: name, base value, the star bonus on the placed
    /// equipment, and the star bonus on the server's preview. Rows without a preview bonus are then
    /// cleared whole, and row 0 is moved vertically depending on whether row 1 is empty.
    /// </summary>
    public void SetStarPreviewEquip(GameProps equip)
    {
        if (m_kStarMainIconSour == null)
        {
            return;
        }
        GamePropsEquip starEquip = m_kStarMainIconSour.Props as GamePropsEquip;
        if (starEquip == null || starEquip.m_kEquipBaseAttr == null)
        {
            return;
        }
        GamePropsEquip equipProps = equip as GamePropsEquip;

        // GetAttrValue takes i by ref and may move it forward, so one loop pass can step over
        // several base attribute entries.
        for (int i = 0; i < starEquip.m_kEquipBaseAttr.bAttrNum; ++i)
        {
            string strAttrName = string.Empty;
            string strAttrValue = string.Empty;
            bool bGetValue = GamePropsTipsHepler.GetAttrValue(starEquip.m_kEquipBaseAttr.astAttr, starEquip.m_kEquipBaseAttr.bAttrNum, ref i, ref strAttrName, ref strAttrValue);
            if (bGetValue)
            {
                SetTextValue(m_textAttrName, i, strAttrName);
                SetTextValue(m_textAttrBaseValue, i, strAttrValue);
                SetTextValue(m_textAttrStarValue, i, string.Empty);
                SetTextValue(m_textAttrNewStarValue, i, string.Empty);
                // Current and preview bonuses are both matched against the base attribute ID of
                // the same row, so the two columns line up.
                SetStarText(starEquip.m_kCSEquipAddStarAttr, i, starEquip.m_kEquipBaseAttr.astAttr[i].iAttrId, m_textAttrStarValue);
                SetStarText(equipProps.m_kCSEquipAddStarAttr, i, starEquip.m_kEquipBaseAttr.astAttr[i].iAttrId, m_textAttrNewStarValue);
            }
            else
            {
                SetTextValue(m_textAttrName, i, string.Empty);
                SetTextValue(m_textAttrBaseValue, i, string.Empty);
                SetTextValue(m_textAttrStarValue, i, string.Empty);
                SetTextValue(m_textAttrNewStarValue, i, string.Empty);
            }
        }

        // Clears every row whose preview-bonus cell is empty, so only attributes that the upgrade
        // changes stay visible.
        for (int i = 0; i < m_textAttrNewStarValue.Length; ++i)
        {
            if (string.IsNullOrEmpty(m_textAttrNewStarValue[i].text))
            {
                SetTextValue(m_textAttrName, i, string.Empty);
                SetTextValue(m_textAttrBaseValue, i, string.Empty);
                SetTextValue(m_textAttrStarValue, i, string.Empty);
                SetTextValue(m_textAttrNewStarValue, i, string.Empty);
            }
        }

        // The layout step runs only when all four arrays have at least two rows; the chosen y
        // depends on whether row 1 ended up empty.
        if (m_textAttrName.Length > 1 && m_textAttrBaseValue.Length > 1 && m_textAttrStarValue.Length > 1 && m_textAttrNewStarValue.Length > 1)
        {
            if (string.IsNullOrEmpty(m_textAttrName[1].text) && string.IsNullOrEmpty(m_textAttrBaseValue[1].text) &&
                 string.IsNullOrEmpty(m_textAttrStarValue[1].text) && string.IsNullOrEmpty(m_textAttrNewStarValue[1].text))
            {
                m_textAttrName[0].gameObject.transform.localPosition = new Vector3(m_textAttrName[0].gameObject.transform.localPosition.x, -13, 0.0f);
                m_textAttrBaseValue[0].gameObject.transform.localPosition = new Vector3(m_textAttrBaseValue[0].gameObject.transform.localPosition.x, -13, 0.0f);
                m_textAttrStarValue[0].gameObject.transform.localPosition = new Vector3(m_textAttrStarValue[0].gameObject.transform.localPosition.x, -13, 0.0f);
                m_textAttrNewStarValue[0].gameObject.transform.localPosition = new Vector3(m_textAttrNewStarValue[0].gameObject.transform.localPosition.x, -13, 0.0f);
            }
            else
            {
                m_textAttrName[0].gameObject.transform.localPosition = new Vector3(m_textAttrName[0].gameObject.transform.localPosition.x, -1, 0.0f);
                m_textAttrBaseValue[0].gameObject.transform.localPosition = new Vector3(m_textAttrBaseValue[0].gameObject.transform.localPosition.x, -1, 0.0f);
                m_textAttrStarValue[0].gameObject.transform.localPosition = new Vector3(m_textAttrStarValue[0].gameObject.transform.localPosition.x, -1, 0.0f);
                m_textAttrNewStarValue[0].gameObject.transform.localPosition = new Vector3(m_textAttrNewStarValue[0].gameObject.transform.localPosition.x, -1, 0.0f);
            }
        }
    }

    /// <summary>
    /// Writes at the index when it is in range, otherwise at index-1 when that fits, and drops the
    /// value otherwise. Example: with four texts, index 4 writes text 3 and index 5 writes nothing.
    /// </summary>
    void SetTextValue(Text[] textArrContol, int iAttrIndex, string strValue)
    {
        if (iAttrIndex < textArrContol.Length)
        {
            textArrContol[iAttrIndex].text = strValue;
        }
        else if (iAttrIndex - 1 < textArrContol.Length)
        {
            textArrContol[iAttrIndex - 1].text = strValue;
        }
    }

    //ENM_EquipAttr_AddedMinDamage 33, => ENM_EquipAttr_AddedSpellDamage	34, ENM_EquipAttr_AddedTechniqueDamage 35,
    //ENM_EquipAttr_AddedMaxDamage   36, => ENM_EquipAttr_AddedSpellDamage 37, ENM_EquipAttr_AddedTechniqueDamage 38,
    //901 ENM_EquipAttr_AddCritRightValue
    //902 ENM_EquipAttr_AddCritResistValue
    //903 ENM_EquipAttr_AddUCritRightValue
    //904 ENM_EquipAttr_AddUCritResistValue
    void SetStarText(CSEquipAddStarAttr kEquipAddStarAttr, int iAttrIndex, int iCurAtrrId, Text[] textAttrStarValue)
    {
        if (kEquipAddStarAttr != null && kEquipAddStarAttr.bAttrNum > 0)
        {
            for (int j = 0; j < kEquipAddStarAttr.bAttrNum; ++j)
            {
                CSAttrPairInfo infoAttr = kEquipAddStarAttr.astAttr[j];
                if (infoAttr.iAttrId == iCurAtrrId)
                {
                    SetTextValue(textAttrStarValue, iAttrIndex, "+" + infoAttr.iValue);
                }
                else if (infoAttr.iAttrId == 33 && (iCurAtrrId == 34 || iCurAtrrId == 35))
                {
                    SetTextValue(textAttrStarValue, iAttrIndex, "+" + infoAttr.iValue);
                }
                else if (infoAttr.iAttrId == 36 && (iCurAtrrId == 37 || iCurAtrrId == 38))
                {
                    SetTextValue(textAttrStarValue, iAttrIndex, "+" + infoAttr.iValue);
                }
                else if ((infoAttr.iAttrId == 901 || infoAttr.iAttrId == 902) && (iCurAtrrId == 901 || iCurAtrrId == 902))
                {
                    SetTextValue(textAttrStarValue, iAttrIndex, "+" + infoAttr.iValue);
                }
                else if ((infoAttr.iAttrId == 903 || infoAttr.iAttrId == 904) && (iCurAtrrId == 903 || iCurAtrrId == 904))
                {
                    SetTextValue(textAttrStarValue, iAttrIndex, "+" + infoAttr.iValue);
                }
            }
        }
        else
        {
            // Equipment without star attributes leaves an empty bonus cell.
            SetTextValue(textAttrStarValue, iAttrIndex, string.Empty);
        }
    }


    //关闭焠星界面
    public void OnClickStarClose()
    {
        // Passes null with the default sound flag; the call is ignored while StartStar is waiting.
        SetStarMainEquip(null);
    }

    /// <summary>
    /// The star number is a 1-based index into EquipStarInfo.ms_StarChinse. Example: star 3 reads
    /// element 2, while 0, negative values and values above the array length fall back to the
    /// default name.
    /// </summary>
    string GetStarName(int iCurStar)
    {
        string starName = "無焠鍊";
        if (iCurStar > 0 && iCurStar <= EquipStarInfo.ms_StarChinse.Length)
        {
            starName = EquipStarInfo.ms_StarChinse[iCurStar - 1];
        }
        return starName;
    }
    /// <summary>
    /// Replays the start effect, sets the busy flag, plays the start sound and greys the button.
    /// After 1.2 seconds it sends the upgrade request for the placed equipment. AfterUpgradeStar or
    /// AfterStarEffectPlay un-greys the button again.
    /// </summary>
    IEnumerator StartStar(uint uMaterialNo)
    {
        //开启特效

        if (m_objStarStartEffect.activeSelf)
        {
            // Switching off first restarts an effect that is already showing.
            m_objStarStartEffect.SetActive(false);
            m_objStarStartEffect.SetActive(true);
        }
        else
        {
            m_objStarStartEffect.SetActive(true);
        }
        m_bIsPlayStarEff = true;
        Framework.Singleton<AudioManager>.Instance.PlayEvent((int)EventID.UI_STRENGTH_START);
        UI_Utl.SetButtonGrey(m_objUpgradeStarBtn, true, PublicResource.data.CommonGreyMaterial);

        yield return new WaitForSeconds(1.2f);

        // The source is read after the delay; m_bIsPlayStarEff has blocked any change of equipment
        // in the meantime.
        ulong ullGID = m_kStarMainIconSour.Props.PropsID;
        ItemPos mainPos = new ItemPos();
        mainPos.iBag = (int)m_kStarMainIconSour.BagType;
        mainPos.iSlot = m_kStarMainIconSour.SlotIndex;
        // The BaoDi material ID is sent only while the BaoDi tick is on and 0 otherwise; the busy
        // flag is cleared as soon as the request goes out.
        Framework.Singleton<EquipmentSys>.Instance.ReqUpgradeStar(mainPos, ullGID, uMaterialNo, m_objBaoDiSelGou.activeInHierarchy == false ? 0 : m_iBaoDiMatID);
        m_bIsPlayStarEff = false;
    }
    public void OnClickUpgradeStar()
    {
        // Materials whose use level is above the hero's level are refused before any money or
        // material check.
        if (m_LastSelectMaterial != null && m_LastSelectMaterial.Props != null && m_LastSelectMaterial.Props.PropsUseLevel > ActorUtility.GetHeroLevel())
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_STAR_MATERIAL_FORLOW_CONDITION, true);
            return;
        }

        // m_bHasStarMaterial comes from the last SetEnoughFlag. With BaoDi on, both the star
        // material and the BaoDi material must be owned, and a missing BaoDi material opens its
        // acquire window instead of the money check.
        if (m_bHasStarMaterial)
        {
            if (m_objBaoDiSelGou.activeInHierarchy == true)
            {
                if (m_bHasBaoDiMat == true)
                {
                    Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(m_eMoneyType, m_iMoneyCount, CheckBinding);
                }
                else
                {
                    Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel((int)m_iBaoDiMatID);
                }
            }
            else
            {
                // CheckBinding is passed as the callback, so the bind prompt and the upgrade
                // follow the money check.
                Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(m_eMoneyType, m_iMoneyCount, CheckBinding);
            }
        }
        else
        {
            // Without enough star material, the acquire window for the selected material is shown
            // and no request is sent.
            if (m_LastSelectMaterial != null)
            {
                Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel((int)m_LastSelectMaterial.Props.ItemConfigID);
            }
        }
    }

    //当装备未绑定的时候需要进行绑定提示
    bool NeedShowBindTips()
    {
        if (m_kStarMainIconBox == null)
        {
            return false;
        }
        //当装备已经绑定了 也不需要提示吧
        GamePropsEquip equip = m_kStarMainIconSour.Props as GamePropsEquip;
        if (equip == null)
        {
            return false;
        }
        if (equip.BindStatus != (int)EBindStatus.NOT_BIND)
        {
            return false;
        }
        if (m_LastSelectMaterial == null)
        {
            return false;
        }
        GameProps material = m_LastSelectMaterial.Props;
        if (material == null)
        {
            return false;
        }
        //查询材料是否道具中有绑定道具
        if (GamePropsSys.Instance.GetItemNumInPack(material.ItemConfigID, (int)EnmBagType.BAG_TYPE_PROP) > 0)
        {
            return true;
        }

        if (m_iBaoDiMatID != 0)
        {
            if (m_objBaoDiSelGou.activeInHierarchy == true)
            {
                if (GamePropsSys.Instance.GetItemNumInPack(m_iBaoDiMatID, (int)EnmBagType.BAG_TYPE_PROP) > 0)
                {
                    return true;
                }
            }
        }

        return false;
    }
    /// <summary>
    /// When the bind prompt is needed, the upgrade starts only from the OK callback. If the text
    /// manager is missing, the method returns without upgrading.
    /// </summary>
    void CheckBinding()
    {
        if (NeedShowBindTips())
        {
            IGameTextManager gtm = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (gtm == null)
            {
                return;
            }
            string content = gtm.GetGameText(ENMGameTextID.TEXTID_BIND_TIP);
            GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK_CANCEL, content, false, DoUpgrade_p);
        }
        else
        {
            DoUpgrade();
        }
    }
    /// <summary>
    /// Adapts DoUpgrade to the object-taking callback signature of the message box.
    /// </summary>
    void DoUpgrade_p(object o)
    {
        DoUpgrade();
    }

    /// <summary>
    /// The coroutine is started through GameKernel and receives the material ID chosen at this
    /// moment.
    /// </summary>
    void DoUpgrade()
    {
        if (m_kStarMainIconSour != null && m_kStarMainIconSour.Props != null)
        {
            GameKernel.StartMonoCoroutine(StartStar((uint)m_iStarMaterialID));
        }
        else
        {
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請先放入裝備", true);
        }
    }
    /// <summary>
    /// Rebuilds the selection around the given slot icon. A repeated click on the highlighted box
    /// only refreshes the flags. Otherwise the old box is un-highlighted, the new one is
    /// highlighted and set to show tips, the material ID is updated, and cost, rate, names, the
    /// enough flag and the tips are recomputed in that order.
    /// </summary>
    public void OnSelectMaterial(IconBox box)
    {
        if (box == m_LastSelectMaterial)
        {
            SetEnoughFlag((uint)m_iStarMaterialID);
            SetMaterialSuccessTips(box);
            return;
        }
        if (m_LastSelectMaterial != null)
        {
            m_LastSelectMaterial.transform.parent.FindChild("Kuang").gameObject.SetActive(false);
            m_LastSelectMaterial.transform.parent.FindChild("Gou").gameObject.SetActive(false);
            m_LastSelectMaterial.m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
            m_LastSelectMaterial.ClearLayer(EnumIconBoxLayer.CellSelected_Layer);
        }
       
        box.transform.parent.FindChild("Kuang").gameObject.SetActive(true);
        box.transform.parent.FindChild("Gou").gameObject.SetActive(true);
        box.m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
        // The ID must be set before ShowMoneyAndRation, which looks up the success rate by it.
        m_iStarMaterialID = (int)box.Props.ItemConfigID;

        GamePropsEquip starEquip = m_kStarMainIconSour.Props as GamePropsEquip;
        int iRidingType = starEquip.IsRideEquip == true ? 2 : 1;
        int star = 0;
        if (starEquip.m_kCSEquipAddStarAttr != null)
        {
            star = (int)starEquip.m_kCSEquipAddStarAttr.bCurrStar;
        }
        else
        {
            star = 0;
        }

        ShowMoneyAndRation(star, iRidingType);

        string name = string.Empty;
        string materialName = string.Empty;
        uint itemId = box.Props.ItemConfigID;
        if (m_ditMaterial.ContainsKey(itemId))
        {
            materialName = m_ditMaterial[itemId];
            // The selected slot's name is coloured lime; the previously selected slot is
            // recoloured below with its own name.
            name = "<color=lime>" + materialName + "</color>";
        }
        box.transform.parent.Find("MaterialName").GetComponent<Text>().text = name;
        if (m_LastSelectMaterial != null)
        {
            itemId = m_LastSelectMaterial.Props.ItemConfigID;
            if (m_ditMaterial.ContainsKey(itemId))
            {
                name = "<color=#9EC1D7>" + m_ditMaterial[itemId] + "</color>";
            }
            m_LastSelectMaterial.transform.parent.Find("MaterialName").GetComponent<Text>().text = name;
        }

        // Recorded only after the old box has been restyled, because the block above still needs
        // the previous reference.
        m_LastSelectMaterial = box;

        SetEnoughFlag((uint)m_iStarMaterialID);
        SetMaterialSuccessTips(box);
    }

    /// <summary>
    /// Clears the BaoDi ID and flag first. They are filled again only for unprotected equipment
    /// that has star attributes and whose config row for the selected material allows BaoDi
    /// (CanUseBaoDi not 0 and property not NoDrop). The protect tip is then rewritten from that
    /// row's property.
    /// </summary>
    void SetMaterialSuccessTips(IconBox material)
    {
        AddStarMaterial kMaterial = null;
        bool bShowBaoDi = false;
        m_iBaoDiMatID = 0;
        m_bHasBaoDiMat = false;
        if (m_kStarMainIconSour != null && !HasProtectFlag(m_kStarMainIconSour.SlotIndex, m_kStarMainIconSour.BagType))
        {
            GamePropsEquip stargle = m_kStarMainIconSour.Props as GamePropsEquip;
            if (stargle != null && stargle.m_kCSEquipAddStarAttr != null)
            {
                int iRidingType = stargle.IsRideEquip == true ? 2 : 1;
                EquipAddStarRateConf addStarRateData = ((IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys)).GetEquipAddStarData(stargle.m_kCSEquipAddStarAttr.bCurrStar, iRidingType);
                if (addStarRateData != null)
                {
                    for (int i = 0; i < addStarRateData.Material.Length; i++)
                    {
                        AddStarMaterial kMat = addStarRateData.Material[i];
                        if (kMat.ItemNo == m_iStarMaterialID)
                        {
                            kMaterial = kMat;
                            break;
                        }
                    }
                    // The protect tip is hidden before being rewritten, so a material with no tip
                    // text leaves it hidden.
                    m_ProtectTips.SetActive(false);
                    if (kMaterial != null)
                    {
                        if (kMaterial.Property == (int)ENMEquipAddStarProperty.ENM_EquipAddStarProperty_NoDrop || kMaterial.CanUseBaoDi == 0)
                        {
                            bShowBaoDi = false;
                        }
                        else
                        {
                            bShowBaoDi = true;
                        }
                    }
                }
            }
        }
        else
        {
            bShowBaoDi = false;
        }
        m_objBaoDiRoot.SetActive(bShowBaoDi);
        if (bShowBaoDi == true)
        {
            if (kMaterial != null)
            {
                GameProps props = GamePropsSys.Instance.BuildGameProps((uint)kMaterial.BaoDiMatID);
                // The BaoDi icon shows the required count, and the return value records whether
                // enough is owned; OnClickUpgradeStar reads it through m_bHasBaoDiMat.
                m_bHasBaoDiMat = EquipUpgrade.ShowMaterialIconNum(m_objBaoDiMat, props, (uint)kMaterial.BaoDiMatNum, false);
                m_iBaoDiMatID = (uint)kMaterial.BaoDiMatID;
            }
        }

        // For protected equipment kMaterial stays null, so the protect tip set by SetStarMainEquip
        // is left untouched.
        if (kMaterial != null)
        {
            string materialName = string.Empty;
            uint itemId = material.Props.ItemConfigID;
            if (m_ditMaterial.ContainsKey(itemId))
            {
                materialName = m_ditMaterial[itemId];
            }
            string strTips = PropertyToFormatTips(kMaterial.Property, materialName);
            if (!string.IsNullOrEmpty(strTips))
            {
                Text txt = m_ProtectTips.GetComponent<Text>();
                txt.text = strTips;
                m_ProtectTips.SetActive(true);
                if (m_objStarLostEffect.activeInHierarchy == true)
                {
                    m_objStarLostEffect.SetActive(false);
                    m_objStarLostEffect.SetActive(true);
                }
                else
                {
                    m_objStarLostEffect.SetActive(true);
                }
            }
        }
    }

    //判断是否已经装备了材料，若装备了 可以焠器的。
    void SetEnoughFlag(uint uMaterialNo)
    {
        // Counts the material in both the prop and the material bag and compares the total with
        // the config row's ItemCount. Example: needing 3 while owning 2 in props and 1 in
        // materials sets the flag true. A material not found within the slot-bounded rows leaves
        // it false.
        if (m_kStarMainIconSour == null)
        {
            return;
        }
        int iOwnNum = GamePropsSys.Instance.GetItemNumInPack(uMaterialNo, (int)EnmBagType.BAG_TYPE_PROP);
        iOwnNum = iOwnNum + GamePropsSys.Instance.GetItemNumInPack(uMaterialNo, (int)EnmBagType.BAG_TYPE_MATERIAL);

        GamePropsEquip starEquip = m_kStarMainIconSour.Props as GamePropsEquip;
        int iRidingType = starEquip.IsRideEquip == true ? 2 : 1;
        int star = 0;
        if (starEquip.m_kCSEquipAddStarAttr != null)
        {
            star = (int)starEquip.m_kCSEquipAddStarAttr.bCurrStar;
        }
        else
        {
            star = 0;
        }
        EquipAddStarRateConf addStarRateData = ((IEquipmentSys)GameKernel.Get(EServiceType.EquipmentSys)).GetEquipAddStarData(star, iRidingType);
        m_bHasStarMaterial = false;
        if (addStarRateData != null)
        {
            for (int i = 0; i < addStarRateData.Material.Length && i < m_arrStarMaterialIconBox.Length; ++i)
            {
                AddStarMaterial material = addStarRateData.Material[i];
                if (material.ItemNo == uMaterialNo)
                {
                    if (material.ItemCount <= iOwnNum)
                    {
                        m_bHasStarMaterial = true;
                    }
                    else
                    {
                        m_bHasStarMaterial = false;
                    }
                    break;
                }
            }
        }
    }

    //发包成功后收到结果处理
    public void AfterUpgradeStar(int iResult, sbyte bSuccess, int iBagType, int iSlot)
    {
        // iResult 0 means the request was processed; bSuccess above 0 marks a successful upgrade
        // and otherwise a failed one. Each branch shows its own effect and hides the other.
        if (iResult == 0)
        {
            if (bSuccess > 0)
            {
                if (m_objStarSucEffect.activeSelf)
                {
                    m_objStarSucEffect.SetActive(false);
                    m_objStarSucEffect.SetActive(true);
                }
                else
                {
                    m_objStarSucEffect.SetActive(true);
                }
                if (m_objStarFailEffect.activeSelf)
                {
                    m_objStarFailEffect.SetActive(false);
                }
                Framework.Singleton<AudioManager>.Instance.PlayEvent((int)EventID.UI_STRENGTH_SUCCESS);

                if (m_kStarMainIconSour != null)
                {
                    GamePropsEquip kStarEquip = m_kStarMainIconSour.Props as GamePropsEquip;
                    if (kStarEquip.m_kCSEquipAddStarAttr != null)
                    {
                        // Passes the star currently stored on the source equipment's props
                        // together with its ride flag.
                        Framework.Singleton<ImportantPopSystem>.Instance.OnEquipStarUp(kStarEquip.m_kCSEquipAddStarAttr.bCurrStar, kStarEquip.IsRideEquip);
                    }
                }
            }
            else
            {
                if (m_objStarFailEffect.activeSelf)
                {
                    m_objStarFailEffect.SetActive(false);
                    m_objStarFailEffect.SetActive(true);
                }
                else
                {
                    m_objStarFailEffect.SetActive(true);
                }
                if (m_objStarSucEffect.activeSelf)
                {
                    m_objStarSucEffect.SetActive(false);
                }
                Framework.Singleton<AudioManager>.Instance.PlayEvent((int)EventID.UI_STRENGTH_FAIL);
            }
            // The button stays grey for half a second after a processed result so the effect can
            // start before another click.
            GameKernel.StartMonoCoroutine(AfterStarEffectPlay());

        }
        else
        {
            // A non-zero result is used directly as a game text ID for the message box, and the
            // button is un-greyed at once.
            Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)iResult, true);
            UI_Utl.SetButtonGrey(m_objUpgradeStarBtn, false, PublicResource.data.CommonGreyMaterial);
        }
    }

    /// <summary>
    /// Un-greys the upgrade button after a short delay following a processed result.
    /// </summary>
    IEnumerator AfterStarEffectPlay()
    {
        yield return new WaitForSeconds(0.5f);
        UI_Utl.SetButtonGrey(m_objUpgradeStarBtn, false, PublicResource.data.CommonGreyMaterial);
    }
    /// <summary>
    /// Toggles the BaoDi tick, shows or hides the BaoDi material icon, moves the selector, and then
    /// recomputes the tips, because PropertyToFormatTips and StartStar read the tick's state.
    /// Ignored while StartStar is waiting.
    /// </summary>
    public void ClickUseBaoDi()
    {
        if (m_bIsPlayStarEff) return;
        m_objBaoDiSelGou.SetActive(!m_objBaoDiSelGou.activeInHierarchy);
        if (m_objBaoDiSelGou.activeInHierarchy == true)
        {
            m_objBaoDiMat.SetActive(true);
            m_objBaoDiSelRoot.transform.localPosition = new Vector3(m_objBaoDiSelRoot.transform.localPosition.x, 40);
        }
        else
        {
            m_objBaoDiMat.SetActive(false);
            m_objBaoDiSelRoot.transform.localPosition = new Vector3(m_objBaoDiSelRoot.transform.localPosition.x, 10);
        }
        SetMaterialSuccessTips(m_LastSelectMaterial);
    }
	
	/// <summary>
	/// 更新焠星界面左下焠星时限显示
	/// </summary>
	void UpdateLeftTime(bool hasRecord)
	{
		// Shows the used count against the maximum from GamePropsSys. The text is visible only
		// when a source is placed and a config row was found, but it is written in every case,
		// with 0 as the used count when no equipment is placed.
		int starUseTime = 0;
		int maxTimes = GamePropsSys.Instance.m_EquipMaxOpTimes.iMaxStarTimes;
		if (m_kStarMainIconSour != null && m_kStarMainIconSour.Props != null)
        {
			GamePropsEquip starEquip = m_kStarMainIconSour.Props as GamePropsEquip;
			if(starEquip != null)
			{
				starUseTime = starEquip.StarUseTime;
			}
			LeftTimeText.gameObject.SetActive(hasRecord);
        }
        else
        {
			LeftTimeText.gameObject.SetActive(false);
		}
		
		LeftTimeText.text = GameTextManager.Instance.GetGameText(ENMGameTextID.TEXTID_EQUIP_STAR_TIME, new string[]{starUseTime.ToString(),maxTimes.ToString()}); 
	}
}
