/*
 * UI row holders for an equipment tooltip. AttrItem keeps a name/value text pair under one layout
 * root. EquipBaseAttrItem wraps an AttrItem and adds an increment label. HoleItem draws one gem
 * socket. Every setter null-checks its target first, so a row with unassigned Inspector slots
 * skips those parts. HoleItem.InitWith is the entry point for a socket: it clears the texts,
 * resolves the stone detail for the hole, then either requests the unknown icon or hands off to
 * InitStoneAttr. Sprites arrive later through OnSpriteResourceLoaded, so the image may change
 * after InitWith returns.
 */
using UnityEngine;
using UnityEngine.UI;

using net;
using pelnelix;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// A plain serializable class, not a MonoBehaviour, so its fields are filled in the Inspector of
/// the component that declares it. Unity never calls its OnDestroy; only the owning code does.
/// </summary>
[System.Serializable]
public class AttrItem
{
    [Header("当前项根结点")]
    public LayoutElement AttrRoot;

    [Header("属性名称")]
    public Text AttrName;

    [Header("属性值")]
    public Text AttrValue;

    public AttrItem(){}

    /// <summary>
    /// Toggles ignoreLayout together with the active state, so the row leaves layout while hidden
    /// and rejoins when shown. Does nothing if AttrRoot is unassigned.
    /// </summary>
    public void Show( bool bShow )
    {
        if (AttrRoot != null)
        {
            if (!bShow)
            {
                AttrRoot.ignoreLayout = true;
                AttrRoot.gameObject.SetActive(false);
            }
            else
            {
                AttrRoot.ignoreLayout = false;
                AttrRoot.gameObject.SetActive(true);
            }
        }
    }

    public void SetAttrName(string value)
    {
        if (AttrName != null)
        {
            AttrName.text = value;
        }
    }

    public void SetAttrValue(string value)
    {
        if (AttrValue != null)
        {
            AttrValue.text = value;
        }
    }

    /// <summary>
    /// Applies the same color to name and value, updating each label on its own, so a missing label
    /// does not block the other.
    /// </summary>
    public void SetColor(Color c)
    {
        if (AttrName != null)
        {
            AttrName.color = c;
        }

        if (AttrValue != null)
        {
            AttrValue.color = c;
        }
    }

    /// <summary>
    /// Only nulls the references. The UI objects themselves are not destroyed, and any setter
    /// called afterwards becomes a no-op.
    /// </summary>
    public void OnDestroy()
    {
        AttrRoot = null;
        AttrName = null;
        AttrValue = null;
    }
};

/// <summary>
/// Base attribute row with an extra label for an increment value; name, value and visibility all
/// delegate to the nested AttrItem.
/// </summary>
[System.Serializable]
public class EquipBaseAttrItem
{
    [Header("基础属性")]
    public AttrItem BaseAttr;
    
    [Header("基础属性增量值")]
    public Text BaseAttr_UpValue;

    public EquipBaseAttrItem(){}

    public void SetAttrName(string value)
    {
        if (BaseAttr != null)
        {
            BaseAttr.SetAttrName(value);
        }
    }

    public void SetAttrValue(string value)
    {
        if (BaseAttr != null)
        {
            BaseAttr.SetAttrValue(value);
        }
    }

    /// <summary>
    /// The increment label is written directly here, and Show does not touch it; Show only toggles
    /// the nested AttrItem root.
    /// </summary>
    public void SetUpValue(string value)
    {
        if (BaseAttr_UpValue != null)
        {
            BaseAttr_UpValue.text = value;
        }
    }

    public void Show( bool bShow )
    {
        if (BaseAttr != null)
        {
            BaseAttr.Show(bShow);
        }
    }

    /// <summary>
    /// Releases the nested row's references before dropping the row itself, then clears the
    /// increment label reference.
    /// </summary>
    public void OnDestroy()
    {
        if (BaseAttr != null)
        {
            BaseAttr.OnDestroy();
            BaseAttr = null;
        }
        BaseAttr_UpValue = null;
    }
};

/// <summary>
/// One equipment gem socket: stone icon box and sprite, socket name, attribute name and attribute
/// value.
/// </summary>
[System.Serializable]
public class HoleItem
{
    [Header("当前项根结点")]
    public LayoutElement ItemRoot;

    [Header("镶嵌的宝石图标")]
    public Image HoleStoneImage;

    [Header("装备孔名称")]
    public Text HoleName;

    [Header("装备孔属性")]
    public Text HoleAttr;

    [Header("装备孔属性值")]
    public Text HoleValue;

    [Header("装备宝石iconbox")]
    public IconBox StoneIconBox;

    public HoleItem() { }

    /// <summary>
    /// Passes a fixed display mask to the icon box; no-op when no icon box is assigned.
    /// </summary>
    public void SetStoneIconBox(CyteTia.GameProps props)
    {
        if (StoneIconBox != null)
        {
            StoneIconBox.SetProps( props, 16963 );
        }
    }

    public void SetStoneImage(Sprite kSprite)
    {
        if (HoleStoneImage != null)
        {
            HoleStoneImage.sprite = kSprite;
        }
    }

    /// <summary>
    /// Joins up to two value lines. ("A", "B") gives "A\nB", ("A", null) gives "A\n", and (null,
    /// "B") gives "B". Two empty inputs give the not-inlaid placeholder. Only HoleValue is written.
    /// </summary>
    public void SetHoleValue(string strValue1, string strValue2)
    {
        if (HoleValue == null)
        {
            return;
        }

        string strValue = string.Empty;
        if(string.IsNullOrEmpty(strValue1) && string.IsNullOrEmpty(strValue2))
        {
            strValue = "未鑲嵌";
        }

        if(!string.IsNullOrEmpty(strValue1))
        {
            strValue = strValue + strValue1 +"\n";
        }

        if(!string.IsNullOrEmpty(strValue2))
        {
            strValue +=strValue2;
        }

        HoleValue.text = strValue.ToString( );

    }

    /// <summary>
    /// Three-label variant used by InitWith and InitStoneAttr. Only HoleValue is null-checked, yet
    /// HoleName and HoleAttr are written too, so all three must be assigned. The value gets a
    /// leading plus, so "120" is shown as "+120".
    /// </summary>
    public void SetHoleValue(string strName, string strAttr, string strValue)
    {
        if (HoleValue == null)
        {
            return;
        }

        // The value text is cleared on this path.
        if (string.IsNullOrEmpty(strName))
        {
            HoleName.text = "未鑲嵌";
            HoleAttr.text = "未鑲嵌";
            HoleValue.text = string.Empty;
        }
        else
        {
            HoleName.text = strName;
            HoleAttr.text = strAttr;
            HoleValue.text = "+" + strValue;
        }
    }

    /// <summary>
    /// Resets the socket to the empty state first. It then rejects a null array, or an index at or
    /// above 4 or past the array's end, leaving the socket empty. For a valid index the stone
    /// detail is looked up together with the stone count.
    /// </summary>
    public void InitWith(net.CSEquipStoneDetail[] holeAttrs, byte holeIndex, int stoneNum)
    {
        SetHoleValue(string.Empty, string.Empty, string.Empty);
        if (holeAttrs == null ||
            holeIndex < 0 || holeIndex >= 4 || holeIndex >= holeAttrs.Length)
        {
            SetHoleValue(string.Empty, string.Empty, string.Empty);
            return;
        }
        net.CSEquipStoneDetail kHoleAttr = (net.CSEquipStoneDetail)CyteTia.EquipInlaidUI.GetStoneDetailByHole(ref holeAttrs, (int)holeIndex, stoneNum);
        // A missing stone, or a stone with zero attributes, counts as an empty socket: the texts
        // keep the placeholder and the generic unknown icon is loaded asynchronously.
        if (kHoleAttr == null || (kHoleAttr != null && kHoleAttr.bAttrNum == 0))
        {
            SetHoleValue(string.Empty, string.Empty, string.Empty);

            CyteTia.ISpriteManager spriteMgr =
                (CyteTia.ISpriteManager)CyteTia.Framework.GameKernel.Get(EServiceType.SpriteManager);
            if (spriteMgr != null)
            {
                spriteMgr.LoadSpriteAsync("UI_icon_unknown", OnSpriteResourceLoaded);
            }
        }
        else
        {
            InitStoneAttr(kHoleAttr);
        }
    }

    /// <summary>
    /// Builds the stone's props from its item number, sets the icon box and requests the stone
    /// sprite by its atlas key. It then shows the stone name, the name of its first attribute and
    /// that attribute's value. Does nothing if the props service, the detail or the built props is
    /// missing. Reads astAttr[0] directly, so the detail needs at least one attribute entry;
    /// InitWith only calls it when bAttrNum is nonzero.
    /// </summary>
    public void InitStoneAttr(net.CSEquipStoneDetail attr)
    {
        CyteTia.IGamePropsSys kGamePropsSys =
            CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as CyteTia.IGamePropsSys;
        if (kGamePropsSys != null && attr != null)
        {
            CyteTia.GameProps kStoneProp = kGamePropsSys.BuildGameProps(attr.dwItemNo);
            if (kStoneProp != null)
            {
                
                SetStoneIconBox(kStoneProp);

                CyteTia.ISpriteManager spriteMgr =
                    (CyteTia.ISpriteManager)CyteTia.Framework.GameKernel.Get(EServiceType.SpriteManager);
                if (spriteMgr != null)
                {
                    spriteMgr.LoadSpriteAsync(kStoneProp.PropsImgAtlasKey, OnSpriteResourceLoaded);
                }

                // The loop is bounded by both bAttrNum and this two-slot array, so at most two
                // attributes are formatted; null entries and zero values leave their slot empty.
                string[] aryStoneAttrDesc = new string[]{string.Empty, string.Empty};
                for( int c = 0; c < attr.bAttrNum && c < aryStoneAttrDesc.Length; c++ )
                {
                    if (attr.astAttr[c] != null && attr.astAttr[c].llValue != 0)
                        aryStoneAttrDesc[c] = ActorUtility.GetAttrNameByAttrID( 
                                attr.astAttr[c].iAttrId, false, false ) + " \n+" + attr.astAttr[c].llValue;
                }

                SetHoleValue(kStoneProp.PropsName, CyteTia.ActorUtility.GetAttrNameByAttrID( attr.astAttr[ 0 ].iAttrId, false, false ) , attr.astAttr[0].llValue.ToString() );
            }
        }
    }

    /// <summary>
    /// Callback for both async sprite requests above. A null sprite logs the path and error and
    /// leaves the current image unchanged.
    /// </summary>
    void OnSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
    {
        if (sprite == null)
        {
            CyteTia.Debug.Error("加载" + resourcePath + "资源失败!! error=" + error);
            return;
        }

        SetStoneImage(sprite);
    }

    /// <summary>
    /// Same visibility rule as AttrItem.Show, applied to the socket root.
    /// </summary>
    public void Show(bool bShow)
    {
        if (ItemRoot != null)
        {
            if (!bShow)
            {
                ItemRoot.ignoreLayout = true;
                ItemRoot.gameObject.SetActive(false);
            }
            else
            {
                ItemRoot.ignoreLayout = false;
                ItemRoot.gameObject.SetActive(true);
            }
        }
    }

    /// <summary>
    /// Nulls the references only. A sprite callback that arrives later finds HoleStoneImage null
    /// and skips the assignment.
    /// </summary>
    public void OnDestroy()
    {
        ItemRoot = null;
        HoleStoneImage = null;
        HoleName = null;
        HoleAttr = null;
        HoleValue = null;
        StoneIconBox = null;
    }
};
