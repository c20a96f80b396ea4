/*
 * Holds an inspector-assigned array of Text fields for a scroll item and releases them on destroy.
 */
using UnityEngine;
using UnityEngine.UI;


public class YLScrollItem : MonoBehaviour
{
    public Text[] ParasText;

    void OnDestroy()
    {
        if(ParasText != null)
        {
            for(int i = 0; i < ParasText.Length; i++)
            {
                ParasText[i] = null;
            }
            ParasText = null;
        }
    }
}
