/*
 * Drives a non-player scene actor (eActorType.eNPC) from its property record: whether it can be
 * targeted, talked to or gathered, how its name label is built, and which actor components it
 * owns. Behaviour comes from the m_PropertyInfo type, subtype and tag values, plus live attributes
 * read through Attribute. Changes to ulong attributes are pushed into NPCActor through the handler
 * the constructor registers, and may attach follow or silver-car components. Reset returns every
 * per-instance field to its start value so the object can be filled again.
 */
#define YLM_LOG_ERROR_ON
using System;
using UnityEngine;
using CyteTia.Framework;
using bralevan;
using net;

namespace CyteTia
{
	public class NPCActor : SceneActor
	{
		/// <summary>
		/// Fixed limit of 5 seconds; nothing in this class reads it.
		/// </summary>
		public const float m_fMonsterEmptyHPMaxTime = 5f;

		/// <summary>
		/// Static record for this NPC. Most members read it without a null check, so it must be set
		/// before npcType, GetRoleName, InteractWithPlayer or SetLabelName are used.
		/// </summary>
		public ClientNpcPropertyInfo m_PropertyInfo;

		public ClientNpcResInfo m_ResInfo;

		public ClientNpcGatherInfo m_GatherInfo;

		/// <summary>
		/// Text appended to the role name by GetRoleName; null or empty adds nothing.
		/// </summary>
		private string m_szRoleNameSuffix;

		public float m_fMonsterEmptyHPTime;

		public float m_fMonsterLifeSec;

		public uint m_uiConjureMonsterSkill;

		/// <summary>
		/// Holds only a humanoid prefab path, set by SetSkeletonPrefabInfo and returned for
		/// skeleton type 199 alone.
		/// </summary>
		private SceneActor.SkeletonPrefabInfo m_SkeletonPrefabInfo = new SceneActor.SkeletonPrefabInfo();

		[HideInInspector]
		public int lastTriggeredHPPercentage = 100;

		public string roleNameSuffix
		{
			get
			{
				return this.m_szRoleNameSuffix;
			}
			set
			{
				this.m_szRoleNameSuffix = value;
			}
		}

		/// <summary>
		/// True only when property info exists and its FarDistanceTag is positive.
		/// </summary>
		public override bool IsFarDistanceRefreshActor()
		{
			bool result = false;
			if (this.m_PropertyInfo != null)
			{
				result = (this.m_PropertyInfo.FarDistanceTag > 0);
			}
			return result;
		}

		/// <summary>
		/// Each new actor subscribes to its own int and ulong attribute changes. It also hands its
		/// destroy event to the name label manager so that manager hears when the actor goes away.
		/// </summary>
		public NPCActor()
		{
			this.type = eActorType.eNPC;
			this.isMovable = true;
			this.Attribute.OnModifyIntAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyIntAttrCallback(this._OnModifyHeroIntAttr));
			this.Attribute.OnModifyUlongAttributeEvent.RegisterHandler(new ActorAttribute.OnModifyUlongAttrCallback(this._OnModifyULongAttr));
			UINameLabelManager instance = UINameLabelManager.GetInstance();
			base.ActorDestoryEvent.RegisterHandler(new SceneActorStageEvent(instance.OnActorDestroy));
		}

		public ENpcType npcType
		{
			get
			{
				// Unchecked cast of the raw property value; throws if m_PropertyInfo is null.
				return (ENpcType)this.m_PropertyInfo.NpcType;
			}
		}

		public ENpcMonsterSubType npcSubType
		{
			get
			{
				return (ENpcMonsterSubType)this.m_PropertyInfo.SubType;
			}
		}

		public uint npcNO
		{
			get
			{
				return this.m_PropertyInfo.NpcNO;
			}
		}

		public void SetSkeletonPrefabInfo(string strSkeletonPrefabPath)
		{
			this.m_SkeletonPrefabInfo.m_strHumanoidPrefabPath = strSkeletonPrefabPath;
		}

		/// <summary>
		/// Any skeleton type other than 199 gets null.
		/// </summary>
		public override SceneActor.SkeletonPrefabInfo GetSkeletonPrefabInfo(uint nSkeletonType)
		{
			if (nSkeletonType != 199u)
			{
				return null;
			}
			return this.m_SkeletonPrefabInfo;
		}

		public override bool CanBeSkillCastingTarget(SceneActor actor)
		{
			bool result = false;
			if (this.m_PropertyInfo == null)
			{
				return result;
			}
			// In PelbenoSolo the PK relation manager decides; otherwise plain NPCs are never
			// targets, monsters always are, and any other type stays false.
			if (GameKernel.m_GameMode == EGameMode.OfflinePlay)
			{
				// The attacker is passed first and this NPC second.
				result = ((IPKRelationMgr)GameKernel.Get(EServiceType.PKRelationMgr)).IsAttackable(actor, this);
			}
			else
			{
				// Types other than NPC and monster leave result at its false default.
				ENpcType eNpcType = (ENpcType)this.m_PropertyInfo.NpcType;
				if (eNpcType != ENpcType.NpcType_NPC)
				{
					if (eNpcType == ENpcType.NpcType_Monster)
					{
						result = true;
					}
				}
				else
				{
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Takes the role name from the live string attribute first and falls back to the property
		/// table only when that is null or empty. It then appends the suffix and, for a positive
		/// star count, the count in parentheses; for example "Guard" with 3 stars becomes
		/// "Guard(3星)".
		/// </summary>
		public string GetRoleName()
		{
			INPCManager npcManager = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
			string text = base.Attribute.GetStringAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_ROLE_NAME);
			if (string.IsNullOrEmpty(text))
			{
				text = npcManager.GetNpcPropertyString(this.m_PropertyInfo.RoleName);
			}
			if (this.m_szRoleNameSuffix != null && this.m_szRoleNameSuffix.Length > 0)
			{
				text += this.m_szRoleNameSuffix;
			}
			int starCount = base.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_ASSISTANT_STAR_NUM);
			if (starCount > 0)
			{
				text = text + "(" + starCount + "星)";
			}
			return text;
		}

		public string GetNpcTalkEventName()
		{
			INPCManager npcManager = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
			return npcManager.GetNpcPropertyString(this.m_PropertyInfo.NpcTalk);
		}

		/// <summary>
		/// Opens the dialog only when FunctionValue is positive, and returns before playing any
		/// talk if a manager exists but has no talk tree for that value. If the manager lookup
		/// gives null, the dialog path still runs.
		/// </summary>
		public void InteractWithPlayer()
		{
			if (this.m_PropertyInfo.FunctionValue > 0L)
			{
				bool hasTalkTree = false;
				INPCManager npcManager = (INPCManager)GameKernel.Get(EServiceType.NPCManager);
				if (npcManager != null)
				{
					hasTalkTree = npcManager.IsExistNpcTalkTree((uint)this.m_PropertyInfo.FunctionValue);
					if (!hasTalkTree)
					{
						return;
					}
				}
				// Gather objects open the dialog only when their gather component exists and
				// allows gathering now.
				if (this.npcType == ENpcType.NpcType_GatherObj)
				{
					GatherNpcActorComponent actorComponent = this.GetActorComponent<GatherNpcActorComponent>();
					if (actorComponent != null && actorComponent.CanBeGathered(this))
					{
						NPCDialog.ShowNPCDialog(this);
					}
				}
				else
				{
					NPCDialog.ShowNPCDialog(this);
				}
			}
			// Reached whenever no early return happened, including when FunctionValue is zero or
			// less.
			GameKernel.Get<INPCManager>(EServiceType.NPCManager).PlayNpcTalk(this.GetNpcTalkEventName(), base.gameObject);
		}

		/// <summary>
		/// Monsters use 0.5; plain NPCs, other types and actors without property info use 2.
		/// </summary>
		public float GetInteractDist()
		{
			if (this.m_PropertyInfo != null)
			{
				ENpcType eNpcType = (ENpcType)this.m_PropertyInfo.NpcType;
				if (eNpcType == ENpcType.NpcType_Monster)
				{
					return 0.5f;
				}
			}
			return 2f;
		}

		/// <summary>
		/// Measures from the hero, on the XZ plane only, and compares squared distances to avoid a
		/// square root. ConversationRadius is scaled down by 100: a radius of 300 gives 3, squared
		/// 9. A hero 2 along x and 2 along z gives 8, which is inside. Unavailable actors or a
		/// missing hero give false.
		/// </summary>
		public bool IsInInteractRange(Vector3 pos)
		{
			if (!this.m_bAvailable)
			{
				return false;
			}
			IActorManager actorManager = (IActorManager)GameKernel.Get(EServiceType.ActorManager);
			SceneActor hero = actorManager.GetHero();
			if (hero != null)
			{
				Vector3 heroPos = hero.position;
				float talkRadius = this.m_PropertyInfo.ConversationRadius / 100f;
				float sqrTalkRadius = talkRadius * talkRadius;
				Vector3 npcPos = this.position;
				float dx = npcPos.x - heroPos.x;
				float dz = this.position.z - heroPos.z;
				float sqrDist = dx * dx + dz * dz;
				if (sqrDist <= sqrTalkRadius)
				{
					return true;
				}
			}
			return false;
		}

		public override bool IsHighQuality()
		{
			// Needs an available monster with NpcQuility of 4 or more.
			return this.m_bAvailable && this.npcType == ENpcType.NpcType_Monster && this.m_PropertyInfo.NpcQuility >= 4;
		}

		private void _OnModifyHeroIntAttr(int iAttrType, int iOldValue, int iNewValue)
		{
		}

		/// <summary>
		/// Only attribute types 503 and 507 are handled. 503 adds a SilverCarActorComponent to a
		/// silver-car monster when the new value equals the hero's role id. 507 attaches or
		/// retargets an NpcFollowActorComponent aimed at the hero in that same case.
		/// </summary>
		private void _OnModifyULongAttr(int iAttrType, ulong iOldValue, ulong iNewValue)
		{
			int num = iAttrType;
			ulong ulongAttribute;
			if (num != 503)
			{
				if (num != 507)
				{
					return;
				}
			}
			else
			{
				if (iNewValue > 0uL && this.npcType == ENpcType.NpcType_Monster && this.npcSubType == ENpcMonsterSubType.NpcSubType_Silver_Car)
				{
					SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
					ulong ulongAttribute2 = hero.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
					if (iNewValue == ulongAttribute2)
					{
						SilverCarActorComponent actorComponent2 = this.GetActorComponent<SilverCarActorComponent>();
						if (actorComponent2 == null)
						{
							actorComponent2 = new SilverCarActorComponent();
							this.AddActorComponent(actorComponent2);
						}
					}
				}
				return;
			}
			// 507 path: a value matching the hero's role id makes this NPC follow the hero. A
			// non-matching nonzero value changes nothing.
			ulong iNewValue2 = iNewValue;
			NpcFollowActorComponent npcFollowActorComponent = this.GetActorComponent<NpcFollowActorComponent>();
			if (iNewValue2 > 0uL)
			{
				ulongAttribute = 0uL;
				SceneActor hero = GameKernel.Get<IActorManager>(EServiceType.ActorManager).GetHero();
				ulongAttribute = hero.Attribute.GetUlongAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_ULL_ROLEID);
				if (iNewValue2 == ulongAttribute)
				{
					if (npcFollowActorComponent == null)
					{
						npcFollowActorComponent = new NpcFollowActorComponent();
						npcFollowActorComponent.followedGid = iNewValue2;
						npcFollowActorComponent.targetActor = hero;
						this.AddActorComponent(npcFollowActorComponent);
					}
					else
					{
						npcFollowActorComponent.followedGid = iNewValue2;
						npcFollowActorComponent.targetActor = hero;
					}
				}
			}
			else
			{
				// A zero value only clears followedGid; the component itself stays attached.
				if (npcFollowActorComponent != null)
				{
					npcFollowActorComponent.followedGid = 0uL;
				}
			}
		}

		/// <summary>
		/// After the base setup, copies turn flags into PlayerPort. A property value of 0 turns the
		/// flag on, and any nonzero value turns it off.
		/// </summary>
		public override void NotifyInst()
		{
			base.NotifyInst();
			if (base.gameObject != null)
			{
				PlayerPort component = base.gameObject.GetComponent<PlayerPort>();
				if (component != null)
				{
					NPCActor npcActor = this;
					if (npcActor.m_PropertyInfo != null)
					{
						component.m_bTurnWhenBeHitted = (npcActor.m_PropertyInfo.RotateWhenBeAttacked == 0);
						component.m_bTrunWhenAttack = (npcActor.m_PropertyInfo.RotateWhenAttack == 0);
					}
				}
			}
		}

		public override void NotifyUnInst()
		{
			base.NotifyUnInst();
		}

		/// <summary>
		/// Gather objects below serial id 1000000 get a gather component, and NPC number 60027 also
		/// gets a temple effect. Monsters get six combat components unless m_bRecycled is set.
		/// </summary>
		public override void RegisterActorComponent()
		{
			base.RegisterActorComponent();
			if (this.npcType == ENpcType.NpcType_GatherObj && this.serialID < 1000000)
			{
				this.AddActorComponent(new GatherNpcActorComponent());
				if (this.npcNO == 60027u)
				{
					this.AddActorComponent(new TempleEffectComponent());
				}
			}
			if (this.npcType == ENpcType.NpcType_Monster && !this.m_bRecycled)
			{
				this.AddActorComponent(new ActorStateComponent());
				this.AddActorComponent(new ActorEventComponent());
				this.AddActorComponent(new CmdQueue());
				this.AddActorComponent(new ActorActionComponent());
				this.AddActorComponent(new ActorEffectComponent());
				this.AddActorComponent(new BuffActorComponent());
			}
		}

		/// <summary>
		/// Returning false keeps a component. For monsters that covers the same six component types
		/// RegisterActorComponent adds; eActorActivity and every other type may be removed, as may
		/// anything on non-monsters.
		/// </summary>
		protected override bool CheckRemovedActorComponent(BaseActorComponent ac)
		{
			bool result = true;
			if (ac == null)
			{
				return result;
			}
			if (this.npcType == ENpcType.NpcType_Monster)
			{
				switch (ac.Type)
				{
				case eActorComponentType.eCmdQueue:
				case eActorComponentType.eActorState:
				case eActorComponentType.eActorEvent:
				case eActorComponentType.eActorAction:
				case eActorComponentType.eActorEffect:
				case eActorComponentType.eBuffActor:
				{
					result = false;
					return result;
				}
				case eActorComponentType.eActorActivity:
					break;
				default:
					return result;
				}
			}
			return result;
		}

		/// <summary>
		/// Clears all per-instance data after base.Reset. A fresh SkeletonPrefabInfo is created so
		/// no earlier humanoid prefab path carries over.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			this.m_PropertyInfo = null;
			this.m_ResInfo = null;
			this.m_GatherInfo = null;
			this.m_szRoleNameSuffix = null;
			this.m_fMonsterEmptyHPTime = 0f;
			this.m_fMonsterLifeSec = 0f;
			this.m_uiConjureMonsterSkill = 0u;
			this.m_SkeletonPrefabInfo = new SceneActor.SkeletonPrefabInfo();
			this.lastTriggeredHPPercentage = 100;
		}

		/// <summary>
		/// Outside EGameMode.OfflinePlay nothing happens. When GetQunyingType is 1, only the
		/// battle-state check runs.
		/// </summary>
		public override void SetLabelName(bool bCreate = false)
		{
			// Labels are built only in PelbenoSolo; in other modes this method does nothing, and
			// monster subtype 3 is also skipped.
			if (GameKernel.m_GameMode == EGameMode.OfflinePlay)
			{
				if (this.m_PropertyInfo != null && this.m_PropertyInfo.SubType == 3u)
				{
					return;
				}
				// Monsters always get an enabled name, coloured by owner. Other types show the
				// name only when the raw NpcType is 0, and may add a task sprite as a title image,
				// greyed when the task manager says so.
				if (this.GetQunyingType() != 1)
				{
					string text = string.Empty;
					bool bEnable = true;
					NPCActor npcActor = this;
					NamelabelData namelabelData = new NamelabelData();
					if (npcActor.npcType == ENpcType.NpcType_Monster)
					{
						text = npcActor.GetRoleName();
						namelabelData.labelType = NameLabelType.ROLE_NAME;
						namelabelData.Para = text;
						UINameLabelManager.GetInstance().SetLabelName(npcActor.serialID, namelabelData);
						eGameTextColor nameColor = eGameTextColor.White;
						nameColor = this.CheckNpcNameColorByOnwer(npcActor);
						UINameLabelManager.GetInstance().SetRoleNameColor(this, nameColor, true);
					}
					else
					{
						text = npcActor.GetRoleName();
						bEnable = (npcActor.m_PropertyInfo.NpcType == 0u);
						namelabelData.labelType = NameLabelType.ROLE_NAME;
						namelabelData.Para = text;
						namelabelData.bEnable = bEnable;
						UINameLabelManager.GetInstance().SetLabelName(npcActor.serialID, namelabelData);
						eGameTextColor nameColor = this.CheckNpcNameColor(npcActor);
						nameColor = this.CheckNpcNameColorByOnwer(npcActor);
						UINameLabelManager.GetInstance().SetRoleNameColor(this, nameColor, bEnable);
						bool isGrey = false;
						Sprite spriteByNpcNo = NpcTaskManager.GetInstance().GetSpriteByNpcNo(npcActor.m_PropertyInfo.NpcNO, ref isGrey);
						if (spriteByNpcNo != null)
						{
							NamelabelData namelabelData2 = new NamelabelData();
							ImageNameLabelData imageNameLabelData = new ImageNameLabelData();
							imageNameLabelData.m_sprite = spriteByNpcNo;
							if (isGrey)
							{
								imageNameLabelData.m_Material = PublicResource.data.MainUIGreyMaterial;
								imageNameLabelData.m_bGray = true;
							}
							else
							{
								imageNameLabelData.m_Material = PublicResource.data.MainUIMaterial;
							}
							namelabelData2.labelType = NameLabelType.TITLE_EFFECT;
							namelabelData2.Para = imageNameLabelData;
							namelabelData2.sourceType = NameLabelSourceType.IMAGE;
							namelabelData2.bEnable = bEnable;
							UINameLabelManager.GetInstance().SetLabelName(npcActor.serialID, namelabelData2);
						}
					}
					// The same label object is reused with type OFFICIAL_NAME, first for the owner
					// name and then for the family name. Each one is sent only when it is
					// non-empty.
					namelabelData.labelType = NameLabelType.OFFICIAL_NAME;
					string ownerName = npcActor.Attribute.GetStringAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_OWNER_NAME);
					// Silver-car and track-NPC monsters without an owner name fall back to the
					// silver-car owner attribute.
					if (string.IsNullOrEmpty(ownerName) && npcActor.npcType == ENpcType.NpcType_Monster && (npcActor.npcSubType == ENpcMonsterSubType.NpcSubType_Silver_Car || npcActor.npcSubType == ENpcMonsterSubType.NpcSubType_Track_Npc))
					{
						ownerName = npcActor.Attribute.GetStringAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_SILVERCAR_OWNER_NAME);
					}
					if (ownerName != null && ownerName.Length > 0)
					{
						ownerName += "的";
						namelabelData.Para = ownerName;
						namelabelData.colorTableID = (int)this.CheckNpcNameColor(npcActor);
						UINameLabelManager.GetInstance().SetLabelName(npcActor.serialID, namelabelData);
					}
					string familyName = npcActor.Attribute.GetStringAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_STR_FAMILY_NAME);
					if (!string.IsNullOrEmpty(familyName))
					{
						familyName += "家族的";
						namelabelData.Para = familyName;
						namelabelData.colorTableID = (int)this.CheckNpcNameColor(npcActor);
						UINameLabelManager.GetInstance().SetLabelName(npcActor.serialID, namelabelData);
					}
					// The title, battle colouring and base label set-up run only when bCreate is
					// true.
					if (!bCreate)
					{
						return;
					}
					int titleId = base.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_ACTIVE_TITLE);
					((ITitleManager)GameKernel.Get(EServiceType.TitleManager)).SetActiveTitle(titleId, this, false);
					int battleState = base.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL);
					// Battle model values 1 to 4 switch to the battle label. Otherwise, every
					// actor except a silver-car monster takes the stored colour state when it is
					// above ENMCS_RV_State.
					if (battleState > 0 && battleState < 5)
					{
						this.ChangeNameLabelInBattle();
					}
					else if (npcActor.npcType != ENpcType.NpcType_Monster || npcActor.npcSubType != ENpcMonsterSubType.NpcSubType_Silver_Car)
					{
						ENMColorState colorState = (ENMColorState)base.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_BYTE_COLOR_STATE);
						if (ENMColorState.ENMCS_RV_State < colorState)
						{
							UINameLabelManager.GetInstance().SetRoleNameColor(this, colorState, bEnable);
						}
					}
					base.SetLabelName(bCreate);
				}
				else
				{
					int battleState = base.Attribute.GetByteAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_TEMP_ATTR_BYTE_BATTLE_MODEL);
					if (battleState > 0 && battleState < 5)
					{
						this.ChangeNameLabelInBattle();
					}
				}
			}
		}

		private int GetHeroCrossedState()
		{
			return NPCManager.GetHeroCrossedState();
		}

		/// <summary>
		/// HintType 2 always allows interaction, 3 only when the hero crossed state is 0, and 4
		/// only when it is nonzero. Any other value, or missing property info, gives false.
		/// </summary>
		public bool CanBeInteractWithType()
		{
			bool result = false;
			if (this.m_PropertyInfo != null)
			{
				switch (this.m_PropertyInfo.HintType)
				{
				case 2:
					result = true;
					return result;
				case 3:
					result = (this.GetHeroCrossedState() == 0);
					return result;
				case 4:
					result = (this.GetHeroCrossedState() != 0);
					return result;
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Same crossed-state rule for HintType 3 and 4, but every other HintType allows gathering.
		/// Missing property info still gives false.
		/// </summary>
		public bool CanBeGatherWithType()
		{
			bool result = false;
			if (this.m_PropertyInfo != null)
			{
				switch (this.m_PropertyInfo.HintType)
				{
				case 3:
					result = (this.GetHeroCrossedState() == 0);
					return result;
				case 4:
					result = (this.GetHeroCrossedState() != 0);
					return result;
				}
				result = true;
			}
			return result;
		}
	}
}
