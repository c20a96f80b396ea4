/*
 * Drives the visual and audio feedback for one scene actor: skill-cast effects, hit effects, hit
 * and death sounds, damage-number popups, a fading hit flash and knockback. Initialize hooks the
 * component onto the owner's skill, die and damage actions, so most work starts from those events
 * and not from direct calls. Spawned effects are kept in m_PlayingEffects as groups, and Update
 * prunes groups whose effects have finished. The static effect manager and popup generator are
 * shared by every instance and come from GlobalInitialize, which has to run before any component
 * creates effects. BaseActorComponent supplies the owner, the init flag and the empty lifecycle
 * hooks that ActorEffectComponent overrides.
 */
using net;
using System;
using System.Collections.Generic;
using UnityEngine;
using CyteTia.Framework;

namespace CyteTia
{
    /// <summary>
    /// One instance per actor. It reacts to the actor's combat events and owns every effect group
    /// it spawns, removing them on clear, on skill end or abort, or when they stop playing.
    /// </summary>
    public class ActorEffectComponent : BaseActorComponent
    {
        /// <summary>
        /// Chooses 2D or 3D playback in PlayActorSound: ByActor picks by whether this is the hero's
        /// component, FirstPerson always plays 2D and ThirdPernson always plays 3D.
        /// </summary>
        public enum ActorSoundPerson
        {
            ByActor,
            FirstPerson,
            ThirdPernson
        }

        /// <summary>
        /// Set in Initialize, and true only when the owner is a Player-type PlayerActor with
        /// m_bIsHero. When true, sounds default to 2D, effects skip the LOD-resource-loaded check,
        /// and groups are left out of EffectManager.m_nCurrentNonHeroEffectCount.
        /// </summary>
        public bool bHeroComponet
        {
            get;
            private set;
        }

        /// <summary>
        /// Length of one hit flash in seconds. FlashHitBody loads it into m_onHitFlashingLife and
        /// UpdateFlashingHitBody divides by it to get the fade ratio.
        /// </summary>
        public const float m_onHitFlashingDuration = 0.5f;

        /// <summary>
        /// Flash colour at full strength. The three-argument Color constructor gives it alpha 1,
        /// and the scaling in UpdateFlashingHitBody applies to alpha as well.
        /// </summary>
        static public Color m_onHitFlashingColor = new Color(0.48f, 0.48f, 0.48f);

        /// <summary>
        /// Shared by all components and assigned only in GlobalInitialize, so effect creation and
        /// destruction depend on that call having run first.
        /// </summary>
        protected static IEffectManager m_EffectManager;
        protected SkinnedMeshRenderer[] m_SkinnnedMeshRenderers;
        protected PlayerPort m_PlayerPort;
        /// <summary>
        /// Each entry is the group of effect objects returned by one CreateEffect call on the
        /// manager. A group is removed from the list only once its object list is empty.
        /// </summary>
        protected List<PlayingEffect> m_PlayingEffects = new List<PlayingEffect>();
        /// <summary>
        /// Can stay null when the CombatPopup object is missing from the scene. PopupDamageNumbers
        /// then shows nothing.
        /// </summary>
        static protected CombatPopupGenerator m_CombatPopupGenerator;
        /// <summary>
        /// Seconds left in the current hit flash. It is 0 when no flash runs and goes down by
        /// deltaTime in UpdateFlashingHitBody.
        /// </summary>
        float m_onHitFlashingLife = 0f;
        /// <summary>
        /// Fetches the effect manager service and finds the popup generator on the scene object
        /// named CombatPopup. A missing generator is logged but not treated as fatal.
        /// </summary>
        static public void GlobalInitialize()
        {
            m_EffectManager = (IEffectManager)GameKernel.Get(EServiceType.EffectManager);
            GameObject go = GameObject.Find("CombatPopup");
            if (go != null)
            {
                m_CombatPopupGenerator = go.GetComponent<CombatPopupGenerator>();
            }

            if (m_CombatPopupGenerator == null)
            {
                VLog.LogError("Error: Can't find CombatPopup GameObject in GamePlay Scene(from EffectComponent)");
            }
        }

        /// <summary>
        /// Drops both shared references. Any component that creates or destroys effects after this
        /// has no manager to call.
        /// </summary>
        static public void GlobalRelease()
        {
            m_EffectManager = null;
            m_CombatPopupGenerator = null;
        }

        /// <summary>
        /// Replaces the base behaviour so the renderer cache is dropped as well, because cached
        /// renderers belong to the previous owner's hierarchy.
        /// </summary>
        public override void SetOwner(SceneActor actor)
        {
            m_OwnerActor = actor;
            m_SkinnnedMeshRenderers = null;
        }

        /// <summary>
        /// Works out the hero flag first, then subscribes to whichever of the skill, die and damage
        /// actions the owner has. An action the owner lacks is skipped, so its events produce no
        /// effects.
        /// </summary>
        public override void Initialize()
        {
            bHeroComponet = false;
            if (m_OwnerActor != null && m_OwnerActor.type == eActorType.Player)
            {
                PlayerActor player = m_OwnerActor as PlayerActor;
                if (player != null && player.m_bIsHero)
                {
                    bHeroComponet = true;
                }
            }

            // Five skill hooks are registered: begin and end of a cast, abort, and the start and
            // end of a looping middle segment.
            SkillAction skillAction = (m_OwnerActor == null) ? null : m_OwnerActor.GetAction<SkillAction>(eActorActionType.eActionSkill);
            if (skillAction != null)
            {
                skillAction.OnSkillActionBegin.RegisterHandler(OnCastSkillBegin);
                skillAction.OnSkillActionEnd.RegisterHandler(OnCastSkillEnd);
                skillAction.OnSkillActionAbort.RegisterHandler(OnCastSkillAbort);
                skillAction.OnSkillLoopBegin.RegisterHandler(OnCastSkillLoopBegin);
                skillAction.OnSkillLoopEnd.RegisterHandler(OnCastSkillLoopEnd);
            }

            DieAction dieAction = (m_OwnerActor == null) ? null : m_OwnerActor.GetAction<DieAction>(eActorActionType.eActionDie);
            if (dieAction != null)
            {
                dieAction.OnActorDie.RegisterHandler(OnDie);
            }

            DamageAction dmgAction = (m_OwnerActor == null) ? null : m_OwnerActor.GetAction<DamageAction>(eActorActionType.eActionDamage);
            if (dmgAction != null)
            {
                dmgAction.OnDamagePosted.RegisterHandler(DoDamageProcess);
            }

            // Marks the component as initialized only after every handler is registered.
            m_UpdateType = eUpdateType.LowFreq;
            m_type = eActorComponentType.eActorEffect;
            m_bInitialized = true;
        }

        public override void UnInitialize()
        {
            m_bInitialized = false;
            _ClearEffect();
        }

        /// <summary>
        /// Clears effects before dropping the cached PlayerPort, then lets the base class reset.
        /// </summary>
        public override void Reset()
        {
            _ClearEffect();
            m_PlayerPort = null;
            base.Reset();
        }

        /// <summary>
        /// Caches the PlayerPort once the actor's GameObject exists.
        /// </summary>
        public override void OnActorInst(SceneActor actor)
        {
            m_PlayerPort = m_OwnerActor.gameObject.GetComponent<PlayerPort>();
        }

        public override void OnActorUnInst(SceneActor actor)
        {
            _ClearEffect();
            m_PlayerPort = null;
        }

        /// <summary>
        /// Out-of-sight clearing removes holy weapon groups together with every other effect, so
        /// coming back into sight rebuilds the weapon effect from the actor's attribute.
        /// </summary>
        public override void OnActorInSight(SceneActor actor)
        {
            _CreateHolyWeaponEffectInsight();
        }

        /// <summary>
        /// Destroys every effect group while the actor is out of view.
        /// </summary>
        public override void OnActorOutSight(SceneActor actor)
        {
            _ClearEffect();
        }

        public override void Update(float deltaTime)
        {
            UpdateEffect(deltaTime);
            UpdateFlashingHitBody(deltaTime);
        }

        /// <summary>
        /// Shared teardown used by UnInitialize, Reset, going out of sight and uninstantiation.
        /// </summary>
        protected void _ClearEffect()
        {
            DestroyAllEffects();
            m_onHitFlashingLife = 0f;
            // Life is 0 here, so one update step with a non-negative deltaTime ends any running
            // flash and clears IsHitFlashing. The step returns early, leaving the flag as it is,
            // when the owner's GameObject is missing or inactive.
            UpdateFlashingHitBody(Time.deltaTime);
            m_SkinnnedMeshRenderers = null;
        }

        /// <summary>
        /// Runs from the end of the list backwards, because _DestroyPlayingEffect can remove the
        /// current entry and a forward loop would then skip the next one.
        /// </summary>
        void UpdateEffect(float deltaTime)
        {
            if (m_PlayingEffects.Count > 0)
            {
                for (int i = m_PlayingEffects.Count - 1; i >= 0; --i)
                {
                    PlayingEffect pe = m_PlayingEffects[i];

                    // Counts down from the group's size once for each object that has a
                    // GameObject, is not marked for manual destruction and has stopped playing.
                    // Example: a group of 3 with 2 finished automatic objects and 1 manual one
                    // ends at 1 and is kept. Manual objects, objects still playing and objects
                    // with no GameObject all keep a group alive, and an empty group reaches 0 at
                    // once.
                    int allManuallyDestroyedEffectCounter = pe.m_EffectObjs.Count;
                    for (int j = 0; j < pe.m_EffectObjs.Count; ++j)
                    {
                        EffectObject eo = pe.m_EffectObjs[j];
                        if (eo.m_GameObject != null && !eo.m_Desc.m_bManuallyDestroy)
                        {
                            if (!eo.IsPlaying())
                            {
                                --allManuallyDestroyedEffectCounter;
                            }
                        }
                    }

                    // The whole group is destroyed only when every object has been counted as
                    // finished.
                    if (allManuallyDestroyedEffectCounter <= 0)
                    {
                        _DestroyPlayingEffect(i, false);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a skill with at least one configured effect. The effect matching the current
        /// animation ID is spawned, and earlier groups of the same skill are destroyed first.
        /// </summary>
        void OnCastSkillBegin(SceneActor sender, CastSkillEvent ce)
        {
            if (ce.m_skillReferenced == null || ce.m_skillReferenced.skillEffects == null || ce.m_skillReferenced.skillEffects.Length < 1)
            {
                return;
            }

            SkillEffect se = SkillEffect.GetSkillEffectByEvent(ce.m_skillReferenced, ce.m_iCurrentActiveAnmID, SkillEffect.eType.Unknown);
            CreateSkillEffect(se, ce, true);
            // The bullet sound plays even when no SkillEffect matched the animation.
            PlayActorSound(ce.m_skillReferenced.bulletSound.Name, ActorSoundPerson.ByActor);
            if (se != null)
            {
                // Reads cast sound entries 0 to 2, so CastSoundEvents must hold at least three
                // entries. Empty names are ignored by PlayActorSound.
                for (int i = 0; i < 3; ++i)
                {
                    PlayActorSound(se.CastSoundEvents[i].Name, ActorSoundPerson.ByActor);
                }
            }
        }

        /// <summary>
        /// Removes only the effects marked for manual destruction. The others keep playing until
        /// UpdateEffect finds them finished and prunes them.
        /// </summary>
        void OnCastSkillEnd(SceneActor sender, CastSkillEvent ce)
        {
            if (ce.m_skillReferenced == null)
            {
                return;
            }

            DestroySkillEffect(ce.m_skillReferenced.gid, true);
        }

        /// <summary>
        /// An abort destroys every effect object of the skill at once, whether or not it is marked
        /// for manual destruction.
        /// </summary>
        void OnCastSkillAbort(SceneActor sender, CastSkillEvent ce)
        {
            if (ce.m_skillReferenced == null)
            {
                return;
            }

            //just abort skill by user
            DestroySkillEffect(ce.m_skillReferenced.gid, false);
        }

        /// <summary>
        /// Adds the loop-segment effect next to whatever the cast already spawned, since nothing
        /// earlier is destroyed here.
        /// </summary>
        void OnCastSkillLoopBegin(SceneActor sender, CastSkillEvent ce)
        {
            if (ce.m_skillReferenced == null)
            {
                return;
            }

            SkillEffect se = SkillEffect.GetSkillEffectByEvent(ce.m_skillReferenced, ce.m_iCurrentActiveAnmID, SkillEffect.eType.ThreeSegementedSkillLoop);
            CreateSkillEffect(se, ce, false);
            if (se != null)
            {
                for (int i = 0; i < 3; ++i)
                {
                    PlayActorSound(se.CastSoundEvents[i].Name, ActorSoundPerson.ByActor);
                }
            }
        }

        /// <summary>
        /// Clears the manually destroyed effects of this skill, such as a running loop effect,
        /// before spawning the end-segment effect.
        /// </summary>
        void OnCastSkillLoopEnd(SceneActor sender, CastSkillEvent ce)
        {
            if (ce.m_skillReferenced == null || ce.m_skillReferenced.skillEffects == null || ce.m_skillReferenced.skillEffects.Length < 1)
            {
                return;
            }

            DestroySkillEffect(ce.m_skillReferenced.gid, true);

            SkillEffect se = SkillEffect.GetSkillEffectByEvent(ce.m_skillReferenced, ce.m_iCurrentActiveAnmID, SkillEffect.eType.ThreeSegementedSkillEnd);
            CreateSkillEffect(se, ce, false);
            if (se != null)
            {
                for (int i = 0; i < 3; ++i)
                {
                    PlayActorSound(se.CastSoundEvents[i].Name, ActorSoundPerson.ByActor);
                }
            }
        }

        /// <summary>
        /// Places each effect slot of the SkillEffect on an actor. A main-target slot goes on the
        /// event's first target when that target still has a GameObject, and otherwise on the
        /// owner. All other slots go on the owner.
        /// </summary>
        void CreateSkillEffect(SkillEffect skillEffect, CastSkillEvent ce, bool bDestroyPrevEffect)
        {
            if (skillEffect == null || ce == null || ce.m_skillReferenced == null)
            {
                return;
            }

            int skillId = ce.m_skillReferenced.gid;

            // Only groups with a non-negative skill ID that matches this skill are destroyed, so a
            // repeated cast does not pile up copies of the same effect.
            if (bDestroyPrevEffect)
            {
                for (int i = m_PlayingEffects.Count - 1; i >= 0; --i)
                {
                    PlayingEffect pe = m_PlayingEffects[i];
                    if (pe.m_nSkillID >= 0 && pe.m_nSkillID == skillId)
                    {
                        _DestroyPlayingEffect(i, false);
                    }
                }
            }


            // Slots that are null or have EffectID 0 are skipped.
            for (int i = 0; i < skillEffect.Effects.Length; ++i)
            {
                EffectSlot es = skillEffect.Effects[i];

                if (es == null)
                {
                    continue;
                }

                if (es.EffectID == 0)
                {
                    continue;
                }
                bool bNeedRotate = true;
                SceneActor target = null;

                bool bMainTargetEffect = es.MainTargetEffect > 0;
                if (bMainTargetEffect)
                {
                    target = ce.GetTarget(0);
                    if ((target == null) || (target.gameObject == null))
                    {
                        target = m_OwnerActor;
                        bNeedRotate = false;
                    }
                }
                else
                {
                    target = m_OwnerActor;
                    bNeedRotate = false;
                }

                if (target != null)
                {
                    // bNeedRotate is true only when a real target was found. The effect is then
                    // created through the target's own component, so it is tracked and cleaned up
                    // with the target and uses that component's hero flag. The owner's list is
                    // used only when the target has no such component.
                    if (bNeedRotate)
                    {
                        ActorEffectComponent ec = target.GetActorComponent<ActorEffectComponent>();
                        if (ec != null)
                        {
                            ec.CreateSkillEffect(es.EffectID, skillId, target.gameObject);
                        }
                        else
                        {
                            CreateSkillEffect(es.EffectID, skillId, target.gameObject);
                        }
                    }
                    else
                    {
                        CreateSkillEffect(es.EffectID, skillId, target.gameObject);
                    }
                }
            }
        }

        /// <summary>
        /// Chooses the LOD from a caller-given hero flag; PlayHitEffect passes whether the attacker
        /// is the hero.
        /// </summary>
        public void CreateSkillEffect(int nEffectID, int nSkillID, GameObject target, bool bIsHeroEffect)
        {
            int nLOD = EffectManager.GetActorEffectLOD(m_OwnerActor, bIsHeroEffect);

            CreateSkillEffect(nEffectID, nSkillID, target, nLOD);
        }

        /// <summary>
        /// Chooses the LOD from the owner and the current hero. This assumes the ActorManager
        /// service and its hero are present, since neither is checked for null.
        /// </summary>
        public void CreateSkillEffect(int nEffectID, int nSkillID, GameObject target)
        {
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            SceneActor hero = actorMgr.GetHero();
            int nLOD = EffectManager.GetActorEffectLOD(m_OwnerActor, hero);

            CreateSkillEffect(nEffectID, nSkillID, target, nLOD);
        }

        /// <summary>
        /// Every CreateSkillEffect overload ends here. A null or inactive target does nothing, and
        /// so does an effect ID of 0 or less or a negative LOD.
        /// </summary>
        public void CreateSkillEffect(int nEffectID, int nSkillID, GameObject target, int nLOD)
        {
            if ((target == null) || (target.activeInHierarchy == false))
            {
                return;
            }

            if ((nEffectID > 0) && (nLOD >= 0))
            {
                // Non-hero components spawn only when the LOD resources are already loaded.
                // Otherwise the else branch starts a prefetch and this request is dropped, so a
                // later request can show the effect.
                if (bHeroComponet || m_EffectManager.IsEffectLODResourceLoaded(nEffectID, nLOD))
                {
                    List<EffectObject> pbCreatedEffect = m_EffectManager.CreateEffect(nEffectID, nLOD, true, target, bHeroComponet);
                    if (pbCreatedEffect == null)
                    {
                        return;
                    }

                    PlayingEffect pe = new PlayingEffect();
                    {
                        pe.m_nSkillID = nSkillID;
                        pe.m_EffectObjs = pbCreatedEffect;

                        pe.m_EffectType = EffectType.SKILL_EFFECT;
                        pe.m_EffectID = nEffectID;
                    }

                    // Each stored group adds one to the global non-hero count.
                    // _DestroyPlayingEffect takes one off when the group is removed.
                    m_PlayingEffects.Add(pe);
                    if (!bHeroComponet)
                    {
                        EffectManager.m_nCurrentNonHeroEffectCount++;
                    }
                }
                else
                {
                    m_EffectManager.PrefetchEffectLODResource(nEffectID, nLOD, false, bHeroComponet);
                }
            }
        }

        /// <summary>
        /// An nLOD of -1 means the LOD is taken from the owner's own hero flag. The effect is
        /// attached to the owner and stored as a common effect.
        /// </summary>
        public void CreateEffect(int nEffectID, int nLOD = -1)
        {
            if (nLOD == -1)
            {
                nLOD = EffectManager.GetActorEffectLOD(m_OwnerActor, m_OwnerActor.m_bIsHero);
            }

            List<EffectObject> pbCreatedEffect = m_EffectManager.CreateEffect(nEffectID, nLOD, true, m_OwnerActor.gameObject, bHeroComponet);
            if (pbCreatedEffect == null)
            {
                return;
            }

            PlayingEffect pe = new PlayingEffect();
            {
                pe.m_EffectObjs = pbCreatedEffect;

                pe.m_EffectType = EffectType.COMMON_EFFECT;
                pe.m_EffectID = nEffectID;
            }

            m_PlayingEffects.Add(pe);
            if (!bHeroComponet)
            {
                EffectManager.m_nCurrentNonHeroEffectCount++;
            }
        }

        /// <summary>
        /// Uses the GameObject's PlayerPort, not the cached m_PlayerPort, and does nothing when
        /// there is none.
        /// </summary>
        private void _CreateHolyWeaponEffectInsight()
        {
            if (m_OwnerActor == null)
            {
                return;
            }

            PlayerPort playerPort = m_OwnerActor.GetComponent<PlayerPort>();
            if (playerPort == null)
            {
                return;
            }

            // The effect ID comes from the owner's int attribute, and ChangeHolyWeapon receives 0
            // as its first argument.
            int holyWeaponId = m_OwnerActor.Attribute.GetIntAttribute(MACROS_CUTTING_ACTOR_MACRO.ACTOR_BASE_ATTR_INT_SHENBING_EFFECT_ID);
            playerPort.ChangeHolyWeapon(0, holyWeaponId, m_OwnerActor);
        }

        /// <summary>
        /// Same flow as CreateEffect, except that a computed LOD below 0 cancels creation and a
        /// failed creation is logged with the effect ID.
        /// </summary>
        public void CreateHolyWeaponEffect(int nEffectID, int nLOD = -1)
        {
            if (nLOD == -1)
            {
                nLOD = EffectManager.GetActorEffectLOD(m_OwnerActor, m_OwnerActor.m_bIsHero);
            }
            if (nLOD < 0)
            {
                return;
            }

            List<EffectObject> pbCreatedEffect = m_EffectManager.CreateEffect(nEffectID, nLOD, true, m_OwnerActor.gameObject, bHeroComponet);
            if (pbCreatedEffect == null)
            {
                VLog.Log("CreateHolyWeaponEffect Failed " + nEffectID);
                return;
            }

            PlayingEffect pe = new PlayingEffect();
            {
                pe.m_EffectObjs = pbCreatedEffect;

                pe.m_EffectType = EffectType.HOLY_WEAPON;
                pe.m_EffectID = nEffectID;
            }

            m_PlayingEffects.Add(pe);
            if (!bHeroComponet)
            {
                EffectManager.m_nCurrentNonHeroEffectCount++;
            }
        }

        /// <summary>
        /// Matches by skill ID alone. bOnlyManuallyDestroyed decides whether every object is
        /// destroyed or only the ones marked for manual destruction.
        /// </summary>
        public void DestroySkillEffect(int nSkillID, bool bOnlyManuallyDestroyed)
        {
            for (int i = m_PlayingEffects.Count - 1; i >= 0; --i)
            {
                PlayingEffect pe = m_PlayingEffects[i];
                if (pe.m_nSkillID == nSkillID)
                {
                    _DestroyPlayingEffect(i, bOnlyManuallyDestroyed);
                }
            }
        }

        /// <summary>
        /// A weaponEffID of 0 or less removes every holy weapon group, and a positive value removes
        /// only groups with that effect ID.
        /// </summary>
        public void DestroyHolyWeaponEffect(int weaponEffID)
        {
            for (int i = m_PlayingEffects.Count - 1; i >= 0; --i)
            {
                PlayingEffect pe = m_PlayingEffects[i];
                if (pe.m_EffectType == EffectType.HOLY_WEAPON)
                {
                    if ((weaponEffID <= 0) || (weaponEffID == pe.m_EffectID))
                    {
                        _DestroyPlayingEffect(i, false);
                    }
                }
            }
        }

        /// <summary>
        /// Walks backwards so each RemoveAt leaves the indexes still to visit unchanged.
        /// </summary>
        public void DestroyAllEffects()
        {
            for (int i = m_PlayingEffects.Count - 1; i >= 0; --i)
            {
                _DestroyPlayingEffect(i, false);
            }
        }

        /// <summary>
        /// A null or empty event name, a missing owner, or an inactive or missing GameObject all
        /// mean no sound. Only the last case is logged.
        /// </summary>
        public void PlayActorSound(string soundEventName, ActorSoundPerson eSoundPerson = ActorSoundPerson.ByActor)
        {
            if (string.IsNullOrEmpty(soundEventName))
            {
                return;
            }

            if (m_OwnerActor == null)
            {
                return;
            }

            if ((m_OwnerActor.gameObject == null) || (m_OwnerActor.gameObject.activeInHierarchy == false))
            {
                VLog.Log("PlayActorSound Failed GameObject(activeInHierarchy == false)" + m_OwnerActor.gameObject);
                return;
            }

            // The owner's gender attribute goes to the audio manager with the event.
            ENMGender enmGender = (ENMGender)m_OwnerActor.Attribute.GetByteAttribute((int)ENMCreature.ENMCreature_Gender);

            bool bUse3DSound = false;
            // ByActor and any value outside the enum both give 2D sound for the hero's component
            // and 3D sound for all other actors.
            switch (eSoundPerson)
            {
                case ActorSoundPerson.ByActor:
                    {
                        bUse3DSound = !bHeroComponet;
                    }
                    break;
                case ActorSoundPerson.FirstPerson:
                    {
                        bUse3DSound = false;
                    }
                    break;
                case ActorSoundPerson.ThirdPernson:
                    {
                        bUse3DSound = true;
                    }
                    break;
                default:
                    {
                        bUse3DSound = !bHeroComponet;
                    }
                    break;
            }
            AudioManager.Instance.PlayEvent(soundEventName, m_OwnerActor.gameObject, enmGender, bUse3DSound);
        }

        /// <summary>
        /// Callers loop from the end of the list, because the entry at the given index can be
        /// removed here.
        /// </summary>
        protected void _DestroyPlayingEffect(int nPlayingEffectElementIndex, bool bOnlyManuallyDestroyed)
        {
            PlayingEffect pe = m_PlayingEffects[nPlayingEffectElementIndex];

            // Goes backwards because objects are removed from the list during the loop. Example:
            // with bOnlyManuallyDestroyed true and objects [auto, manual, auto], only the manual
            // one is destroyed and the group keeps two objects.
            for (int i = pe.m_EffectObjs.Count - 1; i >= 0; --i)
            {
                EffectObject eo = pe.m_EffectObjs[i];
                if (bOnlyManuallyDestroyed == false || eo.m_Desc.m_bManuallyDestroy)
                {
                    m_EffectManager.DestroyEffect(eo);
                    pe.m_EffectObjs.RemoveAt(i);
                }
            }

            // A group that still holds objects stays in the list. The non-hero count is only
            // lowered while above 0, so it cannot go negative.
            if (pe.m_EffectObjs.Count == 0)
            {
                if (!bHeroComponet && EffectManager.m_nCurrentNonHeroEffectCount > 0)
                {
                    EffectManager.m_nCurrentNonHeroEffectCount--;
                }
                m_PlayingEffects.RemoveAt(nPlayingEffectElementIndex);
            }
        }

        /// <summary>
        /// Runs for every damage event on the owner. The hit sound and knockback apply to all
        /// actors, while visuals and damage numbers need the hero to be the attacker, the owner, or
        /// the owner to be a hero assist.
        /// </summary>
        private void DoDamageProcess(SceneActor sender, DamageEvent de)
        {
            if (m_OwnerActor == null || de == null)
            {
                return;
            }

            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            if (actorMgr == null)
            {
                return;
            }

            SceneActor hero = actorMgr.GetHero();
            SceneActor attacker = actorMgr.GetActorByID(de.m_iAttackerID);

            // A hit also counts as the hero's when the attacker passes IsActorConjureNpc(hero).
            // GetHero is assumed to return an actor here.
            bool bIsAttackerHero = ((de.m_iAttackerID == hero.serialID) || ((attacker != null) && attacker.IsActorConjureNpc(hero)));

            // The hit sound is chosen before the hero check, so every actor plays it.
            PlaySkillHitSound(sender, de, bIsAttackerHero);

            if (attacker != null)
            {
                PlayerPort po = m_OwnerActor.GetComponent<PlayerPort>();
                if ((po != null) && (attacker.gameObject != null) && (po.m_bTurnWhenBeHitted))
                {
                    po.LookAt2D(attacker.gameObject.transform.position);
                }
            }

            // The sound, flash and hit effect need the owner's GameObject, but the popup only uses
            // the actor's position, so it still runs without one.
            if (bIsAttackerHero || m_OwnerActor.m_bIsHero || m_OwnerActor.m_bIsHeroAssist)
            {
                if (m_OwnerActor.gameObject != null)
                {
                    PlayDamageSound(sender, de);
                    FlashHitBody(sender, de);
                    PlayHitEffect(sender, de, bIsAttackerHero);
                }

                PopupDamageNumbers(sender, de);
            }

            // A push vector longer than 0.01 starts a repel. Its duration is the skill's
            // impactDuration, or 0.2 when the event has no skill.
            if (de.m_damage.m_position.magnitude > 0.01f)
            {
                PlayerPort po = m_OwnerActor.GetComponent<PlayerPort>();
                if (po != null)
                {
                    po.SetRepel(de.m_damage.m_position, de.m_skillReferenced == null? 0.2f : de.m_skillReferenced.impactDuration);
                }
            }
        }


      
        //定义跳出带数字弹窗的方法 
        private void PopupDamageNumbers(SceneActor sender, DamageEvent de)
        {
            if (m_OwnerActor == null)
            {
                return;
            }

            // HP and MP changes are added into one shown number. The popup is skipped only when
            // that sum and the hit type are both 0.
            int damage = de.m_damage.m_iHpPoint + de.m_damage.m_iMpPoint;
            byte hitType = de.m_damage.m_bSpellHitType;

            if ((damage != 0) || (hitType != 0))
            {
                // Popups appear 3 units above the actor's position.
                Vector3 position = m_OwnerActor.position + new Vector3(0f, 3f, 0f);

                if (m_CombatPopupGenerator != null)
                {
                    CombatPopupGenerator.CombatPopupType popupType = CombatPopupGenerator.CombatPopupType.Unknown;
                	Color popupColor;
                	int ownerActorID = m_OwnerActor.serialID;
                	popupType = CombatPopupGenerator.CombatPopupType.NormalDamage;
                	// Type 1 with a positive amount is shown as a green heal. Otherwise many
                	// colours differ between the hero and other actors, and an unknown hit type
                	// keeps NormalDamage with white text.
                	switch (hitType)
                	{
                    case 1:      //伤害:1
                        if (damage > 0)
                        {
                            popupColor = new Color(0f, 0.9f, 0.117f);
                            popupType = CombatPopupGenerator.CombatPopupType.Heal;
                        }
                        else
                        {
                            popupColor = !m_OwnerActor.m_bIsHero ? new Color(0.968f, 0.921f, 0.039f) : new Color(0.953f, 0.039f, 0.082f);
                            popupType = CombatPopupGenerator.CombatPopupType.NormalDamage;
                        }
                        break;
                    case 2:     //破伤：2
                        popupColor = !m_OwnerActor.m_bIsHero ? new Color(0.769f, 0.039f, 0.953f) : new Color(1f, 1f, 1f);
                        popupType = CombatPopupGenerator.CombatPopupType.BlowDamage;
                        break;
                    case 3:    //会心
                        popupColor = !m_OwnerActor.m_bIsHero ? new Color(0.769f, 0.039f, 0.953f) : new Color(1f, 1f, 1f);
                        popupType = CombatPopupGenerator.CombatPopupType.CriticalDamage;
                        break;
                    case 4:    //闪避：4
                        popupColor = new Color(1f, 1f, 1f);
                        popupType = CombatPopupGenerator.CombatPopupType.Dodge;
                        break;
                    case 5:
                        popupColor = new Color(1f, 1f, 1f);
                        popupType = CombatPopupGenerator.CombatPopupType.Immune;
                        break;
                    case 6:    //吸收： 6
                        popupColor = new Color(1f, 1f, 1f);
                        popupType = CombatPopupGenerator.CombatPopupType.Imbibe;
                        break;
                    case 7:    //忽无：7
                        popupColor = new Color(1f, 1f, 1f);
                        popupType = CombatPopupGenerator.CombatPopupType.Ignore;
                        break;
                    case 8:    //反弹： 8
                        popupColor = new Color(1f, 1f, 1f);
                        popupType = CombatPopupGenerator.CombatPopupType.Reflect;
                        break;
                    case 9:    //未命中：9
                        popupColor = new Color(1f, 1f, 1f);
                        popupType = CombatPopupGenerator.CombatPopupType.Miss;
                        break;
                    case 10:    //格挡： 10
                        popupColor = new Color(1, 1, 1);
                        popupType = CombatPopupGenerator.CombatPopupType.Parry;
                        break;
						case 11:    //集中：11
							popupColor = !m_OwnerActor.m_bIsHero ? new Color(0.769f, 0.039f, 0.953f) : new Color(1f, 1f, 1f);
							popupType = CombatPopupGenerator.CombatPopupType.FocusHit;
							break;
						case 12:    //属性伤： 12
							popupColor = !m_OwnerActor.m_bIsHero ? new Color(0.549f, 0.106f, 0.008f) : new Color(1f, 1f, 1f);
							popupType = CombatPopupGenerator.CombatPopupType.ElementWuing;
							break;
						default:
							popupColor = new Color(1f, 1f, 1f);
							break;
					}

                    // A split skill shows its damage as several popups. Example: 100 over 3
                    // segments gives avg 33, so two popups of 33 and a last one of 100 - 66 = 34.
                    // Integer division truncates toward zero, so -100 gives -33, -33, -34.
                    if ((de.m_skillReferenced != null) && (de.m_skillReferenced.damageSplit > 0) && (de.m_skillReferenced.damageSplitSeg > 1))
                    {
                        int seg = de.m_skillReferenced.damageSplitSeg;
                        int avgdmg = damage / seg;
                        for (int i = 0; i < seg - 1; ++i)
                        {
                            m_CombatPopupGenerator.CreateCombatPopup(m_OwnerActor.m_bIsHero, ownerActorID, position, popupType, avgdmg, popupColor);
                        }

                        // The last popup takes the remainder so the shown parts add up to the full
                        // amount.
                        int lastdmg = damage - avgdmg * (seg - 1);
                        m_CombatPopupGenerator.CreateCombatPopup(m_OwnerActor.m_bIsHero, ownerActorID, position, popupType, lastdmg, popupColor);
                    }
                    else
                    {
                        m_CombatPopupGenerator.CreateCombatPopup(m_OwnerActor.m_bIsHero, ownerActorID, position, popupType, damage, popupColor);
                    }
                }
            }
        }

        /// <summary>
        /// Needs a skill and a cast animation ID above 0. Hit sounds play in 2D when the hero
        /// attacked and in 3D otherwise, and entries 0 to 2 are read, so HitSoundEvents must hold
        /// at least three.
        /// </summary>
        private void PlaySkillHitSound(SceneActor sender, DamageEvent de, bool bIsAttackerHero)
        {
            if ((de.m_skillReferenced != null) && (de.m_iCastAnmID > 0))
            {
                SkillEffect se = SkillEffect.GetSkillEffectByEvent(de.m_skillReferenced, de.m_iCastAnmID, SkillEffect.eType.Unknown);
                if (se != null)
                {
                    for (int i = 0; i < 3; ++i)
                    {
                        PlayActorSound(se.HitSoundEvents[i].Name, bIsAttackerHero ? ActorSoundPerson.FirstPerson : ActorSoundPerson.ThirdPernson );
                    }
                }
            }
        }

        /// <summary>
        /// Plays the PlayerPort's damage sound for the event's wound slot.
        /// </summary>
        private void PlayDamageSound(SceneActor sender, DamageEvent de)
        {
            PlayerPort playerPort = (m_OwnerActor == null) ? null :  m_OwnerActor.GetComponent<PlayerPort>();
            if (playerPort == null)
            {
                return;
            }

            int woundSlot = de.m_iWoundSlot;

            // Wound slots start at 1. Slot 2 picks index 1 and needs at least two entries, and a
            // slot of 0 or less plays nothing.
            if (playerPort.damageSounds != null && woundSlot > 0)
            {
                int index = woundSlot - 1;
                if (playerPort.damageSounds.Length > index)
                {
                    PlayActorSound(playerPort.damageSounds[index].Name, ActorSoundPerson.ByActor);
                }
            }
        }

        /// <summary>
        /// Same slot-to-index rule as PlayDamageSound, applied to die slots and dieSounds.
        /// </summary>
        private void PlayDieSound(SceneActor sender, DieEvent de)
        {
            PlayerPort playerPort = (m_OwnerActor == null) ? null : m_OwnerActor.GetComponent<PlayerPort>();
            if (playerPort == null)
            {
                return;
            }

            int dieSlot = de.m_iDieSlot;

            if (playerPort.dieSounds != null && dieSlot > 0)
            {
                int index = dieSlot - 1;
                if (playerPort.dieSounds.Length > index)
                {
                    PlayActorSound(playerPort.dieSounds[index].Name, ActorSoundPerson.ByActor);
                }
            }
        }

        /// <summary>
        /// Returns the cached renderers and rebuilds the cache when it is empty or when any cached
        /// renderer has been destroyed, since a destroyed Unity object compares equal to null.
        /// </summary>
        private SkinnedMeshRenderer[] GetHitBodySkinnedMeshRenderers()
        {
            if (m_SkinnnedMeshRenderers != null)
            {
                for (int i = 0; i < m_SkinnnedMeshRenderers.Length; ++i)
                {
                    if (m_SkinnnedMeshRenderers[i] == null)
                    {
                        m_SkinnnedMeshRenderers = null;
                        break;
                    }
                }
            }

            if (m_SkinnnedMeshRenderers == null)
            {
                // The reused temporary list avoids a new allocation on every rebuild and is
                // cleared again after copying.
                m_TempSkinnnedMeshRenderers.Clear();

                // Any transform whose name contains one of these substrings adds its
                // SkinnedMeshRenderer. A name that holds two of them adds the renderer twice, and
                // GetComponentsInChildren without arguments leaves out inactive children.
                string[] Bodys = { "Body", "Ri_", "npc_", "mo_" };
                Transform[] trans = m_OwnerActor.gameObject.GetComponentsInChildren<Transform>();
                foreach (Transform tr in trans)
                {
                    for (int i = 0; i < Bodys.Length; i++)
                    {
                        if (tr.name.Contains(Bodys[i]))
                        {
                            SkinnedMeshRenderer smr = tr.GetComponent<SkinnedMeshRenderer>();
                            if (smr != null)
                            {
                                m_TempSkinnnedMeshRenderers.Add(smr);
                            }
                        }
                    }
                }

                m_SkinnnedMeshRenderers = m_TempSkinnnedMeshRenderers.ToArray();
                m_TempSkinnnedMeshRenderers.Clear();
            }

            return m_SkinnnedMeshRenderers;
        }

        List<SkinnedMeshRenderer> m_TempSkinnnedMeshRenderers = new List<SkinnedMeshRenderer>();
        /// <summary>
        /// Starts a flash lasting m_onHitFlashingDuration. A hit during a running flash does not
        /// restart it, so rapid hits give one flash.
        /// </summary>
        private void FlashHitBody(SceneActor sender, DamageEvent de)
        {
            if (m_OwnerActor == null || m_OwnerActor.gameObject == null || !m_OwnerActor.gameObject.activeInHierarchy)
            {
                return;
            }

            PlayerPort playerPort = m_OwnerActor.playerPort;
            if (playerPort == null)
            {
                return;
            }

            if (playerPort.IsHitFlashing)
            {
                return;
            }

            m_onHitFlashingLife = m_onHitFlashingDuration;
            playerPort.IsHitFlashing = true;
        }

        /// <summary>
        /// Fades the flash colour linearly to zero. Example: 0.2 s after the hit, life is 0.3, the
        /// ratio is 0.6, and the colour is about 0.288 grey with alpha 0.6. When life runs out it
        /// is clamped to 0 and the PlayerPort flag is cleared.
        /// </summary>
        private void UpdateFlashingHitBody(float deltaTime)
        {
            if (m_OwnerActor == null || m_OwnerActor.gameObject == null || !m_OwnerActor.gameObject.activeInHierarchy)
            {
                return;
            }

            PlayerPort playerPort = m_OwnerActor.playerPort;
            if (playerPort == null || !playerPort.IsHitFlashing)
            {
                return;
            }

            m_onHitFlashingLife -= deltaTime;
            if (m_onHitFlashingLife > 0f)
            {
                float uprate = m_onHitFlashingLife / m_onHitFlashingDuration;
                Color uptoColor = m_onHitFlashingColor * uprate;
                playerPort.SetHitFlashingColor(uptoColor);
            }
            else
            {
                m_onHitFlashingLife = 0f;
                playerPort.IsHitFlashing = false;
            }
        }

        /// <summary>
        /// Only the main target shows the skill's wound effect. It is stored with skill ID 0, and
        /// its LOD follows whether the hero attacked.
        /// </summary>
        private void PlayHitEffect(SceneActor sender, DamageEvent de, bool bIsHeroEffect)
        {
            if (!de.m_bIsMainTarget)
            {
                return;
            }

            if (m_OwnerActor.gameObject == null || !m_OwnerActor.gameObject.activeInHierarchy)
            {
                return;
            }

            if (de.m_skillReferenced != null && de.m_skillReferenced.woundEffect > 0)
            {
                CreateSkillEffect(de.m_skillReferenced.woundEffect, 0, m_OwnerActor.gameObject, bIsHeroEffect);
            }
        }

        /// <summary>
        /// Plays the die sound, then tells the hero logic and loot services when they exist, and
        /// finally removes the owner from HeroPick's selection.
        /// </summary>
        private void OnDie(SceneActor sender, DieEvent de)
        {
            PlayDieSound(sender, de);
            IHeroLogicSys hls = (IHeroLogicSys)GameKernel.Get(EServiceType.HeroLogicSys);
            if (hls != null)
                hls.OnActorDieHandler(sender);

            ILootManager pLM = (ILootManager)GameKernel.Get(EServiceType.LootManager);
            if (pLM != null)
                pLM.DropBoxOnActorDie(sender);

            HeroPick.GetInstance().UnSelect(m_OwnerActor, false);
        }

        //用于定位位移结束后播放技能伤害音效
        public void OnSkillEndDamage(SceneActor sender, DamageEvent de)
        {
            // Runs the full damage pipeline, so a delayed call also produces popups, the flash and
            // any repel, not only the sound.
            DoDamageProcess(sender, de);
        }
    }


    /// <summary>
    /// Base for actor components. It holds the owner, the init flag, the component type and the
    /// update type, and gives empty virtual hooks for lifecycle, sight, transforms and attribute
    /// changes.
    /// </summary>
    public abstract class BaseActorComponent
    {
        public enum eUpdateType
        {
            Normal = 0,
            LowFreq = 1,
            NoUpdate = 2,
        }

        protected SceneActor m_OwnerActor;
        protected bool m_bInitialized;

        protected eActorComponentType m_type;
        /// <summary>
        /// Defaults to NoUpdate, so a subclass has to set another value, as ActorEffectComponent
        /// does with LowFreq.
        /// </summary>
        protected eUpdateType m_UpdateType = eUpdateType.NoUpdate;


        public eActorComponentType Type
        {
            get
            {
                return m_type;
            }

            set
            {
                m_type = value;
            }
        }

        public eUpdateType updateType
        {
            get
            {
                return m_UpdateType;
            }

            set
            {
                m_UpdateType = value;
            }
        }

        protected BaseActorComponent()
        {
        }

        public virtual void SetOwner(SceneActor actor)
        {
            m_OwnerActor = actor;
        }

        /// <summary>
        /// An override that does not call this base method must set m_bInitialized itself for
        /// IsInitialized to report true.
        /// </summary>
        public virtual void Initialize()
        {
            m_bInitialized = true;
        }

        public virtual void UnInitialize()
        {
            m_bInitialized = false;
        }

        public bool IsInitialized()
        {
            return m_bInitialized;
        }

        public virtual void OnActorCreate(SceneActor actor) { }

        public virtual void OnActorDestroy(SceneActor actor) { }

        #region Not Thread-Sensitive
        public virtual void OnActorInst(SceneActor actor) { }

        public virtual void OnActorUnInst(SceneActor actor) { }

        public virtual void OnActorInSight(SceneActor actor) { }

        public virtual void OnActorOutSight(SceneActor actor) { }

        public virtual void Update(float deltaTime) { }


        public virtual void OnEffectLodChanged() { }

        public virtual void OnTransStart(SceneActor actor, int transId) { }

        public virtual void OnTransEnd(SceneActor actor, int transId) { }

        public virtual void OnModifyStringAttribute(int arrId, string oldValue, string newValue) { }

        public virtual void OnModifyIntAttribute(int arrId, int oldValue, int newValue) { }

        public virtual void OnModifyUlongAttribute(int arrId, ulong oldValue, ulong newValue) { }

        public virtual void OnModifyUintAttribute(int arrId, uint oldValue, uint newValue) { }

        public virtual void OnModifyLongAttribute(int arrId, long oldValue, long newValue) { }

        public virtual void OnModifyByteAttribute(int arrId, byte oldValue, byte newValue) { }

        public virtual void OnModifyShortAttribute(int arrId, short oldValue, short newValue) { }

        public virtual void Reset() { }
        #endregion
    }
}
