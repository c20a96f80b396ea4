/*
 * Renders one benefit entry. InitInstance is called after ItemContent is set. It fills the reward
 * icons, sets the claim button's grey state and label from bStatus, and writes a condition text
 * chosen by bAwardType. For online-time rewards it also works out the seconds still missing and
 * starts a countdown that Update ticks down each frame into the leftTime label. A reward is either
 * one item shown in m_YLIcon or a gift whose item list is read from FuliSys.dicGiftShow and
 * mirrored into child cells of m_goAwardList. OnClickGetAward passes the award type and key to
 * FuliSys.OnReqFuliAward.
 */
using UnityEngine;
using CyteTia.Framework;
using UnityEngine.UI;
using net;
using System.Collections.Generic;
using tsf4g_tdr_csharp;

namespace CyteTia
{
    public class OneFuliItem : MonoBehaviour
    {
        public IconBox m_YLIcon;                                  // 道具图标
        public GameObject m_goAwardItem;                            // 奖励图标预制体
        public GameObject m_goAwardList;                            // 奖励道具列表
        public Text m_texCondition;                                 // 领取条件
        public Text m_texBtn;                                       // 显示领取按钮文字
        public Button m_btnGetAward;                                // 领取按钮

        // 福利时间
        private FuliSys fuliSys = GameKernel.Get<FuliSys>(EServiceType.FuliSys);
        /// <summary>
        /// Seconds left in the online-time countdown. InitInstance sets it and Update decreases it.
        /// It stays a float so that the frame deltas add up.
        /// </summary>
        private float leftTime;
        private int lefttimeInSeconds;
        /// <summary>
        /// Gates Update. It is set true only when the item is at status 0, the server time lies
        /// inside the activity window and seconds remain.
        /// </summary>
        private bool isCountdown;
        /// <summary>
        /// Looked up by the child name leftTime, and only for online-time items; other award types
        /// leave it as it was.
        /// </summary>
        private Text texLeftTime;
        /// <summary>
        /// Must be assigned before InitInstance or OnClickGetAward. InitInstance does nothing when
        /// it is null, while OnClickGetAward and SetAwardIcons read it without a check.
        /// </summary>
        public CSOneBenefitAward ItemContent;

        public void InitInstance()
        {
            if (ItemContent != null)
            {
                SetAwardIcons();

                // Status 1 is the only value that leaves the button clickable. Statuses 0 and 2
                // both grey it, and 2 also switches the label to the claimed text. Any other value
                // leaves the button untouched.
                switch (ItemContent.bStatus)
                {
                    case 0://未达到条件
                        UI_Utl.SetButtonGrey(m_btnGetAward.gameObject, true);
                        m_texBtn.text = "領取";
                        break;
                    case 1:
                        UI_Utl.SetButtonGrey(m_btnGetAward.gameObject, false);
                        m_texBtn.text = "領取";
                        break;
                    case 2://达到条件且已领取
                        UI_Utl.SetButtonGrey(m_btnGetAward.gameObject, true);
                        m_texBtn.text = "已領取";
                        break;
                    default:
                        break;
                }

                // The condition text depends on the tab type. Types other than online time, level
                // and family leave m_texCondition as it was.
                switch ((pelnelix.BenefitTabType)ItemContent.bAwardType)
                {
                    case pelnelix.BenefitTabType.BENEFIT_TYPE_ONLINE_TIME:
                        if (m_texCondition != null)
                        {
                            m_texCondition.text = "在線" + ItemContent.stKey.iOnlineTimeGrade.ToString() + "分鐘可領取";                            
                        }
                        // FindChild returns null when no child named leftTime exists, and calling
                        // GetComponent on null throws, so online-time prefabs need that child.
                        texLeftTime = gameObject.transform.FindChild("leftTime").GetComponent<Text>();
                        if (texLeftTime != null)
                        {
                            bool result = false;
                            // The window check is strict at both ends. A server second equal to
                            // dwActBeginTime or dwActEndTime does not count as inside.
                            if (NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr) > fuliSys.onlineDate.dwActBeginTime
                                && NetworkSys.Instance.GetServerSecond(eYlmConnectorType.GameSvr) < fuliSys.onlineDate.dwActEndTime)
                            {
                                result = true;
                            }
                            if (ItemContent.bStatus == 0 && result != false)
                            {
                                // The grade is in minutes and totalOnlineTime is subtracted as
                                // seconds, matching the per-second countdown. A 30-minute grade
                                // with 1000 seconds already online gives 1800 - 1000 = 800 seconds
                                // left; a result of zero or below hides the label.
                                leftTime = ItemContent.stKey.iOnlineTimeGrade * 60 - fuliSys.totalOnlineTime;                               
                                if(leftTime > 0)
                                {
                                    texLeftTime.gameObject.SetActive(true);
                                    isCountdown = true;
                                }
                                else
                                {
                                    texLeftTime.gameObject.SetActive(false);
                                    isCountdown = false;
                                }
                            }
                            else
                            {
                                texLeftTime.gameObject.SetActive(false);
                                isCountdown = false;
                            }
                        }
                        break;
                    case pelnelix.BenefitTabType.BENEFIT_TYPE_REACH_LEVEL:
                        if (m_texCondition != null)
                        {
                            m_texCondition.text = ItemContent.stKey.iRoleLevelGrade.ToString() + "級禮包";                            
                        }                        
                        break;
                    case pelnelix.BenefitTabType.BENEFIT_TYPE_FAMILY_GAME:
                        if (m_texCondition != null)
                        {
                            // A family grade of 0 marks the first-join reward; any other value is
                            // shown as the family level to reach.
                            if (ItemContent.stKey.iFamilyLevelGrade == 0)
                            {
                                m_texCondition.text = "首次加入家族";
                            }
                            else
                            {
                                m_texCondition.text = "所在家族達到" + ItemContent.stKey.iFamilyLevelGrade.ToString() + "級";
                            }
                        }                        
                        break;
                    default:
                        break;
                }
            }
        }

        public void OnClickGetAward()
        {
            fuliSys.OnReqFuliAward(ItemContent.bAwardType, ItemContent.stKey);
        }

        /// <summary>
        /// Send type 1 shows one item in m_YLIcon; every other send type goes through the gift
        /// display configuration. An unknown iGiftShowID leaves the existing cells untouched.
        /// </summary>
        public void SetAwardIcons()
        {
            if (ItemContent.bSendType == 1)//直接发放道具
            {
                int itemID = ItemContent.iAwardItemNo;
                IGamePropsSys gps = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                GameProps gp = gps.BuildGameProps((uint)itemID);
                if (gp != null)
                {
                    // Count and bind status are set on the props before SetProps, so the icon and
                    // its tip show them.
                    gp.Count = ItemContent.nAwardItemCnt;
                    gp.SetBindStatus((int)Props_BIND.TYPE_BIND);
                    m_YLIcon.SetProps(gp, (int)GameProps_TIP.TYPE_FULI_TIP);
                }
            }
            else//礼包发放礼包，可能包含多个道具，取礼包显示配置
            {
                //显示配置
                pelnelix.FuliGift giftToDisplay;

                //礼包面板的显示ID
                int showID = ItemContent.iGiftShowID;
                //现有奖励礼包的个数
                int childrenNumInList = m_goAwardList.transform.childCount;
                //该福利实数发放礼包的数队
                List<pelnelix.GiftItem> awardItemsList = new List<pelnelix.GiftItem>();

                //从领取礼包列表中，找到显示配置项
                if (fuliSys.dicGiftShow.TryGetValue(showID, out giftToDisplay))
                {
                    giftToDisplay = fuliSys.dicGiftShow[showID];
                    //遍历整理要显示的礼包列表
                    for (int i = 0; i < giftToDisplay.GiftContent.Length; i++)
                    {
                        int contentItemID = giftToDisplay.GiftContent[i].ItemID;
                        // Slots with item ID 0 are skipped, so a gift with 5 slots of which 3 are
                        // filled shows 3 cells.
                        if (contentItemID != 0)  //道具ID不为0的情况
                        {
                            awardItemsList.Add(giftToDisplay.GiftContent[i]);
                        }
                    }

                    //生成需要生成的格子和ICON
                    for (int j = childrenNumInList; j < awardItemsList.Count; j++)
                    {
                        GameObject goNewElement = null;
                        goNewElement = Instantiate(m_goAwardItem) as GameObject;
                        if (goNewElement == null)
                        {
                            return;
                        }
                        goNewElement.SetActive(true);
                        goNewElement.transform.SetParent(m_goAwardList.transform);

                        goNewElement.transform.localPosition = Vector3.zero;
                        goNewElement.transform.localScale = Vector3.one;
                        goNewElement.transform.localRotation = Quaternion.identity;
                    }

                    // Surplus cells are removed by index. Unity's Destroy takes effect at the end
                    // of the frame, so they still count as children here, but the refresh loop
                    // only touches indices below awardItemsList.Count.
                    for (int j = awardItemsList.Count; j < childrenNumInList; j++)
                    {
                        Transform trans = m_goAwardList.transform.GetChild(j);
                        if (trans != null)
                        {
                            Destroy(trans.gameObject);
                        }
                    }

                    //刷新显示数据
                    for (int i = 0; i < awardItemsList.Count; i++)
                    {
                        // Cell i shows the i-th non-empty gift entry, so the order of cells
                        // follows GiftContent.
                        GameObject goAwardItem = m_goAwardList.transform.GetChild(i).gameObject;

                        // The icon prefab must contain an "icon" child with an IconBox, or this
                        // throws.
                        IconBox iconBox = goAwardItem.transform.FindChild("icon").GetComponent<IconBox>();

                        IGamePropsSys gps = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                        int itemID = awardItemsList[i].ItemID;
                        GameProps gp = gps.BuildGameProps((uint)itemID);
                        if (gp != null)
                        {
                            gp.Count = awardItemsList[i].ItemNum;
                            gp.SetBindStatus((int)Props_BIND.TYPE_BIND);
                            iconBox.SetProps(gp, (int)GameProps_TIP.TYPE_FULI_TIP);
                        }
                    }
                }

            }
        }

        /// <summary>
        /// Counts the online-time countdown down by frame time and redraws the label. Once leftTime
        /// is no longer positive the countdown stops and the last text stays on screen.
        /// </summary>
        private void Update()
        {
            //用于福利在线时间的倒计时
            if (isCountdown && texLeftTime != null)
            {
                if (leftTime > 0)
                {
                    leftTime -= Time.deltaTime;
                    int leftSeconds = (int)leftTime;
                    if (leftSeconds != lefttimeInSeconds)
                    {
                        lefttimeInSeconds = leftSeconds;
                    }
                    // Above 60 seconds the text splits into minutes and seconds; for example,
                    // 125.4 becomes 2 minutes 5 seconds. At 60 or less only seconds show, so
                    // exactly 60 reads as 60 seconds.
                    if (leftTime > 60)
                    {
                        texLeftTime.text = "剩餘時間：" + ((int)leftTime / 60).ToString() + "分鐘" + ((int)leftTime % 60).ToString() + "秒";

                    }
                    else
                    {
                        texLeftTime.text = "剩餘時間：" + ((int)leftTime).ToString() + "秒";
                    }
                }
                else
                {
                    isCountdown = false;
                }
            }
        }

        /// <summary>
        /// Clears every reference this component holds, including the benefit record and the
        /// FuliSys service.
        /// </summary>
        void OnDestroy()
        {
            m_YLIcon = null;
            m_goAwardItem = null;
            m_goAwardList = null;
            m_texCondition = null;

            m_texBtn = null;
            m_btnGetAward = null;
            texLeftTime = null;

            fuliSys = null;
            ItemContent = null;
        }
    }
}
