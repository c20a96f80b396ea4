/*
 * Sizes and reveals one chat entry over several frames so that Unity's UI layout can settle
 * between steps. SetImageText hides the entry by pushing it far along z, sets its color and text,
 * and arms a frame counter. Update then runs the remaining stages in order, one frame apart. First
 * SetContentSize fixes the text box size, then CalculateElement copies the resulting height into
 * the LayoutElement, and finally SetChatRootAnchor re-anchors the shared scroll root and the entry
 * is shown. Each stage sets the flag that the next stage waits on.
 */
using UnityEngine;
using UnityEngine.UI;

public class ChatUIStableContent : MonoBehaviour
{
    /// <summary>
    /// The root is compared against the panel's height to choose whether the root is pinned at the
    /// bottom or at the top.
    /// </summary>
    public RectTransform rectChatContentRoot;
    public RectTransform rectChatContentPanel;

    public RectTransform rectChatContent;
    public ImageText imageText;
    public RectTransform rectText;
    public ContentSizeFitter chatTextContentSizeFitter;
    public LayoutElement layoutElement;

    /// <summary>
    /// Width limit for one line of text. Text whose preferred width exceeds it is boxed at this
    /// width and fContentFitterHeight, and the fitter then controls the height.
    /// </summary>
    public float fContentFitterWidth;
    public float fContentFitterHeight;
    public float MAX_CONTENT_TEXT_WIDTH = 380.0f;

    /// <summary>
    /// Together with nSetContentCount, this delays SetContentSize until the second Update after
    /// SetImageText.
    /// </summary>
    private bool bSetContentSize = false;
    private int nSetContentCount = 0;

    private bool bSetLayoutElement = false;

    private bool bDelaySetAnchor = false;
    
    void OnDestroy()
    {
        rectChatContentRoot = null;
        rectChatContentPanel = null;

        rectChatContent = null;
        imageText = null;
        rectText = null;
        chatTextContentSizeFitter = null;
        layoutElement = null;
    }

    /// <summary>
    /// The stages are checked in reverse order of execution. A flag set by one stage is therefore
    /// only seen on the next frame, never in the same Update.
    /// </summary>
    void Update()
    {
        if(bDelaySetAnchor)
        {
            SetChatRootAnchor();
            SetVisible(gameObject.transform, true);
            bDelaySetAnchor = false;
        }
        if(bSetLayoutElement)
        {
            CalculateElement();
            bDelaySetAnchor = true;
            bSetLayoutElement = false;
        }
        if (bSetContentSize)
        {
            // SetImageText resets the count to 0. The first Update makes it 1 and waits, and the
            // second makes it 2 and sizes the content.
            nSetContentCount++;
            if (nSetContentCount > 1)
            {
                SetContentSize();
                bSetLayoutElement = true;
                bSetContentSize = false;
                nSetContentCount = 0;
            }
        }
    }

    /// <summary>
    /// Hides by moving z to 1000000 instead of deactivating, so the object stays active and keeps
    /// taking part in layout; x and y are kept.
    /// </summary>
    public void SetVisible(Transform transform,bool bVisible)
    {
        Vector3 vec = transform.localPosition;
        if (bVisible)
        {
            transform.localPosition = new Vector3(vec.x, vec.y, 0);
        }
        else
        {
            transform.localPosition = new Vector3(vec.x, vec.y, 1000000);
        }
    }
    public void SetImageText(string strOriText, string strContent,string strImageText, CyteTia.ChatContentInfo kInfo, ChatUI_Stable.EnmChatContentType eType)
    {
        SetVisible(gameObject.transform, false);
        // White is the default for ChatContent without info and for any unlisted type. LogContent
        // always uses one fixed color.
        Color32 ln = new Color32(255, 255, 255, 255);
        switch (eType)
        {
            case ChatUI_Stable.EnmChatContentType.ChatContent:
                if(kInfo!=null)
                {
                    Color32 color = kInfo.Color;
                    ln = new Color32(color.r, kInfo.Color.g, kInfo.Color.b, kInfo.Color.a);
                }
                break;
            case ChatUI_Stable.EnmChatContentType.LogContent:
                ln = new Color32(177, 75, 255, 255);
                break;
			default:
				break;
        }

        if (imageText != null)
        {
            imageText.color = ln;
            imageText.SetImageText(strOriText, strContent, strImageText);
            if(kInfo!=null)
            {
                // Image info is assigned after the text, and only when a ChatContentInfo was
                // given.
                imageText.ImageInfo = kInfo.lstImageInfo;
            }
            // Resetting the counter here restarts the delay if a new text arrives while an earlier
            // sizing is still pending.
            bSetContentSize = true;
            nSetContentCount = 0;
        }
    }

    /// <summary>
    /// Reads the text's preferred size from the layout system. If it fits within
    /// fContentFitterWidth, for example 250 against 380, the text and the content get exactly that
    /// size and the fitter drives width only. If it is wider, for example 500, both are set to the
    /// fixed width and height and the fitter drives height so the text wraps. GenerateImage runs
    /// even when a required reference is missing and sizing was skipped.
    /// </summary>
    private void SetContentSize()
    {
        Transform transform = gameObject.transform;
        if (transform != null && layoutElement != null && imageText!=null && chatTextContentSizeFitter!=null && rectText!=null)
        {
            float PreferredWidth = LayoutUtility.GetPreferredWidth(rectText);
            float PreferredHeight = LayoutUtility.GetPreferredHeight(rectText);

            if(PreferredWidth<=fContentFitterWidth)
            {
                //设置Text的大小
                rectText.sizeDelta = new Vector2(PreferredWidth, PreferredHeight);
                //设置ChatContent的大小
                rectChatContent.sizeDelta = new Vector2(PreferredWidth, PreferredHeight);

                chatTextContentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.PreferredSize;
                chatTextContentSizeFitter.verticalFit = ContentSizeFitter.FitMode.Unconstrained;
            }
            else
            {
                //设置Text的大小
                chatTextContentSizeFitter.gameObject.GetComponent<RectTransform>().sizeDelta = new Vector2(fContentFitterWidth, fContentFitterHeight);
                //设置ChatContent的大小
                rectChatContent.sizeDelta = new Vector2(fContentFitterWidth, fContentFitterHeight);

                chatTextContentSizeFitter.horizontalFit = ContentSizeFitter.FitMode.Unconstrained;
                chatTextContentSizeFitter.verticalFit = ContentSizeFitter.FitMode.PreferredSize;
            }
        }
        if(imageText!=null)
        {
            imageText.GenerateImage();
        }
    }

    private void CalculateElement()
    {
        // Runs one frame after SetContentSize, so the fitter's height has had a layout pass to
        // apply before it is copied into the LayoutElement.
        float fH = rectChatContent.rect.height;
        if (layoutElement != null)
        {
            layoutElement.preferredHeight = fH;
        }
    }

    /// <summary>
    /// When the root is taller than the panel, anchor and pivot are set to bottom-centre so the
    /// root's bottom edge stays fixed; otherwise they are set to top-centre.
    /// </summary>
    private void SetChatRootAnchor()
    {
        Rect rect = rectChatContentRoot.rect;
        if (rect.height > rectChatContentPanel.rect.height)
        {
            rectChatContentRoot.anchorMax = new Vector2(0.5f, 0);
            rectChatContentRoot.anchorMin = new Vector2(0.5f, 0);
            rectChatContentRoot.pivot = new Vector2(0.5f, 0);
        }
        else
        {
            rectChatContentRoot.anchorMax = new Vector2(0.5f, 1);
            rectChatContentRoot.anchorMin = new Vector2(0.5f, 1);
            rectChatContentRoot.pivot = new Vector2(0.5f, 1);
        }
    }
}
