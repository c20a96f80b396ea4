/*
 * Shows or withdraws a guide as NPC hint events arrive. OnStart subscribes to the static NPCHintUI
 * hinted event and caches the hero, the hero's country and the scene manager; AfterOnDestroy
 * unsubscribes. Each event runs GuideCheck when CanShow passes and Canceled otherwise.
 */
using UnityEngine;

public class GuideInteractNpcTrigger : NewGuideTrigger
{
    CyteTia.PlayerActor m_hero = null;
    net.ENMCountryID HeroCountry;
    CyteTia.ISceneMgr sceneMgr;
    protected override void OnStart()
    {
        CyteTia.NPCHintUI.OnNPCActorHintedEvent += OnNPCActorHintedEvent;
        m_hero = ((CyteTia.IActorManager)CyteTia.Framework.GameKernel.Get(EServiceType.ActorManager)).GetHeroPlayer();
        if (m_hero != null)
        {
            // If no hero exists yet, HeroCountry keeps its default value.
            HeroCountry = (net.ENMCountryID)m_hero.Attribute.GetByteAttribute((int)net.ENMPlayerAttri.ENMPlayerAttri_Country);
        }
        sceneMgr = CyteTia.Framework.GameKernel.Get<CyteTia.ISceneMgr>(EServiceType.SceneMgr);
    }

    protected override void AfterOnDestroy()
    {
        CyteTia.NPCHintUI.OnNPCActorHintedEvent -= OnNPCActorHintedEvent;
    }

    private void OnNPCActorHintedEvent(CyteTia.NPCActor npc, bool value)
    {
        if (m_info == null || m_goGuideUI == null)
        {
            return;
        }
        if (CanShow(npc, value))
        {
            GuideCheck();
        }
        else
        {
            Canceled();
        }
    }

    private bool CanShow(CyteTia.NPCActor npc, bool value)
    {
        // Only the first InteractNpc condition whose Value1 equals the NPC's number is considered;
        // it passes when the hero's country differs from the scene's and the event flag is true.
        // Anything else, including no matching condition, gives false.
        pelnelix.stGuideCondition[] trigger = m_info.Meta.TriggerConditions;
        for (int i = 0; i < trigger.Length; i++)
        {
            if (trigger[i].Type == (int)CyteTia.GuideEventID.InteractNpc)
            {
                if (npc.npcNO == trigger[i].Value1)
                {
                    if (HeroCountry != (net.ENMCountryID)sceneMgr.GetSceneCountryID())
                    {
                        if (value) return true;
                    }
                    break;
                }
            }
        }
        return false;
    }

}
