/*
 * Shows a dialog listing a fixed set of item ids, lets the player pick one they hold in the prop
 * bag, and passes the chosen id to subscribers. The static Show overloads store callbacks in
 * static fields and ask the UI system to load the dialog. _OnUILoaded then finds the instance and
 * runs _InitUI. That call either closes the dialog at once when none of the items is held, or
 * fills the slots and attaches the stored select callback. Bag refreshes re-run UpdateItem while
 * the dialog exists, and Close clears the stored callbacks.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class BreedSelectItem : MonoBehaviour
    {
        public delegate void OnBreedSelectItemEvent(int iItemId);
        public delegate void OnLoadEmpty();

        /// <summary>
        /// Ids of the selectable items. m_RideIcons and m_ItemName are read at the same index, so
        /// UpdateItem needs those arrays to be at least as long as this one.
        /// </summary>
        public int[] m_BreedItem;
        public IconBox[] m_RideIcons;
        public Text[] m_ItemName;
        public Button[] m_SelectButton;

        /// <summary>
        /// These static callbacks carry data from the static Show calls to the instance the UI
        /// loader creates later, so only one pending configuration exists at a time. Each Show
        /// overload resets the callbacks it does not take.
        /// </summary>
        private static UILoadOKDelegate ms_loadOK;
        /// <summary>
        /// Handlers called with the chosen item id. They come from EventSelect and from _InitUI,
        /// which adds ms_CustomEvent.
        /// </summary>
        private OnBreedSelectItemEvent m_SelectHandler;
        private static OnBreedSelectItemEvent ms_CustomEvent;
        private static OnLoadEmpty ms_EventEmpty;

        public event OnBreedSelectItemEvent EventSelect
        {
            add
            {
                m_SelectHandler += value;
            }
            remove
            {
                m_SelectHandler -= value;
            }
        }

        /// <summary>
        /// Load path for callers that want the loaded GameObject handed back rather than a
        /// selection callback. Nothing is stored if the UI service is missing.
        /// </summary>
        public static void Show(UILoadOKDelegate loadOK = null)
        {
            IUISys UISys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (UISys != null)
            {
                ms_loadOK = loadOK;
                ms_EventEmpty = null;
                ms_CustomEvent = null;
                //创建马库对话框
                UISys.ReqLoadUI(UIID.UIID_BreedSelectItemUI, _OnUILoaded);
            }
        }

        /// <summary>
        /// Subscribes to bag refreshes so counts and icons follow the bag while the dialog is open.
        /// OnDestroy removes the same handler.
        /// </summary>
        void Start()
        {
            IGamePropsSys GamePropsSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (GamePropsSys != null)
            {
                GamePropsSys.OnRefreshBag += OnRefreshBag;
            }
        }

        void OnDestroy()
        {
            if (m_RideIcons != null)
            {
                for (int i = 0; i < m_RideIcons.Length; i++)
                {
                    m_RideIcons[i] = null;
                }
            }
            if (m_ItemName != null)
            {
                for (int i = 0; i < m_ItemName.Length; i++)
                {
                    m_ItemName[i] = null;
                }
            }

            if (m_SelectButton != null)
            {
                for (int i = 0; i < m_SelectButton.Length; i++)
                {
                    m_SelectButton[i] = null;
                }
            }
            IGamePropsSys GamePropsSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if (GamePropsSys != null)
            {
                GamePropsSys.OnRefreshBag -= OnRefreshBag;
            }
        }
        void OnRefreshBag()
        {
            UpdateItem();
        }

        /// <summary>
        /// Load path for callers that want the selected id. When the player holds none of the
        /// items, eventEmpty runs instead, before the dialog closes itself.
        /// </summary>
        public static void Show(OnBreedSelectItemEvent selectItemEvent, OnLoadEmpty eventEmpty = null)
        {
            IUISys UISys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (UISys != null)
            {
                ms_CustomEvent = selectItemEvent;
                ms_EventEmpty = eventEmpty;
                ms_loadOK = null;
                //创建马库对话框
                UISys.ReqLoadUI(UIID.UIID_BreedSelectItemUI, _OnUILoaded);
            }
        }

        /// <summary>
        /// ms_EventEmpty is left as it is here; the next Show call overwrites it.
        /// </summary>
        public static void Close()
        {
            IUISys UISys = CyteTia.Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
            if (UISys != null)
            {
                UISys.DestroyUI(UIID.UIID_BreedSelectItemUI);
            }
            ms_loadOK = null;
            ms_CustomEvent = null;
        }

        /// <summary>
        /// Callback from ReqLoadUI. The instance is set up only when the ride system service is
        /// available. loadOK runs after _InitUI, so it sees the slots already filled or the dialog
        /// already closed.
        /// </summary>
        public static void _OnUILoaded(object para, GameObject go)
        {
            if (go == null)
                return;
            BreedSelectItem mAsc = go.GetComponent<BreedSelectItem>();
            if (mAsc != null)
            {
                IRideSystem RideSystem = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
                if (RideSystem != null)
                {
                    mAsc._InitUI();

                    if (ms_loadOK != null)
                    {
                        ms_loadOK(para, go);
                    }
                }
            }
        }

        public void OnClickClose()
        {
            Close();
            m_SelectHandler -= ms_CustomEvent;
        }

        /// <summary>
        /// itemId is a slot index into m_BreedItem, and the handler receives m_BreedItem[itemId].
        /// When none is held, the dialog stays open. For the three ids listed it opens the mall
        /// acquisition channel; any other id does nothing.
        /// </summary>
        public void OnSelectItem(int itemId)
        {
            IGamePropsSys GamePropsSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            PackBag kPact = GamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
            int Num = kPact.GetPropsNumByPropsID((UInt32)m_BreedItem[itemId]);
            if (Num <= 0)
            {
                IAchieveChannelSys AchieveChannelSys = CyteTia.Framework.GameKernel.Get(EServiceType.AchieveChannelSys) as IAchieveChannelSys;

                switch (m_BreedItem[itemId])
                {
                    case 110492:
                        AchieveChannelSys.CallAchieveChannelAction((int)EnmAchieveChannel.EnmAchieveChannel_Mall, (int)EnmGamePropsType.EnmGamePropsTypeRare, 110492, (int)EnmMallPropsType.EnmMallPropsTypeFamous);
                        break;
                    case 110493:
                        AchieveChannelSys.CallAchieveChannelAction((int)EnmAchieveChannel.EnmAchieveChannel_Mall, (int)EnmGamePropsType.EnmGamePropsTypeRare, 110493, (int)EnmMallPropsType.EnmMallPropsTypeExcellent);
                        break;
                    case 110494:
                        AchieveChannelSys.CallAchieveChannelAction((int)EnmAchieveChannel.EnmAchieveChannel_Mall, (int)EnmGamePropsType.EnmGamePropsTypeRare, 110494, (int)EnmMallPropsType.EnmMallPropsTypeFamous);
                        break;
                }
                return;
            }
            // Only an item that is actually held reaches the handler, and the dialog then closes.
            if (m_SelectHandler != null)
            {
                m_SelectHandler(m_BreedItem[itemId]);
            }
            OnClickClose();
        }

        protected void _InitUI()
        {
            IRideSystem RideSystem = CyteTia.Framework.GameKernel.Get(EServiceType.RideSystem) as IRideSystem;
            if (RideSystem == null)
            {
                Debug.Error("獲取坐騎系統接口失敗。");
                return;
            }

            // Empty case: the caller's empty callback runs first, then the dialog closes without
            // attaching ms_CustomEvent.
            if (!HasBreedItem())
            {
                if (ms_EventEmpty != null)
                    ms_EventEmpty();
                OnClickClose();
                return;
            }

            UpdateItem();

            // Attached after UpdateItem, so the select callback is only in place for a dialog that
            // stayed open.
            m_SelectHandler += ms_CustomEvent;
        }

        /// <summary>
        /// Returns true at the first id with a positive count. An empty m_BreedItem returns false.
        /// </summary>
        private bool HasBreedItem()
        {
            IGamePropsSys GamePropsSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            PackBag kBagPack = GamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;

            for (int i = 0; i < m_BreedItem.Length; i++)
            {
                int ItemId = m_BreedItem[i];
                int Num = kBagPack.GetPropsNumByPropsID((UInt32)ItemId);
                if (Num > 0)
                    return true;
            }
            return false;
        }

        private void UpdateItem()
        {
            IGamePropsSys GamePropsSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            PackBag kBagPack = GamePropsSys.GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;

            for (int i = 0; i < m_BreedItem.Length; i++)
            {
                int ItemId = m_BreedItem[i];
                ClientGoodsBaseInfo kItemBase = (CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).GetPropsItemBaseAttrByItemID((UInt32)ItemId);
                // An id without base info leaves that slot's name and icon as they were and moves
                // on to the next slot.
                if (kItemBase == null)
                {
                    Debug.Error("找不到物品:" + ItemId);
                    continue;
                }
                GameProps kProp = kBagPack.GetPropsByPropsID((UInt32)ItemId);
                m_ItemName[i].text = kItemBase.ItemName;
                // An item missing from the bag is built from its id, so the slot can still show an
                // icon next to a red count.
                if (kProp == null)
                {
                    kProp = GamePropsSys.BuildGameProps((uint)ItemId);
                    if (kProp == null)
                    {
                        Debug.Error("itemId: " + ItemId + " 不存在， 商會配置錯誤！");
                        // A failed build stops the loop, so later slots keep their previous
                        // contents.
                        return;
                    }
                }
                m_RideIcons[i].SetProps(kProp, 67);
                // Each slot needs one unit. The count text sits on a TextNum child of the icon's
                // parent.
                ShowHighMaterial(m_RideIcons[i].transform.parent.gameObject, kProp, (uint)1);
            }
        }
                

        /// <summary>
        /// Writes "have/need" into the TextNum child and returns whether the need is met. The text
        /// is lime when the bag holds at least uiNeedNum and red otherwise. For example, 0 held
        /// against 1 needed shows a red 0/1 and returns false. Without a TextNum child nothing
        /// changes and false is returned.
        /// </summary>
        private bool ShowHighMaterial(GameObject objIcon, GameProps prop, uint uiNeedNum)
        {
            bool isShow = false;
            Transform numTrans = objIcon.transform.Find("TextNum");
            if (numTrans != null)
            {
                string strNumText = "<color=lime>10/10</color>";
                PackBag packBag = (CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys).GetPack(net.EnmBagType.BAG_TYPE_PROP) as PackBag;
                GamePropsItem propItem = prop as GamePropsItem;
                int iHaveMaterialNum = packBag.GetPropsNumByPropsID(propItem.m_kGoodsBaseInfo.ItemId);
                if (iHaveMaterialNum >= uiNeedNum)
                {
                    strNumText = string.Format("<color=lime>{0}/{1}</color>", iHaveMaterialNum, uiNeedNum);
                    isShow = true;
                }
                else
                {
                    strNumText = string.Format("<color=red>{0}/{1}</color>", iHaveMaterialNum, uiNeedNum);
                }
                Text text = numTrans.gameObject.GetComponent<Text>();
                text.text = strNumText;
            }
            return isShow;
        }
        
    }
}
