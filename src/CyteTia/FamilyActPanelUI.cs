/*
 * Builds the family activity list from a template item. Awake clones OrigActItem once per activity
 * config from the family system. Start hides the template, requests activity info, and subscribes
 * to the activity manager, family-data and task-accept events. A full info response redraws every
 * item, while the other events redraw only the item whose familyActType matches the given ID. The
 * manager button is shown only with the OPEN_TAONI right and carries a red point. OnDestroy
 * removes every subscription made in Start.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using CyteTia;
using net;
using CyteTia.Framework;
using bralevan;

namespace CyteTia
{
    public class FamilyActPanelUI : MonoBehaviour
    {
        public static FamilyActPanelUI GetFamilyActPanelUI()
        {
            // The panel is reached through FamilyMainUI.ActGO. The method returns null if the main
            // UI, its ActGO or this component is absent.
            FamilyMainUI mainUI = FamilyMainUI.GetFamilyMainUI();
            if (mainUI != null && mainUI.ActGO != null)
            {
                return mainUI.ActGO.GetComponent<FamilyActPanelUI>();
            }
            return null;
        }

        [SerializeField]
        private GameObject OrigActItem = null;

        [SerializeField]
        private Button ActMgrButton = null;

        /// <summary>
        /// This is the cached family system. It is set by InitUI during Awake or by Start, and
        /// fetched again in OnDestroy if it is still null.
        /// </summary>
        IFamilySys m_kFamilySys = null;

        void Awake()
        {
            // Building the items in Awake means the clones exist before Start hides the template
            // and before any event handler looks them up.
            InitUI();
        }

        // Use this for initialization
        void Start()
        {
            if (OrigActItem != null)
            {
                // The template stays in the hierarchy as a sibling of its clones but is hidden, so
                // only the clones are displayed.
                OrigActItem.SetActive(false);
            }

            FamilyActMsgSender.RequestFamilyActInfo();

            m_kFamilySys = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (m_kFamilySys != null)
            {
                FamilyActManager actMgr = m_kFamilySys.familyActMgr;
                if (actMgr != null)
                {
                    // UpdateUI follows the full info response, while each per-activity event below
                    // redraws a single item by its ID.
                    actMgr.onResFamilyActInfo += UpdateUI;
                    actMgr.eventOnFamilyActStatChange += _OnFamilyActStatChange;
                    actMgr.eventOnFamilyActQualityChange += _OnFamilyActQualityChange;
                    actMgr.eventOnFamilyActTimeChange += _OnFamilyActTimeChange;
                    actMgr.eventOnFamilyActAwardChange += _OnFamilyActAwardChange;
                    actMgr.eventOnFamilyActSelfFinishStatChange += _OnFamilyActSelfFinishStatChange;
                }

                m_kFamilySys.onFamilyDataChanged += _OnFamilyDataChanged;
            }

            ITaskSystem taskSys = CyteTia.Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSys != null)
            {
                taskSys.eventOnTaskAccept.RegisterHandler(_OnTaskAccept);
            }
        }

        void OnDestroy()
        {
            if (m_kFamilySys == null)
            {
                // InitUI returns before caching the system when OrigActItem is null, so the cache
                // may still be empty here. Fetching it again lets the handlers be removed anyway.
                m_kFamilySys = CyteTia.Framework.GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            }
            if (m_kFamilySys != null)
            {
                FamilyActManager actMgr = m_kFamilySys.familyActMgr;
                if (actMgr != null)
                {
                    actMgr.onResFamilyActInfo -= UpdateUI;
                    actMgr.eventOnFamilyActStatChange -= _OnFamilyActStatChange;
                    actMgr.eventOnFamilyActQualityChange -= _OnFamilyActQualityChange;
                    actMgr.eventOnFamilyActTimeChange -= _OnFamilyActTimeChange;
                    actMgr.eventOnFamilyActAwardChange -= _OnFamilyActAwardChange;
                    actMgr.eventOnFamilyActSelfFinishStatChange -= _OnFamilyActSelfFinishStatChange;
                }

                m_kFamilySys.onFamilyDataChanged -= _OnFamilyDataChanged;
            }

            ITaskSystem taskSys = CyteTia.Framework.GameKernel.Get(EServiceType.TaskSystem) as ITaskSystem;
            if (taskSys != null)
            {
                taskSys.eventOnTaskAccept.UnregisterHandler(_OnTaskAccept);
            }
            
            OrigActItem = null;
            ActMgrButton = null;
        }

        void _OnTaskAccept(TaskData data)
        {
            // Only accepted tasks with function ID 3012 affect the TaoNi item; any other task is
            // ignored.
            if (data.TaskBase.iTaskFuncID == 3012)
            {
                IFamilySys sys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
                if (sys != null)
                {
                    // The flag is cleared on the client before the TaoNi item is redrawn below, so
                    // the redraw reads the new value.
                    FamilyTaoNiAct  taoNiAct = sys.GetFamilyActByID(enmFamilyActID.TaoNi) as FamilyTaoNiAct;
                    if (taoNiAct != null)
                    {
                        taoNiAct.ifCanAcceptTask = false;   //防止连续接受后台不刷新
                    }
                }

                UpdateItemUI( enmFamilyActID.TaoNi );
            }            
        }

        void _OnFamilyDataChanged(int iType, FamilyBaseAttrValue stValue)
        {
            switch (iType)
            {
                // Only change type 46 causes a redraw, and only of the TaoNi item. The attribute
                // value passed in is not read.
                case 46:
                    {
                        UpdateItemUI( enmFamilyActID.TaoNi );
                    }
                    break;
                default:
                    break;
            }
        }

        void _OnFamilyActStatChange(enmFamilyActID id, ENMFamilyActState stat)
        {
            UpdateItemUI(id);
            // State and time changes also recompute the manager button's red point. Quality, award
            // and self-finish changes only redraw their item.
            ShowFamilyActRedPoint();
        }

        void _OnFamilyActQualityChange(enmFamilyActID id, ENMOpFamilyActResult result, EnmColorQuality color)
        {
            UpdateItemUI(id);
        }

        void _OnFamilyActTimeChange(enmFamilyActID id, ENMOpFamilyActResult result, EnmFamilyActOpenStat openStat, byte hour, byte min)
        {
            UpdateItemUI(id);
            ShowFamilyActRedPoint();
        }

        void _OnFamilyActAwardChange(enmFamilyActID id, EnmFamilyActAwardStat awardStat)
        {
            UpdateItemUI(id);
        }

        void _OnFamilyActSelfFinishStatChange(enmFamilyActID id, bool newStat)
        {
            UpdateItemUI(id);
        }

        public void InitUI()
        {
            if (OrigActItem == null)
            {
                return;
            }

            if (m_kFamilySys == null)
            {
                m_kFamilySys = CyteTia.Framework.GameKernel.Get(EServiceType.FamilySys) as IFamilySys;
            }

            if (m_kFamilySys != null)
            {
                List<FamilyActUIConf> lstActConf = m_kFamilySys.lstFamilyActConfList;
                BinStringTable stringTable = m_kFamilySys.familyActBinStringTable;
                if (stringTable == null)
                {
                    return;
                }

                Transform parentTrans = OrigActItem.transform.parent;
                int actCount = lstActConf.Count;

                #region Delete
                // The template counts as one of parentTrans's children, so subtracting one leaves
                // the number of earlier clones, which are found by the names set below. For
                // example, with the template plus Item0 to Item2, childCount is 4 and i runs from
                // 0 to 2. DestroyImmediate removes each clone at once, before new clones with the
                // same names are added.
                int itemChildCount = parentTrans.childCount - 1;
                for (int i = 0; i < itemChildCount; ++i)//销毁已有的
                {
                    Transform t = parentTrans.Find("Item" + i);
                    if (t != null)
                    {
                        GameObject.DestroyImmediate(t.gameObject);
                    }
                }
                #endregion

                // itemIndex advances only for clones that were actually created, so the names stay
                // contiguous from Item0.
                int itemIndex = 0;
                for (int i = 0; i < actCount; ++i)
                {
                    FamilyActUIConf actConf = lstActConf[i];

                    GameObject actItemGO = GameObject.Instantiate(OrigActItem) as GameObject;

                    FamilyActItemUI UIScr = null;
                    if (actItemGO != null)
                    {
                        UIScr = actItemGO.GetComponent<FamilyActItemUI>();
                        if( UIScr != null )
                            UIScr.InitActItemUI(actConf, stringTable);
                        actItemGO.SetActive(true);
                        // SetParent keeps the world position by default. Local position and scale
                        // are therefore reset afterwards, placing the clone at the parent's origin
                        // with unit scale.
                        actItemGO.transform.SetParent(parentTrans);
                        actItemGO.transform.localPosition = Vector3.zero;
                        actItemGO.transform.localScale = Vector3.one;
                        actItemGO.name = "Item" + itemIndex++;
                    }
                }

                if (ActMgrButton != null)
                {
                    // Button visibility is set only here, from the right held at the time the list
                    // is built.
                    ActMgrButton.gameObject.SetActive(m_kFamilySys.IfHasRight(ENMFamilyRight.OPEN_TAONI));
                }

                ShowFamilyActRedPoint();
            }
        }

        public void UpdateUI()
        {
            Transform parentTrans = OrigActItem.transform.parent;

            FamilyActItemUI[] actedItems = parentTrans.GetComponentsInChildren<FamilyActItemUI>();
            for (int i = 0, count = actedItems.Length; i < count; ++i)
            {
                // The template is skipped explicitly so it is never redrawn as an activity item,
                // even while it is still active.
                if (actedItems[i].gameObject == OrigActItem)
                {
                    continue;
                }
                actedItems[i].UpdateUI();
            }
        }

        public void ShowFamilyActRedPoint()
        {
            if (ActMgrButton != null)
            {
                // The red point follows the manager's current NeedShowFamilyActRedPoint result
                // each time this runs. It relies on m_kFamilySys and its manager already being
                // set.
                bool ifNeedShow = m_kFamilySys.familyActMgr.NeedShowFamilyActRedPoint();
                UI_Utl.ShowRedPoint(ActMgrButton.gameObject, ifNeedShow, 1.0f, 5.0f);
            }
        }

        public FamilyActItemUI GetItemUI(enmFamilyActID type)
        {
            Transform parentTrans = OrigActItem.transform.parent;

            FamilyActItemUI[] array = parentTrans.GetComponentsInChildren<FamilyActItemUI>();
            for (int i = 0, count = array.Length; i < count; ++i)
            {
                FamilyActItemUI item = array[i];

                if (item.gameObject == OrigActItem)
                {
                    continue;
                }

                // This returns the first non-template item whose type matches. It returns null if
                // none does, and UpdateItemUI then redraws nothing.
                if (item.familyActType == type)
                {
                    return item;
                }
            }

            return null;
        }

        public void UpdateItemUI(enmFamilyActID type)
        {
            FamilyActItemUI itemUI = GetItemUI(type);
            if (itemUI != null)
            {
                itemUI.UpdateUI();
            }
        }

        public void OnClickActMgrBtn()
        {
            IUISys uiSys = CyteTia.Framework.GameKernel.Get<IUISys>(EServiceType.UISys);
            if (uiSys != null)
            {
                // This only requests the manager panel. FamilyActManagerUI sends its own activity
                // info request in its Start.
                uiSys.ReqLoadUI(UIID.UIID_FamilyActManagerUI, null, null, UILayer.UILayer_Illegal, null, null);
            }
        }
    }
}
