/*
 * Drives one destiny-type tab: it reads the type's real quality and order from the destiny
 * service, works out whether the type is locked, and redraws the lock overlay, max badge, order
 * counter, name and icon. OnEnable and OnToggleValueChange run the same query-then-UpdateElement
 * sequence. UpdateElement chooses between the "selected" and "normal" text variants from the
 * Toggle's current isOn. When the toggle turns on, it also asks the owning main panel to load
 * details for this type. ToggleOn calls the handler directly when the toggle is already on,
 * because Unity's Toggle fires no value-changed event for an unchanged isOn.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using pelnelix;

namespace CyteTia
{
    /// <summary>
    /// 天命类型标签选项.
    /// </summary>
    public class DestinyToggle : MonoBehaviour
    {
        #region Public Veriables.
        /// <summary>
        /// Receives UpdateDestinyInfo for this tab's type each time the tab switches on.
        /// </summary>
        public DestinyMainPanel destinyScript;

        #region UI
        public Image icon; //类型图标.
        public Image locker; //解锁状态.
        public Image maxBg; //是否满阶.
        public Text countSelected, countNormal; //天命阶数.
        public Text nameSelected, nameNormal; //天命名字.
        #endregion

        #region Data
        /// <summary>
        /// Cast to byte, this is the key for every service query and for the name lookup.
        /// </summary>
        public EnmDestinyType destinyType; //天命类型.
        #endregion
        #endregion

        #region Private Veriables.
        #region UI
        /// <summary>
        /// Its isOn decides which counter and name variant is shown and whether the icon is greyed.
        /// When it is null, the isOn property reports false and those label blocks are skipped.
        /// </summary>
        public Toggle toggleComp;
        #endregion

        #region Data
        /// <summary>
        /// Recomputed on every enable and value change as the inverse of CanOpenDestiny. True shows
        /// the locker and makes the toggle non-interactive.
        /// </summary>
        public bool locked; //是否锁定.
        #endregion
        #endregion
        #region Public Methods.
        /// <summary>
        /// 当前是否选中.
        /// </summary>
        public bool isOn
        {
            get
            {
                // A missing Toggle counts as not selected, so callers need no null check.
                if (toggleComp == null)
                {
                    return false;
                }
                return toggleComp.isOn;
            }
        }
        #endregion

        #region Private Methods.
        //---------------------Monobehaviour Functions--------------------
        void OnEnable()
        {
            IDestinySys destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
            if (destinySys == null)
            {
                return;
            }

            // Both start at 0 and are filled by reference through GetDestinyOpenInfo; if the
            // service leaves them unchanged, the tab shows order 0.
            byte realQuality = 0;
            byte order = 0;
            destinySys.GetDestinyOpenInfo((byte)destinyType, ref realQuality, ref order);
            locked = !destinySys.CanOpenDestiny((byte)destinyType);
            UpdateElement(locked, (byte)destinyType, realQuality, order);
        }

        void OnDestroy()
        {
            destinyScript = null;
            icon = null;
            locker = null;
            maxBg = null;
            countSelected = null;
            countNormal = null;
            nameSelected = null;
            nameNormal = null;
            toggleComp = null;
        }

        //---------------------Normal Functions--------------------

        /// <summary>
        /// 更新元素内容.
        /// </summary>
        /// <param name="locked">是否锁定状态.</param>
        public void UpdateElement(bool locked, byte type, byte realQuality, byte order)
        {
            #region Locked
            if ((locker != null) && (locker.gameObject != null))
            {
                locker.gameObject.SetActive(locked == true);
            }
            // Follows the lock state on every refresh, so a later unlock makes the toggle
            // interactable again.
            if (toggleComp != null)
            {
                toggleComp.interactable = !locked;
            }
            #endregion

            #region Max.
            // Max needs both the top order and the top real quality. For example, an order at
            // DESTINY_MAX_ORDER with a lower real quality is not max, so the counter stays
            // visible.
            bool max = (order >= DestinyCommDef.DESTINY_MAX_ORDER) &&
                (realQuality >= DestinyCommDef.DESTIN_REAL_MAX_QUALITY);
            if ((maxBg != null) && (maxBg.gameObject!=null))
            {
                maxBg.gameObject.SetActive(max);
            }
            #endregion

            #region Count.
            // Defaults to 1 and is replaced by the quality of the type's first step (min real
            // quality, min order). Text colours therefore follow the base config, not the current
            // order.
            byte quality = 1;
            if ((countNormal != null) && (countNormal.gameObject != null) && (toggleComp != null))
            {
                IDestinySys destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
                if (destinySys != null)
                {
                    DestinyConf conf = destinySys.GetDestinyConf((byte)destinyType,
                            DestinyCommDef.DESTINY_REAL_MIN_QUALITY, DestinyCommDef.DESTINY_MIN_ORDER);
                    if (conf != null)
                    {
                        quality = conf.quality;
                    }
                    // A locked type with a config shows its unlock level ("N級開啓"). Otherwise the
                    // counter shows progress; for example, order 3 renders as
                    // "(3/DESTINY_MAX_ORDER)".
                    if ((conf != null) && (locked == true))
                    {
                        countNormal.text = string.Format("{0}級開啓", conf.level);
                    }
                    else
                    {
                        countNormal.text = string.Format("({0}/{1})", order, DestinyCommDef.DESTINY_MAX_ORDER);
                    }
                }
                // Colour and visibility are still set when the service is missing, using quality
                // 1. The normal counter shows only when the type is not max and the tab is not
                // selected.
                countNormal.color = (!locked) ? DestinyCommDef.GetDestinyQualityColor(quality) : DestinyCommDef.TOGGLE_NORMAL_COLOR;
                countNormal.gameObject.SetActive(!max && !toggleComp.isOn);
            }
            if ((countSelected != null) && (countSelected.gameObject != null) && (toggleComp != null))
            {
                // The selected counter always uses the quality colour, even while locked, unlike
                // the normal counter and name, which fall back to TOGGLE_NORMAL_COLOR.
                countSelected.color = DestinyCommDef.GetDestinyQualityColor(quality);
                countSelected.text = string.Format("({0}/{1})", order, DestinyCommDef.DESTINY_MAX_ORDER);
                // Complements the normal counter, so at most one counter is visible, and none at
                // max.
                countSelected.gameObject.SetActive(!max && toggleComp.isOn);
            }
            #endregion

            #region Name.
            if ((nameSelected != null) && (nameSelected.gameObject != null) && (toggleComp != null))
            {
                nameSelected.color = DestinyCommDef.GetDestinyQualityColor(quality);
                nameSelected.gameObject.SetActive(toggleComp.isOn);
                // The name depends on realQuality as well as type, so it changes as real quality
                // rises.
                nameSelected.text = DestinyCommDef.GetDestinyName(type, realQuality);
            }
            if ((nameNormal != null) && (nameNormal.gameObject != null) && (toggleComp != null))
            {
                nameNormal.color = (!locked) ? DestinyCommDef.GetDestinyQualityColor(quality) : DestinyCommDef.TOGGLE_NORMAL_COLOR;
                nameNormal.gameObject.SetActive(!toggleComp.isOn);
                nameNormal.text = DestinyCommDef.GetDestinyName(type, realQuality);
            }
            #endregion

            #region Type Icon.
            if ((icon != null) && (icon.gameObject !=null))
            {
                // Full colour only when the tab is unlocked and selected. Without a Toggle, the
                // icon greys only when locked.
                bool grey = locked;
                if (toggleComp != null)
                {
                    grey = grey || (toggleComp.isOn == false);
                }
                UI_Utl.SetButtonGrey(icon.gameObject, grey, null);
            }
            #endregion
        }

        /// <summary>
        /// 点击切换.
        /// </summary>
        public void ToggleOn()
        {
            if (toggleComp != null)
            {
                // Already on: run the refresh and the detail reload directly, because setting isOn
                // to true again would raise no change event.
                if (toggleComp.isOn == true)
                {
                    OnToggleValueChange(true);
                }
                else
                {
                    // Leaves the refresh to the Toggle's value-changed event.
                    toggleComp.isOn = true;
                }
            }
        }
        #endregion
        #region GUI CallBacks.
        /// <summary>
        /// 点击当前标签.
        /// </summary>
        public void OnToggleValueChange(bool isOn)
        {
            IDestinySys destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
            if (destinySys == null)
            {
                return;
            }

            #region UI.
            byte realQuality = 0;
            byte order = 0;
            // Same query as OnEnable, so a selection change also picks up any unlock or order
            // change made since then.
            destinySys.GetDestinyOpenInfo((byte)destinyType, ref realQuality, ref order);
            locked = !destinySys.CanOpenDestiny((byte)destinyType); //计算当前类型是否锁定.
            UpdateElement(locked, (byte)destinyType, realQuality, order);

            // Only the tab that turns on loads details; a tab turning off just redraws itself.
            if(isOn==true)
            {
                //获取当前类型的具体信息.
                destinyScript.UpdateDestinyInfo((byte)destinyType, false);
            }
            #endregion
        }


        /// <summary>
        /// 取消切换.
        /// </summary>
        public void ToggleOff()
        {
            if (toggleComp != null)
            {
                toggleComp.isOn = false;
            }
        }
        #endregion
    }
}
