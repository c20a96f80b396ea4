using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

/// <summary>
/// Chat text with emoji: the text holds a placeholder string where each emoji goes, and
/// GenerateImage lays an Image of the emoji's first frame over each placeholder, in order.
/// </summary>
public class ImageText : Text
{
    public List<ChatEmojiInfo> ImageInfo;

    private string m_strPlaceholder = string.Empty;
    private readonly List<Image> m_lstImages = new List<Image>();

    public void SetImageText(string strOriText, string strContent, string strPlaceholder)
    {
        m_strPlaceholder = strPlaceholder;
        text = strContent;
    }

    public void GenerateImage()
    {
        for (int i = 0; i < m_lstImages.Count; i++)
        {
            m_lstImages[i].gameObject.SetActive(false);
        }
        if (ImageInfo == null || string.IsNullOrEmpty(m_strPlaceholder))
        {
            return;
        }
        string strText = text;
        float fLineWidth = rectTransform != null ? rectTransform.rect.width : 0f;
        float x = 0f, y = 0f;
        int iEmoji = 0;
        for (int i = 0; i < strText.Length && iEmoji < ImageInfo.Count; i++)
        {
            if (string.CompareOrdinal(strText, i, m_strPlaceholder, 0, m_strPlaceholder.Length) == 0)
            {
                if (fLineWidth > 0f && x + fontSize > fLineWidth)
                {
                    x = 0f;
                    y -= fontSize;
                }
                PlaceImage(iEmoji, ImageInfo[iEmoji], x, y);
                iEmoji++;
                x += fontSize;
                i += m_strPlaceholder.Length - 1;
                continue;
            }
            char c = strText[i];
            if (c == '\n')
            {
                x = 0f;
                y -= fontSize;
                continue;
            }
            float w = c > 0x7f ? fontSize : fontSize * 0.5f;
            if (fLineWidth > 0f && x + w > fLineWidth)
            {
                x = 0f;
                y -= fontSize;
            }
            x += w;
        }
    }

    private void PlaceImage(int index, ChatEmojiInfo info, float x, float y)
    {
        if (index >= m_lstImages.Count)
        {
            GameObject go = new GameObject("Emoji" + index);
            go.AddComponent<RectTransform>();
            go.transform.SetParent(transform, false);
            m_lstImages.Add(go.AddComponent<Image>());
        }
        Image image = m_lstImages[index];
        image.gameObject.SetActive(true);
        image.sprite = (info.lstEmojiSequence != null && info.lstEmojiSequence.Count > 0) ? info.lstEmojiSequence[0] : null;
        RectTransform rt = image.rectTransform;
        rt.anchorMin = rt.anchorMax = new Vector2(0f, 1f);
        rt.pivot = new Vector2(0f, 1f);
        rt.sizeDelta = new Vector2(fontSize, fontSize);
        rt.anchoredPosition = new Vector2(x, y);
    }
}
