/*
 * Draws a vitality ruler with seven gift nodes placed along a slider. Start resolves the activity
 * system, hides the ruler, subscribes OnGiftUpdate to m_EventGiftUpdate and requests activity
 * points. Each update picks an eight-value window through GetVitalitySection: a base value plus
 * seven thresholds. The window is chosen from the last claimed gift. Nodes are positioned in
 * proportion to their thresholds, and each gift icon is marked claimed, claimable or locked
 * against the current vitality. OnClickGetGift recomputes the same window to turn a node index
 * into the threshold it requests.
 */
using UnityEngine;
using CyteTia.Framework;
using CyteTia;
using System.Collections.Generic;
using net;
using UnityEngine.UI;
using bralevan;
using pelnelix;

namespace CyteTia
{
    public class VitalityRuler : MonoBehaviour
    {
        /// <summary>
        /// Nodes per window. m_DegreeRoot, m_Gift, m_Effect and m_DegreeValue are indexed 0 to 6.
        /// Window lists carry one extra leading base value, so they hold 8 entries.
        /// </summary>
        public const int MAX_SECTION_NODE = 7;
        public GameObject[] m_DegreeRoot;
        public IconBox[] m_Gift;
        public GameObject[] m_Effect; // 刻度节点上面的特效
        public Text[] m_DegreeValue;
        public Slider m_Vitality;			//活跃度进度条
        public Text m_CurVitality;
        public Image m_OpenIcon;
        public Image m_ClosedIcon;
        public GameObject m_RulerRoot;
        IActivitySystem m_kAct;
        /// <summary>
        /// Last visibility asked for through ShowRuler. Gift updates re-show the root only while
        /// this is true.
        /// </summary>
        bool m_bShow = true;
        /// <summary>
        /// The ruler stays hidden after Start until OnGiftUpdate runs with m_bShow still true.
        /// </summary>
        void Start()
        {
            m_kAct = (IActivitySystem)GameKernel.Get(EServiceType.ActivitySystem);
            m_Vitality.transform.parent.gameObject.SetActive(false);
            m_kAct.m_EventGiftUpdate += OnGiftUpdate;
            m_kAct.ReqActivityPoint();
            m_RulerRoot.SetActive(false);
        }

        void OnDestroy()
        {
            m_kAct.m_EventGiftUpdate -= OnGiftUpdate;
        }

        public void OnClickGetGift(int index)
        {
            // index is a node index, 0 to 6. Position 0 of the window is its base value, so node
            // index maps to lstVitality[index + 1], the threshold sent with the gift request.
            if (index < 0 || index >= MAX_SECTION_NODE)
            {
                Debug.Error("UI參數錯誤");
                return;

            }
            uint uCurGift = m_kAct.GetLastVitilityGift();
			List<uint> lstVitality = GetVitalitySection(uCurGift);

            m_kAct.ReqGetVitalityGift(lstVitality[index + 1]);

        }

        public void ShowRuler(bool bShow)
        {
            m_RulerRoot.SetActive(bShow);
            m_bShow = bShow;
        }

        void OnGiftUpdate()
        {
            UpdateGift();
            if (m_bShow)
            {
                m_RulerRoot.SetActive(true);
            }
        }

        /// <summary>
        /// Only objects carrying a UIFlyParticle are shown. Its first four points are set to a
        /// square of corners at plus or minus 40 before playing.
        /// </summary>
        void PlayEffect(GameObject obj)
        {
            if (obj == null)
                return;
            UIFlyParticle flyParticle = obj.GetComponent<UIFlyParticle>();
            if (flyParticle != null)
            {
                flyParticle.CustomPos = true;
                flyParticle.points[0] = new Vector3(-40, 40, 0);
                flyParticle.points[1] = new Vector3(40, 40, 0);
                flyParticle.points[2] = new Vector3(40, -40, 0);
                flyParticle.points[3] = new Vector3(-40, -40, 0);
                obj.SetActive(true);
                flyParticle.Play();
            }
        }

        void StopEffect(GameObject obj)
        {
            if (obj == null)
                return;
            obj.SetActive(false);
        }

        void UpdateGift()
        {
            // The window is chosen from the last claimed threshold, not the current vitality. The
            // ruler moves on to the next seven gifts only once the last gift of the current window
            // is claimed.
            uint uLastVitality = m_kAct.GetLastVitilityGift();
            uint uCurVitality = m_kAct.GetCurrentVitality();

            List<uint> lstVitality = GetVitalitySection(uLastVitality);

            if (lstVitality == null)
            {
                return;
            }
            List<float> lstPos = GetGiftIconPos(lstVitality);

            // Draws nothing when the window is not exactly 8 values or its range is zero or
            // reversed, the cases where GetGiftIconPos returns null.
            if (lstPos == null || lstPos.Count != MAX_SECTION_NODE)
            {
                return;
            }

            for (int i = 0; i < MAX_SECTION_NODE; i++)
            {
                // Each node's x comes from GetGiftIconPos. The value label below uses that x with
                // y set to -25.
                Vector3 pos = m_DegreeRoot[i].transform.localPosition;
                pos.x = lstPos[i];
                m_DegreeRoot[i].transform.localPosition = pos;

                // 活跃度刻度数值
                pos.y = -25;
                m_DegreeValue[i].transform.localPosition = pos;

                m_DegreeValue[i].text = lstVitality[i + 1].ToString();


                // 配置礼包属性,目前只服务器支援一种类型
                m_Gift[i].m_eTipsType = EnmuTipsType.IconTips_NoBtn;

                // Gift props are built from the gift ID with bind attribute and status cleared and
                // the configured count. Missing gift or item data only logs an error, leaving the
                // icon as it was.
                ActivityPointGift pointGift = m_kAct.GetVitalityGift(lstVitality[i + 1]);

                if (pointGift != null)
                {
                    IGamePropsSys iGameProps = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
                    GameProps giftProps = iGameProps.BuildGameProps((uint)pointGift.GiftID);
                    if (giftProps != null)
                    {
                        giftProps.SetBindAttr(0);
                        giftProps.SetBindStatus(0);
                        giftProps.Count = (int)pointGift.Count;
                        m_Gift[i].SetProps(giftProps, 15);
                    }
                    else
                        Debug.Error("找不物品數據：" + pointGift.GiftID);

                }
                else
                {
                    Debug.Error("找不到活躍度禮包：" + lstVitality[i + 1]);
                }
                m_Gift[i].m_SelectionType = EnmuIconSelectionType.JustInvokeEvent;


                // 判断是否已经领取礼包
                if (lstVitality[i + 1] <= uLastVitality)
                {
                    StopEffect(m_Effect[i]);
                    m_Gift[i].m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                    UI_Utl.SetButtonGrey(m_Gift[i].gameObject, false);
                    UI_Utl.SetButtonGrey(m_Gift[i].gameObject, true);
                    continue;
                }

                // 判断是否可领取礼包
                if (uCurVitality >= lstVitality[i + 1])
                {
                    PlayEffect(m_Effect[i]);
                    m_Gift[i].m_eClickEventType = EnmuIconClickEventType.IconClick_Select;
                }
                else
                {
                    StopEffect(m_Effect[i]);
                    m_Gift[i].m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;
                }
                UI_Utl.SetButtonGrey(m_Gift[i].gameObject, false);
            }

            // Fraction of the way from the window base to its last threshold. For example, window
            // 0, 10, ..., 70 with current 35 gives 35 / 70 = 0.5.
            m_Vitality.value = (float)((float)uCurVitality - lstVitality[0]) / (lstVitality[lstVitality.Count - 1] - lstVitality[0]);
            m_CurVitality.text = uCurVitality.ToString();

            UpdateGiftDetail(lstVitality);
        }

        void UpdateGiftDetail(List<uint> lstVitality)
        {
        }

        /// <summary>
        /// Maps thresholds 1 to 7 to x positions: (v - base) / range * width - width / 2, which
        /// puts the base at -width/2 and the last threshold at +width/2. For example, width 400,
        /// window 0 to 70 and threshold 35 give 0. Threshold 70 gives 200, which is then pulled in
        /// by 15 to 185. Returns null for a window that is not 8 values or has zero or reversed
        /// range.
        /// </summary>
        List<float> GetGiftIconPos(List<uint> lstVitality)
        {
			if (lstVitality.Count != (MAX_SECTION_NODE + 1))
            {
                return null;
            }
            RectTransform trans = m_Vitality.GetComponent<RectTransform>();
            uint uSectionLength = lstVitality[lstVitality.Count - 1] - lstVitality[0];
            if (uSectionLength == 0 || lstVitality[lstVitality.Count - 1] < lstVitality[0])
            {
                Debug.Error("活躍度配置表錯誤");
                return null;
            }
            List<float> lstPos = new List<float>();


			for (int i = 1; i < lstVitality.Count; i++)
            {
                // 寬度 - 寬度/2是刻度1的位置
                lstPos.Add(((float)lstVitality[i] - (float)lstVitality[0]) / uSectionLength * trans.sizeDelta.x - trans.sizeDelta.x / 2);
            }
            // 修改最後一個節點位置，解決溢出問題
			lstPos[MAX_SECTION_NODE - 1] -= 15;
            return lstPos;
        }

        /// <summary>
        /// Reads config thresholds in consecutive blocks of seven and returns the first block whose
        /// last threshold exceeds the value. The block is preceded by a base: 0 for the first
        /// block, otherwise the previous block's last threshold. For example, config 10 to 140 in
        /// steps of 10 with value 75 skips 10 to 70 and returns 70, 80, ..., 140. Returns an empty
        /// list when config is null.
        /// </summary>
        List<uint> GetVitalitySection(uint uCurVitality)
        {
            List<uint> lstVitality = new List<uint>();
            List<uint> lstConfig = m_kAct.GetVitalityForGift();
            if (lstConfig == null)
                return lstVitality;
			for (int i = 0; i < lstConfig.Count && i + MAX_SECTION_NODE <= lstConfig.Count; i += MAX_SECTION_NODE)
            {
				if (uCurVitality < lstConfig[i + MAX_SECTION_NODE - 1])
                {
                    if (0 == i)
                    {
                        lstVitality.Add(0);
                    }
                    else
                    {
                        lstVitality.Add(lstConfig[i - 1]);
                    }
					for (int j = 0; j < MAX_SECTION_NODE; j++)
                    {
                        lstVitality.Add(lstConfig[i + j]);
                    }
                    return lstVitality;

                }

            }
            // No block qualified, so the result is 0 followed by the last seven config values.
            // With fewer than seven values this list is shorter than 8, and UpdateGift then draws
            // nothing.
            if (lstVitality.Count == 0)
            {
                int iCount = lstConfig.Count;
                lstVitality.Add(0);
				for (int i = MAX_SECTION_NODE; i > 0; --i)
                {
                    if (iCount - i >= 0)
                        lstVitality.Add(lstConfig[iCount - i]);
                }
            }
            return lstVitality;
        }
    }
}
