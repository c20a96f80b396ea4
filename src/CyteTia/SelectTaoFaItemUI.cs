/*
 * Shows one kind of token in a picker, chosen by color, with its icon, name, owned count and a
 * single action button. InitUI turns the color into an item ID, fills the icon and name, and
 * subscribes to the props system's bag-add event. Bag additions of that item, or a parent's
 * UpdateUI call, only set a dirty flag. The next LateUpdate then recomputes the owned/needed text
 * and the button mode. A click either uses the item or opens its acquisition channels, depending
 * on the mode stored at the last refresh.
 */
using UnityEngine;
using UnityEngine.UI;
using net;

/// <summary>
/// 选择的单个讨伐牌UI
/// </summary>
namespace CyteTia
{
    public class SelectTaoFaItemUI : MonoBehaviour
    {
        /// <summary>
        /// Mode of the single button: Use when the owned count reaches the required count, Get
        /// otherwise. OnClickUseButton dispatches on it.
        /// </summary>
        private enum ENMButtonStat
        {
            Use = 0,
            Get = 1,
        }

       
        /// <summary>
        /// Token color for this row. InitUI sets it, and each refresh and click reads it again to
        /// derive the item ID.
        /// </summary>
        public EnmColorQuality m_Color;

        [SerializeField]
        IconBox Item = null;
        [SerializeField]
        Text NameText = null;
        [SerializeField]
        Text NumText = null;
        [SerializeField]
        Button UseButton = null;
        [SerializeField]
        Text UseButtonText = null;


        /// <summary>
        /// Starts as Use, so a click before the first LateUpdate refresh takes the use path.
        /// </summary>
        ENMButtonStat m_eButtonStat = ENMButtonStat.Use;

        /// <summary>
        /// Item ID derived from m_Color in InitUI; _OnAddItem compares added items against it.
        /// </summary>
        uint m_uiItemID = 0;


        /// <summary>
        /// Dirty flag. UpdateUI only sets it and LateUpdate does the work, so several bag additions
        /// in one frame cost a single refresh.
        /// </summary>
        bool m_bNeedUpdateUI = false;



        void OnDestroy()
        {
            // Detaches the bag handler that InitUI attached, so the props system stops calling
            // into a destroyed row.
            var gamePropsSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
            if(gamePropsSys != null)
            {
                gamePropsSys.OnAddPropsToBag -= _OnAddItem;
            }

            Item = null;
            NameText = null;
            NumText = null;
            UseButton = null;
            UseButtonText = null;
        }

        void LateUpdate()
        {
            if(m_bNeedUpdateUI == true)
            {
                // Cleared before the refresh runs, so a request raised during the refresh is kept
                // for the next frame.
                m_bNeedUpdateUI = false;
                _UpdateUIInLateUpdate();
            }
        }

        #region public methods
        /// <summary>
        /// If the props system is missing, only the color and item ID are stored: no icon, no name,
        /// no subscription. The count and button wait for the first UpdateUI.
        /// </summary>
        public void InitUI(EnmColorQuality color)
        {
            m_Color = color;
            m_uiItemID = TaoFaLing.GetItemIDByColor(m_Color);

            var gamePropsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if (gamePropsSys != null)
            {
                GameProps props = gamePropsSys.BuildGameProps(m_uiItemID);
                Item.SetProps(props);

                if(NameText != null)
                {
                    NameText.text = _GetNameByColor(color);
                    NameText.color = UI_Utl.GetColorByEnm(color);
                }

                gamePropsSys.OnAddPropsToBag += _OnAddItem;
            }
        }


        /// <summary>
        /// 检测是否是适合的onadditem
        /// </summary>
        void _OnAddItem(GameProps item, EnmBagType bagType, int index)
        {
            // Only additions of this row's item mark it dirty; the bag type and slot index are
            // ignored.
            if(item.ItemConfigID == m_uiItemID)
            {
                UpdateUI();
            }
        }

        public void UpdateUI()
        {
            m_bNeedUpdateUI = true;

        }

        void _UpdateUIInLateUpdate()
        {
            uint itemID = TaoFaLing.GetItemIDByColor(m_Color);
            IGamePropsSys iPropsSys = CyteTia.Framework.GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
            if(iPropsSys != null)
            {
                int ownedNum = iPropsSys.GetItemNum(itemID);
                // Always 1. With 3 owned the text reads "3/1" and the mode is Use; with 0 owned it
                // reads "0/1" and the mode becomes Get.
                int needNum = _GetMaxUseNumByColor(m_Color);

                if(NumText != null)
                {
                    NumText.text = ownedNum.ToString() + "/" + needNum.ToString();
                }

                

                
                if(ownedNum >= needNum)
                {
                    m_eButtonStat = ENMButtonStat.Use;
                }
                else
                {
                    m_eButtonStat = ENMButtonStat.Get;
                }

                // The mode is stored even when a widget is missing, so clicks still follow the
                // owned count.
                if(NumText != null && UseButton != null && UseButtonText != null)
                {
                    switch(m_eButtonStat)
                    {
                        case ENMButtonStat.Use:
                            NumText.color = Color.green;
                            UseButtonText.text = "使用";
                            UseButton.image.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "btn_green_RGB");
                            break;
                        case ENMButtonStat.Get:
                            NumText.color = Color.red;
                            UseButtonText.text = "獲取";
                            UseButton.image.sprite = PublicResource.data.GetPermanentSprite(ePermanentAtlasType.Common, "btn_yellow_RGB");
                            break;
                    }
                }
            }
        }


        public void OnClickUseButton()
        {
            uint itemID = TaoFaLing.GetItemIDByColor(m_Color);
            switch(m_eButtonStat)
            {
                case ENMButtonStat.Use:
                    {
                        IGamePropsSys iPropsSys = CyteTia.Framework.GameKernel.Get(EServiceType.GamePropsSys) as IGamePropsSys;
                        if (iPropsSys != null)
                        {
                            // Consumes the item from the prop bag by ID, with 0 as the last
                            // argument.
                            iPropsSys.UseItemByID(itemID, EnmBagType.BAG_TYPE_PROP, 0);
                        }
                    }
                    break;
                case ENMButtonStat.Get:
                    {
                        IAchieveChannelSys achSys = CyteTia.Framework.GameKernel.Get(EServiceType.AchieveChannelSys) as IAchieveChannelSys;
                        if(achSys != null)
                        {
                            // Opens the acquisition channels for the missing item, passing its ID
                            // cast to int.
                            achSys.ShowAchieveChannel((int)itemID);
                        }
                    }
                    break;
            }
        }



        #endregion


        #region imp


        /// <summary>
        /// Returns 1 for every color; the parameter is not read.
        /// </summary>
        int _GetMaxUseNumByColor(EnmColorQuality color)
        {
            return 1;
        }


        /// <summary>
        /// Returns a display name for the five known colors, and an empty string for any other
        /// value.
        /// </summary>
        string _GetNameByColor(EnmColorQuality color)
        {
            switch (color)
            {
                case EnmColorQuality.ENM_COLOR_QUALITY_WHITE:
                    return "白色討伐令";
                case EnmColorQuality.ENM_COLOR_QUALITY_BLUE:
                    return "藍色討伐令";
                case EnmColorQuality.ENM_COLOR_QUALITY_YELLOW:
                    return "黃色討伐令";
                case EnmColorQuality.ENM_COLOR_QUALITY_GREEN:
                    return "綠色討伐令";
                case EnmColorQuality.ENM_COLOR_QUALITY_PURPLE:
                    return "紫色討伐令";
            }
            return string.Empty;
        }
        #endregion
    }
}
