/*
 * Drives the strengthening window, which has category tabs listing upgrade entries and a separate
 * materials page. Start fills the list for category 1 and shows fighting power. It also hides each
 * tab, including the materials button, whose data list is empty at the player's level. Toggle
 * callbacks switch between the strong and material pages and refill the matching
 * DynamicScrollContent from StrongLogicManger. ShowTipsPanel places a tip beside a target control
 * in canvas space, and OnClickTipsPanel hides it again.
 */
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

using pelnelix;
using CyteTia.Framework;
using net;
using System;

namespace CyteTia
{
    public class StrongWindow : MonoBehaviour
    {
        /// <summary>
        /// Each entry pairs a tab's GameObject with its bigType; null entries are skipped both by
        /// the lookup and by the visibility check.
        /// </summary>
        public StrongTab[] m_TabList;

        public GameObject m_StrongTab;

        public GameObject m_MaterialTab;

        /// <summary>
        /// 强化界面的滚动框
        /// </summary>
        public DynamicScrollContent m_ScrollUpgrade;

        /// <summary>
        /// 材料界面的滚动框
        /// </summary>
        public DynamicScrollContent m_ScrollMaterial;

        public Text m_FightValue;

        public GameObject m_RideTabButton;

        public GameObject m_FJTabButton;

        public GameObject m_MatTabButton;

        /// <summary>
        /// TIP界面的父类对象，控制单击后隐藏
        /// </summary>
        public GameObject m_TipsRoot;

        /// <summary>
        /// 提示信息的界面
        /// </summary>
        public GameObject m_TipsPanel;

        public Text m_TipText;

        /// <summary>
        /// Linear search over m_TabList that returns the first matching bigType, or 0 when the
        /// toggle's object is not listed, which OnClickTab treats as no category.
        /// </summary>
        private int GetTabTypeValue(GameObject tog)
        {
            for (int i = 0; i < m_TabList.Length; i++)
            {
                if (m_TabList[i] == null)
                {
                    continue;
                }
                if (m_TabList[i].tabGameObject == tog)
                {
                    return m_TabList[i].bigType;
                }
            }

            return 0;
        }

        public void OnClickTab(Toggle togTab)
        {
            // Unchecking a toggle also calls this; only the checked state refills the list.
            if (togTab.isOn == false)
            {
                return;
            }
            int bigType = GetTabTypeValue(togTab.gameObject);
            if (bigType > 0)
            {
                FillUpgradeList(bigType);
            }
        }

        /// <summary>
        /// 自动设置页签的显示
        /// </summary>
        private void AutoSetTabsVisiable()
        {
            for (int i = 0; i < m_TabList.Length; i++)
            {
                if (m_TabList[i] == null)
                {
                    continue;
                }
                ShowTabCheck(m_TabList[i].bigType, m_TabList[i].tabGameObject);
            }
        }

        public void OnClickStrongTab(bool isCheck)
        {
            if (isCheck == false)
            {
                return;
            }

            if (m_StrongTab != null)
            {
                m_StrongTab.SetActive(true);
            }

            if (m_MaterialTab != null)
            {
                m_MaterialTab.SetActive(false);
            }
        }
        /// <summary>
        /// Mirrors OnClickStrongTab and also rebuilds the material list each time the page is
        /// shown, so it reflects the player's current level.
        /// </summary>
        public void OnClickMaterialTab(bool isCheck)
        {
            if (isCheck == false)
            {
                return;
            }

            if (m_StrongTab != null)
            {
                m_StrongTab.SetActive(false);
            }

            if (m_MaterialTab != null)
            {
                m_MaterialTab.SetActive(true);
            }
            FillMaterialList();
        }

        /// <summary>
        /// 当组件未显示时除非调用Start逻辑非常重要否则Start不会事先执行造成新手引导频道点击出错
        /// </summary>
        void Start()
        {
            // Category 1 is shown by default before any tab is clicked; the list, fighting power
            // and tab visibility are each computed once here from the player's level at open time.
            FillUpgradeList(1);
            ShowFightValue();
            AutoSetTabsVisiable();
            ShowMatreialTabCheck();
        }

        private void OnDestroy()
        {
            m_StrongTab = null;
            m_MaterialTab = null;
            m_ScrollUpgrade = null;
            m_ScrollMaterial = null;
            m_FightValue = null;
            m_RideTabButton = null;
            m_FJTabButton = null;
            m_MatTabButton = null;
            m_TipsRoot = null;
            m_TipsPanel = null;
            m_TipText = null;
        }

        private void ShowFightValue()
        {
            if (m_FightValue == null)
            {
                return;
            }
            // Reads the hero's fighting power once; the text is not refreshed later while the
            // window stays open.
            SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
            int value = hero.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_INT_FIGHTING_POWER);
            m_FightValue.text = value.ToString();
        }

        /// <summary>
        /// 根据各种项目是否开启控制父类中的TAB是否显示隐藏
        /// </summary>
        /// <param name="bigType"></param>
        /// <param name="goTabButton"></param>
        private void ShowTabCheck(int bigType, GameObject goTabButton)
        {
            if (goTabButton == null)
            {
                return;
            }
            int playerLv = Singleton<StrongLogicManger>.Instance.GetPlayerLevel();
            //获取相关的强化列表
            List<ResStrongType> dataList = Singleton<StrongLogicManger>.Instance.GetStrongTypeList(bigType, playerLv);
            // A tab is shown only if its category has at least one entry unlocked for the player's
            // level; a category with no entries at the current level stays hidden.
            if (dataList.Count == 0)
            {
                goTabButton.SetActive(false);
            }
            else
            {
                goTabButton.SetActive(true);
            }
        }

        /// <summary>
        /// 材料tab页的显示检测
        /// </summary>
        private void ShowMatreialTabCheck()
        {
            if (m_MatTabButton == null)
            {
                return;
            }

            int playerLv = Singleton<StrongLogicManger>.Instance.GetPlayerLevel();
            List<ResStrongMaterial> dataList = Singleton<StrongLogicManger>.Instance.GetOpenMaterials(playerLv);
            // Same rule as ShowTabCheck, applied to the list of materials open at the player's
            // level.
            if (dataList.Count == 0)
            {
                m_MatTabButton.SetActive(false);
            }
            else
            {
                m_MatTabButton.SetActive(true);
            }
        }

        /// <summary>
        /// 点击右上角的X按钮时执行
        /// </summary>
        public void OnClickClose()
        {
            IUISys pUISys = GameKernel.Get<IUISys>(EServiceType.UISys);
            if (pUISys != null)
            {
                // Asks the UI system to destroy this window by its UIID rather than destroying the
                // GameObject directly.
                pUISys.DestroyUI(UIID.UIID_StrongWindow, false);
            }
        }

        /// <summary>
        /// 根据当前大类型，显示出对应的列表
        /// </summary>
        /// <param name="bigType">大类型</param>
        private void FillUpgradeList(int bigType)
        {
            int playerLv = Singleton<StrongLogicManger>.Instance.GetPlayerLevel();
            //获取相关的强化列表
            List<ResStrongType> dataList = Singleton<StrongLogicManger>.Instance.GetStrongTypeList(bigType, playerLv);

            //按强化百分比排序
            dataList.Sort(delegate(ResStrongType left, ResStrongType right)
            {
                int leftPer = Singleton<StrongLogicManger>.Instance.GetHeroUpPercent(left.iBigType, left.iSmallType, playerLv);
                int rightPer = Singleton<StrongLogicManger>.Instance.GetHeroUpPercent(right.iBigType, right.iSmallType, playerLv);
                if (leftPer > rightPer)
                {
                    return 1;
                }
                else if (leftPer == rightPer)
                {
                    return 0;
                }
                else
                {
                    return -1;
                }
            });

            // Sorting happens even when no scroll view is bound; the list is only handed over when
            // one exists.
            if (m_ScrollUpgrade == null)
            {
                return;
            }
            m_ScrollUpgrade.AppendData(dataList);
            m_ScrollUpgrade.ResetData(dataList);
        }

        /// <summary>
        /// 显示材料副本
        /// </summary>
        private void FillMaterialList()
        {
            int playerLv = Singleton<StrongLogicManger>.Instance.GetPlayerLevel();
            List<ResStrongMaterial> dataList = Singleton<StrongLogicManger>.Instance.GetOpenMaterials(playerLv);
            if (m_ScrollMaterial == null)
            {
                return;
            }
            m_ScrollMaterial.AppendData(dataList);
            m_ScrollMaterial.ResetData(dataList);
        }

        public void OnClickTipsPanel()
        {
            if (m_TipsRoot != null)
            {
                m_TipsRoot.SetActive(false);
            }
        }

        /// <summary>
        /// 显示TIPS
        /// </summary>
        /// <param name="goTarget"></param>
        /// <param name="text"></param>
        public void ShowTipsPanel(GameObject goTarget, string text)
        {
            // Nothing is shown when the target, the text, any of the three tip references or a
            // parent Canvas is missing.
            if (goTarget == null)
            {
                return;
            }

            if (string.IsNullOrEmpty(text))
            {
                return;
            }

            if (m_TipsPanel == null || m_TipsRoot == null || m_TipText == null)
            {
                return;
            }

            Canvas parentCanvas = gameObject.GetComponentInParent<Canvas>();
            if (parentCanvas == null)
            {
                return;
            }

            m_TipsRoot.SetActive(true);
            m_TipText.text = text;

            RectTransform rt = m_TipsPanel.GetComponent<RectTransform>();
            // pos starts as the target's pivot point in canvas-local coordinates.
            Vector2 pos = TransformToCanvasLocalPosition(goTarget.transform, parentCanvas);
            RectTransform rtTarget = goTarget.GetComponent<RectTransform>();
            // These two lines move pos from the target's pivot to the point of the target that
            // corresponds to the tip's pivot, so the placement holds for any pair of pivots.
            pos.x += (float)(rtTarget.rect.width * (rt.pivot.x - rtTarget.pivot.x));
            pos.y += (float)(rtTarget.rect.height * (rt.pivot.y - rtTarget.pivot.y));
            // The tip is then pushed right by half of both widths and lowered by half the height
            // difference, placing it just right of the target with top edges aligned. With centred
            // pivots, a 100x40 target at (0,0) and a 200x120 tip give x = 150 and y = -40, so the
            // tip's left edge sits at 50 (the target's right edge) and both tops are at 20.
            pos.x += ((rtTarget.rect.width + rt.rect.width) * 0.5f);
            pos.y -= ((rt.rect.height - rtTarget.rect.height) * 0.5f);
            rt.anchoredPosition = pos;
        }

        /// <summary>
        /// 计算当前变换相对于canvas的localPosition.
        /// </summary>
        /// <param name="current">Current transform.</param>
        /// <param name="canvas">Canvas.</param>
        private Vector2 TransformToCanvasLocalPosition(Transform current, Canvas canvas)
        {
            // Projects the world position to the screen through the canvas's worldCamera, then
            // maps that screen point back into the canvas RectTransform's local space with the
            // same camera.
            Vector3 pos = canvas.worldCamera.WorldToScreenPoint(current.transform.position);
            Vector2 localPos;
            RectTransformUtility.ScreenPointToLocalPointInRectangle(canvas.GetComponent<RectTransform>(), pos, canvas.worldCamera, out localPos);
            return localPos;
        }
    }
}
