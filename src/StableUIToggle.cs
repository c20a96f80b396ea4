/*
 * Draws an IMGUI debug window with one checkbox per stable-layer UI prefab, plus the name-label
 * root and the combat popup, and turns each object on or off when its box is clicked. Start caches
 * the two extra objects. OnGUI sizes the window on each GUI pass. The window callback rebuilds the
 * entry list from the UI system on every call, then lays out rows inside a scroll view. All
 * rectangles are written in 1136x640 reference units and scaled to the screen through SysUtl.
 */
using UnityEngine;
using CyteTia;
using CyteTia.Framework;

public class StableUIToggle : MonoBehaviour
{
    protected GUIStyle m_Style = null;
    protected Rect m_WindowRect;

    //! 特殊對象
    protected GameObject m_NameLabelRootGameObj = null;
    protected GameObject m_CombatPopupGameObj = null;

    public float m_WindowLeft = 220.0f;	//window起始位置(左上角位置)
    public float m_WindowTop = 130.0f;
    public float m_WindowWidth = 150.0f;	//window寬度
    public float m_WindowHeight = 250.0f; //window高度
    public float m_WindowMargin = 6.0f;	//window離邊界距離

    public float m_RowHeight = 18.0f;	//顯示一行debug data高度
    public float m_TextHeight = 22.0f;	//顯示一行debug data文字高度

    protected Vector2 m_ScrollPosition = Vector2.zero;
    /// <summary>
    /// Value type: adding it to the list stores a copy, so one local can be reused to add several
    /// entries.
    /// </summary>
    protected struct DebugUI
    {
        public string m_Name;
        public GameObject m_GameObject;
    }
    protected System.Collections.Generic.List<DebugUI> m_DebugUIs = new System.Collections.Generic.List<DebugUI>();

    void OnDestroy()
    {
        m_Style = null;

        m_NameLabelRootGameObj = null;
        m_CombatPopupGameObj = null;

        for (int i = 0; i < m_DebugUIs.Count; ++i)
        {
            DebugUI debugUi = m_DebugUIs[i];
            debugUi.m_GameObject = null;
        }
        m_DebugUIs.Clear();
    }

    void Start()
    {
        m_NameLabelRootGameObj = UINameLabelManager.GetInstance().NameLabelRoot.gameObject;
        m_CombatPopupGameObj = GameObject.Find("UIRoot_YL/CombatPopup");
    }

    void OnGUI()
    {
        // The style is built lazily because GUI.skin is only usable inside OnGUI.
        if (m_Style == null)
        {	//init style
            m_Style = new GUIStyle(GUI.skin.toggle);
            m_Style.normal.textColor = Color.white;
            m_Style.alignment = TextAnchor.UpperLeft;
        }
        // The font size is recomputed on every pass, 16 at a 640-high reference scaled to the
        // current screen height.
        m_Style.fontSize = (int)SysUtl.RescaleScreenY(16, 640);

        GUI.color = Color.yellow;

        // The margin is added on both sides, so with the defaults the window is 162 by 262
        // reference units before scaling.
        m_WindowRect = new Rect(m_WindowLeft, m_WindowTop, m_WindowWidth + m_WindowMargin * 2, m_WindowHeight + m_WindowMargin * 2);
        SysUtl.RescaleScreenRect(ref m_WindowRect, 1136, 640);
        GUI.Window(3, m_WindowRect, DoStableUIToggleWindow, GUIContent.none);
    }

    void DoStableUIToggleWindow(int nWindowID)
    {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        System.Collections.Generic.Dictionary<int, UIData> dicUIDatas = uiSys.GetUIs();

        // The list is rebuilt on every window callback, so UIs opened or closed show up
        // immediately.
        m_DebugUIs.Clear();
        //! uis
        System.Collections.Generic.Dictionary<int, UIData>.Enumerator tor = dicUIDatas.GetEnumerator();
        UIData uiData = null;
        DebugUI debugUi = new DebugUI();
        while(tor.MoveNext())
        {
            uiData = tor.Current.Value;
            if(uiData.uiLayer == UILayer.UILayer_Stable && uiData.objPrefab != null) 
            {
                // The label is the resource file name without folder or extension, for example
                // "UI/Bag.prefab" becomes "Bag".
                debugUi.m_Name = System.IO.Path.GetFileNameWithoutExtension(uiData.strResPath);
                debugUi.m_GameObject = uiData.objPrefab;

                m_DebugUIs.Add(debugUi);
            }
        }

        //! name label root
        debugUi.m_Name = "NameLableRoot";
        debugUi.m_GameObject = m_NameLabelRootGameObj;
        m_DebugUIs.Add(debugUi);        

        //! combat popup
        debugUi.m_Name = "CombatPopup";
        debugUi.m_GameObject = m_CombatPopupGameObj;
        m_DebugUIs.Add(debugUi);

        //! UI的切換菜單  {寬度/高度/margin要跟 OnGUI的 m_WindowRect基本一致}
        Rect scrollViewRect = new Rect(m_WindowMargin, m_WindowMargin, m_WindowWidth, m_WindowHeight);
        // Content height is row height times entry count, null entries included, for example 5
        // entries give 90 reference units of scrollable height.
        Rect scrollHolderRect = new Rect(m_WindowMargin, m_WindowMargin, m_WindowWidth, m_RowHeight * m_DebugUIs.Count);
        SysUtl.RescaleScreenRect(ref scrollViewRect, 1136, 640);
        SysUtl.RescaleScreenRect(ref scrollHolderRect, 1136, 640);
        m_ScrollPosition = GUI.BeginScrollView(scrollViewRect, m_ScrollPosition, scrollHolderRect);
        float fOffsetY = m_WindowMargin;
        float fRowHeight = m_RowHeight;
        for (int i = 0; i < m_DebugUIs.Count; ++i )
        {
            DebugUI debugUI = m_DebugUIs[i];
            if(debugUI.m_GameObject == null)
                continue;

            // The state shown is activeInHierarchy, so an object whose parent is inactive shows
            // unchecked even if its own active flag is set.
            bool bActive = debugUI.m_GameObject.activeInHierarchy;
            //! gui toggle
            Rect textRect = new Rect(m_WindowMargin, fOffsetY, m_WindowWidth, m_TextHeight);
            SysUtl.RescaleScreenRect(ref textRect, 1136, 640);
            bool bNewActive = GUI.Toggle(textRect, bActive, debugUI.m_Name, m_Style);
            // SetActive is only called when the user changes the box, not on every repaint.
            if (bNewActive != bActive)
            {
                debugUI.m_GameObject.SetActive(bNewActive);                
            }

            // Rows advance by m_RowHeight (18) while each toggle rect is m_TextHeight (22) tall,
            // so neighbouring toggle rects overlap by 4 reference units.
            fOffsetY += fRowHeight;
        }

        // Must pair with the BeginScrollView above, or IMGUI reports mismatched layout groups.
        GUI.EndScrollView();
    }

  }
