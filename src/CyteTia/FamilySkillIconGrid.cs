/*
 * Builds a fixed grid of FamilySkillIconBox cells from a prefab once, when the component wakes,
 * and gives callers access to the cells by index. Cells are numbered row by row. Each cell gets
 * the shared grey material and its index, and every toggle joins one ToggleGroup so that only one
 * skill stays selected. SelectIconBox either switches a cell's toggle on or just pushes the cell's
 * index to the main skill UI.
 */
using UnityEngine;
using System;

using CyteTia;

namespace CyteTia
{
    /// <summary>
    /// 技能元件
    /// </summary>
    public class FamilySkillIconGrid : MonoBehaviour
    {
        /// <summary>
        /// Instantiated cells, indexed as row * columns + col. The array is null until BuildCells
        /// gets past its guards.
        /// </summary>
        UnityEngine.GameObject[] m_kIconCellArray;
        /// <summary>
        /// Set only after the whole grid is built. A missing prefab or a failed instantiate leaves
        /// it false, so a later call can try again.
        /// </summary>
        bool m_bInit;

        public GameObject iconBoxPrefab;
        public UnityEngine.UI.ToggleGroup toggleGroup;
        public Material skillBtnGrayMat;

        public int m_iIconBoxWidth = 98;
        public int m_iIconBoxHeight = 97;
        /// <summary>
        /// Defaults to the shared 3 by 4 layout from FamilySkillCommDef. A value serialized in the
        /// inspector replaces it.
        /// </summary>
        public int m_iIconRowNum = FamilySkillCommDef.GRID_MAX_ROW;
        public int m_iIconColNum = FamilySkillCommDef.GRID_MAX_COLUM;

        void Awake()
        {
            BuildCells();
        }

        void OnDestroy()
        {
            iconBoxPrefab = null;
            toggleGroup = null;
            skillBtnGrayMat = null;

            if (m_kIconCellArray != null)
            {
                for (int i = 0; i < m_kIconCellArray.Length; i++)
                {
                    m_kIconCellArray[i] = null;
                }
                m_kIconCellArray = null;
            }
        }

        #region common methods
        public void BuildCells()
        {
            if (iconBoxPrefab == null)
            {
                return;
            }

            if (m_bInit)
            {
                return;
            }

            // With the default 3 rows and 4 columns, this gives 12 slots.
            m_kIconCellArray = new UnityEngine.GameObject[m_iIconRowNum * m_iIconColNum];

            for (int row = 0; row < m_iIconRowNum; row++)
            {
                for (int col = 0; col < m_iIconColNum; col++)
                {
                    // Row-major order: with 4 columns, row 1 column 2 lands at index 6.
                    int index = row * m_iIconColNum + col;

                    GameObject go = UnityEngine.Object.Instantiate(iconBoxPrefab) as GameObject;
                    if (go == null)
                    {
                        return;
                    }

                    FamilySkillIconBox icon = go.GetComponent<FamilySkillIconBox>();
                    if (icon != null)
                    {
                        icon.skillBtnGrayMat = skillBtnGrayMat;
                        icon.index = index;
                    }

                    // A freshly instantiated object has no parent, so its root is the object
                    // itself. Passing false keeps its local layout instead of its world position.
                    go.transform.root.SetParent(this.gameObject.transform, false);
                    go.AddComponent<RectTransform>();
                    go.layer = LayerMask.NameToLayer("UI");
                    m_kIconCellArray[index] = go;

                    var tgg = go.GetComponent<UnityEngine.UI.Toggle>();
                    if (tgg != null)
                    {
                        // Sharing one group is what turns the other cells off when one is
                        // selected.
                        tgg.group = toggleGroup;
                    }
                }
            }
            m_bInit = true;
        }

        /// <summary>
        /// 获得图标boxnum数量
        /// </summary>
        /// <returns></returns>
        public int GetIconBoxNum()
        {
            // Computed from the configured size rather than the built array, so it can return a
            // non-zero count before BuildCells has run.
            return m_iIconRowNum * m_iIconColNum;
        }

        public FamilySkillIconBox GetIconBox(int iIndex)
        {
            if (iIndex >= 0 && m_kIconCellArray != null && iIndex < m_kIconCellArray.Length)
            {
                GameObject box = m_kIconCellArray[iIndex];
                if (box != null)
                {
                    FamilySkillIconBox iconBox = box.GetComponent<FamilySkillIconBox>();
                    return iconBox;
                }
            }

            return null;
        }

        #region update UI methods

        /// <summary>
        /// 选中第index个Iconbox
        /// </summary>
        /// <param name="index"></param>
        public void SelectIconBox(int index, bool toggleOn = false)
        {
            if (m_kIconCellArray != null)
            {
                // Indexes outside the built array, and calls made before the array exists, are
                // ignored.
                if (m_kIconCellArray.Length > index && index >= 0 && m_kIconCellArray[index] != null)
                {
                    //选中当前技能
                    if (toggleOn == true)
                    {
                        var tgg = m_kIconCellArray[index].GetComponent<UnityEngine.UI.Toggle>();
                        if (tgg != null)
                        {
                            // Goes through the toggle so the group and any value-changed handlers
                            // react as if the user had tapped the cell.
                            tgg.isOn = true;
                        }
                    }
                    else
                    {
                        FamilySkillIconBox iconBox = m_kIconCellArray[index].GetComponent<FamilySkillIconBox>();
                        if (iconBox != null)
                        {
                            // Only refreshes the main UI for this index. The toggle's visual state
                            // is left as it is.
                            iconBox.OnToggleValueChange(true);
                        }
                    }
                }
            }
        }
        #endregion

        #endregion
    }
}
