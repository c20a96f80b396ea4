/*
 * Renders one row of the strengthening list and routes its buttons. The scroll view sets m_Data
 * and calls SetContent, which casts it to ResStrongType. SetContent then fills name, score,
 * recommendation, progress bar and bar colour from StrongLogicManger, loading the icon
 * asynchronously. OnClickUpgrade opens the system matching iUINative. For the skill and equipment
 * windows a load callback then selects the right tab, and equipment rows of bigType 2 switch to
 * the ride sub-tab one frame later through a coroutine.
 */
using System.Collections;
using System.Collections.Generic;

using UnityEngine;
using UnityEngine.UI;
using pelnelix;
using CyteTia.Framework;
using net;

namespace CyteTia
{
    public class UpPowerItem : DynamicScrollItem
    {
        /// <summary>
        /// Sprite sheet holding the progress bar's colour sprites, which SetSilderImage looks up by
        /// name.
        /// </summary>
        private const string EXP_ICON_PATH = "Resources/UI/Texture/Strong/Strong_rgbs/Strong_RGB_32";

        public Image m_Icon;

        public Text m_ItemName;

        public Text m_ColorDesc;

        public GameObject m_LinkImage;

        public Text m_Recomment;

        /// <summary>
        /// 强化进度条百分比数值
        /// </summary>
        public Text m_SliderPercent;

        /// <summary>
        /// 强化进度条组件
        /// </summary>
        public Slider m_Slider;

        /// <summary>
        /// 强化进度条的颜色图片
        /// </summary>
        public Image m_SilderImage;

        /// <summary>
        /// 该脚本保存的当前的数据
        /// </summary>
        ResStrongType m_CurrData;

        /// <summary>
        /// 装备强化界面
        /// </summary>
        private EquipUpgrade m_EquipUp;

        /// <summary>
        /// Drops references to UI parts, the row data and the stored equipment window; clearing
        /// m_EquipUp also makes a pending DelayChangeToRideTab do nothing.
        /// </summary>
        private void OnDestroy()
        {
            m_Icon = null;
            m_ItemName = null;
            m_ColorDesc = null;
            m_LinkImage = null;
            m_Recomment = null;
            m_SilderImage = null;
            m_Slider = null;
            m_SilderImage = null;
            m_CurrData = null;
            this.m_Data = null;
            m_EquipUp = null;
        }

        /// <summary>
        /// 点击前往强化按钮
        /// </summary>
        public void OnClickUpgrade()
        {
            if (m_CurrData == null)
            {
                return;
            }
            UIID uiID;
            UILoadOKDelegate loadCb;

            IUISys iUISys = null;
            // The load callbacks read m_CurrData when the UI finishes loading, not when the
            // request is made.
            switch (m_CurrData.iUINative)
            {
                case 5:         //天启强化               
                case 6:         //战书强化
                    uiID = UIID.UIID_SkillUI;
                    loadCb = OnLoadedSkillUI;
                    // Each branch fetches the UI system and returns silently when it is
                    // unavailable.
                    iUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (iUISys == null)
                    {
                        return;
                    }
                    iUISys.ReqLoadUI(uiID, loadCb, null);
                    break;

                case 1:         //强化
                case 2:         //升星
                case 3:         //镶嵌
                case 4:         //铭刻
                case 11:        //洗练
                    uiID = UIID.UIID_EquipUpgrade;
                    loadCb = OnLoadedEquipUI;
                    iUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (iUISys == null)
                    {
                        return;
                    }
                    iUISys.ReqLoadUI(uiID, loadCb, null);
                    break;

                case 7:         //坐骑强化
                case 8:         //骑灵强化
                case 9:         //坐骑装备强化
                    IRideSystem ride = GameKernel.Get<IRideSystem>(EServiceType.RideSystem);
                    if (ride != null)
                    {
                        // With no ride owned, a text looked up by id is shown in an OK message box
                        // instead of opening the ride UI.
                        if(ride.GetRideCount() == 0)
                        {
                            string str = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager).GetGameText((ENMGameTextID)320041);
                            GameKernel.Get<IUISys>(EServiceType.UISys).NotifyMessage(ENMMessageBoxType.OK,
                                                                                 str, true);
                            return;
                        }

                        var rideIndex = 0;
                        // Maps the row to a ride UI page: 7 opens page 0, 8 opens page 1 and 9
                        // opens page 2.
                        switch (m_CurrData.iUINative)
                        {
                            case 8: rideIndex = 1; break;
                            case 9: rideIndex = 2; break;
                            case 7: rideIndex = 0; break;
                        }

                        ride.ShowRideUI(rideIndex);
                    }
                    break;

                case 10:
                    // Case 10 opens the shop centre instead of a strengthening screen.
                    IShopCenterSys shopSys = (IShopCenterSys)CyteTia.Framework.GameKernel.Get(EServiceType.ShopCenterSys);
                    if (shopSys != null)
                    {
                        shopSys.ShowShopCenter();
                    }
                    break;

                case 13:        //伙伴升级  
                    iUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (iUISys == null)
                    {
                        return;
                    }
                    iUISys.ReqLoadUI(UIID.UIID_Hero, OnLoadedHeroUI);
                    break;

                case 12:    //小精灵升级  
                    IUISys iUISys2 = GameKernel.Get<IUISys>(EServiceType.UISys);
                    if (iUISys2 != null)
                    {
                        iUISys2.ReqLoadUI(UIID.UIID_ChooseAssistant, null);
                    }
                    break;

                default:
                    // Any other positive iUINative is handed to the Lua function YlmCallSysFunc
                    // with a module and a function name; 0 or a negative value opens nothing.
                    if (m_CurrData.iUINative > 0)
                    {
                        LuaScriptMgr.Instance.InvokeFunc<bool, string, string, int>("YlmCallSysFunc", false, "StrongSystem", "OpenUpgradeUi", m_CurrData.iUINative);
                    }
                    break;
            }
        }

        private void OnLoadedHeroUI(object para, GameObject ui)
        {
            // Opens the hero window on its assistant tab; nothing happens if the loaded UI has no
            // Hero component.
            Hero hero = ui.GetComponent<Hero>();
            if (hero == null)
            {
                return;
            }
            hero.ToggleBagType(EnmBagTabType.Assistant);
            hero.OnClickAssistantBtn();
        }

        private void OnLoadedSkillUI(object para, GameObject ui)
        {
            int value = m_CurrData.iUINative;
            SkillUI skillUI = ui.GetComponent<SkillUI>();
            if (skillUI == null)
            {
                return;
            }

            // Case 6 checks the war book toggle and calls its click handler directly, while case 5
            // switches the tab type to Destiny.
            switch (value)
            {
                case 6:     //战书强化
                    skillUI.m_warbookBtn.GetComponent<Toggle>().isOn = true;
                    skillUI.OnWarBookClick();
                    break;
                case 5:     //天启强化
                    skillUI.ToggleBagType(EnmSkillTabType.Destiny);
                    break;
            }
        }

        private void OnLoadedEquipUI(object para, GameObject ui)
        {
            int value = m_CurrData.iUINative;
            EquipUpgrade equUpgrade = ui.GetComponent<EquipUpgrade>();
            // Cleared on each load; it is set again only for rows of bigType 2 in cases 1 and 2.
            m_EquipUp = null;
            if (equUpgrade == null)
            {
                return;
            }

            switch (value)
            {
                case 2:
                    equUpgrade.m_toggleStar.isOn = true;
                    equUpgrade.OnClickStarTab();
                    // For bigType 2 the star tab is selected first, and DelayChangeToRideTab
                    // chooses the ride sub-tab one frame later.
                    if (m_CurrData.iBigType == 2)
                    {
                        m_EquipUp = equUpgrade;
                        GameKernel.StartMonoCoroutine(DelayChangeToRideTab());
                    }
                    break;

                case 1:
                    equUpgrade.m_toggltHeCheng.isOn = true;
                    equUpgrade.OnClickHeChengTab();
                    if(m_CurrData.iBigType == 2)
                    {
                        m_EquipUp = equUpgrade;
                        GameKernel.StartMonoCoroutine(DelayChangeToRideTab());
                    }
                    break;

                case 3:
                    equUpgrade.m_toggleInlaid.isOn = true;
                    equUpgrade.OnClickInlaidTab();
                    break;

                case 4:
                    equUpgrade.m_toggleMingJiang.isOn = true;
                    equUpgrade.OnClickMingJiangTab();
                    break;

                case 11:
                    equUpgrade.m_togglePropRefine.isOn = true;
                    equUpgrade.OnClickPropRefineTab();
                    break;
            }
        }

        /// <summary>
        /// 延时切换坐骑的子页签以进入装备强化
        /// </summary>
        /// <returns></returns>
        IEnumerator DelayChangeToRideTab()
        {
            //延时一帧
            yield return null;
            // If no window was stored, or another load or OnDestroy cleared it in the meantime,
            // the switch is skipped.
            if(m_EquipUp == null)
            {
                yield break;
            }

            m_EquipUp.ChangeRideTab();
        }

        public override void SetContent()
        {
            // Called by the scroll view whenever this row is bound to a new data entry; m_Data
            // must hold a ResStrongType.
            m_CurrData = (ResStrongType)m_Data;
            RefreshUiInfo();
        }

        /// <summary>
        /// 刷新UI信息
        /// </summary>
        private void RefreshUiInfo()
        {
            // GetHeroUpInfo fills the required total, the recommendation text and the score text
            // through ref parameters.
            int sum = 0;
            string strRecommend = string.Empty;
            string strScore = string.Empty;
            Singleton<StrongLogicManger>.Instance.GetHeroUpInfo(m_CurrData.iBigType, m_CurrData.iSmallType, ref sum, ref strRecommend, ref strScore);
            // A zero total becomes -1 so the division below never divides by zero. The ratio is
            // then 0 or negative, and the percentage is clamped to 0.
            if (sum == 0)
            {
                sum = -1;       //避免除0
            }

            LoadIconSpriteAsync();

            m_ItemName.text = Singleton<StrongLogicManger>.Instance.GetSmallTypeName(m_CurrData.iBigType, m_CurrData.iSmallType);
            m_ColorDesc.text = strScore;
            m_Recomment.text = strRecommend;
            
            int curr = Singleton<StrongLogicManger>.Instance.GetHeroCurrValue(m_CurrData.iBigType, m_CurrData.iSmallType);
            // Ratio of the current value to the required total: curr 45 with sum 60 gives 0.75 on
            // the slider and 75%, while curr 90 gives 1.5 and a percentage clamped to 100.
            float ratio = curr / (float)sum;
            m_Slider.value = ratio;
            float per = ratio * 100;
            // The cast truncates, so a ratio of 0.999 shows as 99%.
            int ii = (int)per;
            if (ii > 100)
            {
                ii = 100;
            }
            if (ii < 0)
            {
                ii = 0;
            }
            m_SliderPercent.text = string.Format("{0}%", ii);

            // The clamped percentage, not the raw ratio, chooses the bar colour.
            SetSilderImage(ii);
        }

        private void SetSilderImage(int percent)
        {
            if (m_SilderImage == null)
            {
                return;
            }

            // GetStrongColor maps the percentage to a colour name; an empty result leaves the
            // current sprite in place.
            string color = Singleton<StrongLogicManger>.Instance.GetStrongColor(percent, false);
            if (string.IsNullOrEmpty(color))
            {
                return;
            }

            ISpriteManager pSpriteMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            if (pSpriteMgr == null)
            {
                return;
            }

            // A colour name X selects the sprite X_RGB in the sheet.
            string spriteName = string.Format("{0}_RGB", color);
            // Skips reloading when the bar already shows the sprite for this colour.
            if (m_SilderImage.sprite != null && m_SilderImage.sprite.name == spriteName)
            {
                return;
            }
            m_SilderImage.sprite = pSpriteMgr.LoadSingleSpriteInMultipleSprite(EXP_ICON_PATH, spriteName, true);
        }

        /// <summary>
        /// 异步加载图片
        /// </summary>
        void LoadIconSpriteAsync()
        {
            ISpriteManager pSpriteMgr = (ISpriteManager)GameKernel.Get(EServiceType.SpriteManager);
            if (pSpriteMgr != null && m_CurrData != null)
            {
                // szIcon is a text id; the actual file name is resolved through StrongLogicManger
                // before loading.
                string fileName = Singleton<StrongLogicManger>.Instance.GetStrongTypeTextWithID(m_CurrData.szIcon);
                pSpriteMgr.LoadSpriteAsync(fileName, OnSpriteResourceLoaded);
            }
        }

        /// <summary>
        /// 异步加载资源回来了以后执行的回调
        /// </summary>
        /// <param name="resourcePath"></param>
        void OnSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, object customParam)
        {
            // On failure the error is logged and the icon keeps its previous sprite.
            if (sprite == null)
            {
                Debug.Error("加載" + resourcePath + "資源失敗!! error=" + error);
                return;
            }

            if (m_Icon != null)
            {
                m_Icon.sprite = sprite;
            }
        }

        #region 功能类

        public void OnClickOpenUrl()
        {
            if (m_CurrData == null)
            {
                return;
            }
            // Like the icon, the help URL is stored as a text id and resolved first.
            string url = Singleton<StrongLogicManger>.Instance.GetStrongTypeTextWithID(m_CurrData.szHelpURL);
            SysUtl.OpenUrl(url, false);
        }

        public void OnClickTips()
        {
            if (m_CurrData == null)
            {
                return;
            }

            string strTips = Singleton<StrongLogicManger>.Instance.GetStrongTypeTextWithID(m_CurrData.szIconTips);
            // The tip is anchored at this row's icon.
            Singleton<StrongLogicManger>.Instance.OnShowTips(m_Icon.gameObject, strTips);
        }
        #endregion
    }
}
