#define YLM_LOG_ERROR_ON

using net;
using UnityEngine;
using UnityEngine.UI;
using System;
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// MonoBehaviour for the workshop window; almost every public field is an Inspector reference,
    /// and most methods dereference them without null checks, so each must be wired for its
    /// handlers to run.
    /// </summary>
    public class EquipUpgrade : MonoBehaviour
    {
        /// <summary>
        /// Start fills only the first four entries, in the order gold, bind gold, silver, bind
        /// silver; any further entries keep their own sprite.
        /// </summary>
        public Image[]          m_moneyImage;
        public Toggle 		    m_toggleHero;
        public Toggle           m_toggleBag;
        public Toggle           m_toggleRide;

        public Toggle           m_toggltHeCheng;
        public Toggle           m_toggleStar;
		public Toggle			m_toggleMingJiang;
		public Toggle			m_toggleDismantle;
		public Toggle			m_toggleInlaid;
        public Toggle           m_toggleTranfer;
        public Toggle m_toggleItemHC;
        public Toggle m_toggleEquipUpgrade;
        public Toggle m_toggleEquipDaZhao;
        public Toggle m_togglePropRefine;

        public GameObject m_objBag;
        public GameObject m_objHero;
        public GameObject m_objRide;
        public GameObject       m_objHeCheng;

        public GameObject       m_objStar;
		public GameObject       m_objEquipInlaid;
        public GameObject       m_objTransfer;
        public GameObject m_objItemHC;
		public GameObject		m_objMingJiang;
        public GameObject m_objEquipUpgrade;
        public GameObject m_objEquipDazhao;
        public GameObject m_objRightEquipDazhao;
        public GameObject m_objPropRefine;

        /// <summary>
        /// Main slot of the HeCheng panel; SetEquipIconProp recognises it by reference comparison
        /// and treats it differently from the spend slots.
        /// </summary>
        public IconBox        m_kMainIconBox;
        /// <summary>
        /// Material slot objects for the high compose mode; ShowMaterialIconNum expects each to
        /// hold an "Icon" child with an IconBox and a "TextNum" child with a Text.
        /// </summary>
        public GameObject[]     m_arrMaterialIconBox;
        /// <summary>
        /// Spend slots for the low compose mode; its length sizes m_arrSpendIconSour and
        /// m_iSpendIconSour_SlotIndex in Start, and CreatePreviewEquip copies the main item plus
        /// these into a five-entry array, so at most four spend slots fit.
        /// </summary>
        public IconBox[]      m_arrSpendIconBox;

        /// <summary>
        /// Close buttons; index 0 belongs to the main slot and index i+1 to spend slot i, the same
        /// offset ClickIconClose uses.
        /// </summary>
        public GameObject[]     m_arrCloseBtn;

        /// <summary>
        /// Icon box in the bag, hero or ride area that the main item came from; it stays disabled
        /// while the item sits in the main slot and is re-enabled when the slot is cleared or
        /// replaced.
        /// </summary>
        private IconBox       m_kMainIconSour;
        private IconBox[]     m_arrSpendIconSour;
        /// <summary>
        /// Slot index of m_kMainIconSour, -1 while the main slot is empty; OnBagRefresh uses it to
        /// fetch the new icon box after the bag is rebuilt.
        /// </summary>
        private int             m_iMainIconSour_SlotIndex = -1;
        /// <summary>
        /// Per-spend-slot counterpart of m_iMainIconSour_SlotIndex; entries start at 0 as the array
        /// default and are set to -1 only when a filled slot is cleared.
        /// </summary>
        private int[]           m_iSpendIconSour_SlotIndex;

        //left
        public Text             m_textUpDes;
        public Text             m_textDownDes;
        /// <summary>
        /// Filled by _RefreshComposeStatus; both entries are set true before the material loop, so
        /// an unused second material counts as enough.
        /// </summary>
        private bool[]          m_bHasEnoughMaterials = new bool[2];
        /// <summary>
        /// Material config IDs from the high-mode config; OnClickHeCheng hands the missing one to
        /// AchieveChannelSys.
        /// </summary>
        private int[]           m_iMaterialIDs = new int[2];

        //load
        public Text             m_textDes;

        //right
        public GameObject       m_objMoney;
        public GameObject       m_objSuccessRate;
        public GameObject       m_objOneDoneBtn;
        public GameObject       m_objHeChengBtn;
        public Image            m_imgMoneyType;
        public Text             m_textMoneyNum;
        public Text             m_textSuccessRate;

        /// <summary>
        /// Current compose mode; ChangeHeChengType writes it only after its switch, and
        /// CreatePreviewEquip and OnClickHeCheng branch on it.
        /// </summary>
        private eEquipHeChengShowType m_eHeChengType;
        /// <summary>
        /// Set in Start from the ride count; the tab callbacks use it to decide whether the ride
        /// toggle is visible.
        /// </summary>
        private bool                  m_bHasRide = false;
        /// <summary>
        /// ORed with the bind state of every material _RefreshComposeStatus shows; HiHeChengBind
        /// uses it to decide whether to show the bind warning.
        /// </summary>
        private bool                  m_bHiHeChengMaterialBind = false;
        /// <summary>
        /// Money type and amount of the shown price, cached so OnClickHeCheng can pass them to
        /// CheckMoneyIsEnough.
        /// </summary>
        private EnmMoneyType          m_eMoneyType;
        private int                   m_iMoneyCount;

        public GameObject       m_objHeChengSucEffect;
        public GameObject       m_objHeChengFailEffect;
        public GameObject       m_objHeChengStartEffect;

        // << 20141128 移植tag3.7.2装备强化
        public GameObject m_objToPurple;
        /// <summary>
        /// Select-to-purple flag, flipped by OnClickSelectBtn; UpdateToPurpleState picks the high
        /// mode when it is true and the low mode when it is false.
        /// </summary>
        private bool m_bSelToPurple;
        public Text m_textSelectDes;
        public GameObject m_objSelectImg;
        public Text m_textOldName;
        public Text m_textNewName;
        public GameObject m_objNameChange;
        //<<
        public Text m_textHeChengMaxQuality;        //道具合成不同于装备合成，无法合成极品以上物品

        // << 20150517 道具合成
        public ItemHCUI m_kItemHCUI;
        // >>

        public EquipTransferUI m_kTransferUI;
		public EquipInlaidUI m_InlaidScript;
        public PropRefineUI m_propRefineUI;
        public EquipEquipUpUI m_kEquipUpgradeUI;
        public EquipStarUI    m_kEquipStarUI;
		public EquipMJUI	  m_kEquipMingJiangUI;
		public ExchangeUI	  m_kEquipDazhaoUI;
        private IHelpSys m_kHelpSys;

        // << 20150603 装备橙装合成标签页
        public Text LeftTimeText;

        /// <summary>
        /// Orange compose toggle; SetEquipIconProp shows it only for a purple main item, and
        /// ReInitToogleToOrange turns it off and hides it.
        /// </summary>
        public Toggle m_togUpToOrange;

        /// <summary>
        /// True only when the toggle exists, is on and is active in the hierarchy, so hiding the
        /// toggle makes this read false even if isOn was left true.
        /// </summary>
        public bool ToggleUpgradeOrangeOn
        {
            get
            {
                return m_togUpToOrange != null && m_togUpToOrange.isOn && m_togUpToOrange.gameObject.activeInHierarchy;
            }
        }
        // >>

        /// <summary>
        /// 装备标签事件
        /// </summary>
        public FastEvent<TabStatusChange> eventOnTabStatusChange = new FastEvent<TabStatusChange>();

        /// <summary>
        /// Help page id passed unchanged to IHelpSys.ActiveHelpPage by OnClickHelpBtn.
        /// </summary>
        private uint m_hechengHelpId = 301;

        void Start()
        {
            // Registers with EquipmentSys; OnDestroy removes the registration with DelTabTrigger.
            CyteTia.Framework.Singleton<EquipmentSys>.Instance.AddTabTrigger(this);

            // The source arrays must exist before ClickIconClose(0), because clearing a spend slot
            // through SetEquipIconProp reads and writes them.
            m_arrSpendIconSour = new IconBox[m_arrSpendIconBox.Length];
            m_iSpendIconSour_SlotIndex = new int[m_arrSpendIconBox.Length];
            // Puts the HeCheng panel into its empty state: both kinds of slot cleared, the mode
            // set to HeCheng_None, the preview and remaining-count text refreshed.
            ClickIconClose(0);
            EnmMoneyType[] arrMoneyType = { EnmMoneyType.ENM_MONEY_TYPE_GOLD, EnmMoneyType.ENM_MONEY_TYPE_BIND_GOLD, EnmMoneyType.ENM_MONEY_TYPE_SILVER, EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER };
            for (int i = 0; i < m_moneyImage.Length; i++)
            {
                // The index check stops the loop at the four known currency types, and null images
                // are skipped.
                if (i < arrMoneyType.Length && m_moneyImage[i] != null)
                {
                    m_moneyImage[i].sprite = ((ICurrencySys)GameKernel.Get(EServiceType.CurrencySys)).GetCurrencyIcon(arrMoneyType[i]);
                    m_moneyImage[i].SetNativeSize();
                }
            }

            // If the ride system is missing, m_bHasRide keeps its false default and the ride
            // toggle stays hidden.
            IRideSystem rideSys = (IRideSystem)GameKernel.Get(EServiceType.RideSystem);
            if (rideSys != null)
            {
                if (rideSys.GetRideCount() == 0)
                {
                    m_bHasRide = false;
                }
                else
                {
                    m_bHasRide = true;
                }
            }
            m_toggleRide.gameObject.SetActive(m_bHasRide);

            m_kHelpSys = GameKernel.Get<IHelpSys>(EServiceType.HelpSys);

            // Fills the note that the compose panels show when no higher compose is available.
            m_textHeChengMaxQuality.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330250);       //道具合成不同于装备合成，无法合成极品以上物品

            // Sets the red points on the upgrade, hero and ride toggles from the current pack
            // state.
            CheckEquipUpgradeRedPointState();
        }

        void OnDestroy()
        {
            // With this flag set, later calls to CheckEquipUpgradeRedPointState only hide the red
            // points.
            CyteTia.Framework.Singleton<EquipmentSys>.Instance.bCurLevHaveShowEquipUpRedPoint = true;
            // Reports every tab from eMin up to, but not including, eMax as inactive, so listeners
            // do not keep a tab marked open after the window is gone.
            for (eEquipLianDingTab tab = eEquipLianDingTab.eMin; tab < eEquipLianDingTab.eMax; tab++)
            {
                eventOnTabStatusChange.Invoke(new object[] { tab, false });
            }

            if (CyteTia.Framework.Singleton<EquipmentSys>.Instance != null)
            {
                CyteTia.Framework.Singleton<EquipmentSys>.Instance.DelTabTrigger(this);
            }

            // The rest of OnDestroy drops every reference the window holds, clearing array entries
            // before the arrays themselves.
            if (m_moneyImage != null)
            {
                for (int i = 0; i < m_moneyImage.Length; i++ )
                {
                    m_moneyImage[i] = null;
                }
                m_moneyImage = null;
            }
            m_toggleHero = null;
            m_toggleBag = null;
            m_toggleRide = null;
            m_toggltHeCheng = null;
            m_toggleStar = null;
            m_toggleMingJiang = null;
            m_toggleDismantle = null;
            m_toggleInlaid = null;
            m_toggleTranfer = null;
            m_toggleItemHC = null;
            m_toggleEquipUpgrade = null;
            m_toggleEquipDaZhao = null;
            m_togglePropRefine = null;
            m_objBag = null;
            m_objHero = null;
            m_objRide = null;
            m_objHeCheng = null;
            m_objStar = null;
            m_objEquipInlaid = null;
            m_objTransfer = null;
            m_objItemHC = null;
            m_objMingJiang = null;
            m_objEquipUpgrade = null;
            m_objEquipDazhao = null;
            m_objRightEquipDazhao = null;
            m_objPropRefine = null;
            m_kMainIconBox = null;
            if (m_arrMaterialIconBox != null)
            {
                for (int i = 0; i < m_arrMaterialIconBox.Length; i++)
                {
                    m_arrMaterialIconBox[i] = null;
                }
                m_arrMaterialIconBox = null;
            }
            if (m_arrSpendIconBox != null)
            {
                for (int i = 0; i < m_arrSpendIconBox.Length; i++)
                {
                    m_arrSpendIconBox[i] = null;
                }
                m_arrSpendIconBox = null;
            }
            if (m_arrCloseBtn != null)
            {
                for (int i = 0; i < m_arrCloseBtn.Length; i++)
                {
                    m_arrCloseBtn[i] = null;
                }
                m_arrCloseBtn = null;
            }
            m_kMainIconSour = null;
            if (m_arrSpendIconSour != null)
            {
                for (int i = 0; i < m_arrSpendIconSour.Length; i++)
                {
                    m_arrSpendIconSour[i] = null;
                }
                m_arrSpendIconSour = null;
            }
            m_textUpDes = null;
            m_textDownDes = null;
            m_textDes = null;
            m_objMoney = null;
            m_objSuccessRate = null;
            m_objOneDoneBtn = null;
            m_objHeChengBtn = null;
            m_imgMoneyType = null;
            m_textMoneyNum = null;
            m_textSuccessRate = null;
            m_objHeChengSucEffect = null;
            m_objHeChengFailEffect = null;
            m_objHeChengStartEffect = null;
            m_objToPurple = null;
            m_textSelectDes = null;
            m_objSelectImg = null;
            m_textOldName = null;
            m_textNewName = null;
            m_objNameChange = null;
            m_textHeChengMaxQuality = null;
            m_kItemHCUI = null;
            m_kTransferUI = null;
            m_InlaidScript = null;
            m_propRefineUI = null;
            m_kEquipUpgradeUI = null;
            m_kEquipStarUI = null;
            m_kEquipMingJiangUI = null;
            m_kEquipDazhaoUI = null;
            m_kHelpSys = null;
            LeftTimeText = null;
        }
        

        // 打开背包TAG
        public void OnClickBagTab()
        {
            // The three left-area tab handlers each make exactly one of the bag, hero and ride
            // panels active.
            m_objBag.SetActive(true);
            m_objHero.SetActive(false);
            m_objRide.SetActive(false);
        }

        // 打开设备TAG
        public void OnClickHeroTab()
        {
            m_objBag.SetActive(false);
            m_objHero.SetActive(true);
            m_objRide.SetActive(false);

            // The delayed greying runs only while the inlaid panel is showing and its script is
            // wired.
            if (m_objEquipInlaid != null
                && m_objEquipInlaid.activeInHierarchy
                && m_InlaidScript != null
                )
            {
                // 强制延时5帧，这里换标签页时可能换需要重排，所以必须等待重排非空护甲才能正确设灰
                StartCoroutine(m_InlaidScript.SetNoHoleEquipGreyWithDelay(true,5));
            }
        }

        // 打开坐骑装备TAG
        public void OnClickRideTab()
        {
            m_objBag.SetActive(false);
            m_objHero.SetActive(false);
            m_objRide.SetActive(true);
        }

        public void ChangeHeroTab()
        {
            // The panel is switched first; the toggle is then set only if it is off, so the
            // visible toggle matches the panel when the switch comes from code rather than a
            // click.
            this.OnClickHeroTab();
            if (!m_toggleHero.isOn)
            {
                m_toggleHero.isOn = true;
            }
        }

        public void ChangeRideTab()
        {
            OnClickRideTab();
            if (!m_toggleRide.isOn)
            {
                m_toggleRide.isOn = true;
            }
        }

        public void ChangeBagTab()
        {
            OnClickBagTab();
            if (!m_toggleBag.isOn)
            {
                m_toggleBag.isOn = true;
            }
        }

        // 打开合成TAG
        public void OnClickHeChengTab()
        {
            // Does nothing while the panel is already visible, so clicking the active tab again
            // repeats no work.
            if (!m_objHeCheng.activeInHierarchy)
            {
                // An unconfirmed new MingJiang attribute is present: the MingJiang toggle is set
                // back on and an OK/CANCEL message is shown with MakeSureClickHeChengTab as its
                // callback, so the switch goes on from there.
                if (m_kEquipMingJiangUI != null
                    && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
                {
                    m_toggleMingJiang.isOn = true;
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330083, true, MakeSureClickHeChengTab);
                }
                else
                {
                    // No pending MingJiang attribute, so the switch happens at once with a null
                    // argument the callback never reads.
                    MakeSureClickHeChengTab(null);
                }                
            }
        }

        private void MakeSureClickHeChengTab(object para)
        {
            // Setting the toggle keeps it in line with the panel when this runs from the
            // confirmation callback rather than from a click.
            m_toggltHeCheng.isOn = true;
            // 再次发送铭匠取消 
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
            }
            // Empties the slots and hides the compose effects before any panel changes, so no item
            // from the old tab stays disabled in the bag.
            RefreshTabContent();
            // Exactly one of the nine function panels is left active; ClickEquipIcon and
            // OnBagRefresh dispatch on whichever one is active.
            m_objHeCheng.SetActive(true);
            m_objEquipDazhao.SetActive(false);
            m_objStar.SetActive(false);
            m_objEquipInlaid.SetActive(false);
            m_objTransfer.SetActive(false);
            m_objItemHC.SetActive(false);
            m_objMingJiang.SetActive(false);
            m_objEquipUpgrade.SetActive(false);
            m_objPropRefine.SetActive(false);
            m_toggleHero.gameObject.SetActive(true);
            // The HeCheng, star, inlaid, MingJiang and equipment upgrade tabs open on the hero
            // equipment area; transfer and item HC open on the bag.
            ChangeHeroTab();
			m_toggleRide.gameObject.SetActive(m_bHasRide);
            Bag bag = m_objBag.GetComponent<Bag>();
            // The bag is filtered to the equipment class for this panel; each tab callback passes
            // its own class.
            bag.OnBtnClickClassify((int)EquipPackClassify.EQUIP);
        }

        public void OnClickDaZhaoTab()
        {
            // Same guard and confirmation flow as OnClickHeChengTab, ending in
            // MakeSureClickDaZhaoTab.
            if(!m_objEquipDazhao.activeInHierarchy)
            {
                if (m_kEquipMingJiangUI != null
                    && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
                {
                    m_toggleMingJiang.isOn = true;
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330083, true, MakeSureClickDaZhaoTab);
                }
                else
                {
                    MakeSureClickDaZhaoTab(null);
                }
            }
        }

        /// <summary>
        /// Unlike the other MakeSure callbacks, this one is public and leaves the left-area toggles
        /// and the bag filter as they were.
        /// </summary>
        public void MakeSureClickDaZhaoTab(object para)
        {
            m_toggleEquipDaZhao.isOn = true;
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
            }
            RefreshTabContent();
            m_objHeCheng.SetActive(false);
            m_objEquipDazhao.SetActive(true);
            m_objStar.SetActive(false);
            m_objEquipInlaid.SetActive(false);
            m_objTransfer.SetActive(false);
            m_objItemHC.SetActive(false);
            m_objMingJiang.SetActive(false);
            m_objEquipUpgrade.SetActive(false);
            m_objPropRefine.SetActive(false);
        }

        public void ChangeItemHTab()
        {
            OnClickItemHCTab();
            if (!m_toggleItemHC.isOn)
            {
                m_toggleItemHC.isOn = true;
            }
        }

        public void ChangeTransferTab()
        {
            OnClickTransferTab();
            if (!m_toggleTranfer.isOn)
            {
                m_toggleTranfer.isOn = true;
            }
        }

        // 打开转移TAG
        public void OnClickTransferTab()
        {
            // Same guard and confirmation flow as OnClickHeChengTab, ending in
            // MakeSureClickTransferTab.
            if (!m_objTransfer.activeInHierarchy)
            {
                if ( m_kEquipMingJiangUI != null
                    && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
                {
                    m_toggleMingJiang.isOn = true;
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330083, true,
                        MakeSureClickTransferTab);
                }        
                else
                {
                    MakeSureClickTransferTab(null);
                }
            }
        }

        public void ChangePropRefineTab()
        {
            OnClickPropRefineTab();
            if (!m_togglePropRefine.isOn)
            {
                m_togglePropRefine.isOn = true;
            }
        }

        public void OnClickPropRefineTab()
        {
            // Same guard and confirmation flow as OnClickHeChengTab, ending in
            // MakeSureClickPropRefineTab.
            if (!m_objPropRefine.activeInHierarchy)
            {
                if (m_kEquipMingJiangUI != null
                    && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
                {
                    m_toggleMingJiang.isOn = true;
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330083, true,
                        MakeSureClickPropRefineTab);
                }
                else
                {
                    MakeSureClickPropRefineTab(null);
                }
            }
        }

        private void MakeSureClickPropRefineTab(object para)
        {
            m_togglePropRefine.isOn = true;
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
            }
            RefreshTabContent();
            m_objHeCheng.SetActive(false);
            m_objEquipDazhao.SetActive(false);
            m_objStar.SetActive(false);
            m_objEquipInlaid.SetActive(false);
            m_objTransfer.SetActive(false);
            m_objItemHC.SetActive(false);
            m_objMingJiang.SetActive(false);
            m_objEquipUpgrade.SetActive(false);
            m_objPropRefine.SetActive(true);
            // Opens the hero area and hides the ride toggle, so this panel can take items only
            // from the hero equipment or the bag.
            ChangeHeroTab();
            m_toggleHero.gameObject.SetActive(true);
            m_toggleRide.gameObject.SetActive(false);
            Bag bag = m_objBag.GetComponent<Bag>();
            // Filters the bag to the EQUIP_PROP package type.
            bag.OnBtnClickClassify((int)PackageType.EQUIP_PROP);
        }

        private void MakeSureClickTransferTab(object para)
        {
            m_toggleTranfer.isOn = true;
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
            }
            RefreshTabContent();
            m_objHeCheng.SetActive(false);
            m_objEquipDazhao.SetActive(false);
            m_objStar.SetActive(false);
            m_objEquipInlaid.SetActive(false);
            m_objTransfer.SetActive(true);
            m_objItemHC.SetActive(false);
            m_objMingJiang.SetActive(false);
            m_objEquipUpgrade.SetActive(false);
            m_objPropRefine.SetActive(false);
            // Transfer opens on the bag area, keeps the hero toggle and shows the ride toggle only
            // when the player has a ride.
            ChangeBagTab();
            m_toggleHero.gameObject.SetActive(true);
            m_toggleRide.gameObject.SetActive(m_bHasRide);
            Bag bag = m_objBag.GetComponent<Bag>();
            // Filters the bag to the EQUIP_TRANS package type.
            bag.OnBtnClickClassify((int)PackageType.EQUIP_TRANS);
        }

        /// <summary>
        /// 道具合成
        /// </summary>
        public void OnClickItemHCTab()        
        {
            // Same guard and confirmation flow as OnClickHeChengTab, ending in
            // MakeSureClickItemHCTab.
            if (!m_objItemHC.activeInHierarchy)
            {
                if (m_kEquipMingJiangUI != null
                    && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
                {
                    m_toggleMingJiang.isOn = true;
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330083, true, MakeSureClickItemHCTab);
                }
                else
                {
                    MakeSureClickItemHCTab(null);
                }
            }
        }
        private void MakeSureClickItemHCTab(object para)
        {
            m_toggleItemHC.isOn = true;
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
            }
            RefreshTabContent();
            m_objHeCheng.SetActive(false);
            m_objEquipDazhao.SetActive(false);
            m_objStar.SetActive(false);
            m_objEquipInlaid.SetActive(false);
            m_objTransfer.SetActive(false);
            m_objItemHC.SetActive(true);
            m_objMingJiang.SetActive(false);
            m_objEquipUpgrade.SetActive(false);
            m_objPropRefine.SetActive(false);
            ChangeBagTab();
            // Item HC hides both the hero and ride toggles, so only bag items can be picked.
            m_toggleHero.gameObject.SetActive(false);
            m_toggleRide.gameObject.SetActive(false);
            Bag bag = m_objBag.GetComponent<Bag>();
            // Filters the bag to the PROP package type.
            bag.OnBtnClickClassify((int)PackageType.PROP);
        }

        // 打开强化星级TAG
        public void OnClickStarTab()
        {
            // Same guard and confirmation flow as OnClickHeChengTab, ending in
            // MakeSureClickStarTab.
            if (!m_objStar.activeInHierarchy)
            {
                if (m_kEquipMingJiangUI != null
                    && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
                {
                    m_toggleMingJiang.isOn = true;
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330083, true, MakeSureClickStarTab);
                }
                else
                {
                    MakeSureClickStarTab(null);
                }
            }
        }

        private void MakeSureClickStarTab(object para)
        {
            m_toggleStar.isOn = true;
            // 再次发送铭匠取消 
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
            }
            RefreshTabContent();
            m_objHeCheng.SetActive(false);
            m_objEquipDazhao.SetActive(false);
            m_objStar.SetActive(true);
            m_objEquipInlaid.SetActive(false);
            m_objTransfer.SetActive(false);
            m_objItemHC.SetActive(false);
            m_objMingJiang.SetActive(false);
            m_objEquipUpgrade.SetActive(false);
            m_objPropRefine.SetActive(false);
            m_toggleHero.gameObject.SetActive(true);
            ChangeHeroTab();
			m_toggleRide.gameObject.SetActive(m_bHasRide);
            Bag bag = m_objBag.GetComponent<Bag>();
            bag.OnBtnClickClassify((int)EquipPackClassify.EQUIP);
        }

        // 打开铭匠强化TAG
        public void OnClickMingJiangTab()
        {
            // No MingJiang confirmation is asked here, because this tab is where the pending
            // attribute lives.
            if (!m_objMingJiang.activeInHierarchy)
            {
                RefreshTabContent();
                m_objHeCheng.SetActive(false);
                m_objEquipDazhao.SetActive(false);
                m_objStar.SetActive(false);
                m_objEquipInlaid.SetActive(false);
                m_objTransfer.SetActive(false);
                m_objItemHC.SetActive(false);
                m_objMingJiang.SetActive(true);
                m_objEquipUpgrade.SetActive(false);
                m_objPropRefine.SetActive(false);
                m_toggleHero.gameObject.SetActive(true);
                ChangeHeroTab();
				// The ride toggle is hidden for this panel whether or not a ride exists.
				m_toggleRide.gameObject.SetActive(false);
                Bag bag = m_objBag.GetComponent<Bag>();
                bag.OnBtnClickClassify(7);
            }
        }

        // 打开装备镶嵌TAG
        public void OnClickInlaidTab()
        {
            // Same guard and confirmation flow as OnClickHeChengTab, ending in
            // MakeSureClickInlaidTab.
            if (!m_objEquipInlaid.activeInHierarchy)
            {
                if (m_kEquipMingJiangUI != null
                    && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
                {
                    m_toggleMingJiang.isOn = true;
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330083, true, MakeSureClickInlaidTab);
                }
                else
                {
                    MakeSureClickInlaidTab(null);
                }
            }

        }
      
        private void MakeSureClickInlaidTab(object para)
        {
            m_toggleInlaid.isOn = true;
            // 再次发送铭匠取消 
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
            }
            RefreshTabContent();
            m_objHeCheng.SetActive(false);
            m_objEquipDazhao.SetActive(false);
            m_objStar.SetActive(false);
            m_objEquipInlaid.SetActive(true);
            m_objTransfer.SetActive(false);
            m_objItemHC.SetActive(false);
            m_objMingJiang.SetActive(false);
            m_objEquipUpgrade.SetActive(false);
            m_objPropRefine.SetActive(false);
            m_toggleHero.gameObject.SetActive(true);
            ChangeHeroTab();
			// The ride toggle is hidden here as well, so inlaid items come from the hero equipment
			// or the bag.
			m_toggleRide.gameObject.SetActive(false);
            Bag bag = m_objBag.GetComponent<Bag>();
            bag.OnBtnClickClassify((int)EquipPackClassify.EQUIP);
        }

        public void OnClickEquipUpgradeTab()
        {
            // Same guard and confirmation flow as OnClickHeChengTab, ending in
            // MakeSureClickEquipUpgradeTab.
            if (!m_objEquipUpgrade.activeInHierarchy)
            {
                if (m_kEquipMingJiangUI != null
                    && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
                {
                    m_toggleMingJiang.isOn = true;
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330083, true, MakeSureClickEquipUpgradeTab);
                }
                else
                {
                    MakeSureClickEquipUpgradeTab(null);
                }
            }
        }

        private void MakeSureClickEquipUpgradeTab(object para)
        {
            m_toggleEquipUpgrade.isOn = true;
            // 再次发送铭匠取消 
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
            }
            RefreshTabContent();
            m_objHeCheng.SetActive(false);
            m_objEquipDazhao.SetActive(false);
            m_objStar.SetActive(false);
            m_objEquipInlaid.SetActive(false);
            m_objTransfer.SetActive(false);
            m_objItemHC.SetActive(false);
            m_objMingJiang.SetActive(false);
            m_objEquipUpgrade.SetActive(true);
            m_objPropRefine.SetActive(false);
            m_toggleHero.gameObject.SetActive(true);
            ChangeHeroTab();
            m_toggleRide.gameObject.SetActive(m_bHasRide);
            Bag bag = m_objBag.GetComponent<Bag>();
            // Filters the bag to the EQUIPUPGRADE class.
            bag.OnBtnClickClassify((int)EquipPackClassify.EQUIPUPGRADE);
            
            
        }

        // TAG切换时的刷新
        public void ChangeStarTab()
        {
            // Code-driven counterpart of the star tab click; the toggle is set only if it is off.
            this.OnClickStarTab();
            if (!m_toggleStar.isOn)
            {
                m_toggleStar.isOn = true;
            }
        }

        public void ChangeMingJiangTab()
        {
            this.OnClickMingJiangTab();
            if (!m_toggleMingJiang.isOn)
            {
                m_toggleMingJiang.isOn = true;
            }
        }

        /// <summary>
        /// 从一个标签切换到另一个标签时刷新
        /// </summary>
        private void RefreshTabContent()
        {
            // ClickIconClose(0) re-enables every source icon box, resets the orange toggle and
            // sets the compose mode to HeCheng_None.
            ClickIconClose(0);
            ClearEffect();
        }

        private void ClearEffect()
        {
            // << 合成特效墙了 begin
            m_objHeChengSucEffect.SetActive(false);
            // Hiding all three effects keeps one from the last compose from playing on another
            // tab.
            m_objHeChengFailEffect.SetActive(false);
            m_objHeChengStartEffect.SetActive(false);
            // >> 合成特效墙了 end
        }

        public void OnClickClose()
        {
            // Closing the window goes through the same MingJiang confirmation as switching tabs.
            if (m_kEquipMingJiangUI != null
                && m_kEquipMingJiangUI.m_kMingJiangNewAttr != null)
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330083, true, MakeSureCloseWindows);
            }
            else
            {
                MakeSureCloseWindows(null);
            }
        }
        
        private void MakeSureCloseWindows(object para)
        {
             // 再次发送铭匠取消 
            if (m_kEquipMingJiangUI != null)
            {
                m_kEquipMingJiangUI.ReqGiveUpNewMingJiangAttr();
            }
 			// Destroys the window UI, which ends in OnDestroy above.
 			CyteTia.Framework.Singleton<UISys>.Instance.DestroyUI(UIID.UIID_EquipUpgrade);               
        }

        /// <summary>
        /// Compares equipment against what is worn (ride equipment against the ride slots, the rest
        /// against the hero slots); for the listed results the red mask layer is set to a null
        /// sprite.
        /// </summary>
        private void InitRedMask(IconBox iconBox)
        {
            if (iconBox == null)
            {
                return;
            }
            // Non-equipment items keep InvalidEquip, which matches no case below, so their layers
            // are left alone.
            eCompareResult compareResult = eCompareResult.InvalidEquip;
            IGamePropsSys props = GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            GameProps prop = iconBox.Props;
            if (prop == null)
            {
                return;
            }
            if (prop.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
            {
                GamePropsEquip equip = prop as GamePropsEquip;
                if (equip != null && equip.IsRideEquip)
                {
                    compareResult = props.CompareWithCurRideEquip(prop as GamePropsEquip);
                }
                else if (equip != null && !equip.IsRideEquip)
                {
                    compareResult = props.CompareWithCurEquip(prop as GamePropsEquip);
                }
            }
            Sprite redMask = null;
            switch (compareResult)
            {
                case eCompareResult.HighLevelRecommendDiffAttri:
                case eCompareResult.HighLevelRecommend:
                case eCompareResult.HighLevelNotRecommend:
                case eCompareResult.HighLevelNeutral:
                case eCompareResult.DiffGender:
                case eCompareResult.DiffSubweapon:
                {
                    redMask = null;
                    iconBox.SetIconImage(EnumIconBoxLayer.RedMask_Layer, redMask);
                    break;
                }
            }
        }

        /// <summary>
        /// Entry point for icon clicks from the bag, hero and ride areas; the first active panel in
        /// the order HeCheng, star, inlaid, item HC, transfer, prop refine, MingJiang, equipment
        /// upgrade receives the click, and none of them does anything on the DaZhao tab.
        /// </summary>
        public void ClickEquipIcon(IconBox iconBox)
        {
            // Rejects an icon at the Ride slot of the equipment bag and one at the Equipment slot
            // of the ride bag, both with the same message.
            if (iconBox.BagType == net.EnmBagType.BAG_TYPE_EQUIP
                && iconBox.SlotIndex == (int)HandType.Ride)
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_330076);
                return;
            }
            if (iconBox.BagType == net.EnmBagType.BAG_TYPE_RIDE
                && iconBox.SlotIndex == (int)HandType.Equipment)
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_330076);
                return;
            }
            GamePropsEquip equip = iconBox.Props as GamePropsEquip;
            if (m_objHeCheng.activeInHierarchy)
            {
                // Equipment flagged with bCanHeCheng 0 is refused; non-equipment items skip this
                // check because equip is null.
                if (equip != null
                    && equip.m_kEquipBaseInfo.bCanHeCheng == 0
                )
                {
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_330079);
                    return;
                }
                // An empty main slot always takes the clicked item.
                if (m_kMainIconBox.Props == null)
                {
                    SetEquipIconProp(m_kMainIconBox, iconBox);
                    InitRedMask(m_kMainIconBox);
                }
                else
                {
                    // In the high mode there are no spend slots: the main item is replaced only
                    // when it is purple or better or select-to-purple is on, and the click is
                    // consumed either way.
                    if (m_eHeChengType == eEquipHeChengShowType.HeCheng_HighEquip)
                    {
                        if (this.m_kMainIconBox.Props.Color >= (int)ItemColor.PURPLE
                            || m_bSelToPurple)
                        {
                            SetEquipIconProp(m_kMainIconBox, iconBox);
                            InitRedMask(m_kMainIconBox);
                        }
                        return;
                    }
                    // In the low mode, items from the equipment or ride bags cannot become spend
                    // materials while a main item is set.
                    if (iconBox.BagType == net.EnmBagType.BAG_TYPE_EQUIP || iconBox.BagType == net.EnmBagType.BAG_TYPE_RIDE)
                    {
                        Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_330266);        //材料中不能添加装备，请先将装备颜色升级
                    }
                    else
                    {
						// << 等级判定
						int iHeroLevel = 0;
						// Hero level stays 0 when there is no hero, and the level check below is
						// skipped for 0.
						SceneActor hero = ((IActorManager)GameKernel.Get(EServiceType.ActorManager)).GetHero();
						if (hero != null)
						{
							iHeroLevel = hero.Attribute.GetIntAttribute((int)AttrTypeIndex.LEVEL);
						}
						// >>

                        bool bIsNoSpace = true;
                        // The item goes into the first empty spend slot; with two spend slots both
                        // filled, the loop finds no space and the full-slots message is shown.
                        for (int i = 0; i < this.m_arrSpendIconBox.Length; i++)
                        {
                            if (this.m_arrSpendIconBox[i] != null && this.m_arrSpendIconBox[i].Props == null)
                            {
                                bIsNoSpace = false;
                                SetEquipIconProp(this.m_arrSpendIconBox[i], iconBox);
                                InitRedMask(m_arrSpendIconBox[i]);
								// << 等级判定
								if (iconBox.Props.PropsUseLevel > iHeroLevel && iHeroLevel != 0)
								{
									Sprite redMask = null;
									m_arrSpendIconBox[i].SetIconImage(EnumIconBoxLayer.RedMask_Layer, redMask);
								}
								// >>
                                break;
                            }
                        }
                        if (bIsNoSpace)
                        {
                            Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_330267);    //材料格子已满
                        }
                    }
                }
            }
            else if (m_objStar.activeInHierarchy)
            {
                // Equipment with bCanUpgradeStar 0 is refused before the star panel sees it.
                if (equip != null
                        && equip.m_kEquipBaseInfo.bCanUpgradeStar == 0
                    )
                {
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_330077);
                    return;
                }
                if (m_kEquipStarUI != null)
                {
                    m_kEquipStarUI.ClickEquip(iconBox);
                }
            }
            else if (m_objEquipInlaid.activeInHierarchy)
            {
                // Only equipment is passed to the inlaid panel; equipment with MaxDecorateNum 0
                // has nothing to inlay and is refused.
                if (iconBox.Props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
                {
                    if(equip != null
                        && equip.m_kEquipBaseInfo.MaxDecorateNum == 0)
                    {
                        CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_330081);
                        return;
                    }
                    StartEquipInlaidUI script = m_objEquipInlaid.GetComponent<StartEquipInlaidUI>();
                    if (script != null)
                    {
                        script.SelectIconBox(iconBox);
                    }
                }
            }
            else if (m_objItemHC.activeInHierarchy)
            {
                // The item HC, transfer and prop refine panels get every click with no checks made
                // here.
                if(m_kItemHCUI!=null)
                {
                    m_kItemHCUI.OnPackItemClick(iconBox);
                }
            }
            else if (m_objTransfer.activeInHierarchy)
            {
                if (this.m_kTransferUI != null)
                {
                    m_kTransferUI.OnEquipClick(iconBox);
                }
            }
            else if (m_objPropRefine.activeInHierarchy)
            {
                if (this.m_propRefineUI != null)
                {
                    m_propRefineUI.OnEquipClick(iconBox);
                }
            }
            else if (m_objMingJiang.activeInHierarchy)
            {
                // Equipment with bCanMingJiang 0 is refused before the MingJiang panel sees it.
                if (equip != null
                    && equip.m_kEquipBaseInfo.bCanMingJiang == 0
                    )
                {
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_330078);
                    return;
                }
				if(this.m_kEquipMingJiangUI != null)
				{
					m_kEquipMingJiangUI.OnEquipClick(iconBox);
				}
            }
            else if (m_objEquipUpgrade.activeInHierarchy)
            {
                if (m_kEquipUpgradeUI != null)
                {
                    m_kEquipUpgradeUI.OnClickEquip(iconBox);
                }
            }            
        }

        /// <summary>
        /// 从inlaid窗口在点击时回调的函数，这个方法传出的不是iconbox的父物体，而是iconbox本身
        /// </summary>
        /// <param name="iconBox"></param>
        public void ClickEquipIconForInlaid(IconBox iconBox)
        {
            // Only the Ride-slot check of ClickEquipIcon applies here; the inlaid script then gets
            // SelectIconBoxAndHole rather than SelectIconBox.
            if (iconBox.BagType == net.EnmBagType.BAG_TYPE_EQUIP
                && iconBox.SlotIndex == (int)HandType.Ride)
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_330076);
                return;
            }
            GamePropsEquip equip = iconBox.Props as GamePropsEquip;
            // Ignored unless the inlaid panel is showing.
            if (m_objEquipInlaid.activeInHierarchy)
            {
                if (iconBox.Props.PropsType == net.EnmItemType.ITEM_TYPE_EQUIP)
                {
                    if(equip != null 
                        && equip.m_kEquipBaseInfo.MaxDecorateNum == 0)
                    {
                        CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, ENMGameTextID.TEXTID_330081);
                        return;
                    }
                    StartEquipInlaidUI script = m_objEquipInlaid.GetComponent<StartEquipInlaidUI>();
                    if (script != null)
                    {
                        script.SelectIconBoxAndHole(iconBox);
                    }
                }
            }
        }

        public void ClickIconClose(int iIndex)
        {
            // Index 0 clears the main slot (with its close sound) and every spend slot silently,
            // then resets the orange toggle.
            if (iIndex == 0)
            {
                SetEquipIconProp(m_kMainIconBox, null);
                for (int i = 0; i < m_arrSpendIconBox.Length; i++)
                {
                    SetEquipIconProp(m_arrSpendIconBox[i], null, false);
                }
                ReInitToogleToOrange();
            }
            else
            {
                // Any other index names a spend slot one-based, matching m_arrCloseBtn; for
                // example 2 clears spend slot 1.
                SetEquipIconProp(m_arrSpendIconBox[iIndex - 1], null, true);
            }
        }

        /// <summary>
        /// Puts the item of iconBoxSour into iconBoxDest, or clears iconBoxDest when the source is
        /// null, and keeps the source bookkeeping in step; the main slot and the spend slots follow
        /// separate rules, and every call ends by refreshing the preview and remaining count.
        /// </summary>
        private void SetEquipIconProp(IconBox iconBoxDest, IconBox iconBoxSour, bool bPlaySound = true)
        {
            // A null destination is ignored, which lets callers pass unwired spend slots.
            if (iconBoxDest == null)
            {
                return;
            }

            if (iconBoxDest == this.m_kMainIconBox)
            {
                if (iconBoxSour != null)
                {
                    // Replacing an existing main item: the old source is re-enabled first, then
                    // select-to-purple and the orange toggle are turned off so the new item starts
                    // from the default mode.
                    if (iconBoxDest.Props != null)
                    {
                        iconBoxDest.Clear();
                        if (m_kMainIconSour != null)
                        {
                            m_kMainIconSour.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                            m_kMainIconSour = null;
                        }

                        // << 20150429 装备锻造相关begin
                        if (m_bSelToPurple)
                        {
                            // OnClickSelectBtn flips the flag back to false and rebuilds the state
                            // through UpdateToPurpleState.
                            OnClickSelectBtn();
                        }

                        // >> 20150429 装备锻造相关end

                        // << 20150603 装备橙装合成相关begin
                        if (ToggleUpgradeOrangeOn)
                        {
                            m_togUpToOrange.isOn = false;
                        }
                        // >> 20150603 装备橙装合成相关end
                    }

                    // The displayed item comes from the source box's props; the source box itself
                    // is kept so the request can later send its bag and slot.
                    iconBoxDest.SetProps(iconBoxSour.Props);


                    m_arrCloseBtn[0].SetActive(true);
                    m_kMainIconSour = iconBoxSour;
                    // Disabling the source stops the same item from being picked again while it is
                    // in a slot.
                    m_kMainIconSour.DisableIconBox();
                    m_iMainIconSour_SlotIndex = m_kMainIconSour.SlotIndex;
                    // Hides the empty-slot hint now that a main item is present.
                    m_textDes.gameObject.SetActive(false);

                    // << 20150427 装备锻造相关begin
                    UpdateToPurpleState();
                    // The select description depends on the item: purple ride equipment gets one
                    // text, other purple items another, everything else a third.
                    if (m_kMainIconSour.Props != null
                        && m_kMainIconSour.Props.Color == (int)ItemColor.PURPLE)
                    {
                        GamePropsEquip equip = m_kMainIconSour.Props as GamePropsEquip;
                        if (equip != null && equip.IsRideEquip)
                        {
                            m_textSelectDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330138);
                        }
                        else
                        {
                            m_textSelectDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330135);
                        }
                    }
                    else
                    {
                        m_textSelectDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330134);
                    }
                    // >> 20150427 装备锻造相关end  
                    if (bPlaySound)
                    {
                        Singleton<AudioManager>.Instance.PlayEvent(_SoundEvent.joystic_click);
                    }

                    // << 20150611 装备橙装合成相关
                    if (m_kMainIconSour.Props != null
                        && m_kMainIconSour.Props.Color < (int)ItemColor.PURPLE
                        && !m_bSelToPurple)
                    {
                        ChangeBagTab();
                    }
                    // >>
                }
                else
                {
                    // Clearing the main slot restores the hint, hides the close button and
                    // re-enables the source; the close sound plays only when a source was actually
                    // released.
                    iconBoxDest.Clear();
                    m_textDes.gameObject.SetActive(true);
                    m_arrCloseBtn[0].SetActive(false);

                    if (m_kMainIconSour != null)
                    {
                        m_kMainIconSour.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                        m_kMainIconSour = null;
                        m_iMainIconSour_SlotIndex = -1;
                        if (bPlaySound)
                        {
                            Singleton<AudioManager>.Instance.PlayEvent(_SoundEvent.joystic_click_close);
                        }
                    }

                    // The None mode hides all compose controls and re-enables every bag item.
                    ChangeHeChengType(eEquipHeChengShowType.HeCheng_None);
                }

                // << 20150611 装备橙装合成相关
                this.m_togUpToOrange.gameObject.SetActive(iconBoxDest.Props != null
                    && iconBoxDest.Props.Color == (int)ItemColor.PURPLE
                    && Singleton<EquipmentSys>.Instance != null
                    && Singleton<EquipmentSys>.Instance.CanComposeOrangeEquip(iconBoxDest.Props.PropsUseLevel));
                // >>
            }
            else
            {
                // Spend-slot path: the box is set or cleared first, then its index is found by
                // reference to update the close button and the source bookkeeping.
                if (iconBoxSour != null)
                {
                    iconBoxDest.SetProps(iconBoxSour.Props);
                }
                else
                {
                    iconBoxDest.Clear();
                }

                for (int i = 0; i < this.m_arrSpendIconBox.Length; i++)
                {
                    if (iconBoxDest == this.m_arrSpendIconBox[i])
                    {
                        if (iconBoxSour != null)
                        {
                            m_arrCloseBtn[i + 1].SetActive(true);
                            m_arrSpendIconSour[i] = iconBoxSour;
                            m_arrSpendIconSour[i].DisableIconBox();
                            m_iSpendIconSour_SlotIndex[i] = iconBoxSour.SlotIndex;
                            if (bPlaySound)
                            {
                                Singleton<AudioManager>.Instance.PlayEvent(_SoundEvent.joystic_click);
                            }
                        }
                        else
                        {
                            m_arrCloseBtn[i + 1].SetActive(false);
                            // Only a slot that actually held an item releases a source and plays
                            // the close sound, so clearing an empty slot is silent.
                            if (m_arrSpendIconSour != null && m_arrSpendIconSour[i] != null)
                            {
                                m_arrSpendIconSour[i].EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                                m_arrSpendIconSour[i] = null;
                                m_iSpendIconSour_SlotIndex[i] = -1;
                                if (bPlaySound)
                                {
                                    Singleton<AudioManager>.Instance.PlayEvent(_SoundEvent.joystic_click_close);
                                }
                            }
                        }
                        break;
                    }
                }
            }

            // Both refreshes run on every path, including the early-cleared and the spend-slot
            // ones.
            CreatePreviewEquip();
            UpdateLeftTime();
        }

        private void CreatePreviewEquip()
        {
            // The preview exists only in the low mode; in the high mode _RefreshComposeStatus
            // fills these controls.
            if (m_eHeChengType == eEquipHeChengShowType.HeCheng_LowEquip)
            {
                int iCnt = 0;
                for (int i = 0; i < m_arrSpendIconBox.Length; i++)
                {
                    if (m_arrSpendIconBox[i].Props != null)
                    {
                        iCnt++;
                    }
                }
                // The compose button appears only when every spend slot and the main slot hold
                // items; otherwise the one-click button is offered in its place.
                if (iCnt == m_arrSpendIconBox.Length
                    && m_kMainIconBox.Props != null)
                {
                    m_objHeChengBtn.SetActive(true);
                    m_objOneDoneBtn.SetActive(false);
                    // Index 0 holds the main item and indexes 1 onward the spend items; entries
                    // past the spend slots stay null.
                    GamePropsEquip[] arrEquip = new GamePropsEquip[5];
                    arrEquip[0] = m_kMainIconBox.Props as GamePropsEquip;
                    for (int i = 0; i < this.m_arrSpendIconBox.Length; i++)
                    {
                        arrEquip[i + 1] = this.m_arrSpendIconBox[i].Props as GamePropsEquip;
                    }
                    IEquipmentSys equipSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);
                    if (equipSys != null)
                    {
                        m_objSuccessRate.SetActive(true);
                        // The preview percent is divided by 100 for display; a returned 4550 is
                        // shown as "45.5%".
                        float fSuccessRate = equipSys.GetLowPreviewPercent(arrEquip) / 100f;
                        m_textSuccessRate.text = fSuccessRate.ToString() + "%";
                        // << 20150428 装备锻造预览
                        m_objNameChange.SetActive(true);
                        m_textOldName.text = TextUtility.GetEquipmentString(
                            (net.EnmColorQuality)m_kMainIconBox.Props.Color,
                            (net.EnmItemPrefix)m_kMainIconBox.Props.Quality);
                        m_textOldName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)m_kMainIconBox.Props.Color);
                        // The new-name text is blank when EquipmentSys returns no preview item.
                        GamePropsEquip previewEquip = equipSys.GetLowPreviewEquip(arrEquip);
                        if (previewEquip != null)
                        {
                            m_textNewName.text = TextUtility.GetEquipmentString(
                                (net.EnmColorQuality)previewEquip.Color,
                                (net.EnmItemPrefix)previewEquip.Quality);
                            m_textNewName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)previewEquip.Color);
                        }
                        else
                        {
                            m_textNewName.text = string.Empty;
                        }
                        // >> 20150428 装备锻造预览
                    }
                }
                else
                {
                    m_objHeChengBtn.SetActive(false);
                    
                    // << 20150530 装备橙装合成相关begin
                    if (m_kMainIconSour != null && m_kMainIconSour.Props.Color == (int)ItemColor.PURPLE
                       && m_kMainIconSour.Props.Quality == (int)net.EnmItemPrefix.ITEM_PREFIX_5)
                    {
                        // 金装的更新显示在_RefreshComposeStatus
                        m_objOneDoneBtn.SetActive(false);
                    }
                    else
                    {
                        m_objOneDoneBtn.SetActive(true);
                    }
                    // >> 20150530 装备橙装合成相关end

                    m_objNameChange.SetActive(false);
                    // << 20150428 装备锻造预览
                    m_objSuccessRate.SetActive(false);
                    // >> 20150428 装备锻造预览
                }
            }
        }

        /// <summary>
        /// Shows the controls for one compose mode and records it in m_eHeChengType; the rule below
        /// can change the requested mode first.
        /// </summary>
        private void ChangeHeChengType(eEquipHeChengShowType eType)
        {
            // << 金装不能用低级合成
            if (m_kMainIconSour != null
                && m_kMainIconSour.Props != null
                && m_kMainIconSour.Props.Color >= (int)ItemColor.PURPLE
                && eType == eEquipHeChengShowType.HeCheng_LowEquip)
            {
                eType = eEquipHeChengShowType.HeCheng_HighEquip;
            }
            // >>

            switch (eType)
            {
                // None: the default hint, all slots, money, preview and buttons hidden, and every
                // bag item enabled again.
                case eEquipHeChengShowType.HeCheng_None:
                    {
                        this.m_textUpDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330139);
                        this.m_textDownDes.gameObject.SetActive(false);
                        m_textHeChengMaxQuality.gameObject.SetActive(false);
                        for (int i = 0; i < this.m_arrMaterialIconBox.Length; i++)
                        {
                            this.m_arrMaterialIconBox[i].SetActive(false);
                        }
                        for (int i = 0; i < this.m_arrSpendIconBox.Length; i++)
                        {
                            this.m_arrSpendIconBox[i].gameObject.SetActive(false);
                        }
                        m_objMoney.SetActive(false);

                        // Undoes DisableUnuseEquipProps from the low mode.
                        Bag bag = m_objBag.GetComponent<Bag>();
                        bag.EnableAllProps();

                        m_objToPurple.SetActive(false);
                        m_objNameChange.SetActive(false);
                        //<< 20150428 预览成功率
                        m_objSuccessRate.SetActive(false);
                        //>>

                        m_objOneDoneBtn.SetActive(false);
                        m_objHeChengBtn.SetActive(false);
                        break;
                    }
                case eEquipHeChengShowType.HeCheng_LowEquip:
                    {
                        // Low: the material slots of the high mode are hidden; the spend slots are
                        // shown only when a compose is possible.
                        for (int i = 0; i < this.m_arrMaterialIconBox.Length; i++)
                        {
                            this.m_arrMaterialIconBox[i].SetActive(false);
                        }
                        m_objNameChange.SetActive(false);

                        //<< 20150428 预览成功率
                        m_objSuccessRate.SetActive(false);
                        //>>

                        GamePropsEquip equip = null;
                        // Disables bag items that cannot serve as spend material for this main
                        // item.
                        if (m_kMainIconSour != null)
                        {
                            equip = m_kMainIconSour.Props as GamePropsEquip;
                            Bag bag = m_objBag.GetComponent<Bag>();
                            bag.DisableUnuseEquipProps(equip);
                        }

                        //<< 20150630 橙装合成UI增加限制提示
                        if (m_kMainIconSour != null && m_kMainIconSour.Props.Color == (int)ItemColor.PURPLE
                            && m_kMainIconSour.Props.Quality == (int)net.EnmItemPrefix.ITEM_PREFIX_5)
                        {
                            m_textUpDes.text = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.TEXTID_330008);
                            for (int i = 0; i < this.m_arrSpendIconBox.Length; i++)
                            {
                                this.m_arrSpendIconBox[i].gameObject.SetActive(false);
                            }
                            m_textDownDes.gameObject.SetActive(false);
                            m_objMoney.SetActive(false);
                            m_objToPurple.SetActive(false);
                            m_textHeChengMaxQuality.gameObject.SetActive(true);                                
                        }
                        else
                        {
                            this.m_textUpDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330139);
                            for (int i = 0; i < this.m_arrSpendIconBox.Length; i++)
                            {
                                this.m_arrSpendIconBox[i].gameObject.SetActive(true);
                            }
                            this.m_textHeChengMaxQuality.gameObject.SetActive(false);
                            this.m_textDownDes.gameObject.SetActive(true);
                            // The lower description has one text for a purple main item and
                            // another for lower colours.
                            if (m_kMainIconSour != null && m_kMainIconSour.Props != null && m_kMainIconSour.Props.Color == (int)ItemColor.PURPLE)
                            {
                                m_textDownDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330133);
                            }
                            else
                            {
                                m_textDownDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330132);
                            }
                            // Price and money type come from EquipmentSys for this main item;
                            // without a config the money row is hidden.
                            bralevan.EquipComposeRateAndPrice ep = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys).
                                GetLowEquipRateAndPrice(equip);
                            if (ep != null)
                            {
                                m_objMoney.SetActive(true);
                                this.m_eMoneyType = (EnmMoneyType)ep.MoneyType;
                                this.m_iMoneyCount = (int)ep.Price;
                                this.m_imgMoneyType.sprite = Singleton<CurrencySys>.Instance.GetCurrencyIcon(m_eMoneyType);
                                this.m_textMoneyNum.text = TextUtility.GetPriceNumStr(m_eMoneyType, m_iMoneyCount);
                                // The price colour depends on the money type and amount, as
                                // ActorUtility decides it.
                                this.m_textMoneyNum.color = ActorUtility.GetEquipMoneyColor(m_eMoneyType, m_iMoneyCount);
                            }
                            else
                            {
                                m_objMoney.SetActive(false);
                            }

                            // The select-to-purple control is offered only in this branch of the
                            // low mode.
                            m_objToPurple.SetActive(true);
                        }
                        //>> 

                        break;
                    }
                case eEquipHeChengShowType.HeCheng_HighEquip:
                    {
                        // High: every control is set from the compose config by
                        // _RefreshComposeStatus.
                        _RefreshComposeStatus(eType);
                        break;
                    }
            }
            // Written after the switch, so the branches above still see the previous mode in
            // m_eHeChengType.
            m_eHeChengType = eType;
        }

        /// <summary>
        /// Shows the high compose for the current main item by looking up a config from the item,
        /// the mode, the orange toggle and select-to-purple; with a config it shows price, names,
        /// materials and rate, and without one it shows only the no-compose text.
        /// </summary>
        private void _RefreshComposeStatus(eEquipHeChengShowType eType = eEquipHeChengShowType.HeCheng_LowEquip)
        {    
            // The one-click button is never offered in this view.
            m_objOneDoneBtn.SetActive(false);
            // << 20150603 装备橙装合成相关
            GamePropsEquip propEquip = null;
            if (m_kMainIconSour != null)
            {
                propEquip = m_kMainIconSour.Props as GamePropsEquip;
            }

            // A null propEquip (empty main slot or non-equipment) is passed through, and the
            // result decides the branch below.
            bralevan.EquipComposeWithSpar conf = CyteTia.Framework.Singleton<EquipmentSys>.Instance.
                GetEquipComposeWithSparConf(propEquip, eType, ToggleUpgradeOrangeOn, m_bSelToPurple);

            if (conf != null)
            {
                // 条件满足时
                m_textUpDes.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330139);
                m_textDownDes.gameObject.SetActive(false);
                m_textHeChengMaxQuality.gameObject.SetActive(false);

                // The high mode takes no spend items, so the spend slots are hidden.
                for (int i = 0; i < this.m_arrSpendIconBox.Length; i++)
                {
                    this.m_arrSpendIconBox[i].gameObject.SetActive(false);
                }
                m_objMoney.SetActive(true);

                m_eMoneyType = (EnmMoneyType)conf.MoneyType;
                m_iMoneyCount = conf.MoneyNum;
                this.m_imgMoneyType.sprite = Singleton<CurrencySys>.Instance.GetCurrencyIcon(m_eMoneyType);
                this.m_textMoneyNum.text = TextUtility.GetPriceNumStr(m_eMoneyType, m_iMoneyCount);
                this.m_textMoneyNum.color = ActorUtility.GetEquipMoneyColor(m_eMoneyType, m_iMoneyCount);
                // The select-to-purple control is shown only while the main item is below purple.
                m_objToPurple.SetActive(m_kMainIconSour != null
                    && m_kMainIconSour.Props != null
                    && m_kMainIconSour.Props.Color < (int)ItemColor.PURPLE);

                m_objHeChengBtn.SetActive(true);
                m_objNameChange.SetActive(true);
                // Old and new names come from the config rather than from the item.
                m_textOldName.text = TextUtility.GetEquipmentString(
                    (net.EnmColorQuality)conf.MainEquipColor,
                    (net.EnmItemPrefix)conf.MainEquipPreName);
                m_textOldName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)conf.MainEquipColor);
                m_textNewName.text = TextUtility.GetEquipmentString(
                    (net.EnmColorQuality)conf.TargetEquipColor,
                    (net.EnmItemPrefix)conf.TargetEquipPreName);
                m_textNewName.color = GamePropsTipsHepler.GetTipsColor((EnmPropsColorType)conf.TargetEquipColor);
                int[] arrMaterialids = new int[] { conf.MaterialID, conf.MaterialID1 };
                int[] arrMaterialNum = new int[] { conf.MaterialNum, conf.MaterialNum1 };
                // One or two materials: the second is used only when MaterialNum1 is nonzero; for
                // example MaterialNum 3 and MaterialNum1 0 show one slot and hide the rest.
                int iMaterialKind = conf.MaterialNum1 != 0 ? 2 : 1;

                // Reset before the loop so a hidden second slot never blocks the compose.
                m_bHasEnoughMaterials[0] = m_bHasEnoughMaterials[1] = true;
                for (int i = 0; i < this.m_arrMaterialIconBox.Length; i++)
                {
                    if (i < iMaterialKind)
                    {
                        this.m_arrMaterialIconBox[i].SetActive(true);
                        GameProps prop = Singleton<GamePropsSys>.Instance.BuildGameProps((uint)arrMaterialids[i]);
                        // Each shown slot gets its icon and a have/need count, and its enough flag
                        // comes from ShowMaterialIconNum.
                        m_bHasEnoughMaterials[i] = ShowMaterialIconNum(this.m_arrMaterialIconBox[i], prop, (uint)arrMaterialNum[i]);
                        m_bHiHeChengMaterialBind = m_bHiHeChengMaterialBind || prop.BindStatus != (int)IconBindStatus.UNBINDED;
                        m_iMaterialIDs[i] = arrMaterialids[i];
                    }
                    else
                    {
                        this.m_arrMaterialIconBox[i].SetActive(false);
                    }
                }
                m_objSuccessRate.SetActive(true);
                // The config rate is shown as it is, with a percent sign appended.
                m_textSuccessRate.text = conf.SuccessRate.ToString() + "%";
            }
            else
            {
                // 条件不满足，显示文本
                this.m_textUpDes.text = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText(ENMGameTextID.TEXTID_330008);
                // No config: the no-compose text and the max-quality note, with every other
                // control hidden.
                this.m_textHeChengMaxQuality.gameObject.SetActive(true);
                this.m_textDownDes.gameObject.SetActive(false);
                for (int i = 0; i < this.m_arrMaterialIconBox.Length; i++)
                {
                    this.m_arrMaterialIconBox[i].SetActive(false);
                }
                for (int i = 0; i < this.m_arrSpendIconBox.Length; i++)
                {
                    this.m_arrSpendIconBox[i].gameObject.SetActive(false);
                }
                m_objMoney.SetActive(false);
                m_objToPurple.SetActive(false);
                m_objSuccessRate.SetActive(false);
                m_objNameChange.SetActive(false);
                m_objHeChengBtn.SetActive(false);
            }
            // >>
        }

        /// <summary>
        /// Shows a material's icon and a coloured have/need count in objIcon and returns whether
        /// the count held is at least uiNeedNum; it is static, so it works on any slot object with
        /// the same child layout.
        /// </summary>
        public static bool ShowMaterialIconNum(GameObject objIcon, GameProps prop, uint uiNeedNum, bool ajustSize = false)
        {
            bool bHasEnough = false;
            // Only copies in the bound pack decide the bind state shown on the icon.
            int itemNum = Singleton<GamePropsSys>.Instance.GetItemNumInPack(prop.ItemConfigID, namePackage.PK_BIND);
            if (itemNum > 0)
            {
                prop.SetBindStatus((int)IconBindStatus.BINDED);
            }
            else
            {
                prop.SetBindStatus((int)IconBindStatus.UNBINDED);
                prop.BindAttr = (int)BindType.GetBind; // 当绑定身上没有时，未绑定物品的显示是获取绑定。
            }

            #region 修改为IconBox显示
            // Both children are optional; a missing one is skipped and the other is still filled.
            Transform transIcon = objIcon.transform.Find("Icon");
            if (transIcon != null)
            {
                IconBox script = transIcon.gameObject.GetComponent<IconBox>();
                script.SetProps(prop);
            }
            #endregion

            Transform transText = objIcon.transform.Find("TextNum");
            if (transText != null)
            {
                string strColorNum = "<color=lime>10/10</color>";
                // The have count comes from GetItemNum over all copies, not only the bound pack.
                int iHasNum = (int)Singleton<GamePropsSys>.Instance.GetItemNum(prop.ItemConfigID);
                // For example, 2 held and 5 needed gives "<color=red>2/5</color>" and a false
                // result; 5 held gives lime "5/5" and true.
                if (iHasNum >= uiNeedNum)
                {
                    strColorNum = string.Format("<color=lime>{0}/{1}</color>", iHasNum, uiNeedNum);
                    bHasEnough = true;
                }
                else
                {
                    strColorNum = string.Format("<color=red>{0}/{1}</color>", iHasNum, uiNeedNum);
                }
                Text script = transText.gameObject.GetComponent<Text>();
                script.text = strColorNum;
                if (ajustSize)
                {
                    // The length includes the rich-text tags: "<color=lime>2/5</color>" is 23
                    // characters, so it gets font size 18.
                    if (strColorNum.Length > 7)
                    {
                        script.fontSize = 18;
                    }
                    else
                    {
                        script.fontSize = 20;
                    }
                }
            }

            return bHasEnough;
        }

        // << 20150427 装备锻造相关
        public void OnClickOneDone()
        {
            // The bag fills the spend slots for the main item through OneClickDone; nothing
            // happens there while the main slot is empty.
            if (m_kMainIconBox != null
                && m_kMainIconBox.Props != null)
            {
                Bag bag = m_objBag.GetComponent<Bag>();
                bag.OneClickDone((GamePropsEquip)m_kMainIconBox.Props);
            }

            // << 20150603 装备橙装合成相关
            int iCnt = 0;
            // The spend slots are counted right after the bag call, and the message is shown if
            // any is still empty.
            for (int i = 0; i < m_arrSpendIconBox.Length; i++)
            {
                if (m_arrSpendIconBox[i].Props != null)
                {
                    iCnt++;
                }
            }
            if (iCnt != m_arrSpendIconBox.Length)
            {
                Singleton<GameTextManager>.Instance.ShowGameText(ENMGameTextID.TEXTID_330120);
            }
            // >> 20150603 装备橙装合成相关
        }

        /// <summary>
        /// 发起合成请求
        /// </summary>
        /// <param name="mainItem"></param>
        /// <param name="arrItemPos"></param>
        /// <param name="bIsLow"></param>
        /// <param name="ullGID"></param>
        private IEnumerator StartHeCheng(net.ItemPos mainItem, net.ItemPos[] arrItemPos, bool bIsLow, ulong ullGID)
        {
            // An active effect is turned off and on again so it restarts rather than keep running.
            if (m_objHeChengStartEffect.activeSelf)
            {
                m_objHeChengStartEffect.SetActive(false);
                m_objHeChengStartEffect.SetActive(true);
            }
            else
            {
                m_objHeChengStartEffect.SetActive(true);
            }
            Singleton<AudioManager>.Instance.PlayEvent(_SoundEvent.UI_BTN_EquipUp);
            UI_Utl.SetButtonGrey(m_objHeChengBtn, true, PublicResource.data.CommonGreyMaterial);
            // The request goes out only after this delay, so everything below reads the main slot
            // as it stands at that moment.
            yield return new WaitForSeconds(1.2f);
            IEquipmentSys equipSys = GameKernel.Get(EServiceType.EquipmentSys) as IEquipmentSys;
            bralevan.EquipComposeWithSpar conf = null;
            // The request is sent only while the main box still holds an item and EquipmentSys is
            // available.
            if (m_kMainIconBox != null
                && m_kMainIconBox.Props != null
                && equipSys != null)
            {
                conf = equipSys.
                    GetEquipComposeWithSparConf(m_kMainIconBox.Props as GamePropsEquip,
                    m_eHeChengType,
                    ToggleUpgradeOrangeOn,
                    m_bSelToPurple);

                // The target colour and quality come from the compose config and stay 0 when none
                // is found.
                byte bNewColor = 0;
                byte bNewQuality = 0;
                if (conf != null)
                {
                    bNewColor = conf.TargetEquipColor;
                    bNewQuality = conf.TargetEquipPreName;
                }
                // Both modes use ReqLowCompose; the compose type is WITH_EQUIP for the low mode
                // and WITH_SPAR for the high mode.
                if (bIsLow)
                {
                    equipSys.ReqLowCompose(mainItem, arrItemPos, ullGID,
                        net.EnmEquipComposeType.EQUIP_COMPOSE_WITH_EQUIP, bNewColor, bNewQuality); 
                }
                else
                {
                    equipSys.ReqLowCompose(mainItem, arrItemPos, ullGID,
                        net.EnmEquipComposeType.EQUIP_COMPOSE_WITH_SPAR, bNewColor, bNewQuality);
                }
            }
        }      

        /// <summary>
        /// 合成逻辑
        /// </summary>
        public void OnClickHeCheng()
        {
            // The low mode goes straight to the money check; the high mode checks materials first;
            // the None mode does nothing.
            if (m_eHeChengType == eEquipHeChengShowType.HeCheng_LowEquip)
            {
                CyteTia.Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(m_eMoneyType, m_iMoneyCount,
                    LowHeChengMoneyIsEnough);
            }
            else if (m_eHeChengType == eEquipHeChengShowType.HeCheng_HighEquip)
            {
                if (m_bHasEnoughMaterials[0] && m_bHasEnoughMaterials[1])
                {
                    CyteTia.Framework.Singleton<MoneyManager>.Instance.CheckMoneyIsEnough(m_eMoneyType, m_iMoneyCount,
                        HiHeChengMoneyIsEnough);
                }
                else
                {
                    // Opens the acquisition channel for a missing material: ID 0 when the first is
                    // short, otherwise ID 1; for example flags true and false pick
                    // m_iMaterialIDs[1].
                    int iMaterialID = m_bHasEnoughMaterials[0] ? m_iMaterialIDs[1] : m_iMaterialIDs[0];
                    CyteTia.Framework.Singleton<AchieveChannelSys>.Instance.ShowAchieveChannel(iMaterialID, 0);
                }
            }
        }

        private void HiHeChengBind(object para)
        {
            // The high-mode bind step: an unbound main item combined with any bound material needs
            // a confirmation, since m_bHiHeChengMaterialBind records that a bound material was
            // shown.
            if (m_kMainIconSour != null)
            {
                if (m_kMainIconSour.Props.BindStatus == (int)IconBindStatus.UNBINDED)
                {
                    if (m_bHiHeChengMaterialBind)
                    {
                        CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP, true, HiHeChengMakeSureBind);
                    }
                    else
                    {
                        HiHeChengMakeSureBind(null);
                    }
                }
                else
                {
                    HiHeChengMakeSureBind(null);
                }
            }
            else
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請先放入裝備");
            }
        }

        private void HiHeChengMoneyIsEnough()
        {
            // First step of the high-mode confirmation chain after the money check; it needs a
            // main source.
            if (m_kMainIconSour != null)
            {
                // << 20150701 橙装合成强化星级，要确认
                IEquipmentSys equipSys = GameKernel.Get(EServiceType.EquipmentSys) as IEquipmentSys;
                bralevan.EquipComposeWithSpar conf = null;
                if (m_kMainIconBox != null
                    && m_kMainIconBox.Props != null
                    && equipSys != null)
                {
                    // The config is looked up again here, and a missing config ends the chain
                    // silently.
                    conf = equipSys.GetEquipComposeWithSparConf(m_kMainIconBox.Props as GamePropsEquip,
                        m_eHeChengType,
                        ToggleUpgradeOrangeOn,
                        m_bSelToPurple);

                    byte bColor = m_kMainIconBox.Props.Color;
                    byte bSelectColor = 0;
                    if (conf != null)
                    {
                        bSelectColor = conf.TargetEquipColor;
                    }
                    else
                    {
                        return;
                    }
                    GamePropsEquip equip = m_kMainIconBox.Props as GamePropsEquip;
                    if (equip != null)
                    {
                        // Non-ride purple equipment being composed to orange needs one more
                        // OK/CANCEL confirmation before the bind step.
                        if (!equip.IsRideEquip && bColor == (int)ItemColor.PURPLE && bSelectColor == (int)ItemColor.ORANGE)
                        {
                            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330471, true,
                                HiHeChengBind);
                        }
                        else
                        {
                            HiHeChengBind(null);
                        }
                    }
                }
                // >>
            }
            else
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請先放入裝備");
            }
        }

        private void HiHeChengMakeSureBind(object para)
        {
            // Passes straight on; the bind confirmation has already happened by now.
            HiHeChengMakeSureGiveUpStarPro(null);
        }

        private void HiHeChengMakeSureGiveUpStarPro(object para)
        {
            if (this.m_kMainIconSour != null)
            {
                // The high mode sends only the main item's position, with no spend positions, and
                // the item's PropsID as the GID.
                net.ItemPos fItemPos = new net.ItemPos();
                fItemPos.iBag = (int)m_kMainIconSour.BagType;
                fItemPos.iSlot = m_kMainIconSour.SlotIndex;                
                CyteTia.Framework.GameKernel.StartMonoCoroutine(StartHeCheng(fItemPos, null, false, m_kMainIconSour.Props.PropsID));
            }
            else
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK, "請先放入裝備");
            }
        }

        private void LowHeChengMoneyIsEnough()
        {
            bool bHasEquipSpar = false;
            // Reads every spend source, so it relies on all spend slots being filled, which is
            // when CreatePreviewEquip shows the compose button.
            for (int i = 0; i < m_arrSpendIconSour.Length; i++)
            {
                GamePropsEquip equip = m_arrSpendIconSour[i].Props as GamePropsEquip;
                if (equip != null
                    && equip.m_kCSEquipAddStarAttr != null
                    && equip.m_kCSEquipAddStarAttr.bCurrStar > 0)
                {
                    bHasEquipSpar = true;
                }
            }
            // Spend equipment with a current star above 0 needs a confirmation before it is used
            // up.
            if (bHasEquipSpar)
            {
                CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_330082, true, LowHeChengOKCallBack);
            }
            else
            {
                LowHeChengOKCallBack(null);
            }
        }

        private void LowHeChengOKCallBack(object para)
        {
            // Asks for the bind confirmation only when the main item is unbound and at least one
            // spend item is bound.
            if (m_kMainIconSour.Props.BindStatus == (int)IconBindStatus.UNBINDED)
            {
                bool bCheckBind = false;
                for (int i = 0; i < m_arrSpendIconSour.Length; i++)
                {
                    GamePropsEquip equip = m_arrSpendIconSour[i].Props as GamePropsEquip;
                    if (equip != null
                        && equip.BindStatus != (int)IconBindStatus.UNBINDED)
                    {
                        bCheckBind = true;
                    }
                }
                if (bCheckBind)
                {
                    CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_BIND_TIP, true, LowHeChengMakeSureBind);
                }
                else
                {
                    LowHeChengMakeSureBind(null);
                }
            }
            else
            {
                LowHeChengMakeSureBind(null);
            }
        }

        private void LowHeChengMakeSureBind(object para)
        {
            LowHeChengMakeGiveUpStarPro(null);
        }

        private void LowHeChengMakeGiveUpStarPro(object para)
        {
            // Builds the positions of the main source and of each spend source in slot order, then
            // starts the coroutine in the low mode.
            net.ItemPos mainItem = new net.ItemPos();
            mainItem.iBag = (int)this.m_kMainIconSour.BagType;
            mainItem.iSlot = this.m_kMainIconSour.SlotIndex;
            net.ItemPos[] arrItemPos = new net.ItemPos[m_arrSpendIconSour.Length];
            for (int i = 0; i < arrItemPos.Length; i++)
            {
                arrItemPos[i] = new net.ItemPos();
                arrItemPos[i].iBag = (int)m_arrSpendIconSour[i].BagType;
                arrItemPos[i].iSlot = m_arrSpendIconSour[i].SlotIndex;
            }
            CyteTia.Framework.GameKernel.StartMonoCoroutine(StartHeCheng(mainItem, arrItemPos, true, this.m_kMainIconSour.Props.PropsID));
        }

        // << 20150506 增加合成类型类型，高品合成无冒泡提示
        public void AfterHeCheng(int iResult, sbyte bSuccess, int iBagType, int iSlot)
        {
            // Undoes the greying set in StartHeCheng, whatever the result.
            UI_Utl.SetButtonGrey(m_objHeChengBtn, false, PublicResource.data.CommonGreyMaterial);
            if (iResult == 0) // 合成成功
            {
                // The slots are cleared and the upgrade markers reset before the result item is
                // reselected below.
                ClickIconClose(0);
                Bag bag = m_objBag.GetComponent<Bag>();
                bag.ResetAllIconBoxsEquipUpgrade();

                // The result's bag type decides where its icon is looked up (bag, hero equipment
                // or ride equipment), and ClickEquipIcon puts it back in the main slot so the next
                // compose can follow.
                if (iBagType == (int)namePackage.PK_ROLE_EQUIP)
                {
                    IconBox iconBox = bag.GetIconBoxLogicIndex(iSlot);
                    if (iconBox != null)
                    {
                        ClickEquipIcon(iconBox);
                    }
                }
                else if (iBagType == (int)namePackage.PK_ROLE_EQUIP_ATTR)
                {
                    Transform transHeroEquip = m_objHero.transform.Find("HeroEquip");
                    if (transHeroEquip != null)
                    {
                        HeroEquip heroEquip = transHeroEquip.gameObject.GetComponent<HeroEquip>();
                        // 重置装备升级标识
                        heroEquip.ResetAllEquipIconBoxsEquipUpgrade();

                        IconBox iconBox = heroEquip.GetIconBox(iSlot);
                        if (iconBox != null)
                        {
                            ClickEquipIcon(iconBox);
                        }
                    }
                }
                else if (iBagType == (int)namePackage.PK_ROLE_EQUIP_RIDE)
                {
                    Transform transRideEquip = this.m_objRide.transform.Find("RideEquip");
                    if (transRideEquip != null)
                    {
                        RideEquip script = transRideEquip.gameObject.GetComponent<RideEquip>();
                        // 重置装备升级标识
                        script.ResetAllEquipIconBoxsEquipUpgrade();

                        IconBox iconBox = script.GetIconBox(iSlot);
                        if (iconBox != null)
                        {
                            ClickEquipIcon(iconBox);
                        }
                    }
                }

                // Restarts the success effect, hides a running fail effect and plays the success
                // sound.
                if (bSuccess > 0)  //合成成功
                {
                    if (m_objHeChengSucEffect.activeSelf)
                    {
                        m_objHeChengSucEffect.SetActive(false);
                        m_objHeChengSucEffect.SetActive(true);
                    }
                    else
                    {
                        m_objHeChengSucEffect.SetActive(true);
                    }

                    // << 合成失败effect的显示逻辑墙了
                    if (m_objHeChengFailEffect.activeSelf)
                    {
                        m_objHeChengFailEffect.SetActive(false);
                    }
                    // >>
                    Singleton<AudioManager>.Instance.PlayEvent(_SoundEvent.astrolabe_str_up);

                    // << 20151009 waittask              
                    if (this.m_kMainIconBox != null && this.m_kMainIconBox.Props is GamePropsEquip)
                    {
                        GamePropsEquip equip = m_kMainIconBox.Props as GamePropsEquip;
                        Singleton<ImportantPopSystem>.Instance.OnEquipColorUp(equip.Color, equip.Quality, equip.IsRideEquip);
                    }
                    //>>               
                }
                else
                {
                    // << 合成失败effect的显示逻辑墙了
                    if (m_objHeChengFailEffect.activeSelf)
                    {
                        // Failure mirrors success with the fail effect and sound.
                        m_objHeChengFailEffect.SetActive(false);
                        m_objHeChengFailEffect.SetActive(true);
                    }
                    else
                    {
                        m_objHeChengFailEffect.SetActive(true);
                    }

                    // << 合成失败effect的显示逻辑墙了
                    if (m_objHeChengSucEffect.activeSelf)
                    {
                        m_objHeChengSucEffect.SetActive(false);
                    }
                    // >>
                    Singleton<AudioManager>.Instance.PlayEvent(_SoundEvent.astrolabe_str_lose);
                }
            }
            else
            {
                // A nonzero iResult is shown directly as a game text ID.
                GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(CyteTia.ENMMessageBoxType.OK, (ENMGameTextID)iResult);
            }
        }
        // >>

        public void OnToggleToOrangeValueChange(bool isOn)
        {
            // isOn is not used because ToggleUpgradeOrangeOn reads the toggle itself; the view is
            // rebuilt with the current mode.
            _RefreshComposeStatus(m_eHeChengType);
        }

        public void ReInitToogleToOrange()
        {
            //<< 隐藏切换会判定不过
            if (this.m_togUpToOrange != null)
            {
                // Turning isOn off before hiding means the toggle shows up off the next time it
                // becomes visible.
                m_togUpToOrange.isOn = false;
                this.m_togUpToOrange.gameObject.SetActive(false);
            }
            //>>
        }

        public void OnClickHelpBtn()
        {
            if (m_kHelpSys != null)
            {
                // Nothing happens when the help system was not found in Start.
                m_kHelpSys.ActiveHelpPage(m_hechengHelpId);
            }
        }

        public void OnClickSelectBtn()
        {
            // Each click flips select-to-purple and rebuilds the compose view.
            m_bSelToPurple = !m_bSelToPurple;
            UpdateToPurpleState();
        }

        private void UpdateToPurpleState()
        {
            m_objSelectImg.SetActive(m_bSelToPurple);
            // The spend slots are cleared silently first, so materials picked for one mode do not
            // carry over to the other.
            for (int i = 0; i < m_arrSpendIconBox.Length; i++)
            {
                SetEquipIconProp(m_arrSpendIconBox[i], null, false);
            }
            if (this.m_bSelToPurple)
            {
                ChangeHeChengType(eEquipHeChengShowType.HeCheng_HighEquip);
            }
            else
            {
                ChangeHeChengType(eEquipHeChengShowType.HeCheng_LowEquip);
                // Called again after the mode change, because the preview run by the slot clears
                // above still saw the old mode.
                CreatePreviewEquip();
            }
        }

        /// <summary>
        /// 标签页变化
        /// </summary>
        public void OnHeChengTabValueChange(bool isOn)
        {
            // Every tab value handler sends {tab, isOn} through eventOnTabStatusChange.
            eventOnTabStatusChange.Invoke(new object[] { eEquipLianDingTab.eHeCheng, isOn });
            if (!isOn)
            {
                // Leaving the HeCheng tab turns the orange toggle off and hides it.
                ReInitToogleToOrange();
            }
        }

        public void OnDazhaoTabValueChange(bool isOn)
        {
            eventOnTabStatusChange.Invoke(new object[] { eEquipLianDingTab.eDazhao, isOn });
        }

        public void OnStarTabValueChange(bool isOn)
        {
            eventOnTabStatusChange.Invoke(new object[] { eEquipLianDingTab.eStar, isOn });
        }

        public void OnMingJiangTabValueChange(bool isOn)
        {
            eventOnTabStatusChange.Invoke(new object[] { eEquipLianDingTab.eMingJiang, isOn });
        }

        public void OnDismantleTabValueChange(bool isOn)
        {
            eventOnTabStatusChange.Invoke(new object[] { eEquipLianDingTab.eDismantle, isOn });
        }

        public void OnRefineTabValueChange(bool isOn)
        {
            eventOnTabStatusChange.Invoke(new object[] { eEquipLianDingTab.eRefine, isOn });
        }

        public void OnInlaidTabValueChange(bool isOn)
        {
            eventOnTabStatusChange.Invoke(new object[] { eEquipLianDingTab.eInlaid, isOn });
        }

        public void OnTransferTabValueChange(bool isOn)
        {
            eventOnTabStatusChange.Invoke(new object[] { eEquipLianDingTab.eTansfer, isOn });
        }

        public void OnItemHCTabValueChange(bool isOn)
        {
            // Reports under eHeCheng, the same tab value the HeCheng toggle sends.
            eventOnTabStatusChange.Invoke(new object[] { eEquipLianDingTab.eHeCheng, isOn });
        }

        public void OnEquipUpgradeTabValueChange(bool isOn)
        {
            
            eventOnTabStatusChange.Invoke(new object[] { eEquipLianDingTab.eEquipUprade, isOn });
            // Marks hero and ride equipment of purple or better whose use level plus 10 is at or
            // below the hero level; for hero level 60, use level 50 is marked (60 ≤ 60) and use
            // level 51 is not (61 > 60).
            if (this.m_objHero != null && this.m_objRide != null)
            {
                int iHeroLevel = ActorUtility.GetHeroLevel();

                Transform heroEquipTrans = m_objHero.transform.FindChild("HeroEquip");
                // A missing HeroEquip child logs an error and returns before the ride equipment is
                // processed.
                if (heroEquipTrans == null)
                {
                    Debug.Error("找不到HeroEquip");
                    return;
                }
                HeroEquip heroEquip = heroEquipTrans.GetComponent<HeroEquip>();
                if (heroEquip != null)
                {
                    // Hero slots run from 0 through AttMax inclusive.
                    for (int i = 0; i <= (int)HandType.AttMax; i++)
                    {
                        IconBox ib = heroEquip.GetIconBox(i);
                        if (ib != null && ib.Props != null &&
                            ib.Props.PropsType == EnmItemType.ITEM_TYPE_EQUIP &&
                            ib.Props.Color >= (int)ItemColor.PURPLE 
                            && ((ib.Props.PropsUseLevel + 10) <= iHeroLevel)
                            )
                        {
                            // Turning the tab on sets the arrow layer and turning it off clears
                            // it, so the same test must hold in both calls for the arrow to be
                            // removed.
                            if (isOn)
                            {
                                ib.SetIconImage(EnumIconBoxLayer.EquipLevelUp_Layer,"EquipLevelUpArrow_RGB");
                            }
                            else
                            {
                                ib.ClearLayer(EnumIconBoxLayer.EquipLevelUp_Layer);
                            }
                        }
                    }
                }


                Transform rideEquipTrans = m_objRide.transform.FindChild("RideEquip");
                if (rideEquipTrans == null)
                {
                    Debug.Error("找不到RideEquip");
                    return;
                }
                RideEquip rideEquip = rideEquipTrans.GetComponent<RideEquip>();
                if (rideEquip != null)
                {
                    // Ride slots run from 0 up to, but not including, CONST_HOLE_1.
                    for (int i = 0; i < (int)EquipRidePos.CONST_HOLE_1; i++)
                    {
                        IconBox ib = rideEquip.GetIconBox(i);
                        if (ib != null
                            && ib.Props != null
                            && ib.Props.PropsType == EnmItemType.ITEM_TYPE_EQUIP
                            && ib.Props.Color >= (int)ItemColor.PURPLE
                            && ((ib.Props.PropsUseLevel + 10) <= iHeroLevel)
                            )
                        {
                            if (isOn)
                            {
                                ib.SetIconImage(EnumIconBoxLayer.EquipLevelUp_Layer,"EquipLevelUpArrow_RGB");
                            }
                            else
                            {
                                ib.ClearLayer(EnumIconBoxLayer.EquipLevelUp_Layer);
                            }
                        }
                    }
                }
            }
        }


        /// <summary>
        /// Called after the bag rebuilds its icon boxes; the active panel re-points its references
        /// and then the red points are rechecked.
        /// </summary>
        public void OnBagRefresh()
        {
            Bag bag = m_objBag.GetComponent<Bag>();
            if (m_objHeCheng.activeInHierarchy)
            {
                // Only sources from the prop bag are fetched again by their saved slot index;
                // sources from the equipment and ride areas are kept.
                if (m_kMainIconSour != null && m_kMainIconSour.BagType == EnmBagType.BAG_TYPE_PROP)
                {
                    m_kMainIconSour = bag.GetIconBoxLogicIndex(m_iMainIconSour_SlotIndex);
                }
                if (m_arrSpendIconSour != null)
                {
                    for (int i = 0; i < m_arrSpendIconSour.Length; i++)
                    {
                        IconBox iconBox = m_arrSpendIconSour[i];
                        if (iconBox != null && iconBox.BagType == EnmBagType.BAG_TYPE_PROP)
                        {
                            m_arrSpendIconSour[i] = bag.GetIconBoxLogicIndex(m_iSpendIconSour_SlotIndex[i]);
                        }
                    }
                }
                // With a main item present, the mode and the preview are rebuilt from the
                // refreshed sources.
                if (m_kMainIconSour != null)
                {
                    ChangeHeChengType(m_eHeChengType);
                    CreatePreviewEquip();
                }
            }
            else if (m_objStar.activeInHierarchy)
            {
                if (m_kEquipStarUI != null)
                {
                    m_kEquipStarUI.RefreshIconBoxOnBagRefresh();
                }
            }
            else if (m_objMingJiang.activeInHierarchy)
            {
                if (m_kEquipMingJiangUI != null)
                {
                    m_kEquipMingJiangUI.RefreshIconBoxOnBagRefresh();
                }
            }
            else if (m_objTransfer.activeInHierarchy)
            {
                if (m_kTransferUI != null)
                {
                    m_kTransferUI.RefreshIconBoxOnBagRefresh();
                }
            }
            else if (m_objPropRefine.activeInHierarchy)
            {
                if (m_propRefineUI != null)
                {
                    m_propRefineUI.RefreshIconBoxOnBagRefresh();
                }
            }
            else if (m_objEquipInlaid.activeInHierarchy)
            {
                if (m_InlaidScript != null)
                {
                    m_InlaidScript.RefreshIconBoxOnBagRefresh();
                }
            }
            else if (m_objEquipUpgrade.activeInHierarchy)
            {
                if(m_kEquipUpgradeUI != null)
                {
                    m_kEquipUpgradeUI.RefreshIconBoxOnBagRefresh();
                }
            }
            CheckEquipUpgradeRedPointState();
        }

        public IconBox GetIconBoxInBag(int islot)
        {
            Bag bag = m_objBag.GetComponent<Bag>();
            // Returns null when the bag object has no Bag component.
            if (bag != null)
            {
                return bag.GetIconBoxLogicIndex(islot);
            }
            return null;
        }

        public void CheckEquipUpgradeRedPointState()
        {
            // Once the flag is set (OnDestroy sets it), all three red points are only hidden.
            if (CyteTia.Framework.Singleton<EquipmentSys>.Instance.bCurLevHaveShowEquipUpRedPoint)
            {
                UI_Utl.ShowRedPoint(m_toggleEquipUpgrade.gameObject, false, 10, 13);
                UI_Utl.ShowRedPoint(m_toggleRide.gameObject, false, 10, 13);
                UI_Utl.ShowRedPoint(m_toggleHero.gameObject, false, 10, 13);
            }
            else
            {
                bool bNeedShow = false;
                bool bNeedRideShow = false;

                IGamePropsSys gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
                if (gamePropsSys != null)
                {

                    // The flags come from the body and ride packs' own upgrade checks; a missing
                    // pack leaves its flag false.
                    PackBody bodyPack = gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_EQUIP) as PackBody;
                    if (bodyPack != null) //设备位检查是否可升级
                    {
                        bNeedShow = bodyPack.CheckEquipCanUpgrade();
                    }

                    PackRide ridePack = gamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_RIDE) as PackRide;
                    if (ridePack != null) //坐骑装备位检查是否可升级
                    {
                        bNeedRideShow = ridePack.CheckEquipCanUpgrade();
                    }

                }
                // The upgrade tab shows a red point when either pack has an upgradable item.
                if (bNeedShow || bNeedRideShow)
                {
                    UI_Utl.ShowRedPoint(m_toggleEquipUpgrade.gameObject, true, 10, 13);
                }
                else
                {
                    UI_Utl.ShowRedPoint(m_toggleEquipUpgrade.gameObject, false, 10, 13);
                }

                // The ride and hero toggles show their red point only while the equipment upgrade
                // panel is visible and their own pack qualifies.
                if (bNeedRideShow && m_objEquipUpgrade.activeInHierarchy)
                {
                    UI_Utl.ShowRedPoint(m_toggleRide.gameObject, true, 10, 13);
                }
                else
                {
                    UI_Utl.ShowRedPoint(m_toggleRide.gameObject, false, 10, 13);
                }

                if (bNeedShow && m_objEquipUpgrade.activeInHierarchy)
                {
                    UI_Utl.ShowRedPoint(m_toggleHero.gameObject, true, 10, 13);
                }
                else
                {
                    UI_Utl.ShowRedPoint(m_toggleHero.gameObject, false, 10, 13);
                }
            }
        }

        /// <summary>
        /// 更新剩余左侧剩余次数显示
        /// </summary>
        private void UpdateLeftTime()
        {
            int iHeChengTime = 0;
            // The maximum comes from GamePropsSys and the used count from the main equipment; with
            // no main equipment the used count stays 0.
            int iHeChengMaxTime = Singleton<GamePropsSys>.Instance.m_EquipMaxOpTimes.iMaxComposeTimes;
            if (m_kMainIconSour != null && m_kMainIconSour.Props != null)
            {
                GamePropsEquip equip = m_kMainIconSour.Props as GamePropsEquip;
                if (equip != null)
                {
                    iHeChengTime = equip.HeChengUseTime;
                }
                // Hidden for a purple ITEM_PREFIX_5 main item unless the orange toggle is on, and
                // hidden with no main item.
                if (m_kMainIconSour.Props.Color == (int)ItemColor.PURPLE
                    && m_kMainIconSour.Props.Quality == (int)net.EnmItemPrefix.ITEM_PREFIX_5
                    && !ToggleUpgradeOrangeOn)
                {
                    LeftTimeText.gameObject.SetActive(false);
                }
                else
                {
                    LeftTimeText.gameObject.SetActive(true);
                }
            }
            else
            {
                LeftTimeText.gameObject.SetActive(false);
            }

            // The text is rebuilt even while hidden; for example 2 used of 5 passes "2" and "5" to
            // text 330439.
            LeftTimeText.text = Singleton<GameTextManager>.Instance.GetGameText(ENMGameTextID.TEXTID_330439, new string[] { iHeChengTime.ToString(), iHeChengMaxTime.ToString() });

        }
        // >>
    }
}
