/*
 * Controls the main-UI button that toggles player auto combat, and the title icon shown over the
 * hero. A click toggles the player AI, choosing the dungeon auto-combat mode when the dungeon
 * manager reports a dungeon id above zero. UpdateGuajiStatus then mirrors the AI state into the
 * button sprite and adds or removes the hero's TITLE_GUIDE label, whose click opens the settings
 * UI. A static instance, set in Start and cleared in OnDestroy, lets other code reach the
 * controller.
 */
using UnityEngine;
using UnityEngine.UI;
using CyteTia.Framework;
using CyteTia;

public class UIGuajiController : MonoBehaviour {


    static UIGuajiController m_intance;
    bool m_isGuaji;
    public Image m_guajiImage;
    public Sprite m_guajiSprite;
    public Sprite m_cancelGuajiSprite;
    public NamelabelData m_nameLabelData = null;

    public static UIGuajiController GetInstance()
    {
        // Falls back to a scene search when Start has not run yet or the instance was destroyed.
        if (m_intance == null)
            m_intance = FindObjectOfType<UIGuajiController>();
        return m_intance;
    }

	// Use this for initialization
	void Start () 
    {
        m_intance = this;
	}

    void OnDestroy() {
        m_intance = null;
    }

    public void OnGuajiBtnClick() {
        ActorStateComponent stateComponent = CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHero().GetActorComponent<ActorStateComponent>();
        if (stateComponent != null)
        {
            // While the hero is in the STEAL_PIG state, a message is shown and the AI is left
            // untouched.
            if (stateComponent.IsInState(pelnelix.EnmActorStateFlag.ENM_STATE_ID_STEAL_PIG))
            {
                IGameTextManager gameTextMgr = GameKernel.Get<IGameTextManager>(EServiceType.GameTextManager);
                if (gameTextMgr != null)
                {
                    gameTextMgr.ShowGameText(ENMGameTextID.TEXTID_GUAJI_STEAL_PIG);
                }

                return;
            }
        }

        IAISys ai = GameKernel.Get<IAISys>(EServiceType.AISys);

        if (ai == null)
            return;
        // The state is read from the AI system at click time, so the button toggles whatever the
        // AI currently is, not a locally remembered value.
        m_isGuaji = ai.IsAutoCombatEnabled();
        if (m_isGuaji)
        {
            ai.DisablePlayerAI();
        }
        else
        {
            uint dungeonID = 0;
            IDungeonManager dungeonmgr = (IDungeonManager)GameKernel.Get(EServiceType.DungeonManager);
            if (dungeonmgr != null)
                dungeonID = dungeonmgr.GetDungeonID();
            // A dungeon id of 0, or no dungeon manager at all, selects the ordinary auto-combat
            // mode.
            if (dungeonID > 0)
            {
                ai.EnablePlayerAI(ePlayerAIType.DungeonAutoCombat);
            }
            else
            {
                ai.EnablePlayerAI(ePlayerAIType.AutoCombat);
            }
        }

        InputPort port = (InputPort)GameKernel.Get(EServiceType.InputPort);
        // Reported for every click that gets past the checks above, whether the AI was enabled or
        // disabled.
        port.TriggerInputDetect(eInputSenderType.GuajiButton);
    }

    public void UpdateGuajiStatus() {
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        m_isGuaji = ((IAISys)GameKernel.Get(EServiceType.AISys)).IsAutoCombatEnabled();
        if (m_isGuaji)
        {
            // The cancel sprite is shown while the AI is on, so the button offers the opposite
            // action.
            m_guajiImage.sprite = m_cancelGuajiSprite;
            if (uiSys != null)
            {
                m_nameLabelData = new NamelabelData();
                m_nameLabelData.labelType = NameLabelType.TITLE_GUIDE;
                
                ImageNameLabelData imageData = new ImageNameLabelData();
                imageData.m_sprite = PublicResource.data.GetAutoCombatSprite();
                imageData.m_Material = PublicResource.data.MainUIMaterial;
                m_nameLabelData.Para = imageData;
                m_nameLabelData.sourceType = NameLabelSourceType.IMAGE;
                m_nameLabelData.OnClickCallBack = OnAutoCombatTitleClick;
                // The label is keyed by the hero's serial id. The stored m_nameLabelData is what
                // the disable branch checks before removing it.
                UINameLabelManager.GetInstance().SetLabelName(CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHero().serialID, m_nameLabelData);
            }
        }
        else
        {
            m_guajiImage.sprite = m_guajiSprite;
            // Removal happens only when this controller added a label, so a label from
            // ShowAutoGatherTitle is not removed here.
            if (uiSys != null && m_nameLabelData != null)
            {
                UINameLabelManager.GetInstance().RemoveNameLabel(CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHero().serialID, NameLabelType.TITLE_GUIDE);
                m_nameLabelData = null;
            }
        }
    }

    public void ShowAutoGatherTitle(bool bShow)
    {
        if (bShow)
        {
            NamelabelData nameLabelData = new NamelabelData();
            
            ImageNameLabelData imageData = new ImageNameLabelData();
            imageData.m_sprite = PublicResource.data.GetAutoGatherSprite();
            imageData.m_Material = PublicResource.data.MainUIMaterial;
            // Uses the same TITLE_GUIDE type as the auto-combat title, and the hide branch removes
            // the label by that type.
            nameLabelData.labelType = NameLabelType.TITLE_GUIDE;
            nameLabelData.Para = imageData;
            nameLabelData.sourceType = NameLabelSourceType.IMAGE;
            
            UINameLabelManager.GetInstance().SetLabelName(CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHero().serialID,nameLabelData);
        }
        else
        {
            UINameLabelManager.GetInstance().RemoveNameLabel(CyteTia.Framework.GameKernel.Get<CyteTia.IActorManager>(EServiceType.ActorManager).GetHero().serialID, NameLabelType.TITLE_GUIDE);        
        }
    }

    public void OnAutoCombatTitleClick()
    {
        // 打开系统设置界面
        MiscSettingSys miscSys = (MiscSettingSys)GameKernel.Get(EServiceType.MiscSettingSys);
        miscSys.m_OpenGuaji = true;
        IUISys uiSys = (IUISys)GameKernel.Get(EServiceType.UISys);
        if (uiSys != null)
        {
            uiSys.ReqLoadUI(UIID.UIID_SystemSettingUI, null);
        }
    }

    public void CloseGuaji() {
        ((IAISys)GameKernel.Get(EServiceType.AISys)).DisablePlayerAI();
    }
}
