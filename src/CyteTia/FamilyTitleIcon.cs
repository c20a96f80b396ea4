/*
 * Shows a family title badge for a given level and opens a help page when clicked. SetTitleLevel
 * takes the sprite, text colour and outline colour from the colour quality in that level's title
 * config.
 */
using net;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;

namespace CyteTia
{
    /// <summary>
    /// 家族称号Icon组件，用于显示家族成员称号
    /// </summary>
    public class FamilyTitleIcon : MonoBehaviour
    {
        [SerializeField]
        private Image SelfTitleImg;
        [SerializeField]
        private Text SelfTitleLevelText;
        [SerializeField]
        private Outline SelfTitleLevelOutline;

        private void OnDestroy()
        {
            SelfTitleImg = null;
            SelfTitleLevelText = null;
            SelfTitleLevelOutline = null;
        }

        /// <summary>
        /// Does nothing unless all three references are set and a config exists for the level, so
        /// the badge keeps whatever it showed before.
        /// </summary>
        public void SetTitleLevel(int iLevel)
        {
            if (SelfTitleImg != null && SelfTitleLevelText != null && SelfTitleLevelOutline != null)
            {
                bralevan.FamilyTitleConf stTitleConf = CyteTia.Framework.Singleton<FamilySys>.Instance.GetFamilyTitleConfByLevel(iLevel);
                if (stTitleConf != null)
                {
                    SelfTitleImg.sprite = FamilyUtl.GetFamilyTitleSpt((EnmColorQuality)stTitleConf.iColor);
                    SelfTitleLevelText.text = iLevel.ToString();
                    SelfTitleLevelText.color = FamilyUtl.GetFamilyTitleTextColor((EnmColorQuality)stTitleConf.iColor);
                    SelfTitleLevelOutline.effectColor = FamilyUtl.GetFamilyTitleOutlineColor((EnmColorQuality)stTitleConf.iColor);
                }
            }
        }

        /// <summary>
        /// Opens a fixed help page, but only when the help service is found.
        /// </summary>
        public void OnClickTitleIcon()
        {
            IHelpSys helpSys = CyteTia.Framework.GameKernel.Get(EServiceType.HelpSys) as IHelpSys;
            if (helpSys != null)
            {
                helpSys.ActiveHelpPage(711);
            }
        }
    }
}
