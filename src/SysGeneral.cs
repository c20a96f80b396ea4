/*
 * Fills the general settings page from stored client settings and the feature-gating service, and
 * handles its buttons. The legal buttons open URLs read from config data, rename opens the rename
 * dialog, region selection loads the region picker, and relogin asks for confirmation before
 * returning to the EnterGame scene. SetRegionText lets the region picker write the chosen region
 * name back into this page.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

public class SysGeneral : MonoBehaviour
{
    public Toggle m_uiDress;
    public Toggle m_uiTeam;
    public Toggle m_uiFamilyName;
    public Toggle m_uiOtherEffect;
    public Toggle m_uititle;
    public Toggle m_uiSkillVabrate;
    public Toggle m_uiShowRegion;
    public Text m_TextRegion;

    public Button ReLoginBtn;

    void Start()
    {
        IMiscSettingSys settingSys = (IMiscSettingSys)Framework.GameKernel.Get(EServiceType.MiscSettingSys);
        if (settingSys == null)
            return;

        // Each toggle is on when its stored value is nonzero.
        m_uiDress.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_DRESS) == 0) ? false : true;
        m_uiTeam.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_TEAM) == 0) ? false : true;
        m_uiFamilyName.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_FAMILY) == 0) ? false : true;
        m_uiOtherEffect.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_F_NAME) == 0) ? false : true;
        m_uititle.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_TITLE) == 0) ? false : true;
        m_uiSkillVabrate.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_SERVER_PUSH) == 0) ? false : true;

        bool bShowChatRegion = false;
        IGrayCtrlSys ctrlSys = Framework.GameKernel.Get(EServiceType.GrayCtrlSys) as IGrayCtrlSys;
        IChatSys chatSys = Framework.GameKernel.Get(EServiceType.ChatSys) as IChatSys;
        // The region toggle is shown only when the gating service exists and the IP address
        // function is not gray; without that service it stays hidden.
        if (ctrlSys != null)
        {
            if (!ctrlSys.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_IP_ADDR))
            {
                bShowChatRegion = true;
            }
        }

        if (bShowChatRegion)
        {
            m_uiShowRegion.gameObject.SetActive(true);
            int iSettingValue = settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_SHOW_CHAT_REGION);
            if (chatSys != null)
            {
                // The chat service interprets the stored value itself, rather than this code
                // comparing it with zero.
                m_uiShowRegion.isOn = chatSys.IsShowChatRegion(iSettingValue);
            }
        }
        else
        {
            m_uiShowRegion.gameObject.SetActive(false);
        }

        if (m_TextRegion != null)
        {
            if (chatSys != null)
            {
                m_TextRegion.text = chatSys.GetCurrRegionName();
            }
        }

        if (ReLoginBtn != null)
        {
            IGrayCtrlSys gray = Framework.GameKernel.Get<IGrayCtrlSys>(EServiceType.GrayCtrlSys);
            // The default here is the opposite of the region toggle's: the relogin button is
            // hidden only when the service exists and marks account change as gray, and is shown
            // otherwise.
            if (gray != null && gray.IsGray(net.ENMFunctionID.ENM_FUNCTION_ID_CHANGE_ACCOUNT))
            {
                ReLoginBtn.gameObject.SetActive(false);
            }
            else
            {
                ReLoginBtn.gameObject.SetActive(true);
            }
        }
    }

    void OnDestroy()
    {
        m_uiDress = null;
        m_uiTeam = null;
        m_uiFamilyName = null;
        m_uiOtherEffect = null;
        m_uititle = null;
        m_uiSkillVabrate = null;
        m_uiShowRegion = null;
        m_TextRegion = null;
        ReLoginBtn = null;
    }

    public void OnClickPrivacy()
    {
        // The URL is read from config data at click time, so the page opened follows the current
        // config entry.
        SysUtl.OpenUrl(Framework.Singleton<DataConfSys>.Instance.GetStringData((int)DataConfEnum.EDataConfType_PRIVACY_URL));
    }

    public void OnClickService()
    {
        SysUtl.OpenUrl(Framework.Singleton<DataConfSys>.Instance.GetStringData((int)DataConfEnum.EDataConfType_SERVICE_URL));
    }

    public void OnClickAllow()
    {
        SysUtl.OpenUrl(Framework.Singleton<DataConfSys>.Instance.GetStringData((int)DataConfEnum.EDataConfType_ALLOWANCE_URL));
    }

    public void OnClickReName()
    {
        ReNameUI.OpenRename();
    }

    public void OnClickReLoginBtn()
    {
        Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_RELOGIN, true,
            delegate(object para)
            {
                // Tears down the session in a fixed sequence: report, log out, free unused
                // resources, reset the kernel service level to 0, destroy objects tagged
                // InStartScene, then load the EnterGame scene.
                ReportService.GetInstance().ReportLog("ChangeAccount");
                IBaseProtocalSys proto = Framework.GameKernel.Get<IBaseProtocalSys>(EServiceType.BaseProtocalSys);
                if (proto != null)
                {
                    proto.LogOut();
                }

                IResourceManager resMgr = Framework.GameKernel.Get<IResourceManager>(EServiceType.ResourceManager);
                if (resMgr != null)
                {
                    resMgr.ClearUnusedResources(false);
                }

                Framework.GameKernel.ServiceLevel = 0;

                GameObject[] objs = GameObject.FindGameObjectsWithTag("InStartScene");
                foreach (GameObject obj in objs)
                {
                    GameObject.Destroy(obj);
                }

                Application.LoadLevel("EnterGame");
            });
    }

    public void OnClickSelectRegion()
    {
        IUISys sys = Framework.GameKernel.Get(EServiceType.UISys) as IUISys;
        if (sys != null)
        {
            sys.ReqLoadUI(UIID.UIID_SelectChatRegionUI);
        }
    }

    public void SetRegionText(string strRegionText)
    {
        // Called by SelectRegionUI after a save or reset; it does nothing if the label is not
        // assigned.
        if (m_TextRegion != null)
        {
            m_TextRegion.text = strRegionText;
        }
    }
}
