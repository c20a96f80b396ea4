/*
 * Holds the suggestion tab's inputs (account, phone, four type toggles and the text box), which
 * SystemSettingUI reads when it sends feedback.
 */
using UnityEngine;
using UnityEngine.UI;

public class SysSuggest : MonoBehaviour
{
    public InputField m_uiAccountInput;
    public InputField m_uiPhoneNumberInput;

    public Toggle m_uiAccountType;
    public Toggle m_uiItemType;
    public Toggle m_uiLoginSystemType;
    public Toggle m_uiOtherType;

    public InputField m_uiSuggestInput;

    void Destroy()
    {
        m_uiPhoneNumberInput = null;
        m_uiAccountType = null;
        m_uiItemType = null;
        m_uiLoginSystemType = null;
        m_uiOtherType = null;
        m_uiSuggestInput = null;
    }
}
