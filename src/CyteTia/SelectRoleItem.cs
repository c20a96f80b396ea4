/*
 * One row in the role list. SetRole copies a role's portrait, level, name and country into the
 * row, and SetHighlight and SetDark restyle it for the selected and unselected looks. Each widget
 * is optional and skipped when it is unassigned; the portrait also needs createRoleUI to be set.
 * The two style methods write the same properties, so whichever ran last decides how the row
 * looks.
 */
using UnityEngine;
using UnityEngine.UI;
using UiEffect;

namespace CyteTia
{
    public class SelectRoleItem : MonoBehaviour
    {
        public Image HeadImage;
        public Image BkgImage;
        public Text LevelText;
        public Text NameText;
        public Text CountryText;

        // ui cache
        public CreateRoleUI createRoleUI;

        void OnDestroy()
        {
            HeadImage = null;
            BkgImage = null;
            LevelText = null;
            NameText = null;
            CountryText = null;

            createRoleUI = null;
        }

        public void SetRole(net.RoleListBriefData roleData)
        {
            // A null role leaves the row showing whatever it displayed before.
            if(roleData==null)
            {
                return;
            }

            if (HeadImage != null && createRoleUI!=null)
            {
                Sprite sprite = createRoleUI.GetPortraitByCharacterType(roleData.iCharacterType);
                HeadImage.sprite = sprite;
            }

            if(LevelText!=null)
            {
                LevelText.text = roleData.iLevel.ToString();
            }

            if (NameText != null)
            {
                // The name arrives as UTF-8 bytes and is decoded to a string here.
                NameText.text = StringUtility.UTF8BytesToString(ref roleData.szRolename);
            }

            if (CountryText != null)
            {
                // The byte-sized country id is cast to the country enum before the name is looked
                // up.
                CountryText.text = ActorUtility.GetCountryNameWithNoBracket((net.ENMCountryID)roleData.bCountryID);
            }
        }

        public void SetHighlight()
        {
            if (HeadImage != null)
            {
                // Image color multiplies the sprite, so a white tint shows the sprite unchanged.
                HeadImage.color = Color.white;
            }

            if (BkgImage != null)
            {
                BkgImage.color = Color.white;
            }

            if (LevelText != null)
            {
                // A text without a GradientColor component keeps its current colours; only the
                // country text is styled with a plain colour.
                var gradient = LevelText.GetComponent<GradientColor>();
                if (gradient != null)
                {
                    gradient.colorTop = new Color(247.0f / 255.0f, 161.0f / 255.0f, 5.0f / 255.0f);
                    gradient.colorBottom = new Color(1.0f, 254.0f / 255.0f, 157.0f / 255.0f);
                    gradient.Refresh();
                }
            }

            if (NameText != null)
            {
                var gradient = NameText.GetComponent<GradientColor>();
                if (gradient != null)
                {
                    gradient.colorTop = new Color(247.0f / 255.0f, 161.0f / 255.0f, 5.0f / 255.0f);
                    gradient.colorBottom = new Color(1.0f, 254.0f / 255.0f, 157.0f / 255.0f);
                    gradient.Refresh();
                }
            }

            if (CountryText != null)
            {
                CountryText.color = new Color(18.0f/255.0f, 1.0f, 0.0f);
            }
        }

        public void SetDark()
        {
            if (HeadImage != null)
            {
                // A 120/255 grey tint scales each colour channel of the head image to about 47
                // percent.
                HeadImage.color = new Color(120.0f / 255.0f, 120.0f / 255.0f, 120.0f / 255.0f);
            }

            if (BkgImage != null)
            {
                BkgImage.color = new Color(120.0f / 255.0f, 120.0f / 255.0f, 120.0f / 255.0f);
            }

            if (LevelText != null)
            {
                var gradient = LevelText.GetComponent<GradientColor>();
                if (gradient != null)
                {
                    // The level and name texts get the same darker gradient pair, so both dim
                    // together.
                    gradient.colorTop = new Color(103.0f / 255.0f, 80.0f / 255.0f, 38.0f / 255.0f);
                    gradient.colorBottom = new Color(124.0f / 255.0f, 123.0f / 255.0f, 96.0f / 255.0f);
                    gradient.Refresh();
                }
            }

            if (NameText != null)
            {
                var gradient = NameText.GetComponent<GradientColor>();
                if (gradient != null)
                {
                    gradient.colorTop = new Color(103.0f / 255.0f, 80.0f / 255.0f, 38.0f / 255.0f);
                    gradient.colorBottom = new Color(124.0f / 255.0f, 123.0f / 255.0f, 96.0f / 255.0f);
                    gradient.Refresh();
                }
            }

            if (CountryText != null)
            {
                CountryText.color = new Color(40.0f/255.0f, 106.0f/255.0f, 35.0f/255.0f);
            }
        }
    }
}
