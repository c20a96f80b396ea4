/*
 * Fills a sign-in reward panel of eight day slots and shows platform privilege banners. InitInfo
 * reads the FuliSys sign-award table and passes the day keys from 1 upward, plus the special key
 * 99, to UpdateItem. UpdateItem maps each key to a slot in m_goDays and m_YLIcons and styles that
 * slot by its sign status: not signed, ready to claim, or claimed. A ready slot gets a particle
 * effect child cloned from m_goEffect. Unless the privilege-hide function is grey, InitInfo then
 * activates one privilege banner chosen by launch source, platform and VIP tier. OnSignButtonClick
 * turns a slot number back into a claim request on FuliSys.
 */
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class SignFuli : MonoBehaviour
    {
        public GameObject[] m_goDays;//点亮第几天
        public IconBox[] m_YLIcons;//该天 展示的道具icon
        public GameObject m_goEffect;//签到后展示的特效
        //平台特权烟花
        public GameObject m_objWXCenter;
        public GameObject m_objQQCenter;
        public GameObject m_objQQvipQQCenter;
        public GameObject m_objQQvip;
        public GameObject m_objQQSvipQQCenter;
        public GameObject m_objQQSvip;
        /// <summary>
        /// Text labels paired with the banner objects above; each shows a silver amount formatted
        /// from fuliSys.snsExtraAward.
        /// </summary>
        public Text m_texWXCenter;
        public Text m_texQQCenter;
        public Text m_texQQvipQQCenter1;
        public Text m_texQQvipQQCenter2;
        public Text m_texQQvip;
        public Text m_texQQSvipQQCenter1;
        public Text m_texQQSvipQQCenter2;
        public Text m_texQQSvip;

        /// <summary>
        /// Resolved in a field initializer, so the service lookup happens when the component
        /// instance is created, before Awake.
        /// </summary>
        private FuliSys fuliSys = GameKernel.Get(EServiceType.FuliSys) as FuliSys;

        /// <summary>
        /// 初始化
        /// </summary>
        public void InitInfo()
        {
            // Visits the keys 1 through Count-1 in order and skips keys that are missing. For a
            // table holding days 1 to 7 plus key 99, Count is 8 and the loop covers 1 to 7.
            for (short index = 1; index < fuliSys.DicSignFuliAward.Count; index++)
            {
                CSOneBenefitAward signInfo;
                if (fuliSys.DicSignFuliAward.TryGetValue(index, out signInfo))
                {
                    UpdateItem(index, signInfo);
                }
            }

            CSOneBenefitAward everydaySignInfo;
            // Key 99 is handled apart from the numbered days and lands in the eighth slot.
            if (fuliSys.DicSignFuliAward.TryGetValue(99, out everydaySignInfo))
            {
                UpdateItem(99, everydaySignInfo);
            }

            IGrayCtrlSys iGrayCtrlSys = GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
            // The banners appear only when the gray-control service exists and does not report the
            // TEQUAN_HIDE function as grey. Banners are only ever activated here and never hidden,
            // so any banner turned on by an earlier call stays active.
            if (iGrayCtrlSys != null && !iGrayCtrlSys.IsGray(ENMFunctionID.ENM_FUNCTION_ID_BENEFIT_WINDOW_TEQUAN_HIDE))
            {
                bool isFromGameCenter = false;
                var snsSystem = GameKernel.Get(EServiceType.SnsSys) as ISnsSys;
                if (snsSystem != null)
                {
                    isFromGameCenter = snsSystem.IsStartFromGameCenter();
                    // All four amounts are formatted up front by TextUtility.GetSilverStr, though
                    // each branch uses at most two of them.
                    string teQuanQQVIP = TextUtility.GetSilverStr(fuliSys.snsExtraAward.iQQVIP);
                    string teQuanQQSVIP = TextUtility.GetSilverStr(fuliSys.snsExtraAward.iQQSVIP);
                    string teQuanWXGC = TextUtility.GetSilverStr(fuliSys.snsExtraAward.iWXGC);
                    string teQuanQQGC = TextUtility.GetSilverStr(fuliSys.snsExtraAward.iQQGC);
                    //游戏中心的话
                    if (isFromGameCenter)
                    {
                        // When launched from the game center, the Wechat platform shows a single
                        // banner with the WX game-center amount.
                        if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.Wechat)
                        {
                            m_objWXCenter.SetActive(true);
                            m_texWXCenter.text = teQuanWXGC;
                        }
                        else if (EnterGameData.m_ePlatForm == Apollo.ApolloPlatform.QQ)
                        {
                            // Super VIP is tested before normal VIP, so a user with both flags
                            // gets the super banner with two texts, the super amount and the QQ
                            // game-center amount. A VIP with neither flag set gets no banner.
                            if (snsSystem.IsQQVIP())
                            {
                                if (snsSystem.CheckQQVIPFlag(QQVIPType.Super))
                                {
                                    m_objQQSvipQQCenter.SetActive(true);
                                    m_texQQSvipQQCenter1.text = teQuanQQSVIP;
                                    m_texQQSvipQQCenter2.text = teQuanQQGC;
                                }
                                else if (snsSystem.CheckQQVIPFlag(QQVIPType.Normal))
                                {
                                    m_objQQvipQQCenter.SetActive(true);
                                    m_texQQvipQQCenter1.text = teQuanQQVIP;
                                    m_texQQvipQQCenter2.text = teQuanQQGC;
                                }
                            }
                            else
                            {
                                // Non-VIP users on QQ who launched from the game center get the
                                // plain game-center banner.
                                m_objQQCenter.SetActive(true);
                                m_texQQCenter.text = teQuanQQGC;
                            }
                        }
                    }
                    else//QQvip部分
                    {
                        // Outside the game center, only users for whom IsQQVIP is true earn a
                        // banner, again super before normal and with no game-center amount;
                        // everyone else sees none.
                        if (snsSystem.IsQQVIP())
                        {
                            if (snsSystem.CheckQQVIPFlag(QQVIPType.Super))
                            {
                                m_objQQSvip.SetActive(true);
                                m_texQQSvip.text = teQuanQQSVIP;
                            }
                            else if (snsSystem.CheckQQVIPFlag(QQVIPType.Normal))
                            {
                                m_objQQvip.SetActive(true);
                                m_texQQvip.text = teQuanQQVIP;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Styles the slot for key i from one award record. Key 99 uses index 7 of both arrays, and
        /// every other key uses i-1, so day 1 is index 0. Only item awards are drawn: when
        /// bSendType is not the item type, or the item id is 0, the slot is left untouched.
        /// </summary>
        public void UpdateItem(short i, CSOneBenefitAward oneSignInfo)
        {
            GameObject signGo = null;
            if (i == 99)
            {
                signGo = m_goDays[7];
            }
            else
            {
                signGo = m_goDays[i - 1];
            }

            if (signGo != null)
            {
                int itemID = 0;
                int itemNum = 0;
                if (oneSignInfo.bSendType == (byte)ENM_VIPENT_TYPE.VIPENT_ITEM)
                {
                    itemID = oneSignInfo.iAwardItemNo;
                    itemNum = oneSignInfo.nAwardItemCnt;
                }


                if (itemID != 0)
                {
                    IGamePropsSys propSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                    var oneItem = propSys.BuildGameProps((uint)itemID);
                    // The preview item is marked bound whatever the record says.
                    oneItem.SetBindStatus((byte)XItemBindType.XBT_BINDED);

                    // Children are looked up by name under the slot; the effect child found here
                    // is the one an earlier ready-state pass created and named.
                    Button iconButton = signGo.transform.FindChild("icon").GetComponent<Button>();
                    Transform selectBgTran = signGo.transform.FindChild("selectBg");
                    Transform daySignNum = signGo.transform.FindChild("dayNum");
                    Transform effect = signGo.transform.FindChild("effect");

                    // Not signed yet: the icon shows tips when clicked, the button is disabled,
                    // and the highlight and any effect are hidden.
                    if (oneSignInfo.bStatus == (byte)ENM_DAYSIGN_STATUS.DAYSIGN_NOT)
                    {
                        // itemNum equals nAwardItemCnt at this point, because a nonzero itemID
                        // means the item branch above ran.
                        oneItem.Count = itemNum;
                        if (i == 99)
                        {
                            if (m_YLIcons[7] != null)
                            {
                                m_YLIcons[7].SetProps(oneItem, (int)IconMenu.IconMenu_Count);
                                m_YLIcons[7].m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                            }

                            if (daySignNum != null)
                            {
                                // The key 99 day-number text gets a warm gold tint in both the
                                // not-signed and ready states, and day slots get a light blue;
                                // claimed slots below switch to grey.
                                daySignNum.GetComponent<Text>().color = new Color(1.0f, 0.8f, 0.39f);
                            }

                        }
                        else
                        {
                            if (m_YLIcons[i - 1] != null)
                            {
                                m_YLIcons[i - 1].SetProps(oneItem, (int)IconMenu.IconMenu_Count);
                                m_YLIcons[i - 1].m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                            }
                            if (daySignNum != null)
                            {
                                daySignNum.GetComponent<Text>().color = new Color(0.47f, 0.8f, 0.91f);
                            }

                        }

                        if (iconButton != null)
                        {
                            iconButton.interactable = false;
                        }

                        if (selectBgTran != null)
                        {
                            selectBgTran.gameObject.SetActive(false);
                        }

                        if (effect != null)
                        {
                            effect.gameObject.SetActive(false);
                        }
                    }

                    // Ready to claim: this is the only state that makes the slot button
                    // interactable, and the icon's click event is set to none, so the icon itself
                    // does nothing when tapped.
                    if (oneSignInfo.bStatus == (byte)ENM_DAYSIGN_STATUS.DAYSIGN_ISOK)
                    {
                        oneItem.Count = oneSignInfo.nAwardItemCnt;
                        if (i == 99)
                        {
                            if (m_YLIcons[7] != null)
                            {
                                m_YLIcons[7].SetProps(oneItem, (int)IconMenu.IconMenu_Count);
                                m_YLIcons[7].m_eClickEventType = EnmuIconClickEventType.IconClick_None;
                            }

                            if (daySignNum != null)
                            {
                                daySignNum.GetComponent<Text>().color = new Color(1.0f, 0.8f, 0.39f);
                            }
                        }
                        else
                        {
                            if (m_YLIcons[i - 1] != null)
                            {
                                m_YLIcons[i - 1].SetProps(oneItem, (int)IconMenu.IconMenu_Count);
                                m_YLIcons[i - 1].m_eClickEventType = EnmuIconClickEventType.IconClick_None;
                            }
                            if (daySignNum != null)
                            {
                                daySignNum.GetComponent<Text>().color = new Color(0.47f, 0.8f, 0.91f);
                            }
                        }

                        if (iconButton != null)
                        {
                            iconButton.interactable = true;
                        }

                        if (selectBgTran != null)
                        {
                            selectBgTran.gameObject.SetActive(false);
                        }

                        // The effect is created only when no child named effect exists, and it is
                        // given that name below, so repeated refreshes of a ready slot reuse the
                        // first clone instead of stacking copies.
                        if (effect == null)
                        {
                            GameObject effectGo = Instantiate(m_goEffect) as GameObject;
                            if (effectGo == null)
                            {
                                return;
                            }

                            // Kept inactive while it is parented and positioned; it is switched on
                            // only in the particle branch below.
                            effectGo.SetActive(false);
                            effectGo.name = "effect";

                            // The transform is reset after parenting so the clone sits at the
                            // slot's origin with unit scale and no rotation.
                            effectGo.transform.SetParent(signGo.transform);
                            effectGo.transform.localPosition = Vector3.zero;
                            effectGo.transform.localScale = Vector3.one;
                            effectGo.transform.localRotation = Quaternion.identity;

                            UIEffect uif = effectGo.GetComponent<UIEffect>();
                            if (uif != null)
                            {
                                uif.effectLayer = UIEffect.UIEffectLayer.UIEffect_fuli;
                            }

                            UIFlyParticle uifp = effectGo.GetComponent<UIFlyParticle>();
                            if (uifp != null)
                            {
                                // The four custom points are the corners of an 80 by 80 square
                                // centred on the slot, listed clockwise from the top left.
                                uifp.CustomPos = true;
                                uifp.points[0] = new Vector3(-40, 40, 0);
                                uifp.points[1] = new Vector3(40, 40, 0);
                                uifp.points[2] = new Vector3(40, -40, 0);
                                uifp.points[3] = new Vector3(-40, -40, 0);
                                // Without a UIFlyParticle the clone stays parented but inactive.
                                effectGo.SetActive(true);
                                uifp.Play();
                            }
                        }

                    }

                    // Claimed: the highlight background is shown, the text turns grey, the button
                    // is disabled and the effect from the ready state is hidden but not destroyed.
                    if (oneSignInfo.bStatus == (byte)ENM_DAYSIGN_STATUS.DAYSIGN_SUCCEED)
                    {
                        oneItem.Count = oneSignInfo.nAwardItemCnt;
                        if (i == 99)
                        {
                            if (m_YLIcons[7] != null)
                            {
                                m_YLIcons[7].SetProps(oneItem, (int)IconMenu.IconMenu_Count);
                                m_YLIcons[7].m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                            }
                        }
                        else
                        {
                            if (m_YLIcons[i - 1] != null)
                            {
                                m_YLIcons[i - 1].SetProps(oneItem, (int)IconMenu.IconMenu_Count);
                                m_YLIcons[i - 1].m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                            }
                        }

                        if (iconButton != null)
                        {
                            iconButton.interactable = false;
                        }

                        if (selectBgTran != null)
                        {
                            selectBgTran.gameObject.SetActive(true);
                        }

                        if (daySignNum != null)
                        {
                            daySignNum.GetComponent<Text>().color = new Color(0.61f, 0.61f, 0.61f);
                        }

                        if (effect != null)
                        {
                            effect.gameObject.SetActive(false);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Converts the slot number to the table key and sends the claim with that record's award
        /// type and key.
        /// </summary>
        public void OnSignButtonClick(int i)
        {
            CSOneBenefitAward curSignInfo = fuliSys.DicSignFuliAward[(short)i];
            fuliSys.OnReqFuliAward(curSignInfo.bAwardType, curSignInfo.stKey);
        }

        /// <summary>
        /// Clears every serialized reference and the service, emptying each array before dropping
        /// it.
        /// </summary>
        private void OnDestroy()
        {
            m_goEffect = null;
            m_objWXCenter = null;
            m_objQQCenter = null;
            m_objQQvipQQCenter = null;
            m_objQQvip = null;
            m_objQQSvipQQCenter = null;
            m_objQQSvip = null;
            m_texWXCenter = null;
            m_texQQCenter = null;
            m_texQQvipQQCenter1 = null;
            m_texQQvipQQCenter2 = null;
            m_texQQvip = null;
            m_texQQSvipQQCenter1 = null;
            m_texQQSvipQQCenter2 = null;
            m_texQQSvip = null;
            fuliSys = null;

            if (m_goDays != null)
            {
                for (int i = 0; i < m_goDays.Length; i++)
                {
                    m_goDays[i] = null;
                }

                m_goDays = null;
            }

            if (m_YLIcons != null)
            {
                for (int i = 0; i < m_YLIcons.Length; i++)
                {
                    m_YLIcons[i] = null;
                }

                m_YLIcons = null;
            }
        }
    }
}
