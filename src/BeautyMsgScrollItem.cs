/*
 * Renders one message row in a dynamic scroll list. SetContent reads a BeautyMsg from m_Data,
 * fills in the name and body, and adds a result line that starts with the message time. It then
 * sizes the content bubble to fit the text. Text no wider than 360 keeps one line, and the bubble
 * shrinks to the text width plus padding. Wider text wraps at 360, and its extra height pushes the
 * bubble, the result line and the row's preferred height downward. The baseline padding, height,
 * positions and row height come from the prefab through the UpdateData context-menu command, so
 * they must be captured again whenever the prefab layout changes.
 */
using CyteTia;
using UnityEngine;
using UnityEngine.UI;

public class BeautyMsgScrollItem : DynamicScrollItem
{
    public const string MSG_RESPONSE_STR_SUCC = " 您的紙條已經成功發送";

    public const string MSG_RESPONSE_STR_FAIL = " 美女主播當前不在線,請稍後再發！";

    /// <summary>
    /// This is the widest the body text may grow on one line, and it is also the fixed text width
    /// used once the text wraps.
    /// </summary>
    public const float MAX_CONTENT_TEXT_WIDTH = 360f;

    public Text m_RoleNameText;

    public Text m_ContentText;

    public Text m_MsgResText;

    public ContentSizeFitter m_ContentSizeFilter;

    public LayoutElement m_ItemLayoutElement;

    public RectTransform m_RoleNameRect;

    public RectTransform m_ContentRootRect;

    public RectTransform m_ContentTextRect;

    public RectTransform m_MsgResRect;

    /// <summary>
    /// Horizontal space the bubble adds around the text (bubble width minus text width); UpdateData
    /// overwrites this default.
    /// </summary>
    public float m_ContentTextPadding = 30f;

    /// <summary>
    /// Height of the body text as laid out in the prefab; the extra height of wrapped text is
    /// measured from this value.
    /// </summary>
    public float m_OriginContentTextHeight = 31f;

    public Vector3 m_OriginContentRootAnchoredPos = new Vector3(281.1f, -3.5f, 0f);

    public Vector3 m_ResMsgRectAnchoredPos = new Vector3(200f, -30f, 0f);

    public float m_LayoutElementPreferredHeight = 120f;

    /// <summary>
    /// Editor command that stores the current prefab geometry as the baseline, which SetContent
    /// later restores or offsets from.
    /// </summary>
    [ContextMenu("UpdateData")]
    private void UpdateData()
    {
        m_ContentTextPadding = m_ContentRootRect.rect.width - m_ContentTextRect.rect.width;
        m_OriginContentTextHeight = m_ContentTextRect.rect.height;

        m_OriginContentRootAnchoredPos = m_ContentRootRect.anchoredPosition3D;

        m_ResMsgRectAnchoredPos = m_MsgResRect.anchoredPosition3D;

        m_LayoutElementPreferredHeight = m_ItemLayoutElement.preferredHeight;
    }

    public override void SetContent()
    {
        // Data of any other type returns without changes, leaving whatever texts and layout were
        // set before.
        if(m_Data != null && m_Data is BeautyMsg)
        {
            BeautyMsg beautyMsgData = m_Data as BeautyMsg;

            m_RoleNameText.text = beautyMsgData.m_RoleName;
            m_ContentText.text = beautyMsgData.m_Content;

            // An m_Result of 0 selects the success suffix and any other value selects the failure
            // suffix. Both are prefixed with the time in 24-hour hours:minutes.
            if(0 == beautyMsgData.m_Result)
            {
                m_MsgResText.text = beautyMsgData.m_MsgTime.ToString("HH:mm") + MSG_RESPONSE_STR_SUCC;
            }
            else
            {
                m_MsgResText.text = beautyMsgData.m_MsgTime.ToString("HH:mm") + MSG_RESPONSE_STR_FAIL;
            }

            // Preferred width of the new text without wrapping, measured after the text is
            // assigned.
            float contentTextWidth = LayoutUtility.GetPreferredWidth(m_ContentTextRect);
            if(contentTextWidth <= MAX_CONTENT_TEXT_WIDTH)
            {
                // Narrow case: the fitter keeps the text at its preferred width, and every rect
                // returns to its baseline, which undoes offsets left by an earlier wrapped
                // message.
                m_ContentSizeFilter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;

                m_ContentRootRect.sizeDelta = new Vector2(contentTextWidth + m_ContentTextPadding, m_ContentRootRect.sizeDelta.y);
                m_ContentRootRect.anchoredPosition3D = m_OriginContentRootAnchoredPos;
                m_MsgResRect.anchoredPosition3D = m_ResMsgRectAnchoredPos;
                m_ItemLayoutElement.preferredHeight = m_LayoutElementPreferredHeight;
            }
            else
            {
                // Wide case: the fitter stops driving the width so the fixed 360 sticks, and the
                // preferred height measured next reflects the wrapped line count.
                m_ContentSizeFilter.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;

                m_ContentTextRect.sizeDelta = new Vector2(MAX_CONTENT_TEXT_WIDTH, m_ContentTextRect.sizeDelta.y);
                float contentTextHeight = LayoutUtility.GetPreferredHeight(m_ContentTextRect);

                m_ContentRootRect.sizeDelta = new Vector2(MAX_CONTENT_TEXT_WIDTH + m_ContentTextPadding, m_ContentRootRect.sizeDelta.y);

                m_ContentRootRect.anchoredPosition3D = m_OriginContentRootAnchoredPos;
                // Example: with a baseline of 31 and a wrapped height of 93, moveDist is 62. The
                // bubble moves down 31, the result line moves down 62, and the row grows from 120
                // to 182.
                float moveDist = contentTextHeight - m_OriginContentTextHeight;
                m_ContentRootRect.anchoredPosition3D = new Vector3(m_OriginContentRootAnchoredPos.x, m_OriginContentRootAnchoredPos.y - moveDist / 2f, m_OriginContentRootAnchoredPos.z);
                m_MsgResRect.anchoredPosition3D = new Vector3(m_ResMsgRectAnchoredPos.x, m_ResMsgRectAnchoredPos.y - moveDist, m_ResMsgRectAnchoredPos.z);

                m_ItemLayoutElement.preferredHeight = m_LayoutElementPreferredHeight + moveDist;
            }
        }
    }

    /// <summary>
    /// Drops the serialized references when the item is destroyed.
    /// </summary>
    private void OnDestroy()
    {
        m_RoleNameText = null;
        m_ContentText = null;
        m_MsgResText = null;
        m_ContentSizeFilter = null;
        m_ItemLayoutElement = null;
        m_RoleNameRect = null;
        m_ContentRootRect = null;
        m_ContentTextRect = null;
        m_MsgResRect = null;
    }
}
