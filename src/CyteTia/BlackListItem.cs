/*
 * Displays one blacklisted player's row: UpdateBlackItem fills the name, level, portrait and
 * country flag from kBlackItemInfo. The click handlers either open the player's head menu or ask
 * for confirmation before asking FriendSys to remove uiRoleID from the blacklist. The caller sets
 * both public data fields before calling UpdateBlackItem.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
public class  BlackListItem : MonoBehaviour
{
    /// <summary>
    /// Role id used by both click handlers. It is passed through the confirmation box to
    /// SureDelBlacklist, and a value of 0 makes head clicks do nothing.
    /// </summary>
    public ulong uiRoleID;
    public net.CSOneBlackPlayerInfo kBlackItemInfo;

    public Sprite[] m_CountrySprites;
    public Image m_imgCountry = null;
    public Image m_imgHead = null;
    public GameObject m_goLevel = null;
    public Text m_texLevel = null;
    public Text m_texName = null;

    private FriendSys friendSys;
    void Awake()
    {
        // Cached once here. If the lookup returned null, SureDelBlacklist later does nothing.
        friendSys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);
    }
    public void UpdateBlackItem()
    {
        m_texName.text = CyteTia.StringUtility.UTF8BytesToString(ref kBlackItemInfo.szRoleName);
        if (null != m_goLevel)
        {
            if (kBlackItemInfo.iLevel != 0)
            {
                m_goLevel.SetActive(true);
                m_texLevel.text = kBlackItemInfo.iLevel.ToString();
            }
            else
            {
                m_goLevel.SetActive(false);
            }
        }

        if (null != m_imgHead)
        {
            Sprite portrait = ActorUtility.GetPortrait(kBlackItemInfo.iCharacterType);
            if (null != portrait)
            {
                m_imgHead.gameObject.SetActive(true);
                m_imgHead.sprite = portrait;
            }
            else
            {
                m_imgHead.gameObject.SetActive(false);
            }
        }

        if (null != m_imgCountry)
        {
            // Country ids are 1-based: id 3 selects m_CountrySprites[2] and 0 hides the flag. An
            // id past the array end leaves the flag visible with whatever sprite it already had.
            if (kBlackItemInfo.bCountryID != 0)
            {
                m_imgCountry.gameObject.SetActive(true);
                int index = kBlackItemInfo.bCountryID - 1;
                if (index >= 0 && index < m_CountrySprites.Length)
                {
                    m_imgCountry.sprite = m_CountrySprites[index];
                }
            }
            else
            {
                m_imgCountry.gameObject.SetActive(false);
            }
        }
    }

    public void OnClickDelBlack()
    {
        string nickName = StringUtility.UTF8BytesToString(ref kBlackItemInfo.szRoleName);
        string strMsg = string.Empty;
        if(!string.IsNullOrEmpty(nickName))
        {
            strMsg = "確定將" + nickName + "移出黑名單?";
        }
        else
        {
            strMsg = "確定移出黑名單?";
        }
        // The box hands uiRoleID back as the callback argument, so removal only runs when the
        // player confirms.
        Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, strMsg, 
            true, SureDelBlacklist, uiRoleID, null);
    }

    public void SureDelBlacklist(object para)
    {
        if (null != friendSys)
        {
            // The argument must be a boxed ulong, as OnClickDelBlack passes it; any other type
            // throws on this unboxing cast.
            friendSys.OnReqDelBlackList((ulong)para);
        }
    }

    public void OnClickHeadIcon()
    {
        ActorManager actorMgr = GameKernel.Get<ActorManager>(EServiceType.ActorManager);
        if (uiRoleID != 0 && null != actorMgr)
        {
            actorMgr.OnClickHeadUI(EnumHeadUIInteractionType.FriendHeadUI, uiRoleID);
        }
    }

    void OnDestroy()
    {
        if(m_CountrySprites != null)
        {
            for(int i = 0; i < m_CountrySprites.Length; ++i)
            {
                m_CountrySprites[i] = null;
            }
            m_CountrySprites = null;
        }
        m_imgCountry = null;
        m_imgHead = null;
        m_goLevel = null;
        m_texLevel = null;
        m_texName = null;
    }
}
}
