/*
 * A drop-down list component that builds one button per item string by cloning a template button,
 * sizes a mask panel to show a set number of rows, and reports selections to listeners. Awake
 * builds the list from the inspector strings unless InitComboBoxList has already run, then sets
 * the grid's start corner from ListType and hides the template. Each generated button calls
 * OnClickItem with its own index, which updates the shown text and selection, closes the list
 * through ShowDowsList, and then raises ComboBoxClickEvent, OnItemClick and onShowItemEvent in
 * that order. ShowDowsList raises OnDownListShowHideEvent only when the open state actually
 * changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace CyteTia
{
    /*
     * 此组件请挂到最顶层
     * 
     * 一、编辑器设置
     * 1、下拉框面板的样式
     *      TopToBottom : 停靠点为左上角；从上到下依次排列元素
     *      BottomToTop : 停靠点为左下角；从下到上依次排列元素
     * 2、MaskButtonNum ： Mask区域最多能容纳多少个选项
     * 
     * 二、其他说明
     * 1、此下拉框支持Button单个按钮最大数目为 30（代码中定义），如果要扩大，可以修改 MAX_BUTTON_NUM
     */

    public class ComboBox : MonoBehaviour
    {
        /// <summary>
        /// Raised from OnClickItem for every accepted index, after ComboBoxClickEvent and before
        /// onShowItemEvent, so inspector-wired handlers see the same calls as code subscribers.
        /// </summary>
        [Header("点击下拉列表中的item将会触发的事件，只有在点击的时候会触发")]
        [SerializeField]
        private ComboBoxEvent OnItemClick = new ComboBoxEvent();

        /// <summary>
        /// The non-generic subclass marked Serializable is what lets Unity show and save an event
        /// with two arguments in the inspector.
        /// </summary>
        [Serializable]
        public class ComboBoxEvent : UnityEvent<int, string> { }

        /// <summary>
        /// Caps how many buttons get built, not how many items are counted: with 40 strings,
        /// ItemCount is 40 but only 30 buttons exist.
        /// </summary>
        private const int MAX_BUTTON_NUM = 30;

        /// <summary>
        /// ListType is read only in Awake, where it picks the grid's start corner; anchors and
        /// position must be set by hand.
        /// </summary>
        [Header("要使用这个type，需要自己拖动DownList的位置，并设置DownList的锚点")]
        public ComboBoxListType ListType = ComboBoxListType.TopToBottom;

        /// <summary>
        /// MaskButtonNum is used twice: as the row limit for the mask height and as the item count
        /// above which the scroll bar appears.
        /// </summary>
        [Header("Mask区域最多能容纳多少个选项")]
        public int MaskButtonNum = 10;

        /// <summary>
        /// When true, OnClickItem leaves the shown text, the selected index and the list's open
        /// state unchanged, yet still raises all three selection events.
        /// </summary>
        [Header("是否非立即关闭下拉列表")]
        public bool notCloseListImmediately = false;

        //当前选中项的索引
        private int m_iCurSelectIndex = 0;

        //按钮个数
        private int m_iItemCount;

        //指定按钮的名称
        [Header("指定按钮的名称，可以在编辑器中指定，也可以在代码中动态指定")]
        public string[] ItemStringArray;

        [SerializeField]
        private Button OrigButton; //原始组件

        public Text ShowedText;
        //显示框

        public GameObject MaskPanel;
        //Mask面板

        [SerializeField]
        private GameObject DownListPanel;
        //下拉列表面板

        [SerializeField]
        private GameObject ScrollBarGO;
        //滚动条对象

        [SerializeField]
        private Image ArrowImage;
        //下拉列表Image

        [SerializeField]
        private Sprite ShowArrowSprite;
        //显示箭头sprite

        [SerializeField]
        private Sprite HideArrowSprite;
        //隐藏箭头sprite

        private float m_fVerticalSpacing;
        /// <summary>
        /// Cell height and vertical spacing, read from the grid in _InitDownListPanel; they keep
        /// their earlier values, or 0, when no grid is found.
        /// </summary>
        private float m_fItemHeight;
        /// <summary>
        /// Rebuilt on every list build with length min(item count, 30); _SetMaskSize and
        /// SetComboBtnEnable index into it.
        /// </summary>
        [HideInInspector]
        public Button[] ButtonList; //按钮组

        /// <summary>
        /// Written only by ShowDowsList, so it is the state that decides whether the show/hide
        /// event fires.
        /// </summary>
        private bool m_bDownListFlag = false;   //是否显示下拉列表

        /// <summary>
        /// Set by InitComboBoxList so that a later Awake does not rebuild the list from the
        /// inspector array.
        /// </summary>
        private bool m_bManualInit = false; //手动初始化

        void Awake()
        {
            if (m_bManualInit == false)
            {
                // Relies on ItemStringArray having been assigned in the inspector when no code has
                // supplied items first.
                m_iItemCount = ItemStringArray.Length;
                _InitDownListPanel();
            }

            if (DownListPanel != null)
            {
                if (ListType == ComboBoxListType.TopToBottom)
                {
                    GridLayoutGroup gridLayout = DownListPanel.GetComponent<GridLayoutGroup>();
                    gridLayout.startCorner = GridLayoutGroup.Corner.UpperLeft;
                }
                else if (ListType == ComboBoxListType.BottomToTop)
                {
                    GridLayoutGroup gridLayout = DownListPanel.GetComponent<GridLayoutGroup>();
                    // LowerLeft makes the grid stack cells from the bottom up, matching the
                    // BottomToTop style.
                    gridLayout.startCorner = GridLayoutGroup.Corner.LowerLeft;
                }
            }

            if (OrigButton != null)
            {
                // The template stays in the hierarchy only as the source for clones; each clone is
                // switched on again when it is built.
                OrigButton.gameObject.SetActive(false);
            }
        }

        void OnDestroy()
        {
            OrigButton = null;
            ShowedText = null;
            MaskPanel = null;
            DownListPanel = null;
            ScrollBarGO = null;
            ArrowImage = null;
            ShowArrowSprite = null;
            HideArrowSprite = null;
        }

        /// <summary>
        /// 设置Button的点击回调
        /// </summary>
        /// <param name="btn"></param>
        private void SetButtonOnClickFunc(Button btn, int index)
        {
            // Passing the loop counter through this method's parameter gives every listener its
            // own copy of the index; a lambda written directly in the for loop would capture the
            // one shared variable.
            btn.onClick.AddListener(() =>
            {
                OnClickItem(index);
            });
        }

        /// <summary>
        /// 当前选中项
        /// </summary>
        public int curSelectIndex
        {
            get { return m_iCurSelectIndex; }
        }

        /// <summary>
        /// 选项数目
        /// </summary>
        public int ItemCount
        {
            get { return m_iItemCount; }
        }

        /// <summary>
        /// 下拉列表是否显示
        /// </summary>
        public bool IsShow
        {
            get { return m_bDownListFlag; }
        }

        /// <summary>
        /// 设置当前索引
        /// </summary>
        /// <param name="iIndex"></param>
        public void SetComboxIndex(int iIndex)
        {
            // Indices up to and including ItemCount pass here, but OnClickItem ignores anything at
            // or above ItemCount; with 40 items, 31 to 39 are rejected by the button cap. Going
            // through OnClickItem means this also raises the click events and obeys
            // notCloseListImmediately.
            if (iIndex >= 0 && iIndex <= m_iItemCount && iIndex <= MAX_BUTTON_NUM)
                OnClickItem(iIndex);
        }

        /// <summary>
        /// 隐藏或者显示下拉列表
        /// </summary>
        public void ShowHideDownList()
        {
            ShowDowsList(!m_bDownListFlag);
        }

        /// <summary>
        /// 隐藏或者显示下拉列表
        /// </summary>
        /// <param name="bShow">显示/隐藏</param>
        public void ShowDowsList(bool bShow)
        {
            // The mask and arrow sprite are set on every call, even when the state does not
            // change.
            if (bShow)
            {
                if (MaskPanel != null)
                    MaskPanel.SetActive(true);

                if (ArrowImage != null)
                    ArrowImage.sprite = HideArrowSprite;
            }
            else
            {
                if (MaskPanel != null)
                    MaskPanel.SetActive(false);

                if (ArrowImage != null)
                    ArrowImage.sprite = ShowArrowSprite;
            }

            // Guarding on a change means repeated ShowDowsList(false) calls, such as from each
            // rebuild path, raise the event at most once.
            if (m_bDownListFlag != bShow)
            {
                m_bDownListFlag = bShow;
                if (OnDownListShowHideEvent != null)
                {
                    OnDownListShowHideEvent(bShow);
                }
            }
        }

        /// <summary>
        /// 当点击ScrollArea上的条目
        /// </summary>
        /// <param name="index"></param>
        public void OnClickItem(int index)
        {
            // Indices at or above ItemCount are silently ignored, and no event fires.
            if (index < m_iItemCount)
            {
                if (!notCloseListImmediately)
                {
                    if (ShowedText != null)
                        ShowedText.text = ItemStringArray[index];
                    m_iCurSelectIndex = index;
                    ShowDowsList(false);
                }

                //回调
                if (ComboBoxClickEvent != null)
                {
                    // Each of the three notifications receives the index and the item string for
                    // that index.
                    ComboBoxClickEvent(index, ItemStringArray[index]);
                }

                if (OnItemClick != null)
                {
                    OnItemClick.Invoke(index, ItemStringArray[index]);
                }

                if (onShowItemEvent != null)
                {
                    onShowItemEvent(index, ItemStringArray[index]);
                }
            }
        }

        /// <summary>
        /// Sets the shown text and selection and closes the list like a click, ignoring
        /// notCloseListImmediately and raising only onShowItemEvent, not the click events.
        /// </summary>
        public void OnShowItem(int index)
        {
            if (index < m_iItemCount)
            {
                if (ShowedText != null)
                    ShowedText.text = ItemStringArray[index];
                m_iCurSelectIndex = index;
                ShowDowsList(false);

                if (onShowItemEvent != null)
                {
                    onShowItemEvent(index, ItemStringArray[index]);
                }
            }
        }

        /// <summary>
        /// 动态更改下拉列表条目
        /// </summary>
        /// <param name="strArray"></param>
        public void InitComboBoxList(string[] strArray)
        {
            // Set before building so that an Awake still to come keeps these items.
            m_bManualInit = true;

            m_iItemCount = strArray.Length;
            ItemStringArray = strArray;
            _InitDownListPanel();
        }

        /// <summary>
        /// 动态更改下拉列表条目
        /// </summary>
        /// <param name="strArray"></param>
        public void InitComboBoxList(List<string> strArray)
        {
            m_bManualInit = true;

            m_iItemCount = strArray.Count;
            // Copies into a fresh array, so later edits to the caller's list do not reach
            // ItemStringArray.
            ItemStringArray = new string[m_iItemCount];
            for (int i = 0; i < m_iItemCount; i++)
            {
                ItemStringArray[i] = strArray[i];

            }
            _InitDownListPanel();
        }

        /// <summary>
        /// 按照ItemStringArray中的条目创建
        /// </summary>
        private void _InitDownListPanel()
        {
            if (DownListPanel != null)
            {
                // Caching cell size and spacing here lets _SetMaskSize compute the mask height
                // without reading the grid again.
                GridLayoutGroup gridGroup = DownListPanel.GetComponent<GridLayoutGroup>();
                if (gridGroup != null)
                {
                    m_fItemHeight = gridGroup.cellSize.y;
                    m_fVerticalSpacing = gridGroup.spacing.y;
                }
            }

            if (ScrollBarGO != null)
            {
                // With 12 items and MaskButtonNum 10 the scroll bar is shown; with 10 or fewer it
                // is hidden.
                if (m_iItemCount <= MaskButtonNum)
                {
                    ScrollBarGO.SetActive(false);
                }
                else
                {
                    ScrollBarGO.SetActive(true);
                }
            }

            Transform parent = OrigButton.transform.parent;

            // The template is one child of the parent, so childCount - 1 counts earlier clones:
            // with five of them the loop looks up Button0 to Button4. DestroyImmediate removes
            // them before new clones with the same names are added.
            int destroyLen = parent.childCount - 1;
            for (int i = 0; i < destroyLen; i++)
            {
                Transform trans = parent.Find("Button" + i.ToString());

                if (trans != null)
                    DestroyImmediate(trans.gameObject);
            }

            // 45 items give 30 buttons; 8 items give 8.
            int containerLen = m_iItemCount >= MAX_BUTTON_NUM ? MAX_BUTTON_NUM : m_iItemCount;

            ButtonList = new Button[containerLen];
            for (int i = 0; i < containerLen; i++)
            {
                // The clone copies the template's inactive state, so it is activated explicitly
                // below.
                Button button = Instantiate(OrigButton) as Button;
                if (button != null)
                {
                    // SetParent keeps the world position by default, so local position and scale
                    // are reset right after.
                    button.transform.SetParent(parent);
                    button.transform.localPosition = UnityEngine.Vector3.zero;
                    button.transform.localScale = UnityEngine.Vector3.one;

                    // This naming must match the lookup in the destroy loop above, or the next
                    // rebuild would leave these clones behind.
                    button.name = "Button" + i.ToString();
                    button.gameObject.SetActive(true);

                    Transform textTrans = button.transform.Find("Text");
                    if (textTrans != null)
                    {
                        Text txt = textTrans.GetComponent<Text>();
                        // The label is found by the child name Text; a template without it gets no
                        // label text.
                        txt.text = ItemStringArray[i];
                    }

                    SetButtonOnClickFunc(button, i);
                    ButtonList[i] = button;

                    //得到按钮的回调
                    if (onInitItemEvent != null)
                    {
                        // Fires after the click listener is attached, so subscribers can adjust a
                        // button that is already complete.
                        onInitItemEvent(i, button.gameObject);
                    }
                }
            }

            // Runs after all buttons exist because the mask height counts the active ones.
            _SetMaskSize();

            //初始化options的text
            m_iCurSelectIndex = 0;
            // Both the text and the onShowItemEvent call are skipped when ShowedText is unassigned
            // or there are no items.
            if (ShowedText != null && ItemStringArray.Length > 0)
            {
                // The display starts at item 0, the selected index with it, and onShowItemEvent
                // fires for it.
                ShowedText.text = ItemStringArray[0];
                if (onShowItemEvent != null)
                {
                    onShowItemEvent(0, ItemStringArray[0]);
                }
            }

            // Hides the mask directly; m_bDownListFlag, the arrow sprite and the show/hide event
            // are left untouched.
            if (MaskPanel != null)
                MaskPanel.SetActive(false);
        }

        /// <summary>
        /// 设置Mask的大小
        /// </summary>
        private void _SetMaskSize()
        {
            // Only active buttons count, so items hidden through SetComboBtnEnable shrink the
            // mask.
            int tmpButtonNumber = 0;
            foreach (var btn in ButtonList)
            {
                if (btn.gameObject.activeSelf)
                    tmpButtonNumber++;
            }
            int _maxButtonNum = Math.Min(tmpButtonNumber, MaskButtonNum);

            if (MaskPanel != null)
            {
                RectTransform rectf = MaskPanel.GetComponent<RectTransform>();
                // Spacing lies only between rows: cell 30, spacing 5 and 4 visible buttons give
                // (30 + 5) * 4 - 5 = 135.
                rectf.sizeDelta = new UnityEngine.Vector2(rectf.sizeDelta.x,
                                                            (m_fItemHeight + m_fVerticalSpacing) * _maxButtonNum - m_fVerticalSpacing);
            }
        }

        /// <summary>
        /// 设置某个条目能否显示
        /// </summary>
        /// <param name="idx"></param>
        /// <param name="enable"></param>
        public void SetComboBtnEnable(int idx, bool enable)
        {
            // Hiding a button changes neither ItemCount nor the scroll bar; only the mask height
            // is recomputed.
            if (idx >= 0 && idx < ButtonList.Length)
            {
                ButtonList[idx].gameObject.SetActive(enable);
            }
            _SetMaskSize();
        }

        /// <summary>
        /// 是否有相应的操作
        /// </summary>
        public bool interactable
        {
            get
            {
                // Reads the Button on this same GameObject, not a generated item button; with none
                // present the getter is false and the setter does nothing.
                Button tocmp = GetComponent<Button>();
                return tocmp != null && tocmp.interactable == true;
            }
            set
            {
                Button tocmp = GetComponent<Button>();
                if (tocmp != null)
                {
                    tocmp.interactable = value;
                }
            }
        }

        /// <summary>
        /// 下拉列表方向
        /// </summary>
        public enum ComboBoxListType
        {
            TopToBottom,
            BottomToTop
        }

        //点击下拉列表中的item将会触发的事件，只有在点击的时候会触发
        public event Action<int, string> ComboBoxClickEvent;

        /// <summary>
        /// 设置当前显示的信息，上层只要点击item，或者 iSetComboxIndex都会有回调
        /// 这种方式是外部手动获得数据的方式
        /// </summary>
        public event Action<int, string> onShowItemEvent;

        /// <summary>
        /// 初始化item时将会触发的回调。可以在此回调中对按钮做进一步修改
        /// </summary>
        public event Action<int, UnityEngine.GameObject> onInitItemEvent;

        /// <summary>
        /// 下拉菜单打开的时候调用(flag = true) 和下拉菜单关闭的时候(flag = false)
        /// </summary>
        public event Action<bool> OnDownListShowHideEvent;
    }
}
