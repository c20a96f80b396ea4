/*
 * Drives one row of a shop list, either a goods row to buy or a row for sale, chosen by m_type.
 * UpdateInfo fills the row's texts from a GoodsItemInfo and loads its icon asynchronously. While
 * the row is enabled it listens to the shop service so a buy row can show the new remaining count.
 * A toggle change is forwarded to the delegates registered for the row's mode, with the row's
 * current sibling index, and buy rows also recolor their texts to mark selection.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

public class GoodsItem : MonoBehaviour 
{
    public enum ItemType
    {
        BUY,
        SALE
    };
    public class GoodsItemInfo:System.IComparable
    {
        public int ItemId = 0;
        public string Respath = String.Empty;
        public string Name = /* Name */ "百鍊精鐵";
        public int LeftNum = 40;
        public uint Level = 0;
        public int Price = 9999;
		public float FPiceRange = 0.0f; //浮动价格
        public string GoodsInfo = /* GoodsInfo */ "精鐵百鍊而成，這材料正式為神兵而存在";
        public string subCategory = "";
        public int sortId = 1;

        /// <summary>
        /// Orders entries by ascending sortId; for example, 3 against 5 returns -2, so the entry
        /// with 3 sorts first.
        /// </summary>
        public int CompareTo(object obj)
        {
            GoodsItemInfo other = (GoodsItemInfo)obj;
            if (other == null)
                return 0;
            return this.sortId - other.sortId;
        }
    }
    public delegate void OnClickGoodsDelagate(bool isOn, int siblingIndex, GoodsItemInfo info);
    public ItemType m_type;

    public Image m_GoodsImg;
    
    public Text m_GoodsName;
    
    public Text m_GoodsLeftNum;

    public Text m_GoodsPrice;

    public string m_StrGoodsInfo;

    public GoodsItemInfo m_GoodsItemInfo;

    private int m_SiblingIndex = 0;

    private OnClickGoodsDelagate OnClickGoods;

    private OnClickGoodsDelagate OnClickSaleGoods;

	public Text[] m_TextLst; // m_TextLst[0]为商品名 m_TextLst[1]为价格.
    private Color[] m_textNormalColor;

    /// <summary>
    /// Subscribes to the buy or sale event that matches m_type; OnDisable removes the same one, so
    /// m_type has to stay the same while the row is enabled.
    /// </summary>
    void OnEnable()
    {
        IShopCenterSys shopSys = (IShopCenterSys)GameKernel.Get(EServiceType.ShopCenterSys);
        if (shopSys != null)
        {
            if (m_type == ItemType.BUY)
            {
                shopSys.eventOnBuySucceed += _UpdateBuyLeftNum;
            }
            else if (m_type == ItemType.SALE)
            {
                shopSys.eventOnSaleSucceed += _UpdateSaleLeftNum;
            }
        }
    }

    void OnDisable()
    {
        IShopCenterSys shopSys = (IShopCenterSys)GameKernel.Get(EServiceType.ShopCenterSys);
        if (shopSys != null)
        {
            if (m_type == ItemType.BUY)
            {
                shopSys.eventOnBuySucceed -= _UpdateBuyLeftNum;
            }
            else if (m_type == ItemType.SALE)
            {
                shopSys.eventOnSaleSucceed -= _UpdateSaleLeftNum;
            }
        }
    }


	void Start () {
        // Captures the text colors set up in the editor so that deselecting a buy row can restore
        // them.
        m_SiblingIndex = this.transform.GetSiblingIndex();

        if ( null != m_TextLst && m_TextLst.Length>0)
        {
            m_textNormalColor = new Color[m_TextLst.Length];
            for (int i = 0; i < m_TextLst.Length; ++i )
            {
                m_textNormalColor[i] = m_TextLst[i].color;
            }
        }
	}

    public void OnToggleValueChanged(bool isOn)
    {
        // Read again on every toggle because rows may have been reordered since Start.
        m_SiblingIndex = this.transform.GetSiblingIndex();

        if (m_type == ItemType.BUY)
        {
            if (null != OnClickGoods)
            {
                OnClickGoods(isOn, m_SiblingIndex, m_GoodsItemInfo);
            }
            if ( null!=m_TextLst)
            {
                for (int i = 0; i < m_TextLst.Length; ++i)
                {
                    if (isOn)
                    {
                        // A selected buy row shows all its texts in white; deselecting restores
                        // the colors captured in Start.
                        m_TextLst[i].color = Color.white;
                    }
                    else
                    {
                        m_TextLst[i].color = m_textNormalColor[i];
                    }
                }
            }
        }
        else if (m_type == ItemType.SALE)
        {
            if (null != OnClickSaleGoods)
            {
                OnClickSaleGoods(isOn, m_SiblingIndex, m_GoodsItemInfo);
            }
        }
    }

    public void RegisterDelagate(OnClickGoodsDelagate para)
    {
        if (para == null)
        {
            return;
        }
        // Removing before adding keeps one delegate from being subscribed twice.
        if (null == OnClickGoods)
        {
            OnClickGoods = para;
        }
        else
        {
            OnClickGoods -= para;
            OnClickGoods += para;
        }

    }

    public void UnregisterDelegate(OnClickGoodsDelagate para)
    {
        if (para == null || null == OnClickGoods)
        {
            return;
        }

        OnClickGoods -= para;
    }

    public void RegisterSaleDelagate(OnClickGoodsDelagate para)
    {
        if (para == null)
        {
            return;
        }
        if (null == OnClickSaleGoods)
        {
            OnClickSaleGoods = para;
        }
        else
        {
            OnClickSaleGoods -= para;
            OnClickSaleGoods += para;
        }

    }

    public void UnregisterSaleDelegate(OnClickGoodsDelagate para)
    {
        if (para == null || null == OnClickSaleGoods)
        {
            return;
        }

        OnClickSaleGoods -= para;
    }

    public void UpdateInfo(GoodsItemInfo info)
    {
        m_GoodsItemInfo = info;
        if (null != m_GoodsItemInfo)
        {
            ISpriteManager spriteManager = (ISpriteManager)GameKernel.Get(EServiceType.SpriteManager);
            if (spriteManager != null)
            {
                // The icon arrives later through the callback, while the texts below are updated
                // right away.
                spriteManager.LoadSpriteAsync(info.Respath, _OnSpriteResourceLoaded, null); 
            }
		   
            UpdateSelf();
        }
    }

    public void UpdateInfo(net.ClientConsignmentItemInfo item)
    {
        if (null == item)
        {
            return;
        }

        // Builds the props from the consignment item only to read its display name; the price
        // shown is the unit price.
        GameProps gameProps = ((IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys)).BuildGameProps(item.stCSItemInfo);

        m_GoodsPrice.text = item.iUnitPrice.ToString();
        m_GoodsName.text = gameProps.PropsName;
    }

    public void UpdateSelf()
    {
        if (null != m_GoodsItemInfo)
        {
            if (null != m_GoodsName)
            {
                m_GoodsName.text = m_GoodsItemInfo.Name;
            }
            if (null != m_GoodsLeftNum)
            {
                m_GoodsLeftNum.text = m_GoodsItemInfo.LeftNum.ToString();
            }
            if (null != m_GoodsPrice)
            {
                // The price is always formatted as bound silver.
                m_GoodsPrice.text = TextUtility.GetPriceStr(net.EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER, m_GoodsItemInfo.Price, true);
            }
            if (null != m_StrGoodsInfo)
            {
                m_StrGoodsInfo = m_GoodsItemInfo.GoodsInfo;
            }
        }
    }

    void _OnSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
    {
        if(null == sprite)
        {
            CyteTia.Debug.Error("Load Sprite " + sprite + " Error : " + error);
            return;
        }

        m_GoodsImg.sprite = sprite;
    }

    private void _UpdateBuyLeftNum(int itemId, int leftNum)
    {
        // Every buy row receives each purchase event, so only the row whose ItemId matches updates
        // its count.
        if (null != m_GoodsItemInfo && m_GoodsItemInfo.ItemId == itemId)
        {
            m_GoodsItemInfo.LeftNum = leftNum;
            m_GoodsLeftNum.text = leftNum.ToString();
        }
    }

    private void _UpdateSaleLeftNum(int itemId, int b)
    {

    }
}
