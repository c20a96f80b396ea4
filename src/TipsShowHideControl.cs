/*
 * Switches a tips panel between a goods layout, an equipment layout and a warehouse button group
 * by turning objects and buttons on and off. Show picks the layout from the item type: goods get
 * their info roots and the stone fuse button, and equipment gets its roots, a wear label and sound
 * chosen by bag type, and a dismantle button gated by color. ShowWarehouseBtn and HideBtn change
 * only the extra-info groups and warehouse objects, leaving the base info roots as the last Show
 * set them.
 */
using UnityEngine;

[System.Serializable]
public class TipsShowHideControl
{
    //物品信息根结点
    [Header("物品信息根结点")]
    public GameObject goodsInfoRootObj;

    //物品额外信息根结点
    [Header("物品额外信息根结点")]
    public GameObject goodsExtraInfoGroupRootObj;

    //装备基本信息根结点
    [Header("装备基本信息根结点")]
    public GameObject equipInfoRootObj;

    //装备额外信息根结点
    [Header("装备额外信息根结点")]
    public GameObject equipExtraInfoGroupRootObj;    
    //仓库按钮
    [Header("仓库菜单")]
    public GameObject warehouseGroup;

    [Header("仓库取出按钮")]
    public GameObject m_kWarehouseOutBtn;
    [Header("仓库存入按钮")]
    public GameObject m_kWarehouseInBtn;
    [Header("装备使用按钮")]
    public UnityEngine.UI.Text m_kEquipUseBtn;
    [Header("装备分解按钮")]
    public UnityEngine.UI.Button m_kEquipDismantleBtn;    
    [Header("宝石融合按钮")]
    public UnityEngine.UI.Button m_kStoneFuseBtn;
  
    //隐藏全部按钮
    public void HideBtn()
    {
        // The base info roots and the fuse, wear and dismantle buttons are left as they were.
        if (goodsExtraInfoGroupRootObj != null)
        {
            goodsExtraInfoGroupRootObj.gameObject.SetActive(false);
        }

        if (equipExtraInfoGroupRootObj != null)
        {
            equipExtraInfoGroupRootObj.gameObject.SetActive(false);
        }

        if (warehouseGroup != null)
        {
            warehouseGroup.gameObject.SetActive(false);
        }
    }

    //只显示仓库按钮
    public void ShowWarehouseBtn(CyteTia.EnmuTipsType enmTipType)
    {
        if (warehouseGroup != null)
        {
            warehouseGroup.gameObject.SetActive(true);
        }


        if (equipExtraInfoGroupRootObj != null)
        {
            equipExtraInfoGroupRootObj.gameObject.SetActive(false);
        }

        if (goodsExtraInfoGroupRootObj != null)
        {
            goodsExtraInfoGroupRootObj.gameObject.SetActive(false);
        }
                

        // Only IconTips_Warehouse_In shows the store-in button; every other tip type shows the
        // take-out button.
        if (enmTipType == CyteTia.EnmuTipsType.IconTips_Warehouse_In)
        {
            m_kWarehouseInBtn.SetActive(true);
            m_kWarehouseOutBtn.SetActive(false);
        }
        else
        {
            m_kWarehouseInBtn.SetActive(false);
            m_kWarehouseOutBtn.SetActive(true);
        }
    }

    //根据传入参数判断需要显示的信息根结点
    public void Show(CyteTia.GameProps kProps, net.EnmBagType enmBagType)
    {
        // A null item returns before any object is touched, so the panel keeps its previous state.
        if (kProps == null)
        {
            return;
        }
        
        // Hidden on every non-null call, so warehouse buttons shown by ShowWarehouseBtn go away
        // here.
        if (warehouseGroup != null)
        {
            warehouseGroup.gameObject.SetActive(false);
        }

        // Only ITEM_TYPE_GOODS takes this branch; any other item type is laid out as equipment.
        if (kProps.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
        {            
            //不是装备
            if (goodsInfoRootObj != null)
            {
                goodsInfoRootObj.gameObject.SetActive(true);
            }

            if (goodsExtraInfoGroupRootObj != null)
            {
                goodsExtraInfoGroupRootObj.gameObject.SetActive(true);
            }

            if (equipInfoRootObj != null)
            {
                equipInfoRootObj.gameObject.SetActive(false);
            }

            if (equipExtraInfoGroupRootObj != null)
            {
                equipExtraInfoGroupRootObj.gameObject.SetActive(false);
            }


            //处理融合按钮显示
            if (m_kStoneFuseBtn != null)
            {
                // The fuse button is hidden both when the props system singleton is null and when
                // the item is not a stone.
                if (CyteTia.Framework.Singleton<CyteTia.GamePropsSys>.Instance != null
                    && CyteTia.Framework.Singleton<CyteTia.GamePropsSys>.Instance.IsStone(kProps) == true)
                {
                    m_kStoneFuseBtn.gameObject.SetActive(true);
                }
                else
                {
                    m_kStoneFuseBtn.gameObject.SetActive(false);
                }
            }
        }
        else
        {
            //是装备
            if (goodsInfoRootObj != null)
            {
                goodsInfoRootObj.gameObject.SetActive(false);
            }

            if (goodsExtraInfoGroupRootObj != null)
            {
                goodsExtraInfoGroupRootObj.gameObject.SetActive(false);
            }

            if (equipInfoRootObj != null)
            {
                equipInfoRootObj.gameObject.SetActive(true);
            }

            if (equipExtraInfoGroupRootObj != null)
            {
                equipExtraInfoGroupRootObj.gameObject.SetActive(true);
            }

			//根据穿上或脱下装备来区分音效和按钮文字
			{
				//装备穿脱按钮
				if (m_kEquipUseBtn != null)
				{
					// The sound component is looked up on the label's parent object; if it is
					// missing, only the label text changes.
					UnityEngine.Transform kPar = m_kEquipUseBtn.gameObject.transform.parent;
					if (kPar != null && kPar.gameObject != null)
					{
						ylmPlaySound playSoudScript = kPar.gameObject.GetComponent<ylmPlaySound>();
						if (playSoudScript != null)
						{
							// The same bag type test picks the sound here and the label below:
							// BAG_TYPE_PROP pairs SoundId_EquipGetOut_29 with the put-on text, and
							// any other bag pairs SoundId_EquipPutIn_28 with the take-off text.
							if (enmBagType == net.EnmBagType.BAG_TYPE_PROP)
							{
                                playSoudScript.SoundId = ylmPlaySound.EnmSoundId.SoundId_EquipGetOut_29;
							}
							else
							{
								playSoudScript.SoundId = ylmPlaySound.EnmSoundId.SoundId_EquipPutIn_28;
							}
						}
					}
                    
					if (enmBagType == net.EnmBagType.BAG_TYPE_PROP)
					{
						m_kEquipUseBtn.text = "穿 上";
					}
					else
					{
						m_kEquipUseBtn.text = "脫 下";
					}
				}

                if (m_kEquipDismantleBtn != null)
                {
                    // Dismantling is offered only from the prop bag and only for Color 5 or above.
                    // Color 4 there hides the button, Color 5 shows it, and any color in another
                    // bag hides it.
                    if (enmBagType == net.EnmBagType.BAG_TYPE_PROP)
                    {
                        if (kProps.Color >= 5)
                        {
                            m_kEquipDismantleBtn.gameObject.SetActive(true);
                        }
                        else
                        {
                            m_kEquipDismantleBtn.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        m_kEquipDismantleBtn.gameObject.SetActive(false);
                    }
                }
			}
        }
    }

    public void OnDestroy()
    {
        // Only clears the references and does not destroy the scene objects; later null-checked
        // steps then skip them.
        goodsInfoRootObj = null;
        goodsExtraInfoGroupRootObj = null;

        equipInfoRootObj = null;
        warehouseGroup = null;
        m_kWarehouseOutBtn = null;
        m_kWarehouseInBtn = null;

        equipExtraInfoGroupRootObj = null;
        m_kEquipUseBtn = null;
        m_kEquipDismantleBtn = null;
        m_kStoneFuseBtn = null;
    }
}
