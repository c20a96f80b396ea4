/*
 * Fills one row of the friend ranking list from FriendSys data and handles that row's gift buttons
 * and selection mark. Once the owning panel has set roleId, InitSnsItemInfo looks the friend up in
 * m_DicRelaFriendInfo and caches the node in kSnsInfo. It then sets the server and rank badges,
 * avatar, texts, fight-power digits, gift buttons, game-center flags and QQ VIP badges.
 * InitTWSnsItemInfo is a lighter path keyed by ldOpenId that fills only the avatar and name and
 * hides both gift buttons. UpdateSendGiftBtnState and UpdateGetGiftBtnState reread the cached
 * kSnsInfo rather than the dictionary, so they need an earlier successful InitSnsItemInfo. Fight
 * power is drawn as one image per digit, and the images are recycled between a visible grid and a
 * hidden pool transform.
 */
using UnityEngine;
using UnityEngine.UI;
using Apollo;
using CyteTia;
namespace CyteTia
{
    public class SnsFriendItem : MonoBehaviour
    {
        public GameObject m_objSameSvr;
        public GameObject m_obj1st;      
        public GameObject m_obj2nd;
        public GameObject m_obj3rd;
        public YLImageUrl m_ImgHead;
        public Text m_TexPlayerName;
        public Text m_TexLevel;
        public Text m_TexRoleName;
        public GameObject m_objSendGift;
        public GameObject m_objGetGift;
        public Toggle m_togSnsItem;
        public GameObject m_objCheck;
        public GameObject m_objWxGCFlag;
        public GameObject m_objWxGCFlag_grey;   //微信游戏同乐别人的标志(灰色)
        public GameObject m_objQQGCFlag;  //Q游游戏同乐 
        public GameObject m_objQQVip;
        public GameObject m_objQQSVip;  //超级会员

        /// <summary>
        /// Resolved once in Awake; the init and click methods check it for null first, so a missing
        /// service leaves the row unfilled and the gift clicks inert.
        /// </summary>
        private FriendSys friendSys;
        /// <summary>
        /// Key into FriendSys.m_DicRelaFriendInfo; it must be set before InitSnsItemInfo and is
        /// also the id sent with single-friend gift requests.
        /// </summary>
        public ulong roleId;
        /// <summary>
        /// Key into FriendSys.m_DicSnSFriendInfo, read only by InitTWSnsItemInfo.
        /// </summary>
        public string ldOpenId;  //港台//海外同玩

        /// <summary>
        /// Written by the TryGetValue in InitSnsItemInfo (null after a failed lookup) and read
        /// again by the gift-button refresh methods.
        /// </summary>
        public net.CSSnsRelaFriendNode kSnsInfo;
        public iMSDKAdapter.IMSDKRelationInfo kRelInfo;  //港台/

        //~Begin 战斗力显示
        public Sprite[] m_NumberSprites;   
        /// <summary>
        /// Template that GetNumImageFromPool clones when the pool has no spare digit object.
        /// </summary>
        public GameObject m_objNumberT;
        /// <summary>
        /// Visible parent of the digit images; SetFightPower empties it into m_fightnumPool before
        /// each redraw.
        /// </summary>
        public Transform m_fightnumGrid;
        /// <summary>
        /// Hidden store of spare digit objects, reused before any new clone is made.
        /// </summary>
        public Transform m_fightnumPool;
        //~End 战斗力显示

        private int m_QQVIPFlag;

        void Awake()
        {
            friendSys = Framework.GameKernel.Get<FriendSys>(EServiceType.FriendSys);
        }

        /// <summary>
        /// iRank is the 1-based list position: 1, 2 or 3 turns on the matching medal object, and
        /// any other value turns all three off. Nothing happens when FriendSys is missing or roleId
        /// is not in m_DicRelaFriendInfo.
        /// </summary>
        public void InitSnsItemInfo(int iRank)
        {
            if (friendSys != null)
            {
                if (friendSys.m_DicRelaFriendInfo.TryGetValue(roleId, out kSnsInfo))
                {
                    int ithisSvrID = EnterGameData.m_ZoneId;
                    // The same-server badge shows when the friend's world id equals the zone id of
                    // the current login.
                    if (kSnsInfo.iWorldID == ithisSvrID)
                    {
                        m_objSameSvr.SetActive(true);
                    }
                    else
                    {
                        m_objSameSvr.SetActive(false);
                    }
                    switch (iRank)
                    {
                        case 1: m_obj1st.SetActive(true); break;
                        case 2: m_obj2nd.SetActive(true); break;
                        case 3: m_obj3rd.SetActive(true); break;
                        default:
                            m_obj1st.SetActive(false);
                            m_obj2nd.SetActive(false);
                            m_obj3rd.SetActive(false);
                            break;
                    }
                    // szPicUrl is a byte buffer decoded as UTF-8; an empty result keeps whatever
                    // avatar the image already shows.
                    string iconURl = StringUtility.UTF8BytesToString(ref kSnsInfo.szPicUrl);
                    if (!string.IsNullOrEmpty(iconURl))
                    {
                        m_ImgHead.SetImageURL(iconURl);
                    }
                    m_TexPlayerName.text = StringUtility.UTF8BytesToString(ref kSnsInfo.szNickName);
                    m_TexRoleName.text = StringUtility.UTF8BytesToString(ref kSnsInfo.szGameName);
                    m_TexLevel.text = "Lv." + kSnsInfo.iLevel.ToString();
                    _UpdateFightPowerDisplay(kSnsInfo.llFightPower);
                    if (ActorUtility.GetHeroRoleID() == kSnsInfo.ullRoleID)  //自己不能给自己发和收礼物，这里直接不显示
                    {
                        m_objGetGift.SetActive(false);
                        m_objSendGift.SetActive(false);
                    }
                    else
                    {
                        if (kSnsInfo.iGiftValue > 0)
                        {
                            m_objGetGift.SetActive(true);
                        }
                        else
                        {
                            m_objGetGift.SetActive(false);
                        }
                        // Server clock in seconds, cast to int to match iSendGiftTm. Integer
                        // division by the day length turns both into day numbers: with day length
                        // D, times 2D+5 and 2D+900 both give day 2, so a gift already sent that
                        // day greys the button, while a later day enables it. If the stored time
                        // falls on a later day than the server clock, neither branch runs and the
                        // button keeps its state.
                        int time = (int)Framework.Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
                        if (time / SharedConstVal.SECOUNT_ONE_DAY == kSnsInfo.iSendGiftTm / SharedConstVal.SECOUNT_ONE_DAY)   //每天能发送一次
                        {
                            UI_Utl.SetButtonGrey(m_objSendGift, true);
                        }
                        else if (time / SharedConstVal.SECOUNT_ONE_DAY > kSnsInfo.iSendGiftTm / SharedConstVal.SECOUNT_ONE_DAY)
                        {
                            UI_Utl.SetButtonGrey(m_objSendGift, false);
                        }
                    }
                    // Game-center flags and QQ VIP badges are only changed when the gray-control
                    // service exists and does not report ENM_FUNCTION_ID_RANK_WINDOW_TEQUAN_HIDE
                    // as gray; otherwise these objects keep their current state.
                    IGrayCtrlSys grayCtrlSys = Framework.GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
                    if (grayCtrlSys != null && !grayCtrlSys.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_RANK_WINDOW_TEQUAN_HIDE))
                    {
                        // bGameCenterFlag 0 hides all three flags; 1 or 3 shows the flag of the
                        // current platform, QQ or WeChat; 2 shows only the grey WeChat flag, and
                        // only on WeChat.
                        if (kSnsInfo.bGameCenterFlag == 0)
                        {
                            m_objQQGCFlag.SetActive(false);
                            m_objWxGCFlag.SetActive(false);
                            m_objWxGCFlag_grey.SetActive(false);
                        }
                        else if (kSnsInfo.bGameCenterFlag == 1 || kSnsInfo.bGameCenterFlag == 3)
                        {
                            if (EnterGameData.m_ePlatForm == ApolloPlatform.QQ)
                            {
                                m_objQQGCFlag.SetActive(true);
                            }
                            else if (EnterGameData.m_ePlatForm == ApolloPlatform.Wechat)
                            {
                                m_objWxGCFlag.SetActive(true);
                            }
                        }   
                        else if (kSnsInfo.bGameCenterFlag == 2)
                        {
                            if (EnterGameData.m_ePlatForm == ApolloPlatform.Wechat)
                            {
                                m_objWxGCFlag_grey.SetActive(true);
                            }
                        }
                        if (EnterGameData.m_ePlatForm == ApolloPlatform.QQ)
                        {
                            // VIP badges come from the friend's QQ flag bits and are only
                            // evaluated on the QQ platform. Super is tested before Normal, so a
                            // value carrying both bits shows only the super badge.
                            m_QQVIPFlag = kSnsInfo.iQQVipFlag;
                            if (IsQQVIP())
                            {
                                if (CheckQQVIPType(QQVIPType.Super))
                                {
                                    m_objQQSVip.SetActive(true);
                                }
                                else if (CheckQQVIPType(QQVIPType.Normal))
                                {
                                    m_objQQVip.SetActive(true);
                                }
                                else
                                {
                                    m_objQQSVip.SetActive(false);
                                    m_objQQVip.SetActive(false);
                                }
                            }                
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills the row from a relation entry keyed by ldOpenId: only avatar and user name are
        /// set, and both gift buttons are hidden. kSnsInfo is not touched by this path.
        /// </summary>
        public void InitTWSnsItemInfo(int iRank)  //朋友窗口初始化港台/海外个人
        {
            if (friendSys != null)
            {
                if (friendSys.m_DicSnSFriendInfo.TryGetValue(ldOpenId, out kRelInfo))
                {
                    string iconURl = kRelInfo.PictureUrl;
                    if (!string.IsNullOrEmpty(iconURl))
                    {
                        m_ImgHead.SetImageURL(iconURl);
                    }
                    m_TexPlayerName.text = kRelInfo.UserName;
                    m_objGetGift.SetActive(false);
                    m_objSendGift.SetActive(false);            
                }
            }
        }

        /// <summary>
        /// True when any bit of the enum value is also set in m_QQVIPFlag, so QQVIPType values act
        /// as bit masks here.
        /// </summary>
        private bool CheckQQVIPType(QQVIPType type)
        {
            return ((m_QQVIPFlag) & ((int)type)) != 0;
        }
        /// <summary>
        /// True when any of the bits 64, 16, 4 or 1 is set in m_QQVIPFlag; a value with only other
        /// bits set counts as false.
        /// </summary>
        private bool IsQQVIP()
        {
            if ((m_QQVIPFlag & 64) != 0)
            {
                return true;
            }
            if ((m_QQVIPFlag & 16) != 0)
            {
                return true;
            }
            if ((m_QQVIPFlag & 4) != 0)
            {
                return true;
            }
            if ((m_QQVIPFlag & 1) != 0)
            {
                return true;
            }
            return false;
        }

        //战斗力显示
        void _UpdateFightPowerDisplay(ulong ullFigthValue)
        {
            // A fight power of 0 skips the redraw, leaving any digits from an earlier call in the
            // grid.
            if (ullFigthValue > 0)
            {
                SetFightPower(ullFigthValue, m_fightnumGrid, m_fightnumPool);
            }
        }

        /// <summary>
        /// Draws num as one image per decimal digit under tranShowNum, recycling the objects
        /// through tranPool. Returns at once if either transform is null.
        /// </summary>
        public void SetFightPower(ulong num, Transform tranShowNum, Transform tranPool)
        {
            if (tranShowNum == null || tranPool == null)
            {
                return;
            }
            //将原有的物件回收
            while (tranShowNum.childCount > 0)
            {
                // Always takes child 0: SetParent moves it into the pool, so childCount drops on
                // each pass until the grid is empty.
                Transform child = tranShowNum.GetChild(0);
                child.SetParent(tranPool, false);
            }
            // Example: 305 gives the characters '3', '0', '5', drawn left to right with sprites 3,
            // 0 and 5.
            char[] numbers = num.ToString().ToCharArray();
            for (int i = 0; i < numbers.Length; i++)
            {
                // Subtracting 48, the character code of '0', maps '0' to '9' onto 0 to 9, which
                // index m_NumberSprites, so that array needs ten entries.
                int iIndex = numbers[i] - 48;
                GameObject numImage = GetNumImageFromPool(tranPool);
                if (numImage != null)
                {
                    Image imageComponent = numImage.GetComponent<Image>();
                    if (imageComponent != null)
                    {
                        // Moving the object out of the pool keeps the next GetNumImageFromPool
                        // call from returning it again. SetParent with false keeps the local
                        // values, so scale and position are reset explicitly.
                        imageComponent.transform.SetParent(tranShowNum, false);
                        imageComponent.transform.localScale = Vector3.one;
                        imageComponent.transform.localPosition = Vector3.zero;
                        if (iIndex >= 0 && iIndex <= 9)
                        {
                            imageComponent.sprite = m_NumberSprites[iIndex];
                        }
                        else
                        {
                            Debug.Error("超出範圍 index:" + iIndex + "   char:" + numbers[i]);
                        }
                        imageComponent.gameObject.SetActive(true);
                    }
                }
            }
        }

        /// <summary>
        /// Returns the pool's first child if there is one, otherwise a new unparented clone of
        /// m_objNumberT, or null when no template is set. A pooled result stays in the pool until
        /// the caller reparents it.
        /// </summary>
        GameObject GetNumImageFromPool(Transform parentPool)
        {
            if (parentPool == null)
            {
                return null;
            }
            if (parentPool.childCount > 0)
            {
                Transform target = parentPool.GetChild(0);
                if (target != null)
                {
                    return target.gameObject;
                }
            }
            if (m_objNumberT == null)
            {
                Debug.Error("未配置戰鬥力數字資源模板！！");
                return null;
            }
            GameObject go = Instantiate(m_objNumberT) as GameObject;
            return go;
        }

        /// <summary>
        /// Sends a gift request for this row's roleId. The panel refreshes the button through
        /// UpdateSendGiftBtnState when FriendSys raises its send-gift change event.
        /// </summary>
        public void OnClickSendGift()
        {
            if (friendSys != null)
            {
                friendSys.ReqSendGift(roleId);
            }
        }

        /// <summary>
        /// Collects this friend's gift by roleId; UpdateGetGiftBtnState redraws the button when the
        /// panel receives the matching event.
        /// </summary>
        public void OnClickGetGift()
        {
            if (friendSys != null)
            {
                friendSys.ReqGetGift(roleId);
            }
        }

        /// <summary>
        /// Uses the same day-number comparison as InitSnsItemInfo, on the cached kSnsInfo, so it
        /// needs an earlier successful InitSnsItemInfo.
        /// </summary>
        public void UpdateSendGiftBtnState()
        {
            int time = (int)Framework.Singleton<NetworkSys>.Instance.GetServerSecond(eYlmConnectorType.GameSvr);
            if (time / SharedConstVal.SECOUNT_ONE_DAY == kSnsInfo.iSendGiftTm / SharedConstVal.SECOUNT_ONE_DAY)   //每天能发送一次
            {
                UI_Utl.SetButtonGrey(m_objSendGift, true);
            }
            else if (time / SharedConstVal.SECOUNT_ONE_DAY > kSnsInfo.iSendGiftTm / SharedConstVal.SECOUNT_ONE_DAY)
            {
                UI_Utl.SetButtonGrey(m_objSendGift, false);
            }
        }

        /// <summary>
        /// Shows the collect button while the cached node has a positive iGiftValue.
        /// </summary>
        public void UpdateGetGiftBtnState()
        {
            if (kSnsInfo.iGiftValue > 0)
            {
                m_objGetGift.SetActive(true);
            }
            else
            {
                m_objGetGift.SetActive(false);
            }
        }

        /// <summary>
        /// Mirrors the toggle state onto the check-mark object; SnsPanel.SetAllTogglesOff also
        /// hides the mark directly.
        /// </summary>
        public void OnItemToggleValueChanged()
        {
            if (m_togSnsItem.isOn)
            {
                m_objCheck.SetActive(true);
            }
            else
            {
                m_objCheck.SetActive(false);
            }
        }

        /// <summary>
        /// Drops the references to scene objects, cached data and the service when the row is
        /// destroyed; the sprite array is emptied slot by slot rather than replaced.
        /// </summary>
        void OnDestroy()
        {
            m_objSameSvr = null;
            m_obj1st = null;
            m_obj2nd = null;
            m_obj3rd = null;
            m_ImgHead = null;
            m_TexPlayerName = null;
            m_TexLevel = null;
            m_TexRoleName = null;
            m_objSendGift = null;
            m_objGetGift = null;
            m_togSnsItem = null;
            m_objCheck = null;
            m_objWxGCFlag = null;
            m_objWxGCFlag_grey = null;
            m_objQQGCFlag = null;
            m_objQQVip = null;
            m_objQQSVip = null;
            m_objNumberT = null;
            m_fightnumGrid = null;
            m_fightnumPool = null;
            kSnsInfo = null;
            friendSys = null;
            for (int i = 0; i < m_NumberSprites.Length; ++i)
            {
                m_NumberSprites[i] = null;
            }
        }
    }
}
