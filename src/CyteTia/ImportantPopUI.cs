/*
 * Shows the congratulation window that ImportantPopSystem fills once it loads. ShowEquipIcon sets
 * the title and condition text, fills icon boxes from one bag and adapts the layout, and
 * ShowMjAttr fills the general panel. The title plays a grow-and-shrink tween on Start and again
 * whenever ShowEquipIcon sets it. OnClickClose asks the UI system to destroy the window.
 */
using DG.Tweening;
using pelnelix;
using CyteTia;
using CyteTia.Framework;
using UnityEngine;
using UnityEngine.UI;

namespace CyteTia
{
    public class ImportantPopUI : MonoBehaviour
    {
        public Text m_Title;
        public Text m_CondDesc;
        public IconBox[] m_IconBoxList;
        public GameObject IconLine2;
        public GameObject MJPanel;
        public Text m_MjName;
        public Text[] m_SuitAttrs;
        public FrameAdjust m_FramAdjust;
        public float m_textScaleRation = 2.0f;		//文本放大倍数
        public float m_ScaleEffTime = 0.5f;  //放大动画时间

        public void OnDestroy()
        {
            m_Title = null;
            m_CondDesc = null;
            m_MjName = null;
            if (m_SuitAttrs != null)
            {
                for (int i = 0; i < m_SuitAttrs.Length; i++)
                {
                    m_SuitAttrs[i] = null;
                }
            }
            m_SuitAttrs = null;
            if (m_IconBoxList != null)
            {
                for (int i = 0; i < m_IconBoxList.Length; i++)
                {
                    m_IconBoxList[i] = null;
                }
            }
            m_IconBoxList = null;
        }

        void Start()
        {
            DoScaleEff(m_Title.gameObject.transform);        //放大效果调用 
        }

        /// <summary>
        /// Fills boxes in bag order with each non-empty item, keeping only pieces of the given
        /// general when mjID is positive. It then hides the unused boxes and picks the layout.
        /// </summary>
        public void ShowEquipIcon(net.EnmBagType bagType, string strTitle, string strCondDesc, int mjID = 0)
        {
            if (m_Title != null)
            {
                m_Title.text = strTitle;

                DoScaleEff(m_Title.gameObject.transform);        //放大效果调用 
            }

              
            if (m_CondDesc != null)
            {
                m_CondDesc.text = strCondDesc;
            }

            IGamePropsSys mgr = (IGamePropsSys)GameKernel.Get(EServiceType.GamePropsSys);
            if (mgr == null)
            {
                return;
            }

            PackBase pack = mgr.GetPack(bagType);
            if (pack == null)
            {
                return;
            }
            int packSize = pack.GetPackSize();

            int iCount = 0;
            for (int i = 0; i < packSize; i++)
            {
                GameProps prop = mgr.GetProps(bagType, i);
                if (prop == null)
                {
                    continue;
                }
                if (mjID > 0)
                {
                    // When mjID is set, only a GamePropsEquip can match;
                    // any other type makes equip null and is skipped.
                    GamePropsEquip equip = prop as GamePropsEquip;
                    if (equip == null || equip.m_kEquipMingJiangAttr == null)
                    {
                        continue;
                    }

                    if (equip.m_kEquipMingJiangAttr.bMingJiangID != mjID)
                    {
                        continue;
                    }
                }
                // iCount advances even when no box exists for that index, so it counts every
                // matching item, and the row choice below uses that total.
                IconBox box = GetIconBox(iCount);
                if (box != null)
                {
                    box.gameObject.SetActive(true);
                    box.Clear();
                    box.BagType = bagType;
                    box.SlotIndex = i;
                    box.SetProps(prop);
                }
                iCount++;
            }

            // Hiding stops at the first null box in the array, leaving any later boxes as they
            // were.
            for (int i = iCount; i < m_IconBoxList.Length; i++)
            {
                if(null == m_IconBoxList[i])
                {
                    return;
                }
                m_IconBoxList[i].gameObject.SetActive(false);
            }

            //设置道具位置
            bool IsA2 = false;
            // Example: five items keep a single row, while six show the second row and set the
            // two-row flag.
            if (iCount <= 5)   //只显示一行
            {
                if (IconLine2 != null)
                {
                    IconLine2.SetActive(false);
                }
             }
            else //显示两行
            {
                if (IconLine2 != null)
                {
                    IconLine2.SetActive(true);
                }
                 
                IsA2 = true;
            }

            //该界面背景固定,只收缩，不展开.
            bool IsA1 = false;
            // The general layout flag depends only on mjID being positive, not on how many items
            // matched.
            if (mjID > 0)
            {
                IsA1 = true;
            }
            if (m_FramAdjust != null)
            {
                m_FramAdjust.AdjustUiControlPos(IsA1, IsA2);
            }

        }
        public void ShowMjAttr(string strName, string[] strAttrs)
        {
            if (MJPanel != null)
            {
                MJPanel.SetActive(true);
            }

            if (m_MjName != null) {
                m_MjName.text = strName;
            }
            if (m_SuitAttrs != null) {
                // Strings beyond the number of text slots are ignored.
                for (int i = 0; i < strAttrs.Length; i++)
                {
                    if( i >= m_SuitAttrs.Length )
                    {
                        continue;
                    }
                    m_SuitAttrs[i].text = strAttrs[i];
                }
            }

        }

        private IconBox GetIconBox(int index)
        {
            if (index < 0 || index >= m_IconBoxList.Length)
            {
                return null;
            }

            return m_IconBoxList[index];
        }

        public void OnClickClose()
        {
            IUISys pUIMgr = (IUISys)GameKernel.Get(EServiceType.UISys);
            if (pUIMgr != null)
            {
                pUIMgr.DestroyUI( UIID.UIID_ImportantPopUI, false);
            }
        }

        private void DoScaleEff(Transform trIcon)   //前文本和Icon过渡效果
        {
            if (trIcon == null)
            {
                return;
            }
            // The sequence is not stored anywhere; DOTween plays it by default once created.
            Sequence tweenTxtScale = DOTween.Sequence();
            Tweener tweenZoomIn = trIcon.DOScale(m_textScaleRation, m_ScaleEffTime);    //长大动画
            Tweener tweenZoomReset = trIcon.DOScale(1.0f, m_ScaleEffTime);    //恢复动画
            tweenTxtScale.Append(tweenZoomIn);
            tweenTxtScale.AppendInterval(0.1f);
            // Join starts the reset at the same time as the 0.1 s interval. With the defaults, the
            // title grows to twice its size over 0.5 s, shrinks back from 0.5 s to 1.0 s, and the
            // sequence ends at 1.2 s.
            tweenTxtScale.Join(tweenZoomReset);
            tweenTxtScale.AppendInterval(0.2f);
        }
     }
}
