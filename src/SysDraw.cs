/*
 * Fills the graphics settings panel. Three toggles show which draw-priority mode is stored, and
 * one shows whether both high resolution and high-resolution textures are off. The bloom toggle
 * reflects the local setting, or is locked off when the current hardware level disallows bloom.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

public class SysDraw : MonoBehaviour
{
    public Toggle m_uiDrawFirst;
    public Toggle m_uiSpeedFirst;
    public Toggle m_uiAutoFirst;
    public Toggle m_uiNotHighResolutionAndTexture;
    public Toggle m_uiBloom;

    void Start()
    {
        IMiscSettingSys settingSys = (IMiscSettingSys)Framework.GameKernel.Get(EServiceType.MiscSettingSys);
        if (settingSys == null)
            return;

        // All three toggles compare the same stored value with a different mode, so a value that
        // matches none of the modes leaves all three off.
        m_uiDrawFirst.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_DRAW_FIRST) == (int)ENMClientSetting_DrawFirst.CLIENTSETTING_DRAWFIRST_DRAW) ? true : false;
        m_uiSpeedFirst.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_DRAW_FIRST) == (int)ENMClientSetting_DrawFirst.CLIENTSETTING_DRAWFIRST_SPEED) ? true : false;
        m_uiAutoFirst.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_DRAW_FIRST) == (int)ENMClientSetting_DrawFirst.CLIENTSETTING_DRAWFIRST_AUTO) ? true : false;

        PerformanceDetector detecter = Framework.Singleton<PerformanceDetector>.Instance;
        if (detecter != null)
        {
            // On only when neither high resolution nor high-resolution textures is enabled
            // locally.
            m_uiNotHighResolutionAndTexture.isOn = !(detecter.localSettingHighResolution || detecter.localSettingHighResTexture);
           
            if (detecter.GetCurrentHardwareLevelSettings().m_bAllowBloom)
            {
                m_uiBloom.isOn = detecter.localSettingBloom;
            }
            else
            {
                // Forces bloom off, greys the Label text if that child exists, and shows the
                // DisableHint child if present.
                m_uiBloom.isOn = false;
                m_uiBloom.interactable = false;
                Transform text = m_uiBloom.gameObject.transform.FindChild("Label");
                Text t;
                if (text != null)
                {
                    t = text.GetComponent<Text>();
                    t.color = new Color(0.585f, 0.585f, 0.585f, 1f);
                }

                Transform disableHint = m_uiBloom.gameObject.transform.FindChild("DisableHint");
                if (disableHint != null)
                {
                    disableHint.gameObject.SetActive(true);
                }
            }
        }
    }

    void OnDestroy()
    {
        m_uiDrawFirst = null;
        m_uiSpeedFirst = null;
        m_uiAutoFirst = null;
        m_uiNotHighResolutionAndTexture = null;
        m_uiBloom = null;
    }
}
