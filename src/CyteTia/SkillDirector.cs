/*
 * Holds skill configuration for a Unity actor and casts skills through it. SkillComboAssistor
 * picks the next animation slot of a combo. SkillEffect and EffectSlot hold the per-animation
 * effect and sound setup. SkillDescriptor holds one skill's tuning: it builds pooled bullets,
 * computes dash destinations, prefetches effects and checks HP/MP costs. SkillDirector owns a list
 * of descriptors and one combo assistor. On enable it first runs the assistor's Init, then sets up
 * and preloads each descriptor; outside online play it forwards casts to the actor's SkillAction.
 */
using UnityEngine;

using System.Collections.Generic;

using CyteTia.Framework;

using bralevan;

namespace CyteTia
{
//技能连招
[System.Serializable]
public class SkillComboAssistor 
{
    /// <summary>
    /// Searched in array order by bindAnmSlot, and the first match wins, so a later sequence bound
    /// to the same slot is never returned. Init and GetComboSeq read Length directly, so the array
    /// must be assigned before either runs.
    /// </summary>
    [Header("连招列表"),Tooltip("第一个连招务必是首发的技能")]public SkillComboSequence[] comboSequences;
    public SkillComboAssistor()
	{
	}
    
    /// <summary>
    /// Runs Setup on every sequence in array order; SkillDirector.OnEnable calls this before
    /// anything else, and a null element would throw here.
    /// </summary>
    public void Init()
    {
        for (int i = 0; i < comboSequences.Length; i++)
        {
            comboSequences[i].Setup();
        }
    }

    /// <summary>
    /// Linear scan that returns the first sequence whose bindAnmSlot equals the argument, or null.
    /// Example: sequences bound to 3 and 5, a query for 5 returns the second, and a query for 7
    /// returns null.
    /// </summary>
    public SkillComboSequence GetComboSeq(int iAnmSlot)
    {
        SkillComboSequence comboSeq = null;

        for (int i = 0; i < comboSequences.Length; i++)
        {
            if (comboSequences[i].bindAnmSlot == iAnmSlot)
            {
                comboSeq = comboSequences[i];
                break;
            }
        }

        return comboSeq;
    }

    public bool HasComboConf(int anmSlotID)
    {
        SkillComboSequence conf = GetComboSeq(anmSlotID);
        return (null != conf);
    }

    /// <summary>
    /// True only when GetNextComboSlot yields a slot different from iAnmSlot. A rolled action whose
    /// actionID equals iAnmSlot therefore also reports false. Each call goes through RollNext
    /// again.
    /// </summary>
    public bool HasNextCombo(int iAnmSlot, int iCurActiveAnmSlot)
    {
        int nextAnmSlot = GetNextComboSlot(iAnmSlot, iCurActiveAnmSlot);
        return (nextAnmSlot != iAnmSlot);
    }

    /// <summary>
    /// Resolution order: with no sequence bound to iAnmSlot, it returns iAnmSlot. In the skill
    /// editor with a positive force slot, it returns the force slot. Otherwise the sequence's
    /// action for the currently active slot is rolled, and its actionID wins. Example: iAnmSlot 1,
    /// active slot 2, and the sequence for 1 rolls an action with id 3, so the result is 3; with
    /// active slot 0 the result is 1.
    /// </summary>
    public int GetNextComboSlot(int iAnmSlot, int iCurActiveAnmSlot, int iForceAnmSlot = -1)
    {
        if (!HasComboConf(iAnmSlot))
        {
            return iAnmSlot;
        }

        // The default -1, and 0, never force anything. The force slot is reached only after a
        // combo config for iAnmSlot was found.
        if (GameKernel.m_GameMode == EGameMode.SkillEditor && iForceAnmSlot > 0)
        {
            // skill编辑的时候可以强制播放某个动画
            return iForceAnmSlot;
        }

        int nextSlot = iAnmSlot;

        // An active slot of 0 skips the combo lookup, so the starting slot is returned unchanged.
        if (0 != iCurActiveAnmSlot)
        {
            // 可连击情况
            SkillComboSequence curComboSeq = GetComboSeq(iAnmSlot); // 当前连招允许的
            SkillComboAction curConfAction = null == curComboSeq ? null : curComboSeq.GetComboAction(iCurActiveAnmSlot);

            if (null != curConfAction )
            {
                // When the configured action rolls nothing, nextSlot keeps iAnmSlot, which
                // HasNextCombo reads as no continuation.
                SkillComboAction rollAction = curConfAction.RollNext();
                if (null != rollAction )
                {
                    nextSlot = rollAction.actionID;
                }
            }
        }

        return nextSlot;
    }

}

/// <summary>
/// Carries a single scale factor, set in the constructor. Fields below are tagged with 100 or 1;
/// the code shown never reads it.
/// </summary>
public class ValueScaleAttribute : System.Attribute
{
    public float valueScale;

    public ValueScaleAttribute(float s)
    {
        valueScale = s;
    }
}

/// <summary>
/// Emission settings for one bullet track. ejectedNum counts emitted bullets at runtime, while
/// ejectNum is the configured amount.
/// </summary>
[System.Serializable]
public class BulletTrack
{
    [ValueScale(100)]
    [System.ComponentModel.DescriptionAttribute("偏移量")]
    public Vector3 offset;

    [ValueScale(100)]
    [System.ComponentModel.DescriptionAttribute("发射速度")]
    public float speed;

    [System.ComponentModel.DescriptionAttribute("发射数量")]
    public float ejectNum;

    [ValueScale(100)]
    [System.ComponentModel.DescriptionAttribute("首发延迟时间")]
    public float ejectDelay;

    [ValueScale(100)]
    [System.ComponentModel.DescriptionAttribute("发射间隔")]
    public float ejectInterval;

    /// <summary>
    /// Not saved with the asset, so a deserialized track starts at 0; Reset sets it back to 0
    /// between casts.
    /// </summary>
    [System.NonSerialized]
    public int ejectedNum;

    public BulletTrack()
    {
    }

    public void Reset()
    {
        this.ejectedNum = 0;
    }
}

[System.Serializable]
public class EffectSlot
{
    [Header("特效ID"),System.ComponentModel.DescriptionAttribute("ID")]
    public int EffectID;
    [System.ComponentModel.DescriptionAttribute("主目标"), Header("主目标特效"),]
    public int MainTargetEffect;
    public EffectSlot()
    {
    }
}

/// <summary>
/// Editor-side mirror of SkillEffect that stores sound names as plain strings. Its array sizes (2
/// effects, 3 cast, 3 hit) set how many entries ConvertToEditorSkillEffect copies.
/// </summary>
public class EditorSkillEffect
{
    [System.ComponentModel.DescriptionAttribute("动作"),Tooltip("三段技能使用前三项，普通技能使用第一个（有绑定动作时，以绑定的动作为准")]
    [Header("动作ID")]
    public int AnimationSlot;

    [Header("特效")]
    [System.ComponentModel.DescriptionAttribute("特效")]
    public EffectSlot[] Effects = new EffectSlot[2];

    [System.ComponentModel.DescriptionAttribute("释放音效"), Header("释放音效")]
    public string[] CastSoundEvents = new string[3];

    [System.ComponentModel.DescriptionAttribute("命中音效"), Header("命中音效")]
    public string[] HitSoundEvents = new string[3];
    public EditorSkillEffect()
    {
    }
}

[System.Serializable]
public class SoundEventProperty
{
    public string Name;
    public SoundEventProperty() { }
}

/// <summary>
/// Presentation for one animation group: effect slots plus cast and hit sound events, chosen by
/// GetSkillEffectByEvent.
/// </summary>
[System.Serializable]
public class SkillEffect
{
    [Tooltip("三段技能使用前三项，普通技能使用第一个（有绑定动作时，以绑定的动作为准")]
    [Header("关联动作ID")]
    public int AnimationSlot;

    [Header("特效")]
    public EffectSlot[] Effects = new EffectSlot[2];

    [Header("释放音效")]
    public SoundEventProperty[] CastSoundEvents = new SoundEventProperty[3];

    [Header("命中音效")]
    public SoundEventProperty[] HitSoundEvents = new SoundEventProperty[3];
    public SkillEffect()
    {
    }
    /// <summary>
    /// Loop bounds come from the new editor object (2 effects, 3 sounds), not from this object's
    /// arrays. This object therefore needs at least 2 non-null effects and 3 non-null cast and hit
    /// sound entries. Effect slots are copied into new EffectSlot objects, so editing the result
    /// leaves this object untouched.
    /// </summary>
    public EditorSkillEffect ConvertToEditorSkillEffect()
    {
        EditorSkillEffect editorSkillEffect = new EditorSkillEffect();
        editorSkillEffect.AnimationSlot = this.AnimationSlot;
        for (int i = 0; i < editorSkillEffect.Effects.Length; i++)
        {
            editorSkillEffect.Effects[i] = new EffectSlot();
            editorSkillEffect.Effects[i].EffectID = this.Effects[i].EffectID;
            editorSkillEffect.Effects[i].MainTargetEffect = this.Effects[i].MainTargetEffect;
        }

        for (int j = 0; j < editorSkillEffect.CastSoundEvents.Length; j++)
        {
            editorSkillEffect.CastSoundEvents[j] = this.CastSoundEvents[j].Name;
            // Cast and hit names share index j, bounded by the cast array's length, so the hit
            // array must be at least as long.
            editorSkillEffect.HitSoundEvents[j] = this.HitSoundEvents[j].Name;
        }

        return editorSkillEffect;
    }
    /// <summary>
    /// Unknown is resolved from the descriptor's anmEffectType. The three segmented values select
    /// skillEffects indices 0, 1 and 2.
    /// </summary>
    public enum eType
    {
        Unknown,
        CommonSkill,
        ThreeSegementedSkillBegin,
        ThreeSegementedSkillLoop,
        ThreeSegementedSkillEnd
    }
    /// <summary>
    /// Returns null when the descriptor or its effect array is missing or empty. Common skills
    /// match by animation slot, with element 0 as the fallback. Segmented skills index by segment
    /// and return null when the array is too short.
    /// </summary>
    public static SkillEffect GetSkillEffectByEvent(SkillDescriptor skillDescriptor, int nCurrentAnimationSlot, SkillEffect.eType skillEffectType)
    {
        if (skillDescriptor == null || skillDescriptor.skillEffects == null || skillDescriptor.skillEffects.Length < 1)
            return null;

        if (skillEffectType == eType.Unknown)
        {
            // Any type other than eContinuous is treated as a common skill; eContinuous starts at
            // the first segment.
            if (skillDescriptor.anmEffectType != eSkillAnmEffectType.eContinuous)
            {
                skillEffectType = eType.CommonSkill;
            }
            else
            {
                skillEffectType = eType.ThreeSegementedSkillBegin;
            }
        }

        if (skillEffectType == eType.CommonSkill)
        {
            SkillEffect skillEffect = skillDescriptor.skillEffects[0];

            // A non-positive slot skips the search. Example: effects with AnimationSlot values 1
            // and 4 return the second for slot 4, and the first for slot 7 or slot 0.
            if (nCurrentAnimationSlot > 0)
            {
                for (int i = 0; i < skillDescriptor.skillEffects.Length; i++)
                {
                    if (skillDescriptor.skillEffects[i].AnimationSlot == nCurrentAnimationSlot)
                    {
                        skillEffect = skillDescriptor.skillEffects[i];
                        break;
                    }
                }
            }

            return skillEffect;


        }
        else
        {
            // Example: with two configured effects, Loop returns element 1, while End falls
            // through to the final null.
            switch (skillEffectType)
            {
                case eType.ThreeSegementedSkillBegin:
                    {
                        if (skillDescriptor.skillEffects.Length > 0)
                        {
                            return skillDescriptor.skillEffects[0];
                        }
                    }
                    break;
                case eType.ThreeSegementedSkillLoop:
                    {
                        if (skillDescriptor.skillEffects.Length > 1)
                        {
                            return skillDescriptor.skillEffects[1];
                        }
                    }
                    break;
                case eType.ThreeSegementedSkillEnd:
                    {
                        if (skillDescriptor.skillEffects.Length > 2)
                        {
                            return skillDescriptor.skillEffects[2];
                        }
                    }
                    break;

                default:
                    break;
            }
        }

        return null;
    }
}

/// <summary>
/// Serialized configuration for one skill. The methods below read only some of these fields: bullet
/// creation, dash targeting, effect preloading and cost checks.
/// </summary>
[System.Serializable]
    public class SkillDescriptor
    {
        public  string                          name;
        [Header("技能ID")]
        public  int                             gid;
        [Header("技能动作ID"),Tooltip("动画ID, 不可以为0."),Range(1, 10)] 
        public  int                             anmSlot;
        [Header("准备时间")]
        public  float                           mfPrepareTime;
        [Header("作用时间")]
        public  float                           mfEffectTime;
        [Header("收招时间")]
        public  float                           mfRecoverTime;
        [Header("目标类型")]
        public  eSkillTargetType                targetType;
        [Header("伤害类型")]
        public  eSkillDamageType                damageType;
        [Header("持续伤害标识")]
        public  int                             damageContinuous;
        [Header("伤害拆分标识")]
        public  int                             damageSplit;
        [Header("伤害拆分段数")]
        public  int                             damageSplitSeg;
        [Header("动画作用类型")]
        public  eSkillAnmEffectType             anmEffectType;
        [Header("施法可移动")]
        public  bool                            canMoveFlag;
        [Header("技能作用特征")]
        public  int                             spellCharacterType;
        [Header("技能作用子类型")]
        public  int                             spellSubType;
        [Header("施法位移时间")]
        public  float                           dashDuration;
        [Header("击退方式"),Tooltip("不设置，表示没有击退")]
        public  eSkillRepelType                 repelType;
        [Header("击退时间")]
        public  float                           impactDuration;
        [Header("技能位移距离")]
        public  float                           skillImpactDistance;
        [Header("技能CD"), Tooltip("连击类型不要配置CD")]
        public  float                           coldDown;
        [Header("最大作用数"),Range(0, 10), Tooltip("技能效果影响的最大目标数，对目标已经确定的技能类型无效, 为0 则不限制")] 
        public  int                             maxEffectNum;
        [Header("作用间隔")]
        public  float                           hitTimeSpan;               
        [Header("最大释放距离")]
        public  float                           maxRange;
        [Header("作用范围"), Tooltip("如果为0，则只能对自己释放, 此时必须设置成可以对自己作用！ ")]
        public  float                           maxDamgeRadius;
        [Header("作用角度"), Tooltip("如果为0，则作用区域为圆，否则为这个角度的扇形")]
        public  float                           effectDegrees;
        [Header("是否只做技能震动")]
        public  bool                            bSkillShake;
        [Header("镜头震动")]
        public  float                           shakeTime;
        public float swing;
        /// <summary>
        /// CreateBullet loads from this path, not from the bullet field. It is not serialized, so
        /// it must be assigned at runtime before any bullet is created.
        /// </summary>
        [System.NonSerialized]
        public string bulletPrefabPath;
        [Header("抛射体"), Tooltip("需要作为子弹发射的物件，需要满足武器制作规范")]
        public GameObject bullet;
        [Header("抛射体半径"), Tooltip("抛射体按照此半径进行放缩")]
        public float bulletRadius;
        [Header("抛射点类型"), Tooltip("抛射体进行抛射的起始点类型")]
        public int bulletFirePtType;
        [Header("抛射DM点"), Tooltip("抛射体进行抛射的起始点")]
        public eDummyPoint bulletFirePt;
        [Header("抛射体受击DM点"), Tooltip("抛射体受击DM点")] 
        public eDummyPoint bulletHitPt;
        [Header("抛射体轨道"), Tooltip("抛射体被发射的方式")]
        public eBulletTrackType bulletTrakType;
        [Header("抛射体击中类型"), Tooltip("抛射体命中目标后的飞行方式")]
        public eBulletHitType bulletHitType;
        /// <summary>
        /// Per the tooltip, every track is emitted in full on each cast; BulletTrack.Reset clears
        /// each track's counter.
        /// </summary>
        [Header("抛射体轨道定义"), Tooltip("每次技能施法，会把所有的轨道全部释放完毕")]
        public BulletTrack[] bulletTracks;
        [Header("抛射体音效"),Tooltip("带抛射体的技能的抛射体循环音效")]
        public SoundEventProperty bulletSound;
        [Header("死亡动作id"), Range(1, 6)]
        public int dieSlot;
        [Header("受击动画id"), Range(1, 6), Tooltip("默认受击动画ID, 不可为0")]
        public int woundSlot;
        [Header("受击特效ID"), Tooltip("受击时表现的特效")] 
        public int woundEffect;
        [Header("对自己作用"), Tooltip("可以对自己作用否")] 
        public bool effectSelf;
        [Header("允许转身"), Tooltip("技能中施法者允许转向否")]
        public bool permitRotation;
        [Header("直视目标"), Tooltip("技能中直视目标")]
        public bool lookAtTarget;
        [Header("技能特效"),Tooltip("释放该技能时挂接的技能表现Prefabs，数组每个元素为不同的动画组，每个动画组可以同时挂接多个元素。")]
        public SkillEffect[] skillEffects;
        [Header("武器碰撞体中心点"), ValueScale(1f)]
        [System.ComponentModel.Description("偏移量")]
        public Vector3 weaponColiderOffset;
        [Header("武器碰撞体高度")]
        public float weaponColiderHeight;

        /// <summary>
        /// Defaults to a single hit when the asset gives no value.
        /// </summary>
        [Header("作用次数")]public float maxHitCount = 1;
        [Tooltip("所在技能位，程序使用")]public int miSlot;

        /// <summary>
        /// Source of the HP/MP costs and of the conjure data used by PreLoadSkillEffect. When it is
        /// null, the cost checks always pass.
        /// </summary>
        public SkillImapctConfData m_stImapctData;

        /// <summary>
        /// Takes an instance from the pool by bulletPrefabPath and returns null when the pool
        /// yields nothing. The instance needs a child named "CollisionDector" carrying a
        /// WeaponDetector, whose owner becomes host, and a CapsuleCollider. If either is missing,
        /// it logs an error, returns the instance to the pool and yields null. A Rigidbody is
        /// optional.
        /// </summary>
        public InstanceObject CreateBullet(GameObject host, SkillDescriptor sk)
        {
            bool isSuccess = true;
            InstanceObject ret = GameObjectPool.Instance.CreateInstance(this.bulletPrefabPath, null, null, null, true);

            if (null != ret && null != ret.m_GameObject)
            {
                GameObject instance = ret.m_GameObject;

                Transform collisionDector = TreeTool.GetChildByName(instance, "CollisionDector");
                if (collisionDector != null)
                {
                    //设置武器的owner
                    WeaponDetector weaponDector = collisionDector.gameObject.GetComponent<WeaponDetector>();
                    if (weaponDector != null)
                    {
                        weaponDector.weaponOwner = host;
                    }
                    else
                    {
                        isSuccess = false;
                        Debug.Error("{0} 缺少WeaponDetector組件!!", this.bullet.name);
                    }

                    //设置刚体属性
                    Rigidbody rigidbody = collisionDector.gameObject.GetComponent<Rigidbody>();
                    if (rigidbody != null)
                    {
                        // A kinematic body without gravity is not moved by the physics simulation,
                        // so the bullet's position comes only from script.
                        rigidbody.useGravity = false;
                        rigidbody.isKinematic = true;
                    }

                    //设置胶囊体大小
                    CapsuleCollider capsuleCollider = collisionDector.gameObject.GetComponent<CapsuleCollider>();

                    if (capsuleCollider != null)
                    {
                        if (sk != null)
                        {
                            // The radius comes from the sk argument, not from this; a zero or
                            // negative radius keeps the prefab's own collider size.
                            if (sk.bulletRadius > 0)
                            {
                                capsuleCollider.radius = sk.bulletRadius;
                            }
                        }
                    }
                    else
                    {
                        isSuccess = false;
                        Debug.Error("{0} 缺少CapsuleCollider組件!!", this.bullet.name);
                    }
                }
                else
                {
                    isSuccess = false;
                    Debug.Error("{0} 缺少CollisionDector組件!!", this.bullet.name);
                }

            }
            else
            {
                return null;
            }

            // A half-configured instance goes back to the pool through DestroyInstance rather than
            // being handed out.
            if (!isSuccess) {
                if ( null != ret)
                {
                    GameObjectPool.Instance.DestroyInstance(ret);
                }
                return null;
            }

            return ret;
        }

        /// <summary>
        /// Acts only when spellCharacterType equals 4; otherwise tpos keeps the caller's value.
        /// Subtype 2 targets a point behind the caster. Other subtypes target the first non-null
        /// target or, with no targets, a point maxRange ahead. Example: caster at the origin facing
        /// +z, subtype 2, skillImpactDistance 5 gives tpos (0,0,-5) and a check distance of 5.
        /// </summary>
        public void GetCasterDashPos(GameObject owner, List<SceneActor> ts, ref Vector3 tpos )
        {
            if (null == owner || spellCharacterType != 4)
                return;

            float fDistance = this.maxRange;

            if (spellSubType == 2)
            {
                tpos = owner.transform.position - owner.transform.forward * this.skillImpactDistance;
                fDistance = this.skillImpactDistance;
            }
            else
            {
                // If the list is non-empty but every entry is null, tpos stays as passed in and
                // the distance stays maxRange.
                if (null != ts && 0 < ts.Count)
                {
                    for (int i = 0; i < ts.Count; i++)
                    {
                        if (null != ts[i])
                        {
                            tpos = ts[i].position;
                            fDistance = Vector3.Distance(owner.transform.position, tpos);

                            break;
                        }
                    }
                }
                else
                {
                    tpos = owner.transform.position + owner.transform.forward * this.maxRange;
                }
            }

            RaycastHit hit = new RaycastHit();
            // The mask 32768 is a single bit (layer 15). A hit within fDistance clamps the
            // destination to the hit point and ends the search.
            if (Physics.Raycast(owner.transform.position, (tpos - owner.transform.position).normalized, out hit,
                fDistance, 32768))
            {
                tpos = hit.point;

                return;
            }

            NavMeshHit navHit = new NavMeshHit();
            // NavMesh.Raycast returns true when the path is blocked. A blocked point farther than
            // fDistance from the caster gives Vector3.zero; a nearer one becomes the destination.
            if (NavMesh.Raycast(owner.transform.position, tpos, out navHit, (int)NavMesh.AllAreas))
            {
                if ((owner.transform.position - navHit.position).magnitude > fDistance)
                    tpos = Vector3.zero;
                else
                    tpos = navHit.position;

                return;
            }

            // With a clear path, the target is snapped to the nearest NavMesh point within 1000
            // units, or set to Vector3.zero when none is found.
            if (NavMesh.SamplePosition(tpos, out navHit, 1000, (int)NavMesh.AllAreas))
            {
                tpos = navHit.position;
            }
            else
            {
                tpos = Vector3.zero;
            }
        }

        public void Begin(GameObject gobj,CastSkillEvent ce)
        { }

        public void Abort(GameObject gobj,CastSkillEvent ce)
        { }

        public void End(GameObject gobj,CastSkillEvent ce)
        { }
        public void Update(GameObject gobj)
        { }        

        /// <summary>
        /// Prefetches every positive EffectID of every non-null SkillEffect, then woundEffect.
        /// Returns early when skillEffects or the effect manager is missing. bSyncLoadRes is passed
        /// unchanged to each prefetch and to the recursive call below.
        /// </summary>
        public void PreLoadSkillEffect(bool bSyncLoadRes)
        {
            if (null == this.skillEffects)
                return;

            IEffectManager effMgr = GameKernel.Get(EServiceType.EffectManager) as IEffectManager;
            if (null == effMgr)
                return;

            //先预先加载技能特效Gid对应的特效资源：
            for (int i = 0; i < this.skillEffects.Length; i++)
            {
                SkillEffect skillEffect = this.skillEffects[i];
                if (null == skillEffect)
                    continue;

                for (int j = 0; j < skillEffect.Effects.Length; j++)
                {
                    EffectSlot effect = skillEffect.Effects[j];

                    if (!(null == effect || effect.EffectID <= 0))
                    {
                        effMgr.PrefetchEffectResource(effect.EffectID, true, bSyncLoadRes);
                    }
                }
            }

            if (this.woundEffect > 0)
            {
                effMgr.PrefetchEffectResource(this.woundEffect, true, bSyncLoadRes);
            }

            // For spellCharacterType 6 with a positive conjure skill ID, the conjured skill's
            // effects are preloaded too, through a temporary descriptor.
            if (spellCharacterType == 6 && null != m_stImapctData && m_stImapctData.SpellConjureInfo.ConjureSkillID > 0)
            {
                ISkillSys skillSys = GameKernel.Get<ISkillSys>(EServiceType.SkillSys);
                if (null != skillSys)
                {
                    // Only gid is set here; SetupSkillBySpellID fills in the rest, and preloading
                    // runs only when it reports success.
                    SkillDescriptor skillDescriptor = new SkillDescriptor();
                    skillDescriptor.gid = (int)m_stImapctData.SpellConjureInfo.ConjureSkillID;
                    if (skillSys.SetupSkillBySpellID(ref skillDescriptor))
                    {
                        skillDescriptor.PreLoadSkillEffect(bSyncLoadRes);
                    }
                }               
            }
        }

        /// <summary>
        /// Compares the configured cost divided by 10 with the given value. Example: CostHp 250
        /// against 20 gives 25 &gt; 20, so it returns false; against 25 it returns true, because
        /// equality passes.
        /// </summary>
        public bool IsHpEnough(long lValue)
        {
            if (null != m_stImapctData && m_stImapctData.CostHp/10 > lValue)
            {
                return false;
            }

            return true;
        }

        /// <summary>
        /// Same rule as IsHpEnough, using CostMp: for example, CostMp 80 against 8 passes and
        /// against 7 fails.
        /// </summary>
        public bool IsMpEnough(long lValue)
        {
            if (null != m_stImapctData && m_stImapctData.CostMp / 10 > lValue)
            {
                return false;
            }

            return true;
        }

    }
/// <summary>
/// Actor component that owns the installed skills and the combo assistor, and routes editor and
/// offline casts to the actor's SkillAction.
/// </summary>
public class SkillDirector : MonoBehaviour
{

    [Header("安装的技能")]
    public List<SkillDescriptor> skills;

    [Header("技能连招")]
    public SkillComboAssistor comboAssistor;

    /// <summary>
    /// The combo sequences are set up first. In online play the serialized list is cleared and
    /// SyncActionSkill is called. Otherwise each descriptor is filled by SetupSkillBySpellID and,
    /// on success, its effects are preloaded synchronously.
    /// </summary>
    void OnEnable()
    {
        this.comboAssistor.Init();

        if (GameKernel.m_GameMode == EGameMode.OnlinePlay)
        {
            this.skills.Clear();
            this.SyncActionSkill();
        }
        else
        {
            for (int i = 0; i < this.skills.Count; i++)
            {
                SkillDescriptor skd = this.skills[i];
                ISkillSys _skillSys = GameKernel.Get(EServiceType.SkillSys) as ISkillSys;

                if (_skillSys.SetupSkillBySpellID(ref skd))
                {
                    skd.PreLoadSkillEffect(true);
                }
            }
        }
    }

    /// <summary>
    /// Drops references: the list's entries are nulled before the list itself and the assistor are
    /// released, so both fields are null afterwards.
    /// </summary>
    void OnDestroy()
    {
        if (null != this.skills)
        {
            for (int i = 0; i < this.skills.Count; i++)
            {
                if (null != this.skills[i])
                {
                    this.skills[i] = null;
                }
            }
            this.skills = null;
        }

        this.comboAssistor = null;
    }

    public void SyncActionSkill()
    {
        return;
    }

    /// <summary>
    /// Outside online play, finds the scene actor for this GameObject, rebinds its action
    /// component, and hands this skill list to its SkillAction. A missing actor or component is
    /// skipped silently.
    /// </summary>
    public void EditorInit()
    {
        if (GameKernel.m_GameMode != EGameMode.OnlinePlay)
        {
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            SceneActor sceneActor = actorMgr.GetActorByGameObject(this.gameObject);

            ActorActionComponent actionComp = null == sceneActor ? null: sceneActor.GetActorComponent<ActorActionComponent>();
            if (null != actionComp)
            {
                actionComp.ReBind();
            }

            SkillAction skillAction = null == sceneActor ? null : sceneActor.GetAction<SkillAction>(eActorActionType.eActionSkill);
            if (null != skillAction )
            {
                skillAction.AsignSkills(this.skills);
            }
        }
    }


    /// <summary>
    /// Outside online play, forwards the index and segment unchanged (default -1) to the actor's
    /// SkillAction and returns its result. Online play, or a missing actor or action, yields eNA.
    /// </summary>
    public eSkillCastRet CastSkill(int iIndex, int iSegment = -1)
    {
        if (GameKernel.m_GameMode != EGameMode.OnlinePlay)
        {
            IActorManager actorMgr = GameKernel.Get(EServiceType.ActorManager) as IActorManager;
            SceneActor sceneActor = actorMgr.GetActorByGameObject(this.gameObject);

            SkillAction skillAction = null == sceneActor ? null : sceneActor.GetAction<SkillAction>(eActorActionType.eActionSkill);
            if (null != skillAction)
            {
                return skillAction.CastSkill(iIndex, iSegment);
            }
        }

        return eSkillCastRet.eNA;
    }


}




}
