/*
 * Holds one currency reward slot: Show toggles the root and hides the icon. SetCurrencyAward shows
 * the icon only when a sprite is given and always sets the value text. OnDestroy only drops the
 * references.
 */
using UnityEngine;
using CyteTia;
using UnityEngine.UI;

[System.Serializable]
public class CurrencyAwardData
{
    public GameObject root;
    public Image img;
    public Text valueText;

    public void Show(bool bShow)
    {
        if (root != null)
        {
            root.SetActive(bShow);
        }

        // The icon is hidden each time the slot is shown, so a slot reused without a sprite shows
        // no old icon.
        if (bShow && img != null)
        {
            img.gameObject.SetActive(false);
        }
    }

    public void SetCurrencyAward(Sprite kSprite, string strValue)
    {
        if (img != null && kSprite != null)
        {
            img.gameObject.SetActive(true);
            img.sprite = kSprite;
            img.material = PublicResource.data.CommonMaterial;
            img.SetNativeSize();
        }

        if (valueText != null)
        {
            valueText.text = strValue;
        }
    }

    public void OnDestroy()
    {
        root = null;
        img = null;
        valueText = null;
    }
}
