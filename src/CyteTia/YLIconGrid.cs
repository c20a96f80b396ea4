/*
 * Lays out a fixed grid of cells taken from IconBoxManager, centres the grid on this object, and
 * hands the cells back to the manager when the grid is destroyed. Awake calls BuildCells, which
 * stores the cells row by row in an array. GetIconBox reads that array by index and returns each
 * cell's IconBox component, and both ClearALlIconBoxInfo and OnDestroy rely on it. The row count,
 * column count and box size are read only when the grid is built, so they must be set before Awake
 * runs.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    public class YLIconGrid : MonoBehaviour
    {
        /// <summary>
        /// 行列数
        /// </summary>
        public int m_iIconRowNum;
        public int m_iIconColNum;
        /// <summary>
        /// icon格子的宽高
        /// </summary>
        public int m_iIconBoxWidth = 90;
        public int m_iIconBoxHeight = 90;

        /// <summary>
        /// 格子的点击类型
        /// </summary>
        public EnmuIconClickEventType m_eClickEventType = EnmuIconClickEventType.IconClick_ShowTips;

        /// <summary>
        /// 格子本体列表
        /// </summary>
        private GameObject[] m_kIconCellArray;
        /// <summary>
        /// Set after the first build, so a later BuildCells call does not pull a second set of
        /// cells from IconBoxManager.
        /// </summary>
        private bool m_bInit = false;

        void Awake()
        {
            BuildCells();
        }

        void OnDestroy()
        {
            // Only BuildCells creates the array; without it there are no cells to hand back.
            if (m_kIconCellArray == null)
                return;

            for (int i = 0; i < m_kIconCellArray.Length; ++i)
            {
                var iconBox = GetIconBox(i);

                if (iconBox != null)
                {
                    // Each IconBox gets neutral click, tips and selection settings and loses all
                    // its listeners before its cell is passed to IconBoxManager, so no handler of
                    // this grid stays attached to it.
                    iconBox.Clear(true);
                    iconBox.m_eClickEventType = EnmuIconClickEventType.IconClick_None;
                    iconBox.m_eTipsType = EnmuTipsType.IconTips_Normal;
                    iconBox.m_SelectionType = EnmuIconSelectionType.NonSelectable;
                    if (iconBox.onSelected != null)
                    {
                        iconBox.onSelected.RemoveAllListeners();
                    }
                    if (iconBox.onUnselected != null)
                    {
                        iconBox.onUnselected.RemoveAllListeners();
                    }
                    if (iconBox.OnFillPropEvent != null)
                    {
                        iconBox.OnFillPropEvent.RemoveAllListeners();
                    }
                    if (iconBox.OnEmptyPropEvent != null)
                    {
                        iconBox.OnEmptyPropEvent.RemoveAllListeners();
                    }
                }

                var cellObj = m_kIconCellArray[i];

                // Unity defers Destroy until the end of the frame, so childCount does not shrink
                // during this loop and every child is visited.
                for (int j = 0; j < cellObj.transform.childCount; ++j)
                {
                    var childTransform = cellObj.transform.GetChild(j);
                    Destroy(childTransform.gameObject);
                }

                Singleton<IconBoxManager>.Instance.DestoryIconBox(cellObj);
            }
        }

        public void BuildCells()
        {
            if (m_bInit)
                return;

            // Full grid size, used below to centre the cells on this object's origin.
            float grid_w = (float)(m_iIconBoxWidth * m_iIconColNum);
            float grid_h = (float)(m_iIconBoxHeight * m_iIconRowNum);
            m_kIconCellArray = new GameObject[m_iIconRowNum * m_iIconColNum];

            for (int i = 0; i < m_iIconRowNum; ++i)
            {
                for (int j = 0; j < m_iIconColNum; ++j)
                {
                    // The index is row-major and matches what GetIconBox expects: with 3 columns,
                    // row 1 column 2 is 1*3+2 = 5.
                    int index = i * m_iIconColNum + j;
                    var iconBox = Singleton<IconBoxManager>.Instance.GetIconBoxFromPool();
                    var iconBoxSript = iconBox.GetComponent<IconBox>();
                    if (iconBoxSript != null) 
                    {
                        iconBoxSript.m_eClickEventType = m_eClickEventType;
                    }
                    iconBox.transform.SetParent(gameObject.transform, false);

                    iconBox.transform.localScale = Vector3.one;
                    iconBox.transform.localRotation = Quaternion.identity;
                    // Each cell sits at its own centre, with row 0 at the top. For 90x90 boxes in
                    // 3 columns and 2 rows, grid_w is 270 and grid_h is 180. Column 0 gets x = 45
                    // + 0 - 135 = -90 and column 2 gets 45 + 180 - 135 = 90. Row 0 gets y = 90 - 0
                    // - 45 = 45 and row 1 gets -45. Width/2 and Height/2 are integer divisions, so
                    // an odd size such as 91 gives 45.
                    iconBox.transform.localPosition = new Vector3(m_iIconBoxWidth/2 + j * m_iIconBoxWidth - grid_w / 2 , 
                        grid_h / 2 - i * m_iIconBoxHeight - m_iIconBoxHeight/2, 0);
                    m_kIconCellArray[index] = iconBox;
                }
            }
            m_bInit = true;
        }

        public int GetIconBoxNum()
        {
            // This comes from the fields, not from the array length; if the fields change after
            // the build, GetIconBox's bounds check returns null for indexes past the array.
            return m_iIconRowNum * m_iIconColNum;
        }

        /// <summary>
        /// 获取iconBox
        /// </summary>
        public IconBox GetIconBox(int iIndex)
        {
            // Returns null before BuildCells has run, for an index outside the array, for an empty
            // slot, or when the cell has no IconBox component.
            if (m_kIconCellArray != null &&
                iIndex >= 0 &&
                iIndex < m_kIconCellArray.Length)
            {
                var iconBox = m_kIconCellArray[iIndex];
                if (iconBox != null)
                {
                    var iconCtrl = iconBox.GetComponent<IconBox>();
                    return iconCtrl;
                }
            }
            return null;
        }

        //清除所有的选择效果
        public void ClearALlIconBoxInfo()
        {
            int iconBoxNum = GetIconBoxNum();
            for (int i = 0; i < iconBoxNum; ++i)
            {
                var iconBox = GetIconBox(i);
                // Unity's bool conversion also treats a destroyed component as false, so such
                // cells are skipped.
                if (iconBox)
                {
                    iconBox.Clear(false);
                }
            }
        }
    }
}
