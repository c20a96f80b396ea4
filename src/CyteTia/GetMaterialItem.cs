/*
 * Shows one strengthening material in a scroll list. SetContent casts the bound data to a material
 * record, fills the name and description through the logic manager's text lookup, and starts an
 * async icon load; the load callback assigns the sprite. The go-forward button asks the UI system
 * for the activity window and, once it has loaded, switches it to the filter for the material's
 * select type. The tips and help-link buttons resolve more text IDs from the same record and do
 * nothing until SetContent has stored one.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class GetMaterialItem : DynamicScrollItem
    {
        public Image m_Icon;

        public Text m_ItemName;

        public Text m_Desc;

        /// <summary>
        /// Set only by SetContent from m_Data; every handler checks it for null, so an item that
        /// was never bound ignores clicks.
        /// </summary>
        private pelnelix.ResStrongMaterial m_ResMat = null;

        void OnDestroy()
        {
            m_Icon = null;
            m_ItemName = null;
            m_Desc = null;
            m_ResMat = null;
            m_Data = null;
        }

        public override void SetContent()
        {
            // The cast throws if m_Data holds another type; a null m_Data gives null, and
            // RefreshUiInfo then leaves the labels as they were.
            m_ResMat = (pelnelix.ResStrongMaterial)m_Data;
            RefreshUiInfo();
        }

        void RefreshUiInfo()
        {
            if (m_ResMat == null)
            {
                return;
            }

            m_ItemName.text = Singleton<StrongLogicManger>.Instance.GetMaterialTextWithID(m_ResMat.szName);
            m_Desc.text = Singleton<StrongLogicManger>.Instance.GetMaterialTextWithID(m_ResMat.szDesc);
            LoadIconSpriteAsync();
        }
        //前往 
        public void OnClickGoForward()
        {
            CyteTia.IUISys uiSystem = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            IUISys uiSys = (CyteTia.IUISys)CyteTia.Framework.GameKernel.Get(EServiceType.UISys);
            if (uiSys != null)
            {
                uiSys.ReqLoadUI(UIID.UIID_ACTIVITYUI, OnLoadedActivityUI, null, UILayer.UILayer_Illegal, null, null);
            }
        }

        void OnLoadedActivityUI(System.Object para, GameObject ui)
        {
            if (ui == null)
            {
                return;
            }

            ActivityUI scripUi = ui.GetComponent<ActivityUI>();
            if (scripUi == null || m_ResMat == null)
            {
                return;
            }

            // Select type 1 maps to Exp, 2 to Money and 3 to Item; any other value leaves the
            // activity window on its current filter and toggles.
            switch (m_ResMat.iActSelectType)
            {
                case 1:
                    {
                        scripUi.OnFilter_Exp(true);
                        SetToggleState(scripUi, "Exp");
                    }
                    break;
                case 3:
                    {
                        scripUi.OnFilter_Item(true);
                        SetToggleState(scripUi, "Item");
                    }
                    break;
                case 2:
                    {
                        scripUi.OnFilter_Money(true);
                        SetToggleState(scripUi, "Money");
                    }
                    break;
            }
        }

        void SetToggleState(ActivityUI uiScript, string selectToggle)
        {
            if (uiScript.m_SelectRoot == null)
            {
                return;
            }

            // Toggles are matched by GameObject name, so "Money" turns on the toggle named Money
            // and turns off every other one. This overload returns only active toggles, so
            // inactive ones keep their state.
            Toggle[] childrenToggle = uiScript.m_SelectRoot.GetComponentsInChildren<Toggle>();
            for (int i = 0; i < childrenToggle.Length; i++)
            {
                if (childrenToggle[i].gameObject.name == selectToggle)
                {
                    childrenToggle[i].isOn = true;
                }
                else
                {
                    childrenToggle[i].isOn = false;
                }
            }
        }

        void LoadIconSpriteAsync()
        {
            ISpriteManager spriteMgr = (ISpriteManager)GameKernel.Get(EServiceType.SpriteManager);
            if (spriteMgr != null && m_ResMat != null)
            {
                string resIconPath = Singleton<StrongLogicManger>.Instance.GetMaterialTextWithID(m_ResMat.szItemIcon);
                // The icon path is itself a text ID resolved through the logic manager. The sprite
                // appears only when the callback fires; a failed load is logged and the old sprite
                // stays.
                spriteMgr.LoadSpriteAsync(resIconPath, OnSpriteResourceLoaded, null);
            }
        }

        void OnSpriteResourceLoaded(Sprite sprite, string error, string resourcePath, System.Object customParam)
        {
            if (sprite == null)
            {
                Debug.Error("加載" + resourcePath + "資源失敗!! error=" + error);
            }
            else
            {
                if (m_Icon != null)
                {
                    m_Icon.sprite = sprite;
                }
            }
        }

        public void OnClickTips()
        {
            if (m_ResMat == null)
            {
                return;
            }

            string tip = Singleton<StrongLogicManger>.Instance.GetMaterialTextWithID(m_ResMat.szIconTips);
            // The tip is anchored to the icon's GameObject, so m_Icon must be assigned.
            Singleton<StrongLogicManger>.Instance.OnShowTips(m_Icon.gameObject, tip);
        }

        public void OnClickOpenUrl()
        {
            if (m_ResMat == null)
            {
                return;
            }

            string url = Singleton<StrongLogicManger>.Instance.GetMaterialTextWithID(m_ResMat.szHelpURL);
            SysUtl.OpenUrl(url, false, ApolloHelper.APOLLO_SCREENDIR.APO_SCREENDIR_SENSOR);
        }
    }
}
