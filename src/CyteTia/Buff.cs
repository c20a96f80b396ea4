/*
 * Keeps client-side state for one buff on an actor: server and table IDs, display strings,
 * behavior data and a remaining time in milliseconds. OnBuffStart binds the owner and applies any
 * actor state. OnBuffExecute applies the behavior, of which only effect playing does any work
 * here. OnBuffUpdate counts down each frame and ends the buff at zero. OnBuffSync overwrites the
 * remaining time, and OnBuffEnd undoes the behavior and removes the state. The isLiving and
 * isExecuting flags gate each step, so calls made after the end, or repeated executes, do nothing.
 */
using System.Collections.Generic;

using UnityEngine;

using bralevan;

using CyteTia.Framework;

using pelnelix;

namespace CyteTia
{
    public class Buff
    {
        /// <summary>
        /// Set to true by the constructor, OnBuffStart and OnBuffSync; nothing in this class sets
        /// it false.
        /// </summary>
        public bool alreadySync { get; set; }

        int m_BuffSvrId = 0;
        int m_BuffId = 0;

        pelnelix.ClientBuffData m_BuffData;

        pelnelix.ClientBuffState m_BuffStateData = null;
        string m_BuffName = "";
        string m_BuffTip = "";
        string m_IconPath = "";

		/// <summary>
		/// Milliseconds: OnBuffUpdate subtracts deltaTime times 1000 from it each frame.
		/// </summary>
		float m_RemainingTime = 0f;

        List<EffectObject> m_EffectList;

        public SceneActor ownerActor { get; private set; }
        public bool isLiving { get; private set; }
        public bool isExecuting { get; private set; }

        /// <summary>
        /// Remembers the state applied in OnBuffStart so that OnBuffEnd removes that same state.
        /// </summary>
        EnmActorStateFlag m_BuffState = EnmActorStateFlag.ENM_STATE_ID_UNKNOWN;

        public pelnelix.ClientBuffData buffData
        {
            get
            {
                return m_BuffData;
            }
        }

        public int buffSvrId
        {
            get
            {
                return m_BuffSvrId;
            }
        }

        public int buffId
        {
            get
            {
                return m_BuffId;
            }
        }

        public string buffName
        {
            get
            {
                return m_BuffName;
            }
        }

        public string buffTip
        {
            get
            {
                return m_BuffTip;
            }
        }

        public string iconPath
        {
            get
            {
                return m_IconPath;
            }
        }

        public int remainingSec
        {
            get
            {
                // Rounds up to whole seconds: 1500 ms gives 2, 1 ms gives 1 and 0 gives 0.
                return Mathf.CeilToInt(m_RemainingTime / 1000);
            }
        }

        public float remainingMicroSec
        {
            get
            {
                // Returns the raw remaining time, in the same millisecond unit that OnBuffUpdate
                // counts down.
                return m_RemainingTime;
            }
        }

		/// <summary>
		/// rTime is in milliseconds. The buff is not live until OnBuffStart, so update and sync
		/// calls before then are ignored.
		/// </summary>
		public Buff(int buffSvrId, int buffId, pelnelix.ClientBuffData buffData, pelnelix.ClientBuffState buffStateData, string buffName, string buffTip, string iconPath, float rTime)
        {
            m_BuffSvrId = buffSvrId;
            m_BuffId = buffId;

            m_BuffName = buffName;
            m_BuffTip = buffTip;

            m_IconPath = iconPath;

            m_BuffData = buffData;
            m_BuffStateData = buffStateData;

            m_RemainingTime = rTime;

            isLiving = false;
            isExecuting = false;

            alreadySync = true;

            m_BuffState = pelnelix.EnmActorStateFlag.ENM_STATE_ID_UNKNOWN;
        }

        public virtual void OnBuffStart(SceneActor owner)
        {
            isLiving = true;
            isExecuting = false;
            alreadySync = true;

            ownerActor = owner;
            
            if(m_BuffStateData != null && ownerActor != null)
            {
				ActorStateComponent stateComponent = ownerActor.GetActorComponent<ActorStateComponent>();
				if(stateComponent != null)
				{
					// The state ID from the state data is cast to the flag enum and stored before
					// it is set, so the end step can remove it.
					m_BuffState = (EnmActorStateFlag)m_BuffStateData.StateID;
					stateComponent.SetState(m_BuffState);
				}
            }
        }

        /// <summary>
        /// Runs the behavior once per living period; OnBuffUnExecute clears isExecuting so it can
        /// run again. When the owner has no GameObject, isExecuting stays false and a later call
        /// retries.
        /// </summary>
        public virtual void OnBuffExecute()
        {
            if(isLiving && !isExecuting)
            {
                if (ownerActor.gameObject != null)
                {
                	bool canTransAction = true;
                	// When buffFilter is 1 and the owner is not the hero, the behavior is skipped,
                	// but isExecuting still becomes true, so it is not retried every call.
                	if(!ownerActor.m_bIsHero && buffData.buffFilter == 1)
                    {
                        canTransAction = false;
                	}
					
                    if(canTransAction)
                    {
                        EnmBuffBehaviorType eBehaviorType = (EnmBuffBehaviorType)buffData.behaviorType;
                        switch (eBehaviorType)
                        {
                            case EnmBuffBehaviorType.ENM_BUFF_BEHAVIOR_ID_NOACTION:
                                break;
                            case EnmBuffBehaviorType.ENM_BUFF_BEHAVIOR_ID_PLAY_EFFECT:
                                if(ownerActor != null)
                                {
                                    // A negative LOD level means no effect is created for this
                                    // actor.
                                    int lodLevel = EffectManager.GetActorEffectLOD(ownerActor, null);
                                    if(lodLevel >= 0 && Singleton<EffectManager>.Instance != null)
                                    {
                                        // Existing effects are destroyed first so that a repeated
                                        // execute does not stack copies.
                                        if(m_EffectList != null && m_EffectList.Count > 0)
                                        {
                                            for(int i = 0; i < m_EffectList.Count; ++ i)
                                            {
                                                Singleton<EffectManager>.Instance.DestroyEffect(m_EffectList[i]);
                                            }
                                            m_EffectList.Clear();
                                        }

                                        m_EffectList = Singleton<EffectManager>.Instance.CreateEffect(buffData.behaviorParam[0], lodLevel, true, ownerActor.gameObject, ownerActor.m_bIsHero);
                                    }
                                }
                                break;
                            case EnmBuffBehaviorType.ENM_BUFF_BEHAVIOR_ID_SCALE:
                                break;
                            case EnmBuffBehaviorType.ENM_BUFF_BEHAVIOR_ID_CHANGE_MODEL:
                                break;
                            case EnmBuffBehaviorType.ENM_BUFF_BEHAVIOR_ID_CHANGE_TEX:
                                break;
                        }
                    }
                
                    isExecuting = true;
                }
            }
        }

        public virtual bool OnBuffUpdate(float deltaTime)
        {
			if(isLiving)
			{
	            // For example, 500 ms left and a 0.6 s frame gives -100, which is clamped to 0 and
	            // ends the buff, returning false. 600 ms left gives exactly 0, which is not below
	            // zero, so the buff lives one more frame.
	            m_RemainingTime -= deltaTime * 1000.0f;
				if(m_RemainingTime < 0f)
				{
	                m_RemainingTime = 0f;
	                
					OnBuffEnd();
				}
			}
            return isLiving;
        }

        public virtual void OnBuffUnExecute()
        {
            if ( isExecuting && isLiving )
            {
                // If the owner's GameObject is gone, no effects are destroyed, yet isExecuting is
                // still cleared below.
                if (ownerActor.gameObject != null)
                {
                    EnmBuffBehaviorType eBehaviorType = (EnmBuffBehaviorType)buffData.behaviorType;
                    switch (eBehaviorType)
                    {
                        case EnmBuffBehaviorType.ENM_BUFF_BEHAVIOR_ID_NOACTION:
                            break;
                        case EnmBuffBehaviorType.ENM_BUFF_BEHAVIOR_ID_PLAY_EFFECT:
                            if(m_EffectList != null)
                            {
                                for(int i = 0; i < m_EffectList.Count; ++ i)
                                {
                                    Singleton<EffectManager>.Instance.DestroyEffect(m_EffectList[i]);
                                }
                                m_EffectList.Clear();
                            }
                            break;
                        case EnmBuffBehaviorType.ENM_BUFF_BEHAVIOR_ID_SCALE:
                            break;
                        case EnmBuffBehaviorType.ENM_BUFF_BEHAVIOR_ID_CHANGE_MODEL:
                            break;
                        case EnmBuffBehaviorType.ENM_BUFF_BEHAVIOR_ID_CHANGE_TEX:
                            break;
                    }
                }

                isExecuting = false;
            }
        }

        public virtual void OnBuffSync(float newRemainingTime)
        {
            if ( this.isLiving )
            {
                // Replaces the local countdown instead of adjusting it, and does nothing once the
                // buff has ended.
                m_RemainingTime = newRemainingTime;
                this.alreadySync = true;
            }
        }
        
        public virtual void OnBuffEnd()
        {
            if (this.isLiving)
            {
                if ( this.isExecuting )
                {
                    // This runs before isLiving is cleared because OnBuffUnExecute requires
                    // isLiving. Reversing the order would leave the effects alive.
                    OnBuffUnExecute();
                }
                
                this.isLiving = false;
                this.isExecuting = false;
                
                if(m_BuffStateData != null && ownerActor != null)
                {
					ActorStateComponent stateComponent = ownerActor.GetActorComponent<ActorStateComponent>();
					if(stateComponent != null)
					{
						stateComponent.RemoveState(m_BuffState);
					}
                }
            }
        }
    }
}
