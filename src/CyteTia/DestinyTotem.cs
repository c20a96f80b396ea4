/*
 * Shows one totem: lights its holes and connecting lines up to an order, and plays a short sweep
 * between holes when an upgrade raises the order. UpdateElement either redraws straight at the
 * order or, on upgrade, redraws at order-1 and starts a tween. The tween's completion callback
 * applies the stored m_animOrder. A click effect instance lives in m_effObj, parented under a hole
 * and named "EFF" so the hole refresh loops leave it alone. Per-hole lighten effects and the
 * tweened image are borrowed from the owning DestinyTotemPanel.
 */
using DG.Tweening;
using UnityEngine;
using pelnelix;

namespace CyteTia
{
	/// <summary>
	/// 升阶图腾组件.
	/// </summary>
    public class DestinyTotem : MonoBehaviour
    {
        #region Public Veriables.
        /// <summary>
        /// Supplies the per-hole lighten effects and the shared lightenAnimImg used by the upgrade
        /// sweep.
        /// </summary>
        public DestinyTotemPanel destinyTotemPanel;

        #region UI
        public GameObject[] effectList;
        /// <summary>
        /// Line i lights when i &lt; order-1, so each line joins two lit holes.
        /// </summary>
        public DestinyLine[] lineList;
        /// <summary>
        /// Indexed by order; each hole's non-"EFF" children are switched on or off as a group.
        /// </summary>
        public GameObject[] holeList;
        #endregion
        #endregion

        #region Private Variables.
        /// <summary>
        /// Holds at most one click effect; DeleteEff removes the old one before a new one is made.
        /// </summary>
        private GameObject m_effObj;
        /// <summary>
        /// Keeps the target order for OnLightenAnimEnd, since the tween callback takes no
        /// arguments.
        /// </summary>
        private byte m_animOrder;
        #endregion
        #region Private Methods.
        private void OnDestroy()
        {
            destinyTotemPanel = null;
            m_effObj = null;
            if (effectList != null)
            {
                for (int i = 0; i < effectList.Length; i++)
                {
                    effectList[i] = null;
                }
                effectList = null;
            }
            if (lineList != null)
            {
                for (int i = 0; i < lineList.Length; i++)
                {
                    lineList[i] = null;
                }
                lineList = null;
            }
            if (holeList != null)
            {
                for (int i = 0; i < holeList.Length; i++)
                {
                    holeList[i] = null;
                }
                holeList = null;
            }
        }
        #endregion



        #region Public Methods.
        /// <summary>
        /// 更新图腾信息.
        /// </summary>
        /// <param name="order">当前阶数.</param>
        public void UpdateElement(byte realQuality, byte order, bool upgrade = false)
        {
            // Upgrading to order 0 or 1 has no earlier hole to sweep from, so the click effect is
            // just cleared.
            if(upgrade && order<=1)
            {
                DeleteEff();
            }

            // For example, upgrading to order 3 draws holes and lines for order 2, sweeps from
            // hole 1 to hole 2, and then the completion callback redraws at order 3.
            if(upgrade && order>1)
            {
                UpdateEffect((byte)(order-1));
                PlayLightenAnim(order);
                UpdateLine((byte)(order-1));
            }
            else
            {
                UpdateEffect(order);
                UpdateLine(order);
            }
        }

        /// <summary>
        /// 设置升阶按钮点击光效.
        /// </summary>
        public void PlayEffOnClickUpgrade(byte order,GameObject goEff)
        {
            if (goEff == null)
            {
                return;
            }

            // An out-of-range index or an empty hole returns before DeleteEff, so any existing
            // click effect stays.
            if (order < 0 || order >= holeList.Length)
            {
                return;
            }
            if (holeList[order] == null)
            {
                return;
            }
            DeleteEff();

            #region 加载新的光效.
            // The "EFF" name set below makes UpdateEffect skip this object when it toggles hole
            // children.
            m_effObj = GameObject.Instantiate(goEff) as GameObject;
            if (m_effObj == null)
            {
                return;
            }
            // Parents without keeping the world position, then resets the local transform so the
            // effect sits at the hole's centre at unit scale.
            m_effObj.transform.SetParent(holeList[order].transform, false);
            m_effObj.transform.localScale = Vector3.one;
            m_effObj.transform.localRotation = Quaternion.identity;
            m_effObj.transform.localPosition = Vector3.zero;
            m_effObj.name = "EFF";
            m_effObj.SetActive(true);
            #endregion
        }

        public void DeleteEff()
        {
            if (m_effObj != null)
            {
                GameObject.Destroy(m_effObj);
                m_effObj = null;
            }
        }
        #endregion

        #region Private Methods.
        /// <summary>
        /// 更新光效.
        /// </summary>
        /// <param name="order">0~5.</param>
        private void UpdateEffect(byte order)
        {
            // An order equal to holeList.Length is accepted and lights every hole; a larger order
            // changes nothing.
            if (holeList == null || holeList.Length <= 0 || order < 0 || order>holeList.Length)
            {
                return;
            }

            #region 全部关闭.
            // Hides every hole first, then re-shows holes below order. For example, order 2 shows
            // holes 0 and 1 and leaves the rest hidden.
            for (int i = 0; i < holeList.Length;i++ )
            {
                for (int s=0; s< holeList[i].transform.childCount;s++)
                {
                    if (holeList[i].transform.GetChild(s).gameObject.name == "EFF")
                        continue;

                    holeList[i].transform.GetChild(s).gameObject.SetActive(false);
                }
            }
            #endregion
            #region 显示小于order的光效.
            for (int i = 0; i < order;i++ )
            {
                #region 显示光效.
                for (int j = 0; j < holeList[i].transform.childCount; j++)
                {
                    if (holeList[i].transform.GetChild(j).gameObject.name == "EFF")
                        continue;

                    holeList[i].transform.GetChild(j).gameObject.SetActive(true);
                }
                #endregion
                #region Lighten.
                // The panel caches one object per hole index and shares it across totems, so this
                // call moves it under this totem's hole. A null result leaves the hole with only
                // its own children.
                GameObject effectObj = destinyTotemPanel.GetLightenEfectObj((byte)i);
                if (effectObj != null)
                {
                    effectObj.SetActive(true);
                    effectObj.transform.SetParent(holeList[i].transform);
                    effectObj.transform.localPosition = Vector3.zero;
                    effectObj.transform.localScale = Vector3.one;
                }
                #endregion
            }
            #endregion
            
        }

        /// <summary>
        /// 更新强化线的亮度.
        /// </summary>
        private void UpdateLine(byte order)
        {
            if(lineList == null || lineList.Length <= 0 || order<0 || order>lineList.Length+1)
            {
                return;
            }

            for (int i = 0; i < lineList.Length;i++)
            {
                if(i<order-1)
                {
                    //亮起来.
                    lineList[i].Lighten();
                }
                else
                {
                //暗下去.
                    lineList[i].UnLighten();
                }
            }
        }

        /// <summary>
        /// 播放升阶成功的动画.
        /// </summary>
        private void PlayLightenAnim(byte order)
        {
            m_animOrder = order;
            // Needs order ≥ 2 because the sweep starts at hole order-2. On an early return no
            // tween runs and OnLightenAnimEnd never fires, so the totem stays drawn at order-1.
            if(order <=1  || order>holeList.Length || destinyTotemPanel==null)
            {
                return;
            }
            Vector3 endPos = holeList[order - 1].transform.localPosition;
            if(destinyTotemPanel.lightenAnimImg==null)
            {
                return;
            }
            destinyTotemPanel.lightenAnimImg.gameObject.SetActive(true);
            destinyTotemPanel.lightenAnimImg.transform.SetParent(this.gameObject.transform);
            // Starts at the previous hole and tweens only local Y, over 0.1 seconds, to the new
            // hole's Y. X stays at the previous hole's value.
            destinyTotemPanel.lightenAnimImg.transform.localPosition = holeList[order - 2].transform.localPosition;
            Tweener tweener = destinyTotemPanel.lightenAnimImg.transform.DOLocalMoveY(endPos.y, 
                0.1f , false);
            tweener.OnComplete(OnLightenAnimEnd);
        }

        /// <summary>
        /// Clears the click effect, applies the final order stored by PlayLightenAnim, and hides
        /// the shared sweep image.
        /// </summary>
        private void OnLightenAnimEnd()
        {
            DeleteEff();
            UpdateEffect(m_animOrder);
            UpdateLine(m_animOrder);
            destinyTotemPanel.lightenAnimImg.gameObject.SetActive(false);
        }
        #endregion
    }
}
