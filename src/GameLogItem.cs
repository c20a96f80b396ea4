/*
 * Fills one chat-log row with a time-stamped system message, then sizes the row over several
 * frames. UpdateLogItemUI writes the texts and arms a chain of flags that Update walks one step
 * per frame, so each step reads layout that Unity has rebuilt since the step before. The steps
 * are: text size and padding, then the row's preferred height, then the root's anchoring against
 * the panel.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

public class GameLogItem : MonoBehaviour
{
    /// <summary>
    /// Text whose preferred width is at or below this keeps a shrink-wrapped bubble; wider text
    /// keeps the fixed fitter width and wraps.
    /// </summary>
    public const float MAX_CONTENT_TEXT_WIDTH = 317; //hardcode

    public ChatContentInfo kInfo = null;
    public Text m_texTime = null;
    public Text m_texLogContent = null;
    /// <summary>
    /// Size applied to the fitter's RectTransform before its fit modes are set; with an
    /// unconstrained horizontal fit, the width stays at this value.
    /// </summary>
    public float fContentFitterWidth = 0;
    public float fContentFitterHeight = 0;
    public RectTransform LogContentRect = null;
    public RectTransform LogTextRect = null;
    public ContentSizeFitter LogTextContentSizeFitter = null;
    public VerticalLayoutGroup LogTextVerticalLayoutGroup = null;
    public RectTransform LogContentRootRect = null;
    public RectTransform PanelrectRect = null;
    public LayoutElement layoutElement = null;

    public void UpdateLogItemUI()
    {
        if(kInfo != null)
        {
            System.DateTime dt = TimeUtility.GetDateTime(kInfo.TimeStamp);
            // Shows only hours and minutes after a fixed label, and the label's colour follows the
            // message's Color.
            m_texTime.text = "系統：" + dt.ToString("HH:mm");
            m_texTime.color = kInfo.Color;
            m_texLogContent.text = kInfo.OriContent;
            // Resetting nCount restarts the frame wait even if an earlier update was still
            // pending.
            bDelayUpte = true;
            nCount = 0;
        }
    }

    private bool bDelayUpte = false;
    private int nCount = 0;
    private bool bDelayLayoutElementUpdate = false;
    private bool bShowGameObject = false;
    private bool bDelaySetAnchor = false;
    #region MONO
    /// <summary>
    /// Steps are checked in the reverse of the order they are armed, so each runs on a later frame:
    /// after UpdateLogItemUI, frame 1 counts to 1, frame 2 sizes the content, frame 3 sets z and
    /// the preferred height, and frame 4 sets the anchors.
    /// </summary>
    void Update()
    {
        if (bShowGameObject)
        {
            Vector3 vec = gameObject.transform.localPosition;
            // Keeps x and y and moves the row to local z 10.
            gameObject.transform.localPosition = new Vector3(vec.x, vec.y, 10.0f);
            bShowGameObject = false;
        }
        if (bDelaySetAnchor)
        {
            SetAnchorPos();
            bDelaySetAnchor = false;
        }
        if (bDelayLayoutElementUpdate)
        {
            CalculatePos();
            bDelayLayoutElementUpdate = false;
        }
        if (bDelayUpte)
        {
            ++nCount;
            if (nCount > 1)
            {
                SetContentSize();
                bShowGameObject = true;
                nCount = 0;
                bDelayUpte = false;
            }
        }
    }

    private void SetAnchorPos()
    {
        if (LogContentRootRect != null)
        {
            Rect mRect = LogContentRootRect.rect;
            Vector2 size = mRect.size;
            // A root taller than the panel is pinned to the bottom with a bottom pivot so its
            // lower edge stays in view; otherwise it hangs from the top.
            if (size.y > PanelrectRect.rect.size.y)
            {
                LogContentRootRect.anchorMax = new Vector2(0.5f, 0f);
                LogContentRootRect.anchorMin = new Vector2(0.5f, 0f);
                LogContentRootRect.pivot = new Vector2(0f, 0f);
            }
            else
            {
                LogContentRootRect.anchorMax = new Vector2(0.5f, 1f);
                LogContentRootRect.anchorMin = new Vector2(0.5f, 1f);
                LogContentRootRect.pivot = new Vector2(0f, 1f);
            }
        }
    }

    private void CalculatePos()
    {
        // For example, content 80 high gives the row a preferred height of 115.
        float fElementHeight = LogContentRect.rect.height + 35f; //35: imageheight
        CalculatePos(fElementHeight);
    }

    private void CalculatePos(float fElementHeight)
    {
        SceneActor a = ((IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHero();
        // Without a hero or a layout element, the height is not set and the anchoring step is
        // never armed.
        if (a != null && layoutElement != null)
        {
            layoutElement.preferredHeight = fElementHeight;
            bDelaySetAnchor = true;                
        }
    }

    private void SetContentSize()
    {
        // Read after the frame wait, so the preferred width reflects the newly set text.
        float fPreferredWidth = LayoutUtility.GetPreferredWidth(LogTextRect);
        if (fPreferredWidth <= MAX_CONTENT_TEXT_WIDTH)
        {
            if (LogTextContentSizeFitter != null)
            {
                LogTextContentSizeFitter.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(fContentFitterWidth, fContentFitterHeight);
                LogTextContentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
                LogTextContentSizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
            if (LogTextVerticalLayoutGroup != null)
            {
                LogTextVerticalLayoutGroup.padding.left = 20;
                LogTextVerticalLayoutGroup.padding.right = 15;
                LogTextVerticalLayoutGroup.padding.top = 0;
                LogTextVerticalLayoutGroup.padding.bottom = 0;
            }
        }
        else
        {
            if (LogTextVerticalLayoutGroup != null)
            {
                LogTextVerticalLayoutGroup.padding.left = 20;
                LogTextVerticalLayoutGroup.padding.right = 10;
                LogTextVerticalLayoutGroup.padding.top = 10;
                LogTextVerticalLayoutGroup.padding.bottom = 10;
            }
            if (LogTextContentSizeFitter != null)
            {
                LogTextContentSizeFitter.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(fContentFitterWidth, fContentFitterHeight);
                LogTextContentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
                LogTextContentSizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
        }
        bDelayLayoutElementUpdate = true;
    }

    void OnDestroy()
    {
        kInfo = null;
        m_texTime = null;
        m_texLogContent = null;
        LogContentRect = null;
        LogTextRect = null;
        LogTextContentSizeFitter = null;
        LogTextVerticalLayoutGroup = null;
        LogContentRootRect = null;
        PanelrectRect = null;
        layoutElement = null;
    }
    #endregion
}
