/*
 * Styles a Toggle's label text and icons for its on and off states. Awake subscribes OnValueChange
 * to the Toggle on the same object and applies the starting state's color and size. OnValueChange
 * switches which text object is shown and applies color, font size and, optionally, gradient
 * colors. The normal and selected text may be the same object; it is then hidden and shown again
 * within one call and ends up active with the current state's style.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.Events;
using UnityEngine.EventSystems;
using UiEffect;

//改变表签文本的color
public class ToggleColorChange : MonoBehaviour
{
    [Header("Toggle未选中时文本")]
    public Text m_normalText = null;
    [Header("Toggle选中时文本(可以与上面的相同)")]
    public Text m_selectedText = null;
    [Header("Toggle未选中时文本颜色")]
    public Color m_normalTextColor = new Color(147.0f / 255.0f, 158.0f / 255.0f, 176.0f / 255.0f, 255.0f / 255.0f);
    [Header("Toggle选中时文本颜色")]
    public Color m_selectedTextColor = new Color(255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f, 255.0f / 255.0f);
    [Header("Toggle选中时文本大小")]
    public int m_selectedTextSize = -1;
    [Header("Toggle未选中时文本大小(可以与上面的相同)")]
    public int m_normalTextSize = -1;
    [Header("Toggle未选中时图标")]
    public Image m_imageNormal;
    [Header("Toggle选中时图标(可以与上面的相同)")]
    public Image m_imageSelTag;
    [Header("是否使用渐变文本")]
    public bool m_bIfChangeGradientColor = false;//是否使用渐变文本
    /// <summary>
    /// The four top and bottom colors are used only when m_bIfChangeGradientColor is set.
    /// </summary>
    public Color m_normalTextTopColor;
    public Color m_normalTextBottomColor;
    public Color m_selectedTextTopColor;
    public Color m_selectedTextBottomColor;
    // Use this for initialization
    void Awake()
    {
        // Requires a Toggle on this object, since its events and isOn drive everything below.
        Toggle toggleComp = gameObject.GetComponent<Toggle>();
        toggleComp.onValueChanged.AddListener(OnValueChange);
        // Awake only recolors and resizes the text for the current state; it neither switches
        // which text is active nor applies gradient colors, which happens only on the first
        // OnValueChange.
        if (!toggleComp.isOn)
        {
            if (m_normalText != null)
            {
                m_normalText.color = m_normalTextColor;
                if (m_normalTextSize != -1)
                {
                    m_normalText.fontSize = m_normalTextSize;
                }
            }
        }
        else if (toggleComp.isOn)
        {
            if (m_selectedText != null)
            {
                m_selectedText.color = m_selectedTextColor;
                if (m_selectedTextSize != -1)
                {
                    m_selectedText.fontSize = m_selectedTextSize;
                }
            }
        }

        // The icons are set from isOn here too, so they are right even before any value change.
        if (m_imageNormal)
        {
            m_imageNormal.gameObject.SetActive(!toggleComp.isOn);
        }
        if (m_imageSelTag != null)
        {
            m_imageSelTag.gameObject.SetActive(toggleComp.isOn);
        }

    }

    public void OnValueChange(bool isOn)
    {
        if (isOn)
        {
            if (m_normalText != null)
            {
                m_normalText.gameObject.SetActive(false);
            }

            if (m_selectedText != null)
            {
                m_selectedText.gameObject.SetActive(true);
                m_selectedText.color = m_selectedTextColor;
                if (m_selectedTextSize != -1)
                {
                    m_selectedText.fontSize = m_selectedTextSize;
                }
                // Gradient colors apply only if the selected text also has a GradientColor
                // component; otherwise this is skipped without error.
                if (m_bIfChangeGradientColor)
                {
                    UiEffect.GradientColor gradientComp = m_selectedText.GetComponent<UiEffect.GradientColor>();
                    if (gradientComp != null)
                    {
                        gradientComp.colorTop = m_selectedTextTopColor;
                        gradientComp.colorBottom = m_selectedTextBottomColor;
                    }
                }
            }
        }
        else
        {
            if (m_selectedText != null)
            {
                m_selectedText.gameObject.SetActive(false);
            }

            if (m_normalText != null)
            {
                m_normalText.gameObject.SetActive(true);
                m_normalText.color = m_normalTextColor;
                if (m_normalTextSize != -1)
                {
                    m_normalText.fontSize = m_normalTextSize;
                }
                // Same as the selected branch: no GradientColor component means the gradient step
                // is skipped.
                if (m_bIfChangeGradientColor)
                {
                    UiEffect.GradientColor gradientComp = m_normalText.GetComponent<UiEffect.GradientColor>();
                    if (gradientComp != null)
                    {
                        gradientComp.colorTop = m_normalTextTopColor;
                        gradientComp.colorBottom = m_normalTextBottomColor;
                    }
                }
            }
        }
        if (m_imageNormal)
        {
            m_imageNormal.gameObject.SetActive(!isOn);
        }
        if (m_imageSelTag != null)
        {
            m_imageSelTag.gameObject.SetActive(isOn);
        }
    }

    void OnDestroy()
    {
        m_normalText = null;
        m_selectedText = null;
        m_imageNormal = null;
        m_imageSelTag = null;
    }
}
