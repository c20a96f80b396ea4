/*
 * Keeps a row of war battle buttons in step with IWarBtnSys. The handlers registered in Awake add,
 * remove, refresh or rebuild WarBattleBtnUI instances, and Start builds the first set from the
 * system's cached statuses. Buttons are taken from m_lstWarBtnsPool or made from m_warBtnTemplate
 * and kept in m_lstActiveWarBtns. Removed buttons are returned to the pool after UnInitialize
 * rather than destroyed. After adding, the active list is sorted, the sibling order is set to
 * match, and the content width is sized to the button count, with scrolling on past
 * m_iMaxWarContentNum; when a removal or rebuild leaves no button the UI closes itself.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

public class WarBattleEnteryUI : MonoBehaviour
{
    // ScrollRect组件
    public ScrollRect m_WarScrollRect;
    // Content节点
    public GameObject m_WarContentRootObj;
    // 节点实际大小
    public RectTransform m_WarContentRect;
    // 每个战斗按钮的实际宽度（为了适应内容大小）
    public int m_iWarContentWidth;
    // 最大战斗含量的个数（超过这个数量则采用滑动）
    public int m_iMaxWarContentNum;
    /// <summary>
    /// Looked up through the UI system on every access; null when the UI system is missing or no UI
    /// is open under UIID_WarBattleEnteryUI.
    /// </summary>
    public static WarBattleEnteryUI Instance
    {
        get
        {
            IUISys uisys = GameKernel.Get<IUISys>(EServiceType.UISys);

            if (uisys != null)
            {
                GameObject detailUI = uisys.GetUI(UIID.UIID_WarBattleEnteryUI);
                if (detailUI != null)
                {
                    return detailUI.GetComponent<WarBattleEnteryUI>();
                }
            }
            return null;
        }
    }
    /// <summary>
    /// Parent whose child Images supply the group icons; child names become the keys that
    /// GetIconSprite looks up.
    /// </summary>
    public GameObject m_iconStyleRootObj;
    // 单个战斗的btn模板
    public GameObject m_warBtnTemplate;
    // 当前激活的战斗按钮队列
    private List<WarBattleBtnUI> m_lstActiveWarBtns = new List<WarBattleBtnUI>();
    // 战斗按钮对象池
    private List<WarBattleBtnUI> m_lstWarBtnsPool = new List<WarBattleBtnUI>();
    // 战斗按钮类型（国战、家族、个人）显示样式dic
    private Dictionary<string, Sprite> m_dicStyles = new Dictionary<string, Sprite>();
    
    void Awake()
    {
        // 将样式图片先缓存
        if (m_iconStyleRootObj != null)
        {
            int iIconChlidrenCount = m_iconStyleRootObj.transform.childCount;
            for (int i = 0; i < iIconChlidrenCount; i++)
            {
                Transform curIconChild = m_iconStyleRootObj.transform.GetChild(i);
                if (curIconChild != null)
                {
                    Image iconImage = curIconChild.GetComponent<Image>();
                    if (iconImage != null )
                    {
                        // 暂时只采用分类型外显
                        if (!m_dicStyles.ContainsKey(curIconChild.name))
                        {
                            // A later child whose name is already cached is ignored, so the first
                            // child with a given name supplies the sprite.
                            m_dicStyles[curIconChild.name] = iconImage.sprite;
                        }
                    }
                }
            }
        }
        // 因为此ui在系统开服就创建了，故需要在这里加监听
        IWarBtnSys warBtnSys = GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
        // These handlers stay registered from Awake until OnDestroy, not only while the object is
        // enabled.
        if (warBtnSys != null)
        {
            // 监听新增战斗按钮
            warBtnSys.OnAddWarBattleEvent.RegisterHandler(OnAddNewBattleBtn);
            // 监听战斗删除
            warBtnSys.OnDeleteWarBattleEvent.RegisterHandler(OnRemoveBattleBtn);
            // 监听战斗更新
            warBtnSys.OnUpdateWarBattleEvent.RegisterHandler(OnUpdateBattleBtn);
            // 监听全量更新
            warBtnSys.OnMultiWarBattleRefreshEvent.RegisterHandler(OnMultiBattleBtnRefresh);
        }
    }

    /// <summary>
    /// Unregisters the four handlers added in Awake, then drops the references held in the fields,
    /// lists and dictionary.
    /// </summary>
    void OnDestroy()
    {
        IWarBtnSys warBtnSys = GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
        if (warBtnSys != null)
        {
            // 监听新增战斗按钮
            warBtnSys.OnAddWarBattleEvent.UnregisterHandler(OnAddNewBattleBtn);
            // 监听战斗删除
            warBtnSys.OnDeleteWarBattleEvent.UnregisterHandler(OnRemoveBattleBtn);
            // 监听战斗更新
            warBtnSys.OnUpdateWarBattleEvent.UnregisterHandler(OnUpdateBattleBtn);
            // 监听全量更新
            warBtnSys.OnMultiWarBattleRefreshEvent.UnregisterHandler(OnMultiBattleBtnRefresh);
        }

        m_WarScrollRect = null;
        m_WarContentRootObj = null;
        m_WarContentRect = null;
        m_iconStyleRootObj = null;
        m_warBtnTemplate = null;

        if (m_lstActiveWarBtns != null)
        {
            for (int i = 0; i < m_lstActiveWarBtns.Count; i++)
            {
                m_lstActiveWarBtns[i] = null;
            }
            m_lstActiveWarBtns = null;
        }
        
        if (m_lstWarBtnsPool != null)
        {
            for (int i = 0; i < m_lstWarBtnsPool.Count; i++)
            {
                m_lstWarBtnsPool[i] = null;
            }
            m_lstWarBtnsPool = null;
        }

        if (m_dicStyles != null)
        {
            m_dicStyles.Clear();
            m_dicStyles = null;
        }
    }

    /// <summary>
    /// Builds the first set of buttons after Awake has cached the icons and registered the
    /// handlers.
    /// </summary>
    void Start()
    {
        InitWarBattles();
    }
    
    /// <summary>
    /// Closes this UI through the UI system; the code also calls it itself whenever no active
    /// button remains.
    /// </summary>
    public void OnClickCloseDetailUI()
    {
        IUISys uiSys = GameKernel.Get<IUISys>(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.DestroyUI(UIID.UIID_WarBattleEnteryUI, false);
        }
    }

    /// <summary>
    /// 战斗btn的
    /// </summary>
    /// <param name="st"></param>
    private void OnAddNewBattleBtn(WarBtnStatus st)
    {
        // Sorting and resizing run only when a button was actually added; a status that cannot be
        // shown, or a failed creation, leaves the row as it is.
        if (AddNewBattleBtn(st))
        {
            AjustBattleBtn();
            RefreshWarContentSize();
        }
    }

    private void OnRemoveBattleBtn(int iBattleType)
    {
        // Only the first active button of the given battle type is recycled; the break also ends
        // the loop right after RemoveAt has shifted the list.
        for (int i = 0; i < m_lstActiveWarBtns.Count;i++)
        {
            WarBattleBtnUI curBtn = m_lstActiveWarBtns[i];
            if (curBtn != null && curBtn.mStBtnStatus != null)
            {
                if (curBtn.mStBtnStatus.m_iWarBattleType == iBattleType)
                {
                    // 回收此btn
                    m_lstActiveWarBtns.RemoveAt(i);
                    m_lstWarBtnsPool.Add(curBtn);
                    curBtn.gameObject.SetActive(false);
                    // 反初始化btn的信息
                    curBtn.UnInitialize();
                    break;
                }
            }

        }
        // 要是所有btn都没了，直接关本界面UI,并隐藏icon
        if (m_lstActiveWarBtns.Count <= 0)
        {
            // With no button left the UI closes. Otherwise only the width is refreshed, since
            // removing a button does not change the order of the others.
            OnClickCloseDetailUI();
        }
        else
        {
            RefreshWarContentSize();
        }
    }

    private void OnUpdateBattleBtn(WarBtnStatus st)
    {
        if (st == null)
            return;

        // The count is unchanged, so only the sort is redone, because the refreshed status can
        // move the button; a status with no active button of its type is not added here.
        int iBattleType = st.m_iWarBattleType;
        WarBattleBtnUI targetBtn = GetBtnByType(iBattleType);
        if (targetBtn != null)
        {
            targetBtn.Refresh();
        }
        AjustBattleBtn();
    }
    /// <summary>
    /// 战斗事件全量更新（屏蔽或解除屏蔽回来的时候）
    /// </summary>
    private void OnMultiBattleBtnRefresh()
    {
        // 将所有btn全部回收
        for (int i = 0; i < m_lstActiveWarBtns.Count; i++)
        {
            // Every active button goes back to the pool before InitWarBattles refills the row from
            // the cache; that call also closes the UI if the cache yields nothing to show.
            WarBattleBtnUI targetBtn = m_lstActiveWarBtns[i];
            if (targetBtn != null)
            {
                m_lstWarBtnsPool.Add(targetBtn);
                targetBtn.gameObject.SetActive(false);
                // 反初始化btn的信息
                targetBtn.UnInitialize();
            }
        }
        m_lstActiveWarBtns.Clear();
        // 重新创建激活btn
        InitWarBattles();
    }
    #region 自身逻辑
    /// <summary>
    /// 需要先初始化一遍
    /// </summary>
    private void InitWarBattles()
    {
        IWarBtnSys warBtnSys = GameKernel.Get<IWarBtnSys>(EServiceType.WarBtnSys);
        if (warBtnSys != null)
        {
            // 从缓存列表里遍历
            List<WarBtnStatus> lstBattleStatus = warBtnSys.GetCacheWarBtns();
            // Statuses that are null, or whose mbCanShow is false, are skipped by AddNewBattleBtn,
            // so the row can end up empty even when the cache is not.
            for (int i = 0; i < lstBattleStatus.Count; i++)
            {
                WarBtnStatus curstUI = lstBattleStatus[i];
                if (curstUI != null)
                {
                    AddNewBattleBtn(curstUI);
                }
            }
        }

        // 要是所有btn都没了，直接关本界面UI,并隐藏icon
        if (m_lstActiveWarBtns.Count <= 0)
        {
            OnClickCloseDetailUI();
        }
        else
        {
            AjustBattleBtn();
            RefreshWarContentSize();
        }
    }

    /// <summary>
    /// 增加新的战斗btn
    /// </summary>
    /// <param name="st"></param>
    private bool AddNewBattleBtn(WarBtnStatus st)
    {
        // 只认设置可显示的
        if (st == null || !st.mbCanShow)
            return false;

        int iBattleType = st.m_iWarBattleType;
        bralevan.WarBtnConfData stData = st.mStConfData;

        WarBattleBtnUI curWarBtn = null;
        // 冲pool里拿btn
        if (m_lstWarBtnsPool.Count > 0)
        {
            // The pool is used from its front, so the button recycled earliest is reused first.
            curWarBtn = m_lstWarBtnsPool[0];
            m_lstWarBtnsPool.RemoveAt(0);
        }
        // 要是pool里没有，则创建一个新的
        if (curWarBtn == null && m_warBtnTemplate != null)
        {
            GameObject obj = Instantiate(m_warBtnTemplate) as GameObject;
            if (obj != null)
            {
                // A new instance has no parent, so its root is itself. It is parented while
                // keeping its world position, then local scale, rotation and position are reset so
                // it starts at the content root's origin.
                obj.transform.root.SetParent(m_WarContentRootObj.transform, true);
                obj.transform.localScale = Vector3.one;
                obj.transform.localRotation = Quaternion.identity;
                obj.transform.localPosition = Vector3.zero;

                // 获取组件然后初始化
                curWarBtn = obj.GetComponent<WarBattleBtnUI>();            
            }
        }

        // A button counts as active only once Initialize has received the status; if no button
        // could be obtained, an error is logged and false stops callers from sorting and resizing.
        if (curWarBtn != null)
        {
            m_lstActiveWarBtns.Add(curWarBtn);
            curWarBtn.gameObject.SetActive(true);
            curWarBtn.Initialize(st);
        }
        else
        {
            CyteTia.Debug.Error("呃，好像没有空闲的位置了!!");
            return false;
        }

        return true;
    }
    /// <summary>
    /// 按照默认sort规则进行排序调整
    /// </summary>
    private void AjustBattleBtn()
    {
        // 先排序
        m_lstActiveWarBtns.Sort(delegate(WarBattleBtnUI left, WarBattleBtnUI right)
        {
            // Higher m_iWarBattleStatus sorts first, and equal statuses fall back to the lower
            // iPriority first. A missing status counts as 0, and missing config data counts as
            // priority 999. E.g. statuses 2 and 1 put the status-2 button first, while two
            // status-1 buttons with priorities 5 and 3 come out 3 then 5.
            int iLeftStatus = left.mStBtnStatus == null ? 0 : left.mStBtnStatus.m_iWarBattleStatus;
            int iRightStatus = right.mStBtnStatus == null ? 0 : right.mStBtnStatus.m_iWarBattleStatus;
            if (iLeftStatus < iRightStatus)
            {
                return 1;
            }
            else if (iLeftStatus == iRightStatus)
            {
                int iLeftPriority = (left.mStBtnStatus == null || left.mStBtnStatus.mStConfData == null) ? 999 : left.mStBtnStatus.mStConfData.iPriority;
                int iRightPriority = (right.mStBtnStatus == null || right.mStBtnStatus.mStConfData == null) ? 999 : right.mStBtnStatus.mStConfData.iPriority;
                if (iLeftPriority > iRightPriority)
                {
                    return 1;
                }
                else if (iLeftPriority < iRightPriority)
                {
                    return -1;
                }
                return 0;
            }
            else
            {
                return -1;
            }
        });

        // 再调整层级
        for (int i = 0; i < m_lstActiveWarBtns.Count; i++)
        {
            if (m_lstActiveWarBtns[i] != null)
            {
                // Sibling indexes start at 1, so a button never takes the parent's first child
                // slot; the transform order then follows the sorted list.
                m_lstActiveWarBtns[i].gameObject.transform.SetSiblingIndex(i + 1);
            }
        }
    }
    /// <summary>
    /// 调整背景框大小
    /// </summary>
    private void RefreshWarContentSize()
    {
        // The width covers at most m_iMaxWarContentNum buttons; beyond that the ScrollRect is
        // enabled so the extra buttons are reached by scrolling.
        int iFixedNum = m_lstActiveWarBtns.Count;
        // 将个数限制在范围内
        if (iFixedNum > m_iMaxWarContentNum)
        {
            iFixedNum = m_iMaxWarContentNum;
            // 开启滑动
            if (m_WarScrollRect != null)
            {
                m_WarScrollRect.enabled = true;
            }
        }
        else
        {
            // 关闭滑动
            if (m_WarScrollRect != null)
            {
                m_WarScrollRect.enabled = false;
            }
        }

        if (m_WarContentRect != null)
        {
            // Button width times the clamped count plus 19, with height kept. E.g. width 120 with
            // a limit of 4 and 6 buttons gives 4 * 120 + 19 = 499 with scrolling on, while 3
            // buttons give 379 with scrolling off.
            float fWidth = m_iWarContentWidth * iFixedNum + 19f;
            float fHeight = m_WarContentRect.sizeDelta.y;

            m_WarContentRect.sizeDelta = new Vector2(fWidth, fHeight);
        }
    }

    /// <summary>
    /// Returns the first active button whose status has the given battle type, or null.
    /// </summary>
    private WarBattleBtnUI GetBtnByType(int iType)
    {
        for (int i = 0; i < m_lstActiveWarBtns.Count; i++)
        {
            WarBattleBtnUI cur = m_lstActiveWarBtns[i];
            if (cur != null && cur.mStBtnStatus != null)
            {
                if (cur.mStBtnStatus.m_iWarBattleType == iType)
                {
                    return cur;
                }
            }
        }
        return null;
    }

    /// <summary>
    /// Public lookup of a button's GameObject by battle type; null when no active button has that
    /// type.
    /// </summary>
    public GameObject GetWarBtnObj(int iType)
    {
        WarBattleBtnUI warBtnUI = GetBtnByType(iType);
        if (warBtnUI != null)
        {
            return warBtnUI.gameObject;
        }

        return null;
    }
    /// <summary>
    /// 按分组类型获取图标
    /// </summary>
    /// <param name="stConfData"></param>
    /// <returns></returns>
    public Sprite GetIconSprite(bralevan.WarBtnConfData stConfData)
    {
        // Group types 10, 1, 2 and 3 each name one cached icon child. The sprite is read from the
        // cache filled in Awake, and TryGetValue leaves the result null for a key that was not
        // cached.
        if (stConfData != null)
        {
            string strIconKey = string.Empty;
            switch (stConfData.iGroupType)
            {
                    // 跨服活动类型
                case 10:
                    strIconKey = "KuaFuIcon";
                    break;
                case 1:
                    strIconKey = "CountryIcon";
                    break;
                case 2:
                    strIconKey = "FamilyIcon";
                    break;
                case 3:
                    strIconKey = "PersonIcon";
                    break;
                default:
                    break;
            }

            Sprite iconSprite = null;
            m_dicStyles.TryGetValue(strIconKey, out iconSprite);
            return iconSprite;
        }
        return null;
    }
    #endregion
}
