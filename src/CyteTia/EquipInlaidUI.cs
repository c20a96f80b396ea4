/*
 * Runs a gem-inlay panel. The player picks a piece of equipment into a main box, its up to four
 * holes appear as toggles, and for the selected hole a grid lists the bag gems that fit it, or
 * greyed default gems when the bag has none. SelectIconBox and the server response handlers all go
 * through SetIconBoxProp, which re-sorts bag gems into per-hole lists, rebuilds the holes through
 * InitGemsIconBoxs and refills the recommended grid. The action button sends an inlay or remove
 * request to the game server and stays greyed until OnResEquipInlaid or OnResEquipRemoveStone
 * reloads the equipment from its source box. Awake has to run before the panel is used, because it
 * registers the handlers, builds the sort weights and the hole background sprites, and loads the
 * texts.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.UI;


namespace CyteTia
{
    public class EquipInlaidUI : MonoBehaviour
    {
        #region private vars
        // 左側的裝備  
        public IconBox m_mainEquip;

        /// <summary>
        /// Box in the bag or hero-equip view that the main equipment was copied from.
        /// SetIconBoxProp disables it while it is chosen and enables it again when the choice
        /// changes. Both response handlers copy its props back into m_mainEquip to show the
        /// server's updated stones.
        /// </summary>
        private IconBox m_sourMainEquip;

        // 裝備孔 
        // 0左上角，逆時針 
        public IconBox[] m_gemIconBoxs;

        // 裝備icon關閉按鈕 
        public GameObject m_mainCloseBtn;

        // 寶石孔關閉按鈕 
        public GameObject[] m_gemCloseBtns;

        // 寶石孔 
        public GameObject m_gemsGrid;

        /// <summary>
        /// The selected hole is read straight from these toggles' isOn flags rather than kept in a
        /// field. See CurSelectedHoleIndex.
        /// </summary>
        public Toggle[] m_gemToggles;

        // 推薦寶石區  
        public GameObject m_gridRecomedGems;

        // 寶石孔上方居中tip 
        public Text m_CenteralTip;

        // 按鈕文字 
        private Text m_btnText;

        /// <summary>
        /// Hidden when a hole has bag gems, when the grid is cleared and when equipment is
        /// deselected. It is not shown anywhere in this class.
        /// </summary>
        public Text m_NoGemsTips;

        /// <summary>
        /// Its text is set once in Awake from the game text table.
        /// </summary>
        public Text m_HeadTips;
        #endregion


        #region protected vars
        /// <summary>
        /// Game text id shown when a gem's use level is above the hero level. OnClickBtn first puts
        /// the required level into custom string slot 1 so the text can include it.
        /// </summary>
        protected int strLowLevel = 330129;

        /// <summary>
        /// One game text id per hole, indexed by hole number in OnClickLockedHole. The bounds check
        /// there also limits the index to this array's length.
        /// </summary>
        protected int[] strHoleUnlockCondition = new int[] { 330201, 330202, 330203, 330313 };

        /// <summary>
        /// Game text id for the OK/CANCEL confirmation shown when HasBindMaterial reports that a
        /// bound gem would go into unbound equipment.
        /// </summary>
        protected int strBindTips = 330191;
        #endregion


        #region public vars
        // 鑲嵌，摘除按鈕 
        public Button m_btn;

        /// <summary>
        /// Template cloned once for each bag gem in the recommended grid. SetGem and AddRecomedGem
        /// look up its children by the names "Toggle", "Info", "GemQualityText", "IconBox" and
        /// "RecommendBG".
        /// </summary>
        public GameObject m_objTmpGem;

        /// <summary>
        /// Template cloned for the greyed default gems that ShowDefaultGems lists when the bag has
        /// no gem for the hole. It needs the same child names as m_objTmpGem.
        /// </summary>
        public GameObject m_objGrayTmpGem;

        /// <summary>
        /// ReleaseAllGreyBoxs, SetNoHoleEquipGrey and RefreshIconBoxOnBagRefresh walk the boxes of
        /// this bag view and of heroEquip. Either may be null, and that part is then skipped.
        /// </summary>
        public Bag bagScript;

        public HeroEquip heroEquip;

        /// <summary>
        /// One background object per hole. It is active only for holes the equipment has, and its
        /// sprite is taken from the left or right sprite set by equipment side.
        /// </summary>
        public GameObject[] m_IconBgs;

        /// <summary>
        /// One quality label per hole. Entries may be null, since every use checks for that.
        /// </summary>
        public Text[] m_gemHoleQuality;

        /// <summary>
        /// One red-dot object per hole, switched by ShowRedPointsByStatus.
        /// </summary>
        public GameObject[] m_redPointsParent;

        /// <summary>
        /// Awake copies these four sprites into m_arrL4GemsBGSprite in this order, as the hole 0–3
        /// backgrounds for left-side equipment.
        /// </summary>
        public Sprite m_L4_Changfangxing;
        public Sprite m_L4_Sanjiaoxing;
        public Sprite m_L4_wujiaoxing;
        public Sprite m_L4_yueliangxing;
        /// <summary>
        /// Awake copies this sprite and the three below into m_arrR4GemsBGSprite in order, as the
        /// hole 0–3 backgrounds for right-side equipment.
        /// </summary>
        public Sprite m_R4_Lingxing;

        public Sprite m_R4_Daosanjiao;

        public Sprite m_R4_Wubianxing;

        public Sprite m_R4_Yuanxing;
        #endregion


        #region prviate readonly vars
        /// <summary>
        /// Source box for each hole when a gem box is filled through SelectGem. It follows the same
        /// disable-while-used, enable-on-change rule as m_sourMainEquip.
        /// </summary>
        protected IconBox[] m_sourGemIconBoxs = new IconBox[4];

        // 寶石列表  
        protected List<GameProps>[] m_gemsList = new List<GameProps>[4];

        // 存放下方寶石推薦列表Toggle 只做view用
        protected List<Toggle> m_recomedGemToggles = new List<Toggle>();

        // 寶石按鈕單前是否為鑲嵌操作
        protected bool isInlaidOpt = true;

        // 重複寶石檢測  
        protected HashSet<uint> m_gemsSet = new HashSet<uint>();

        /// <summary>
        /// These defaults are replaced in Awake by game texts 330092 and 330093.
        /// </summary>
        protected String m_addGemTips = "點擊加號鑲嵌寶石";
        protected String m_replaceGemTips = "點擊寶石孔更換寶石";
        /// <summary>
        /// Last hole summary written by InitGemsIconBoxs, either the add-gem text or the
        /// replace-gem text. OnToggleValueChange restores it once no hole is selected.
        /// </summary>
        protected string m_cacheTips;
        /// <summary>
        /// Four per-hole values handed to the acquisition channel. InitGemsIconBoxs swaps in the
        /// left or right table depending on the equipment side, and the left table is the start
        /// value.
        /// </summary>
        protected int[] m_GemTypePre = m_leftStonType;
        // 當前是否應該設為灰色材質 
        protected bool m_shouldSetGrey = false;
        /// <summary>
        /// Slot index of the source box, or -1 when there is none. RefreshIconBoxOnBagRefresh uses
        /// it to find the box again after the bag view is rebuilt.
        /// </summary>
        protected int m_sourEquipLogicIndex = -1;
        /// <summary>
        /// Hole from the last toggle-on. OnToggleValueChange uses it to spot a repeated select, and
        /// OnResEquipInlaid uses it to choose which hole plays the success effect.
        /// </summary>
        protected int m_lastSelectedHole = -1;
        /// <summary>
        /// GID of the equipment when a hole was last selected, or 0 for none. Together with
        /// m_lastSelectedHole, a second select of the same hole on the same equipment opens the gem
        /// tips.
        /// </summary>
        protected ulong m_lastMainEquipGid = 0;

        /// <summary>
        /// Raised at the end of ClearRecomedGemGrid, after the grid children have been queued for
        /// destruction.
        /// </summary>
        public event System.Action eventOnGemsDestroy;
        /// <summary>
        /// Raised at the end of RefreshRecomedGems, after the grid has been refilled.
        /// </summary>
        public event System.Action eventOnGemsRefresh;
        #endregion

        #region static members
        /// <summary>
        /// Shared scratch buffer for the nine WearPos fields of a stone. GetStoneInlaidSide and
        /// CanStoneBeInlaidOnEquip both overwrite it, so its contents only hold for the call that
        /// filled it. Because it is static, all instances share it.
        /// </summary>
        public static byte[] m_staticCaheArray = new byte[9];
        public static string[] m_gemSubTypes = { "魅力類寶石", "仁義類寶石", "俠義類寶石", "智慧類寶石", "明慧類寶石", "星辰類寶石",
       "明月類寶石", "魅影類寶石"};

        /// <summary>
        /// Hole rule texts for left-side equipment, indexed by hole number. The array is static, so
        /// the Awake of any instance replaces these defaults for every instance.
        /// </summary>
        public static string[] m_holeTipsLeftEquip ={ "一號孔可以鑲嵌魅力類寶石",
                                                      "二號孔可以鑲嵌仁義類、俠義類寶石",
                                                      "三號孔可以鑲嵌智慧類、明慧類寶石",
                                                      "四號孔可以鑲嵌星辰類、明月類寶石"};

        /// <summary>
        /// Same as the left table, but used for right-side equipment in SetCentralTipsByHoleIndex.
        /// </summary>
        public static string[] m_holeTipsRightEquip ={ "一號孔可以鑲嵌魅力類寶石",
                                                       "二號孔可以鑲嵌仁義類、俠義類寶石",
                                                       "三號孔可以鑲嵌智慧類、明慧類寶石",
                                                       "四號孔可以鑲嵌星辰類、明月類寶石"};

        /// <summary>
        /// Indexed by hole number and passed to ShowAchieveChannel when the bag has no gem for an
        /// empty hole. The right table is used for right-side equipment.
        /// </summary>
        public static int[] m_leftStonType = new int[] { 1303, 1302, 1305, 1307 };

        public static int[] m_rightStonType = new int[] { 1304, 1301, 1306, 1308 };

        /// <summary>
        /// Game text ids that IsStoneAttrMatchJob hands back through texID, chosen by the gem's
        /// main attribute.
        /// </summary>
        private static int strPhysicsMatchIntelli = 330270;
        private static int strPhysicsMatchMagic = 330271;
        private static int strMagicMatchPower = 330272;
        private static int strMagicMatchPhysics = 330273;
        #endregion

        #region members for events

        /// <summary>
        /// The getter returns the first toggle that is on, or -1. The setter only switches the
        /// given toggle on and never turns others off, and an index outside m_gemToggles throws.
        /// </summary>
        public int CurSelectedHoleIndex
        {
            get
            {
                for (int i = 0; i < m_gemToggles.Length; i++)
                {
                    if (m_gemToggles[i].isOn)
                    {
                        return i;
                    }
                }

                return -1;
            }
            set
            {
                if (!m_gemToggles[value].isOn)
                {
                    m_gemToggles[value].isOn = true;
                }
            }

        }

        /// <summary>
        /// Index into m_recomedGemToggles, which is in m_gemsList order for the current hole. When
        /// that list is empty, the grid holds only greyed defaults, so any index is at or past the
        /// list count.
        /// </summary>
        public int CurSelectedGemIndex
        {
            get
            {
                for (int i = 0; i < m_recomedGemToggles.Count; i++)
                {
                    if (m_recomedGemToggles[i].isOn)
                    {
                        return i;
                    }
                }

                return -1;
            }
        }

        /// <summary>
        /// Returns -1 whatever the grid state.
        /// </summary>
        public int CurRecomedGemToggleIndex
        {
            get
            {
                return -1;
            }
        }

        #endregion

        #region dic for efficiency

        /// <summary>
        /// Static map from gem item config id to the Toggle object of its entry in the recommended
        /// grid. ClearRecomedGemGrid clears it. When two entries share an id, the one added last
        /// wins.
        /// </summary>
        private static Dictionary<uint, GameObject> m_dicIDToObj = new Dictionary<uint, GameObject>();
        #endregion


        /// <summary>
        /// Greying of equipment without holes waits for the next Update, through m_shouldSetGrey,
        /// instead of running here.
        /// </summary>
        void OnEnable()
        {
            m_mainCloseBtn.SetActive(false);
            m_gemsGrid.SetActive(false);
            for (int i = 0; i < m_gemCloseBtns.Length; i++)
            {
                m_gemCloseBtns[i].SetActive(false);
            }

            m_shouldSetGrey = true;
        }


        /// <summary>
        /// Clearing the main box through SetIconBoxProp also enables its source box again. The
        /// hole-less equipment is then restored to colour and the panel goes back to its "choose
        /// equipment" state.
        /// </summary>
        void OnDisable()
        {
            SetIconBoxProp(m_mainEquip, null);
            SetNoHoleEquipGrey(false);

            m_CenteralTip.text = "請從右側選擇一件裝備";
            m_CenteralTip.gameObject.SetActive(true);
            SetBtnText(null, false, false);
            ClearRecomedGemGrid();

        }


        /// <summary>
        /// Debounce for OnClickBtn. m_elapsedTime starts at 0.3, above the 0.2 limit, so the first
        /// click passes. Example: a click resets it to 0, and a second click 0.1 s later is
        /// rejected.
        /// </summary>
        private float m_clickInterval = 0.2f;
        float m_elapsedTime = 0.3f;
        /// <summary>
        /// Order matters. The handlers are registered before any request can be sent. The sort
        /// weights must exist before SortGemsInBag sorts. The button's Text is found before
        /// SetBtnText writes to it.
        /// </summary>
        void Awake()
        {
            RegisterMsgHandler();
            // Each attribute in m_arrySortWeight gets its array position as its weight, so STAMINA
            // gets 0 and SPIRIT gets 1. A lower weight sorts earlier among gems of equal quality.
            if (m_dicSortWeight != null && m_arrySortWeight != null)
            {
                byte nWeight = 0;
                for (int i = 0; i < m_arrySortWeight.Length; i++)
                {
                    if (!m_dicSortWeight.TryGetValue(i, out nWeight))
                    {
                        m_dicSortWeight.Add((int)m_arrySortWeight[i], (byte)i);
                    }
                    else
                    {
                        m_dicSortWeight[(int)m_arrySortWeight[i]] = (byte)i;
                    }
                }
                // The hole background arrays are built only inside this block. InitGemsIconBoxs
                // indexes them by hole number.
                m_arrL4GemsBGSprite = new Sprite[4];
                m_arrL4GemsBGSprite[0] = m_L4_Changfangxing;
                m_arrL4GemsBGSprite[1] = m_L4_Sanjiaoxing;
                m_arrL4GemsBGSprite[2] = m_L4_wujiaoxing;
                m_arrL4GemsBGSprite[3] = m_L4_yueliangxing;
                m_arrR4GemsBGSprite = new Sprite[4];
                m_arrR4GemsBGSprite[0] = m_R4_Lingxing;
                m_arrR4GemsBGSprite[1] = m_R4_Daosanjiao;
                m_arrR4GemsBGSprite[2] = m_R4_Wubianxing;
                m_arrR4GemsBGSprite[3] = m_R4_Yuanxing;
            }
            if (m_btn != null)
            {
                // The button's label is expected to be its first child.
                Transform tranText = m_btn.transform.GetChild(0);
                m_btnText = tranText.GetComponent<Text>();
            }

            // Because the main box has no props yet, SetBtnText hides the button, whatever the
            // isOn argument is.
            SetBtnText("鑲嵌寶石", false, true);
            m_CenteralTip.text = "請從右側選擇一件裝備";

            // When no equipment is chosen, CanStoneBeInlaidOnEquip gets a null equipment and
            // returns false. The four lists therefore stay empty until equipment is selected.
            SortGemsInBag();

            m_HeadTips.text = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330153);


            // Replaces the built-in Chinese defaults with localized game texts, including the
            // static hole tip tables shared by all instances.
            m_addGemTips = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330092);
            m_replaceGemTips = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330093);
            m_holeTipsLeftEquip[0] = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330094);
            m_holeTipsLeftEquip[1] = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330095);
            m_holeTipsLeftEquip[2] = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330096);
            m_holeTipsLeftEquip[3] = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330264);
            m_holeTipsRightEquip[0] = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330117);
            m_holeTipsRightEquip[1] = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330118);
            m_holeTipsRightEquip[2] = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330119);
            m_holeTipsRightEquip[3] = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.GameText_330265);
        }


        /// <summary>
        /// Adds frame time for the click debounce, and applies the grey request left by OnEnable
        /// one frame after enabling.
        /// </summary>
        void Update()
        {
            float time = Time.deltaTime;
            m_elapsedTime += time;

            if (m_shouldSetGrey)
            {
                SetNoHoleEquipGrey(true);
                m_shouldSetGrey = false;
            }
        }

        /// <summary>
        /// Binds the inlay and remove response ids on the game-server connector to this instance's
        /// handlers. Nothing is registered when NetworkSys has no instance.
        /// </summary>
        void RegisterMsgHandler()
        {
            if (CyteTia.Framework.Singleton<NetworkSys>.Instance != null)
            {
                CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_INLAID_STONE, new MsgProcessCallback(OnResEquipInlaid), eYlmConnectorType.GameSvr);
                CyteTia.Framework.Singleton<NetworkSys>.Instance.RegisterMsgHandler((uint)net.EnmCmdID.CS_RES_REMOVE_STONE, new MsgProcessCallback(OnResEquipRemoveStone), eYlmConnectorType.GameSvr);
            }
        }

        /// <summary>
        /// Called from OnDestroy. It passes new delegates built from the same handler methods as
        /// RegisterMsgHandler.
        /// </summary>
        void UnRegisterMsgHandler()
        {
            if (CyteTia.Framework.Singleton<NetworkSys>.Instance != null)
            {
                CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_INLAID_STONE, new MsgProcessCallback(OnResEquipInlaid), eYlmConnectorType.GameSvr);
                CyteTia.Framework.Singleton<NetworkSys>.Instance.UnRegisterMsgHandler((uint)net.EnmCmdID.CS_RES_REMOVE_STONE, new MsgProcessCallback(OnResEquipRemoveStone), eYlmConnectorType.GameSvr);
            }
        }

        /// <summary>
        /// Runs as a Unity coroutine. It waits for `frames` end-of-frame points, 5 by default, and
        /// then greys the equipment that has no holes.
        /// </summary>
        public IEnumerator SetNoHoleEquipGreyWithDelay(bool ifGrey, int frames = 5)
        {
            for (int i = 0; i < frames; i++)
            {
                yield return new WaitForEndOfFrame();
            }

            SetNoHoleEquipGrey(true);

            yield return null;
        }

        #region 灰色區  
        /// <summary>
        /// Enables every slot box of the bag (pages × boxes per page) and hero-equip boxes 0–19
        /// with the EquipUpgrade click type, whatever their hole count. RefreshIconBoxOnBagRefresh
        /// calls it before greying again.
        /// </summary>
        public void ReleaseAllGreyBoxs()
        {
            if (bagScript != null)
            {
                int AllBagSlotNum = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
                for (int i = 0; i < AllBagSlotNum; i++)
                {
                    IconBox tempBox = bagScript.GetIconBoxFormSlotID(i);
                    if (tempBox != null)
                    {
                        tempBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                    }
                }
            }

            if (heroEquip != null)
            {
                int AllEquipNum = 20;
                for (int j = 0; j < AllEquipNum; j++)
                {
                    IconBox tempBox = heroEquip.GetIconBox(j);
                    if (tempBox != null)
                    {
                        tempBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                    }
                }
            }
        }

        // ifGrey為false時將無孔裝備恢復原色 
        public void SetNoHoleEquipGrey(bool ifGrey)
        {
            // A box is touched only if it holds an item and GetEquipHoleNum returns 0. That covers
            // non-equipment, ride equipment and equipment without stone data. Greying disables the
            // box and clears its click type, and restoring enables it with the EquipUpgrade click
            // type.
            if (bagScript != null)
            {
                int AllBagSlotNum = PackBag.ms_iNumPage * PackBag.ms_iIconboxNumPerPage;
                for (int i = 0; i < AllBagSlotNum; i++)
                {
                    IconBox tempBox = bagScript.GetIconBoxFormSlotID(i);
                    if (tempBox != null && tempBox.Props != null && GetEquipHoleNum(tempBox.Props) <= 0)
                    {
                        if (ifGrey)
                        {
                            tempBox.DisableIconBox();
                            tempBox.m_eClickEventType = EnmuIconClickEventType.IconClick_None;
                        }
                        else
                        {
                            tempBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                        }
                    }
                }
            }

            if (heroEquip != null)
            {
                // Hero-equip boxes are scanned by index from 0 to 19.
                int AllEquipNum = 20;
                for (int j = 0; j < AllEquipNum; j++)
                {
                    IconBox tempBox = heroEquip.GetIconBox(j);
                    if (tempBox != null && tempBox.Props != null && GetEquipHoleNum(tempBox.Props) <= 0)
                    {
                        if (ifGrey)
                        {
                            tempBox.DisableIconBox();
                            tempBox.m_eClickEventType = EnmuIconClickEventType.IconClick_None;
                        }
                        else
                        {
                            tempBox.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                        }
                    }

                }

            }
        }
        #endregion


        #region 按鈕控制  
        /// <summary>
        /// Used to block the button while a request is pending. The response handlers enable it
        /// again when a hole is selected.
        /// </summary>
        public void SetBtnGrey(bool isGrey)
        {
            IUISys uiSys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.SetImageGrey(m_btn.GetComponent<Image>(), isGrey);
            }

            m_btn.interactable = !isGrey;
        }

        /// <summary>
        /// A null s keeps the current label. The button is visible only if the main box holds an
        /// item and isOn is true. isGrey sets both the grey image and the interactable flag.
        /// </summary>
        public void SetBtnText(String s, bool isOn = true, bool isGrey = false)
        {
            if (m_btn == null)
                return;
            if (s != null)
                m_btnText.text = s;

            m_btn.gameObject.SetActive(m_mainEquip.Props == null ? false : isOn);

            m_btn.interactable = !isGrey;

            IUISys uiSys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (uiSys != null)
            {
                uiSys.SetImageGrey(m_btn.GetComponent<Image>(), isGrey);
            }
        }
        #endregion

        // 反選卸除裝備  
        public void DisSelectEquip()
        {
            // Clearing the GID stops the next hole select from counting as a repeat click that
            // opens gem tips.
            m_lastMainEquipGid = 0;
            SetIconBoxProp(m_mainEquip, null);

            m_CenteralTip.text = "請從右側選擇一件裝備";
            m_CenteralTip.gameObject.SetActive(true);
            m_NoGemsTips.gameObject.SetActive(false);
            SetBtnText(null, false, false);
            ClearRecomedGemGrid();
        }

        /// <summary>
        /// Makes two passes. The first goes over all four holes: holes at or past the hole count
        /// are locked, hidden and given an unlock tip, while open holes get the side's background
        /// sprite. The second fills the open holes from the server stone data. Example: an item
        /// with 2 holes leaves holes 0 and 1 open and locks holes 2 and 3. The call ends by showing
        /// the button greyed.
        /// </summary>
        public void InitGemsIconBoxs(GameProps equip)
        {
            if (equip != null && equip.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                GamePropsEquip newEquip = equip as GamePropsEquip;
                int holeNum = GetEquipHoleNum(equip);

                byte i;
                Text tex;
                Image iconBgImage;
                EnumEquipSide eSide;
                // 先將所有孔灰色，然後重設為有的孔 
                for (i = 0; i < 4; i++)
                {

                    tex = m_gemHoleQuality[i];
                    // The unlock tip is attached before the toggle is hidden, so a click on the
                    // locked icon box opens that hole's unlock condition text.
                    if (i >= holeNum)
                    {
                        AddUnlockTips(m_gemIconBoxs[i], i);

                        m_gemToggles[i].gameObject.SetActive(false);
                        m_gemToggles[i].isOn = false;

                        m_gemIconBoxs[i].SetLockInfo(true);
                        m_IconBgs[i].SetActive(false);
                        m_gemToggles[i].interactable = false;

                        if (tex != null)
                        {
                            tex.gameObject.SetActive(false);
                        }
                    }
                    else
                    {
                        iconBgImage = m_IconBgs[i].GetComponent<Image>();
                        if (iconBgImage != null)
                        {
                            // For sides other than left or right, the background keeps its
                            // previous sprite.
                            eSide = GetEquipSide(newEquip);
                            if (eSide == EnumEquipSide.eLeft)
                            {
                                iconBgImage.sprite = m_arrL4GemsBGSprite[i];
                            }
                            else if (eSide == EnumEquipSide.eRight)
                            {
                                iconBgImage.sprite = m_arrR4GemsBGSprite[i];
                            }
                        }
                        
                        m_IconBgs[i].SetActive(true);
                        m_gemToggles[i].gameObject.SetActive(true);
                        m_gemToggles[i].interactable = true;
                    }
                }

                // Picks the per-hole acquisition values for the equipment side. Other sides keep
                // the previous table.
                EnumEquipSide eEquipSide = GetEquipSide(newEquip);
                if (eEquipSide == EnumEquipSide.eLeft)
                {
                    m_GemTypePre = m_leftStonType;
                }
                else if (eEquipSide == EnumEquipSide.eRight)
                {
                    m_GemTypePre = m_rightStonType;
                }
                // 初始化寶石  
                net.CSEquipStoneAttr stoneAttr = newEquip.m_kEquipStoneAttr;
                if (stoneAttr != null)
                {
                    m_CenteralTip.gameObject.SetActive(true);

                    m_CenteralTip.text = m_replaceGemTips;
                    m_cacheTips = m_replaceGemTips;
                    bool needSetCentalText = false;
                    IGamePropsSys ipSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                    // Without the props system this returns early, which skips the final
                    // SetBtnText.
                    if (ipSys == null)
                        return;
                    for (int holeIndex = 0; holeIndex < holeNum; holeIndex++)
                    {
                        // GetStoneDetailByHole looks only at the first bStoneNum entries of
                        // astStone for the one whose bHoleNo equals this hole.
                        net.CSEquipStoneDetail subStone = GetStoneDetailByHole(ref stoneAttr.astStone, holeIndex, stoneAttr.bStoneNum);
                        Text qualityText = m_gemHoleQuality[holeIndex];
                        // A hole counts as filled only when the detail exists and both its
                        // attribute count and its item number are nonzero. Otherwise it is shown
                        // empty.
                        if (subStone != null && subStone.bAttrNum != 0 && subStone.dwItemNo != 0)
                        {
                            GameProps gems = ipSys.BuildGameProps(subStone.dwItemNo);

                            m_gemIconBoxs[holeIndex].SetProps(gems, (int)yClientIcons.ySmallIcon);

                            // 品質顯示 
                            if (gems != null)
                            {

                                pelnelix.C_StoneAttr stoneAttr1 = ipSys.GetStoneAttrById(gems.ItemConfigID);

                                if (stoneAttr1 != null && qualityText != null)
                                {
                                    // GetQualityStr returns an empty string, so this label becomes
                                    // visible with empty text.
                                    qualityText.text = GetQualityStr(stoneAttr1.ItemQuality);
                                    qualityText.gameObject.SetActive(true);
                                }
                            }
                        }
                        else
                        {
                            needSetCentalText = true;
                            m_gemIconBoxs[holeIndex].SetProps(null, (int)yClientIcons.ySmallIcon);
                            if (qualityText != null)
                            {
                                qualityText.gameObject.SetActive(false);
                            }
                        }

                    }

                    // If one or more open holes are empty, the tip switches to the add-gem text
                    // and the button is greyed. m_cacheTips records whichever tip is chosen.
                    if (needSetCentalText)
                    {
                        m_CenteralTip.text = m_addGemTips;
                        SetBtnGrey(true);
                        m_cacheTips = m_addGemTips;
                    }

                }
            }
            else
            {
                // When there is no equipment, or the item is not equipment, the four gem boxes are
                // cleared and their source boxes are enabled again through SetIconBoxProp.
                for (int i = 0; i < m_gemIconBoxs.Length; i++)
                {
                    SetIconBoxProp(m_gemIconBoxs[i], null);
                }
            }
            SetBtnText("鑲嵌寶石", true, true);
        }

        /// <summary>
        /// Returns true only when the main item is not bound, a hole 0–3 is selected, and the bag
        /// copy that GetGemPosAtBag would use for the selected gem is bound. The bag slot is read
        /// again so the bind status is current. Callers use it to ask before inlaying a bound gem
        /// into unbound equipment.
        /// </summary>
        private bool HasBindMaterial()
        {
            if (m_mainEquip != null && m_mainEquip.Props != null
                   && m_mainEquip.Props.BindStatus != (byte)net.EnmItemBindAttr.ITEM_BIND_STATUS_BINDED &&
                   (CurSelectedHoleIndex >= 0 && CurSelectedHoleIndex < 4))
            {

                if (CurSelectedHoleIndex >= 0 &&  CurSelectedHoleIndex < 4)
                {
                    //查看當前寶石是否為綁定道具 如果是的話, 彈出2次確認框
                    GemPos bindProp = GetGemPosAtBag(m_gemsList[CurSelectedHoleIndex][CurSelectedGemIndex]);

                    IGamePropsSys ipSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;

                    if (ipSys != null)
                    {
                        PackBag prop = ipSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;

                        if (prop != null
                            && bindProp != null && bindProp.pos != null)
                        {

                            // Reads the prop bag slot again, so the check uses the item now in
                            // that slot rather than the list entry.
                            GameProps prop1 = prop.GetProps(bindProp.pos.iSlot);

                            if (prop1 != null)
                            {
                                return prop1.BindStatus == (byte)net.EnmItemBindAttr.ITEM_BIND_STATUS_BINDED;
                            }
                        }
                    }

                }
            }

            return false;
        }
        #region button callbacks


        // 移除或安裝寶石 
        public void OnClickBtn()
        {
            // Presses closer together than m_clickInterval are dropped and logged.
            if (m_elapsedTime < m_clickInterval)
            {
                Debug.Error("ClickInterval {0}", m_clickInterval);
                return;
            }
            m_elapsedTime = 0;
            // When an empty hole has no bag gems, the button acts as "獲取寶石" and opens the
            // acquisition channel instead of sending a request.
            if (CurSelectedHoleIndex > -1 && m_gemsList[CurSelectedHoleIndex] != null && m_gemsList[CurSelectedHoleIndex].Count == 0 && m_gemIconBoxs[CurSelectedHoleIndex].Props == null)
            {
                ShowGemAchieveChannel();
                return;
            }

            // The hole is captured here, so the confirmation callbacks below send the hole that
            // was selected at click time.
            byte curHole = (byte)CurSelectedHoleIndex;
            string strTips;
            if (isInlaidOpt)
            {

                // A grey placeholder is at or past the list count, which is why only an index
                // inside the list inlays.
                int curIndex = CurSelectedGemIndex;
                // A grey placeholder is not a bag gem, so only an index inside the bag list inlays.
                if (curIndex != -1 && curIndex < m_gemsList[CurSelectedHoleIndex].Count)
                {
                    net.ItemPos equipPos = GetMainEquipPosAtBag();
                    GemPos gemPos = GetGemPosAtBag(m_gemsList[CurSelectedHoleIndex][curIndex]);

                    if (equipPos == null || gemPos == null || (gemPos != null && gemPos.pos == null))
                    {
                        Debug.Error("裝備鑲嵌錯誤！");
                        return;
                    }



                    // Example: a gem with use level 40 and a hero at level 35 shows the low-level
                    // text with "40" in slot 1, and nothing is sent.
                    if (m_gemsList[CurSelectedHoleIndex][curIndex].PropsUseLevel > ActorUtility.GetHeroLevel()
                        && CyteTia.Framework.Singleton<UISys>.Instance != null)
                    {
                        CyteTia.Framework.Singleton<GameTextManager>.Instance.SetCustomStringData(1, m_gemsList[CurSelectedHoleIndex][curIndex].PropsUseLevel.ToString());
                        strTips = CyteTia.Framework.Singleton<GameTextManager>.Instance.GetGameText((ENMGameTextID)strLowLevel);
                        if (!string.IsNullOrEmpty(strTips))
                        {
                            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, strTips);
                        }
                        return;
                    }

                    // Checks run in a fixed order: the job-mismatch warning first, then, if it is
                    // confirmed, the bound-gem warning, and only then OkToInlaid. Cancelling
                    // either dialog sends nothing.
                    int nText = 0;
                    if (!IsStoneAttrMatchJob(m_gemsList[CurSelectedHoleIndex][curIndex].ItemConfigID,out nText))
                    {
                        CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, (ENMGameTextID)nText, false, (object para0) =>
                        {
                            if (HasBindMaterial())
                            {
                                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, (ENMGameTextID)strBindTips, true, (object para) =>
                                {
                                    OkToInlaid(curHole, ref equipPos, ref gemPos, curIndex);
                                });
                            }
                            else
                            {
                                OkToInlaid(curHole, ref equipPos, ref gemPos, curIndex);
                            }
                        });
                    }
                    else
                    {
                        if (HasBindMaterial())
                        {
                            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, (ENMGameTextID)strBindTips, true, (object para) =>
                            {
                                OkToInlaid(curHole, ref equipPos, ref gemPos, curIndex);
                            });
                        }
                        else
                        {
                            OkToInlaid(curHole, ref equipPos, ref gemPos, curIndex);
                        }
                    }
                    


                }

            }
            else
            {
                // In remove mode the selected hole is the target. The gem grid selection is
                // ignored.
                int curIndex = CurSelectedHoleIndex;
                if (curIndex != -1)
                {
                    net.ItemPos equipPos = GetMainEquipPosAtBag();

                    if (equipPos == null)
                    {
                        Debug.Error("裝備摘除錯誤！");
                        return;
                    }

                    // The remove request carries the hole number, the equipment's bag position and
                    // its GID. The button is greyed until OnResEquipRemoveStone answers.
                    net.CSPKG msg = ProtocolUtility.BuildCSMsg((uint)net.EnmCmdID.CS_REQ_REMOVE_STONE, (UInt32)0);
                    msg.stBody.stCSReqRemoveStone.bHoleNo = curHole;
                    msg.stBody.stCSReqRemoveStone.stEquipPos = equipPos;
                    if (m_mainEquip != null && m_mainEquip.Props != null)
                    {
                        msg.stBody.stCSReqRemoveStone.ullEquipGID = m_mainEquip.Props.PropsID;
                    }

                    CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
                    SetBtnGrey(true);
                }
            }
        }
        /// <summary>
        /// Builds the inlay request from the captured hole, the equipment position and the chosen
        /// bag copy's position and GID, then greys the button until OnResEquipInlaid answers. The
        /// ref parameters are only read. The list lookup uses the hole selected at the time this
        /// runs.
        /// </summary>
        public void OkToInlaid(byte curHole, ref net.ItemPos equipPos, ref GemPos gemPos, int curIndex)
        {
            net.CSPKG msg = ProtocolUtility.BuildCSMsg((UInt32)net.EnmCmdID.CS_REQ_INLAID_STONE, (UInt32)0);
            msg.stBody.stCSReqInlaidStone.bHoleNo = curHole;
            msg.stBody.stCSReqInlaidStone.stEquipPos = equipPos;
            msg.stBody.stCSReqInlaidStone.stStonePos = gemPos.pos;
            if (m_mainEquip != null && m_mainEquip.Props != null)
            {
                msg.stBody.stCSReqInlaidStone.ullEquipGID = m_mainEquip.Props.PropsID;
            }
            if (m_gemsList[CurSelectedHoleIndex][curIndex] != null)
            {
                msg.stBody.stCSReqInlaidStone.ullStoneGID = gemPos.GID;
            }
            CyteTia.Framework.Singleton<NetworkSys>.Instance.SendCSMsg(ref msg, eYlmConnectorType.GameSvr, false);
            SetBtnGrey(true);
        }
        #endregion

        #region logic check
        /// <summary>
        /// Scans the prop bag and, without stopping, keeps the last goods slot with this config id.
        /// Example: matches in slots 3 and 7 give 7. It returns -1 when there is no match or no
        /// prop bag.
        /// </summary>
        public int GetIndexAtBag(uint gemItemId)
        {
            int nIndex = -1;

            IGamePropsSys iGameProps = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
            PackBag bag = iGameProps.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (bag == null)
            {
                return nIndex;
            }

            for (int i = 0; i < bag.GetPackSize(); i++)
            {
                GameProps props = bag.GetProps(i);
                if (props != null && props.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
                {
                    GamePropsItem item = props as GamePropsItem;
                    if (item.ItemConfigID == gemItemId)
                    {
                        nIndex = i;
                    }
                }
            }

            return nIndex;
        }

        /// <summary>
        /// Finds where the main item sits by comparing bag entries with m_mainEquip.Props using ==.
        /// Worn slots are checked first, then the prop bag. It returns null when the item is in
        /// neither, and callers then log an error and stop.
        /// </summary>
        public net.ItemPos GetMainEquipPosAtBag()
        {
            net.ItemPos pos = null;
            if (m_mainEquip != null && m_mainEquip.Props != null)
            {
                IGamePropsSys iGameProps = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
                if (iGameProps != null)
                {
                    for (int i = 0; i < (int)net.EnmEquipBagSlot.ENM_EquipBagSlot_Can_Equip_Num; i++)
                    {
                        GameProps tmp = iGameProps.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, i);
                        if (tmp != null && tmp.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP && tmp == m_mainEquip.Props)
                        {
                            pos = new net.ItemPos();
                            pos.iBag = (int)net.EnmBagType.BAG_TYPE_EQUIP;
                            pos.iSlot = i;
                            return pos;
                        }
                    }



                    IGamePropsSys iGameProps1 = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
                    if (iGameProps1 == null)
                    {
                        return null;
                    }
                    PackBag prop = iGameProps1.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                    if (prop == null)
                    {
                        Debug.Error("Prop Bag == null");
                        return null;
                    }
                    for (int i = 0; i < prop.GetPackSize(); i++)
                    {
                        GameProps tmp = prop.GetProps(i);
                        if (tmp != null && tmp.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP && tmp == m_mainEquip.Props)
                        {
                            pos = new net.ItemPos();
                            pos.iBag = (int)net.EnmBagType.BAG_TYPE_PROP;
                            pos.iSlot = i;
                            return pos;
                        }
                    }

                }
            }

            return null;
        }

        /// <summary>
        /// Bag position of a gem together with the GID of the item in that slot. The inlay request
        /// needs both.
        /// </summary>
        public class GemPos
        {
            public net.ItemPos pos;
            public ulong GID;
        }
        public GemPos GetGemPosAtBag(GameProps gem)
        {
            net.ItemPos pos = null;

            PackBag prop = ((IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys)).GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            // Index 0 holds the last unbound match and index 1 the first bound match, where the
            // scan stops. Bound wins. Example: unbound copies in slots 2 and 5 with a bound copy
            // in slot 8 give slot 8. Without the bound copy, the result is slot 5. No match gives
            // null.
            int[] gemIndex = new int[2] { -1, -1 };
            GameProps props = null;
            GameProps[] gemProps = new GameProps[2];

            // 如果有出現ID相同的綁定和未綁定的，優先使用綁定的
            for (int i = 0; i < prop.GetPackSize(); i++)
            {
                if (prop.GetProps(i) != null)
                {
                    props = prop.GetProps(i);
                    if (props != null && props.PropsType == net.EnmItemType.ITEM_TYPE_GOODS
                        && props.ItemConfigID == gem.ItemConfigID)
                    {
                        if (props.BindStatus == (byte)net.EnmItemBindAttr.ITEM_BIND_STATUS_UNBIND)
                        {
                            gemIndex[0] = i;
                            gemProps[0] = props;
                        }
                        else if (props.BindStatus == (byte)net.EnmItemBindAttr.ITEM_BIND_STATUS_BINDED)
                        {
                            gemIndex[1] = i;
                            gemProps[1] = props;
                            break;
                        }
                    }
                }
            }

            // 綁定的優先  
            if (gemProps[0] != null || gemProps[1] != null)
            {
                if (gemIndex[1] >= 0)
                {
                    pos = new net.ItemPos();
                    pos.iBag = (int)net.EnmBagType.BAG_TYPE_PROP;
                    pos.iSlot = gemIndex[1];
                    GemPos gemPos = new GemPos();
                    gemPos.pos = pos;
                    gemPos.GID = gemProps[1].PropsID;
                    return gemPos;
                }
                else if (gemIndex[0] >= 0)
                {
                    pos = new net.ItemPos();
                    pos.iBag = (int)net.EnmBagType.BAG_TYPE_PROP;
                    pos.iSlot = gemIndex[0];
                    GemPos gemPos = new GemPos();
                    gemPos.pos = pos;
                    gemPos.GID = gemProps[0].PropsID;
                    return gemPos;
                }
            }


            return null;
        }

        /// <summary>
        /// Sets the mode for OnClickBtn. A filled hole with no grid selection means remove. An
        /// empty hole with no selection means inlay, greyed. A grid selection means inlay, enabled.
        /// With no hole selected, the button is hidden.
        /// </summary>
        private void SetBtnTextByState()
        {
            int nCurSelectedHoleIndex = CurSelectedHoleIndex;
            if (nCurSelectedHoleIndex >= 0 && nCurSelectedHoleIndex <= 3)
            {
                if (m_gemIconBoxs[nCurSelectedHoleIndex].Props != null && CurSelectedGemIndex == -1)
                {
                    isInlaidOpt = false;
                    SetBtnText("摘除寶石", true, false);
                }
                else if (m_gemIconBoxs[nCurSelectedHoleIndex].Props == null && CurSelectedGemIndex == -1)
                {
                    isInlaidOpt = true;
                    SetBtnText("鑲嵌寶石", true, true);
                }
                else
                {
                    isInlaidOpt = true;
                    SetBtnText("鑲嵌寶石", true, false);
                }
            }
            else
            {
                SetBtnText("鑲嵌寶石", false, true);
            }
        }
        #endregion


        /// <summary>
        /// Adds a Button to the icon box's object if there is none. Old listeners are removed first
        /// so repeated InitGemsIconBoxs calls do not stack handlers. The CanvasGroup is made
        /// interactive so the click reaches the button.
        /// </summary>
        private void AddUnlockTips(IconBox iconbox, int index = -1)
        {
            if (iconbox == null)
                return;

            var imageObj = iconbox.GetComponent<Image>();
            if (imageObj != null)
            {
                var btn = imageObj.gameObject.GetComponent<Button>();

                if (btn == null)
                {
                    btn = imageObj.gameObject.AddComponent<Button>();
                }

                if (btn != null)
                {
                    if (btn.onClick != null)
                    {
                        btn.onClick.RemoveAllListeners();
                    }

                    btn.onClick.AddListener(() =>
                    {
                        OnClickLockedHole(index);
                    });

                    var canvasgrp = iconbox.GetComponent<CanvasGroup>();
                    if (canvasgrp != null)
                    {
                        canvasgrp.interactable = true;
                        canvasgrp.blocksRaycasts = true;
                    }
                }
            }
        }

        /// <summary>
        /// The index must be 0–3 and inside strHoleUnlockCondition. Other values, including the
        /// default -1, show nothing.
        /// </summary>
        public void OnClickLockedHole(int index = -1)
        {
            if(index >= 0 && index<4 && index<strHoleUnlockCondition.Length)
            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, (ENMGameTextID)strHoleUnlockCondition[index]);
        }

        // 裝備孔切換事件 
        public void OnToggleValueChange(bool isOn)
        {
            // Runs for both on and off changes. Selecting the hole that was last selected, on the
            // same equipment GID, opens the tips of the gem in that hole. Example: hole 1 chosen,
            // then chosen again without changing equipment, shows the tips.
            int nCurSelectedHoleIndex = CurSelectedHoleIndex;
            if (isOn && nCurSelectedHoleIndex >= 0 && nCurSelectedHoleIndex < 4)
            {
                if (m_lastMainEquipGid > 0 && m_lastMainEquipGid == m_mainEquip.Props.PropsID
                    && nCurSelectedHoleIndex == m_lastSelectedHole)
                {
                    ShowGemPropsTips(nCurSelectedHoleIndex);
                }
                m_lastSelectedHole = nCurSelectedHoleIndex;
                if (m_mainEquip.Props != null)
                {
                    m_lastMainEquipGid = m_mainEquip.Props.PropsID;
                }
            }

            SetBtnTextByState();

            if (isOn)
            {
                // 打開某孔中推薦寶石 
                if (nCurSelectedHoleIndex < 0 || nCurSelectedHoleIndex >= 4)
                {
                    Debug.Error("刷新推薦寶石失敗！ holeIndex:{0}", nCurSelectedHoleIndex);
                }
                else
                {
                    RefreshRecomedGems(nCurSelectedHoleIndex);
                }
            }
            else
            {
                ClearRecomedGemGrid();
            }

            // With no hole selected, the cached hole summary comes back and the button shows
            // greyed.
            if (m_mainEquip != null && CurSelectedHoleIndex < 0 && !string.IsNullOrEmpty(m_cacheTips))
            {
                m_CenteralTip.text = m_cacheTips;
                SetBtnText(null, true, true);
            }
        }

        // 推薦寶石切換事件 
        public void OnRecomedGemsValueChange(bool isOn)
        {
            // Applies the same three-way mode choice as SetBtnTextByState, recomputed on every
            // grid toggle change.
            int nCurSelectedHoleIndex = CurSelectedHoleIndex;
            int curSelectedGemIndex = CurSelectedGemIndex;
            if (nCurSelectedHoleIndex >= 0 && nCurSelectedHoleIndex <= 3)
            {
                if (m_gemIconBoxs[nCurSelectedHoleIndex].Props != null && curSelectedGemIndex == -1)
                {
                    isInlaidOpt = false;
                    SetBtnText("摘除寶石", true, false);
                }
                else if (m_gemIconBoxs[nCurSelectedHoleIndex].Props == null && curSelectedGemIndex == -1)
                {
                    isInlaidOpt = true;
                    SetBtnText("鑲嵌寶石", true, true);
                }
                else
                {
                    isInlaidOpt = true;
                    SetBtnText("鑲嵌寶石", true, false);
                }
            }
            else
            {
                SetBtnText("鑲嵌寶石", false, true);
            }
        }


        #region setters
        // iconbox 類型為CommonBoxProps  
        public void SelectIconBox(IconBox iconBox)
        {
            // Records the source slot, copies its item into the main box, and makes sure an open
            // hole is selected. The current hole is kept if it is below the new item's hole count,
            // and hole 0 is used otherwise. Example: hole 3 was selected and the new item has 2
            // holes, so hole 0 is turned on. With 0 holes, toggle 0 is still turned on.
            if (m_mainEquip != null)
            {
                if (iconBox != null)
                {
                    m_sourEquipLogicIndex = iconBox.SlotIndex;
                }
                else {
                    m_sourEquipLogicIndex = -1;
                }

                SetIconBoxProp(m_mainEquip, iconBox);
                if (m_mainEquip != null && m_mainEquip.Props != null && m_gemToggles != null)
                {
                    int holeNum = CurSelectedHoleIndex;
                    if (holeNum < 0 || holeNum >= 4 || holeNum >= GetEquipHoleNum(m_mainEquip.Props))
                    {
                        m_gemToggles[0].isOn = true;
                    }
                    else
                    {
                        m_gemToggles[holeNum].isOn = true;
                    }
                }
            }
            ShowRedPointsByStatus();
        }

        // iconbox 類型為CommonBoxProps  
        public void SelectGem(IconBox sour, int gridIndex)
        {
            // Rejects hole indices at or past the main item's hole count, and rejects any index
            // when there is no main item.
            if (isIndexOutOfRange(gridIndex))
            {
                Debug.Error("超出裝備孔範圍");
                return;
            }

            SetIconBoxProp(m_gemIconBoxs[gridIndex], sour);
        }
        #endregion

        #region 寶石推薦

        /// <summary>
        /// Attributes missing from the table get weight 0, the same as the first table entry.
        /// </summary>
        private byte GetSortWeight(int stoneAttrId)
        {
            byte ret = 0;
            if (m_dicSortWeight.TryGetValue(stoneAttrId, out ret))
            {

            }

            return ret;
        }
        #endregion

        // 獲取寶石孔中鑲嵌寶石的屬性  
        private net.AttrPairInfo[] GetGemInfoAt(int holeIndex)
        {
            // Copies the attributes of the stone in holeIndex, clamped to the array length.
            // Example: bAttrNum 3 with an astAttr of length 2 copies 2. It returns null when the
            // hole is empty or there is no stone data.
            if (m_mainEquip.Props == null)
                return null;
            GamePropsEquip equip = m_mainEquip.Props as GamePropsEquip;
            net.CSEquipStoneAttr stone = equip.m_kEquipStoneAttr;
            if (stone != null)
            {
                for (int i = 0; i < stone.bHoleNum; i++)
                {
                    net.CSEquipStoneDetail subStone = GetStoneDetailByHole(ref stone.astStone, i, stone.bStoneNum);
                    if (subStone != null && subStone.bHoleNo == holeIndex && subStone.bAttrNum != 0)
                    {
                        int num = subStone.bAttrNum;
                        num = num > subStone.astAttr.Length ? subStone.astAttr.Length : num;
                        net.AttrPairInfo[] ret = new net.AttrPairInfo[num];
                        for (int j = 0; j < num; j++)
                        {
                            ret[j] = subStone.astAttr[j];
                        }

                        return ret;
                    }
                }
            }
            else
            {
                return null;
            }

            return null;
        }

        // 安裝某孔寶石時的tip提示  
        private void SetCentralTipsByHoleIndex(int holeIndex)
        {
            // A filled hole shows "當前:" followed by each nonzero attribute as "<name> +<value>".
            // An empty hole shows the side's rule text. For equipment on another side, the default
            // "choose equipment" text stays.
            m_CenteralTip.text = "請從右側選擇一件裝備";
            if (m_gemIconBoxs[holeIndex].Props != null)
            {
                net.AttrPairInfo[] ret = GetGemInfoAt(holeIndex);

                if (ret != null && ret.Length > 0)
                {
                    String s = "當前:";
                    for (int i = 0; i < ret.Length; i++)
                    {
                        if (ret[i].iAttrId != 0 && ret[i].llValue != 0)
                        {
                            s += ActorUtility.GetAttrNameByAttrID(ret[i].iAttrId, false) + " +" + ret[i].llValue + " ";
                        }
                        else
                        {
                            Debug.Error("寶石屬性 未知屬性");
                        }
                    }

                    m_CenteralTip.text = s.ToString();
                }
                else
                {
                    m_CenteralTip.text = string.Empty;
                    Debug.Error("服務器下發的寶石屬性為空");
                }
            }
            else if (holeIndex >= 0 && holeIndex < 4 && m_mainEquip != null)
            {

                //显示的时候就显示孔的类型
                GamePropsEquip propsEquip = m_mainEquip.Props as GamePropsEquip;

                EnumEquipSide curHoleSide = GetEquipSide(propsEquip);



                if (curHoleSide == EnumEquipSide.eLeft)
                {
                    m_CenteralTip.text = m_holeTipsLeftEquip[holeIndex];
                }
                else if (curHoleSide == EnumEquipSide.eRight)
                {
                    m_CenteralTip.text = m_holeTipsRightEquip[holeIndex];
                }
            }
        }

        /// <summary>
        /// Order is tip, then clear, then fill. With bag gems, the first entry is selected, which
        /// fires OnRecomedGemsValueChange and enables inlay. Without bag gems, greyed defaults are
        /// shown and an empty hole turns the button into "獲取寶石".
        /// </summary>
        private void RefreshRecomedGems(int holeIndex)
        {
            // 孔簡介   
            SetCentralTipsByHoleIndex(holeIndex);

            ClearRecomedGemGrid();

            List<GameProps> lstGem = m_gemsList[holeIndex];
            if (lstGem != null && lstGem.Count > 0)
            {
                for (int i = 0; i < lstGem.Count; i++)
                {
                    AddRecomedGem(lstGem[i]);
                }

                m_NoGemsTips.gameObject.SetActive(false);

                if (m_recomedGemToggles[0] != null)
                {
                    m_recomedGemToggles[0].isOn = true;
                }
            }
            else
            {
                ShowDefaultGems(holeIndex);

                if (m_gemIconBoxs[holeIndex].Props == null)
                {
                    SetBtnText("獲取寶石", true, false);
                }
            }


            if (eventOnGemsRefresh != null)
            {
                eventOnGemsRefresh();
            }
        }


        /// <summary>
        /// Asks the props system for default stones for this hole and keeps those whose wear
        /// positions include the main item's. They are added greyed, so they are placeholders and
        /// not bag gems.
        /// </summary>
        private void ShowDefaultGems(int holeIndex)
        {
            Material defaultGrayMaterial = PublicResource.data.UIGreyMaterial;
            IGamePropsSys ipSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (ipSys == null)
                return;
            List<pelnelix.C_StoneAttr> lstDefaultStone = ipSys.GetStoneForInlaind(holeIndex, 3);
            for (int i = 0; i < lstDefaultStone.Count; i++)
            {
                GameProps props = ipSys.BuildGameProps(lstDefaultStone[i].ItemNo);
                // 當前只顯示物品穿戴孔 
                if (props != null && CanStoneBeInlaidOnEquip(lstDefaultStone[i], (m_mainEquip.Props as GamePropsEquip), ipSys))
                {
                    AddRecomedGem(props, true, defaultGrayMaterial);
                }
            }
        }

        /// <summary>
        /// Opens the shop on page 240.
        /// </summary>
        public void OnClickDefaultGems()
        {
            IShopSys shopSys = CyteTia.Framework.GameKernel.Get<IShopSys>(EServiceType.ShopSystem);
            if (shopSys != null)
            {
                shopSys.ShowShopAndActivePage(240);
            }
        }


        /// <summary>
        /// Acts only when the selected hole exists and is empty. It passes the hole's value from
        /// m_GemTypePre, which depends on the equipment side.
        /// </summary>
        private void ShowGemAchieveChannel()
        {
            int nCurSelectedHoleIndex = CurSelectedHoleIndex;
            if (nCurSelectedHoleIndex >= 0 && nCurSelectedHoleIndex < 4
                && m_gemIconBoxs[nCurSelectedHoleIndex] != null && m_gemIconBoxs[nCurSelectedHoleIndex].Props == null)
            {
                IAchieveChannelSys achieveChannel = CyteTia.Framework.GameKernel.Get(EServiceType.AchieveChannelSys) as IAchieveChannelSys;

                if (achieveChannel != null)
                {
                    achieveChannel.ShowAchieveChannel(m_GemTypePre[nCurSelectedHoleIndex]);
                }
            }
            return;
        }

        /// <summary>
        /// Clears the four gem boxes through SetIconBoxProp, so their source boxes are enabled
        /// again and their close buttons are hidden.
        /// </summary>
        void ClearGemGrid()
        {
            for (int i = 0; i < m_gemIconBoxs.Length; i++)
            {
                SetIconBoxProp(m_gemIconBoxs[i], null);
            }

            m_NoGemsTips.gameObject.SetActive(false);
        }

        /// <summary>
        /// Destroy takes effect at the end of the frame, so childCount and GetChild stay valid
        /// while the loop runs. The toggle list and the static id map are cleared first so no one
        /// reads entries that are about to be destroyed.
        /// </summary>
        void ClearRecomedGemGrid()
        {
            m_recomedGemToggles.Clear();

            m_dicIDToObj.Clear();

            int childCount = m_gridRecomedGems.transform.childCount;
            for (int i = 0; i < childCount; i++)
            {
                Destroy(m_gridRecomedGems.transform.GetChild(i).gameObject);
            }

            if(eventOnGemsDestroy != null)
            {
                eventOnGemsDestroy();
            }
        }

        /// <summary>
        /// Returns true only when hole 2 is selected, the main item is left-side equipment worn in
        /// the LeftOffHand slot, and attrId equals the value listed for that item's job. Jobs not
        /// listed give false.
        /// </summary>
        private bool ShouldShowRecomIndicator(int attrId = 0)
        {
            bool show = false;
            if (CurSelectedHoleIndex == 2 && m_mainEquip != null)
            {
                GamePropsEquip gemProp = m_mainEquip.Props as GamePropsEquip;
                if (gemProp != null && GetEquipSide(gemProp) == EnumEquipSide.eLeft && CyteTia.Framework.Singleton<GamePropsSys>.Instance != null)
                {
                    GamePropsEquip pEquip = gemProp;
                    if (pEquip != null)
                    {
                        if (pEquip.wearPos == (int)(net.EnmEquipBagSlot.ENM_EquipBagSlot_LeftOffHand))
                        {
                            switch ((eEuipJob)pEquip.m_kEquipBaseInfo.Job)
                            {
                                case eEuipJob.EuipJob_Fan:
                                    show = attrId == 45;
                                    break;

                                case eEuipJob.EuipJob_Bow:
                                    show = attrId == 41;
                                    break;

                                case eEuipJob.EuipJob_Broadsword:
                                    show = attrId == 47;
                                    break;

                                case eEuipJob.EuipJob_Longsword:
                                    show = attrId == 43;
                                    break;

                                case eEuipJob.EuipJob_YinQiang:
                                    show = attrId == 47;
                                    break;

                                default:
                                    show = false;
                                    break;
                            }
                        }
                    }
                }
            }

            return show;
        }

        /// <summary>
        /// Items that are not goods are skipped. Otherwise the template is cloned under the grid,
        /// filled by SetGem, its Toggle is registered in list order and in m_dicIDToObj, and the
        /// RecommendBG marker is switched from the gem's attribute.
        /// </summary>
        private void AddRecomedGem(GameProps props, bool isGray = false, Material grayMat = null)
        {

            if (props == null || props.PropsType != net.EnmItemType.ITEM_TYPE_GOODS)
            {
                return;
            }

            GameObject tmpObj = isGray ? m_objGrayTmpGem : m_objTmpGem;

            GameObject gemBase = Instantiate(tmpObj) as GameObject;

            if (gemBase != null)
            {
                // SetParent keeps the world position by default, so the local position and scale
                // are reset afterwards to fit the grid.
                gemBase.transform.SetParent(m_gridRecomedGems.transform);
                gemBase.transform.localPosition = Vector3.zero;
                gemBase.transform.localScale = Vector3.one;

                SetGem(gemBase, props, isGray, grayMat);

                var tran = gemBase.transform.FindChild("Toggle");

                if (tran != null && tran.GetComponent<Toggle>() != null)
                {
                    m_recomedGemToggles.Add(tran.GetComponent<Toggle>());

                    GameObject obj = null;
                    if (!m_dicIDToObj.TryGetValue(props.ItemConfigID, out obj))
                    {
                        m_dicIDToObj.Add(props.ItemConfigID, tran.gameObject);
                    }
                    else
                    {
                        m_dicIDToObj[props.ItemConfigID] = tran.gameObject;
                    }
                }
                else
                {
                    Debug.Error("初始化寶石推薦列表失敗！ 未找到Toggle！ ");
                }

                var recomTran = gemBase.transform.Find("RecommendBG");
                if (recomTran != null && CyteTia.Framework.Singleton<GamePropsSys>.Instance != null)
                {
                    pelnelix.C_StoneAttr attr = CyteTia.Framework.Singleton<GamePropsSys>.Instance.GetStoneAttrById(props.ItemConfigID);
                    int iAttrId = 0;
                    if (attr != null)
                    {
                        // AttrID2 overrides AttrID1 whenever it is positive. Example: AttrID1 5
                        // and AttrID2 0 give 5, while two positive ids give AttrID2. The id is
                        // then mapped to the server attribute id that ShouldShowRecomIndicator
                        // compares.
                        if (attr.AttrID1 > 0)
                        {
                            iAttrId = attr.AttrID1;
                        }

                        if (attr.AttrID2 > 0)
                        {
                            iAttrId = attr.AttrID2;
                        }
                    }

                    iAttrId = CyteTia.Framework.Singleton<GamePropsSys>.Instance.GetServerAttrIDFromConfAttrID((pelnelix.EnmResActorAttrType)iAttrId);

                    recomTran.gameObject.SetActive(ShouldShowRecomIndicator(iAttrId));
                }

                gemBase.gameObject.SetActive(true);
            }
        }


        // 初始化推薦寶石區 
        private void SetGem(GameObject obj, GameProps props, bool isGray = false, Material grayMat = null)
        {
            // The count layer shows how many of this gem the prop bag holds. The info text is
            // "<name>\n +<value>" for each nonzero attribute value, and the second attribute is
            // joined with three spaces.
            Text info = obj.transform.FindChild("Info").GetComponent<Text>();
            Text qualifyText = obj.transform.FindChild("GemQualityText").GetComponent<Text>();
            IconBox iconBox = obj.transform.FindChild("IconBox").GetComponent<IconBox>();
            if (info == null || iconBox == null || qualifyText == null)
            {
                Debug.Error("寶石鑲嵌模板錯誤！");
                return;
            }

            iconBox.SetProps(props, (int)yClientIcons.ySmallIcon);


            PackBag bag = ((IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys)).GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            iconBox.SetIconText(EnumIconBoxLayer.PropsNum_Layer, bag.GetPropsNumByPropsID(props.ItemConfigID).ToString());

            IGamePropsSys ipSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);

            if (ipSys != null)
            {
                pelnelix.C_StoneAttr attr = ipSys.GetStoneAttrById(props.ItemConfigID);
                if (attr == null)
                {
                    Debug.Error("找不到寶石屬性配置！  寶石物品id：{0}", props.ItemConfigID);
                }
                else
                {
                    info.text = string.Empty;
                    if (attr.AttrValue1 != 0)
                    {
                        info.text += GetAttrNameById(attr.AttrID1) + "\n +" + attr.AttrValue1;
                    }


                    if (attr.AttrValue2 != 0)
                    {
                        info.text += "   " + GetAttrNameById(attr.AttrID2) + "\n +" + attr.AttrValue2;
                    }

                    qualifyText.text = GetQualityStr(attr.ItemQuality);
                }
            }

            // Grey defaults get the grey material on the icon image so they look unavailable.
            if (isGray && grayMat != null)
            {
                Transform grayTran = iconBox.transform.Find("PropsImage_Layer");
                if (grayTran != null)
                {
                    Image grayImg = grayTran.GetComponent<Image>();
                    grayImg.material = grayMat;
                }
                else
                {
                    Debug.Error("找不到iconbox的PropsImage_Layer");
                }
            }
        }

        /// <summary>
        /// Rebuilds the four per-hole lists from the prop bag. Only the first slot of each config
        /// id is kept, through m_gemsSet. HoleNo 1–4 maps to list 0–3. A stone is kept only if its
        /// wear positions include the main item's.
        /// </summary>
        void SortGemsInBag()
        {
            PackBag bag = ((IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys)).GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            if (bag == null)
            {
                return;
            }
            m_gemsSet.Clear();

            int i;
            for (i = 0; i < 4; i++)
            {
                if (m_gemsList[i] == null)
                {
                    m_gemsList[i] = new List<GameProps>();
                }
                else
                {
                    m_gemsList[i].Clear();
                }
            }
            IGamePropsSys iPropSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
            for (i = 0; i < bag.GetPackSize(); i++)
            {
                GameProps props = bag.GetProps(i);
                if (props != null && (props.PropsType == net.EnmItemType.ITEM_TYPE_GOODS)
                        && m_gemsSet.Contains(props.ItemConfigID) == false && iPropSys!=null && iPropSys.IsStone(props))
                {
                    pelnelix.C_StoneAttr attr = ((IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys)).GetStoneAttrById(props.ItemConfigID);
                    if (attr != null && attr.HoleNo > 0 && attr.HoleNo <= 4 && CanStoneBeInlaidOnEquip(attr, m_mainEquip.Props as GamePropsEquip,iPropSys))
                    {
                        m_gemsList[attr.HoleNo - 1].Add(props);
                        m_gemsSet.Add(props.ItemConfigID);
                    }
                }
            }

            for (i = 0; i < 4; i++)
            {
                //按品质排序，相同品质，按强度类型排序
                m_gemsList[i].Sort((GameProps A, GameProps B) =>
                {
                    if (A != null && B != null && iPropSys != null)
                    {
                        pelnelix.C_StoneAttr attrA = null;
                        pelnelix.C_StoneAttr attrB = null;
                        attrA = iPropSys.GetStoneAttrById(A.ItemConfigID);
                        attrB = iPropSys.GetStoneAttrById(B.ItemConfigID);
                        if (attrA.ItemQuality != attrB.ItemQuality)
                        {
                            return attrB.ItemQuality - attrA.ItemQuality;
                        }
                        else
                        {
                            int attrIdA = 0;
                            int attrIdB = 0;
                            if (attrA.AttrID1 > 0)
                            {
                                attrIdA = attrA.AttrID1;
                            }
                            else
                            {
                                attrIdA = attrA.AttrID2;
                            }

                            if (attrB.AttrID1 > 0)
                            {
                                attrIdB = attrB.AttrID1;
                            }
                            else
                            {
                                attrIdB = attrB.AttrID2;
                            }

                            return GetSortWeight(attrIdA) - GetSortWeight(attrIdB);
                        }
                    }
                    return 0;

                });
            }

            ShowRedPointsByStatus();
        }

        // 設置紅點，條件：有對應寶石  有等級合適的寶石  孔中沒有寶石  選中的裝備該孔有洞 
        void ShowRedPointsByStatus()
        {
            // A hole's dot shows when its list has a gem at or below the hero level, the hole box
            // is empty, and the hole is below the main item's hole count.
            for (int i = 0; i < 4 && i < m_gemsList.Length; i++)
            {
                if (m_redPointsParent != null && i < m_redPointsParent.Length
                    && m_redPointsParent[i] != null && m_mainEquip != null)
                {
                    m_redPointsParent[i].SetActive(m_gemsList[i] != null && m_gemsList[i].Count > 0 && HasProperLevelStone(ref m_gemsList[i]) && m_gemIconBoxs[i].Props == null
                        && i < GetEquipHoleNum(m_mainEquip.Props));
                }
            }
        }

        /// <summary>
        /// True as soon as one stone's use level is at or below the hero level. Null lists and null
        /// entries count as not usable.
        /// </summary>
        bool HasProperLevelStone(ref List<GameProps> lstStone)
        {
            if (lstStone != null)
            {
                for (int i = 0; i < lstStone.Count; i++)
                {
                    if (lstStone[i] != null && lstStone[i].PropsUseLevel <= ActorUtility.GetHeroLevel())
                    {
                        return true;
                    }
                }
            }

            return false;
        }
        // 播放孔被點亮的特效 
        private void ShowInlaidSuccessEffect(int holeIndex)
        {
            // The effect manager is only checked for presence. The effect itself is the first
            // LightEffectControl found under the hole box's parent.
            IEffectManager sys = CyteTia.Framework.GameKernel.Get<IEffectManager>(EServiceType.EffectManager);
            if (sys == null || holeIndex < 0 || holeIndex >= 4 || m_gemIconBoxs[holeIndex] == null)
                return;
            Transform gemFather = m_gemIconBoxs[holeIndex].transform.parent;
            if (gemFather != null)
            {
                var lightCtrl = gemFather.GetComponentInChildren<LightEffectControl>();
                if (lightCtrl != null)
                {
                    lightCtrl.ShowEffect();
                }
            }
        }

        #region 鑲嵌摘除回包  
        /// <summary>
        /// The handler does nothing unless the transport result is NoError. A positive iResult is
        /// treated as a text id and shown only if that text exists. On success, the gem lists are
        /// re-sorted and the main equipment is set again from its source box, which reloads the
        /// holes with the server's new stone data.
        /// </summary>
        void OnResEquipInlaid(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            int iResult = msg.stBody.stCSResInlaidStone.iResult;
            int bSucc = msg.stBody.stCSResInlaidStone.bSucc;

            if (iResult != 0 || bSucc != 1)
            {
                Debug.Error("寶石鑲嵌失敗 iResult:{0} bSucc:{1}", iResult, bSucc);

                if (iResult > 0)
                {
                    String tmp = null;
                    IGameTextManager textMgr = (IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
                    if (textMgr.GetGameText((ENMGameTextID)iResult, out tmp))
                    {
                        IUISys uiSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
                        uiSys.NotifyMessage(ENMMessageBoxType.OK, tmp);
                    }
                }
            }
            else
            {

                // Plays on the hole from the last toggle-on, then re-sorts and reloads the main
                // item from its source box. The stone status event gets true for an inlay.
                ShowInlaidSuccessEffect(m_lastSelectedHole);

                SortGemsInBag();
                SetIconBoxProp(m_mainEquip, m_sourMainEquip);
                CyteTia.Framework.Singleton<GamePropsSys>.Instance.EventOnStoneStatusChange.Invoke(m_sourMainEquip.Props, true);
            }

            // The button is enabled again after either outcome, but only when a hole is still
            // selected.
            if (CurSelectedHoleIndex >= 0)
            {
                SetBtnGrey(false);
            }
            ShowRedPointsByStatus();
        }

        /// <summary>
        /// Same flow as OnResEquipInlaid. The failure text is looked up with iResult as a text id,
        /// and on success the stone status event gets false.
        /// </summary>
        void OnResEquipRemoveStone(CSMsgResult result, net.CSPKG msg)
        {
            if (result != CSMsgResult.NoError)
                return;

            int suc = msg.stBody.stCSResRemoveStone.bSucc;
            int iResult = msg.stBody.stCSResRemoveStone.iResult;

            if (iResult != 0 || suc != 1)
            {
                Debug.Error("寶石摘除失敗 iResult:{0} bSucc:{1}", iResult, suc);
                String s = null;
                IGameTextManager textMgr = (IGameTextManager)CyteTia.Framework.GameKernel.Get(EServiceType.GameTextManager);
                textMgr.GetGameText((ENMGameTextID)iResult, out s);

                IUISys uiSys = (IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
                uiSys.NotifyMessage(ENMMessageBoxType.OK, s);
            }
            else
            {
                SortGemsInBag();
                SetIconBoxProp(m_mainEquip, m_sourMainEquip);
                CyteTia.Framework.Singleton<GamePropsSys>.Instance.EventOnStoneStatusChange.Invoke(m_sourMainEquip.Props, false);
            }

            if (CurSelectedHoleIndex >= 0)
            {
                SetBtnGrey(false);
            }
            ShowRedPointsByStatus();
        }
        #endregion



        /// <summary>
        /// Returns true when there is no main item, when the item is not equipment, or when index
        /// is at or past the hole count. Example: with 2 holes, index 2 gives true and index 1
        /// gives false.
        /// </summary>
        private bool isIndexOutOfRange(int index)
        {
            bool ret = true;
            if (m_mainEquip == null || m_mainEquip.Props == null)
                return ret;

            if (m_mainEquip.Props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                ret = index >= GetEquipHoleNum(m_mainEquip.Props);
            }
            else
            {
                Debug.Error("主裝備孔放入了錯誤的物品！！！！ itemId: {0}", m_mainEquip.Props.ItemConfigID);
                ret = true;
            }
            return ret;
        }



        // sour == null 清空目標道具 
        // sour != null 將sour的道具設到目標上  

        private void SetIconBoxProp(IconBox dest, IconBox sour)
        {
            // Central setter. For the main box it copies the item, re-sorts bag gems before
            // InitGemsIconBoxs so the wear-position filter sees the new item, rebuilds holes and
            // the grid, and swaps which source box is disabled. For a hole box it only swaps its
            // source box and close button.
            bool shouldClearProps = sour == null;

            if (dest == null)
                return;
            if (!shouldClearProps)
            {
                dest.SetProps(sour.Props, (int)yClientIcons.ySmallCutIcon);
                if (dest == m_mainEquip)
                {
                    SortGemsInBag();
                    m_gemsGrid.SetActive(true);
                    ClearRecomedGemGrid();
                    m_CenteralTip.gameObject.SetActive(false);
                }
            }
            else
            {
                dest.SetProps(null, (int)yClientIcons.ySmallCutIcon);
                if (dest == m_mainEquip)
                {
                    m_gemsGrid.SetActive(false);
                }
            }

            // Runs for both setting and clearing the main box, so the holes, the grid and the
            // button always follow the current item.
            if (dest == m_mainEquip)
            {
                ClearGemGrid();
                RefreshGemsHoleGrid();
                ClearRecomedGemGrid();
                int selectedHoleIndex = CurSelectedHoleIndex;
                if (selectedHoleIndex >= 0 && selectedHoleIndex < 4)
                {
                    RefreshRecomedGems(selectedHoleIndex);
                    SetBtnTextByState();
                }
                m_mainCloseBtn.SetActive(!shouldClearProps);

                if (shouldClearProps)
                {
                    if (m_sourMainEquip != null)
                    {
                        m_sourMainEquip.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                    }
                    m_sourMainEquip = null;
                }
                else
                {
                    if (m_sourMainEquip != null)
                    {
                        m_sourMainEquip.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                    }
                    // The new source is disabled so it cannot be picked again while it is shown
                    // here. The previous source was enabled just above.
                    m_sourMainEquip = sour;

                    sour.DisableIconBox();
                }
            }

            // A destination that is neither the main box nor a hole box only gets its props set.
            for (int i = 0; i < m_gemIconBoxs.Length; i++)
            {
                if (dest == m_gemIconBoxs[i])
                {
                    m_gemCloseBtns[i].SetActive(!shouldClearProps);

                    if (shouldClearProps)
                    {
                        if (m_sourGemIconBoxs[i] != null)
                        {
                            m_sourGemIconBoxs[i].EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                        }
                        m_sourGemIconBoxs[i] = null;
                    }
                    else
                    {

                        if (m_sourGemIconBoxs[i] != null)
                        {
                            m_sourGemIconBoxs[i].EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                        }
                        m_sourGemIconBoxs[i] = sour;

                        sour.DisableIconBox();
                    }

                    break;
                }
            }
        }

        /// <summary>
        /// Holes are rebuilt from the current main item, or cleared when there is none.
        /// </summary>
        private void RefreshGemsHoleGrid()
        {

            if (m_mainEquip.Props != null)
            {
                InitGemsIconBoxs(m_mainEquip.Props);
            }
            else
            {
                ClearGemGrid();
            }
        }

        #region 刷新背包數知顯示邏輯強化  
        /// <summary>
        /// When the source lives in the prop bag, the bag view may have rebuilt its boxes. Greying
        /// is reset, and the box at the saved slot index is selected again. The gem lists and the
        /// grid are then refreshed for the current hole.
        /// </summary>
        public void RefreshIconBoxOnBagRefresh()
        {
            if (m_sourMainEquip != null)
            {
                if (m_sourMainEquip.BagType == net.EnmBagType.BAG_TYPE_PROP)
                {
                    ReleaseAllGreyBoxs();
                    SetNoHoleEquipGrey(true);

                    if (m_sourEquipLogicIndex >= 0 && bagScript != null)
                    {
                        m_sourMainEquip = bagScript.GetIconBoxLogicIndex(m_sourEquipLogicIndex);
                        SelectIconBox(m_sourMainEquip);
                    }
                }
            }

            // 刷新寶石  
            SortGemsInBag();

            if (CurSelectedHoleIndex >= 0 && CurSelectedHoleIndex < 4)
            {
                RefreshRecomedGems(CurSelectedHoleIndex);
            }
            ShowRedPointsByStatus();
        }
        #endregion



        public void OnHelpBtnClick()
        {
            IHelpSys sys = CyteTia.Framework.GameKernel.Get<IHelpSys>(EServiceType.HelpSys);
            if (sys != null)
            {
                sys.ActiveHelpPage(m_xiangQianHelpId);
            }
        }

        /// <summary>
        /// Help page id passed to the help system by OnHelpBtnClick.
        /// </summary>
        private readonly uint m_xiangQianHelpId = 305;

        /// <summary>
        /// Unregisters the network handlers first, so no response reaches the handlers after the
        /// references below are set to null.
        /// </summary>
        void OnDestroy()
        {
            UnRegisterMsgHandler();

            m_mainEquip = null;
            m_sourMainEquip = null;

            if (m_gemIconBoxs != null)
            {
                Array.Clear(m_gemIconBoxs, 0, m_gemIconBoxs.Length);
                m_gemIconBoxs = null;
            }

            if (m_sourGemIconBoxs != null)
            {
                Array.Clear(m_sourGemIconBoxs, 0, m_sourGemIconBoxs.Length);
                m_sourGemIconBoxs = null;
            }

            m_mainCloseBtn = null;

            if (m_gemCloseBtns != null)
            {
                Array.Clear(m_gemCloseBtns, 0, m_gemCloseBtns.Length);
                m_gemCloseBtns = null;
            }

            m_gemsGrid = null;

            if (m_gemToggles != null)
            {
                Array.Clear(m_gemToggles, 0, m_gemToggles.Length);
                m_gemToggles = null;
            }

            m_gridRecomedGems = null;
            m_objTmpGem = null;
            m_objGrayTmpGem = null;
            m_btn = null;
            m_CenteralTip = null;
            m_btnText = null;
            m_NoGemsTips = null;
            m_HeadTips = null;
            bagScript = null;
            heroEquip = null;

            if (m_IconBgs != null)
            {
                Array.Clear(m_IconBgs, 0, m_IconBgs.Length);
                m_IconBgs = null;
            }

            if (m_gemHoleQuality != null)
            {
                Array.Clear(m_gemHoleQuality, 0, m_gemHoleQuality.Length);
                m_gemHoleQuality = null;
            }

            if (m_redPointsParent != null)
            {
                Array.Clear(m_redPointsParent, 0, m_redPointsParent.Length);
                m_redPointsParent = null;
            }

            m_L4_Changfangxing = null;
            m_L4_Sanjiaoxing = null;
            m_L4_wujiaoxing = null;
            m_L4_yueliangxing = null;
            m_R4_Lingxing = null;
            m_R4_Daosanjiao = null;
            m_R4_Wubianxing = null;
            m_R4_Yuanxing = null;

            if (m_gemsList != null)
            {
                for (int i = 0; i < m_gemsList.Length; i++)
                {
                    if (m_gemsList[i] != null)
                    {
                        m_gemsList[i].Clear();
                        m_gemsList[i] = null;
                    }
                }
                m_gemsList = null;
            }

            if (m_recomedGemToggles != null)
            {
                m_recomedGemToggles.Clear();
                m_recomedGemToggles = null;
            }

            m_addGemTips = null;
            m_replaceGemTips = null;
            m_cacheTips = null;

            if (m_arrL4GemsBGSprite != null)
            {
                Array.Clear(m_arrL4GemsBGSprite, 0, m_arrL4GemsBGSprite.Length);
                m_arrL4GemsBGSprite = null;
            }

            if (m_arrR4GemsBGSprite != null)
            {
                Array.Clear(m_arrR4GemsBGSprite, 0, m_arrR4GemsBGSprite.Length);
                m_arrR4GemsBGSprite = null;
            }
        }

        #region static func  
        /// <summary>
        /// Returns true when there is no props system, no stone config or no main weapon. texID is
        /// set from the gem's main attribute (AttrID1 unless it is 0) even when the result is true.
        /// Fan, YinQiang and Spear accept AttrType 1 or 0. Longsword and Broadsword accept 2 or 0.
        /// Other jobs accept any type. Example: a Longsword with AttrType 1 gives false.
        /// </summary>
        public static bool IsStoneAttrMatchJob(uint gemId, out int texID)
        {
            texID = 0;
            IGamePropsSys ips = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (ips != null)
            {
                GamePropsEquip mainWeapon = ips.GetProps(net.EnmBagType.BAG_TYPE_EQUIP, (int)net.EnmEquipBagSlot.ENM_EquipBagSlot_mainWeapon) as GamePropsEquip;
                pelnelix.C_StoneAttr attr = ips.GetStoneAttrById(gemId);
                if (attr == null)
                {
                    return true;
                }

                if (mainWeapon == null)
                {
                    return true;
                }

                int attrID = attr.AttrID1 == 0 ? attr.AttrID2 : attr.AttrID1;
                switch (attrID)
                {
                    case (int)pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTCK:
                        texID = strPhysicsMatchMagic;
                        break;
                    case (int)pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_INTELLI:
                        texID = strPhysicsMatchIntelli;
                        break;
                    case (int)pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_AP:
                        texID = strMagicMatchPower;
                        break;
                    case (int)pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK:
                        texID = strMagicMatchPhysics;
                        break;
                    default:
                        texID = 0;
                        break;
                }

                byte weaponType = mainWeapon.m_kEquipBaseInfo.Job;

                // 體術職業
                if (weaponType == (int)eEuipJob.EuipJob_Fan || weaponType == (int)eEuipJob.EuipJob_YinQiang
                    || weaponType == (int)eEuipJob.EuipJob_Spear)
                {
                    return (attr.AttrType == 1 || attr.AttrType == 0);
                }
                else if (weaponType == (int)eEuipJob.EuipJob_Longsword || weaponType == (int)eEuipJob.EuipJob_Broadsword)
                {
                    return (attr.AttrType == 2 || attr.AttrType == 0);
                }

            }

            return true;
        }
        #region 裝備孔相關  
        /// <summary>
        /// Null equipment gives eInvaid. Otherwise the slot comes from GamePropsSys and is
        /// classified by the slot overload.
        /// </summary>
        public static EnumEquipSide GetEquipSide(GamePropsEquip equip)
        {
            if (equip == null)
            {
                return EnumEquipSide.eInvaid;
            }

            net.EnmEquipBagSlot slot = CyteTia.Framework.Singleton<GamePropsSys>.Instance.GetEquipBagSlot(equip);

            return GetEquipSide(slot);
        }

        /// <summary>
        /// Slots from helmet to FootGuard are left, slots from wing to UpSkin are right, and
        /// everything else is eOther. This depends on the declared order of EnmEquipBagSlot.
        /// </summary>
        public static EnumEquipSide GetEquipSide(net.EnmEquipBagSlot slot)
        {
            if (slot >= net.EnmEquipBagSlot.ENM_EquipBagSlot_helmet &&
                slot <= net.EnmEquipBagSlot.ENM_EquipBagSlot_FootGuard)
            {
                return EnumEquipSide.eLeft;
            }
            else if (slot >= net.EnmEquipBagSlot.ENM_EquipBagSlot_wing &&
                     slot <= net.EnmEquipBagSlot.ENM_EquipBagSlot_UpSkin)
            {
                return EnumEquipSide.eRight;
            }

            return EnumEquipSide.eOther;
        }

        /// <summary>
        /// The side of the first nonzero wear position decides the result. A stone with all nine
        /// positions at zero gives eInvaid.
        /// </summary>
        public static EnumEquipSide GetStoneInlaidSide(pelnelix.C_StoneAttr attr)
        {
            if (attr == null)
            {
                return EnumEquipSide.eInvaid;
            }

            m_staticCaheArray[0] = attr.WearPos1;
            m_staticCaheArray[1] = attr.WearPos2;
            m_staticCaheArray[2] = attr.WearPos3;
            m_staticCaheArray[3] = attr.WearPos4;
            m_staticCaheArray[4] = attr.WearPos5;
            m_staticCaheArray[5] = attr.WearPos6;
            m_staticCaheArray[6] = attr.WearPos7;
            m_staticCaheArray[7] = attr.WearPos8;
            m_staticCaheArray[8] = attr.WearPos9;

            for (int i = 0; i < m_staticCaheArray.Length; i++)
            {
                if (m_staticCaheArray[i] == 0)
                {
                    continue;
                }

                net.EnmEquipBagSlot ret = CyteTia.Framework.Singleton<GamePropsSys>.Instance.GetServerSlot(m_staticCaheArray[i]);

                return GetEquipSide(ret);
            }

            return EnumEquipSide.eInvaid;
        }

        // 通過csStone信息拿到指定孔信息只能一個孔打一個寶石 
        public static net.CSEquipStoneDetail GetStoneDetailByHole(ref net.CSEquipStoneDetail[] sArray, int holeIndex, int stoneNum)
        {
            // Scans no more than stoneNum entries and returns the first whose bHoleNo matches.
            // Example: stoneNum 2 with entries for holes 3 and 0 finds hole 0 at index 1, while
            // hole 2 gives null.
            if (sArray != null)
            {
                for (int i = 0; i < sArray.Length && i < stoneNum; i++)
                {
                    if (sArray[i] != null && sArray[i].bHoleNo == holeIndex)
                    {
                        return sArray[i];
                    }
                }
            }

            return null;
        }

        // 查看寶石的穿戴位置中是否包含該裝備的穿戴位置  
        public static bool CanStoneBeInlaidOnEquip(pelnelix.C_StoneAttr attr, GamePropsEquip equip, IGamePropsSys sys)
        {
            // Compares the stone's nine wear positions with the equipment's WearPos cast to byte,
            // and returns true on the first match.
            if (attr == null || equip == null || sys == null)
            {
                return false;
            }

            IGamePropsSys ips = sys;
            if (ips != null && equip.m_kEquipBaseInfo != null && m_staticCaheArray != null && m_staticCaheArray.Length >= 9)
            {
                m_staticCaheArray[0] = attr.WearPos1;
                m_staticCaheArray[1] = attr.WearPos2;
                m_staticCaheArray[2] = attr.WearPos3;
                m_staticCaheArray[3] = attr.WearPos4;
                m_staticCaheArray[4] = attr.WearPos5;
                m_staticCaheArray[5] = attr.WearPos6;
                m_staticCaheArray[6] = attr.WearPos7;
                m_staticCaheArray[7] = attr.WearPos8;
                m_staticCaheArray[8] = attr.WearPos9;
                for (int i = 0; i < m_staticCaheArray.Length; i++)
                {
                    if (m_staticCaheArray[i] == (byte)equip.m_kEquipBaseInfo.WearPos)
                    {
                        return true;
                    }
                }
            }

            return false;
        }

        #region 一些查屬性方法  
        /// <summary>
        /// Maps the config attribute id to a server id. A result of -1, or a missing GamePropsSys,
        /// gives "未知屬性".
        /// </summary>
        public static string GetAttrNameById(int eConfigID)
        {
            if (CyteTia.Framework.Singleton<GamePropsSys>.Instance != null)
            {
                int serverAttr = CyteTia.Framework.Singleton<GamePropsSys>.Instance.GetServerAttrIDFromConfAttrID((pelnelix.EnmResActorAttrType)eConfigID);
                if (serverAttr != -1)
                {
                    return ActorUtility.GetAttrNameByAttrID(serverAttr);
                }
            }

            return "未知屬性";
        }

        /// <summary>
        /// Returns an empty string for every quality value.
        /// </summary>
        public static string GetQualityStr(byte quality)
        {
            string tmp = string.Empty;

            return tmp;
        }
        #endregion

        // 判定是否能轉移寶石 
        public static bool CanStoneTransTo(GameProps src, GameProps dst)
        {
            // True when some stone in the source sits in a hole number below the destination's
            // hole count and its wear positions include the destination's. Example: a destination
            // with 2 holes skips a stone in hole 3.
            GamePropsEquip srcEquip = src as GamePropsEquip;
            GamePropsEquip dstEquip = dst as GamePropsEquip;
            if (srcEquip == null || dstEquip == null || GetEquipHoleNum(src) == 0
                || GetEquipHoleNum(dst) == 0 || GetEquipStoneNum(src) == 0)
            {
                return false;
            }

            IGamePropsSys ips = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);

            if (ips == null || srcEquip.m_kEquipStoneAttr == null)
            {
                return false;
            }

            net.CSEquipStoneDetail[] stone = srcEquip.m_kEquipStoneAttr.astStone;
            int dstHoleSize = GetEquipHoleNum(dst);
            for (int i = 0; i < srcEquip.m_kEquipStoneAttr.bHoleNum; i++)
            {
                if (stone != null && stone.Length > i && stone[i] != null && stone[i].bHoleNo < dstHoleSize)
                {
                    pelnelix.C_StoneAttr attr = ips.GetStoneAttrById(stone[i].dwItemNo);
                    if (CanStoneBeInlaidOnEquip(attr, dstEquip, ips))
                    {
                        return true;
                    }
                }

            }

            return false;
        }

        // 有孔裝備返回孔數，無孔返回0  非法道具也返回0  
        public static int GetEquipHoleNum(GameProps equip)
        {
            // Ride equipment and equipment without stone data count as 0 holes, and so does
            // anything that is not a GamePropsEquip.
            int ret = 0;
            GamePropsEquip strongedEquip = equip as GamePropsEquip;

            if (strongedEquip != null)
            {
                if (strongedEquip.IsRideEquip)
                {
                    ret = 0;
                }
                else if (strongedEquip.m_kEquipStoneAttr != null)
                {
                    ret = strongedEquip.m_kEquipStoneAttr.bHoleNum;
                }
            }

            return ret;
        }

        // 返回裝備孔已裝備的孔數量  
        public static int GetEquipStoneNum(GameProps equip)
        {
            // Returns bStoneNum only for equipment with one or more holes. Otherwise it returns 0.
            int ret = GetEquipHoleNum(equip);

            GamePropsEquip strongedEquip = equip as GamePropsEquip;
            if (ret != 0 && strongedEquip != null && strongedEquip.m_kEquipStoneAttr != null)
            {
                return strongedEquip.m_kEquipStoneAttr.bStoneNum;
            }

            return 0;
        }

        // 查看指定的孔中是否鑲嵌了寶石 
        // 傳入參數不帶合法性檢查  
        public static bool IsHoleEmpty(GamePropsEquip equip, int holeIndex)
        {
            // For each hole below the hole count, it finds that hole's detail. The result becomes
            // false once the detail for holeIndex has a nonzero attribute count. An index at or
            // past the hole count stays true.
            bool ret = true;
            net.CSEquipStoneAttr strone = equip.m_kEquipStoneAttr;
            if (strone != null)
            {
                int holeNum = GetEquipHoleNum(equip);
                for (int i = 0; i < holeNum; i++)
                {
                    net.CSEquipStoneDetail subStone = GetStoneDetailByHole(ref strone.astStone, i, strone.bStoneNum);

                    if (subStone != null && subStone.bHoleNo == holeIndex && subStone.bAttrNum != 0)
                    {
                        ret = false;
                    }
                }
            }

            return ret;
        }

        // 指示有沒有空孔的裝備  
        public static bool HasEmptyHole(GameProps equip)
        {
            // Example: 4 holes with 3 stones gives true, and 2 holes with 2 stones gives false.
            bool ret = false;
            if (GetEquipHoleNum(equip) > GetEquipStoneNum(equip))
            {
                ret = true;
            }

            return ret;
        }

        /// <summary>
        /// Returns the first empty hole for which the props system supplies a guide stone, or -1
        /// when the equipment is null, has no empty hole, or has no guide stone.
        /// </summary>
        public static int GetGuideStoneInLaidHoleNo(GamePropsEquip equip)
        {
            int holeNum = GetEquipHoleNum(equip);
            if (equip != null && HasEmptyHole(equip))
            {
                for (int i = 0; i < holeNum; i++)
                {
                    if (IsHoleEmpty(equip, i))
                    {
                        GameProps gems = null;
                        IGamePropsSys gamePropsSys = (IGamePropsSys)CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys);
                        if (gamePropsSys != null)
                        {
                            gems = gamePropsSys.GetGuideStoneForEquipInlaid(equip, i);
                            if (gems != null)
                            {
                                return i;
                            }
                        }
                    }
                }
            }

            return -1;
        }

        /// <summary>
        /// Returns null when the id has no entry in the current recommended grid.
        /// </summary>
        public static GameObject GetStoneObjBy(uint itemId)
        {
            GameObject ret = null;

            if (m_dicIDToObj.TryGetValue(itemId, out ret))
            {

            }

            return ret;
        }

        /// <summary>
        /// Returns the object of the first grid toggle, or null when the grid is empty.
        /// </summary>
        public GameObject GetFirstStone()
        {
            if (m_recomedGemToggles.Count > 0)
            {
                return m_recomedGemToggles[0].gameObject;
            }
            return null;
        }
        #endregion

        /// <summary>
        /// Only holes 0–3 that hold a gem open the tips UI. The gem's props are passed as the load
        /// parameter and come back in OnPropsTipsUILoadOK.
        /// </summary>
        void ShowGemPropsTips(int index)
        {
            if (index < 0 || index >= 4)
            {
                return;
            }
            if (m_gemIconBoxs == null || m_gemIconBoxs.Length <= index || m_gemIconBoxs[index].Props == null)
            {
                return;
            }

            if (CyteTia.Framework.Singleton<UISys>.Instance != null)
            {
                CyteTia.Framework.Singleton<UISys>.Instance.ReqLoadUI(UIID.UIID_PropsTipsUI, new UILoadOKDelegate(OnPropsTipsUILoadOK), m_gemIconBoxs[index].Props, UILayer.UILayer_Illegal);
            }
        }

        /// <summary>
        /// The tips are shown as a prop-bag item at slot 0 with no buttons.
        /// </summary>
        void OnPropsTipsUILoadOK(object para, GameObject go)
        {
            if (go == null || para==null)
            {
                return;
            }
            GameProps pProps = (GameProps)para;
            PropsTipsUI ptip = go.GetComponentInChildren<PropsTipsUI>();
            if (ptip != null)
            {
                ptip.SetGamePropsInfo(net.EnmBagType.BAG_TYPE_PROP, 0, pProps, EnmuTipsType.IconTips_NoBtn);
            }
        }

        #endregion
        #region private readonly vars
        #region private readonly vars
        /// <summary>
        /// The position of each entry is its sort weight. Earlier attributes sort first among gems
        /// of equal quality.
        /// </summary>
        protected readonly pelnelix.EnmResActorAttrType[] m_arrySortWeight = new pelnelix.EnmResActorAttrType[]{
            pelnelix.EnmResActorAttrType.RES_ACTOR_BASE_ATTR_STAMINA,
            pelnelix.EnmResActorAttrType.RES_ACTOR_BASE_ATTR_SPIRIT,
            pelnelix.EnmResActorAttrType.RES_ACTOR_BASE_ATTR_AGILITY,
            pelnelix.EnmResActorAttrType.RES_ACTOR_BASE_ATTR_STRENGTH,
            pelnelix.EnmResActorAttrType.RES_ACTOR_BASE_ATTR_INTELLECT,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_ATTACK,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_ATTCK,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_MELEE_DEFENCE,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_MAGIC_DEFENCE,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_WIND_ATTACK,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_WATER_ATTACK,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_FIRE_ATTACK,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_EARTH_ATTACK,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_WIND_DEFENCE,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_WATER_DEFENCE,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_FIRE_DEFENCE,
            pelnelix.EnmResActorAttrType.RES_ACTOR_ATTR_EARTH_DEFENCE
        };

        /// <summary>
        /// Filled in Awake from m_arrySortWeight and read by GetSortWeight.
        /// </summary>
        protected readonly Dictionary<int, byte> m_dicSortWeight = new Dictionary<int, byte>();
        #endregion
        protected readonly float m_EffectDelTime = 3f;

        /// <summary>
        /// Four background sprites per side, built in Awake and indexed by hole number in
        /// InitGemsIconBoxs.
        /// </summary>
        protected Sprite[] m_arrL4GemsBGSprite;
        protected Sprite[] m_arrR4GemsBGSprite;
        #endregion
    }
}
