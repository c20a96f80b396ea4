/*
 * Shows the hero's buffs in one of two layouts. With one or two buffs they appear directly in the
 * Situation01 slots. With more, a toggle button with a count label appears, and the Situation02
 * panel lists them all in a grid sized to its rows. Start waits for the kernel, finds or creates
 * the hero's BuffActorComponent, subscribes OnBuffListChanged to it and to BuffSys, then draws
 * once. Tapping any buff button opens the shared UIBuffItemTip at that button's position and
 * starts the panel-close listener for it.
 */
using UnityEngine;
using UnityEngine.UI;
using System.Collections;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;

public class UIBuffController : MonoBehaviour {

    public const int MAX_DISPLAY_DEBUFF = 2;
    public GameObject                   m_BuffRootGo                        = null;     // 最外层根节点

    public RectTransform                m_Situation02_RectTrans             = null;     // 情况二底板的RectTrans
    public GridLayoutGroup              m_Situation02_GridLayout            = null;     // 情况二Grid的配置
    public GameObject                   m_Situation01_Go                    = null;     // 情况一节点
    public GameObject                   m_Situation02_Go                    = null;     // 情况二节点

    public UIPanelCloseEventListener    m_PanelCloseEventListener           = null;     // 面板关闭事件监听

    public GameObject                   m_BuffToggleBtnGo                   = null;     // Buff开关按钮节点

    public UIBuffItemTip                m_BuffItemTip                       = null;     // Buff详情弹窗框

    public Text                         m_BuffCountLabel                    = null;     // Buff数量的显示标签

    private BuffActorComponent          mHeroBuffActorComponent             = null;     // 英雄Buff的管理器
    private BuffDataMgr                 m_BuffDataMgr                       = null;

    /// <summary>
    /// Situation02 buttons. When there are more buffs than buttons, the list grows by cloning its
    /// first element; it never shrinks, and extra buttons are hidden.
    /// </summary>
    public List<UIBuffItemBtn>          uiS02BuffItemList                   = new List<UIBuffItemBtn>();
    /// <summary>
    /// Fixed set of Situation01 slots; slots past the buff count are hidden.
    /// </summary>
    public List<UIBuffItemBtn>          uiS01BuffItemList                   = new List<UIBuffItemBtn>();
    
    public bool enableSituation02
    {
        get
        {
            return m_Situation02_Go != null && m_Situation02_Go.activeSelf;
        }
        // Setting flips the panel's active state whatever value is assigned, and redraws when the
        // panel opens. It then starts or ends the close listener to match the new state.
        set
        {
            if (m_Situation02_Go != null)
            {
                if (m_Situation02_Go.activeSelf)
                {
                    m_Situation02_Go.SetActive(false);
                }
                else
                {
                    m_Situation02_Go.SetActive(true);
                    UpdateBuffItems();
                }

                if (m_PanelCloseEventListener != null)
                {
                    if (m_Situation02_Go.activeSelf)
                    {
                        m_PanelCloseEventListener.StartListen(m_BuffToggleBtnGo.transform, m_Situation02_Go);
                    }
                    else
                    {
                        m_PanelCloseEventListener.EndListen();
                    }
                }
            }
        }
    }

    /// <summary>
    /// Runs as a coroutine. It hides the panel and ends the listener at once, then yields each
    /// frame until GameKernel.ServiceLevel reaches 3 before touching the actor manager and the buff
    /// system.
    /// </summary>
    System.Collections.IEnumerator Start()
    {
        if (m_Situation02_Go != null) {
            m_Situation02_Go.SetActive(false);
        }

        if (m_PanelCloseEventListener != null) {
            m_PanelCloseEventListener.EndListen();
        }
        while (GameKernel.ServiceLevel < 3)
        {
            yield return null;
        }
        
        PlayerActor heroActor = (GameKernel.Get(EServiceType.ActorManager) as IActorManager).GetHeroPlayer();
        mHeroBuffActorComponent = heroActor.GetActorComponent<BuffActorComponent>();
        // If the hero has no BuffActorComponent, one is created and attached so there is always a
        // component to subscribe to.
        if (mHeroBuffActorComponent == null)
        {
            mHeroBuffActorComponent = new BuffActorComponent();
            heroActor.AddActorComponent(mHeroBuffActorComponent);
        }

        if (mHeroBuffActorComponent != null) {
            mHeroBuffActorComponent.onClientBuffListChangedCallback += OnBuffListChanged;
        } else {
            CyteTia.Debug.Error("No BuffActorComponent on our Hero!");
        }
        
        BuffSys buffSys = GameKernel.Get(EServiceType.BuffSys) as BuffSys;
        m_BuffDataMgr = buffSys.GetBuffDataMgr();
        // The hero component and BuffSys both report changes to the same handler, which filters
        // for the hero.
        buffSys.onBuffListChangedCallback += OnBuffListChanged;

        for (int i = 0; i < uiS02BuffItemList.Count; ++i)
        {
            uiS02BuffItemList[i].onUIBuffItemClick += OnBuffItemClick;
        }

        for (int i = 0; i < uiS01BuffItemList.Count; ++i)
        {
            uiS01BuffItemList[i].onUIBuffItemClick += OnBuffItemClick;
        }
        // Draws the current buffs once, since changes made before subscribing were not seen.
        OnBuffListChanged(mHeroBuffActorComponent);
    }

    void OnDestroy()
    {
        // 取消对Buff列表是否有改变事件的监听
        if (mHeroBuffActorComponent != null) {
            mHeroBuffActorComponent.onClientBuffListChangedCallback -= OnBuffListChanged;
        }

        BuffSys buffSys = GameKernel.Get(EServiceType.BuffSys) as BuffSys;
        if (buffSys != null) {
            buffSys.onBuffListChangedCallback -= OnBuffListChanged;
        }

        m_BuffRootGo = null;
        m_Situation02_RectTrans = null;
        m_Situation02_GridLayout = null;
        m_Situation01_Go = null;
        m_Situation02_Go = null;
        m_PanelCloseEventListener = null;
        m_BuffToggleBtnGo = null;
        m_BuffItemTip = null;
        m_BuffCountLabel = null;

        if (uiS02BuffItemList != null && uiS02BuffItemList.Count > 0)
        {
            for (int index = 0; index < uiS02BuffItemList.Count; index++)
            {
                uiS02BuffItemList[index] = null;
            }
            uiS02BuffItemList.Clear();
        }
        uiS02BuffItemList = null;

        if (uiS01BuffItemList != null && uiS01BuffItemList.Count > 0)
        {
            for (int index = 0; index < uiS01BuffItemList.Count; index++)
            {
                uiS01BuffItemList[index] = null;
            }
            uiS01BuffItemList.Clear();
        }
        uiS01BuffItemList = null;
    }

    /// <summary>
    /// 更新Buff列表
    /// </summary>
    private void UpdateBuffItems()
    {
        // 判断哪种场景
        List<Buff> buffList = mHeroBuffActorComponent.allBuffList;

        // With no buffs the whole root is hidden, and both layouts are left untouched.
        if (buffList == null || buffList.Count == 0)
        {
            m_BuffRootGo.SetActive(false);
            return;
        }

        m_BuffRootGo.SetActive(true);
        // Example: with 2 buffs, the first two Situation01 slots are filled and the rest hidden.
        // An open Situation02 panel is closed first, and its listener ended.
        if (buffList.Count <= 2)
        {
            if (m_Situation02_Go.activeSelf)
            {
                m_PanelCloseEventListener.EndListen();
                m_Situation02_Go.SetActive(false);
            }
            m_Situation01_Go.SetActive(true);
            m_BuffToggleBtnGo.SetActive(false);
            for (int i = 0; i < uiS01BuffItemList.Count; i++)
            {
                UIBuffItemBtn tempBuffItemBtn = uiS01BuffItemList[i];
                if (i < buffList.Count)
                {
                    Buff buff = buffList[i];
                    tempBuffItemBtn.buff = buff;
                    tempBuffItemBtn.buffIcon.sprite = m_BuffDataMgr.GetBuffIcon(buff.iconPath);
                    tempBuffItemBtn.selfGo.SetActive(true);
                }
                else
                {
                    tempBuffItemBtn.selfGo.SetActive(false);
                }
            }
        }
        else
        {
            m_Situation01_Go.SetActive(false);
            m_BuffToggleBtnGo.SetActive(true);
            m_BuffCountLabel.text = "X" + buffList.Count;
            // A redraw in this layout ends the close listener if the tip popup is open.
            if (m_BuffItemTip != null && m_BuffItemTip.selfGo.activeSelf)
            {
                m_PanelCloseEventListener.EndListen();
            }

            if (uiS02BuffItemList.Count < buffList.Count)
            {
                // New buttons are clones of the first Situation02 button, placed under the same
                // parent and each subscribed to the click handler.
                GameObject tempGo = uiS02BuffItemList[0].selfGo;
                for(int i = uiS02BuffItemList.Count; i < buffList.Count; i++)
                {
                    GameObject clone = Instantiate(tempGo) as GameObject;
                    clone.transform.SetParent(tempGo.transform.parent, false);
                    UIBuffItemBtn tempBuffItemBtn2 = clone.GetComponent<UIBuffItemBtn>();
                    uiS02BuffItemList.Add(tempBuffItemBtn2);
                    tempBuffItemBtn2.onUIBuffItemClick += OnBuffItemClick;
                }
            }
            Vector2 s02RectSizeV2 = m_Situation02_RectTrans.sizeDelta;
            // Rows come from a ceiling division by the grid's column constraint. Example: 7 buffs
            // with constraintCount 4 give (7-1)/4+1 = 2 rows, so the height becomes 2 × cellSize.y
            // + 10 and the width is kept.
            int rowCount = (buffList.Count - 1) / m_Situation02_GridLayout.constraintCount + 1;
            m_Situation02_RectTrans.sizeDelta = new Vector2(s02RectSizeV2.x, rowCount * m_Situation02_GridLayout.cellSize.y + 10);

            int itemIndex = 0;
            UIBuffItemBtn buffItemBtn;
            for(; itemIndex < buffList.Count; ++itemIndex)
            {
                buffItemBtn = uiS02BuffItemList[itemIndex];
                buffItemBtn.buff = buffList[itemIndex];
                buffItemBtn.buffIcon.sprite = m_BuffDataMgr.GetBuffIcon(buffItemBtn.buff.iconPath);
                buffItemBtn.selfGo.SetActive(true);
            }

            for (; itemIndex < uiS02BuffItemList.Count; ++itemIndex)
            {
                uiS02BuffItemList[itemIndex].selfGo.SetActive(false);
            }
        }
    }

    /// <summary>
    /// 当Buff列表有变化时（除剩余毫秒以外）
    /// </summary>
    /// <param name="buffActorComponent">Buff管理器</param>
    public void OnBuffListChanged(BuffActorComponent buffActorComponent)
    {
        // A null label, as after OnDestroy clears it, stops any redraw.
        if (m_BuffCountLabel == null)
        {
            return;
        }

        if (buffActorComponent == null)
        {
            return;
        }

        // Only the hero's list is shown; changes reported for other actors are dropped.
        if (!buffActorComponent.IsHeroActor())
        {
            return;
        }

        UpdateBuffItems();
    }

    /// <summary>
    /// 当点击Buff图标时
    /// </summary>
    /// <param name="buffItemBtn">Buff图标的按钮</param>
    public void OnBuffItemClick(UIBuffItemBtn buffItemBtn)
    {
        // 设详细Buff的框框显示出来
        m_BuffItemTip.selfGo.SetActive(true);
        // 设置详细BUff框框的位置
        m_BuffItemTip.rectTrans.position = buffItemBtn.rectTrans.position;
        if (m_PanelCloseEventListener != null)
        {
            m_PanelCloseEventListener.StartListen(m_BuffItemTip.transform, m_BuffItemTip.selfGo);
        }
        m_BuffItemTip.buff = buffItemBtn.buff;
        m_BuffItemTip.buffIconImg.sprite = buffItemBtn.buffIcon.sprite;
    }
}
