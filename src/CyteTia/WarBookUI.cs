/*
 * Drives the war book screen: five selectable book entries built from one template, plus a detail
 * panel for the selected book showing its attributes, requirements and an upgrade button. Each
 * WarBookItemUI reports a selection through OnBookSelectedAction. WarBookUI maps that selection to
 * an index, stores it in currentSelectBook, and redraws the entry through UpdateBookItemUI, which
 * also fills the detail panel when the index is the selected one. Clicking OK checks bind silver
 * and asks IWarBookSys to learn the next step. The system's WarbookLearning and WarbookUpdates
 * events then redraw every entry, and subscriptions follow OnEnable and OnDisable.
 */
using System;
using pelnelix;
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// One book entry in the list; its id starts at the inspector or field value and is overwritten
    /// by WarBookUI.Awake with the entry's position plus one.
    /// </summary>
    public class WarBookItemUI : MonoBehaviour
    {
        public Text lableName;
        public Text desc;
        public Text chapter;
        public Text step;
        public Image maxImage;
        public Image lockImage;
        public EnmBingShuNo id = EnmBingShuNo.ENM_BING_SHU_SUN_ZI_BING_FA;
        public IconBox iconBoxBook;

        public event Action<int> OnBookSelectedAction;

        /// <summary>
        /// Only a true argument raises OnBookSelectedAction, passing id as an int, so a call
        /// reporting deselection does nothing.
        /// </summary>
        public void OnBookSelected(bool selected)
        {
            if (selected && OnBookSelectedAction != null)
                OnBookSelectedAction((int) id);
        }
    }

    /// <summary>
    /// warBookItemsUI[i] is drawn from warBookItems[i] of IWarBookSys, so both arrays are read with
    /// the same index.
    /// </summary>
    public class WarBookUI : MonoBehaviour
    {
        /// <summary>
        /// Number of entries built in Awake; entry ids run from 1 up to this value.
        /// </summary>
        private const int maxWarBookCount = 5;
        private WarBookItemUI[] warBookItemsUI;
        public Text currentAttrText;
        public Text nextAttrText;
        public Text nextConstAttr;
        public Text needLevelText;
        public Text costSilverText;
        public Text costItemNum;
        /// <summary>
        /// Index of the entry mirrored in the detail panel; it starts at 0, matching the first
        /// toggle that Awake turns on.
        /// </summary>
        private int currentSelectBook;
        public Text lableName;
        public Text chapterText;
        public Text stepText;
        public Image maxImage;
        public GameObject costActive;
        public GameObject costDeactive;
        public Text buttonText;
        public Button okButton;
        public Material disableButtonMaterial;
        public IconBox iconBoxBook;
        public IconBox iconBoxItem;
        public Slider progress;
        public GameObject templateObject;
        public GameObject m_ScrollRoot;
        public Image lockImage;
        public Text levelText;
        public Text expText;
        public Text expDesc;
        void Awake()
        {
            // The entries are built here so the array is filled before OnEnable subscribes to
            // them.
            warBookItemsUI = new WarBookItemUI[maxWarBookCount];
            for (int i = 0; i < maxWarBookCount; i++)
            {
                var obj = Instantiate(templateObject) as GameObject;
                obj.SetActive(true);
                // A fresh instance has no parent, so its root is itself; it is placed under
                // m_ScrollRoot with its local layout kept.
                obj.transform.root.SetParent(m_ScrollRoot.transform, false);
                warBookItemsUI[i] = obj.GetComponent<WarBookItemUI>();
                // Entry i gets id i + 1; e.g. index 0 becomes value 1 of EnmBingShuNo, which
                // OnBookSelected later maps back to index 0.
                warBookItemsUI[i].id = (EnmBingShuNo) (i + 1);
                obj.GetComponent<Toggle>().isOn = i == 0;
            }
        }

        private void Start()
        {
            var warBookSys = (IWarBookSys)GameKernel.Get(EServiceType.WarBookSys);
            // UpdateServerDay is called only when the system reports that a red point should be
            // shown.
            if (warBookSys.ShowRedPoint())
            {
                warBookSys.UpdateServerDay();
            }
        }

        void OnEnable()
        {
            for (int i = 0; i < warBookItemsUI.Length; i++)
            {
                // Handlers are added here and removed in OnDisable, so a disabled screen ignores
                // selection and system events.
                warBookItemsUI[i].OnBookSelectedAction += OnBookSelected;
            }

            var warbooksys = (IWarBookSys)GameKernel.Get(EServiceType.WarBookSys);
            if (warbooksys != null)
            {
                warbooksys.WarbookUpdates += OnWarBookUpdate;
                warbooksys.WarbookLearning += OnLearningWarBook;
            }
        }

        void OnDisable()
        {
            for (int i = 0; i < warBookItemsUI.Length; i++)
            {
                warBookItemsUI[i].OnBookSelectedAction -= OnBookSelected;
            }

            var warbooksys = (IWarBookSys)GameKernel.Get(EServiceType.WarBookSys);
            if (warbooksys != null)
            {
                warbooksys.WarbookUpdates -= OnWarBookUpdate;
                warbooksys.WarbookLearning -= OnLearningWarBook;
            }
            // Hides the learning effect so it is not left showing when the screen is enabled
            // again.
            if(m_skillupeffectObj != null)
               m_skillupeffectObj.SetActive(false);
        }



        void OnDestroy()
        {
            var warbooksys = (IWarBookSys)GameKernel.Get(EServiceType.WarBookSys);
            if (warbooksys != null)
            {
                warbooksys.WarbookUpdates -= OnWarBookUpdate;
                warbooksys.WarbookLearning -= OnLearningWarBook;
            }
        }

        /// <summary>
        /// Builds one line per attribute: the property name from TitleManager, a plus sign, the
        /// value and a newline. For example, AttrID 5 with AttrValue 30 gives the name for
        /// attribute 5 followed by +30. Entries with an ID or value of zero or less are skipped, so
        /// a conf with nothing left returns an empty string. A null conf returns a fixed
        /// placeholder instead.
        /// </summary>
        private string  GetBingShuEffectConfString(BingShuEffectConf attr)
        {
            if (attr == null)
                return "無";
            var titleManager = (ITitleManager) GameKernel.Get(EServiceType.TitleManager);
            string val = string.Empty;
            for (int i = 0; i < attr.AttrInfo.Length; i++)
            {
                if (attr.AttrInfo[i].AttrID <= 0 || attr.AttrInfo[i].AttrValue <= 0)
                    continue;
                val += titleManager.GetPropertyName((EnmResActorAttrType)attr.AttrInfo[i].AttrID);
                val += "+";
                val += attr.AttrInfo[i].AttrValue;
                val += "\n";
            }
            return val;
        }

        /// <summary>
        /// The cost conf and the next effect describe the step after the current one. A missing
        /// cost conf counts as no level requirement, and a missing next effect marks the book as
        /// being at its top step.
        /// </summary>
        private void UpdateBookItemUI(int index)
        {
            var warbooksys = (IWarBookSys) GameKernel.Get(EServiceType.WarBookSys);
            var heroManager = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
            var gamePropsSys = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            var hero = heroManager.GetHero();
            long silver = hero.Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_BIND_SILVER); // 铜钱
            int level = hero.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_LEVEL); // 等级
            // exp is compared with the next step's CostExp below to colour the experience label.
            long exp = hero.Attribute.GetLongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_LL_EXP); // 经验值
            var warBookItem = warbooksys.warBookItems[index];
            int maxStep = warbooksys.GetWarBookMaxStep(warBookItem.iBingshuNo, warBookItem.iBingshuChapterNo);
            var bingshucostConf = warbooksys.FindNextBingShuCostConf(warBookItem.iBingshuNo, warBookItem.iBingshuChapterNo,
                warBookItem.iBingshuStepNo);
            var bingshuEffct = warbooksys.FindBingShuEffectConf(warBookItem.iBingshuNo, warBookItem.iBingshuChapterNo,
                warBookItem.iBingshuStepNo);
            var nextBingshuEffect = warbooksys.FindNextBingShuEffectConf(warBookItem.iBingshuNo, warBookItem.iBingshuChapterNo,
                warBookItem.iBingshuStepNo);
            ClientBingShuDesc bingShuDesc;
            // Chapter 1 step 0 is treated as not yet started. The description is looked up by the
            // entry's own id rather than warBookItem.iBingshuNo, the step shows 0 of maxStep, the
            // chapter label is fixed to chapter 1 and the top-step mark stays hidden.
            if (warBookItem.iBingshuChapterNo == 1 && warBookItem.iBingshuStepNo == 0)
            {
                bingShuDesc = warbooksys.FindBingShuDescConf((int) warBookItemsUI[index].id);
                warBookItemsUI[index].lableName.text = warbooksys.bingShuDescStringTable.GetStringByID(bingShuDesc.Name);
                warBookItemsUI[index].desc.text = warbooksys.bingShuDescStringTable.GetStringByID(bingShuDesc.Desc);
                warBookItemsUI[index].step.text = string.Format("0/{0}", maxStep);
                warBookItemsUI[index].chapter.text = "第1章";
                warBookItemsUI[index].maxImage.gameObject.SetActive(false);
            }
            else
            {
                bingShuDesc = warbooksys.FindBingShuDescConf(warBookItem.iBingshuNo);
                warBookItemsUI[index].lableName.text = warbooksys.bingShuDescStringTable.GetStringByID(bingShuDesc.Name);
                warBookItemsUI[index].desc.text = warbooksys.bingShuDescStringTable.GetStringByID(bingShuDesc.Desc);
                warBookItemsUI[index].step.text = string.Format("{0}/{1}",warBookItem.iBingshuStepNo ,maxStep) ;
                warBookItemsUI[index].chapter.text = string.Format("第{0}章", warBookItem.iBingshuChapterNo);
                // The top-step mark appears exactly when there is no next effect.
                warBookItemsUI[index].maxImage.gameObject.SetActive(nextBingshuEffect == null);
            }
            // The description's ItemID selects the item whose icon stands for this book, shown in
            // the entry and, if selected, in the detail panel.
            var propBookList = gamePropsSys.BuildGameProps((uint)bingShuDesc.ItemID);
            if (propBookList != null)
            {
                warBookItemsUI[index].iconBoxBook.SetProps(propBookList, 67);
            }
            // Unlocked when there is no next cost conf or the hero's level reaches LimitLevel.
            // E.g. LimitLevel 40 with level 35 keeps the lock shown and the icon box disabled;
            // level 40 unlocks it.
            bool lockState = true;
            if (bingshucostConf == null || level >= bingshucostConf.LimitLevel)
            {
                lockState = false;
                warBookItemsUI[index].iconBoxBook.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
            }
            else
            {
                warBookItemsUI[index].iconBoxBook.DisableIconBox();
            }
            warBookItemsUI[index].lockImage.gameObject.SetActive(lockState);
            if (index == currentSelectBook)
            {
                // The detail panel copies the entry widgets set just above, so the entry must be
                // drawn first; activeInHierarchy also depends on the entry itself being active.
                maxImage.gameObject.SetActive(warBookItemsUI[index].maxImage.gameObject.activeInHierarchy);
                buttonText.text = "升 級";
                // Step fraction as a float; e.g. step 3 of maxStep 10 gives 0.3.
                progress.value = (float)warBookItem.iBingshuStepNo / maxStep;
                stepText.text = warBookItemsUI[index].step.text;
                lableName.text = warBookItemsUI[index].lableName.text;
                chapterText.text = warBookItemsUI[index].chapter.text;
                lockImage.gameObject.SetActive(warBookItemsUI[index].lockImage.gameObject.activeInHierarchy);
                if (propBookList != null)
                {
                    iconBoxBook.SetProps(propBookList, 67);
                }
                if (lockState)
                {
                    iconBoxBook.DisableIconBox();
                }
                else
                {
                    iconBoxBook.EnableIconBox(EnmuIconClickEventType.IconClick_EquipUpgrade);
                }
                currentAttrText.text = GetBingShuEffectConfString(bingshuEffct);
                nextAttrText.text = GetBingShuEffectConfString(nextBingshuEffect);
                // Cost texts are filled only when a next step exists. Otherwise the button reads
                // Max and the cost texts keep whatever they showed before.
                if (bingshucostConf != null)
                {
                    levelText.text = bingshucostConf.LimitLevel.ToString() +" 級";
                    levelText.color = Color.white;
                    expText.text = bingshucostConf.CostExp.ToString();
                    expDesc.color = Color.white;
                    costSilverText.color = Color.white;
                    costSilverText.text = TextUtility.GetSilverStr(bingshucostConf.CostBindSilver);
                    // Experience below CostExp turns the label red; it is reset to white above on
                    // every redraw, so the colour follows the current amount.
                    if (exp < bingshucostConf.CostExp)
                    {
                        expDesc.color = Color.red;
                    }
                }
                else
                {
                    buttonText.text = "Max";
                }
            }
        }
        /// <summary>
        /// Effect object restarted on each learned book and hidden in OnDisable.
        /// </summary>
        public GameObject m_skillupeffectObj;

        public void OnLearningWarBook(int bingshuNO)
        {
            // Turning it off and then on restarts it even while it is still active from an earlier
            // learn.
            if(m_skillupeffectObj != null)
            {
                m_skillupeffectObj.SetActive(false);
                m_skillupeffectObj.SetActive(true);
            }
            
            // Redraws every entry with the new state, then re-enables the upgrade button that
            // OnClickOK disabled.
            OnWarBookUpdate();
            okButton.interactable = true;
        }

        /// <summary>
        /// Unscaled seconds since the last OK click that had a next step; reset in OnClickOK.
        /// </summary>
        float totalDeltaTime;

        void Update()
        {
            // Unscaled time keeps counting regardless of Time.timeScale. After more than one
            // second the button is enabled again, even if no learning event has arrived.
            totalDeltaTime += Time.unscaledDeltaTime;
            if (totalDeltaTime > 1.0f)
            {
                okButton.interactable = true;
            }
        }

        public void OnClickOK()
        {
            var warbooksys = (IWarBookSys) GameKernel.Get(EServiceType.WarBookSys);
            if (warbooksys != null)
            {
                // Works on the selected entry; nothing happens when that book has no next effect.
                var warBookItem = warbooksys.warBookItems[currentSelectBook];
                var nextBingShu = warbooksys.FindNextBingShuEffectConf(warBookItem.iBingshuNo, warBookItem.iBingshuChapterNo, warBookItem.iBingshuStepNo);
                var bingshucostConf = warbooksys.FindNextBingShuCostConf(warBookItem.iBingshuNo, warBookItem.iBingshuChapterNo,
                warBookItem.iBingshuStepNo);
                if (nextBingShu != null)
                {
                    if (bingshucostConf != null)
                    {
                        // The learn request is sent from the MoneyManager callback, using the book
                        // number, chapter and step of the next effect, with chapter and step cast
                        // to short.
                        Singleton<MoneyManager>.Instance.CheckMoneyIsEnough( EnmMoneyType.ENM_MONEY_TYPE_BIND_SILVER,
                                                                   bingshucostConf.CostBindSilver, () =>
                                                                   {
                                                                       warbooksys.ReqLearnWarBook(nextBingShu.BingShuNo, (short)nextBingShu.ChapterNo, (short)nextBingShu.StepNo);
                                                                   });
                    }
                    // The button is disabled on every click that has a next step, whether or not a
                    // cost conf was found; Update or OnLearningWarBook turns it back on.
                    okButton.interactable = false;
                    totalDeltaTime = 0;
                }
            }
        }

        /// <summary>
        /// Maps an entry id back to its index, makes that entry the selected one and redraws only
        /// it together with the detail panel; an id matching no entry changes nothing.
        /// </summary>
        private void OnBookSelected(int id)
        {
            for (int i = 0; i < warBookItemsUI.Length; i++)
            {
                if (warBookItemsUI[i].id == (EnmBingShuNo) id)
                {
                    currentSelectBook = i;
                    UpdateBookItemUI(i);
                    break;
                }
            }
        }

        /// <summary>
        /// Redraws all entries; the detail panel is refreshed when the loop reaches
        /// currentSelectBook.
        /// </summary>
        public void OnWarBookUpdate()
        {
            for (int i = 0; i < warBookItemsUI.Length; i++)
            {
                UpdateBookItemUI(i);
            }
        }
    }
}
