/*
 * Defines skill configuration records that are filled from a binary buffer through the TDR reader.
 * Each class has the same three methods: construct, which only reports success; load over a byte
 * array, which checks the array, wraps it in a TdrReadBuf and reports how many bytes were
 * consumed; and load over a TdrReadBuf, which reads the fields one after another in declaration
 * order. SkillDataImport is the outermost record and calls down into SkillBulletTrack,
 * SkillColiderPostition and SkillSegementDesc, which in turn calls EffectSlot, all on one reader
 * so each read continues where the previous one stopped. The first failing read ends the whole
 * load and its error code is passed back up unchanged.
 */
using tsf4g_tdr_csharp;
namespace bralevan
{
    using tsf4g_tdr_csharp = net;
    /// <summary>
    /// Seven signed 32-bit values read in the order they are declared, 28 bytes in all.
    /// </summary>
    public class SkillBulletTrack : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public int offsetX;
        public int offsetY;
        public int offsetZ;
        public int speed;
        public int ejectNum;
        public int ejectDelay;
        public int ejectInterval;
        public SkillBulletTrack()
        {
        }
        /// <summary>
        /// Both versions are 1, so only layout version 1 of this record is read.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Nothing needs setting up; it returns TDR_NO_ERROR every time.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Entry point over a raw array: size is handed to the reader as the readable length, and
        /// usedSize receives how far the reader got.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond the array's length, is rejected before any
            // read and leaves usedSize unchanged.
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            // usedSize is written whether the nested load succeeded or failed, so after a failure
            // it shows how many bytes were consumed before the error.
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        /// <summary>
        /// Reads into this instance from the reader's current position; parent records call this
        /// overload so one reader is shared across the whole tree of records.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called at the start of every record's load, before any field is read, so the
            // reader's endian setting is fixed for the reads that follow.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0 is replaced by CURRVERSION, and so is any value above it. With both
            // constants at 1, inputs of 0, 1 and 5 all end as 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // After the clamp above cutVer is at least 1 here, so this error is returned only if
            // BASEVERSION is raised above CURRVERSION.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Each read stops the load on its first error; fields read before it keep their new
            // values and the later ones keep whatever they held.
            ret = srcBuf.readInt32(ref this.offsetX);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.offsetY);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.offsetZ);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.speed);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.ejectNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.ejectDelay);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.ejectInterval);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            

            // Reached only when all seven reads succeeded, so ret is TDR_NO_ERROR here.
            return ret;

        }
    }
    /// <summary>
    /// Three signed 32-bit coordinates, 12 bytes, read as X, Y, Z; the buffer and version checks
    /// work exactly as in SkillBulletTrack.
    /// </summary>
    public class SkillColiderPostition : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public int X;
        public int Y;
        public int Z;
        public SkillColiderPostition()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Wraps buffer in a reader limited to size bytes and delegates to the reader overload,
        /// then reports the bytes used.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Same clamp: any cutVer other than 1 is replaced by CURRVERSION before use.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The order of these calls fixes the layout in the buffer, so reordering them would
            // assign stored values to the wrong coordinates.
            ret = srcBuf.readInt32(ref this.X);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.Y);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.Z);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            

            return ret;

        }
    }
    /// <summary>
    /// Two signed 32-bit values, 8 bytes, read as EffectID and then MainTargetEffect.
    /// </summary>
    public class EffectSlot : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public int EffectID;
        public int MainTargetEffect;
        public EffectSlot()
        {
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            // The reader is built over the caller's array and size; the version clamp happens in
            // the overload it calls.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // A failure here returns before MainTargetEffect is touched, so it keeps its previous
            // value.
            ret = srcBuf.readInt32(ref this.EffectID);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.MainTargetEffect);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            

            return ret;

        }
    }
    /// <summary>
    /// One skill segment: an animation slot, two EffectSlot records, then six text fields of 96
    /// bytes each, read in that order.
    /// </summary>
    public class SkillSegementDesc : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public int AnimationSlot;
        public EffectSlot[] Effects;
        /// <summary>
        /// Each length constant equals the array size made in the constructor and is used below to
        /// regrow a field that has become too short.
        /// </summary>
        public static readonly uint LENGTH_CastSoundEvent1 = 96;
        public byte[] CastSoundEvent1;
        public static readonly uint LENGTH_CastSoundEvent2 = 96;
        public byte[] CastSoundEvent2;
        public static readonly uint LENGTH_CastSoundEvent3 = 96;
        public byte[] CastSoundEvent3;
        public static readonly uint LENGTH_HitSoundEvent1 = 96;
        public byte[] HitSoundEvent1;
        public static readonly uint LENGTH_HitSoundEvent2 = 96;
        public byte[] HitSoundEvent2;
        public static readonly uint LENGTH_HitSoundEvent3 = 96;
        public byte[] HitSoundEvent3;
        /// <summary>
        /// The two EffectSlot objects and the six arrays are made here because load writes into
        /// them and never creates the EffectSlot entries itself.
        /// </summary>
        public SkillSegementDesc()
        {
            this.Effects = new EffectSlot[2];
            for (int i = 0; i < 2; ++i)
			{
			    this.Effects[i] = new EffectSlot();
			}
            this.CastSoundEvent1 = new byte[96];
            this.CastSoundEvent2 = new byte[96];
            this.CastSoundEvent3 = new byte[96];
            this.HitSoundEvent1 = new byte[96];
            this.HitSoundEvent2 = new byte[96];
            this.HitSoundEvent3 = new byte[96];
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called again here even when a parent record has already called it on the same
            // reader.
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // AnimationSlot comes first, ahead of both effect slots.
            ret = srcBuf.readInt32(ref this.AnimationSlot);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // The count 2 is fixed rather than taken from Effects.Length; the constructor supplies
            // exactly two entries.
            for (int i = 0; i < 2; ++i)
			{
			    // Passes the already-clamped cutVer and the same reader, so each slot's 8 bytes
			    // follow straight on from AnimationSlot.
			    ret = this.Effects[i].load(ref srcBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			}
            
            // sizeof(byte) is 1, so the limit is 96 bytes, the same as LENGTH_CastSoundEvent1.
            int CastSoundEvent1_nloc = 96 * sizeof(byte);
            // An array replaced from outside by a shorter one is regrown to 96 before reading so
            // the reader has room; a longer array is kept as it is.
            if (this.CastSoundEvent1.GetLength(0) < CastSoundEvent1_nloc)
            {
                this.CastSoundEvent1 = new byte[LENGTH_CastSoundEvent1];
            }
            // The 96-byte limit is passed to readCString along with the array it fills.
            ret = srcBuf.readCString(ref this.CastSoundEvent1, CastSoundEvent1_nloc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            int CastSoundEvent2_nloc = 96 * sizeof(byte);
            if (this.CastSoundEvent2.GetLength(0) < CastSoundEvent2_nloc)
            {
                this.CastSoundEvent2 = new byte[LENGTH_CastSoundEvent2];
            }
            ret = srcBuf.readCString(ref this.CastSoundEvent2, CastSoundEvent2_nloc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            int CastSoundEvent3_nloc = 96 * sizeof(byte);
            if (this.CastSoundEvent3.GetLength(0) < CastSoundEvent3_nloc)
            {
                this.CastSoundEvent3 = new byte[LENGTH_CastSoundEvent3];
            }
            ret = srcBuf.readCString(ref this.CastSoundEvent3, CastSoundEvent3_nloc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            int HitSoundEvent1_nloc = 96 * sizeof(byte);
            if (this.HitSoundEvent1.GetLength(0) < HitSoundEvent1_nloc)
            {
                this.HitSoundEvent1 = new byte[LENGTH_HitSoundEvent1];
            }
            ret = srcBuf.readCString(ref this.HitSoundEvent1, HitSoundEvent1_nloc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            int HitSoundEvent2_nloc = 96 * sizeof(byte);
            if (this.HitSoundEvent2.GetLength(0) < HitSoundEvent2_nloc)
            {
                this.HitSoundEvent2 = new byte[LENGTH_HitSoundEvent2];
            }
            ret = srcBuf.readCString(ref this.HitSoundEvent2, HitSoundEvent2_nloc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            int HitSoundEvent3_nloc = 96 * sizeof(byte);
            if (this.HitSoundEvent3.GetLength(0) < HitSoundEvent3_nloc)
            {
                this.HitSoundEvent3 = new byte[LENGTH_HitSoundEvent3];
            }
            // The last of the six text fields; any error in the earlier five returns before this
            // one is read.
            ret = srcBuf.readCString(ref this.HitSoundEvent3, HitSoundEvent3_nloc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            

            return ret;

        }
    }
    /// <summary>
    /// Top-level skill record: scalar settings, three bullet tracks, a weapon collider position and
    /// five segments, read in a fixed order that mixes 32-bit fields with fixed-width text fields.
    /// </summary>
    public class SkillDataImport : tsf4g_tdr_csharp.tsf4g_csharp_interface
    {
        public static readonly uint LENGTH_name = 40;
        public byte[] name;
        public int sid;
        public int targetType;
        public int damageContinuous;
        public int damageSplit;
        public int damageSplitSeg;
        public int anmEffectType;
        public int dashDuration;
        public int repelType;
        public int impactDuration;
        public int prepareTime;
        public int effectTime;
        public int recoverTime;
        public int bSkillShake;
        public int shakeTime;
        public int swing;
        public static readonly uint LENGTH_bulletURL = 256;
        public byte[] bulletURL;
        public int bulletRadius;
        public int bulletFirePtType;
        public int bulletFirePt;
        public int bulletHitPt;
        public int trackType;
        public int HitType;
        public SkillBulletTrack[] bullets;
        public int woundSlot;
        public int dieSlot;
        public int anmSlot;
        public int effectSelf;
        public int permitRotation;
        public int lookAtTarget;
        public SkillColiderPostition WeaponColiderPos;
        public int WeaponColiderHeight;
        public static readonly uint LENGTH_bulletSound = 96;
        public byte[] bulletSound;
        public int woundeffect;
        public SkillSegementDesc[] skillSegement;
        /// <summary>
        /// Every nested record and text array is allocated here, three bullet tracks and five
        /// segments, since load only fills objects that already exist.
        /// </summary>
        public SkillDataImport()
        {
            this.name = new byte[40];
            this.bulletURL = new byte[256];
            this.bullets = new SkillBulletTrack[3];
            for (int i = 0; i < 3; ++i)
			{
			    this.bullets[i] = new SkillBulletTrack();
			}
            this.WeaponColiderPos = new SkillColiderPostition();
            this.bulletSound = new byte[96];
            this.skillSegement = new SkillSegementDesc[5];
            for (int i = 0; i < 5; ++i)
			{
			    this.skillSegement[i] = new SkillSegementDesc();
			}
        }
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref  int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return ret;
        }
        /// <summary>
        /// Reads the whole skill tree from the reader's current position; nested loads receive the
        /// clamped cutVer, not the value the caller passed.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // name is the first field in the layout, limited to 40 bytes.
            int name_nloc = 40 * sizeof(byte);
            if (this.name.GetLength(0) < name_nloc)
            {
                this.name = new byte[LENGTH_name];
            }
            ret = srcBuf.readCString(ref this.name, name_nloc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.sid);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.targetType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.damageContinuous);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.damageSplit);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.damageSplitSeg);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.anmEffectType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.dashDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.repelType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.impactDuration);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.prepareTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.effectTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.recoverTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.bSkillShake);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.shakeTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.swing);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // bulletURL is limited to 256 bytes, the widest text field in these records.
            int bulletURL_nloc = 256 * sizeof(byte);
            if (this.bulletURL.GetLength(0) < bulletURL_nloc)
            {
                this.bulletURL = new byte[LENGTH_bulletURL];
            }
            ret = srcBuf.readCString(ref this.bulletURL, bulletURL_nloc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.bulletRadius);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.bulletFirePtType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.bulletFirePt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.bulletHitPt);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.trackType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.HitType);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // Three SkillBulletTrack records of 28 bytes each, 84 bytes, read back to back between
            // HitType and woundSlot.
            for (int i = 0; i < 3; ++i)
			{
			    ret = this.bullets[i].load(ref srcBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			}
            
            ret = srcBuf.readInt32(ref this.woundSlot);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.dieSlot);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.anmSlot);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.effectSelf);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.permitRotation);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.lookAtTarget);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // The collider position is read in place as a nested record, between lookAtTarget and
            // WeaponColiderHeight.
            ret = this.WeaponColiderPos.load(ref srcBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.WeaponColiderHeight);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // Limited to 96 bytes, the same width as the segment text fields.
            int bulletSound_nloc = 96 * sizeof(byte);
            if (this.bulletSound.GetLength(0) < bulletSound_nloc)
            {
                this.bulletSound = new byte[LENGTH_bulletSound];
            }
            ret = srcBuf.readCString(ref this.bulletSound, bulletSound_nloc);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref this.woundeffect);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            // The five segments come last, so an error in any of them leaves every earlier field
            // of this record already filled.
            for (int i = 0; i < 5; ++i)
			{
			    ret = this.skillSegement[i].load(ref srcBuf, cutVer);
			    if (TdrError.ErrorType.TDR_NO_ERROR != ret)
			    {
			        return ret;
			    }
			}

            // Reached only after every field and nested record loaded, so ret is TDR_NO_ERROR.
            return ret;

        }
    }
}
