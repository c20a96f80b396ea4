/*
 * Drives the title panel: category tabs with title counts, the titles active for attributes and
 * for display, and the rows, details, buttons and preview of the selected title. Awake hooks
 * ReFreshUIData to the title manager's refresh event, and OnEnable resets the per-category unread
 * lists and requests the title list. ReFreshUIData fills the labels and new-title markers and
 * builds the current category's list, which ShowTitles sorts and lays out in pooled rows through
 * GenerateTitleText. OnSelectTitle unfolds the selected suite, redraws the rows and refreshes
 * every detail panel. Unread IDs are reported as read on disable and destroy.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.UI;
using DG.Tweening;
using pelnelix;
using net;
using CyteTia.Framework;

namespace CyteTia
{
    public class TitleViewUI : MonoBehaviour
    {
        /// <summary>
        /// Selects which update effect PlayEffect restarts: 0 the active-title effect, 1 the
        /// shown-title effect, 2 both, any other value neither. Inside this class it is only reset
        /// to -1, on enable and after each PlayEffect, so a value set from outside is used by the
        /// next refresh that reaches PlayEffect.
        /// </summary>
        public static int EffectPos = -1;
        /// <summary>
        /// Number of title categories. ReFreshUIData gives up unless RedPoints has exactly this
        /// many entries, OnSelectTitle gives up unless m_ReadListByType does, and category values 1
        /// to this count map to indices 0 to count minus 1.
        /// </summary>
        public int m_TypeCount = 5;
        public Toggle[] m_TitleToggle;  //稱號類型開關
        public Text m_PowerText;  //總戰力
        public Text m_TitleTotleCount;  //總稱號
        public Text m_ActivedTitleText;  //啟動稱號
        public Text m_ShowedTitleText;  //顯示稱號
        public Text m_ArmyTitle;  //軍銜
        public Text m_SocialTitle;  //社會
        public Text m_Achievement;  //成就
        public Text m_NormalTitle;  //普通
        public Text m_SpecialTitle;  //特殊
        public Text m_BackGroundTitle;  //來歷
        public Text m_BackGroundText;  //來歷内容
        public Text m_SubUIPropertyTitle;  //屬性標題
        public Text m_SubUIPropertyContext;  //屬性内容
        public Text m_SubUIEffectTitle;  //效果標題
        public Text m_SubUIEffectText;  //效果内容
        public Text m_SubUIPowerBaseText;  //屬性戰力
        public Text m_SubUIPowerBonusText;  //戰力變化
        public Text m_SubUITitleLeftTimeText;  //剩餘時間
        public Image m_SubUIShowImg;  //特殊/獨特稱號顯示
        public GameObject m_TitleMoreArrow;  //稱號左右箭頭
        public GameObject m_PropertyMoreArrow;  //屬性上下箭頭
        public RectTransform m_TitleScrollRect;  //稱號滑動列表區域
        public Scrollbar m_TitleSchrollBar;
        public RectTransform m_PropertyBaseScrollRect;  //基礎屬性滑動區域
        public RectTransform m_PropertyActiveScrollRect;  //未來特效屬性滑動區域
        public Image m_SelectImg;  //稱號選擇框
        public Button m_ActiveBtn;  //啟動按鈕
        public GameObject TitleTextPrefab;  //稱號文字Pannel
        public GameObject[] RedPoints;  //NEW標識
        ITitleManager m_titleMgr = null;  //稱號管理器
        /// <summary>
        /// One flag per category saying whether its new-title marker shows; null until the first
        /// refresh. A category whose flag is false, because it was opened or never held a new
        /// title, has its remaining unread IDs reported as read on disable and destroy, while a
        /// still-marked category keeps them.
        /// </summary>
        private bool[] m_RedPointsBoolArry;

        /// <summary>
        /// Height of one row. ShowTitles makes the list height the larger of rows times this and
        /// m_sizeScrollRect: 10 rows give 650, while 5 rows give 325, which is raised to 438.5.
        /// Rows are placed this far apart going down.
        /// </summary>
        private float m_sizeTitleName = 65f;  //爲單條稱號pannel高度
        private float m_sizeScrollRect = 438.5f;
        /// <summary>
        /// Pool of row components, reused by slot index and grown by instantiating TitleTextPrefab;
        /// rows past the last slot used in a layout are hidden rather than destroyed.
        /// </summary>
        private List<TitleName> m_lstTitlesText = new List<TitleName>(); //顯示當前列表裏的稱號

        /// <summary>
        /// Top-level titles of the current category, rebuilt in ReFreshUIData and sorted in
        /// ShowTitles.
        /// </summary>
        private List<ClientTitleInfo> m_lstCurShowTitle = new List<ClientTitleInfo>();
        /// <summary>
        /// Sub-titles of the currently unfolded suite, filled by FoldTitles and drawn directly
        /// under their parent row.
        /// </summary>
        private List<ClientTitleInfo> m_lstCurShowSubTitle = new List<ClientTitleInfo>();
        /// <summary>
        /// Position every preview image is reset to before SetSpecial shifts it, so shifts do not
        /// add up across selections.
        /// </summary>
        private Vector3 m_imageLocalPos = Vector3.zero;
        /// <summary>
        /// Last ID passed to OnSelectTitle, stored before its guard; a tab click selects it again.
        /// </summary>
        private int m_selectedTitleID = -1;
        /// <summary>
        /// ID read by the detail panels, buttons and preview; set only once OnSelectTitle passes
        /// its guard, and -1 until then.
        /// </summary>
        private int m_CurSelectTitleID = -1; //最新選中的稱號ID
        private ENMTitleType m_CurentSelectType = ENMTitleType.eArmyType;
        private Vector3 m_TitleOriginPos = Vector3.zero;
        /// <summary>
        /// Per category, IDs of new titles the player has not selected yet. Filled when
        /// ReFreshUIData reloads new-title data, shrunk by OnSelectTitle, and read by
        /// GenerateTitleText to mark rows as new.
        /// </summary>
        private List<List<int>> m_ReadListByType = new List<List<int>>();
        /// <summary>
        /// IDs handed to the manager's ReqReadNewTitle as read; fed by OnSelectTitle and, on
        /// disable and destroy, by the unread lists of unmarked categories.
        /// </summary>
        private List<int> m_ReadedList = new List<int>();

        public ActiveTitleUI m_ActiveTitleUI;
        public Sprite[] m_BtnStatesSprite;
        public Button m_ActiveAttr;  //啟動屬性
        public Button m_ActiveView;  //啟動稱號
        public Button m_ActiveBoth;  //都啟動
        public Text m_ActiveAttrText;
        public Text m_ActiveViewText;
        public Text m_ActiveBothText;

        public GameObject m_titleUpdateEffectActive;
        public GameObject m_titleUpdateEffectShow;

        /// <summary>
        /// Raised with the chosen category after a tab click has refreshed the panel.
        /// </summary>
        public static System.Action<ENMTitleType> OnTitleTabClick;
        /// <summary>
        /// Removing the handler before adding it keeps this instance registered on the manager's
        /// refresh event only once; OnDestroy removes it again.
        /// </summary>
        void Awake()
        {
            m_titleMgr = GameKernel.Get<ITitleManager>(EServiceType.TitleManager);
            m_titleMgr.m_ReFreshTitleUI -= ReFreshUIData;
            m_titleMgr.m_ReFreshTitleUI += ReFreshUIData;
        }

        /// <summary>
        /// Each time the panel opens, the unread lists are replaced by m_TypeCount empty lists and
        /// EffectPos is cleared, then the title list is requested. The view itself is filled by
        /// ReFreshUIData, which Awake hooked to the manager.
        /// </summary>
        void OnEnable()
        {
            m_ReadListByType.Clear();
            EffectPos = -1;
            for (int i = 0; i < m_TypeCount; i++)
            {
                List<int> readList = new List<int>();
                m_ReadListByType.Add(readList);
            }
            m_titleMgr.ReqTitleList();
        }

        /// <summary>
        /// Effects are switched off so they do not stay visible after closing. Then, for every
        /// category whose marker flag is false, its unread IDs are added to m_ReadedList and the
        /// whole list goes to ReqReadNewTitle; when no refresh has run yet the flags are null and
        /// only what m_ReadedList already holds is sent.
        /// </summary>
        void OnDisable()
        {
            if (m_titleUpdateEffectActive != null)
            {
                m_titleUpdateEffectActive.SetActive(false);
            }
            if (m_titleUpdateEffectShow != null)
            {
                m_titleUpdateEffectShow.SetActive(false);
            }
            if (m_titleMgr != null)
            {
                for (int i = 0; i < m_TypeCount; i++)
                {
                    List<int> readList = m_ReadListByType[i];
                    if (m_RedPointsBoolArry != null && !m_RedPointsBoolArry[i] && readList != null && readList.Count > 0)
                    {
                        for (int j = 0; j < readList.Count; j++)
                        {
                            int id = readList[j];
                            if (m_ReadedList != null)
                            {
                                m_ReadedList.Add(id);
                            }
                        }
                    }
                }
                m_titleMgr.ReqReadNewTitle(m_ReadedList);
            }
        }

        /// <summary>
        /// Reports read titles the same way as OnDisable, then unhooks ReFreshUIData from the
        /// manager; the unhook only runs when the manager was obtained.
        /// </summary>
        void OnDestroy()
        {
            if (m_titleMgr != null)
            {
                for (int i = 0; i < m_TypeCount; i++)
                {
                    List<int> readList = m_ReadListByType[i];
                    if (m_RedPointsBoolArry != null && !m_RedPointsBoolArry[i] && readList != null && readList.Count > 0)
                    {
                        for (int j = 0; j < readList.Count; j++)
                        {
                            int id = readList[j];
                            if (m_ReadedList != null)
                            {
                                m_ReadedList.Add(id);
                            }
                        }
                    }
                }
                m_titleMgr.ReqReadNewTitle(m_ReadedList);

                m_titleMgr.m_ReFreshTitleUI -= ReFreshUIData;
            }

            // Every reference is dropped after reporting. A late call to ReFreshUIData then stops
            // at its null checks, because m_PowerText and the other labels are null.
            m_PowerText = null;
            m_TitleTotleCount = null;
            m_ActivedTitleText = null;
            m_ShowedTitleText = null;
            m_ArmyTitle = null;
            m_SocialTitle = null;
            m_Achievement = null;
            m_NormalTitle = null;
            m_SpecialTitle = null;
            m_BackGroundTitle = null;
            m_BackGroundText = null;
            m_SubUIPropertyTitle = null;
            m_SubUIPropertyContext = null;
            m_SubUIEffectTitle = null;
            m_SubUIEffectText = null;
            m_SubUIPowerBaseText = null;
            m_SubUIPowerBonusText = null;
            m_SubUITitleLeftTimeText = null;
            m_SubUIShowImg = null;
            m_TitleMoreArrow = null;
            m_PropertyMoreArrow = null;
            m_TitleScrollRect = null;
            m_TitleSchrollBar = null;
            m_PropertyBaseScrollRect = null;
            m_PropertyActiveScrollRect = null;
            m_SelectImg = null;
            m_ActiveBtn = null;
            TitleTextPrefab = null;
            m_ActiveTitleUI = null;
            m_ActiveAttr = null;
            m_ActiveView = null;
            m_ActiveBoth = null;
            m_ActiveAttrText = null;
            m_ActiveViewText = null;
            m_ActiveBothText = null;
            m_titleUpdateEffectActive = null;
            m_titleUpdateEffectShow = null;

            if (RedPoints != null)
            {
                for (int i = 0; i < RedPoints.Length; i++)
                {
                    RedPoints[i] = null;
                }
                RedPoints = null;
            }
            if (m_BtnStatesSprite != null)
            {
                for (int i = 0; i < m_BtnStatesSprite.Length; i++)
                {
                    m_BtnStatesSprite[i] = null;
                }
                m_BtnStatesSprite = null;
            }
            if (m_lstTitlesText != null)
            {
                for (int i = 0; i < m_lstTitlesText.Count; i++)
                {
                    m_lstTitlesText[i] = null;
                }
                m_lstTitlesText = null;
            }
            if (m_lstCurShowTitle != null)
            {
                for (int i = 0; i < m_lstCurShowTitle.Count; i++)
                {
                    m_lstCurShowTitle[i] = null;
                }
                m_lstCurShowTitle = null;
            }
            if (m_lstCurShowSubTitle != null)
            {
                for (int i = 0; i < m_lstCurShowSubTitle.Count; i++)
                {
                    m_lstCurShowSubTitle[i] = null;
                }
                m_lstCurShowSubTitle = null;
            }
            if (m_ReadListByType != null)
            {
                for (int i = 0; i < m_ReadListByType.Count; i++)
                {
                    m_ReadListByType[i] = null;
                }
                m_ReadListByType = null;
            }
            if (m_ReadedList != null)
            {
                m_ReadedList = null;
            }
        }

        /// <summary>
        /// Switching an effect object off and on again restarts it even when it is already active.
        /// Example: EffectPos 2 restarts both effects, 1 only the shown-title one. EffectPos is
        /// cleared afterwards, so the next refresh plays nothing unless it is set again.
        /// </summary>
        private void PlayEffect()
        {
            if (m_titleUpdateEffectActive != null)
            {
                if (EffectPos == 2 || EffectPos == 0)
                {
                    m_titleUpdateEffectActive.SetActive(false);
                    m_titleUpdateEffectActive.SetActive(true);
                }
            }
            if (m_titleUpdateEffectShow != null)
            {
                if (EffectPos == 2 || EffectPos == 1)
                {
                    m_titleUpdateEffectShow.SetActive(false);
                    m_titleUpdateEffectShow.SetActive(true);
                }
            }
            EffectPos = -1;
        }

        /// <summary>
        /// Called with the tab's category number. It refreshes without reloading new-title data,
        /// clears every row highlight, selects the last chosen title again, scrolls the list after
        /// a frame, hides the tab's marker and raises OnTitleTabClick.
        /// </summary>
        public void OnClickTitleType(int type)
        {
            m_CurentSelectType = (ENMTitleType)type;
            // Tab numbers are 1-based and match the enum values, so index type-1 addresses
            // per-category arrays. Clearing the flag keeps the marker off until the new-title
            // data is reloaded and lets disable/destroy report this category as read.
            m_RedPointsBoolArry[type - 1] = false;
            // false keeps the unread lists and marker flags as they are; true for
            // bRefreshSelectData hands ShowTitles no selected title, so the new category is listed
            // with no suite unfolded.
            ReFreshUIData(false, true);
            // Each row has an unselected and a selected background child; all rows are set to
            // unselected before the selection is applied again.
            for (int i = 0; i < m_lstTitlesText.Count; i++)
            {
                TitleName titleName = m_lstTitlesText[i];
                titleName.transform.Find("ImageUnSelected").gameObject.SetActive(true);
                titleName.transform.Find("Image").gameObject.SetActive(false);
            }

            // The previous ID is selected again; if the new category has no row with that ID no
            // row is highlighted, but the detail panels still show that title.
            OnSelectTitle(m_selectedTitleID);

            StartCoroutine(DelaySetPos());

            if (RedPoints[(int)m_CurentSelectType - 1] != null)
            {
                RedPoints[(int)m_CurentSelectType - 1].SetActive(false);
            }

            if (OnTitleTabClick != null)
            {
                OnTitleTabClick((ENMTitleType)type);
            }
        }

        /// <summary>
        /// Activates the selected title through the manager only when bResult is true; false leaves
        /// everything unchanged.
        /// </summary>
        public void SetTitleActiveResult(bool bResult)
        {
            if (bResult == true)
            {
                if (m_titleMgr != null)
                {
                    m_titleMgr.SetTitleActive(m_CurSelectTitleID);
                }
            }
        }

        /// <summary>
        /// 刷新稱號界面
        /// </summary>
        /// <param name="bRefreshNewTitleData">NEW標識</param>
        /// <param name="bAlocatedType">界面是否跳轉到激活稱號狀態下（獲取獎勵情況下跳轉）</param>
        public void ReFreshUIData(bool bRefreshNewTitleData = true, bool bRefreshSelectData = true, bool bAlocatedType = false)
        {
            // The refresh is all or nothing: if any of these labels or scroll areas is missing,
            // nothing on the panel changes. bRefreshSelectData, not in the summary above, decides
            // whether the selected title's suite stays unfolded in the rebuilt list.
            if (m_PowerText == null
                || m_TitleTotleCount == null
                || m_ArmyTitle == null
                || m_SocialTitle == null
                || m_Achievement == null
                || m_NormalTitle == null
                || m_SpecialTitle == null
                || m_BackGroundTitle == null
                || m_SubUIPowerBaseText == null
                || m_BackGroundText == null
                || m_SubUIPropertyTitle == null
                || m_SubUIPropertyContext == null
                || m_SubUIEffectTitle == null
                || m_SubUIEffectText == null
                || m_SubUIPowerBonusText == null
                || m_SubUITitleLeftTimeText == null
                || m_TitleScrollRect == null
                || m_PropertyBaseScrollRect == null
                )
            {
                return;
            }

            if (m_titleMgr == null)
            {
                return;
            }

            // Markers are indexed 0 to m_TypeCount minus 1 below, so a RedPoints array of any
            // other length ends the refresh.
            if (RedPoints == null || RedPoints.Length != m_TypeCount)
            {
                return;
            }

            int titleCountInType = 0;
            int titleTypeCount = m_titleMgr.GetTitleTypeCount();
            List<Dictionary<uint, ClientTitleInfo>> listAllTypeTitleInfo = m_titleMgr.GetAllTypeTitleInfo();
            List<Dictionary<uint, List<ClientTitleInfo>>> listAllTypeSubTitleInfo = m_titleMgr.GetAllTypeSubTitleInfo();
            // Both title collections must hold one dictionary per category as counted by the
            // manager, since they are indexed by category value minus one; otherwise nothing is
            // refreshed.
            if (listAllTypeTitleInfo == null || listAllTypeTitleInfo.Count != titleTypeCount || listAllTypeSubTitleInfo == null || listAllTypeSubTitleInfo.Count != titleTypeCount)
            {
                return;
            }

            //軍銜
            titleCountInType = GetTitleCountbyType(ENMTitleType.eArmyType, listAllTypeTitleInfo, listAllTypeSubTitleInfo);
            // Each tab label shows how many titles of its category are owned, top-level and
            // sub-titles together: 3 owned top-level titles and 2 owned sub-titles give a count of
            // 5.
            m_ArmyTitle.text = "軍銜(" + titleCountInType + ")";

            //成就
            titleCountInType = GetTitleCountbyType(ENMTitleType.eAchievementType, listAllTypeTitleInfo, listAllTypeSubTitleInfo);
            m_Achievement.text = "成就(" + titleCountInType + ")";

            //普通
            titleCountInType = GetTitleCountbyType(ENMTitleType.eNormalType, listAllTypeTitleInfo, listAllTypeSubTitleInfo);
            m_NormalTitle.text = "普通(" + titleCountInType + ")";

            //特殊         
            titleCountInType = GetTitleCountbyType(ENMTitleType.eSpecialType, listAllTypeTitleInfo, listAllTypeSubTitleInfo);
            m_SpecialTitle.text = "特殊(" + titleCountInType + ")";

            //社會
            titleCountInType = GetTitleCountbyType(ENMTitleType.eSocialType, listAllTypeTitleInfo, listAllTypeSubTitleInfo);
            m_SocialTitle.text = "社會(" + titleCountInType + ")";

            // newList is read only up to newCount entries.
            int newCount = m_titleMgr.GetNewTitleCount();
            int[] newList = m_titleMgr.GetNewTitles();
            int i = 0;
            // Only when new-title data is reloaded are the unread lists emptied; the list objects
            // themselves are kept, so their indices stay valid.
            if (bRefreshNewTitleData == true)
            {
                for (i = 0; i < m_ReadListByType.Count; i++)
                {
                    if (m_ReadListByType[i] != null)
                    {
                        m_ReadListByType[i].Clear();
                    }
                }
            }

            // The marker flags are seeded afresh whenever the new-title data is reloaded, so
            // each category with new titles in it is marked again. Other refreshes keep them,
            // so a category opened since stays unmarked.
            bool bInitRedPoints = false;
            if (m_RedPointsBoolArry == null || bRefreshNewTitleData == true)
            {
                m_RedPointsBoolArry = new bool[m_TypeCount];
                bInitRedPoints = true;
            }

            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter == null)
            {
                return;
            }
            // Each new ID is looked up in the title table and filed under its category, Type minus
            // one, so a title of Type 2 lands in index 1; IDs with no table entry are skipped.
            // Flags are set only when they were just recreated above.
            if (bRefreshNewTitleData == true && newCount > 0 && newList != null)
            {
                for (int iTitle = 0; iTitle < newCount; iTitle++)
                {
                    uint titleId = (uint)newList[iTitle];
                    ClientTitleConf newTitleInfo = dataCenter.GetTableData<ClientTitleConf>(titleId, 0) as ClientTitleConf;
                    if (newTitleInfo != null)
                    {
                        // Type must lie between 1 and m_TypeCount, as it indexes the unread lists
                        // and flags.
                        List<int> readList = m_ReadListByType[newTitleInfo.Type - 1];
                        if (readList != null)
                        {
                            readList.Add(newList[iTitle]);
                        }

                        if (bInitRedPoints == true)
                        {
                            m_RedPointsBoolArry[newTitleInfo.Type - 1] = true;
                        }
                    }
                }
            }

            // Every marker mirrors its flag; a missing marker object is skipped.
            for (int j = 0; j < m_TypeCount; j++)
            {
                if (RedPoints[j] != null)
                {
                    if (m_RedPointsBoolArry[j] == true)
                    {
                        RedPoints[j].SetActive(true);
                    }
                    else
                    {
                        RedPoints[j].SetActive(false);
                    }
                }
            }

            m_PowerText.text = m_titleMgr.GetTitleTotalPower().ToString();
            m_TitleTotleCount.text = m_titleMgr.GetTitleTotalCount().ToString();

            BinStringTable titleBinStringTable = dataCenter.GetBinStringTable<ClientTitleConf>();
            eGameTextColor stColor = eGameTextColor.White;
            IGameTextManager textMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            // An ID of 0 means no title is active for attributes, and the label gets a fixed
            // fallback text. A custom-name title takes its name from the player's title info as
            // UTF-8 bytes, any other from the title string table.
            int propertyTitleID = m_titleMgr.GetActivateTitleID();
            if (propertyTitleID != 0)
            {
                ClientTitleConf titleConf = dataCenter.GetTableData<ClientTitleConf>((uint)propertyTitleID, 0) as ClientTitleConf;
                if (titleConf.IsCustomName > 0)
                {
                    ClientTitleInfo info = m_titleMgr.GetTitleInfo(titleConf.TitleID);
                    if (info != null)
                    {
                        m_ActivedTitleText.text = StringUtility.UTF8BytesToString(ref info.szTitleName);
                    }
                }
                else
                {
                    m_ActivedTitleText.text = titleBinStringTable.GetStringByID(titleConf.TitleName);
                }
                // A Colour set in the table wins; otherwise a non-zero Quality is mapped through
                // the manager's quality color table, which needs the manager to be the concrete
                // TitleManager; otherwise stColor keeps its current value.
                if (titleConf.Colour != 0)
                {
                    stColor = (eGameTextColor)titleConf.Colour;
                }
                else if (titleConf.Quality != 0)
                {
                    stColor = ((TitleManager)m_titleMgr).m_dicQualityColor[titleConf.Quality];
                }
                m_ActivedTitleText.text = "<color=" + textMgr.GetColorStringByID(stColor) + ">" + m_ActivedTitleText.text + "</color>";
            }
            else
            {
                m_ActivedTitleText.text = "無";
            }

            // The title shown on the character is tracked apart from the one active for attributes
            // and is labelled the same way.
            int titleID = m_titleMgr.GetActivateViewTitleID();
            if (titleID != 0)
            {
                ClientTitleConf titleConf = dataCenter.GetTableData<ClientTitleConf>((uint)titleID, 0) as ClientTitleConf;
                if (titleConf.IsCustomName > 0)
                {
                    ClientTitleInfo info = m_titleMgr.GetTitleInfo(titleConf.TitleID);
                    if (info != null)
                    {
                        m_ShowedTitleText.text = StringUtility.UTF8BytesToString(ref info.szTitleName);
                    }
                }
                else
                {
                    m_ShowedTitleText.text = titleBinStringTable.GetStringByID(titleConf.TitleName);
                }
                if (titleConf.Colour != 0)
                {
                    stColor = (eGameTextColor)titleConf.Colour;
                }
                else if (titleConf.Quality != 0)
                {
                    stColor = ((TitleManager)m_titleMgr).m_dicQualityColor[titleConf.Quality];
                }
                m_ShowedTitleText.text = "<color=" + textMgr.GetColorStringByID(stColor) + ">" + m_ShowedTitleText.text + "</color>";
            }
            else
            {
                m_ShowedTitleText.text = "無";
            }

            // With bAlocatedType the current tab moves to the shown title's category before its
            // list is built, so the list matches the tab being jumped to.
            if (titleID != 0)
            {
                if (bAlocatedType != false)  //是否跳轉到啟動的稱號
                {
                    ClientTitleConf titleConf = dataCenter.GetTableData<ClientTitleConf>((uint)titleID, 0) as ClientTitleConf;
                    m_CurentSelectType = (ENMTitleType)titleConf.Type;
                }
            }

            // The category's titles are copied out of the dictionary in its enumeration order;
            // ShowTitles sorts them afterwards.
            Dictionary<uint, ClientTitleInfo> dic = listAllTypeTitleInfo[(int)m_CurentSelectType - 1];
            m_lstCurShowTitle.Clear();
            if (dic != null)
            {
                IDictionaryEnumerator iter = dic.GetEnumerator();
                while (iter.MoveNext())
                {
                    ClientTitleInfo info = iter.Value as ClientTitleInfo;
                    m_lstCurShowTitle.Add(info);
                }
            }

            // The selected title stays unfolded only for a refresh with bRefreshSelectData false
            // while some title is shown; otherwise ShowTitles gets null and lists the category
            // with no suite open.
            ClientTitleConf curSelectTitle = dataCenter.GetTableData<ClientTitleConf>((uint)m_CurSelectTitleID, 0) as ClientTitleConf;
            Vector3 imagePos = Vector3.zero;
            if (bRefreshSelectData == true || titleID == 0)
            {
                curSelectTitle = null;
            }
            ShowTitles(ref imagePos, curSelectTitle);
            // Effects play after the rows are rebuilt, using whatever EffectPos holds at that
            // moment.
            PlayEffect();

            // The jump turns the category's toggle on and clears its marker flag. When the shown
            // title belongs to a suite, the suite's parent is selected first, clearing its new
            // mark, and then the title itself, so the title ends as the selection with its suite
            // unfolded; the scroll bar is set on the next frame.
            if (bAlocatedType != false)  //是否跳轉到啟動的稱號
            {
                titleID = m_titleMgr.GetActivateViewTitleID();
                if (titleID != 0)
                {
                    ClientTitleConf titleConf = dataCenter.GetTableData<ClientTitleConf>((uint)titleID, 0) as ClientTitleConf;
                    m_CurentSelectType = (ENMTitleType)titleConf.Type;
                    m_TitleToggle[(int)m_CurentSelectType - 1].isOn = true;
                    m_RedPointsBoolArry[(int)m_CurentSelectType - 1] = false;

                    if (titleConf.SuiteID != 0)
                    {
                        OnSelectTitle(titleConf.SuiteID);
                    }

                    OnSelectTitle(titleConf.TitleID);
                    StartCoroutine(DelaySetPos());
                }
            }
        }

        /// <summary>
        /// Counts owned titles in one category: every owned top-level entry plus every owned entry
        /// in any sub-title list, skipping null entries and empty lists. Both dictionaries for the
        /// category must exist.
        /// </summary>
        private int GetTitleCountbyType(ENMTitleType type, List<Dictionary<uint, ClientTitleInfo>> lstAllTypeTitleInfo, List<Dictionary<uint, List<ClientTitleInfo>>> lstAllTypeSubTitleInfo)
        {
            int count = 0;
            Dictionary<uint, ClientTitleInfo> dic = lstAllTypeTitleInfo[(int)type - 1];
            IDictionaryEnumerator iter = dic.GetEnumerator();
            while (iter.MoveNext())
            {
                ClientTitleInfo info = iter.Value as ClientTitleInfo;
                if (info != null && info.bHasThisTitle > 0)
                {
                    count++;
                }
            }
            Dictionary<uint, List<ClientTitleInfo>> dicSub = lstAllTypeSubTitleInfo[(int)type - 1];
            iter = dicSub.GetEnumerator();
            while (iter.MoveNext())
            {
                List<ClientTitleInfo> lstTitles = iter.Value as List<ClientTitleInfo>;
                if (lstTitles != null && lstTitles.Count > 0)
                {
                    for (int i = 0; i < lstTitles.Count; i++)
                    {
                        ClientTitleInfo info = lstTitles[i];
                        if (info != null && info.bHasThisTitle > 0)
                        {
                            count++;
                        }
                    }
                }
            }

            return count;
        }
        /// <summary>
        /// Sets the selection and redraws around it: FoldTitles picks the sub-titles to unfold,
        /// ShowTitles lays out the rows, then button states, new-title bookkeeping, row highlight
        /// and the property, background, remaining-time and preview panels follow. The guard
        /// returns early unless OnEnable has built one unread list per category, after
        /// m_selectedTitleID is already stored.
        /// </summary>
        public void OnSelectTitle(int TitleID)
        {
            m_selectedTitleID = TitleID;
            if (m_ReadListByType.Count != m_TypeCount)
            {
                return;
            }
            m_CurSelectTitleID = TitleID;

            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter == null)
            {
                return;
            }

            ClientTitleConf info = dataCenter.GetTableData<ClientTitleConf>(((uint)m_CurSelectTitleID), 0) as ClientTitleConf;

            // The sub-title list has to be filled before ShowTitles lays out rows, since
            // ShowTitles inserts it under the matching parent.
            FoldTitles(info);
            Vector3 originImagePosition = Vector3.zero;
            m_ActiveTitleUI.SetData(TitleID);
            ShowTitles(ref originImagePosition, info);
            // ShowTitles already styled the buttons for the manager's SelectedId; this later call
            // for the chosen ID is the one that stays.
            SetButtonStyle(TitleID);

            //清除红点标识
            List<int> readList = m_ReadListByType[(int)m_CurentSelectType - 1];
            // When the chosen ID is still unread in the current category it is moved to
            // m_ReadedList and removed, and two frames later OnSelectTitle runs again so the rows
            // are rebuilt without its new mark; that second call finds no match and schedules
            // nothing more. The loop breaks right after Remove, so the changed list is not
            // iterated further, and the tab marker hides once the list is empty.
            if (readList != null)
            {
                if (readList.Count > 0)
                {
                    for (int i = 0; i < readList.Count; i++)
                    {
                        int id = readList[i];
                        if (id == TitleID)
                        {
                            if (m_ReadedList != null)
                            {
                                m_ReadedList.Add(id);
                            }
                            readList.Remove(id);
                            StartCoroutine(DelayOnSelectTitle(id));
                            break;
                        }
                    }
                    if (readList.Count == 0)
                    {
                        if (RedPoints != null)
                        {
                            if(RedPoints.Length == m_TypeCount)
                            {
                                if (RedPoints[(int)m_CurentSelectType - 1] != null)
                                {
                                    RedPoints[(int)m_CurentSelectType - 1].SetActive(false);
                                }
                            }
                        }
                    }
                }
            }

            // Every row is reset to unselected, then rows whose ID equals the chosen one are
            // switched to selected.
            for (int i = 0; i < m_lstTitlesText.Count; i++)
            {
                TitleName titleName = m_lstTitlesText[i];
                titleName.transform.Find("ImageUnSelected").gameObject.SetActive(true);
                titleName.transform.Find("Image").gameObject.SetActive(false);
                if (titleName.m_TitleID == TitleID)
                {
                    titleName.transform.Find("ImageUnSelected").gameObject.SetActive(false);
                    titleName.transform.Find("Image").gameObject.SetActive(true);
                }
            }

            // These panels read m_CurSelectTitleID, set above, rather than the argument.
            ShowProperty();
            ShowBackground();
            ShowRemainTime();
            SetTitlePreview(m_CurSelectTitleID);
        }

        /// <summary>
        /// Picks the look of the three activation buttons from two manager IDs, the title active
        /// for attributes and the one shown. Not owned: all grey and disabled. Both active or
        /// privileged: all grey, with interactable left as an earlier call set it. Only attributes
        /// active: the attribute button is grey and disabled. Only shown: the view button is.
        /// Otherwise all three are enabled. Without title info for the ID the buttons are not
        /// touched.
        /// </summary>
        void SetButtonStyle(int TitleID)
        {
            int stateTitleID = m_titleMgr.GetActivateTitleID();
            int preTitleID = m_titleMgr.GetActivateViewTitleID();
            ClientTitleInfo tempInfo = m_titleMgr.GetTitleInfo(TitleID);
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            ClientTitleConf TitleInfo = dataCenter.GetTableData<ClientTitleConf>(((uint)TitleID), 0) as ClientTitleConf;
            if (tempInfo == null)
            {
                return;
            }
            if (tempInfo.bHasThisTitle == 0)
            {
                UI_Utl.SetButtonGrey(m_ActiveAttr.gameObject, true);
                UI_Utl.SetButtonGrey(m_ActiveView.gameObject, true);
                UI_Utl.SetButtonGrey(m_ActiveBoth.gameObject, true);
                m_ActiveAttr.interactable = false;
                m_ActiveView.interactable = false;
                m_ActiveBoth.interactable = false;
                m_ActiveAttr.transform.Find("Text").GetComponent<Text>().text = "啟動屬性";
                m_ActiveView.transform.Find("Text").GetComponent<Text>().text = "啟動稱號";
                m_ActiveBoth.transform.Find("Text").GetComponent<Text>().text = "啟動屬性及稱號";
            }
            else if ((TitleID == stateTitleID & TitleID == preTitleID) || TitleInfo.IsPriviledged != 0)
            {
                UI_Utl.SetButtonGrey(m_ActiveAttr.gameObject, true);
                UI_Utl.SetButtonGrey(m_ActiveView.gameObject, true);
                UI_Utl.SetButtonGrey(m_ActiveBoth.gameObject, true);

                m_ActiveAttr.transform.Find("Text").GetComponent<Text>().text = "啟動屬性";
                m_ActiveView.transform.Find("Text").GetComponent<Text>().text = "啟動稱號";
                m_ActiveBoth.transform.Find("Text").GetComponent<Text>().text = "已啟動屬性及稱號";
            }
            else if (TitleID == stateTitleID)
            {
                UI_Utl.SetButtonGrey(m_ActiveAttr.gameObject, true);
                UI_Utl.SetButtonGrey(m_ActiveView.gameObject, false);
                UI_Utl.SetButtonGrey(m_ActiveBoth.gameObject, false);

                m_ActiveAttr.interactable = false;
                m_ActiveView.interactable = true;
                m_ActiveBoth.interactable = true;

                m_ActiveAttr.transform.Find("Text").GetComponent<Text>().text = "已啟動屬性";
                m_ActiveView.transform.Find("Text").GetComponent<Text>().text = "啟動稱號";
                m_ActiveBoth.transform.Find("Text").GetComponent<Text>().text = "啟動屬性及稱號";
            }
            else if (TitleID == preTitleID)
            {
                UI_Utl.SetButtonGrey(m_ActiveAttr.gameObject, false);
                UI_Utl.SetButtonGrey(m_ActiveView.gameObject, true);
                UI_Utl.SetButtonGrey(m_ActiveBoth.gameObject, false);

                m_ActiveAttr.interactable = true;
                m_ActiveView.interactable = false;
                m_ActiveBoth.interactable = true;

                m_ActiveAttr.transform.Find("Text").GetComponent<Text>().text = "啟動屬性";
                m_ActiveView.transform.Find("Text").GetComponent<Text>().text = "已啟動稱號";
                m_ActiveBoth.transform.Find("Text").GetComponent<Text>().text = "啟動屬性及稱號";
            }
            else
            {
                UI_Utl.SetButtonGrey(m_ActiveAttr.gameObject, false);
                UI_Utl.SetButtonGrey(m_ActiveView.gameObject, false);
                UI_Utl.SetButtonGrey(m_ActiveBoth.gameObject, false);

                m_ActiveAttr.interactable = true;
                m_ActiveView.interactable = true;
                m_ActiveBoth.interactable = true;

                m_ActiveAttr.transform.Find("Text").GetComponent<Text>().text = "啟動屬性";
                m_ActiveView.transform.Find("Text").GetComponent<Text>().text = "啟動稱號";
                m_ActiveBoth.transform.Find("Text").GetComponent<Text>().text = "啟動屬性及稱號";
            }
        }

        /// <summary>
        /// Rebuilds the two preview slots found by path under this object; both are hidden, emptied
        /// and their images reset first. A privileged title held by the hero, read as a title ID
        /// from its attributes, fills its slot; then the selected title fills the special slot when
        /// its Quality is 0 and the normal slot otherwise, drawn last so it replaces a privileged
        /// title in the same slot.
        /// </summary>
        void SetTitlePreview(int TitleID)
        {
            if (m_CurSelectTitleID == -1)
            {
                return;
            }

            IGameTextManager textMgr = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            IDataCenter centre = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
            ITitleManager titleManager = (ITitleManager)GameKernel.Get(EServiceType.TitleManager);
            SceneActor Hero = actorManager.GetHero();
            if (centre == null)
            {
                return;
            }
            ClientTitleConf info = centre.GetTableData<ClientTitleConf>(((uint)m_CurSelectTitleID), 0) as ClientTitleConf;
            BinStringTable binStringTable = centre.GetBinStringTable<ClientTitleConf>();
            Transform Special = this.transform.Find("XiaoShuangPannel/PreviewPanel/Layout/TitleSpecial");
            Transform Normal = this.transform.Find("XiaoShuangPannel/PreviewPanel/Layout/TitleNormal");
            Special.gameObject.SetActive(false);
            Normal.gameObject.SetActive(false);
            Text SpecialText = Special.Find("Text").GetComponent<Text>();
            Image SpecialImage = Special.Find("Image").GetComponent<Image>();
            SpecialText.text = string.Empty;
            Text NormalText = Normal.Find("Text").GetComponent<Text>();
            Image NormalImage = Normal.Find("Image").GetComponent<Image>();
            NormalText.text = string.Empty;
            eGameTextColor stColor = eGameTextColor.White;
            SpecialText.gameObject.SetActive(false);
            SpecialImage.gameObject.SetActive(false);
            NormalText.gameObject.SetActive(false);
            NormalImage.gameObject.SetActive(false);
            SpecialImage.transform.localPosition = m_imageLocalPos;
            NormalImage.transform.localPosition = m_imageLocalPos;
            int isPriviledgedTitleSpecial = Hero.Attribute.GetIntAttribute((int)EnmActorProperty.PriviledgedTitleSpecial);
            if (isPriviledgedTitleSpecial > 0)
            {
                stColor = SetSpecial(textMgr, centre, titleManager, binStringTable, Special, SpecialText, SpecialImage, stColor, isPriviledgedTitleSpecial);
            }
            int isPriviledgedTitleNormal = Hero.Attribute.GetIntAttribute((int)EnmActorProperty.PriviledgedTitleNormal);
            if (isPriviledgedTitleNormal > 0)
            {
                stColor = SetSpecial(textMgr, centre, titleManager, binStringTable, Normal, NormalText, NormalImage, stColor, isPriviledgedTitleNormal);
            }
            if (info.Quality == 0)
            {
                stColor = SetSpecial(textMgr, centre, titleManager, binStringTable, Special, SpecialText, SpecialImage, stColor, TitleID);
            }
            else
            {
                stColor = SetSpecial(textMgr, centre, titleManager, binStringTable, Normal, NormalText, NormalImage, stColor, TitleID);
            }
        }

        /// <summary>
        /// Fills one preview slot with a title and returns the color used. ClientType 1 shows only
        /// the effect sprite, 2 shows the sprite to the left of the name, and any other type only
        /// the name. The color is the table's Colour when above 0, else the quality color from the
        /// manager's table.
        /// </summary>
        private eGameTextColor SetSpecial(IGameTextManager textMgr, IDataCenter centre, ITitleManager titleMgr, BinStringTable binStringTable, Transform SpecialTitle, Text textSpecial, Image imageSpecial, eGameTextColor color, int priviledgeTitleID)
        {
            imageSpecial.transform.localPosition = m_imageLocalPos;
            ClientTitleConf stc = centre.GetTableData<ClientTitleConf>((uint)priviledgeTitleID, 0) as ClientTitleConf;
            if (stc.Colour > 0)
            {
                color = (eGameTextColor)stc.Colour;
            }
            else
            {
                color = ((TitleManager)titleMgr).m_dicQualityColor[stc.Quality];
            }
            if (stc.ClientType == 1)  //只顯示圖片
            {
                textSpecial.gameObject.SetActive(false);
                imageSpecial.gameObject.SetActive(true);
                imageSpecial.sprite = titleMgr.GetTitleEffectSprite(stc.Effect);
                imageSpecial.SetNativeSize();
            }
            else if (stc.ClientType == 2)  //圖片在前，文字在後
            {
                textSpecial.gameObject.SetActive(true);
                imageSpecial.gameObject.SetActive(true);
                imageSpecial.transform.localPosition = m_imageLocalPos;
                ClientTitleInfo titleInfo = m_titleMgr.GetTitleInfo(stc.TitleID);
                if (titleInfo != null)
                {
                    // For custom-name titles: when one of the three listed IDs is not owned yet, a
                    // fixed name is shown; when the stored name is empty (first byte 0), the table
                    // name after its first 的 is used, so X的Y gives Y, and with no 的 IndexOf gives
                    // -1 and the whole name is kept; otherwise the stored UTF-8 name is decoded.
                    if (stc.IsCustomName > 0)
                    {
                        if (titleInfo.bHasThisTitle == 0
                            && (titleInfo.iTitleID == 166
                                                     || titleInfo.iTitleID == 188
                                                     || titleInfo.iTitleID == 189))
                        {
                            switch (titleInfo.iTitleID)
                            {
                                case 188:
                                    {
                                        textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + "先鋒官" + TextUtility.GetTextColorEnd();
                                    }
                                    break;
                                case 189:
                                    {
                                        textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + "掌旗使" + TextUtility.GetTextColorEnd();
                                    }
                                    break;
                                case 166:
                                    {
                                        textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + "結義" + TextUtility.GetTextColorEnd();
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (titleInfo.szTitleName[0] == 0)
                        {
                            string titleName = binStringTable.GetStringByID(stc.TitleName);
                            int indexName = titleName.IndexOf("的");
                            string strName = titleName.Substring(indexName + 1);
                            textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + strName + TextUtility.GetTextColorEnd();
                        }
                        else
                        {
                            textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + StringUtility.UTF8BytesToString(ref titleInfo.szTitleName) + TextUtility.GetTextColorEnd();
                        }
                    }
                    else
                    {
                        textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + binStringTable.GetStringByID(stc.TitleName) + TextUtility.GetTextColorEnd();
                    }

                    // The image moves left by half the text width plus 2 plus half its own width.
                    // With text 100 wide and an image 40 wide it moves 72, so when both are
                    // centred on the same point the image ends 2 units before the text begins.
                    float widthText = textSpecial.preferredWidth * 0.5f + 2;
                    imageSpecial.sprite = titleMgr.GetTitleEffectSprite(stc.Effect);
                    imageSpecial.SetNativeSize();
                    imageSpecial.transform.localPosition -= new Vector3(widthText + imageSpecial.preferredWidth * 0.5f, 0, 0);
                }
            }
            else  //文字在前，圖片在後
            {
                textSpecial.gameObject.SetActive(true);
                imageSpecial.gameObject.SetActive(false);
                ClientTitleInfo titleInfo = m_titleMgr.GetTitleInfo(stc.TitleID);
                if (titleInfo != null)
                {
                    if (stc.IsCustomName > 0)
                    {
                        if (titleInfo.bHasThisTitle == 0
                            && (titleInfo.iTitleID == 166
                                                     || titleInfo.iTitleID == 188
                                                     || titleInfo.iTitleID == 189))
                        {
                            switch (titleInfo.iTitleID)
                            {
                                case 188:
                                    {
                                        textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + "先鋒官" + TextUtility.GetTextColorEnd();
                                    }
                                    break;
                                case 189:
                                    {
                                        textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + "掌旗使" + TextUtility.GetTextColorEnd();
                                    }
                                    break;
                                case 166:
                                    {
                                        textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + "結義" + TextUtility.GetTextColorEnd();
                                    }
                                    break;
                                default:
                                    break;
                            }
                        }
                        else if (titleInfo.szTitleName[0] == 0)
                        {
                            string titleName = binStringTable.GetStringByID(stc.TitleName);
                            int indexName = titleName.IndexOf("的");
                            string strName = titleName.Substring(indexName + 1);
                            textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + strName + TextUtility.GetTextColorEnd();
                        }
                        else
                        {
                            textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + StringUtility.UTF8BytesToString(ref titleInfo.szTitleName) + TextUtility.GetTextColorEnd();
                        }
                    }
                    else
                    {
                        textSpecial.text = "<color=" + textMgr.GetColorStringByID(color) + ">" + binStringTable.GetStringByID(stc.TitleName) + TextUtility.GetTextColorEnd();
                    }
                }
            }
            // The slot becomes visible only once filled, after the caller hid it.
            SpecialTitle.gameObject.SetActive(true);
            return color;
        }
        /// <summary>
        /// Fills m_lstCurShowSubTitle with the given title's suite in the current category. The
        /// suite key is SuiteID when set, else the title's own ID, so selecting a parent or any of
        /// its children unfolds the same suite. With no manager, no title config or mismatched
        /// category data, the previous list is left as it is.
        /// </summary>
        public void FoldTitles(ClientTitleConf info)
        {
            if (m_titleMgr == null || info == null)
            {
                return;
            }
            uint subTitleID = (uint)(info.SuiteID != 0 ? info.SuiteID : info.TitleID);
            List<Dictionary<uint, List<ClientTitleInfo>>> listAllTypeSubTitleInfo = m_titleMgr.GetAllTypeSubTitleInfo();
            int titleTypeCount = m_titleMgr.GetTitleTypeCount();
            if (listAllTypeSubTitleInfo == null || listAllTypeSubTitleInfo.Count != titleTypeCount)
            {
                return;
            }
            m_lstCurShowSubTitle.Clear();
            int titleTypeInde = (int)m_CurentSelectType - 1;
            Dictionary<uint, List<ClientTitleInfo>> dicSub = listAllTypeSubTitleInfo[titleTypeInde];
            if (dicSub != null && dicSub.ContainsKey(subTitleID))
            {
                List<ClientTitleInfo> lstSub = dicSub[subTitleID];
                if (lstSub != null && lstSub.Count > 0)
                {
                    for (int i = 0; i < lstSub.Count; i++)
                    {
                        m_lstCurShowSubTitle.Add(lstSub[i]);
                    }
                }
            }
        }

        /// <summary>
        /// Sizes the scroll content, sorts both lists, then writes each top-level title into the
        /// next row slot, and after the parent whose ID equals the open suite's key, all of its
        /// sub-titles. pos receives the local position of the row matching m_CurSelectTitleID.
        /// </summary>
        private void ShowTitles(ref Vector3 pos, ClientTitleConf titleConf)
        {
            if (TitleTextPrefab == null || m_lstCurShowTitle == null || m_lstCurShowSubTitle == null || m_TitleScrollRect == null)
            {
                return;
            }
            // Example: 6 top-level titles and 4 sub-titles give 65 × 10 = 650; the origin is then
            // y = 325 - 32.5 = 292.5, half a row below the top edge, where the first row sits.
            float sizeScollView = Mathf.Max(m_sizeTitleName * (m_lstCurShowTitle.Count + m_lstCurShowSubTitle.Count), m_sizeScrollRect);
            m_TitleScrollRect.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, sizeScollView);
            m_TitleOriginPos = new Vector3(0, sizeScollView / 2 - 32.5f, 0);
            TitleSort(m_lstCurShowTitle, TitleCompare);
            TitleSort(m_lstCurShowSubTitle, TitleCompare);
            SetButtonStyle(m_titleMgr.SelectedId);

            // index counts the row slots used so far; after the loop it is the number of slots
            // taken.
            int index = 0;
            if (m_lstCurShowTitle.Count > 0)
            {
                for (int i = 0; i < m_lstCurShowTitle.Count; i++)
                {
                    ClientTitleInfo info = m_lstCurShowTitle[i];
                    if (info == null)
                    {
                        index++;
                        continue;
                    }
                    GenerateTitleText(ref index, ref pos, info, false);
                    int showingTitleID = -1;
                    if (titleConf != null)
                        showingTitleID = titleConf.SuiteID != 0 ? titleConf.SuiteID : titleConf.TitleID;
                    // Sub-titles follow their parent directly: a parent in slot 2 with three
                    // sub-titles fills slots 3 to 5, and the next parent takes slot 6.
                    if (info.iTitleID == showingTitleID && m_lstCurShowSubTitle.Count > 0)
                    {
                        for (int j = 0; j < m_lstCurShowSubTitle.Count; j++)
                        {
                            info = m_lstCurShowSubTitle[j];
                            GenerateTitleText(ref index, ref pos, info, true);
                        }
                    }
                }
            }
            // Pooled rows past the last used slot are hidden, given ID -1 and emptied, so ID
            // searches over the pool do not match them for real title IDs.
            if (index < m_lstTitlesText.Count)
            {
                for (int i = index; i < m_lstTitlesText.Count; i++)
                {
                    TitleName titleName = m_lstTitlesText[i];
                    if (titleName != null)
                    {
                        titleName.gameObject.SetActive(false);
                        titleName.m_TitleID = -1;
                        titleName.SetText(string.Empty, false);
                    }
                }
            }
        }

        public delegate int DelegateTitleCompare(ClientTitleInfo x, ClientTitleInfo y);
        /// <summary>
        /// Insertion sort: each item moves left only past items that compare greater than it, so
        /// items comparing 0 or less keep their order. Example with no new titles: unowned U1,
        /// owned O1, unowned U2 becomes O1, U1, U2 when U1's SortID is not below U2's.
        /// </summary>
        public void TitleSort(List<ClientTitleInfo> list, DelegateTitleCompare comparison)
        {
            int count = list.Count;
            for (int i = 1; i < count; i++)
            {
                ClientTitleInfo tmp = list[i];
                int j = i - 1;
                for (; j >= 0 && comparison(list[j], tmp) > 0; j--)
                    list[j + 1] = list[j];
                list[j + 1] = tmp;
            }
        }
        /// <summary>
        /// Orders new titles first, then owned ones, then by SortID with higher values first: x 5
        /// against y 3 gives -1, keeping x ahead. Ownership of x is checked first, so an owned x
        /// returns -1, which with TitleSort keeps owned titles in their existing order. The table
        /// rows and new-title list are fetched on every comparison.
        /// </summary>
        private int TitleCompare(ClientTitleInfo x, ClientTitleInfo y)
        {
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            ClientTitleConf conf = dataCenter.GetTableData<ClientTitleConf>((uint)x.iTitleID, 0) as ClientTitleConf;
            ClientTitleConf confy = dataCenter.GetTableData<ClientTitleConf>((uint)y.iTitleID, 0) as ClientTitleConf;
            int[] newTitles = m_titleMgr.GetNewTitles();
            int newCount = m_titleMgr.GetNewTitleCount();
            bool bXNew = false;
            bool bYNew = false;
            for (int i = 0; i < newCount; i++)
            {
                if (x.iTitleID == newTitles[i])
                {
                    bXNew = true;
                }
                else if (y.iTitleID == newTitles[i])
                {
                    bYNew = true;
                }
            }
            if (bXNew && bYNew)
            {
                return 0;
            }
            if (bXNew)
            {
                return -1;
            }
            if (bYNew)
            {
                return 1;
            }
            if (x.bHasThisTitle != 0)
            {
                return -1;
            }
            if (y.bHasThisTitle != 0)
            {
                return 1;
            }
            return conf.SortID < confy.SortID ? 1 : -1;
        }

        /// <summary>
        /// Returns the first pooled row holding the ID, with the pool size, hidden rows included,
        /// in count and its slot in index; when none matches it returns null with both outputs 0.
        /// </summary>
        public TitleName GeTitleNameByID(int id, out int count, out int index)
        {
            count = 0;
            index = 0;
            for (int i = 0; i < m_lstTitlesText.Count; i++)
            {
                if (m_lstTitlesText[i].m_TitleID == id)
                {
                    count = m_lstTitlesText.Count;
                    index = i;
                    return m_lstTitlesText[i];
                }
            }
            return null;
        }
        /// <summary>
        /// Fills row slot index for one title and advances index by one on every path, also when
        /// services or info are missing, so later rows keep their slots.
        /// </summary>
        private void GenerateTitleText(ref int index, ref Vector3 pos, ClientTitleInfo info, bool bSubTitle)
        {
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            IGameTextManager textManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if (dataCenter == null || textManager == null || info == null)
            {
                index++;
                return;
            }

            TitleName titleName = null;
            if (index >= m_lstTitlesText.Count)
            {
                // A new row is parented to the scroll content; its scale is reset because
                // SetParent keeps the world transform by default. The row expects the ScrollRect
                // and TitleMaskUI on its parent's parent.
                GameObject go = GameObject.Instantiate(TitleTextPrefab) as GameObject;
                go.transform.SetParent(m_TitleScrollRect.transform);
                go.transform.localScale = Vector3.one;
                titleName = go.GetComponent<TitleName>();
                if (titleName != null)
                {
                    titleName.m_scrollRect = titleName.transform.parent.parent.GetComponent<ScrollRect>();
                    titleName.m_titleMask = titleName.transform.parent.parent.GetComponent<TitleMaskUI>();
                    m_lstTitlesText.Add(titleName);
                }
            }
            else
            {
                titleName = m_lstTitlesText[index];
                titleName.gameObject.SetActive(true);
            }

            if (titleName != null)
            {
                titleName.m_TitleID = info.iTitleID;
                titleName.m_titleViewUI = this;
                // Rows go down one row height per slot: with origin y 292.5, slot 3 sits at 292.5
                // - 195 = 97.5.
                titleName.transform.localPosition = m_TitleOriginPos + new Vector3(0, -index * m_sizeTitleName, 0);
                if (m_CurSelectTitleID == info.iTitleID)
                {
                    pos = titleName.transform.localPosition;
                }
            }

            BinStringTable binStringTable = dataCenter.GetBinStringTable<ClientTitleConf>();

            ClientTitleConf titleConf = dataCenter.GetTableData<ClientTitleConf>((uint)info.iTitleID, 0) as ClientTitleConf;
            if (titleConf != null && binStringTable != null)
            {
                // Every name starts with a space, and sub-titles get eight more so they appear
                // indented under their parent.
                string strTitle = " ";
                if (bSubTitle != false)
                {
                    strTitle += "        ";
                }
                // A row counts as new while its ID is in the current category's unread list.
                bool bNew = false;
                List<int> readList = m_ReadListByType[(int)m_CurentSelectType - 1];
                if (readList != null && readList.Count > 0)
                {
                    for (int i = 0; i < readList.Count; i++)
                    {
                        int id = readList[i];
                        if (id == info.iTitleID)
                        {
                            bNew = true;
                            break;
                        }
                    }
                }

                // Unowned titles are always grey; owned ones take the table Colour, then the
                // quality color, then white.
                eGameTextColor titleColor = eGameTextColor.White;
                if (info.bHasThisTitle == 0)
                {
                    titleColor = eGameTextColor.Grey;
                }
                else if (titleConf.Colour != 0)
                {
                    titleColor = (eGameTextColor)titleConf.Colour;
                }
                else if (titleConf.Quality != 0)
                {
                    titleColor = ((TitleManager)m_titleMgr).m_dicQualityColor[titleConf.Quality];
                }
                // Naming follows SetSpecial, except that the fixed names replace the leading space
                // and indent instead of being appended to them.
                if (titleConf.IsCustomName > 0)
                {
                    if (info.bHasThisTitle == 0
                        && (info.iTitleID == 166
                                                     || info.iTitleID == 188
                                                     || info.iTitleID == 189))
                    {
                        switch (info.iTitleID)
                        {
                            case 188:
                                {
                                    strTitle = "<color=" + textManager.GetColorStringByID(titleColor) + ">先鋒官";
                                }
                                break;
                            case 189:
                                {
                                    strTitle = "<color=" + textManager.GetColorStringByID(titleColor) + ">掌旗使";
                                }
                                break;
                            case 166:
                                {
                                    strTitle = "<color=" + textManager.GetColorStringByID(titleColor) + ">結義";
                                }
                                break;
                            default:
                                break;
                        }
                    }
                    else if (info.szTitleName[0] == 0)
                    {
                        string itemName = binStringTable.GetStringByID(titleConf.TitleName);
                        int index1 = itemName.IndexOf("的");
                        string strName = itemName.Substring(index1 + 1);
                        strTitle = strTitle + "<color=" + textManager.GetColorStringByID(titleColor) + ">" + strName;
                    }
                    else
                    {
                        strTitle = strTitle + "<color=" + textManager.GetColorStringByID(titleColor) + ">" + StringUtility.UTF8BytesToString(ref info.szTitleName);
                    }
                }
                else
                {
                    strTitle = strTitle + "<color=" + textManager.GetColorStringByID(titleColor) + ">" + binStringTable.GetStringByID(titleConf.TitleName);
                }

                // A title without a SuiteID is a parent or standalone title and shows owned over
                // total of its sub-titles: 2 owned of 5 gives (2/5), and with no sub-titles it
                // shows (0/0).
                if (titleConf.SuiteID == 0) //有子稱號类型
                {
                    int poutTitleCount = 0;
                    int inTitleCount = 0;

                    List<Dictionary<uint, List<ClientTitleInfo>>> listAllTypeSubTitleInfo = m_titleMgr.GetAllTypeSubTitleInfo();
                    int titleTypeCount = m_titleMgr.GetTitleTypeCount();
                    if (listAllTypeSubTitleInfo != null && listAllTypeSubTitleInfo.Count == titleTypeCount)
                    {
                        Dictionary<uint, List<ClientTitleInfo>> dicSub = listAllTypeSubTitleInfo[(int)m_CurentSelectType - 1];
                        if (dicSub != null && dicSub.ContainsKey((uint)titleConf.TitleID))
                        {
                            List<ClientTitleInfo> lstSub = dicSub[(uint)titleConf.TitleID];
                            if (lstSub != null && lstSub.Count > 0)
                            {
                                inTitleCount = lstSub.Count;
                                for (int j = 0; j < lstSub.Count; j++)
                                {
                                    if (lstSub[j].bHasThisTitle > 0)
                                    {
                                        poutTitleCount++;
                                    }
                                }
                            }
                        }
                    }

                    strTitle = strTitle + "(" + poutTitleCount + "/" + inTitleCount + ")";
                }

                if (info.bHasThisTitle == 0)
                {
                    strTitle += "(未獲得)";
                }

                // The color tag opened for the name is closed before the red tag opens, and the
                // closing tag below ends the open one, keeping tags balanced; bNew is also passed
                // to SetText.
                if (bNew)
                {
                    titleColor = eGameTextColor.Red;
                    strTitle = strTitle + TextUtility.GetTextColorEnd() + "<color=" + textManager.GetColorStringByID(titleColor) + ">";
                }
                strTitle += TextUtility.GetTextColorEnd();

                // The title currently active for attributes gets an orange suffix with its own
                // closed tag.
                if (titleConf.TitleID == m_titleMgr.GetActivateTitleID())
                {
                    titleColor = eGameTextColor.Orange;
                    strTitle = strTitle + "<color=" + textManager.GetColorStringByID(titleColor) + ">(當前啟動)" + TextUtility.GetTextColorEnd();
                }
                if (titleName != null)
                {
                    titleName.SetText(strTitle, bNew);
                }
            }

            index++;
        }

        /// <summary>
        /// 稱號來歷
        /// </summary>
        public void ShowBackground()
        {
            if (m_BackGroundTitle == null || m_BackGroundText == null)
            {
                return;
            }
            // Only positive IDs are looked up; the initial -1, a missing table entry or a missing
            // string table clears both texts.
            bool bResult = false;
            if (m_CurSelectTitleID > 0)
            {
                IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
                if (dataCenter != null)
                {
                    ClientTitleConf info = dataCenter.GetTableData<ClientTitleConf>(((uint)m_CurSelectTitleID), 0) as ClientTitleConf;
                    BinStringTable binStringTable = dataCenter.GetBinStringTable<ClientTitleConf>();
                    if (binStringTable != null && info != null)
                    {
                        m_BackGroundTitle.text = "來歷";
                        m_BackGroundText.text = binStringTable.GetStringByID(info.BackStory);
                        bResult = true;
                    }
                }
            }
            if (!bResult)
            {
                m_BackGroundTitle.text = string.Empty;
                m_BackGroundText.text = string.Empty;
            }
        }

        /// <summary>
        /// 稱號屬性-基礎屬性戰力
        /// </summary>
        public void ShowBasePower(float y)
        {
            if (m_titleMgr == null || m_SubUIPowerBaseText == null)
            {
                return;
            }

            // Shows the selected title's added-attribute power in green, or 0 when the manager has
            // no info for it.
            int iSelectedTitleID = m_CurSelectTitleID;
            ClientTitleInfo curInfo = m_titleMgr.GetTitleInfo(iSelectedTitleID);
            int iCurPower = 0;
            if (curInfo != null)
            {
                iCurPower = curInfo.iAddedAttrPower;
            }
            m_SubUIPowerBaseText.text = TextUtility.GetTextColorStart(ENMCOLOR.Green) + "戰鬥力" + iCurPower + TextUtility.GetTextColorEnd();
        }

        /// <summary>
        /// 稱號屬性-基礎屬性戰力差值
        /// </summary>
        public void ShowPowerCompare(float y)
        {
            if (m_titleMgr == null || m_SubUIPowerBonusText == null)
            {
                return;
            }

            // The difference is taken against the title currently active for attributes, whose
            // power counts as 0 when there is none: selected 1200 against active 900 shows 300 in
            // green, against 1300 shows -100 in red, and a zero difference is green. Without info
            // for the selected title the text is emptied instead.
            int iActiveTitleID = m_titleMgr.GetActivateTitleID();

            ClientTitleInfo activeInfo = m_titleMgr.GetTitleInfo(iActiveTitleID);
            int iActivePower = 0;
            if (activeInfo != null)
            {
                iActivePower = activeInfo.iActiveAttrPower;
            }

            int iSelectedTitleID = m_CurSelectTitleID;
            ClientTitleInfo curInfo = m_titleMgr.GetTitleInfo(iSelectedTitleID);
            int iCurPower = 0;
            if (curInfo != null)
            {
                iCurPower = curInfo.iActiveAttrPower;
            }
            else
            {
                m_SubUIPowerBonusText.text = string.Empty;
                return;
            }

            int iPowerCompared = iCurPower - iActivePower;
            if (iPowerCompared >= 0)
            {
                m_SubUIPowerBonusText.text = TextUtility.GetTextColorStart(ENMCOLOR.Green) + "戰鬥力" + iPowerCompared + TextUtility.GetTextColorEnd();
            }
            else
            {
                m_SubUIPowerBonusText.text = TextUtility.GetTextColorStart(ENMCOLOR.Red) + "戰鬥力" + iPowerCompared + TextUtility.GetTextColorEnd();
            }
        }

        /// <summary>
        /// 稱號屬性
        /// </summary>
        public void ShowProperty()
        {
            if (m_PropertyBaseScrollRect == null
                || m_SubUIPropertyTitle == null
                || m_SubUIPropertyContext == null
                || m_SubUIEffectTitle == null
                || m_SubUIEffectText == null
                || m_SubUIPowerBonusText == null
                )
            {
                return;
            }
            // Two property tables are looked up: AddAttr for the base bonus and ActivateAttr for
            // the effect once activated. Each section is shown and filled when its entry exists; a
            // missing active effect puts a fixed notice in the effect text. Without the string
            // table nothing here changes, and with no positive selection the sections are hidden.
            if (m_CurSelectTitleID > 0)
            {
                IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
                if (dataCenter != null)
                {
                    ClientTitleConf info = dataCenter.GetTableData<ClientTitleConf>(((uint)m_CurSelectTitleID), 0) as ClientTitleConf;
                    if (info != null)
                    {
                        BinStringTable binStringTable = dataCenter.GetBinStringTable<ActorPropertyEffectConf>();
                        //屬性加成
                        ActorPropertyEffectConf propertyBase = dataCenter.GetTableData<ActorPropertyEffectConf>((uint)info.AddAttr, 0) as ActorPropertyEffectConf;
                        //啟動后效果
                        ActorPropertyEffectConf propertyActive = dataCenter.GetTableData<ActorPropertyEffectConf>((uint)info.ActivateAttr, 0) as ActorPropertyEffectConf;
                        Vector3 offsetBase = Vector3.zero;
                        Vector3 offsetActive = Vector3.zero;
                        if (binStringTable != null)
                        {
                            if (propertyBase != null)
                            {
                                m_SubUIPropertyTitle.gameObject.SetActive(true);
                                m_SubUIPropertyContext.gameObject.SetActive(true);
                                m_SubUIPowerBaseText.gameObject.SetActive(true);
                                ShowBasePower(offsetBase.y);
                                ShowPropertyBonus(propertyBase, m_SubUIPropertyTitle, m_SubUIPropertyContext, ref offsetBase);
                            }
                            else
                            {
                                m_SubUIPropertyTitle.gameObject.SetActive(false);
                                m_SubUIPropertyContext.gameObject.SetActive(false);
                                m_SubUIPowerBaseText.gameObject.SetActive(false);
                            }

                            if (propertyActive != null)
                            {
                                m_SubUIEffectTitle.gameObject.SetActive(true);
                                m_SubUIEffectText.gameObject.SetActive(true);
                                m_SubUIPowerBonusText.gameObject.SetActive(true);
                                ShowPowerCompare(offsetActive.y);
                                ShowPropertyBonus(propertyActive, m_SubUIEffectTitle, m_SubUIEffectText, ref offsetActive);
                            }
                            else
                            {
                                m_SubUIPowerBonusText.gameObject.SetActive(false);
                                m_SubUIEffectTitle.gameObject.SetActive(true);
                                m_SubUIEffectText.gameObject.SetActive(true);
                                m_SubUIEffectText.text = "\n無啟動效果";
                            }
                        }
                    }
                }
            }
            else
            {
                m_SubUIPropertyTitle.gameObject.SetActive(false);
                m_SubUIPropertyContext.gameObject.SetActive(false);
                m_SubUIEffectTitle.gameObject.SetActive(false);
                m_SubUIEffectText.gameObject.SetActive(false);
            }
        }

        /// <summary>
        /// 稱號剩餘時間
        /// </summary>
        public void ShowRemainTime()
        {
            if (m_titleMgr == null || m_SubUITitleLeftTimeText == null)
            {
                return;
            }
            IDataCenter dataCenter = (IDataCenter)GameKernel.Get(EServiceType.DataCenter);
            if (dataCenter != null)
            {
                ClientTitleConf info = dataCenter.GetTableData<ClientTitleConf>(((uint)m_CurSelectTitleID), 0) as ClientTitleConf;
                if (info != null)
                {
                    // ReserveType 1 and 3 have fixed labels; any other type counts down from the
                    // title's expiry.
                    if (info.ReserveType == 1)
                    {
                        m_SubUITitleLeftTimeText.text = "永久";
                    }
                    else if (info.ReserveType == 3)
                    {
                        m_SubUITitleLeftTimeText.text = "特殊狀態擁有";
                    }
                    else
                    {
                        ClientTitleInfo titleInfo = m_titleMgr.GetTitleInfo(m_CurSelectTitleID);
                        if (titleInfo != null)
                        {
                            // Remaining seconds are expiry plus the server offset divided by 1000
                            // minus the current stamp, clamped at 0: expiry 10000, offset 2000 and
                            // stamp 9500 leave 502. Without title info the text is left unchanged.
                            int iLeftTime = titleInfo.iExpireTime
                                            + (int)(Singleton<NetworkSys>.Instance.GetTimeOffsetmSec(eYlmConnectorType.GameSvr) / 1000)
                                                - (int)TimeUtility.GetStampTime();
                            iLeftTime = Mathf.Max(0, iLeftTime);
                            string sTime = TimeUtility.GetLeftTimeStringMinute(iLeftTime);
                            m_SubUITitleLeftTimeText.text = sTime;
                        }
                    }
                }
                else
                {
                    m_SubUITitleLeftTimeText.text = string.Empty;
                }
            }
        }

        /// <summary>
        /// The single activation button is enabled with an activate label only for an owned title;
        /// an unowned or unknown title disables it with a not-obtained label.
        /// </summary>
        public void HideActiveBtn()
        {
            if (m_titleMgr == null || m_ActiveBtn == null)
            {
                return;
            }

            ClientTitleInfo titleInfo = m_titleMgr.GetTitleInfo(m_CurSelectTitleID);
            if (titleInfo != null)
            {
                if (titleInfo.bHasThisTitle > 0)
                {
                    m_ActiveBtn.interactable = true;
                    Text m_CurBtnText = m_ActiveBtn.transform.Find("Text").GetComponent<Text>();
                    m_CurBtnText.text = "啟動稱號";
                }
                else
                {
                    m_ActiveBtn.interactable = false;
                    Text m_CurBtnText = m_ActiveBtn.transform.Find("Text").GetComponent<Text>();
                    m_CurBtnText.text = "未獲得";
                }
            }
            else
            {
                m_ActiveBtn.interactable = false;
                Text m_CurBtnText = m_ActiveBtn.transform.Find("Text").GetComponent<Text>();
                m_CurBtnText.text = "未獲得";
            }
        }

        /// <summary>
        /// Passes the current selection to the activation panel.
        /// </summary>
        public void OnClickActiveBtn()
        {
            m_ActiveTitleUI.SetData(m_CurSelectTitleID);
        }

        /// <summary>
        /// para has to box an int, as the unboxing cast accepts nothing else; the ID then goes to
        /// the loaded object's ActiveTitleUI.
        /// </summary>
        private void OnActiveUILoadOK(object para, GameObject go)
        {
            int iTitleID = (int)para;
            if (go != null)
            {
                ActiveTitleUI view = go.GetComponent<ActiveTitleUI>();
                if (view != null)
                {
                    view.SetData(iTitleID);
                }
            }
        }

        /// <summary>
        /// Requests the property panel with the selected ID as the callback argument;
        /// OnPropertyUILoadOK unboxes it and hands it to the loaded TitlePropertyUI.
        /// </summary>
        public void OnClickPropertyBtn()
        {
            IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_TitlePropertyUI, OnPropertyUILoadOK, m_CurSelectTitleID);
            }
        }

        private void OnPropertyUILoadOK(object para, GameObject go)
        {
            int iTitleID = (int)para;
            if (go != null)
            {
                TitlePropertyUI view = go.GetComponent<TitlePropertyUI>();
                if (view != null)
                {
                    view.SetData(iTitleID);
                }
            }
        }

        /// <summary>
        /// Builds one colored line per attribute entry, stopping at the first entry with AttrID 0
        /// and skipping null ones; negative values are red, others green. The text area is resized
        /// to 30 per line, so 4 lines give 120, and offset moves down by the same amount.
        /// </summary>
        private void ShowPropertyBonus(ActorPropertyEffectConf property, Text propertyTitle, Text propertyText, ref Vector3 offset)
        {
            if (property == null)
            {
                return;
            }

            string outText = string.Empty;
            int lineCount = 0;
            int i = 0;
            for (; i < property.AttrEffectData.Length; i++)
            {
                AttrEffectNode node = property.AttrEffectData[i];
                if (node != null)
                {
                    if (node.AttrID == 0)
                    {
                        break;
                    }
                    ENMCOLOR stColor = ENMCOLOR.Green;
                    if (node.AttrValue < 0)
                    {
                        stColor = ENMCOLOR.Red;
                    }
                    string lineText = TextUtility.GetTextColorStart(stColor) + m_titleMgr.GetPropertyName((EnmResActorAttrType)node.AttrID) + ":  " + FormatAttrValue(node.AttrID, node.AttrValue) + TextUtility.GetTextColorEnd();
                    if (i != 0)
                    {
                        outText += "\n";
                    }
                    outText += lineText;
                    lineCount++;
                }
            }
            RectTransform pannelPropertyText = propertyText.gameObject.GetComponent<RectTransform>();
            if (pannelPropertyText != null)
            {
                float newPannelsizeDelta = lineCount * 30.0f;
                pannelPropertyText.SetSizeWithCurrentAnchors(RectTransform.Axis.Vertical, newPannelsizeDelta);
                offset = offset - Vector3.up * newPannelsizeDelta;
            }
            propertyText.text = outText;
        }

        /// <summary>
        /// The listed attribute IDs hold values scaled by 100 and are shown as percentages, so 1250
        /// becomes 12.5%. Every other ID prints its raw value, so 1250 stays 1250.
        /// </summary>
        public static string FormatAttrValue(int iAttrId, long iAttrValue)
        {
            switch (iAttrId)
            {
                case 2: case 4: case 6: case 8: case 10: case 12: case 14: case 16:
                case 18: case 20: case 22: case 24: case 26: case 28: case 30: case 32:
                case 34: case 36: case 38: case 40: case 42: case 44:
                case 46: case 47: case 48: case 49: case 50: case 51: case 52: case 53:
                case 54: case 55: case 56: case 57: case 58: case 59:
                case 61: case 63: case 65: case 67: case 75:
                case 82: case 83: case 84: case 85: case 86: case 87: case 88:
                case 95: case 96: case 97: case 98: case 99: case 100: case 101: case 102:
                case 103: case 104: case 105: case 106: case 108:
                    {
                        float iValue = iAttrValue / 100.0f;
                        return string.Format("{0}%", iValue);
                    }
                default:
                    {
                        return iAttrValue.ToString();
                    }
            }
        }

        /// <summary>
        /// Waits two frames before selecting again, so the redraw that drops the new mark runs
        /// after the current selection has finished.
        /// </summary>
        IEnumerator DelayOnSelectTitle(int titleId)
        {
            yield return null;
            yield return null;
            OnSelectTitle(titleId);
        }

        /// <summary>
        /// Waits one frame so the scroll bar is set after the frame that resized the list; 1 is the
        /// end of the bar's value range.
        /// </summary>
        IEnumerator DelaySetPos()
        {
            yield return null;
            m_TitleSchrollBar.value = 1.0f;
        }
    }
}
