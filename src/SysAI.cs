/*
 * Fills the auto-play settings panel from stored client settings. Each toggle is on when its
 * stored value is nonzero, and each slider or combo box gets its stored value clamped into range
 * before its label is written. If the settings service is missing, Start returns and the controls
 * keep their prefab state. The value-changed handlers only copy each slider's current value into
 * its label.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

public class SysAI : MonoBehaviour
{
    public Toggle m_uiEatPill;
    public Slider m_uiEatPillSlider;
    public Text m_uiEatPillText;
    public Toggle m_uiBuyPill;
    public Toggle m_uiAutoPickItem;
    public Toggle m_uiItemWhite;
    public Toggle m_uiItemBlue;
    public Toggle m_uiItemYellow;
    public Toggle m_uiItemPill;
    public ComboBox m_uiAutuKillMonster;
    public Toggle m_uiBackWorld;
    public Slider m_uiAutoBackWorld;
    public Text m_uiAutoBackWorldText;
    public Slider m_uiAutoBackWorldGap;
    public Text m_uiAutoBackWorldGapText;

    void Start()
    {
        IMiscSettingSys settingSys = (IMiscSettingSys)Framework.GameKernel.Get(EServiceType.MiscSettingSys);
        if (settingSys == null)
            return;

        // Any nonzero value, negatives included, counts as on.
        m_uiEatPill.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_EAT_PILL) == 0) ? false : true;
        
        int iEatPillSliderValue = (int)(settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_EAT_HP_PROPORTION));
        // Clamped to 0..100, so a stored 150 shows as 100 on both the slider and its label.
        if (iEatPillSliderValue < 0)
        {
            iEatPillSliderValue = 0;
        }
        if (iEatPillSliderValue > 100)
        {
            iEatPillSliderValue = 100;
        }
        m_uiEatPillSlider.value = iEatPillSliderValue;
        m_uiEatPillText.text = iEatPillSliderValue.ToString();

        m_uiBuyPill.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_BUY_PILL) == 0) ? false : true;
        m_uiAutoPickItem.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_AUTO_PICK_ITEM) == 0) ? false : true;

        // The four pick toggles each read their own setting and are set independently of the
        // auto-pick toggle.
        m_uiItemWhite.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_PICK_WHITE) == 0) ? false : true;
        m_uiItemBlue.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_PICK_BLUE) == 0) ? false : true;
        m_uiItemYellow.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_PICK_YELLOW) == 0) ? false : true;
        m_uiItemPill.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_PICK_PROP) == 0) ? false : true;

        int iKillMonsterIndex = (int)(settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_ATK_RANGE));
        // Keeps the combo index inside MiscSettingSys.ATK_RANGE_ARR. With four entries, a stored 7
        // becomes 3 and a stored -2 becomes 0.
        if (iKillMonsterIndex < 0)
        {
            iKillMonsterIndex = 0;
        }
        else if (iKillMonsterIndex >= MiscSettingSys.ATK_RANGE_ARR.Length)
        {
            iKillMonsterIndex = MiscSettingSys.ATK_RANGE_ARR.Length - 1;
        }
        m_uiAutuKillMonster.SetComboxIndex(iKillMonsterIndex);

        m_uiBackWorld.isOn = (settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_AUTO_BACK_WORLD) == 0) ? false : true;

        int iAutoBackWorldValue = settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_AUTO_BACK_WORLD_AUTO);
        // Clamped to 0..30, so a stored 45 is shown as 30.
        if (iAutoBackWorldValue < 0)
        {
            iAutoBackWorldValue = 0;
        }
        if (iAutoBackWorldValue > 30)
        {
            iAutoBackWorldValue = 30;
        }
        m_uiAutoBackWorld.value = iAutoBackWorldValue;
        m_uiAutoBackWorldText.text = iAutoBackWorldValue.ToString();

        int iAutoBackWorldGapValue = settingSys.GetClientSetting((int)ENMClientSettingFuncId.CLIENTSET_AUTO_BACK_WORLD_GAP);
        // This range starts at 5, not 0: a stored 0 shows as 5, and a stored 120 shows as 100.
        if (iAutoBackWorldGapValue < 5)
        {
            iAutoBackWorldGapValue = 5;
        }
        if (iAutoBackWorldGapValue > 100)
        {
            iAutoBackWorldGapValue = 100;
        }
        m_uiAutoBackWorldGap.value = iAutoBackWorldGapValue;
        m_uiAutoBackWorldGapText.text = iAutoBackWorldGapValue.ToString();
    }

    /// <summary>
    /// Keeps the label in step with the slider as it moves; this handler saves nothing.
    /// </summary>
    public void OnEatPillSliderValueChanged()
    {
        m_uiEatPillText.text = m_uiEatPillSlider.value.ToString();
    }

    public void OnAutoBackWorldValueChanged()
    {
        m_uiAutoBackWorldText.text = m_uiAutoBackWorld.value.ToString();
    }

    public void OnAutoBackWorldGapValueChanged()
    {
        m_uiAutoBackWorldGapText.text = m_uiAutoBackWorldGap.value.ToString();
    }

    void OnDestroy()
    {
        // Drops the serialized control references when the panel is destroyed.
        m_uiEatPill = null;
        m_uiEatPillSlider = null;
        m_uiEatPillText = null;
        m_uiBuyPill = null;
        m_uiAutoPickItem = null;
        m_uiItemWhite = null;
        m_uiItemBlue = null;
        m_uiItemYellow = null;
        m_uiItemPill = null;
        m_uiAutuKillMonster = null;
        m_uiBackWorld = null;
        m_uiAutoBackWorld = null;
        m_uiAutoBackWorldText = null;
        m_uiAutoBackWorldGap = null;
        m_uiAutoBackWorldGapText = null;
    }
}
