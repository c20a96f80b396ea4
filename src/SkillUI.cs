/*
 * Runs a tabbed panel with four page containers: skill tree, destiny, blood pattern and war book.
 * Each tab handler hides the other containers and shows its own. The first time a container has no
 * children, the handler also attaches its prefab. Start subscribes to war-book, skill, destiny,
 * bag and equipment events, and those events drive red-point badges on the tab buttons. OnDestroy
 * removes those subscriptions and clears every serialized reference. Destiny calls from outside
 * are passed on to m_destinyScript, which is set only inside the destiny prefab's attach callback,
 * so they do nothing until that callback has run.
 */
#define CALRINOR_LOG_ERROR_ON

/// <summary>
/// 技能面板，包括可装备技能、已装备技能、可学习技能
/// </summary>
using System;
using UnityEngine;
using System.Collections.Generic;
using CyteTia;
using CyteTia.Framework;
using UnityEngine.UI;
using DG.Tweening;

public class SkillUI : MonoBehaviour
{
    /** 天命界面预制件 */
    public GameObject m_destinyObj;
    /** 战法界面预制件 */
    public GameObject m_warBook;
    /** 战法按钮 */
    public GameObject m_warbookBtn;
    /** 技能界面预制件 */
    public GameObject m_skillPageObj;
    /** 技能按钮 */
    public GameObject m_skillBtn;
    /** 血纹按钮 */
    public GameObject m_bloodBtn;
    /** 血纹界面预制件 */
    public GameObject m_bloodPageObj;

    public DestinyMainPanel m_destinyScript;

    public BloodWen m_bloodWenScript;

    /** 标签页按钮，包括：技能、天命、血纹、战法 */
    public Toggle[] toggleList = null;

    /** 名字 */
    public Text m_textPlayerName;

    public GameObject m_silverPanelObj;

    /// <summary>
    /// Stored by SetOpenLocateSpellNo and handed to SkillTreeUI only inside the attach callback
    /// when the skill page is first filled, so a value set after the tree exists does not reach it.
    /// </summary>
    private uint m_uiOpenLocateSpellNo;

    void Start()
    {
        IWarBookSys warbookSys = (IWarBookSys)GameKernel.Get(EServiceType.WarBookSys);
        if ( warbookSys != null )
        {
            // Removing before adding keeps the handler from being registered twice if Start runs
            // on a reused subscriber list.
            warbookSys.WarbookUpdates -= OnWarBookUpdate;
            warbookSys.WarbookUpdates += OnWarBookUpdate;

            // The war-book info query is sent on open whenever the service exists, regardless of
            // which tab is active.
            warbookSys.ReqQueryLearnWarkBookInfo(0);
        }

        if ( m_textPlayerName != null )
        {
            m_textPlayerName.text = string.Empty;
        }

        SkillSys skillSys = Singleton<SkillSys>.Instance;
        if ( null != skillSys )
        {
            // The change handler is registered before CheckHasSkillToLearn, so any change event
            // raised by that check already reaches this panel's skill badge.
            skillSys.OnCanLearnSkillChangeEvent.RegisterHandler( OnCanLearnSkillChangeEventHandler );
            skillSys.CheckHasSkillToLearn();
        }
        IDestinySys destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        bool canOpenTrueFate = false;
        if(null != destinySys)
        {
            // Destiny info is requested only when CanOpenDestiny(1) allows it, but the red-point
            // event is subscribed either way so the badge still follows later changes.
            canOpenTrueFate = destinySys.CanOpenDestiny(1);
            if(canOpenTrueFate)
            {
                destinySys.ReqGetDestinyInfo();
            }
            destinySys.eventDestinyRedPoint += _OnDestinyRedPointChange;
        }
        IGamePropsSys itemSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if(itemSys != null)
        {
            itemSys.OnRefreshBag += OnDestinyRedPointCheck;
        }
        IEquipmentSys equipSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);
        if(null != equipSys)
        {
            equipSys.CanBloodWenUpdate += OnBloodWenRedPointCheck;
        }

        // Initial badge pass: the destiny tab from the destiny system, and the blood button from
        // static BloodWen flags, where any nonzero canFosterBloodWen counts as true.
        OnDestinyRedPointCheck();
        if (BloodWen.canExchangeBloodWen || BloodWen.canFosterBloodWen != 0)
        {
            UI_Utl.ShowRedPoint(m_bloodBtn, true, 10, 13);
        }
    }

    void OnCanLearnSkillChangeEventHandler( bool bNewSkillToLearn )
    {
        UI_Utl.ShowRedPoint( m_skillBtn, bNewSkillToLearn, 10, 13);
    }

     void OnDestroy()
    {
        // Static flag shared with BloodWen; resetting it here stops the next opened panel from
        // showing a stale blood badge in Start.
        BloodWen.canExchangeBloodWen = false;

        SkillSys skillSys = Singleton<SkillSys>.Instance;
        if ( null != skillSys )
        {
            skillSys.OnCanLearnSkillChangeEvent.UnregisterHandler( OnCanLearnSkillChangeEventHandler );
        }

        IEquipmentSys equipSys = GameKernel.Get<IEquipmentSys>(EServiceType.EquipmentSys);
        if(null != equipSys)
        {
            // Unsubscribing before CalcBloodWenState means any CanBloodWenUpdate event raised by
            // the recalculation no longer calls back into this panel while it is being torn down.
            equipSys.CanBloodWenUpdate -= OnBloodWenRedPointCheck;
            equipSys.CalcBloodWenState();
        }

        m_bloodBtn = null;

        m_bloodPageObj = null;

        m_destinyObj = null;
        IWarBookSys warbookSys = (IWarBookSys)GameKernel.Get(EServiceType.WarBookSys);
        if ( warbookSys != null )
        {
            warbookSys.WarbookUpdates -= OnWarBookUpdate;
        }
        
        IActorManager iAM = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
        if(null != iAM)
        {
            PlayerActor pActor = iAM.GetHeroPlayer();
            if(null != pActor)
            {
                pActor.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnHeroIntAttrChange);
            }
        }
        IDestinySys destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        if(null != destinySys)
        {
            destinySys.eventDestinyRedPoint-=_OnDestinyRedPointChange;
        }
        IGamePropsSys itemSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if(itemSys != null)
        {
            itemSys.OnRefreshBag-=OnDestinyRedPointCheck;
        }
        m_destinyObj = null;
        m_warBook = null;
        m_warbookBtn = null;
        m_skillPageObj = null;
        m_skillBtn = null;
        m_bloodBtn = null;
        m_bloodPageObj = null;

        m_destinyScript = null;
        m_bloodWenScript = null;


        // Entries are cleared one by one before the array reference itself is dropped.
        if( toggleList != null ) {
            for ( int i=0; i<toggleList.Length; i++ ) {
                toggleList[i] = null;
            }
            toggleList = null;
        }

        m_textPlayerName = null;
        m_silverPanelObj = null;
    }



    private void _OnDestinyRedPointChange(List<int> list)
    {
        OnDestinyRedPointCheck();
    }

    void OnWarBookUpdate()
    {
        IWarBookSys warbookSys = (IWarBookSys)GameKernel.Get(EServiceType.WarBookSys);
        if ( warbookSys != null)
        {
            UI_Utl.ShowRedPoint(m_warbookBtn, warbookSys.ShowRedPoint(),10,13);
        }
    }
    /// <summary>
    /// 显示天命界面
    /// </summary>
    /// <param name="isOn"></param>
    public void OnDestinyTabClick(bool isOn)
    {
        // Toggle value-changed callbacks fire on deselection too; only selection opens the page.
        if (!isOn)
        {
            return;
        }

        if (m_destinyObj == null)
        {
            CyteTia.Debug.Error("m_destinyObj空！");
            return;
        }

        // An empty container means the prefab was never attached; once the child exists, later
        // clicks just reactivate the container.
        if (m_destinyObj.transform.childCount <= 0)
        {
            UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Others/DestinyInfo.prefab", m_destinyObj, delegate(GameObject attachedObj)
            {
                if (attachedObj != null)
                {
                    attachedObj.transform.localPosition = Vector3.zero;
                    DestinyMainPanel destinyScript = attachedObj.GetComponent<DestinyMainPanel>();
                    if (destinyScript != null)
                    {
                        m_destinyScript = destinyScript;
                    }
                    else
                    {
                        CyteTia.Debug.Error("天命UI找不到掛載的腳本！！");
                    }
                }
            });
        }

        if (m_skillPageObj != null)
        {
            m_skillPageObj.SetActive(false);
        }
        if (m_warBook != null)
        {
            m_warBook.SetActive(false);
        }
        if (m_bloodPageObj != null)
        {
            m_bloodPageObj.SetActive(false);
        }

        if (m_destinyObj != null)
        {
            m_destinyObj.SetActive(true);
        }

        if(m_silverPanelObj != null)
        {
            m_silverPanelObj.SetActive(true);
        }

        IDestinySys destinySys = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        if (destinySys == null)
        {
            return;
        }
        // IsUnLockLevel is cleared before the red-point check; once the page has been visited,
        // only a non-empty red-point list can keep the destiny badge lit.
        destinySys.IsUnLockLevel = false;

        OnDestinyRedPointCheck();

        FunclistUI_Stable m_FuncStable = FunclistUI_Stable.Instance;
        m_FuncStable.UpdateSkillBtnRedPoint();

        // When destiny cannot be opened, the page is still shown, but a not-implemented game text
        // appears instead of an info request.
        bool canOpenDestiny = destinySys.CanOpenDestiny(1);
        if (canOpenDestiny)
        {
            destinySys.ReqGetDestinyInfo();
        }
        else
        {
            IGameTextManager gameTextManager = (IGameTextManager)GameKernel.Get(EServiceType.GameTextManager);
            if(null != gameTextManager)
            {
                gameTextManager.ShowGameText(ENMGameTextID.TEXTID_FUNC_NOT_IMPLEMENTED);
            }
        }
    }

    private void SetTabRedPoint(GameObject toggleObj, bool needShow)
    {
        if (toggleObj == null)
        {
            return;
        }

        UI_Utl.ShowRedPoint(toggleObj, needShow, 10, 13);
    }

    ///<summary>
    ///打开战法
    ///</summary>
    public void OnWarBookClick()
    {
        if (m_warBook == null)
        {
            CyteTia.Debug.Error("m_warBook空！");
            return;
        }

        if (m_warBook.transform.childCount <= 0)
        {
            // The freshly attached war-book UI is refreshed at once through its own
            // OnWarBookUpdate.
            UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Others/WarbookUI.prefab", m_warBook, delegate(GameObject obj)
            {
                WarBookUI ui = obj.GetComponent<WarBookUI>();
                ui.OnWarBookUpdate();
            });
        }

        if (m_skillPageObj != null)
        {
            m_skillPageObj.SetActive(false);
        }
        if (m_bloodPageObj != null)
        {
            m_bloodPageObj.SetActive(false);
        }
        if (m_warBook != null)
        {
            m_warBook.SetActive(true);
        }

        if (m_destinyObj != null)
        {
            m_destinyObj.SetActive(false);
        }

        // The silver bar is hidden only on the war-book page; the other three tabs show it.
        if(m_silverPanelObj != null)
        {
            m_silverPanelObj.SetActive(false);
        }

        IWarBookSys warbookSys = (IWarBookSys)GameKernel.Get(EServiceType.WarBookSys);
        warbookSys.ReqQueryLearnWarkBookInfo(0);
    }

    ///<summary>
    ///技能界面点击关闭按钮
    ///</summary>
    public void OnClickCloseDlg()
    {
        IUISys ui = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (null != ui)
        {
            ui.DestroyUI(UIID.UIID_SkillUI, false);
        }
    }

    /// <summary>
    /// 显示技能界面
    /// </summary>
    public void OnClickSkillBtn()
    {
        if (m_warBook != null)
        {
            m_warBook.SetActive(false);
        }
        if (m_destinyObj != null)
        {
            m_destinyObj.SetActive(false);
        }
        if (m_bloodPageObj != null)
        {
            m_bloodPageObj.SetActive(false);
        }

        if (m_skillPageObj != null)
        {
            m_skillPageObj.SetActive(true);
            // The container is activated before the child check, so the prefab attaches under an
            // already active parent, offset to y = -2.
            if (m_skillPageObj.transform.childCount <= 0)
            {
                UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/Skill/SkillTreeUI.prefab", m_skillPageObj, delegate(GameObject attachedObj)
                {
                    if (attachedObj != null)
                    {
                        attachedObj.transform.localPosition = new Vector3(0, -2, 0);
                        SkillTreeUI skillTreeUI = attachedObj.GetComponent<SkillTreeUI>();
                        if (skillTreeUI != null)
                        {
                            skillTreeUI.SetOpenLocateSpellNo(m_uiOpenLocateSpellNo);
                        }
                    }
                });
            }
        }

        if(null != m_silverPanelObj)
        {
            m_silverPanelObj.SetActive(true);
            if (m_silverPanelObj.transform.childCount <= 0)
            {
                // The silver bar is attached only once, when its holder is still empty.
                Silver_SuspendBarUI.AttachToObject(m_silverPanelObj);
            }
        }
    }

    /// <summary>
    /// 显示血纹界面
    /// </summary>
    public void OnClickBloodWenBtn()
    {
        if (m_warBook != null)
        {
            m_warBook.SetActive(false);
        }
        if (m_destinyObj != null)
        {
            m_destinyObj.SetActive(false);
        }
        if (m_skillPageObj != null)
        {
            m_skillPageObj.SetActive(false);
        }

        if (m_bloodPageObj != null)
        {
            m_bloodPageObj.SetActive(true);
            if (m_bloodPageObj.transform.childCount <= 0)
            {
                UI_Utl.AttachPrefabToUIObj("Resources/UI/Prefabs/BloodWen/BloodWen.prefab", m_bloodPageObj, delegate(GameObject attachedObj)
                {
                    if (attachedObj != null)
                    {
                        attachedObj.transform.localPosition = new Vector3(0, -2, 0);
                        BloodWen bloodwenScript = attachedObj.GetComponent<BloodWen>();
                        if (bloodwenScript != null)
                        {
                            m_bloodWenScript = bloodwenScript;
                        }
                    }
                });
            }
        }

        if (null != m_silverPanelObj)
        {
            m_silverPanelObj.SetActive(true);
            if (m_silverPanelObj.transform.childCount <= 0)
            {
                Silver_SuspendBarUI.AttachToObject(m_silverPanelObj);
            }
        }
    }

    /// <summary>
    /// 天命界面刷新天命信息
    /// </summary>
    public void UpdateDestinyInfo(net.CSResTianmingInfo info, bool upgrade = false, bool qualityUpgraded = false)
    {
        // Info that arrives before the destiny prefab's callback has set m_destinyScript is not
        // forwarded anywhere.
        if (m_destinyObj == null)
        {
            return;
        }

        
        if (m_destinyScript != null)
        {
            m_destinyScript.UpdateDestinyInfo(info, upgrade, qualityUpgraded);
        }
    }

    public void OnUpgradeFail()
    {
        if (m_destinyScript != null)
        {
            m_destinyScript.OnUpgradeFail();
        }
    }

    /// <summary>
    /// 升级天命
    /// </summary>
    public void UpgradeDestiny()
    {
        if (m_destinyScript != null)
        {
            m_destinyScript.UpgradeDestiny();
        }
    }

    /// <summary>
    /// 切换到指定的标签页
    /// </summary>
    /// <param name="type"></param>
    public void ToggleBagType(EnmSkillTabType type)
    {
        // The enum value is used directly as an index, so any value outside 0..Length-1 is
        // ignored. For example, a type whose value is 1 selects toggleList[1], the same slot
        // OnDestinyRedPointCheck badges.
        if (toggleList == null || toggleList.Length <= (int)type || (int)type < 0)
        {
            return;
        }

        if (toggleList[(int)type] != null)
        {
            // Setting isOn raises the Toggle's value-changed event only if the value actually
            // changes; which page opens depends on the listeners wired to that toggle.
            toggleList[(int)type].isOn = true;
        }
    }

    public void SetDestinyUpgradeBtnEnable(float delayTime)
    {
        // Any delay above 0.001 s goes through MonoBehaviour.Invoke by method name. For example,
        // 0.5 enables the button half a second later, while 0 enables it immediately. Renaming
        // EnableButtonState would silently break the delayed path.
        if (delayTime > 0.001f)
        {
            Invoke("EnableButtonState", delayTime);
        }
        else
        {
            EnableButtonState();
        }
    }

    private void EnableButtonState()
    {
        if (m_destinyScript != null)
        {
            m_destinyScript.SetDestinyUpgradeBtnStatus(true);
        }
    }

    /// <summary>
    /// Only the friendship attribute reacts, and it schedules the destiny badge check 0.5 s later
    /// by method name; other attribute types are ignored.
    /// </summary>
    void OnHeroIntAttrChange(Int32 iAttrType, Int32 iOldValue, Int32 iNewValue)
    {
        switch(iAttrType)
        {
            case (Int32)BaseAttr.ATTR_FRIENDSHIP:
                {
                    Invoke("OnDestinyRedPointCheck", 0.5f);
                }
                break;
        }
    }

    void OnDestinyRedPointCheck()
    {
        IDestinySys iD = GameKernel.Get<IDestinySys>(EServiceType.DestinySys);
        if(null != iD)
        {
            // The badge shows if the unlock flag is still set or if any destiny entry is pending.
            // An empty list together with a false flag hides it.
            bool isShow = iD.IsUnLockLevel || iD.GetDestinyRedPointList().Count > 0;
            // Slot 1 of toggleList is the tab whose badge reflects destiny state.
            SetTabRedPoint(toggleList[1].gameObject, isShow);
        }
    }
    void OnBloodWenRedPointCheck(bool ret)
    {
        // The equipment system's result is applied as is, with no extra check against the BloodWen
        // static flags.
        UI_Utl.ShowRedPoint(m_bloodBtn,ret,10,13);
    }
    public void SetOpenLocateSpellNo(uint uiOpenLocateSpellNo)
    {
        m_uiOpenLocateSpellNo = uiOpenLocateSpellNo;
    }

    /// <summary>
    /// Returns null when the skill UI is not currently open or lacks this component.
    /// </summary>
    public static SkillUI GetSkillUI()
    {
        GameObject uiSkillUI = ((IUISys)GameKernel.Get(EServiceType.UISys)).GetUI(UIID.UIID_SkillUI);
        if(null != uiSkillUI)
        {
            return uiSkillUI.GetComponent<SkillUI>();
        }
        return null;
    }
}
