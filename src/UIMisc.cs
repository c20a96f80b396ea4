/*
 * UIMisc owns one instance of each automation handler and forwards UI requests to them;
 * EventRegister connects AutoTransferHandler to the props service's equip-move event.
 * AutoTransferHandler checks a right-click move from the prop bag, asks for confirmation, opens
 * the transfer UI, and then runs a coroutine that waits frame by frame until the needed panels and
 * icons exist before simulating clicks on the source and target equipment. AutoGoodsDispaerHandler
 * follows the same open-then-poll pattern to select an item for dismantling. OnChangeIntAttr
 * raises the static TabUnlockEventHandler for tabs that a level change unlocks.
 */
using System.Collections;
using System.Collections.Generic;

using CyteTia;
using CyteTia.Framework;
using net;
using pelnelix;

using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

public class UIMisc
{
    public delegate void TabUnlockEvent(int entryid, string name);

    /// <summary>
    /// Each handler keeps the slots it was given, so a new request made before a running coroutine
    /// reads those slots replaces them.
    /// </summary>
    private readonly AutoTransferHandler m_autoTransferHandler = new AutoTransferHandler();
    private AutoStoneFuseHandler m_atAutoStoneFuseHandler = new AutoStoneFuseHandler();
    private AutoItemHCHandler m_atAutoItemHCHandler = new AutoItemHCHandler();
    private AutoEquipDismantleHandler m_atAutoEquipDismantleHandler = new AutoEquipDismantleHandler();
    private AutoGoodsDispaerHandler m_atAutoGoodsDispartHandler = new AutoGoodsDispaerHandler();
    private CreateUIActorHandler m_createUIActorHandler = new CreateUIActorHandler();

    private IGamePropsSys m_gamePropsSys;
    private PlayerActor m_hero;

    public static event TabUnlockEvent TabUnlockEventHandler;

    /// <summary>
    /// If the props service is not available, nothing is hooked. Calling this twice subscribes the
    /// handler twice, and each EventUnRegister removes only one subscription.
    /// </summary>
    public void EventRegister()
    {
        m_gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (m_gamePropsSys != null)
        {
            m_gamePropsSys.OnEquipMoveEvent += m_autoTransferHandler.OnEquipMoveEvent;
        }
    }

    public void EventUnRegister()
    {
        if (m_gamePropsSys != null)
        {
            m_gamePropsSys.OnEquipMoveEvent -= m_autoTransferHandler.OnEquipMoveEvent;
        }
    }

    public void StartAutoEquipDismantle(net.EnmBagType bagType, int slot)
    {
        m_atAutoEquipDismantleHandler.StartAutoEquipDismantle(bagType, slot);
    }

    public void StartAutoGoodsDispart(net.EnmBagType bagType, int slot)
    {
        m_atAutoGoodsDispartHandler.StartAutoGoodsDispart(bagType, slot);
    }

    public void StartAutoItem(net.EnmBagType bagType, int slot)
    {
        m_atAutoItemHCHandler.StartAutoItemHC(bagType, slot);
    }

    public void StartAutoStoneFuse(net.EnmBagType bagType, int slot)
    {
        m_atAutoStoneFuseHandler.StartAutoStoneFuse(bagType, slot);
    }

    public void CreateUIActor(GameObject go, GameObject goAvatarImg)
    {
        m_createUIActorHandler.InitAvatar(go, goAvatarImg);
    }

    public void CreateUIActor(GameObject go, GameObject goAvatarImg, byte bGender, int iWeaponNO, int iClothesNO, int iCharacterType, int iStarSuiteID)
    {
        m_createUIActorHandler.InitAvatar(go, goAvatarImg, bGender, iWeaponNO, iClothesNO, iCharacterType, iStarSuiteID);
    }

    public void DestroyUIActor()
    {
        m_createUIActorHandler.DestroyUIActor();
    }

    /// <summary>
    /// Reacts only to LEVEL changes and checks tabs against the new level iNew.
    /// </summary>
    private void OnChangeIntAttr(int iType, int iOld, int iNew)
    {
        if (iType == (int)EPropID.LEVEL)
        {
            IGuideSystem guideSystem = GameKernel.Get<IGuideSystem>(EServiceType.GuideSystem);
            if (guideSystem == null)
            {
                return;
            }

            FunctionUnlockModule functionUnlockModule = guideSystem.GetFunctionUnlockModule();
            if (functionUnlockModule == null)
            {
                return;
            }

            // Starts at 1, so entry 0 is never checked, and skips tabs that are already unlocked.
            for (int i = 1; i < (int)EntryListType.EntryList_Max; ++i)
            {
                if (functionUnlockModule.IsFunctionTabUnlock(i))
                {
                    continue;
                }

                TabUnlock tabUnlock = functionUnlockModule.GetTabUnlock(i);
                if (tabUnlock != null)
                {
                    if (functionUnlockModule.IsMatchTabLevel(tabUnlock, iNew))
                    {
                        // The event is static and is null when nobody has subscribed, so the check
                        // avoids invoking a null delegate.
                        if (TabUnlockEventHandler != null)
                        {
                            TabUnlockEventHandler(tabUnlock.EntryID, functionUnlockModule.GetTabUnlockCfgString(tabUnlock.szFunctionName));
                        }
                    }
                }
            }
        }
    }
}

/// <summary>
/// 自动上镶处理器
/// </summary>
public class AutoTransferHandler
{
    /// <summary>
    /// Remembered between the confirmation prompt and the coroutine that performs the clicks; they
    /// are overwritten only when a prompt is shown.
    /// </summary>
    private int m_srcSlot;
    private EnmBagType m_dstBag;
    private int m_dstSlot;

    /// <summary>
    /// 响应Mouse右键点击消息
    /// </summary>
    /// <param name="srcBag">源包袱</param>
    /// <param name="srcSlot">源包袱格子</param>
    /// <param name="dstBag">目标包袱（目标装备）</param>
    /// <param name="dstSlot">目标包袱格子</param>
    public void OnEquipMoveEvent(net.EnmBagType srcBag, int srcSlot, net.EnmBagType dstBag, int dstSlot)
    {
        IGamePropsSys gamePropsSys = GameKernel.Get<IGamePropsSys>(EServiceType.GamePropsSys);
        if (gamePropsSys == null)
        {
            return;
        }

        // Only moves whose source is the prop bag are handled.
        if (srcBag != EnmBagType.BAG_TYPE_PROP)
        {
            return;
        }

        GamePropsEquip srcEquip = gamePropsSys.GetProps(srcBag, srcSlot) as GamePropsEquip;
        GamePropsEquip dstEquip = gamePropsSys.GetProps(dstBag, dstSlot) as GamePropsEquip;
        if (srcEquip == null || dstEquip == null)
        {
            return;
        }

        // A source without star data qualifies only if it has at least one hole and at least one
        // stone.
        if (srcEquip.m_kCSEquipAddStarAttr == null)
        {
            if (EquipInlaidUI.GetEquipHoleNum(srcEquip) == 0 || EquipInlaidUI.GetEquipStoneNum(srcEquip) == 0)
            {
                return;
            }
        }
        // Star transfer takes precedence: it needs a target without star data and a source at star
        // 1 or higher.
        if (dstEquip.m_kCSEquipAddStarAttr == null && srcEquip.m_kCSEquipAddStarAttr != null && srcEquip.m_kCSEquipAddStarAttr.bCurrStar > 0) //目标装备为空洞装备，并且源装备有星级转移信息
        {
            m_srcSlot = srcSlot;
            m_dstBag = dstBag;
            m_dstSlot = dstSlot;
            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_EQUIPMENT_AUTOTRANSFER_CONFIRM, true, ConfirmToStartAutoTransfer);
        }
        else if (EquipInlaidUI.CanStoneTransTo(srcEquip, dstEquip) && EquipInlaidUI.GetEquipStoneNum(dstEquip) == 0) //目标装备为空洞装备，并且源装备有洞可以嵌龙珠
        {
            m_srcSlot = srcSlot;
            m_dstBag = dstBag;
            m_dstSlot = dstSlot;
            CyteTia.Framework.Singleton<UISys>.Instance.NotifyMessage(ENMMessageBoxType.OK_CANCEL, ENMGameTextID.TEXTID_EQUIPMENT_STONETRANSFER_CONFIRM, true, ConfirmToStartAutoTransOnlyStone);
        }
    }

    /// <summary>
    /// The dialog argument is ignored; the transfer UI is opened with AutoTransfer passed as its
    /// callback.
    /// </summary>
    private void ConfirmToStartAutoTransfer(object para)
    {
        UIOpenHandler.OpenTransferInEquip(AutoTransfer);
    }

    private void ConfirmToStartAutoTransOnlyStone(object para)
    {
        UIOpenHandler.OpenTransferInEquip(AutoTransferOnlyStone);
    }

    private void AutoTransfer()
    {
        GameKernel.StartMonoCoroutine(DelayAutoTransfer(false));
    }

    private void AutoTransferOnlyStone()
    {
        GameKernel.StartMonoCoroutine(DelayAutoTransfer(true));
    }

    /// <summary>
    /// Runs across frames. Each wait ends only when the polled UI exists, with no time limit.
    /// </summary>
    private IEnumerator DelayAutoTransfer(bool isOnlyTransferStone = false)
    {
        // 延迟一下，要不包袱中的装备显示不了
        yield return null;

        GameObject rootUI = CyteTia.Framework.Singleton<UISys>.Instance.GetUI(UIID.UIID_EquipUpgrade);
        if (rootUI != null)
        {
            CyteTia.EquipUpgrade rootScript = rootUI.GetComponent<CyteTia.EquipUpgrade>();
            if (rootScript != null)
            {
                while (rootScript.m_kTransferUI == null)
                {
                    yield return null;
                }

                yield return null;

                // Polls every frame until the bag icon at m_srcSlot exists and holds an item, then
                // clicks it as the source.
                IconBox iconBox = rootScript.GetIconBoxInBag(m_srcSlot);
                while (iconBox == null || iconBox.Props == null)
                {
                    yield return null;
                    iconBox = rootScript.GetIconBoxInBag(m_srcSlot);
                }

                rootScript.m_kTransferUI.OnEquipClick(iconBox);

                // For a stone-only transfer, the star toggle is switched off after the source is
                // chosen.
                if(isOnlyTransferStone)
                {
                    EquipTransferUI transferScript = rootScript.m_kTransferUI;
                    if (transferScript.m_toggleTransferStar != null && transferScript.m_toggleTransferStar.isOn)
                    {
                        transferScript.m_toggleTransferStar.isOn = false;
                    }
                }

                // 延迟一下，要不包袱中的装备显示不了
                yield return null;

                // 切换到目标界面
                if (m_dstBag == EnmBagType.BAG_TYPE_RIDE)
                {
	                rootScript.ChangeRideTab();
                }
                else
                {
                    rootScript.ChangeHeroTab();
                }

                // 延迟一下，要不界面显示不了
                yield return null;

                //点击目标装备
                if (m_dstBag == EnmBagType.BAG_TYPE_RIDE)
                {
                    // Finds the equipment panel by the child name "RideEquip", and waits until the
                    // target icon holds an item before clicking it.
                    Transform tranRide = rootScript.m_objRide.transform.Find("RideEquip");
                    if (tranRide != null)
                    {
                        RideEquip script = tranRide.gameObject.GetComponent<RideEquip>();
                        if (script != null)
                        {
                            IconBox iconBoxE = script.GetIconBox(m_dstSlot);
                            while (iconBoxE == null || iconBoxE.Props == null)
                            {
                                yield return null;
                                iconBoxE = script.GetIconBox(m_dstSlot);
                            }

                            rootScript.m_kTransferUI.OnEquipClick(iconBoxE);
                        }
                    }
                }
                else
                {
                    // The same pattern applies to the hero tab's "HeroEquip" child.
                    Transform tranHero = rootScript.m_objHero.transform.Find("HeroEquip");
                    if (tranHero != null)
                    {
                        HeroEquip script = tranHero.gameObject.GetComponent<HeroEquip>();
                        if (script != null)
                        {
                            IconBox iconBoxE = script.GetIconBox(m_dstSlot);
                            while (iconBoxE == null || iconBoxE.Props == null)
                            {
                                yield return null;
                                iconBoxE = script.GetIconBox(m_dstSlot);
                            }

                            rootScript.m_kTransferUI.OnEquipClick(iconBoxE);
                        }
                    }
                }
            }
        }
    }
}

/// <summary>
/// 自动道具分解处理器
/// </summary>
public class AutoGoodsDispaerHandler
{
    private int m_srcSlot;

    public void StartAutoGoodsDispart(net.EnmBagType bagType, int slot)
    {
        // bagType is not stored; the slot is later resolved with the bag's logical index lookup.
        m_srcSlot = slot;
        UIOpenHandler.OpenGoodsDispart(AutoGoodsDispart);
    }

    private void AutoGoodsDispart()
    {
        GameKernel.StartMonoCoroutine(DelayAutoGoodsDispart());
    }

    private IEnumerator DelayAutoGoodsDispart()
    {
        yield return null;
   
        Hero rootUI = Hero.GetHeroUI();
	    if (rootUI != null)
	    {
            Bag rootScript = rootUI.m_bagScript;	
	        if (rootScript != null)
            {
                // Waits for the dismantle panel, then for the icon at m_srcSlot to hold an item.
                while (rootScript.m_kGoodsDispartUI == null)
                {
                    yield return null;
                }

                yield return null;

                IconBox iconBox = rootScript.GetIconBoxLogicIndex(m_srcSlot);
                while (iconBox == null || iconBox.Props == null)
                {
                    yield return null;
                    iconBox = rootScript.GetIconBoxLogicIndex(m_srcSlot);
                }

                if (CyteTia.Framework.Singleton<GamePropsSys>.Instance != null)
                {
                    // Hands the slot, its icon and the bag to the props service's selection event,
                    // which performs the actual selection.
                    CyteTia.Framework.Singleton<GamePropsSys>.Instance.EventOnSelectGoodsForDispart.Invoke(m_srcSlot, iconBox, rootScript);
                }
            }
        }
    }
}
