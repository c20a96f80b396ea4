/*
 * Shows a text on one of two labels chosen by a flag: a plain Text when the flag is set, otherwise
 * a NameLabelText. The other label is hidden so only one is visible.
 */
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using CyteTia;

/// <summary>
/// 图片飘动的值
/// </summary>
public class EffectTextHelper : MonoBehaviour
{
    public Text mTextHeroPlayer;
    public NameLabelText mTextOtherPlayer;

    /// <summary>
    /// Either label may be unassigned; a null one is skipped, so with both null the call does
    /// nothing.
    /// </summary>
    public void SetText(string strText,bool bIsHero)
    {
        if (bIsHero)
        {
            if (mTextHeroPlayer != null)
            {
                mTextHeroPlayer.gameObject.SetActive(true);
                mTextHeroPlayer.text = strText;
            }

            if (mTextOtherPlayer != null)
            {
                mTextOtherPlayer.gameObject.SetActive(false);
            }
        }
        else
        {
            if (mTextHeroPlayer != null)
            {
                mTextHeroPlayer.gameObject.SetActive(false);
            }

            if (mTextOtherPlayer != null)
            {
                mTextOtherPlayer.gameObject.SetActive(true);
                mTextOtherPlayer.SetText(strText);
            }
        }
    }
    void OnDestroy()
    {
        mTextHeroPlayer = null;
        mTextOtherPlayer = null;
    }
}
