/*
 * Drives a tabbed benefit (fuli) window. It builds one toggle tab for each non-NONE entry in the
 * FuliSys tab list. When a tab is switched on, it stores that tab's type on FuliSys, sets the
 * header and fixed sub-panels, and fills the content for that type by attaching a prefab, sending
 * a request, or writing poster text, dates and award icons. FuliSys pushes refreshes through four
 * events, subscribed in Awake and removed in OnDestroy: tab rebuilds, full content redraws,
 * single-award updates and subscribe-state changes. Each tab's GameObject name holds its benefit
 * type as a number, which is how the toggle handler and OpenTabList map a tab back to its type.
 */
using Apollo;
using net;
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// Component on the benefit window. It looks for an OnlineLevelFamilyFuli on the same
    /// GameObject for the online, level and family tabs, and every use of that component is
    /// null-guarded, so those tabs skip their award list when it is absent.
    /// </summary>
    public class FuliPanel : MonoBehaviour
    {
        /// <summary>
        /// Alternate tab art for the newest, timer and anniversary tabs. Index 0 replaces the tab
        /// background and index 1 the checkmark, so the array needs at least two entries once any
        /// of those tabs exists.
        /// </summary>
        public Sprite[] m_TabSpriteArr;
        /// <summary>
        /// Only index 0 is read; it becomes the label font of the same three tabs that use the
        /// alternate sprites.
        /// </summary>
        public Font[] m_TabFondArr; 
        /// <summary>
        /// Cloned whenever the pool has no usable node for a tab. The clone must have children
        /// named bkg, Checkmark and text, which UpdateTabList looks up by name.
        /// </summary>
        public GameObject m_tabInstTemplate;
        /// <summary>
        /// Content instance created by the last prefab-based tab. UpdateFuliPanel destroys it at
        /// the start of every redraw, and the attach callbacks store the new instance here.
        /// </summary>
        public GameObject m_actControlGo;

        /// <summary>
        /// Pooled tab instances in display order. Slot n holds the nth visible tab, not the nth
        /// entry of listTabType, because NONE entries are skipped without using a slot.
        /// </summary>
        private List<GameObject> m_listTabNode;

        /// <summary>
        /// Type selected when OpenTabList receives 0. UpdateTabList overwrites it with
        /// listTabType[0] whenever that first entry is not NONE.
        /// </summary>
        public int m_startIndex = 12;

        /// <summary>
        /// 福利content
        /// </summary>
        public GameObject m_fuliContent;
        /// <summary>
        /// 福利按钮的父Node
        /// </summary>
        public GameObject m_goTabGroup;

        /// <summary>
        /// 具体福利的面板
        /// </summary>
        public GameObject[] m_goFuliPanels;
        /// <summary>
        /// Resolved as a field initializer when the component is created, before Awake subscribes
        /// to its events; OnDestroy sets it back to null.
        /// </summary>
        FuliSys fuliSys = GameKernel.Get(EServiceType.FuliSys) as FuliSys;
       
        /// <summary>
        /// Shared header above the tab content. OnTabToggleValueChanged hides it for seven specific
        /// types and shows it for all others.
        /// </summary>
        public GameObject m_FuliPanelHead;
        /// <summary>
        /// 特殊的四个字吧
        /// </summary>
        public GameObject m_goSpecial;
        /// <summary>
        /// 海报特殊的道具
        /// </summary>
        public IconBox m_YlSpecialIcon;

         //WarAndFuliPanel
        public Button   m_btnWarFuli;
        /// <summary>
        /// Claim buttons and their labels follow the award bStatus values 0, 1 and 2, set by
        /// UpdateCountryWarFuliStatus and UpdateLevelSealFuliStatus.
        /// </summary>
        public Button   m_btnLevelSealFuli;
        public Text     m_texWarFuli;
        public Text     m_texLevelSealFuli;
        /// <summary>
        /// Poster caption shared by several tabs. Each case that uses it activates it and writes
        /// its own line. The war and seal cases only blank the text when their award data is
        /// missing.
        /// </summary>
        public Text     m_TexPoster;
        public Text     m_texFamilyFuliTip;
        /// <summary>
        /// Date range and required level for the online-time tab, both taken from
        /// fuliSys.onlineDate.
        /// </summary>
        public Text     m_texOnlineOpenTip;
        public Text     m_texOnlineLevelTip;
        /// <summary>
        /// 订阅和取消订阅图标
        /// </summary>
        public Text m_texSubscribe;

        //CountryWarAward
        public GameObject m_goRealCountryWarItem;
        /// <summary>
        /// Templates cloned into the matching award list parents. The lists grow or shrink to the
        /// current gift item count, and existing children are reused rather than recreated.
        /// </summary>
        public GameObject m_goCountryWarItem;
        public GameObject m_goLevelSealItem;
        public GameObject m_goCountryWarAwardList;
        public GameObject m_goLevelSealAwardList;
        //OnlineLevelFamilyFuli
        private OnlineLevelFamilyFuli threeTypeFuli;

        /// <summary>
        /// Creates the tab pool and subscribes the four FuliSys events. OnDestroy must remove these
        /// same handlers, or FuliSys would keep calling into a destroyed panel. The subscribe label
        /// is set here from the hero attribute so it is correct before any event arrives.
        /// </summary>
        void Awake()
        {
            m_listTabNode = new List<GameObject>();
            if (null != fuliSys)
            {
                fuliSys.m_evtUpdateTabList += UpdateTabList;
                fuliSys.m_evtUpdateFuliData += UpdateFuliPanel;
                fuliSys.m_evtUpdateFuliItem += UpdateFuliItem;
                fuliSys.m_evtUpdateSubscribeState += UpdateSubscribeState;
            }
            // May be null; every later use in this class checks it first.
            threeTypeFuli = transform.GetComponent<OnlineLevelFamilyFuli>();
            UpdateSubscribeStateText();
        }

        /// <summary>
        /// Rebuilds the tabs, then switches on the tab named after the requested type, or after
        /// m_startIndex when iType is 0. Example: iType 0 with m_startIndex 12 looks up the child
        /// named "12". Nothing happens when no child has that name or it has no Toggle.
        /// </summary>
        public void OpenTabList(int iType)
        {
            // The rebuild runs first so that m_startIndex reflects the current first tab and the
            // named children exist before the lookup.
            UpdateTabList();
            Transform trans;
            if (iType == 0)
                trans = (m_goTabGroup.transform.FindChild(m_startIndex.ToString()));
            else
                trans = (m_goTabGroup.transform.FindChild(iType.ToString()));
            if (trans == null)
                return;
            Toggle toggle = trans.GetComponent<Toggle>();
            // A toggle that is already on does not raise a change event when isOn is set to true
            // again, so the content is not reloaded in that case.
            if (toggle != null)
                toggle.isOn = true;
        }
        /// <summary>
        /// Builds one tab per non-NONE type among the first iTabCnt entries. Each tab is named by
        /// its type number, labelled from the type-name string table, and given its red point.
        /// Pooled nodes beyond the number now shown are left as they were; they are neither hidden
        /// nor removed.
        /// </summary>
        public void UpdateTabList()
        {
            if (fuliSys == null)
                return;
            List<int> ListFuliType = fuliSys.listTabType;
            // Only the first iTabCnt entries of listTabType are used, and positions holding
            // BENEFIT_TYPE_NONE get no tab. Each tab node is matched to its order among the shown
            // tabs, so a tab instance is reused when the panel is rebuilt instead of being created again.
            int iNode = 0;
            // iTabCnt must not exceed the count of listTabType, or the indexer throws.
            for (int i = 0; i < fuliSys.iTabCnt; i++)
            {
                if (ListFuliType[i] != (int)pelnelix.BenefitTabType.BENEFIT_TYPE_NONE)
                {

                    // Only index 0 can set the start tab. If listTabType[0] is NONE, m_startIndex
                    // keeps its previous value.
                    if (i == 0)
                        m_startIndex = ListFuliType[i];
                    GameObject oTabInst = null;
                    if (iNode < m_listTabNode.Count)
                    {
                        oTabInst = m_listTabNode[iNode];
                    }

                    // A pooled slot compares equal to null once its object has been destroyed,
                    // because of Unity's object equality. A fresh clone then replaces that slot in
                    // place.
                    if (oTabInst == null)
                    {
                        oTabInst = UnityEngine.Object.Instantiate(this.m_tabInstTemplate) as GameObject;
                        if (iNode < m_listTabNode.Count)
                            m_listTabNode[iNode] = oTabInst;
                        else
                            m_listTabNode.Add(oTabInst);
                    }
                    iNode++;
                    if (null != oTabInst)
                    {
                        oTabInst.SetActive(true);
                        // Passing false keeps the template's local layout during reparenting. The
                        // local transform is then reset so a reused node carries no leftover
                        // offset.
                        oTabInst.transform.SetParent(this.m_goTabGroup.transform, false);
                        oTabInst.transform.localPosition = Vector3.zero;
                        oTabInst.transform.localRotation = Quaternion.identity;
                        oTabInst.transform.localScale = Vector3.one;
                        oTabInst.SetActive(true);
                        // The numeric name is what OnTabToggleValueChanged parses with
                        // Convert.ToInt32 and what OpenTabList searches with FindChild.
                        oTabInst.name = ListFuliType[i].ToString();
                        if (oTabInst.name == ((int)pelnelix.BenefitTabType.BENEFIT_TYPE_NEWEST).ToString()
                           || oTabInst.name == ((int)pelnelix.BenefitTabType.BENEFIT_TYPE_TIMER).ToString()
                           || oTabInst.name == ((int)pelnelix.BenefitTabType.BENEFIT_TYPE_ANNIVERSARY_ACT).ToString())
                        {
                            Text imageText = null;
                            Image image = null;
                            image = (oTabInst.transform.Find("bkg")).GetComponent<Image>();
                            if (image != null)
                            {
                                image.sprite = m_TabSpriteArr[0];
                                // SetNativeSize resizes each image to the pixel size of its newly
                                // assigned sprite.
                                image.SetNativeSize();
                            }
                            image = (oTabInst.transform.Find("Checkmark")).GetComponent<Image>();
                            if (image != null)
                            {
                                image.sprite = m_TabSpriteArr[1];
                                image.SetNativeSize();
                            }
                            imageText = (oTabInst.transform.Find("text")).GetComponent<Text>();
                            if (imageText != null)
                            {
                                imageText.font = m_TabFondArr[0];
                            }
                        }
                        // dicTypeName maps a type to a string-table id; a type absent from it
                        // throws KeyNotFoundException. An empty or null name leaves the label the
                        // node already has.
                        string strName = fuliSys.typeNameBinStringTable.GetStringByID(fuliSys.dicTypeName[ListFuliType[i]]);
                        if (!(string.IsNullOrEmpty(strName)))
                            (oTabInst.transform.FindChild("text")).GetComponent<Text>().text = strName;
                        // Red points are set in two layers. The generic dicTypeRedState flag (1
                        // means show) is applied first. A type-specific check below, when one
                        // matches, calls ShowRedPoint again and decides the final state. Example:
                        // a FUND tab with dicTypeRedState 1 but IsNeedShowRedPoint false ends up
                        // without a point.
                        if (fuliSys.dicTypeRedState.ContainsKey(ListFuliType[i]))
                        {
                            bool bNeedShow = fuliSys.dicTypeRedState[ListFuliType[i]] == 1;
                            UI_Utl.ShowRedPoint(oTabInst, bNeedShow, 14, 14);
                        }
                        if (ListFuliType[i] == (int)pelnelix.BenefitTabType.BENEFIT_TYPE_FUND)
                        {
                            bool bNeedShow = Singleton<PCUserFuliSystem>.Instance.IsNeedShowRedPoint();
                            UI_Utl.ShowRedPoint(oTabInst, bNeedShow, 14, 14);
                        }
                        if (ListFuliType[i] == (int)pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT)
                        {
                            bool bNeedShow = fuliSys.GetTjbdRedPointState();
                            UI_Utl.ShowRedPoint(oTabInst, bNeedShow, 14, 14);
                        }
                        if (ListFuliType[i] == (int)pelnelix.BenefitTabType.BENEFIT_TYPE_GAME_TARGET)
                        {
                            // The game-target state comes from a Lua function call rather than
                            // from FuliSys.
                            bool bNeedShow = LuaScriptMgr.Instance.InvokeFunc<bool>("Fulisystem.getGameTargetInfoRedPointStatus", false);
                            UI_Utl.ShowRedPoint(oTabInst, bNeedShow, 14, 14);
                        }
                        // An activity tab shows a point when any activity flagged true in
                        // dicActRedPointsPage1 is also listed in hashSetActInfoPage1. True flags
                        // for activities outside that set are ignored, and the loop stops at the
                        // first match. The timer and anniversary tabs repeat this with pages 2 and
                        // 3.
                        if (ListFuliType[i] == (int)pelnelix.BenefitTabType.BENEFIT_TYPE_NEWEST)
                        {
                            bool bNeedShow = false;
                            foreach(var k in fuliSys.dicActRedPointsPage1)
                            {
                                int actId = k.Key;
                                bool actPointStatus = k.Value;
                                if (actPointStatus && fuliSys.hashSetActInfoPage1.Contains(actId))
                                {
                                    bNeedShow = true;
                                    break;
                                }
                            }
                            UI_Utl.ShowRedPoint(oTabInst, bNeedShow, 14, 14);
                        }
                        if (ListFuliType[i] == (int)pelnelix.BenefitTabType.BENEFIT_TYPE_TIMER)
                        {
                            bool bNeedShow = false;
                            foreach (var k in fuliSys.dicActRedPointsPage2)
                            {
                                int actId = k.Key;
                                bool actPointStatus = k.Value;
                                if (actPointStatus && fuliSys.hashSetActInfoPage2.Contains(actId))
                                {
                                    bNeedShow = true;
                                    break;
                                }
                            }
                            UI_Utl.ShowRedPoint(oTabInst, bNeedShow, 14, 14);
                        }
                        if (ListFuliType[i] == (int)pelnelix.BenefitTabType.BENEFIT_TYPE_ANNIVERSARY_ACT)
                        {
                            bool bNeedShow = false;
                            foreach (var k in fuliSys.dicActRedPointsPage3)
                            {
                                int actId = k.Key;
                                bool actPointStatus = k.Value;
                                if (actPointStatus && fuliSys.hashSetActInfoPage3.Contains(actId))
                                {
                                    bNeedShow = true;
                                    break;
                                }
                            }
                            UI_Utl.ShowRedPoint(oTabInst, bNeedShow, 14, 14);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Reacts only to a toggle turning on, so switching tabs (one off, one on) loads content
        /// once. The type is parsed from the GameObject name that UpdateTabList set; a non-numeric
        /// name makes Convert.ToInt32 throw.
        /// </summary>
        public void OnTabToggleValueChanged(Toggle togTab)
        {
            if (!togTab.isOn)
                return;
            fuliSys.curShowFuliType = Convert.ToInt32(togTab.gameObject.name);
            // For type 7 the header, the fixed panels and m_goSpecial keep their current
            // visibility, and only UpdateFuliPanel runs.
            if (fuliSys.curShowFuliType != 7)
            {
                if (this.m_FuliPanelHead != null)
                {
                    // The header is hidden for these seven types and shown for every other type.
                    switch((pelnelix.BenefitTabType)fuliSys.curShowFuliType)
                    {
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT:
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_FUND:
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_CDK_EXCHANGE:
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_NEWEST:
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_TIMER:
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_ANNIVERSARY_ACT:
                        case pelnelix.BenefitTabType.BENEFIT_TYPE_GAME_TARGET:
                            m_FuliPanelHead.SetActive(false);
                            break;
                        default:
                            m_FuliPanelHead.SetActive(true);
                            break;
                    }
                    
                }

                // Must run after curShowFuliType has been assigned, because SetFuliShowType reads
                // it to choose panels.
                this.SetFuliShowType();
            }
            UpdateFuliPanel();
        }

        /// <summary>
        /// Redraws the content for fuliSys.curShowFuliType and also handles m_evtUpdateFuliData.
        /// Every call first destroys the previously attached prefab, even for types that attach
        /// nothing. Types with no case here, such as FUND or CDK_EXCHANGE, only get that cleanup.
        /// </summary>
        public void UpdateFuliPanel()
        {
            if (m_actControlGo != null)
            {
                // Destroy takes effect at the end of the frame. The field is only replaced when an
                // attach callback runs.
                Destroy(m_actControlGo);
            }
            switch ((pelnelix.BenefitTabType)fuliSys.curShowFuliType)
            {
                case pelnelix.BenefitTabType.BENEFIT_TYPE_NEWEST:
                    UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Others/ActControlPanelUI.prefab", m_fuliContent, (GameObject attachedObj) =>
                    {
                        m_actControlGo = attachedObj;
                    });
                    // Newest, timer and anniversary request briefs 1, 2 and 3. This is the same
                    // order in which UpdateTabList reads the Page1, Page2 and Page3 red-point data
                    // for these tabs.
                    fuliSys.OnReqActBrief(1);
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_TIMER:
                    UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Others/ActControlPanelUI.prefab", m_fuliContent, (GameObject attachedObj) =>
                    {
                        m_actControlGo = attachedObj;
                    });
                    fuliSys.OnReqActBrief(2);
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_ANNIVERSARY_ACT:
                    UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Others/ActControlPanelUI.prefab", m_fuliContent, (GameObject attachedObj) =>
                    {
                        m_actControlGo = attachedObj;
                    });
                    fuliSys.OnReqActBrief(3);
                    break;
                // Sign-in content lives in m_goFuliPanels[0], which SetFuliShowType activates only
                // when the current type is 1. A SignFuli component is added on first use and is
                // initialized on every visit.
                case pelnelix.BenefitTabType.BENEFIT_TYPE_DAILY_SIGNIN:
                    this.m_TexPoster.gameObject.SetActive(true);
                    this.m_TexPoster.text = "本週簽到特別福利";
                    // The poster's special item icon is filled before the sign-in list is
                    // initialized.
                    UpdatePosterSpecialAward();
                    SignFuli signFuli = this.m_goFuliPanels[0].GetComponent<SignFuli>();
                    if (signFuli == null)
                    {
                        // AddComponent attaches a new SignFuli; the following GetComponent returns
                        // that same instance.
                        this.m_goFuliPanels[0].AddComponent<SignFuli>();
                        signFuli = this.m_goFuliPanels[0].GetComponent<SignFuli>();
                    }
                    if (null != signFuli)
                    {
                        signFuli.InitInfo();
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_ONLINE_TIME:
                    // The tab click is reported first. The dates and level below are read from
                    // fuliSys.onlineDate immediately, within this same call.
                    fuliSys.OnReqClickTab((int)pelnelix.BenefitTabType.BENEFIT_TYPE_ONLINE_TIME);
                    this.m_TexPoster.gameObject.SetActive(true);
                    this.m_TexPoster.text = "在線就得豪禮";
                    DateTime BeginTime = TimeUtility.GetDateTime((int)fuliSys.onlineDate.dwActBeginTime);
                    DateTime EndTime = TimeUtility.GetDateTime((int)fuliSys.onlineDate.dwActEndTime);
                    int needLv = fuliSys.onlineDate.iNeedLevel;
                    // The year appears only when begin and end fall in different years. Example:
                    // begin month 3 day 1 and end month 3 day 7 of one year give "3月1日-3月7日". A
                    // range crossing a year boundary prefixes each side with its year.
                    if (EndTime.Year != BeginTime.Year)
                    {
                        string strbeginTime = BeginTime.Year.ToString() + "年" + BeginTime.Month.ToString() + "月" + BeginTime.Day.ToString() + "日";
                        string strendTime = EndTime.Year.ToString() + "年" + EndTime.Month.ToString() + "月" + EndTime.Day.ToString() + "日";
                        m_texOnlineOpenTip.text = "活動時間:" + string.Format("{0}-{1}", strbeginTime, strendTime);
                    }
                    else
                    {
                        string strbeginTime = BeginTime.Month.ToString() + "月" + BeginTime.Day.ToString() + "日";
                        string strendTime = EndTime.Month.ToString() + "月" + EndTime.Day.ToString() + "日";
                        m_texOnlineOpenTip.text = "活動時間:" + string.Format("{0}-{1}", strbeginTime, strendTime);
                    }
                    m_texOnlineLevelTip.text = "領取等級：需要" + needLv.ToString() + "級及以上";
                    if (null != threeTypeFuli)
                    {
                        // One OnlineLevelFamilyFuli serves three tabs. The award dictionary is
                        // swapped in first, and the argument is 0, 1 or 2 for online, level and
                        // family. UpdateFuliItem repeats the same three pairs.
                        threeTypeFuli.m_DicThreeTypeInfo = fuliSys.DicOnLineFuliAward;
                        threeTypeFuli.UpdateThreeTypeFuliPanel(0);
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_REACH_LEVEL:
                    this.m_TexPoster.gameObject.SetActive(true);
                    this.m_TexPoster.text = "每升10級都有驚喜哦";
                    if (null != threeTypeFuli)
                    {
                        threeTypeFuli.m_DicThreeTypeInfo = fuliSys.DicLevelFuliAward;
                        threeTypeFuli.UpdateThreeTypeFuliPanel(1);
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_FAMILY_GAME:
                    this.m_TexPoster.gameObject.SetActive(true);
                    this.m_TexPoster.text = "家族齊心 其利斷金";
                    // familyStartTime and familyEndTime are added as seconds to the epoch. The
                    // epoch is converted to local time first, so the results read as local clock
                    // times.
                    DateTime origin = new DateTime(1970, 1, 1);
                    DateTime startTime = origin.ToLocalTime();
                    DateTime startTime2 = startTime.AddSeconds(fuliSys.familyStartTime);
                    DateTime endTime2 = startTime.AddSeconds(fuliSys.familyEndTime);

                    string strbeginTime2 = startTime2.Month.ToString() + "月" + startTime2.Day.ToString() + "日";
                    // The end text shows the end hour plus one. Example: an end at 21:59 shows
                    // 22時, and an end in hour 23 shows 24時.
                    string strendTime2 = endTime2.Month.ToString() + "月" + endTime2.Day.ToString() + "日" + (endTime2.Hour + 1).ToString() + "時";
                    m_texFamilyFuliTip.text = string.Format("{0}-{1}", strbeginTime2, strendTime2) + ",所在家族達到一定的等級即可領取";
                    if (null != threeTypeFuli)
                    {
                        threeTypeFuli.m_DicThreeTypeInfo = fuliSys.DicFamilyLevelFuliAward;
                        threeTypeFuli.UpdateThreeTypeFuliPanel(2);
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_JOIN_WAR:
                    // Without award data the poster text is blanked, but its visibility is left as
                    // it was. The reward list and button also keep whatever they showed before.
                    if (null != fuliSys.countryWarFuli)
                    {
                        this.m_TexPoster.gameObject.SetActive(true);
                        this.m_TexPoster.text = "參加國戰 可領取榮耀禮物";
                        SetCountryWarAward(fuliSys.countryWarFuli);
                        UpdateCountryWarFuliStatus();
                    }
                    else
                    {
                        this.m_TexPoster.text = string.Empty;
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_LEVEL_SEAL:
                    if (null != fuliSys.levelSealFuli)
                    {
                        this.m_TexPoster.gameObject.SetActive(true);
                        // Example: iLevelSealGrade 60 produces 慶本服60級封印，豪禮天天領.
                        this.m_TexPoster.text = "慶本服" + fuliSys.levelSealFuli.stKey.iLevelSealGrade + "級封印，豪禮天天領";
                        SetLevelSealAward(fuliSys.levelSealFuli);
                        UpdateLevelSealFuliStatus();
                    }
                    else
                    {
                        this.m_TexPoster.text = string.Empty;
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_WEB_SURVEY:
                    // The survey tab only sends the request; nothing is drawn into the panel here.
                    fuliSys.OnReqGoSurvey();
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_GAME_TARGET:
                    UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Others/gameTargetPanel.prefab", m_fuliContent, (GameObject attachedObj) => 
                    {
                        m_actControlGo = attachedObj;
                    });
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT:
                    // Each time this tab is selected, an open-tag message built with 0 as its
                    // second argument is sent to the game server.
                    CSPKG msgBody = ProtocolUtility.BuildCSMsg((int)EnmCmdID.CS_REQ_OPEN_TJBD_EXCHANGE_TAG, 0);
                    NetworkSys netWorkSys = Singleton<NetworkSys>.Instance;
                    netWorkSys.SendCSMsg(ref msgBody, eYlmConnectorType.GameSvr);
                    // The red point is cleared in three places, in this order: the flag on
                    // FuliSys, the window's entry button via RefreshFuliRedBtn, and the tab
                    // itself.
                    if (fuliSys.GetTjbdRedPointState())
                    {
                        fuliSys.SetTjbdRedPointState(false);
                        fuliSys.RefreshFuliRedBtn();
                        List<int> ListFuliType = fuliSys.listTabType;
                        for (int i = 0; i < fuliSys.iTabCnt; i++)
                        {
                            if (ListFuliType[i] != (int)pelnelix.BenefitTabType.BENEFIT_TYPE_NONE
                                && ListFuliType[i] == (int)pelnelix.BenefitTabType.BENEFIT_TYPE_TJBD_ACT)
                            {
                                var oTabInst = m_goTabGroup.transform.GetChild(i).gameObject;
                                UI_Utl.ShowRedPoint(oTabInst, false, 14, 14);
                            }
                        }
                    }
                    break;
                
            }
        }

        /// <summary>
        /// 福利单项的更新
        /// </summary>
        /// <param name="itemAward"></param>
        public void UpdateFuliItem(CSOneBenefitAward itemAward)
        {
            // Handles m_evtUpdateFuliItem. The award's bAwardType picks which part is refreshed,
            // whether or not that tab is the one currently on screen.
            byte btype = itemAward.bAwardType;
            switch ((pelnelix.BenefitTabType)(btype))
            {
                case pelnelix.BenefitTabType.BENEFIT_TYPE_DAILY_SIGNIN:
                    SignFuli signFuli = this.m_goFuliPanels[0].GetComponent<SignFuli>();
                    if (signFuli == null)
                    {
                        this.m_goFuliPanels[0].AddComponent<SignFuli>();
                        signFuli = this.m_goFuliPanels[0].GetComponent<SignFuli>();
                    }
                    // The sign-in day comes from the award key. DicSignFuliAward must contain that
                    // day or the lookup throws.
                    if (null != signFuli)
                        signFuli.UpdateItem(itemAward.stKey.stSignIn.iDay, fuliSys.DicSignFuliAward[itemAward.stKey.stSignIn.iDay]);
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_ONLINE_TIME:
                    if (null != threeTypeFuli)
                    {
                        threeTypeFuli.m_DicThreeTypeInfo = fuliSys.DicOnLineFuliAward;
                        threeTypeFuli.UpdateThreeTypeFuliPanel(0);
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_REACH_LEVEL:
                    if (null != threeTypeFuli)
                    {
                        threeTypeFuli.m_DicThreeTypeInfo = fuliSys.DicLevelFuliAward;
                        threeTypeFuli.UpdateThreeTypeFuliPanel(1);
                    }
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_FAMILY_GAME:
                    if (null != threeTypeFuli)
                    {
                        threeTypeFuli.m_DicThreeTypeInfo = fuliSys.DicFamilyLevelFuliAward;
                        threeTypeFuli.UpdateThreeTypeFuliPanel(2);
                    }
                    break;
                // War and seal items only refresh the button state. The reward icons stay as
                // SetCountryWarAward or SetLevelSealAward last drew them.
                case pelnelix.BenefitTabType.BENEFIT_TYPE_JOIN_WAR:
                    UpdateCountryWarFuliStatus();
                    break;
                case pelnelix.BenefitTabType.BENEFIT_TYPE_LEVEL_SEAL:
                    UpdateLevelSealFuliStatus();
                    break;
            }
        }

        /// <summary>
        /// 查询订阅状态
        /// </summary>
        private void QuerySubscribeState()
        {
            if (fuliSys != null)
            {
                fuliSys.QuerySubscribe();
            }
        }

        /// <summary>
        /// 更新订阅状态的文本
        /// </summary>
        private void UpdateSubscribeStateText()
        {
            // The subscribe control (the label's parent) is visible only when the login platform
            // is Wechat. The label text is still written on every platform.
            if (EnterGameData.m_ePlatForm == ApolloPlatform.Wechat)
            {
                m_texSubscribe.gameObject.transform.parent.gameObject.SetActive(true);
            }
            else
            {
                m_texSubscribe.gameObject.transform.parent.gameObject.SetActive(false);
            }

            // PlayIsSubscription equal to 0 gives the subscribe text. Any other value, or a
            // missing hero or attribute set, gives the cancel text.
            IActorManager actorMgrSys = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            var pkActor = actorMgrSys.GetHero();
            if (null != pkActor && null != pkActor.Attribute && pkActor.Attribute.GetByteAttribute((int)Property.PlayIsSubscription) == 0)
            {
                m_texSubscribe.text = "訂閱提醒";
            }
            else
            {
                m_texSubscribe.text = "取消訂閱";
            }
        }

        /// <summary>
        /// 更新订阅的状态字段
        /// </summary>
        /// <param name="isSubscription"></param>
        void UpdateSubscribeState(bool isSubscription)
        {
            // The bool from the event is not used; the label is re-read from the hero attribute
            // instead.
            UpdateSubscribeStateText();
        }

        /// <summary>
        /// 显示具体福利页面
        /// </summary>
        public void SetFuliShowType()
        {
            // Panel i is shown only when the current type equals i + 1. Example: type 3 shows
            // m_goFuliPanels[2] and hides the rest, and a type outside 1 to Length hides them all.
            // m_goSpecial gets the same state on every pass and is not touched at all when the
            // array is empty.
            for (int i = 0; i < this.m_goFuliPanels.Length; i++)
            {
                if (this.m_goSpecial != null)
                {
                    if (fuliSys.curShowFuliType == (int)pelnelix.BenefitTabType.BENEFIT_TYPE_SPECIAL)
                    {
                        this.m_goSpecial.SetActive(true);
                    }
                    else
                    {
                        this.m_goSpecial.SetActive(false);
                    }
                }
                if (this.m_goFuliPanels[i] != null)
                {
                    if (fuliSys.curShowFuliType == i + 1)
                    {

                        this.m_goFuliPanels[i].SetActive(true);
                    }
                    else
                    {
                        this.m_goFuliPanels[i].SetActive(false);
                    }
                }
            }
        }

        /// <summary>
        /// 更新特殊福利海报的特殊道具
        /// </summary>
        public void UpdatePosterSpecialAward()
        {
            CSOneBenefitAward signAward;
            // The poster item is the sign-in award stored under key 99 of DicSignFuliAward. When
            // that key is absent, or the props cannot be built, the icon keeps its earlier
            // content.
            if (fuliSys.DicSignFuliAward.TryGetValue(99, out signAward))
            {
                int itemNo = signAward.iAwardItemNo;
                IGamePropsSys ipSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                GameProps gp = ipSys.BuildGameProps((uint)itemNo);
                if (gp != null)
                {
                    // The award count and a bound status are set on the built props before the
                    // icon displays them.
                    gp.Count = signAward.nAwardItemCnt;
                    gp.SetBindStatus((byte)(CommonBool.COMMON_BOOL_TRUE));
                    this.m_YlSpecialIcon.SetProps(gp);
                }
            }
        }

        /// <summary>
        /// 国战福利状态
        /// </summary>
        public void UpdateCountryWarFuliStatus()
        {
            if (null != fuliSys.countryWarFuli)
            {
                // Status 0 greys and disables the button, 1 ungreys it, and 2 greys it with the
                // claimed label. Any other value changes nothing.
                switch (fuliSys.countryWarFuli.bStatus)
                {
                    case 0:
                        UI_Utl.SetButtonGrey(m_btnWarFuli.gameObject, true);
                        m_btnWarFuli.interactable = false;
                        m_texWarFuli.text = "領取";
                        break;
                    case 1:
                        UI_Utl.SetButtonGrey(m_btnWarFuli.gameObject, false);
                        m_texWarFuli.text = "領取";
                        break;
                    case 2:
                        UI_Utl.SetButtonGrey(m_btnWarFuli.gameObject, true);
                        m_texWarFuli.text = "已領取";
                        break;
                }
            }
        }

        public void OnClickGetCountryWarFuli()
        {
            if (null != fuliSys.countryWarFuli)
            {
                // Sends the claim with the stored award's type and key; bStatus is not checked in
                // this method.
                fuliSys.OnReqFuliAward(fuliSys.countryWarFuli.bAwardType, fuliSys.countryWarFuli.stKey);
            }
        }

        public void OnClickJoinCountyWar()
        {
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null == uiSys)
            {
                return;
            }
            // Loads the activity window and, in the load callback, opens it on the ROUND_KING
            // schedule entry.
            uiSys.ReqLoadUI(UIID.UIID_ACTIVITYUI, null, null, UILayer.UILayer_Illegal, (object para, GameObject go) =>
            {
                ActivityUI actUI = go.GetComponent<ActivityUI>();
                actUI.OpenActivityUI((int)Round_ScheduleTable.ROUND_KING);
            });
        }

        /// <summary>
        /// 封印福利状态
        /// </summary>
        public void UpdateLevelSealFuliStatus()
        {
            if (null != fuliSys.levelSealFuli)
            {
                // Status 0 and 1 both leave the seal button ungreyed with the claim label, so a
                // status-0 click still reaches OnClickGetLevelSealFuli and its notice. Status 2
                // greys the button and shows the claimed label.
                switch (fuliSys.levelSealFuli.bStatus)
                {
                    case 0:
                        UI_Utl.SetButtonGrey(m_btnLevelSealFuli.gameObject, false);
                        m_texLevelSealFuli.text = "領取";
                        break;
                    case 1:
                        UI_Utl.SetButtonGrey(m_btnLevelSealFuli.gameObject, false);
                        m_texLevelSealFuli.text = "領取";
                        break;
                    case 2:
                        UI_Utl.SetButtonGrey(m_btnLevelSealFuli.gameObject, true);
                        m_texLevelSealFuli.text = "已領取";
                        break;
                }
            }
        }

        public void OnClickGetLevelSealFuli()
        {
            if (null != fuliSys.levelSealFuli)
            {
                // Status 0 shows the level notice, 1 sends the claim, and 2 or any other value
                // does nothing.
                if (fuliSys.levelSealFuli.bStatus == 0)
                {
                    Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "此禮包為達到封印等級的勇士專屬，請加油升級哦");
                }
                if (fuliSys.levelSealFuli.bStatus == 1)
                {
                    fuliSys.OnReqFuliAward(fuliSys.levelSealFuli.bAwardType, fuliSys.levelSealFuli.stKey);
                }
            }
        }

        public void SetCountryWarAward( CSOneBenefitAward oneFuliAward)
        {
            // Draws rewards only when bSendType is COMMON_BOOL_YES. The single item (iAwardItemNo)
            // goes to its own real-item slot, while gift-show entries with a non-zero ItemID fill
            // the list.
            if (null != oneFuliAward)
            {
                IGamePropsSys iGameProSys = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                List<pelnelix.GiftItem> lstAwardItem = new List<pelnelix.GiftItem>();
                if (oneFuliAward.bSendType == (byte)CommonBool.COMMON_BOOL_YES)
                {
                    if (oneFuliAward.iAwardItemNo != 0)
                    {
                        IconBox iconRealAwardBox = m_goRealCountryWarItem.transform.FindChild("icon").GetComponent<IconBox>();
                        GameProps gp = iGameProSys.BuildGameProps((uint)oneFuliAward.iAwardItemNo);
                        if (gp != null)
                        {
                            gp.Count = oneFuliAward.nAwardItemCnt;
                            gp.SetBindStatus((byte)(CommonBool.COMMON_BOOL_TRUE));
                            m_goRealCountryWarItem.SetActive(true);
                            iconRealAwardBox.SetProps(gp);
                        }
                    }

                    pelnelix.FuliGift oneFuliGift;
                    if (oneFuliAward.iGiftShowID != 0 && fuliSys.dicGiftShow.TryGetValue(oneFuliAward.iGiftShowID, out oneFuliGift))
                    {
                        for (int i = 0; i < oneFuliGift.GiftContent.Length; i++)
                        {
                            if (oneFuliGift.GiftContent[i].ItemID != 0)
                            {
                                lstAwardItem.Add(oneFuliGift.GiftContent[i]);
                            }
                        }
                    }

                    // The list's children are reused. Clones are added up to the item count, and
                    // surplus children are destroyed. Example: 2 children and 5 items add 3
                    // clones; 5 children and 2 items destroy children 2 to 4.
                    int cloneCountryWarItemCnt = m_goCountryWarAwardList.transform.childCount;
                    for (int i = cloneCountryWarItemCnt; i < lstAwardItem.Count; i++)
                    {
                        GameObject goClone = null;
                        goClone = UnityEngine.Object.Instantiate(this.m_goCountryWarItem) as GameObject;
                        if (null == goClone)
                        {
                            return;
                        }
                        goClone.SetActive(true);
                        // SetParent keeps the world position by default, so local position, scale
                        // and rotation are reset right after.
                        goClone.transform.SetParent(this.m_goCountryWarAwardList.transform);
                        goClone.transform.localPosition = Vector3.zero;
                        goClone.transform.localScale = Vector3.one;
                        goClone.transform.localRotation = Quaternion.identity;
                    }

                    for (int i = lstAwardItem.Count; i < cloneCountryWarItemCnt; i++)
                    {
                        Transform trans = m_goCountryWarAwardList.transform.GetChild(i);
                        if (null != trans)
                        {
                            UnityEngine.Object.Destroy(trans.gameObject);
                        }
                    }

                    // Destroy is deferred, but this loop only reads children below the item count,
                    // so pending destroyed ones are never touched.
                    for (int i = 0; i < lstAwardItem.Count; i++)
                    {
                        GameObject goItem = m_goCountryWarAwardList.transform.GetChild(i).gameObject;
                        IconBox iconBox = goItem.transform.FindChild("icon").GetComponent<IconBox>();
                        GameProps gp = iGameProSys.BuildGameProps((uint)lstAwardItem[i].ItemID);
                        if (gp != null)
                        {
                            gp.Count = lstAwardItem[i].ItemNum;
                            gp.SetBindStatus((byte)(CommonBool.COMMON_BOOL_TRUE));
                            iconBox.SetProps(gp);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Uses the same reuse scheme as SetCountryWarAward, except that the single award item
        /// becomes the first list entry instead of filling a separate slot, so it lands in child 0.
        /// </summary>
        public void SetLevelSealAward(CSOneBenefitAward oneFuliAward)
        {
            if (null != oneFuliAward)
            {
                IGamePropsSys gpSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                List<pelnelix.GiftItem> lstAwardItem = new List<pelnelix.GiftItem>();
                if (oneFuliAward.bSendType == (byte)CommonBool.COMMON_BOOL_YES)
                {
                    if (oneFuliAward.iAwardItemNo != 0)
                    {
                        pelnelix.GiftItem giftItem = new pelnelix.GiftItem();
                        giftItem.ItemID = oneFuliAward.iAwardItemNo;
                        giftItem.ItemNum = oneFuliAward.nAwardItemCnt;
                        lstAwardItem.Add(giftItem);
                    }

                    pelnelix.FuliGift oneFuliGift;
                    if (oneFuliAward.iGiftShowID != 0 && fuliSys.dicGiftShow.TryGetValue(oneFuliAward.iGiftShowID, out oneFuliGift))
                    {
                        for (int i = 0; i < oneFuliGift.GiftContent.Length; i++)
                        {
                            if (oneFuliGift.GiftContent[i].ItemID != 0)
                            {
                                lstAwardItem.Add(oneFuliGift.GiftContent[i]);
                            }
                        }
                    }

                    int cloneLevelSealItemCnt = m_goLevelSealAwardList.transform.childCount;
                    for (int i = cloneLevelSealItemCnt; i < lstAwardItem.Count; i++)
                    {
                        GameObject goClone = null;
                        goClone = UnityEngine.Object.Instantiate(this.m_goLevelSealItem) as GameObject;
                        if (null == goClone)
                        {
                            return;
                        }
                        goClone.SetActive(true);
                        goClone.transform.SetParent(this.m_goLevelSealAwardList.transform);
                        goClone.transform.localPosition = Vector3.zero;
                        goClone.transform.localScale = Vector3.one;
                        goClone.transform.localRotation = Quaternion.identity;
                    }

                    for (int i = lstAwardItem.Count; i < cloneLevelSealItemCnt; i++)
                    {
                        Transform trans = m_goLevelSealAwardList.transform.GetChild(i);
                        if (null != trans)
                        {
                            UnityEngine.Object.Destroy(trans.gameObject);
                        }
                    }

                    for (int i = 0; i < lstAwardItem.Count; i++)
                    {
                        GameObject goItem = m_goLevelSealAwardList.transform.GetChild(i).gameObject;
                        IconBox iconBox = goItem.transform.FindChild("icon").GetComponent<IconBox>();
                        GameProps gp = gpSys.BuildGameProps((uint)lstAwardItem[i].ItemID);
                        if (gp != null)
                        {
                            gp.Count = lstAwardItem[i].ItemNum;
                            gp.SetBindStatus((byte)(CommonBool.COMMON_BOOL_TRUE));
                            iconBox.SetProps(gp);
                        }
                    }
                }
            }
        }

        public void OnClickHuoDong()
        {
            // The attached instance is not stored in m_actControlGo, so UpdateFuliPanel does not
            // destroy it on the next redraw.
            UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Others/ActControlPanelUI.prefab", m_fuliContent, (GameObject attachedObj) =>
            {
            });
        }

        public void OnClickCDKExchange()
        {
            string strOpenid = ApolloManager.TDIR_OPEN_ID;
            // The open id is escaped with Uri.EscapeDataString before being appended as a query
            // value. Nothing opens when the id is null or empty.
            if (!string.IsNullOrEmpty(strOpenid))
            {
                SysUtl.OpenUrl("https://cdk.example/act/agile/38450/index.html?openid=" + Uri.EscapeDataString(strOpenid), false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
            }
        }

        public void OnClickClose()
        {
            // The open flag on FuliSys is cleared before the UI lookup, so it is cleared even when
            // the UI system is unavailable.
            fuliSys.bIsOpenFuliPanel = false;
            IUISys uiSys = GameKernel.Get(EServiceType.UISys) as IUISys;
            if (null == uiSys)
            {
                return;
            }
            uiSys.DestroyUI(UIID.UIID_FuliPanel);
        }

        /// <summary>
        /// Asks for confirmation, then subscribes when the hero's PlayIsSubscription is 0 and
        /// unsubscribes otherwise. With no hero, the unsubscribe branch is taken. The request is
        /// sent only from the OK callback.
        /// </summary>
        public void OnClickSubcribe()
        {
            string errInfoText = string.Empty;
            //获取角色信息
            IActorManager actorMgrSys = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            if (actorMgrSys == null)
            {
                return;
            }
            SceneActor pkActor = actorMgrSys.GetHero();

            IGameTextManager gameTextSys = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
            IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (gameTextSys == null || uiSys == null)
            {
                return;
            }
            //显示订阅状态
            if (pkActor != null && pkActor.Attribute.GetByteAttribute((int)Property.PlayIsSubscription) == 0)
            {
                gameTextSys.GetGameText(ENMGameTextID.TEXTID_CONFIRM_SUBSCRIPTION, out errInfoText);
                //向玩家确认是否订阅
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, errInfoText, true, (object para) =>
                {
                    fuliSys.ReqSubscribe();
                });
            }
            else//显示取消订阅状态
            {
                gameTextSys.GetGameText(ENMGameTextID.TEXTID_CONFIRM_UNSUBSCRIPTION, out errInfoText);
                //向玩家确认是否取消订阅
                uiSys.NotifyMessage(ENMMessageBoxType.OK_CANCEL, errInfoText, true, (object para) =>
                {
                    fuliSys.ReqUnsubscribe();
                });
            }
        }

        /// <summary>
        /// Removes the four event handlers that Awake added and resets curShowFuliType to NONE, so
        /// FuliSys keeps no type for a closed window. It then destroys the pooled tab instances and
        /// drops the serialized references.
        /// </summary>
        void OnDestroy()
        {
            if (null != fuliSys)
            {
                fuliSys.m_evtUpdateTabList -= UpdateTabList;
                fuliSys.m_evtUpdateFuliData -= UpdateFuliPanel;
                fuliSys.m_evtUpdateFuliItem -= UpdateFuliItem;
                fuliSys.m_evtUpdateSubscribeState -= UpdateSubscribeState;
                fuliSys.curShowFuliType = (int)pelnelix.BenefitTabType.BENEFIT_TYPE_NONE;
            }
            fuliSys = null;
            m_goTabGroup = null;
            m_FuliPanelHead = null;
            m_goSpecial = null;
            m_YlSpecialIcon = null;
            m_btnWarFuli = null;
            m_btnLevelSealFuli = null;
            m_texWarFuli = null;
            m_texLevelSealFuli = null;
            m_TexPoster = null;
            m_texFamilyFuliTip = null;
            m_goRealCountryWarItem = null;
            m_goCountryWarItem = null;
            m_goLevelSealItem = null;
            m_goCountryWarAwardList = null;
            m_goLevelSealAwardList = null;
            threeTypeFuli = null;
            m_fuliContent = null;
            if (m_goFuliPanels != null)
            {
                for (int i = 0; i < m_goFuliPanels.Length; i++)
                {
                    m_goFuliPanels[i] = null;
                }
                m_goFuliPanels = null;
            }
            if(m_listTabNode != null)
            {
                for (int i = 0; i < m_listTabNode.Count; i++)
                {
                    // Destroys each pooled tab instance; the list is cleared afterwards so no
                    // destroyed entries remain in the pool.
                    UnityEngine.Object.Destroy(m_listTabNode[i]);
                }
                m_listTabNode.Clear();
            }
            m_texSubscribe = null;
        }
    }
}
