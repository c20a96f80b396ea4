/*
 * Reads several skill configuration records from a binary buffer. Each class implements
 * tsf4g_csharp_interface and has two load overloads. The byte-array overload checks the array,
 * wraps it in a TdrReadBuf and hands off to the TdrReadBuf overload. That overload reads fields in
 * declaration order and returns the first result that is not TDR_NO_ERROR. Composite records such
 * as SkillImapctConfData, SkillLevelAdditionConfData and SkillLearnConfData pass the same
 * TdrReadBuf and their clamped cutVer into each nested record's load, so nested fields are read
 * inline from the current position. Nested objects and fixed-size arrays are created in
 * constructors and must exist before load runs.
 */
using System;
using tsf4g_tdr_csharp;
namespace bralevan
{
    /// <summary>
    /// Flat record with only value-type fields, so a new instance holds zeros until load runs. If
    /// each read consumes its type's width, the wire layout is 8+8+4+8+8×4 = 60 bytes. SoonHP,
    /// SoonMP and SoonExtraMonsterDam are the 64-bit reads and the rest are 32-bit.
    /// </summary>
    public class SpellSoonImpact:tsf4g_csharp_interface
    {
        //@brief 伤害类，在开始施法效果立即生效 。
        public long SoonHP;
        //@brief 增加技能mana的数量
        public long SoonMP;
        //@brief HPFlag
        public int SoonHPFlag;
        //@brief SoonExtraMonsterDam
        public long SoonExtraMonsterDam;
        //@brief 肉搏系攻击力提升
        public int SoonMeleeAttack;
        //@brief 魔法系攻击力提升
        public int SoonMagicAttack;
        //@brief 风属性攻击力提升
        public int SoonWindAttack;
        //@brief 火属性攻击力提升
        public int SoonFireAttack;
        //@brief 土属性攻击力提升
        public int SoonEarthAttack;
        //@brief 水属性攻击力提升
        public int SoonWaterAttack;
        //@brief 暴击提升百分比
        public int SoonCritRate;
        //@brief 暴击猛击提升百分比
        public int SoonBlowRate;

        /// <summary>
        /// No allocation is needed because no field is a reference type.
        /// </summary>
        public SpellSoonImpact()
        {
        }
        /// <summary>
        /// load uses these to clamp cutVer. With both set to 1, every cutVer that gets past the
        /// clamp ends up as 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no initialization and always returns TDR_NO_ERROR. It does not reset fields, so an
        /// instance reused across loads keeps old values until they are overwritten.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Loads from the start of a raw byte array by building a fresh TdrReadBuf over it with the
        /// given size.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Refuses a null array, an empty array, or a size larger than the array. A zero or
            // negative size with a non-empty array passes this check and goes to TdrReadBuf
            // unchanged.
            if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            // usedSize is written even when load failed, so after an error it holds whatever
            // getUsedSize reports where reading stopped.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads this record from srcBuf's current position and advances it, which is why composite
        /// records call this overload for their nested parts. At the first failed read it returns
        /// that code at once: fields already read keep their new values and later fields keep their
        /// previous ones.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Runs on every entry, nested calls included, so the shared buffer gets this call
            // again before each record's reads.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //检查版本信息
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                // A cutVer of 0, or one above CURRVERSION, becomes CURRVERSION. For example 0 and
                // 7 both become 1, while 1 stays 1.
                cutVer = CURRVERSION;
            }
            // Runs after the clamp, so a caller's 0 means "current version" rather than "too
            // small".
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // A writer must emit the fields in exactly this order. Moving or retyping any read
            // shifts every field after it.
            iRet = srcBuf.readInt64(ref SoonHP);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt64(ref SoonMP);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // SoonHPFlag is 32-bit between two 64-bit fields. With width-sized reads,
            // SoonExtraMonsterDam therefore starts at byte 20, not at an 8-byte boundary.
            iRet = srcBuf.readInt32(ref SoonHPFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt64(ref SoonExtraMonsterDam);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The eight 32-bit bonus fields follow, with the element attacks read in the order
            // wind, fire, earth, water.
            iRet = srcBuf.readInt32(ref SoonMeleeAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SoonMagicAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SoonWindAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SoonFireAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SoonEarthAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SoonWaterAttack);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SoonCritRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SoonBlowRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Reaching this point means every read succeeded, so iRet is TDR_NO_ERROR.
            return iRet;
        }


    }
    /// <summary>
    /// Two 32-bit values, 8 bytes with four-byte reads, in the order EffectStateID then
    /// EffectCritRate. SkillImapctConfData and SkillLevelAdditionConfData each hold one instance
    /// and load it as their last step.
    /// </summary>
    public class SpellTargetStateEffectImpact:tsf4g_csharp_interface
    {
        //@brief 对目标强制增加/取消一个状态
        public int EffectStateID;
        //@brief 额外的暴击提升率
        public int EffectCritRate;

        public SpellTargetStateEffectImpact()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Reports success without touching EffectStateID or EffectCritRate.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// When this record is read alone from a well-formed buffer, usedSize afterwards reflects
        /// the two 32-bit reads.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// The composite records call this with a cutVer they have already clamped to 1, so the
        /// clamp below changes nothing on that path. It matters only when this record is loaded
        /// alone.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //检查版本信息
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref EffectStateID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // If this second read fails, EffectStateID already holds its new value while
            // EffectCritRate keeps the old one.
            iRet = srcBuf.readInt32(ref EffectCritRate);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


    }
    /// <summary>
    /// Per-level skill record that mixes scalars with nested records. In read order these are a
    /// SpellConjureNode, two SpellItemCostData, a SpellTargetData, four SpellBuffImapctNode, then
    /// SpellSoonImpact and SpellTargetStateEffectImpact. Its byte size depends on those nested
    /// types' layouts, so it is not fixed by the scalar fields here.
    /// </summary>
    public class SkillImapctConfData:tsf4g_csharp_interface
    {
        //@brief 技能编号
        public uint SpellID;
        //@brief 技能 SpellNo
        public uint SpellNo;
        //@brief 技能等级
        public Byte SpellLevel;
        //@brief 技能符文 RunneNo
        public uint RunneNo;
        //@brief 技能符文的等级限制
        public Byte RunneLevel;
        //@brief 技能的类型（物理/法术）
        public int SpellCharacterType;
        //@brief 技能的子类型
        public int SpellSubType;
        //@brief 最多的使用次数
        public int SpellMaxCount;
        //@brief 两次使用技能间隔
        public int SpellGapTm;
        //@brief 技能持续时间
        public int SpellMaxLastTimes;
        //@brief 施放技能时角色能否移动
        public Byte CanMoveFlag;
        //@brief /* 0 不能选择目标 ； 1 必须选择目标  2 能选择也能不选择目标*/
        public int NoTargetCastFlag;
        //@brief 能否指定数值区域
        public int NoPickPointFlag;
        //@brief 有效距离
        public int MaxDis;
        //@brief 技能距离偏移 ？
        public int SkillOffset;
        //@brief 动作效果配置
        public SpellConjureNode SpellConjureInfo;
        //@brief 增加MP值
        public int AddMp;
        //@brief 施放技能消耗的HP值 ？
        public long CostHp;
        //@brief 第一次学习技能级需要的钱数
        public long CostMp;
        //@brief 道具消耗
        public SpellItemCostData[/* 2*/] CostItem;
        //@brief 攻击次数
        public int Ap;
        //@brief 冷却时间，表示在冷却时间内，不能使用技能，用于显示技能图标
        public int CoolDownTime;
        //@brief 表示施法时间也就是在该时间内不能使用技能
        public int SpellExecTime;
        //@brief 施法目标设定数据
        public SpellTargetData SpellTargetData;
        //@brief BUFF类技能相关的数据
        public SpellBuffImapctNode[/* 4*/] SpellBuffImpactData;
        //@brief 瞬间伤害类技能影响的数据结构
        public SpellSoonImpact SpellSoonImpact;
        //@brief 对目标技能数据
        public SpellTargetStateEffectImpact SpellTargetStateEffectImpact;

        /// <summary>
        /// Every nested object and both arrays are created here because load calls methods on them
        /// with no null checks. Setting one to null makes load throw NullReferenceException, and an
        /// array shorter than 2 or 4 makes it throw IndexOutOfRangeException.
        /// </summary>
        public SkillImapctConfData()
        {
            SpellConjureInfo = new SpellConjureNode();
            // Length 2 matches the read loop bound in load. An array of a class type starts as
            // null references, so each slot needs its own instance.
            CostItem = new SpellItemCostData[2];
            for (int i = 0; i < 2; i++)
            {
                CostItem[i] = new SpellItemCostData();
            }
            SpellTargetData = new SpellTargetData();
            // Four slots, matching the four-iteration read loop in load. Each slot gets a separate
            // instance so loads never share state.
            SpellBuffImpactData = new SpellBuffImapctNode[4];
            for (int i = 0; i < 4; i++)
            {
                SpellBuffImpactData[i] = new SpellBuffImapctNode();
            }
            // The two impact records are owned by this instance and overwritten in place by load,
            // not replaced.
            SpellSoonImpact = new SpellSoonImpact();
            SpellTargetStateEffectImpact = new SpellTargetStateEffectImpact();
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A size equal to the array length is accepted, while one byte more is refused.
            if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            // The consumed byte count includes every nested record that was read before success or
            // failure.
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Calls nested loads with the same srcBuf, so each child advances the position this record
        /// continues from.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //检查版本信息
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                // After this clamp the value forwarded to every nested load is 1.
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // SpellID and SpellNo are unsigned 32-bit reads, so values up to 4294967295 come
            // through without a sign.
            iRet = srcBuf.readUInt32(ref SpellID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref SpellNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // SpellLevel, RunneLevel and CanMoveFlag are single unsigned bytes read with
            // readUInt8, giving a range of 0 to 255. SkillLevelAdditionConfData reads its Level as
            // a signed 32-bit value instead.
            iRet = srcBuf.readUInt8(ref SpellLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref RunneNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // With width-sized reads, this byte sits after two 4-byte ids, one byte and another
            // 4-byte id, that is at offset 13.
            iRet = srcBuf.readUInt8(ref RunneLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellCharacterType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellSubType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellMaxCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellGapTm);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellMaxLastTimes);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // CanMoveFlag is one byte between 32-bit fields, so NoTargetCastFlag starts one byte
            // after SpellMaxLastTimes ends.
            iRet = srcBuf.readUInt8(ref CanMoveFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref NoTargetCastFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref NoPickPointFlag);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref MaxDis);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SkillOffset);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The conjure node is read inline from the same buffer. It receives the clamped
            // cutVer, so the child checks the same version this record used.
            iRet = SpellConjureInfo.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref AddMp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // CostHp and CostMp are the only 64-bit reads among this record's own fields.
            iRet = srcBuf.readInt64(ref CostHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt64(ref CostMp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Both CostItem elements load back to back. A failure in the first skips the second
            // and every later field.
            for (int i = 0; i < 2; i++)
            {
                iRet = CostItem[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = srcBuf.readInt32(ref Ap);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref CoolDownTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellExecTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The target data is read after the three timing fields and before the buff nodes. Its
            // size, set by its own load, decides where the buff nodes start.
            iRet = SpellTargetData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Buff nodes are read in slot order 0 to 3, and any element's failure returns
            // immediately.
            for (int i = 0; i < 4; i++)
            {
                iRet = SpellBuffImpactData[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // SpellSoonImpact's load calls disableEndian on the shared buffer again and re-runs
            // its clamp on the value already clamped here.
            iRet = SpellSoonImpact.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Read last, so a failure here leaves every earlier field and nested record fully
            // loaded.
            iRet = SpellTargetStateEffectImpact.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


    }

    /// <summary>
    /// Uses the same layout idea as SkillImapctConfData but carries only some of its fields. It has
    /// no SpellID, SpellLevel, RunneLevel, type, count, timing-gap, move or targeting flags, AddMp
    /// or CostItem. The shared fields keep the same relative order, but the two byte layouts
    /// differ, so reading one type's bytes with the other's load misplaces fields.
    /// </summary>
    public class SkillLevelAdditionConfData : tsf4g_csharp_interface
    {
        //@brief 技能 SpellNo
        public uint SpellNo;
        //@brief 技能符文 RunneNo
        public uint RunneNo;
        //@brief 技能等级，这个要从技能的配置表中找到对应的那一级
        public int Level;
        //@brief 有效距离
        public int MaxDis;
        //@brief 技能距离偏移 ？
        public int SkillOffset;
        //@brief 动作效果配置
        public SpellConjureNode SpellConjureInfo;
        //@brief 施放技能消耗的HP值 ？
        public long CostHp;
        //@brief 第一次学习技能级需要的钱数
        public long CostMp;
        //@brief 攻击次数
        public int Ap;
        //@brief 冷却时间，表示在冷却时间内，不能使用技能，用于显示技能图标
        public int CoolDownTime;
        //@brief 表示施法时间也就是在该时间内不能使用技能
        public int SpellExecTime;
        //@brief 施法目标设定数据
        public SpellTargetData SpellTargetData;
        //@brief BUFF类技能相关的数据
        public SpellBuffImapctNode[/* 4*/] SpellBuffImpactData;
        //@brief 瞬间伤害类技能影响的数据结构
        public SpellSoonImpact SpellSoonImpact;
        //@brief 对目标技能数据
        public SpellTargetStateEffectImpact SpellTargetStateEffectImpact;

        /// <summary>
        /// With no CostItem array here, the constructor needs only the conjure node, target data,
        /// four buff nodes and the two impact records before load can run.
        /// </summary>
        public SkillLevelAdditionConfData()
        {
            SpellConjureInfo = new SpellConjureNode();
            SpellTargetData = new SpellTargetData();
            // The length 4 must stay equal to the loop bound in load.
            SpellBuffImpactData = new SpellBuffImapctNode[4];
            for (int i = 0; i < 4; i++)
            {
                SpellBuffImpactData[i] = new SpellBuffImapctNode();
            }
            SpellSoonImpact = new SpellSoonImpact();
            SpellTargetStateEffectImpact = new SpellTargetStateEffectImpact();
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The array overload behaves the same as in the other records, and the nested reads
            // all go through this one buffer.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Same fail-fast pattern as the other records. A failure inside a nested record surfaces
        /// as that record's code, with nothing to show which child failed.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //检查版本信息
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                // For example, a cutVer of 0 passed by a caller becomes 1 here and is forwarded as
                // 1 to each nested load.
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref SpellNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref RunneNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Level is a signed 32-bit value here, where the level in SkillImapctConfData is one
            // unsigned byte.
            iRet = srcBuf.readInt32(ref Level);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref MaxDis);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SkillOffset);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The conjure node follows SkillOffset directly, as it does in SkillImapctConfData.
            iRet = SpellConjureInfo.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt64(ref CostHp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt64(ref CostMp);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref Ap);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref CoolDownTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellExecTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = SpellTargetData.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // Same slot order 0 to 3 as SkillImapctConfData, so both records store buff nodes
            // identically.
            for (int i = 0; i < 4; i++)
            {
                iRet = SpellBuffImpactData[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            iRet = SpellSoonImpact.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The final nested read; its return code is also this method's result.
            iRet = SpellTargetStateEffectImpact.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


    }


    /// <summary>
    /// Five 32-bit integers, 20 bytes with four-byte reads: WeponType first, then the four ratios.
    /// The ratios are read as wind, fire, water, earth. SpellSoonImpact's element attacks use wind,
    /// fire, earth, water, so a writer must follow each class's own order.
    /// </summary>
    public class WeaponTypeAttackRatio:tsf4g_csharp_interface
    {
        //@brief 武器类型
        public int WeponType;
        /// <summary>
        /// The ratios have no unit or range check here and are stored exactly as read, negatives
        /// included.
        /// </summary>
        public int WindRatio;
        public int FireRatio;
        public int WaterRatio;
        public int EarthRatio;

        public WeaponTypeAttackRatio()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// No nested records, so this load touches only the five integers and the shared buffer
        /// position.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //检查版本信息
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref WeponType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref WindRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref FireRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // WaterRatio is read before EarthRatio. Swapping these two reads would silently
            // exchange the values for existing data.
            iRet = srcBuf.readInt32(ref WaterRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref EarthRatio);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


    }
    /// <summary>
    /// Ten 32-bit fields, 40 bytes with four-byte reads. SpellNo is unsigned and the other nine are
    /// signed. SpellName, SpellBrief and SpellDesc are stored as integers, not text.
    /// </summary>
    public class SkillBaseConfData:tsf4g_csharp_interface
    {
        //@brief 技能编号
        public uint SpellNo;
        //@brief 默认的栏位
        public int DefaultSlot;
        //@brief 是否特殊技能
        public int SpecialSpell;
        //@brief 施放时显示在屏幕正上方的技能名称的Key值
        public int SpellName;
        //@brief Spell SpellAtlas
        public int SpellAtlas;
        //@brief Spell SpellIcon
        public int SpellIcon;
        //@brief /* SpellBrief   */
        public int SpellBrief;
        //@brief /* SpellDesc    */
        public int SpellDesc;
        //@brief /* 技能类型   */
        public int SpellType;
        //@brief /* 装备武器类型*/
        public int WeaponType;

        public SkillBaseConfData()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Leaves all ten fields as they are and reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads SpellNo and then nine signed fields. The first failed read stops the rest.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //检查版本信息
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // SpellNo is unsigned here, matching the SpellNo fields in the other skill records.
            iRet = srcBuf.readUInt32(ref SpellNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref DefaultSlot);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpecialSpell);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellAtlas);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellIcon);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellBrief);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellDesc);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref SpellType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // WeaponType is the last field. If only its read fails, the other nine already hold
            // new values.
            iRet = srcBuf.readInt32(ref WeaponType);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


    }

    /// <summary>
    /// A pair of 32-bit integers, an item number and a count, 8 bytes with four-byte reads.
    /// SkillLearnConfData holds two of these. This type is separate from the SpellItemCostData used
    /// by SkillImapctConfData.
    /// </summary>
    public class SkillLearnItemCostData:tsf4g_csharp_interface
    {
        //@brief 技能学习需要的道具编号
        public int CostItemNo;
        //@brief 技能学习需要的道具数量
        public int CostItemCount;

        public SkillLearnItemCostData()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Called by SkillLearnConfData with its shared buffer and clamped cutVer, so each pair is
        /// read at the parent's current position.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //检查版本信息
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readInt32(ref CostItemNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // If the count read fails, CostItemNo already holds the new number while CostItemCount
            // keeps its old value.
            iRet = srcBuf.readInt32(ref CostItemCount);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            return iRet;
        }


    }
    /// <summary>
    /// Learning requirements: three scalar ids and a level, four prerequisite ids, four cost and
    /// limit values, then two item costs. With four-byte reads the layout is 3×4 + 4×4 + 4×4 + 2×8
    /// = 60 bytes.
    /// </summary>
    public class SkillLearnConfData:tsf4g_csharp_interface
    {
        //@brief 技能编号
        public uint SpellNo;
        //@brief 技能符文 RunneNo
        public uint RunneNo;
        //@brief 技能学习的技能等级
        public int Level;
        //@brief 前置技能列表
        public uint[/* 4*/] PreLearnSpellID;
        //@brief 所需铜钱
        public int CostSilver;
        //@brief 铜钱消耗的一部分
        public int CostBindSilver;
        //@brief 学习技能的角色等级限制
        public int LimitLevel;
        //@brief 学习需要的技能点
        public int CostPoint;
        //@brief 学习需要的道具
        public SkillLearnItemCostData[/* 2*/] CostItem;

        public SkillLearnConfData()
        {
            // PreLearnSpellID holds value types, so its four slots start at 0 and need no
            // per-element allocation. CostItem below holds references and does need it.
            PreLearnSpellID = new uint[4];
            CostItem = new SkillLearnItemCostData[2];
            for (int i = 0; i < 2; i++)
            {
                CostItem[i] = new SkillLearnItemCostData();
            }
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Resets the buffer state before reading. The nested item-cost loads do the same, so
            // the order of calls does not matter for that setting.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            //检查版本信息
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet = srcBuf.readUInt32(ref SpellNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readUInt32(ref RunneNo);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref Level);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The loop bound 4 must match the array length set in the constructor.
            for (int i = 0; i < 4; i++)
            {
                // Each prerequisite id is read by ref straight into its slot. A failure at slot i
                // leaves later slots with their previous contents.
                iRet = srcBuf.readUInt32(ref PreLearnSpellID[i]);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            // CostSilver, CostBindSilver, LimitLevel and CostPoint are four signed 32-bit reads
            // between the id array and the item costs.
            iRet = srcBuf.readInt32(ref CostSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref CostBindSilver);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref LimitLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            iRet = srcBuf.readInt32(ref CostPoint);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // The two item-cost pairs are read last, in slot order, from the same buffer.
            for (int i = 0; i < 2; i++)
            {
                iRet = CostItem[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }


    }
}
