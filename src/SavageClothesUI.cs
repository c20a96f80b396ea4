/*
 * Runs a three-slot shop panel for tiered clothes, where slot i always stands for tier i+1 in
 * every call to the savage-assault service. Start gets its services and the hero, subscribes to
 * the hero's int-attribute changes, fills in names and effects once, then draws buy states from
 * the hero's cloth-quality value. Each later change to that value redraws the slots. The buy
 * buttons only send a request, so they change nothing on screen by themselves. OnDestroy removes
 * the subscription.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using CyteTia;
using CyteTia.Framework;

/// <summary>
/// 南蛮时装店 控制逻辑
/// </summary>
public class SavageClothesUI : MonoBehaviour
{
    private ISavageAssaultSys iSavageAssaulySys;
    private IActorManager iActorManager;
    /// <summary>
    /// Kept so that OnDestroy unregisters from the same hero that Start subscribed to.
    /// </summary>
    private SceneActor hero;

    public Button[] btnBuys = new Button[3];

    public Text[] btnTexts = new Text[3];

    public Image[] imgCurrencyIcons = new Image[3];

    public Text[] txtEffects = new Text[3];

    public Text[] txtNames = new Text[3];

    #region Mono
    private void Start()
    {
        iActorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
        iSavageAssaulySys = (ISavageAssaultSys)GameKernel.Get(EServiceType.SavageAssault);

        // If the actor manager or the hero is missing, no handler is registered and the slots keep
        // their editor values.
        if (iActorManager == null)
            return;

        hero = iActorManager.GetHero();
        if (hero == null)
            return;

        // Registered before the first draw so that any later quality change redraws the slots.
        hero.Attribute.OnModifyIntAttributeEvent.RegisterHandler(OnModifyHeroIntAttr);

        InitClothesInfo();

        UpdateUI(hero.Attribute.GetIntAttribute((int)PlayerIntAttributeType.SavageClothQuality));
    }

    private void OnDestroy()
    {
        // Matches the registration in Start, which only happens when a hero was found.
        if (hero != null)
            hero.Attribute.OnModifyIntAttributeEvent.UnregisterHandler(OnModifyHeroIntAttr);

        btnBuys = null;
        btnTexts = null;
        txtEffects = null;
        imgCurrencyIcons = null;
        txtNames = null;
    }
    #endregion

    /// <summary>
    /// Slots below curClothesQuality count as owned: greyed out and labelled as bought. The rest
    /// are enabled and show their tier's price. For example, quality 1 greys slot 0 and shows the
    /// tier 2 and tier 3 prices in slots 1 and 2. Quality 0 leaves all three buyable.
    /// </summary>
    private void UpdateUI(int curClothesQuality)
    {
        for (int iCur = 0; iCur < curClothesQuality; ++iCur)
        {
            if (btnBuys[iCur] != null)
            {
                UI_Utl.SetButtonGrey(btnBuys[iCur].gameObject, true);
            }

            if (btnTexts[iCur] != null)
            {
                btnTexts[iCur].text = "已購買";
            }

            // Owned slots still show their tier's currency icon next to the bought label.
            if (imgCurrencyIcons[iCur] != null)
            {
                imgCurrencyIcons[iCur].sprite = iSavageAssaulySys.GetSavageClothCurrencyIcon((uint)(iCur + 1));
            }
        }

        for (int iCur = curClothesQuality; iCur < btnBuys.Length; ++iCur)
        {
            if (btnBuys[iCur] != null)
            {
                UI_Utl.SetButtonGrey(btnBuys[iCur].gameObject, false);
            }

            if (btnTexts[iCur] != null)
            {
                var priceBuilder = new System.Text.StringBuilder();
                priceBuilder.Append(iSavageAssaulySys.GetSavageClothPrice((uint)(iCur + 1)));
                btnTexts[iCur].text = priceBuilder.ToString();
            }

            if (imgCurrencyIcons[iCur] != null)
            {
                imgCurrencyIcons[iCur].sprite = iSavageAssaulySys.GetSavageClothCurrencyIcon((uint)(iCur + 1));
            }
        }
    }

    private void InitClothesInfo()
    {
        // Names and effects don't depend on ownership, so they are set only once from Start.
        for (int iCur = 0; iCur < 3; ++iCur)
        {
            if (txtEffects[iCur] != null)
            {
                string desc = iSavageAssaulySys.GetSavageClothEffectDesc((uint)(iCur + 1));
                txtEffects[iCur].text = desc;
            }

            if (txtNames[iCur] != null)
            {
                string name = iSavageAssaulySys.GetSavageClothName((uint)(iCur + 1));
                txtNames[iCur].text = name;
            }
        }
    }

    private void OnModifyHeroIntAttr(int iAttrType, int iOldValue, int iNewValue)
    {
        // Other attribute changes are ignored, and the new quality value is passed on as the
        // owned-slot count.
        if (iAttrType == (int)PlayerIntAttributeType.SavageClothQuality)
        {
            UpdateUI(iNewValue);
        }
    }

    public void OnClickBuyClothes1()
    {
        // Sends the request only; the slot turns to bought when the hero's quality attribute
        // changes.
        iSavageAssaulySys.ReqBuyNanmanClothes(1);
    }

    public void OnClickBuyClothes2()
    {
        iSavageAssaulySys.ReqBuyNanmanClothes(2);
    }

    public void OnClickBuyClothes3()
    {
        iSavageAssaulySys.ReqBuyNanmanClothes(3);
    }

    public void OnClickClose()
    {
        // Closes through the UI system by ID; if that service is missing, the panel stays open.
        IUISys iUiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (iUiSys != null)
        {
            iUiSys.DestroyUI(UIID.UIID_SAVAGE_CLOTHES);
        }
    }

    public void OnClickHelpBtn()
    {
        Singleton<HelpSys>.Instance.ActiveHelpPage(1101u);
    }
}
