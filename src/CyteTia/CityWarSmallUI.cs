/*
 * This score widget for a city war sits inside the task UI: GetCityWarSmallUI locates it, and
 * UpdateData applies a point notification. The first two family entries of the notification are
 * read. The entry whose camp equals the hero's battle model byte fills the "My" widgets with green
 * icons, and the other fills the "Enemy" widgets with red icons. Camp 1 picks the attack sprite
 * and camp 2 the defense sprite.
 */
namespace CyteTia
{
    using net;
    using System;
    using UnityEngine;

    public class CityWarSmallUI : MonoBehaviour
    {
        public UnityEngine.UI.Image MyFamilyIcon;
        public UnityEngine.UI.Image MyFamilySlider;
        public UnityEngine.UI.Text MyFamilyPercentText;
        public UnityEngine.UI.Text MyFamilyName;
        public UnityEngine.UI.Image EnemyFamilyIcon;
        public UnityEngine.UI.Image EnemyFamilySlider;
        public UnityEngine.UI.Text EnemyFamilyPercentText;
        public UnityEngine.UI.Text EnemyFamilyName;
        public Sprite GreenAttackSpt;
        public Sprite GreenDefenseSpt;
        public Sprite RedAttackSpt;
        public Sprite RedDefenseSpt;

        /// <summary>
        /// Returns null when the task UI is not open or has no "Panel/CityWarPanel" child carrying
        /// this component, so callers must check the result.
        /// </summary>
        public static CityWarSmallUI GetCityWarSmallUI()
        {
            GameObject taskUI = (Framework.GameKernel.Get(EServiceType.UISys) as IUISys).GetUI(UIID.UIID_TaskUI);
            CityWarSmallUI smallUI = null;
            if (taskUI != null)
            {
                Transform panel = taskUI.transform.Find("Panel/CityWarPanel");
                if (panel != null)
                {
                    smallUI = panel.GetComponent<CityWarSmallUI>();
                }
            }
            return smallUI;
        }

        private void OnDestroy()
        {
            this.MyFamilyIcon = null;
            this.MyFamilySlider = null;
            this.MyFamilyPercentText = null;
            this.MyFamilyName = null;
            this.EnemyFamilyIcon = null;
            this.EnemyFamilySlider = null;
            this.EnemyFamilyPercentText = null;
            this.EnemyFamilyName = null;
            this.GreenAttackSpt = null;
            this.GreenDefenseSpt = null;
            this.RedAttackSpt = null;
            this.RedDefenseSpt = null;
        }

        public void UpdateData(CSNotifyCWPointInfo stNotifyCWPointInfo)
        {
            // Notifications that arrive while the widget is hidden are dropped, not queued, so the
            // bars keep their old values until the next notification after it is shown again.
            if (!base.gameObject.activeInHierarchy)
            {
                return;
            }
            for (int index = 0; index < 2; index++)
            {
                CWFamilyInfo familyInfo = stNotifyCWPointInfo.stCWFamilyInfo[index];
                SceneActor hero = (Framework.GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHero();
                // Each entry is compared with the hero's camp on its own. If both entries match,
                // or neither does, one side's widgets are written twice and the other side's not
                // at all.
                if (familyInfo.bCamp == hero.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL))
                {
                    if (this.MyFamilyIcon != null)
                    {
                        // A camp other than 1 or 2 leaves the icon sprite unchanged, while the
                        // text, bar and name are still updated.
                        if (familyInfo.bCamp == 1)
                        {
                            this.MyFamilyIcon.sprite = this.GreenAttackSpt;
                        }
                        else if (familyInfo.bCamp == 2)
                        {
                            this.MyFamilyIcon.sprite = this.GreenDefenseSpt;
                        }
                    }
                    if (this.MyFamilyPercentText != null)
                    {
                        // iPointRatio is treated as a percentage: 45 shows "45%" and fills the bar
                        // to 0.45.
                        this.MyFamilyPercentText.text = familyInfo.iPointRatio + "%";
                    }
                    if (this.MyFamilySlider != null)
                    {
                        this.MyFamilySlider.fillAmount = ((float)familyInfo.iPointRatio) / 100f;
                    }
                    if (this.MyFamilyName != null)
                    {
                        // The family name arrives as a UTF-8 byte array and is converted to a
                        // string for display.
                        this.MyFamilyName.text = StringUtility.UTF8BytesToString(ref familyInfo.szFamilyName);
                    }
                }
                else
                {
                    if (this.EnemyFamilyIcon != null)
                    {
                        if (familyInfo.bCamp == 1)
                        {
                            this.EnemyFamilyIcon.sprite = this.RedAttackSpt;
                        }
                        else if (familyInfo.bCamp == 2)
                        {
                            this.EnemyFamilyIcon.sprite = this.RedDefenseSpt;
                        }
                    }
                    if (this.EnemyFamilyPercentText != null)
                    {
                        this.EnemyFamilyPercentText.text = familyInfo.iPointRatio + "%";
                    }
                    if (this.EnemyFamilySlider != null)
                    {
                        this.EnemyFamilySlider.fillAmount = ((float)familyInfo.iPointRatio) / 100f;
                    }
                    if (this.EnemyFamilyName != null)
                    {
                        this.EnemyFamilyName.text = StringUtility.UTF8BytesToString(ref familyInfo.szFamilyName);
                    }
                }
            }
        }
    }
}
