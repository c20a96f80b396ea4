/*
 * One selectable country entry. Start fills its description from game text, and OnSelectChanged
 * shows or hides the entry and its active image, then tells listeners which country changed.
 */
using UnityEngine;
using UnityEngine.UI;
using System;
using CyteTia.Framework;

namespace CyteTia
{
    public class SelectCountry : MonoBehaviour
    {
        public net.ENMCountryID countryID;
        public Text yangDescText;
        public ENMGameTextID descTextID;
        public Image activeImage;
        public Image deactiveImage;
        public event Action<bool, net.ENMCountryID> OnSelectCountryChangedAction = null;

        void Start()
        {
            IGameTextManager gameText = (IGameTextManager)(GameKernel.Get(EServiceType.GameTextManager));
            if(gameText != null)
            {
                yangDescText.text = gameText.GetGameText(descTextID);
            }
        }

        public void OnSelectChanged(bool isSelected)
        {
            // Deselecting hides the entire GameObject, not just the active image.
            if (isSelected)
            {
                gameObject.SetActive(true);
            }
            else
            {
                gameObject.SetActive(false);
            }

            if(activeImage != null)
            {
                activeImage.gameObject.SetActive(isSelected);
            }


            // Listeners receive the new state and this entry's countryID, for example (false,
            // countryID) when the entry is deselected.
            if(OnSelectCountryChangedAction != null)
            {
                OnSelectCountryChangedAction(isSelected, countryID);
            }
        }
    }
}
