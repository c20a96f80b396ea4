/*
 * Declares the abstract per-tick step shared by actor logic events: each subclass runs against its
 * owning actor and returns a logic state every update.
 */
using UnityEngine;

namespace CyteTia
{
    /// <summary>
    /// 表现逻辑的事件
    /// </summary>
    public abstract class BaseActorLogicEvent : BaseActionEvent
    {
        public PlayerPort cmdPort;
        public ActorEventComponent actorEventPort;

        /// <summary>
        /// 执行一个现场逻辑的事件
        /// </summary>
        /// <returns></returns>
        abstract public eActorLogicState Update(SceneActor eventOwner, float deltaTime);
    }
}
