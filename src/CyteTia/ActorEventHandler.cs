/*
 * Declares the delegate signatures for actor-related events: damage, collision and death notices
 * with their sender, combat-state and combo-timing callbacks, assistant-card choices, blood and
 * cut-flag events, and a material hook. Subscribers and raisers must match these signatures
 * exactly.
 */
using System;
using UnityEngine;

namespace CyteTia
{
    // 角色相关事件回调
    public delegate void DamageEventHandler(SceneActor sender, DamageEvent de );
    public delegate void CollisionEventHandler(UnityEngine.Object sender, UnityEngine.Collision col);
    public delegate void DieEventHandler(SceneActor sender, DieEvent de);

    // 进出战斗状态回调
    public delegate void CombatStateChangeHandler(bool bInCombatState);
    // 动作前进侦听回调
    public delegate void ComboCastEnableHandler(float fValue);
    public delegate void ChooseAssistantCardHandler();
    public delegate void ChooseAssistantCardInfoHandler(bool bExistFree);


    /// <summary>
    /// Passes the event's Type along with the actor, so one handler can serve several event kinds
    /// by checking that Type.
    /// </summary>
    public delegate void ActorEventCallBack(SceneActor actor, Type actorEventType);

    public delegate void AddBloodEvent();

    public delegate void CutFlagEvent(net.EnmCutFlagAttackStat stat);

    /// <summary>
    /// This is the only delegate here that returns a value: it receives the current and the
    /// original material and yields a Material.
    /// </summary>
    public delegate UnityEngine.Material ChangeMaterialCallback(UnityEngine.Material oldMaterial, UnityEngine.Material originalMaterial);

}
