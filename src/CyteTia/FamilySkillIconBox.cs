/*
 * Drives one skill cell in the family skill grid. UpdateFamilySkillIconInfo loads the icon sprite
 * and then gives the cell one of three looks: not open, not researched or researched. Each look
 * also shows or hides the research button according to the hero's research right. Selecting the
 * cell's toggle or pressing its research button passes the cell's index to FamilySkillMainUI,
 * which owns the detail and research panels. The bobbing upgrade arrow is a looping DOTween move
 * that starts from the height cached in Awake.
 */
using UnityEngine;

using CyteTia;
using DG.Tweening;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// 技能元件
    /// </summary>
    public class FamilySkillIconBox : MonoBehaviour
    {
        public UnityEngine.UI.Text skillNameTxt;
        public UnityEngine.UI.Text skillLevelTxt;
        public UnityEngine.UI.Image skillIconImg;
        public UnityEngine.UI.Image lockerImg;
        public UnityEngine.UI.Image uplevelImg;
        public UnityEngine.UI.Toggle toggle;

        public UnityEngine.UI.Button researchBtn;
        public Material skillBtnGrayMat;

        /// <summary>
        /// Local Y of the upgrade arrow as laid out in the prefab, read in Awake. PlayUplevelAnim
        /// resets the arrow to this height, so a restarted loop never begins higher than the
        /// layout.
        /// </summary>
        float m_arrowInitPosY;
        /// <summary>
        /// The running arrow loop. It is kept so that a new loop can kill the old one instead of
        /// stacking two tweens on the same transform.
        /// </summary>
        Tween m_tweener;

        [HideInInspector]
        public int index;

        void OnDestroy()
        {
            skillNameTxt = null;
            skillLevelTxt = null;
            skillIconImg = null;
            lockerImg = null;
            uplevelImg = null;
            toggle = null;
            researchBtn = null;
            skillBtnGrayMat = null;

            m_tweener = null;
        }

        public void OnToggleValueChange(bool isOn)
        {
            // Only a switch to on is reported, so the off event that a toggle group sends to the
            // previously selected cell is ignored.
            if (isOn)
            {
                FamilySkillMainUI mainUI = FamilySkillMainUI.GetFamilySkillMainUI();
                if (mainUI != null)
                {
                    mainUI.UpdateSelectedFamilySkillAttributeInfo(index);
                }
            }
        }

        /// <summary>
        /// 点击升级按钮
        /// </summary>
        public void OnClickResearchBtn()
        {
            if (toggle != null)
            {
                // Selects this cell first so that the toggle state matches the research panel
                // about to open for the same index.
                toggle.isOn = true;
            }

            FamilySkillMainUI mainUI = FamilySkillMainUI.GetFamilySkillMainUI();
            if (mainUI != null)
            {
                mainUI.ShowResearchPanel(index);
            }
        }

        void Awake()
        {
            if(uplevelImg != null)
            {
                // Read before any tween has moved the arrow, so it is the layout height.
                m_arrowInitPosY = uplevelImg.transform.localPosition.y;
            }
        }

        /// <summary>
        /// 更新技能icon状态
        /// </summary>
        public void UpdateFamilySkillIconInfo(bool unOpened, string name, bool unResearched, bool canUpgrade, int maxLevel, int currentLevel, string iconAtlas, string skillIcon)
        {
            // The three state setters need all six references. If any one is missing, nothing
            // changes, not even the sprite.
            if (toggle == null || skillIconImg == null || skillNameTxt == null || skillLevelTxt == null || lockerImg == null || uplevelImg == null)
            {
                return;
            }

            ISpriteManager sprMgr = GameKernel.Get<ISpriteManager>(EServiceType.SpriteManager);
            if (sprMgr != null)
            {
                skillIconImg.sprite = sprMgr.LoadSingleSpriteInMultipleSprite(iconAtlas, skillIcon);
            }

            // 未解鎖狀態
            if (unOpened)
            {
                // The priority is fixed: not open wins over not researched, which wins over
                // available. For example, unOpened=true with unResearched=true still shows the
                // locked look with the not-open label instead of the skill name.
                SetAsUnOpened();
            }
            // 未研究狀態
            else if(unResearched)
            {
                SetAsUnResearched(name, maxLevel);
            }
            //已研究，等級0及以上才可修煉
            else
            {
                SetAsAvailable(name, canUpgrade, currentLevel, maxLevel);
            }
        }

        /// <summary>
        /// 未開放
        /// </summary>
        void SetAsUnOpened()
        {
            toggle.interactable = false;

            skillNameTxt.text = FamilySkillCommDef.NOT_OPEN_SKILL;

            lockerImg.gameObject.SetActive(true);
            skillLevelTxt.gameObject.SetActive(false);
            uplevelImg.gameObject.SetActive(false);
            // The icon is greyed with the material handed down by the grid, and the research
            // button with the default grey (null material).
            UI_Utl.SetButtonGrey(skillIconImg.gameObject, true, skillBtnGrayMat);
            UI_Utl.SetButtonGrey(researchBtn.gameObject, true, null);

            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null)
            {
                //研究权限判断
                researchBtn.gameObject.SetActive(familySys.IfHasRight(ENMFamilyRight.RESEARCH_SKILL));
            }
        }
        /// <summary>
        /// 未研究
        /// </summary>
        void SetAsUnResearched(string name, int maxLevel)
        {
            skillNameTxt.text = name;

            lockerImg.gameObject.SetActive(true);
            // The level text is written as 0/0 through the {0}/{1} pattern.
            skillLevelTxt.text = string.Format(FamilySkillCommDef.FAMILY_SKILL_LEVEL_DESC, 0.ToString(), 0.ToString());
            uplevelImg.gameObject.SetActive(false);
            UI_Utl.SetButtonGrey(skillIconImg.gameObject, true, skillBtnGrayMat);
            

            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null)
            {
                //研究权限判断
                researchBtn.gameObject.SetActive(familySys.IfHasRight(ENMFamilyRight.RESEARCH_SKILL));
            }
        }

        /// <summary>
        /// 已研究
        /// </summary>
        /// <param name="currentLevel"></param>
        /// <param name="maxLevel"></param>
        void SetAsAvailable(string name, bool canUpgrade, int currentLevel, int maxLevel)
        {
            toggle.interactable = true;

            skillNameTxt.text = name;

            lockerImg.gameObject.SetActive(false);

            //技能等级
            skillLevelTxt.gameObject.SetActive(true);
            skillLevelTxt.text = string.Format(FamilySkillCommDef.FAMILY_SKILL_LEVEL_DESC, currentLevel.ToString(), maxLevel.ToString());
            //升级信息提示
            uplevelImg.gameObject.SetActive(canUpgrade);
            // The arrow is animated only when it is shown.
            if (canUpgrade)
            {
                PlayUplevelAnim();
            }

            // Both greyed looks set by the other two states are undone here.
            UI_Utl.SetButtonGrey(skillIconImg.gameObject, false, null);
            UI_Utl.SetButtonGrey(researchBtn.gameObject, false, null);

            IFamilySys familySys = GameKernel.Get<IFamilySys>(EServiceType.FamilySys);
            if (familySys != null)
            {
                //研究权限判断
                researchBtn.gameObject.SetActive(familySys.IfHasRight(ENMFamilyRight.RESEARCH_SKILL));
            }
        }
        /// <summary>
        /// 技能图片加载回调
        /// </summary>
        /// <param name="sprite"></param>
        /// <param name="error"></param>
        /// <param name="resourcePath"></param>
        /// <param name="customParam"></param>
        void OnSpriteLoadedCallback(Sprite sprite, string error, string resourcePath, object customParam)
        {
            if (sprite == null)
            {
                Debug.Error("加載" + resourcePath + "資源失敗!! error=" + error);
                return;
            }
            // customParam is expected to be the Image to fill. The target is activated and given
            // the sprite only after a successful load.
            var icon = (UnityEngine.UI.Image)customParam;
            if (icon != null)
            {
                icon.gameObject.SetActive(true);
                icon.sprite = sprite;
            }
        }

        void PlayUplevelAnim()
        {
            if (uplevelImg == null)
            {
                return;
            }

            // Snaps back to the cached Y first so the +20 target is measured from the layout
            // height. For example, a cached Y of 10 gives a 10 to 30 move, even when the call
            // comes mid-loop at 25.
            uplevelImg.transform.localPosition = new Vector3(uplevelImg.transform.localPosition.x, m_arrowInitPosY, uplevelImg.transform.localPosition.z);
            if (m_tweener != null)
            {
                // Kill(false) stops the old loop without jumping it to its end value.
                m_tweener.Kill(false);
            }

            // Moves 20 units up over 2 seconds with snapping to whole values. SetLoops(-1) repeats
            // it without end, restarting from the bottom each cycle.
            m_tweener = uplevelImg.transform.DOLocalMoveY(uplevelImg.transform.localPosition.y + 20, 2, true);
            m_tweener.SetLoops(-1);
        }
    }
}
