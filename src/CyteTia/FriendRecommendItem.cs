/*
 * Displays one entry in the recommended-friends list and sends a friend request from it. A caller
 * sets uiRoleID and kRecommendInfo, then calls UpdateRecommendItem. That method fills name, level,
 * portrait and country through SetItemBaseUI. It also enables the add button only for players who
 * are not already friends, and shows why the player was recommended. OnClickAddFriend sends the
 * request and records in FriendSys that it came from a recommendation rather than a search.
 */
using net;
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class FriendRecommendItem : MonoBehaviour
    {
        public Sprite[] m_CountrySprites;
        public Image m_imgCountry;
        public Image m_imgHead;
        public GameObject m_goLevel;
        public Text m_texLevel;
        public Text m_texName;
        public Text m_texReason;
        public Button m_btnAdd;

        /// <summary>
        /// Key used for the already-friend check and for the add request. The value 0 disables the
        /// head click.
        /// </summary>
        public UInt64 uiRoleID;

        public ReCommendFriendNode kRecommendInfo;

        FriendSys friendSys = null;

        void Awake()
        {
            friendSys = GameKernel.Get<FriendSys>(EServiceType.FriendSys);
        }

        /// <summary>
        /// 更新一个推荐项
        /// </summary>
        public void UpdateRecommendItem()
        {
            if (null != friendSys)
            {
                SetItemBaseUI(StringUtility.UTF8BytesToString(ref kRecommendInfo.szName), kRecommendInfo.iLevel, kRecommendInfo.iCharacterType, kRecommendInfo.bCountryID);
                if (m_btnAdd != null)
                {
                    if (!friendSys.m_DicFriendListInfo.ContainsKey(uiRoleID))
                    {
                        m_btnAdd.interactable = true;
                    }
                    else
                    {
                        m_btnAdd.interactable = false;
                    }
                }
                if (m_texReason != null)
                {
                    IFamilySys goFamilySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
                    UInt64 ulMyFamilyID = 0;
                    // The own family id stays 0 without a family, so two players who both have no
                    // family never match as "同一家族".
                    if (goFamilySys != null && goFamilySys.IfHasFamily())
                    {
                        ulMyFamilyID = goFamilySys.familyGID;
                    }
                    // A current scene id of 0 likewise never counts as the same map.
                    uint uiMyMapID = (uint)GameKernel.Get<ISceneMgr>(EServiceType.SceneMgr).GetCurrentSceneID();
                    if (ulMyFamilyID != 0 && ulMyFamilyID == kRecommendInfo.ullFamilyGID)
                    {
                        m_texReason.text = "同一家族";
                    }
                    else if (uiMyMapID != 0 && uiMyMapID == kRecommendInfo.iMapstaticID)
                    {
                        m_texReason.text = "同一地圖";
                    }
                    else
                    {
                        m_texReason.text = string.Empty;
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
                    // Country ids start at 1. For example, id 3 selects m_CountrySprites[2]. An id
                    // beyond the array shows the flag but keeps whatever sprite it already had.
                    int iIndex = _countryID - 1;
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
            if (uiRoleID != 0 && goActorManager != null)
            {
                goActorManager.OnClickHeadUI(EnumHeadUIInteractionType.FriendHeadUI, uiRoleID);
            }
        }

        //申请添加好友
        public void OnClickAddFriend()
        {
            if (null != friendSys)
            {
                byte[] szName = kRecommendInfo.szName;
                friendSys.OnReqAddFriend(uiRoleID, szName);
                friendSys.m_bRecommendAdd = true;
                friendSys.m_bSearchAdd = false;
            }
        }

        void OnDestroy()
        {
            // Each slot is set to null before the array reference is dropped.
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
            m_texReason = null;
            m_btnAdd = null;
        }
    }
}
