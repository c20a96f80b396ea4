/*
 * Holds at most one activity object per eActorActivityType slot and creates each one lazily on
 * first request. Only four types map to concrete classes; any other type keeps a null slot. A new
 * activity is initialized with the owner, the hero flag and this component. Low-frequency updates
 * tick only activities that report IsRunning. Reset uninitializes and clears the slots so they are
 * rebuilt later, while UnInitialize keeps them. GetHeroActivity reaches the same lookup through
 * the actor manager's hero.
 */
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
	public class ActorActivityComponent : BaseActorComponent
	{
		public PlayerPort m_PlayerPort;

		BaseActorActivity[] m_ActorActivities = new BaseActorActivity[(int)eActorActivityType.eActivityMaxType];

		public bool IsHeroOwner
		{
			get;
			private set;
		}

		public ActorActivityComponent() 
		{

		}

		/// <summary>
		/// IsHeroOwner is fixed here, false for a null actor, and is passed to each activity when
		/// it is created, so the owner must be set before activities are requested.
		/// </summary>
		public override void SetOwner(SceneActor actor)
		{
			m_OwnerActor = actor;
			IsHeroOwner = false;

			if (actor != null)
			{
				IsHeroOwner = actor.m_bIsHero;		
			}
		}

		public override void Initialize()
		{
			m_UpdateType = eUpdateType.LowFreq;		
		
			m_bInitialized = true;

			m_type = eActorComponentType.eActorActivity;
		}

		public override void UnInitialize()
		{
			m_bInitialized = false;
			for (int i = 0; i < m_ActorActivities.Length ; ++i)
			{
				BaseActorActivity act = m_ActorActivities[i];
				if (act != null)
				{
					act.UnInitialize();
				}
			}
		}

		public override void Reset()
		{
			for (int i = 0; i < m_ActorActivities.Length; ++i)
			{
				BaseActorActivity act = m_ActorActivities[i];
				if (act != null)
				{
					act.UnInitialize();
					m_ActorActivities[i] = null;
				}
			}

			base.Reset();
		}

		/// <summary>
		/// The player port is always looked up on the owner, whatever actor is passed in, and is
		/// cleared again when the owner goes out of sight.
		/// </summary>
		public override void OnActorInSight(SceneActor actor)
		{
			if (m_OwnerActor != null)
			{
				m_PlayerPort = m_OwnerActor.GetComponent<PlayerPort>();
			}
		}

		public override void OnActorOutSight(SceneActor actor)
		{
			m_PlayerPort = null;
		}

		public override void Update(float deltaTime)
		{
			for (int i = 0; i < m_ActorActivities.Length ; ++i)
			{
				BaseActorActivity act = m_ActorActivities[i];
				if (act != null && act.IsRunning)
				{
					act.Update(deltaTime);
				}
			}
		}

		/// <summary>
		/// Every query creates the activity if its slot is empty, so even IsActivityEffecting or
		/// SuspendActivity can build one.
		/// </summary>
		public BaseActorActivity GetActorActivity(eActorActivityType eType)
		{
			BaseActorActivity act = null;
			int iType = (int)eType;
			if (iType >= 0 && iType < m_ActorActivities.Length)
			{
				if (m_ActorActivities[iType] == null)
				{
					AddActorActivity(eType);
				}
				act =  m_ActorActivities[iType];
			}
			return act;
		}

		public T GetActorActivity<T>(eActorActivityType eType) where T : BaseActorActivity
		{
			BaseActorActivity act = GetActorActivity(eType);
			if (act != null)
			{
				return act as T;
			}
			return null;
		}

		public bool IsActivityEffecting(eActorActivityType eType)
		{
			BaseActorActivity act = GetActorActivity(eType);
			if (act != null)
			{
				return act.IsRunning;
			}
			return false;
		}

		public void AwakeActivity(eActorActivityType eType)
		{
			BaseActorActivity act = GetActorActivity(eType);
			if( act != null )
			{
				act.AwakeActivity();
			}
		}


		public void SuspendActivity(eActorActivityType eType)
		{
			BaseActorActivity act = GetActorActivity(eType);
			if (act != null)
			{
				act.SuspendActivity();
			}
		}

		void AddActorActivity(eActorActivityType eType)
		{
			switch (eType)
			{
			case eActorActivityType.eActivityDink:
				AddActorActivity<QunYingHui>(eActorActivityType.eActivityDink);
				break;
			case eActorActivityType.eActivitySpa:
				AddActorActivity<HotSprings>(eActorActivityType.eActivitySpa);
				break;
			case eActorActivityType.eActivityDance:
				AddActorActivity<XiYanDance>(eActorActivityType.eActivityDance);
				break;
			case eActorActivityType.eActivityXiyanDrink:
				AddActorActivity<XiYanDrink>(eActorActivityType.eActivityXiyanDrink);
				break;
			}
		}

		void AddActorActivity<T>(eActorActivityType eType)where T :BaseActorActivity ,new()
		{
			int iType = (int)eType;
			if (iType >= 0 && iType < m_ActorActivities.Length && m_ActorActivities[iType] == null)
			{
				T act = new T();
				act.Initialize(m_OwnerActor, IsHeroOwner, this);
				m_ActorActivities[iType] = act;
			}
		}

		/// <summary>
		/// Returns null when the actor manager, the hero or its activity component is missing.
		/// </summary>
		public static T GetHeroActivity<T>(eActorActivityType eType) where T : BaseActorActivity
		{
			T activity = null;
			IActorManager actorMgr = GameKernel.Get<IActorManager>(EServiceType.ActorManager);
			if (actorMgr != null)
			{
				SceneActor hero = actorMgr.GetHero();
				ActorActivityComponent actirvityComponent = (hero == null ? null : hero.GetActorComponent<ActorActivityComponent>());
				if (actirvityComponent != null)
				{
					activity = actirvityComponent.GetActorActivity<T>(eType);
				}
			}
			return activity;
		}

	}
}
