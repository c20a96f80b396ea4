/*
 * Prepares a freshly instantiated NPC game object and wires its lifecycle events. Build copies the
 * actor's position, uniform scale and rotation onto the transform, with the nav agent switched off
 * while it does so. It then registers the die, sight and instantiation handlers, plus camera sight
 * handlers when a ThirdPersonFreeCamera is found. On death, queued commands are replaced by one
 * delayed-death command, and the queue is locked.
 */
using System;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
	public class NPCBuilder : IActorBuilder
	{
		public void Build(SceneActor actor)
		{
			NPCActor npcActor = actor as NPCActor;
			GameObject gameObject = actor.gameObject;
			if (GameKernel.m_GameMode == EGameMode.OfflinePlay)
			{
				// In PelbenoSolo the NavMeshAgent component is removed at once, before the
				// NavAgent check below.
				NavMeshAgent component = gameObject.GetComponent<NavMeshAgent>();
				if (component != null)
				{
					UnityEngine.Object.DestroyImmediate(component);
				}
			}
			// The agent is disabled while position, scale and rotation are written, then enabled
			// again afterwards.
			if (actor.NavAgent != null)
			{
				actor.NavAgent.obstacleAvoidanceType = ObstacleAvoidanceType.NoObstacleAvoidance;
				actor.NavAgent.enabled = false;
			}
			gameObject.transform.position = npcActor.position;
			// The single scale value is applied on all three axes.
			gameObject.transform.localScale = new Vector3(npcActor.scale, npcActor.scale, npcActor.scale);
			gameObject.transform.eulerAngles = npcActor.eulerAngles;
			if (actor.NavAgent != null)
			{
				actor.NavAgent.enabled = true;
			}
			DieAction action = actor.GetAction<DieAction>(eActorActionType.eActionDie);
			if (action != null)
			{
				action.OnActorDie.RegisterHandler(new DieEventHandler(this.OnNPCDie));
			}
			actor.ActorOutSightEvent.RegisterHandler(new SceneActorStageEvent(this.OnActorOutOfSight));
			actor.ActorInSightEvent.RegisterHandler(new SceneActorStageEvent(this.OnActorInSight));
			actor.ActorInstEvent.RegisterHandler(new SceneActorStageEvent(this.OnNpcInst));
			Camera mainCamera = Camera.main;
			// Camera.main is used without a null check, so a scene without a main-tagged camera
			// throws here.
			ThirdPersonFreeCamera freeCamera = mainCamera.GetComponent<ThirdPersonFreeCamera>();
			if (freeCamera != null)
			{
				actor.ActorInSightEvent.RegisterHandler(new SceneActorStageEvent(freeCamera.OnNpcInSight));
				actor.ActorOutSightEvent.RegisterHandler(new SceneActorStageEvent(freeCamera.OnNpcOutSight));
			}
		}

		/// <summary>
		/// Pending commands are cleared so only the delayed-death command runs. The capsule
		/// collider is disabled so the dying NPC stops colliding. The lock is set after the push so
		/// the new command is already queued. A missing CmdQueue logs an error and skips all of
		/// this.
		/// </summary>
		private void OnNPCDie(SceneActor sender, DieEvent de)
		{
			SceneActor sceneActor = sender;
			if (sceneActor == null)
			{
				return;
			}
			CmdQueue actorComponent = sceneActor.GetActorComponent<CmdQueue>();
			if (actorComponent == null)
			{
				Debug.Error("在 NPC 對象 '" + sceneActor.serialID + " 中沒有找到 CmdQueue 組件。");
				return;
			}
			actorComponent.Clear();
			GameObject gameObject = sceneActor.gameObject;
			if (gameObject != null)
			{
				CapsuleCollider component = gameObject.GetComponent<CapsuleCollider>();
				if (component != null)
				{
					component.enabled = false;
				}
			}
			NPCDelayedDie cmd = new NPCDelayedDie();
			actorComponent.PushCMD<NPCDelayedDie>(cmd, false);
			actorComponent.SetLock(true);
		}

		public void OnNpcInst(SceneActor actor)
		{
			if (actor == null || actor.gameObject == null)
			{
				return;
			}
			NPCActor npcActor = actor as NPCActor;
			PlayerPort playerPort = npcActor.playerPort;
			if (playerPort != null)
			{
				// Both arguments are passed as null.
				playerPort.CreateNpcWeaponCollider(null, null);
			}
		}

		private void OnActorInSight(SceneActor actor)
		{
			if (actor == null || actor.type != eActorType.eNPC)
			{
				return;
			}
			NPCActor npcActor = actor as NPCActor;
			// A name label shows for an NPC that is neither a gather object nor a monster the
			// label manager hides. Any positive qunying type overrides both exclusions.
			if (((npcActor.npcType != ENpcType.NpcType_Monster || UINameLabelManager.GetInstance().CheckShowNpcNameLabel(npcActor)) && npcActor.npcType != ENpcType.NpcType_GatherObj) || npcActor.GetQunyingType() > 0)
			{
				UINameLabelManager.GetInstance().SetNameLableActive(actor, true, false);
			}
		}

		private void OnActorOutOfSight(SceneActor actor)
		{
			if (actor == null)
			{
				return;
			}
			NPCActor npcActor = actor as NPCActor;
			// Uses the same condition as OnActorInSight to hide the label again, so shown and
			// hidden labels stay paired.
			if (((npcActor.npcType != ENpcType.NpcType_Monster || UINameLabelManager.GetInstance().CheckShowNpcNameLabel(npcActor)) && npcActor.npcType != ENpcType.NpcType_GatherObj) || npcActor.GetQunyingType() > 0)
			{
				UINameLabelManager.GetInstance().SetNameLableActive(actor, false, false);
			}
		}
	}
}
