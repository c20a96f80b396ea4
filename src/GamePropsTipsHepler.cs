/*
 * Static helpers that turn props data into tooltip text and colors. GetTipsColor maps a color enum
 * to a Unity Color, and GetEquipName maps an equipment slot to its display name. GetAttrValue
 * formats one entry of an attribute array as a name and value string. It routes the paired ids
 * 34/35 and 37/38 through GetAttrPairValue so each pair prints as one range. All other ids go
 * through FormatAttrValue, which shows a fixed set of ids as percentages. The caller owns the
 * index i and advances it; these functions only read it.
 */
using UnityEngine;
using UnityEngine.UI;

using net;

/// <summary>
/// 属性提取辅助工具
/// </summary>
class GamePropsTipsHepler
{
    public GamePropsTipsHepler() { }

    /// <summary>
    /// Custom colors are 0–255 channels divided by 255; for example, blue's red channel is 53/255,
    /// about 0.208. Any unlisted value falls back to white.
    /// </summary>
    public static Color GetTipsColor( CyteTia.EnmPropsColorType colorType )
    {
        switch( colorType )
        {
            case CyteTia.EnmPropsColorType.COLOR_WHITE:
                return Color.white;

            case CyteTia.EnmPropsColorType.COLOR_BLUE:
                return new Color(53 / 255.0f, 180 / 255.0f, 255 / 255.0f );

            case CyteTia.EnmPropsColorType.COLOR_YELLOW:
                return Color.yellow;

            case CyteTia.EnmPropsColorType.COLOR_GREEN:
                return Color.green;

            case CyteTia.EnmPropsColorType.COLOR_PURPLE:
                return new Color(175 / 255.0f, 47 / 255.0f, 255 / 255.0f );

            case CyteTia.EnmPropsColorType.COLOR_ORANGE:
                return new Color(255 / 255.0f, 165 / 255.0f, 0 / 255.0f );
        }
        return Color.white;
    }

    /// <summary>
    /// Both ring slots share one name; slots not listed return an empty string.
    /// </summary>
    public static string GetEquipName( EnmEquipBagSlot slot )
    {
        string name = string.Empty;
        switch( slot )
        {
            case EnmEquipBagSlot.NECKLACE_GRID:
                name = "項鍊";
                break;

            case EnmEquipBagSlot.WEAPON_GRID:
                name = "武器";
                break;

            case EnmEquipBagSlot.SUBWEAPON_GRID:
                name = "副手";
                break;

            case EnmEquipBagSlot.RING_GRID_1:
                name = "戒指";
                break;

            case EnmEquipBagSlot.RING_GRID_2:
                name = "戒指";
                break;

            case EnmEquipBagSlot.HELMET_GRID:
                name = "頭盔";
                break;

            case EnmEquipBagSlot.ARMOR_GRID:
                name = "衣服";
                break;

            case EnmEquipBagSlot.PANTS_GRID:
                name = "褲子";
                break;

            case EnmEquipBagSlot.GLOVES_GRID:
                name = "手套";
                break;

            case EnmEquipBagSlot.SHOE_GRID:
                name = "鞋子";
                break;

            case EnmEquipBagSlot.FASHION_GRID:
                name = "時裝";
                break;

            case EnmEquipBagSlot.JADE_GRID:
                name = "玉佩";
                break;

            case EnmEquipBagSlot.BLOODWOVEN_GRID:
                name = "血紋";
                break;
        }
        return name;
    }

    /// <summary>
    /// Looks ahead of position i for the partner id, staying within both iAttrCount and the array
    /// length. The value is always id1's value, a dash, then id2's value, whichever comes first.
    /// With id2 = 200 at i and id1 = 100 later, it yields "100-200". The name comes from the entry
    /// at i. Returns false and leaves both strings unchanged if i is out of range, the entry at i
    /// is neither id, or no partner follows.
    /// </summary>
    public static bool GetAttrPairValue(
        CSAttrPairInfo[] astAttr,
        int iAttrCount,
        int id1, int id2,
        ref int i,
        ref string strAttrName, ref string strAttrValue )
    {
        if( astAttr == null || iAttrCount <=i || astAttr.Length <= i )
            return false;
        if( astAttr[i].iAttrId == id1 )
        {
            for( int j = i + 1; j < iAttrCount && j < astAttr.Length; j++ )
            {
                if( astAttr[j].iAttrId == id2 )
                {
                    strAttrName = CyteTia.ActorUtility.GetAttrNameByAttrID( 
                                                astAttr[i].iAttrId, false, false ) + ":";
                    strAttrValue = astAttr[i].iValue.ToString() + "-" +
                                    astAttr[j].iValue.ToString();
                    return true;
                }
            }
        }
        else if( astAttr[i].iAttrId == id2 )
        {
            for( int j = i + 1; j < iAttrCount && j < astAttr.Length; j++ )
            {
                if( astAttr[j].iAttrId == id1 )
                {
                    strAttrName = CyteTia.ActorUtility.GetAttrNameByAttrID( 
                                                astAttr[i].iAttrId, false, false ) + ":";
                    strAttrValue = astAttr[j].iValue.ToString() + "-" +
                                    astAttr[i].iValue.ToString();
                    return true;
                }
            }
        }
        return false;
    }

    /// <summary>
    /// For the listed ids the value is divided by 100 and given a percent sign, so 1250 becomes
    /// "12.5%". Every other id is printed as the plain integer.
    /// </summary>
    public static string FormatAttrValue( int iAttrId, int iAttrValue )
    {
        string strAttrValue;
        if( 49 == iAttrId ||
            51 == iAttrId || 52 == iAttrId || 53 == iAttrId ||
            107 == iAttrId || 108 == iAttrId ||
            81 == iAttrId || 82 == iAttrId || 191 == iAttrId || 83 == iAttrId || 
            84 == iAttrId || 85 == iAttrId || 86 == iAttrId || 87 == iAttrId || 88 == iAttrId ||
            63 == iAttrId || 64 == iAttrId || 65 == iAttrId || 66 == iAttrId || 67 == iAttrId || 68 == iAttrId ||
            119 == iAttrId || 120 == iAttrId || 
            125 == iAttrId || 147 == iAttrId || 149 == iAttrId ||
            50 == iAttrId )
        {
            float fPercent = (float)iAttrValue / 100;
            strAttrValue = string.Format( "{0}%", fPercent );
        }
        else
        {
            strAttrValue = iAttrValue.ToString();
        }
        return strAttrValue;
    }

    /// <summary>
    /// When isFromClient is set, the id at i is converted to the server id in place, which changes
    /// the caller's array; converting the same entry again applies the mapping again. Ids 34/35 and
    /// 37/38 are formatted as a pair. Any other id yields "name:" plus the formatted value. Returns
    /// false only for a null array, an out-of-range i, or a pair without its partner.
    /// </summary>
    public static bool GetAttrValue( CSAttrPairInfo[] astAttr,
                int iAttrCount,
                ref int i,
                ref string strAttrName, ref string strAttrValue,
                bool isFromClient = false )
    {
        if( astAttr == null || iAttrCount <=i || astAttr.Length <= i )
            return false;
        if (isFromClient)
        {
            astAttr[i].iAttrId = CyteTia.Framework.Singleton<CyteTia.GamePropsSys>.Instance.GetServerAttrIDFromConfAttrID((pelnelix.EnmResActorAttrType)astAttr[i].iAttrId);
        }
        if( astAttr[i].iAttrId == 34 || astAttr[i].iAttrId == 35 )
        {
            return GetAttrPairValue( astAttr, iAttrCount, 34, 35,
                                    ref i, ref strAttrName, ref strAttrValue );
        }
        else if( astAttr[i].iAttrId == 37 || astAttr[i].iAttrId == 38 )
        {
            return GetAttrPairValue( astAttr, iAttrCount, 37, 38,
                                    ref i, ref strAttrName, ref strAttrValue );
        }
        else
        {
            strAttrName = CyteTia.ActorUtility.GetAttrNameByAttrID( 
                                        astAttr[i].iAttrId, false, false ) + ":";
            strAttrValue = FormatAttrValue( astAttr[i].iAttrId, astAttr[i].iValue );

            return true;
        }
    }
};
