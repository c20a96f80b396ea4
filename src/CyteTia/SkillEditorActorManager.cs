/*
 * Registers actors for a skill-editing scene in the base manager's per-type lists and its
 * serial-ID dictionary. SetHeroPlayer and SetMonsterPlayer give each actor a fresh serial ID from
 * a static counter, health and max health of 10000, and action and effect components. They also
 * wrap an existing GameObject as an already-instantiated actor instance. RemoveActor undoes the
 * registration and destroys the object. Initialize and UnInitialize defer to the base class, and
 * Initialize also marks the service as initialized.
 */
using System.Collections.Generic;
using UnityEngine;
using System;
using CyteTia.Framework;

namespace CyteTia
{
	public class SkillEditorActorManager : BaseActorManager, IInitializeable
    {
        /// <summary>
        /// Shared by every manager instance and only pre-incremented, so the first ID handed out is
        /// 1 and IDs keep rising for as long as the process runs.
        /// </summary>
        private static int SerialCount = 0;

		public uint uiServiceLevel { get; set; }

		public void UnInitialize()
		{

			BaseUnInitialize();
			return;
		}

		public void Initialize()
		{
			BaseInitialize();
			m_eServiceState = eServiceState.Initialized;

			return;
		}

        public void RemoveActor(SceneActor actor)
        {
            // Lists are indexed by the actor's type cast to int; if no list exists for that type,
            // nothing is removed and the GameObject is kept.
            List<SceneActor> typedActors = this.mTypedActors[(int)actor.type];
            if (typedActors != null)
            {
                typedActors.RemoveAll((item) => item == actor);
                this.mDictActors.Remove(actor.serialID);
                UnityEngine.Object.Destroy(actor.gameObject);
            }
        }

        public void SetHeroPlayer(SceneActor hero, GameObject gobj, string url)
		{
            hero.serialID = ++SerialCount;
            hero.Attribute.SetLongAttribute((int)BaseActor.eType.BaseStat_Health, 10000);
            hero.Attribute.SetLongAttribute((int)BaseActor.eType.BaseStat_MaxHealth, 10000);
            hero.AddActorComponent(new ActorActionComponent());
            hero.AddActorComponent(new ActorEffectComponent());
			
            //实体化英雄
            ActorInstanceCallbackParam param = new ActorInstanceCallbackParam();
            param.m_nActorSerialID = mHero.serialID;
            hero.m_ActorInstanceHumanoid = new ActorInstance();
            hero.m_ActorInstanceHumanoid.m_eState = InstanceObject.State.Instantiated;
            hero.m_ActorInstanceHumanoid.m_ResourcePrefabPath = gobj.name;
            hero.m_ActorInstanceHumanoid.m_GameObject = gobj;
            hero.CanBeTarget = true;
			
			PlayerPort playerPort = gobj.GetComponent<PlayerPort>();
			if (playerPort != null)
			{
				playerPort.Initialize(null, false, false);
				playerPort.InitDummyObjects();
			}
			
            // Clearing first keeps at most one hero in the hero list, though earlier heroes stay
            // in mDictActors under their own serial IDs.
            this.mTypedActors[(int)SceneActor.eTypeID.eTypeID_Hero].Clear();
            this.mTypedActors[(int)SceneActor.eTypeID.eTypeID_Hero].Add(hero);
            this.mDictActors.Add(hero.serialID, hero);
			
		}

        public void SetMonsterPlayer(SceneActor monster, GameObject gobj, string url)
        {

            monster.serialID = ++SerialCount;
            monster.Attribute.SetLongAttribute((int)BaseActor.eType.BaseStat_Health, 10000);
            monster.Attribute.SetLongAttribute((int)BaseActor.eType.BaseStat_MaxHealth, 10000);
            monster.AddActorComponent(new ActorActionComponent());
            monster.AddActorComponent(new ActorEffectComponent());

            //实体化怪物
            ActorInstanceCallbackParam param = new ActorInstanceCallbackParam();
            param.m_nActorSerialID = monster.serialID;

            monster.m_ActorInstanceHumanoid = new ActorInstance();
            monster.m_ActorInstanceHumanoid.m_eState = InstanceObject.State.Instantiated;
            monster.m_ActorInstanceHumanoid.m_ResourcePrefabPath = gobj.name;
            monster.m_ActorInstanceHumanoid.m_GameObject = gobj;
            monster.CanBeTarget = true;
			
			PlayerPort playerPort = gobj.GetComponent<PlayerPort>();
			if (playerPort != null)
			{
				playerPort.Initialize(null, false, false);
				playerPort.InitDummyObjects();
			}
			
            // Unlike the hero list, the monster list accumulates, and each call appends another
            // monster.
            this.mTypedActors[(int)SceneActor.eTypeID.eTypeID_Monster].Add(monster);
            this.mDictActors.Add(monster.serialID, monster);
        }
	}
}
