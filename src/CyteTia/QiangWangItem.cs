/*
 * Shows one country's slot in the occupation panel: the country flag, plus either the occupier's
 * portrait and name or the no-king text.
 */
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class QiangWangItem : MonoBehaviour
    {
        [SerializeField]
        private Image BkgImg;

        [SerializeField]
        private Image CountryImg;

        [SerializeField]
        private Image HeroImg;

        [SerializeField]
        private Text NameText;

        [SerializeField]
        private Text NoKingText;

        /// <summary>
        /// Matched against each occupy entry's country ID in QiangWangUI.UpdateUI and cast to byte
        /// for the flag-sprite lookup.
        /// </summary>
        public int CountryID;

        void OnDestroy()
        {
            this.BkgImg = null;
            this.CountryImg = null;
            this.HeroImg = null;
            this.NameText = null;
            this.NoKingText = null;
        }

        /// <summary>
        /// Each child reference is optional and skipped when null. With hasKing true the
        /// background, portrait and name are shown and the no-king text hidden, and false does the
        /// reverse. The flag is refreshed only while a QiangWangUI panel exists, since the sprite
        /// comes from it.
        /// </summary>
        public void UpdateUI(bool hasKing, int charType, string name)
        {
            if (this.BkgImg != null)
            {
                this.BkgImg.gameObject.SetActive(hasKing);
            }

            if (this.CountryImg != null)
            {
                var ui = QiangWangUI.GetUI();
                if (ui != null)
                {
                    this.CountryImg.sprite = ui.GetCountrySpt((byte)this.CountryID);
                    this.CountryImg.SetNativeSize();
                }
            }

            if (this.HeroImg != null)
            {
                this.HeroImg.gameObject.SetActive(hasKing);
                if (hasKing)
                {
                    // Portrait and name are written only when shown, so a hidden slot keeps its
                    // old values.
                    this.HeroImg.sprite = ActorUtility.GetPortrait(charType);
                }
            }

            if (this.NameText != null)
            {
                this.NameText.gameObject.SetActive(hasKing);
                if (hasKing)
                {
                    this.NameText.text = name;
                }
            }

            if (this.NoKingText != null)
            {
                this.NoKingText.gameObject.SetActive(!hasKing);
            }
        }
    }
}
