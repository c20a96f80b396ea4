/*
 * Renders one row of the friends list. UpdateFriendItem sends the kFriendInfo record through
 * SetItemBaseUI for name, level, portrait and country, then toggles an optional offline mask, the
 * m_goAiXin marker and the m_goJieyi marker. m_goAiXin is shown only when the local hero is
 * married and the spouse role id equals uiRoleID. When it is shown, m_goJieyi is hidden without
 * querying JieYiSystem. SetItemBaseUI is public and takes plain values, so it can fill the base
 * row from data other than kFriendInfo.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using net;
using CyteTia;
using CyteTia.Framework;

namespace CyteTia
{
public class ContactsFriendItem : MonoBehaviour
{
    public ulong uiRoleID;
    public net.CSOneFriendInfo kFriendInfo;

    public Sprite[] m_CountrySprites;
    public Image m_imgCountry = null;
    public Image m_imgHead = null;
    public GameObject m_goLevel = null;
    public Text m_texLevel = null;
    public Text m_texName = null;
    public GameObject m_goAiXin = null;
    public GameObject m_goJieyi = null;

    public void UpdateFriendItem()
    {
        SetItemBaseUI(StringUtility.UTF8BytesToString(ref kFriendInfo.szName),
            kFriendInfo.iLevel, kFriendInfo.iCharacterType, kFriendInfo.bCountryID);

        // The mask is optional. It is found by the child name "offline" and shown when bOnlineFlag
        // is 0.
        Transform offline_mask = gameObject.transform.FindChild("offline");

        if(null != offline_mask)
        {
            bool bOffLine = kFriendInfo.bOnlineFlag == 0 ? true : false;
            offline_mask.gameObject.SetActive(bOffLine);
        }

        //更新爱心状态
        var hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
        // If no hero is available, m_goAiXin keeps its previous active state and bIsLove stays
        // false.
        bool bIsLove = false;
        if (null != hero)
        {
            byte isMarry = hero.Attribute.GetByteAttribute((int)enAttrType.eATT_IS_MARRY);

            if (0 != isMarry)
            {
                //婚姻状态: 0 非单, 1 心心相印, 2 山盟海誓
                ulong idol = hero.Attribute.GetUlongAttribute((int)enAttrType.eATT_SPOUSE_ROLEID);
                // A zero spouse id never matches, so a row whose uiRoleID is 0 never shows the
                // marker.
                if (0 != idol && idol == uiRoleID)
                {
                    m_goAiXin.SetActive(true);
                    bIsLove = true;
                }
                else
                {
                    m_goAiXin.SetActive(false);
                }
            }
            else
            {
                m_goAiXin.SetActive(false);
            }
        }

        if(null != m_goJieyi)
        {
            if(bIsLove)
            {
                m_goJieyi.SetActive(false);
                // Returning here skips only the JieYiSystem lookup, since nothing else follows in
                // the method.
                return;
            }

            // Queried with the record's ullRoleID, not the uiRoleID field that the spouse
            // comparison uses.
            bool bjieyi = Singleton<JieYiSystem>.Instance.MemHasJieyi(kFriendInfo.ullRoleID);
            m_goJieyi.SetActive(bjieyi);
        }
    }

    public void SetItemBaseUI(string _name, short _level, int iCharaType, byte _countryID)
    {
        m_texName.text = _name;
        if (null != m_goLevel)
        {
            if (_level != 0)
            {
                m_goLevel.SetActive(true);
                m_texLevel.text = _level.ToString();
            }
            else
            {
                m_goLevel.SetActive(false);
            }
        }
        if (null != m_imgHead)
        {
            Sprite portrait = ActorUtility.GetPortrait(iCharaType);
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
            if (_countryID != 0)
            {
                m_imgCountry.gameObject.SetActive(true);
                // Country ids are 1-based, so country 1 maps to sprite 0. An out-of-range id keeps
                // the image visible with its old sprite, and 0 hides it.
                int index = _countryID - 1;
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

    public void OnClickHeadIcon()
    {
        ActorManager actorMgr = GameKernel.Get<ActorManager>(EServiceType.ActorManager);
        // Head clicks are ignored while uiRoleID is 0 or the actor manager is missing.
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
        m_goAiXin = null;
    }
}
}
