/*
 * Holds the sort buttons that YLSortButtonHelper walks on each click to reset every other button,
 * and clears those references on destroy.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;

namespace CyteTia
{
    public class YLSortButtonGroup : MonoBehaviour
    {
        public YLSortButtonHelper[] SortButtons;

        void OnDestroy()
        {
            if(SortButtons != null)
            {
                for (int i = 0; i < SortButtons.Length; ++i)
                    SortButtons[i] = null;
                SortButtons = null;
            }
        }
    }
}
