/*
 * Fills one attribute row with a name, a value and an optional bonus. It plays an upgrade effect
 * on the row only when the row's index falls inside the estimated visible window of the scrolled
 * parent.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;


namespace CyteTia
{
    public class DestinyAttribute : MonoBehaviour
    {
        public Text nameTxt;
        public Text valueTxt;

        public GameObject attAddObj;
        public Text addValueTxt;

        void OnDestroy()
        {
            nameTxt = null;
            valueTxt = null;
            attAddObj = null;
            addValueTxt = null; 
        }

        public void UpdateElement(string name, string value, bool hasAttAdd, string addValue)
        {
            if(nameTxt != null)
            {
                nameTxt.text = name;
            }

            if(valueTxt != null)
            {
                valueTxt.text = value;
            }

            // The bonus part changes only when both of its objects are assigned; otherwise it
            // keeps its previous state.
            if(addValueTxt != null && attAddObj!=null && attAddObj.gameObject!=null)
            {
                if(hasAttAdd)
                {
                    attAddObj.gameObject.SetActive(true);
                    addValueTxt.gameObject.SetActive(true);
                    addValueTxt.text = addValue;
                }
                else
                {
                    attAddObj.gameObject.SetActive(false);
                    addValueTxt.gameObject.SetActive(false);

                }
            }
        }

        /// <summary>
        /// Estimates the first visible index from the parent's anchored y plus 65, in steps of 34,
        /// rounding up when the remainder reaches 60% of a step, and accepts six indices from
        /// there. For example, y=100 gives 165, and 165/34 is 4 with remainder 29 ≥ 20.4, so the
        /// index is 5 and rows 5 to 10 count as visible.
        /// </summary>
        private bool ItemIsVisibleArea(int currIndex)//当item的idx对应的数值在可视幅度内
        {
            float item_height = 34f;
            RectTransform parentRect = gameObject.transform.parent.GetComponent<RectTransform>();
            // A parent without a RectTransform is treated as not visible.
            if(parentRect == null)
            {
                return false;
            }
           
            float scrollRect_pos = parentRect.anchoredPosition.y;
            float adjustScrollRect_pos = scrollRect_pos + 65;
            int realindex = (int)(adjustScrollRect_pos / item_height);
            if (adjustScrollRect_pos % item_height >= item_height * 0.6f)
            {
                realindex++;
            }
            int visa_Cnt = 6;
            if (realindex < 1 + currIndex && realindex + visa_Cnt > currIndex)
            {
                return true;
            }
            return false;
        }

        public void PlayUpgradeEff(int currIndex)
        {
            if(!this.ItemIsVisibleArea(currIndex))
            {
                return;
            }
            // Attaches the effect prefab under this row; when it arrives, its position is zeroed
            // and it is named EFF, and a null result is ignored.
            UI_Utl.AttachPrefabToUIObj("Resources/Effect/ui/Y_UI_changtiao.prefab", gameObject, (GameObject attachedObj) =>
            {
                if (attachedObj == null)
                {
                    return;
                }
                attachedObj.transform.localScale = Vector2.one;
                attachedObj.transform.localPosition = Vector3.zero;
                attachedObj.name = "EFF";
            });
        }
    }

}
