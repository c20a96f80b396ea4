/*
 * Displays one result row of a player search, with an add-friend action. A caller sets uiRoleID
 * and kSearchItemInfo, then calls UpdateSearchItem. That method fills name, level, portrait and
 * country through SetItemBaseUI, and sets the add button's state and label depending on whether
 * the player is already a friend. Adding a blacklisted player shows a message box and sends no
 * request. Otherwise the request goes to FriendSys, flagged as coming from a search rather than a
 * recommendation.
 */
using net;
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class FriendSearchItem : MonoBehaviour
    {
        public Sprite[] m_CountrySprites;
        public Image m_imgCountry;
        public Image m_imgHead;
        public GameObject m_goLevel;
        public Text m_texLevel;
        public Text m_texName;
        public Button m_btnAdd;
        public Text m_texBtn;

        public UInt64 uiRoleID;

        public CSSearchFriendInfo kSearchItemInfo;

        FriendSys friendSys = null;

        void Awake()
        {
            friendSys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);
        }

        /// <summary>
        /// 更新一个搜索项的数据
        /// </summary>
        public void UpdateSearchItem()
        {
            if (null != friendSys)
            {
                SetItemBaseUI(StringUtility.UTF8BytesToString(ref kSearchItemInfo.szName), kSearchItemInfo.iLevel, kSearchItemInfo.iCharacterType, kSearchItemInfo.bCountryID);

                if (m_btnAdd != null)
                {
                    if (!friendSys.m_DicFriendListInfo.ContainsKey(uiRoleID))
                    {
                        m_btnAdd.interactable = true;
                        m_texBtn.text = "添加";
                    }
                    else
                    {
                        m_btnAdd.interactable = false;
                        m_texBtn.text = "已添加";
                    }
                }
            }
        }

        /// <summary>
        /// 设置View层
        /// </summary>
        public void SetItemBaseUI(string _name, short _level, int iCharaType, byte _countryID)
        {
            m_texName.text = _name;
            if (m_goLevel != null)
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
            if (m_imgHead != null)
            {
                Sprite sprPortrait = ActorUtility.GetPortrait(iCharaType);
                if (sprPortrait != null)
                {
                    m_imgHead.gameObject.SetActive(true);
                    m_imgHead.sprite = sprPortrait;
                }
                else
                {
                    m_imgHead.gameObject.SetActive(false);
                }
            }
            if (m_imgCountry != null)
            {
                if (_countryID != 0)
                {
                    m_imgCountry.gameObject.SetActive(true);
                    int iIndex = _countryID - 1;
                    // An out-of-range country id leaves the previous flag sprite in place.
                    if (iIndex >= 0 && iIndex < m_CountrySprites.Length)
                    {
                        m_imgCountry.sprite = m_CountrySprites[iIndex];
                    }
                }
                else
                {
                    m_imgCountry.gameObject.SetActive(false);
                }
            }
        }

        //点击头像
        public void OnClickHeadIcon()
        {
            ActorManager goActorManager = GameKernel.Get<ActorManager>(EServiceType.ActorManager);
            if (0 != uiRoleID && goActorManager != null)
            {
                goActorManager.OnClickHeadUI(EnumHeadUIInteractionType.FriendHeadUI, uiRoleID);
            }
        }

        //申请添加好友
        public void OnClickAddFriend()
        {
            if (null != friendSys)
            {
                // A blacklisted player has to be removed from the blacklist first, so only the
                // notice is shown and no request is sent.
                if (friendSys.m_DicBlackListInfo.ContainsKey(uiRoleID))
                {
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "該玩家已被拉黑，請移除後再添加！", true, null);
                }
                else
                {
                    byte[] szName = kSearchItemInfo.szName;
                    friendSys.OnReqAddFriend(uiRoleID, szName);
                    // Marks the request source as a search and clears the recommend flag, the
                    // reverse of what the recommend row does.
                    friendSys.m_bSearchAdd = true;
                    friendSys.m_bRecommendAdd = false;
                }
            }
        }

        void OnDestroy()
        {
            if (null != m_CountrySprites)
            {
                for (int i = 0; i < m_CountrySprites.Length; i++)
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
            m_btnAdd = null;
            m_texBtn = null;
        }
    }
}
