/*
 * Carries a skill-cast request: caster ID, a one-byte bOldContinue value, two XGPosition values,
 * spell and target IDs, and a variable list of SpellTarget entries whose length travels as a
 * signed byte in unImpactNum. pack and unpack move the fields in declaration order and recurse
 * into XGPosition and SpellTarget through their buffer overloads. They transfer only the first
 * unImpactNum targets, after checking that the count lies between 0 and SPELL_TARGET_MAX. load
 * reads the same scalar fields but always reads SPELL_TARGET_MAX targets through SpellTarget.load,
 * so the count does not decide how much it consumes. The byte[] overloads validate and wrap a raw
 * array, and visualize prints the same sequence as indented text.
 */
using System;
using System.IO.Compression;

namespace net
{
    public class RequestDoSkill: IPackable, IUnpackable , tsf4g_csharp_interface 
    {
        /// <summary>
        /// Allocates both positions and a full SPELL_TARGET_MAX (32) array of SpellTarget objects,
        /// so pack and unpack can index any valid count without meeting a null element.
        /// </summary>
        public RequestDoSkill ()
        {
            nCasterPosition = new XGPosition ();
            nOffsetPosition = new XGPosition ();
            unImpactTarget = new SpellTarget[MACROS_SKILL_MACRO.SPELL_TARGET_MAX];
            for (int i=0; i<MACROS_SKILL_MACRO.SPELL_TARGET_MAX; ++i) {
                unImpactTarget [i] = new SpellTarget ();
            }
        }

        /// <summary>
        /// Both version constants are 1, so cutVer always normalizes to 1 and is passed on as 1 to
        /// the nested XGPosition and SpellTarget calls.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does nothing and always returns TDR_NO_ERROR; the target array and positions come only
        /// from the constructor.
        /// </summary>
        public TdrError.ErrorType construct ()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects null, empty or too-small arrays with TDR_ERR_INVALID_BUFFER_PARAMETER. buffer
        /// and usedSize are updated only when the whole message, every target included, packed
        /// without error.
        /// </summary>
        public TdrError.ErrorType pack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.pack (ref destBuf, cutVer);
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR) {
                buffer = destBuf.getBeginPtr ();
                usedSize = destBuf.getUsedSize ();
            }

            return iRet;
        }

        /// <summary>
        /// Nested positions and targets write into the same destBuf, so the output is one
        /// contiguous record in field order.
        /// </summary>
        public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 0 or any value above 1 becomes 1, e.g. cutVer 5 becomes 1; the BASEVERSION check
            // below therefore never returns TDR_ERR_CUTVER_TOO_SMALL while both versions are 1.
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = destBuf.writeUInt32 (this.unCasterID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            // bOldContinue takes a single byte between the caster ID and the caster position.
            iRet = destBuf.writeUInt8 (this.bOldContinue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            // XGPosition.pack writes into the same buffer, so the caster position's bytes follow
            // bOldContinue directly.
            iRet = this.nCasterPosition.pack (ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
        

            iRet = destBuf.writeUInt32 (this.unSpellID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            iRet = this.nOffsetPosition.pack (ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
        

            iRet = destBuf.writeUInt32 (this.unTargetID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        

            #region Array

            // The count is written before it is validated, so when one of the checks below fails
            // the count byte is already in destBuf.
            iRet = destBuf.writeInt8 (this.unImpactNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            //引用的计数 不能小于0
            if (0 > this.unImpactNum) {
                // unImpactNum is an sbyte, so values from -128 to -1 can reach here and are
                // rejected.
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // The count may not exceed SPELL_TARGET_MAX, 32, even though an sbyte could hold up to
            // 127.
            if (MACROS_SKILL_MACRO.SPELL_TARGET_MAX < this.unImpactNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // With the constructor's 32-element array this passes for every count from 0 to 32; it
            // only fails if the public array was replaced by a shorter one.
            if (this.unImpactTarget.Length < this.unImpactNum) {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Only entries 0 to unImpactNum-1 are written. With a count of 3, targets 0, 1 and 2
            // are packed and the rest of the array is ignored; a count of 0 writes no targets at
            // all.
            for (int i = 0; i < this.unImpactNum; i++) {
                iRet = this.unImpactTarget [i].pack (ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
            }
            #endregion

            return iRet;
        }

        /// <summary>
        /// Same validation as pack, but usedSize is copied from the read buffer whether or not
        /// unpack succeeded.
        /// </summary>
        public TdrError.ErrorType unpack (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.unpack (ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize ();

            return iRet;
        }

        /// <summary>
        /// Fields are filled in place as they are read, so a failure leaves earlier fields updated
        /// and later ones with their old values.
        /// </summary>
        public TdrError.ErrorType unpack (ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readUInt32 (ref this.unCasterID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            iRet = srcBuf.readUInt8 (ref this.bOldContinue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            // Reuses the existing nCasterPosition object rather than creating one, so the
            // constructor's allocation is what makes this call possible.
            iRet = this.nCasterPosition.unpack (ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

            iRet = srcBuf.readUInt32 (ref this.unSpellID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        
            iRet = this.nOffsetPosition.unpack (ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

            iRet = srcBuf.readUInt32 (ref this.unTargetID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

        

            #region Array

            // The count is range-checked with the same two rules as pack before it drives any
            // loop.
            iRet = srcBuf.readInt8 (ref this.unImpactNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            //引用的计数 不能小于0
            if (0 > this.unImpactNum) {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (MACROS_SKILL_MACRO.SPELL_TARGET_MAX < this.unImpactNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array only grows. If it already holds at least unImpactNum entries it is reused,
            // and entries beyond the count keep whatever an earlier call left. A shorter array is
            // replaced by exactly unImpactNum new SpellTarget objects; for example, a 2-element
            // array and a count of 5 yield a fresh 5-element array.
            if (this.unImpactTarget.Length < this.unImpactNum) {
                this.unImpactTarget = new SpellTarget[this.unImpactNum];//分配内存
                for (int i=0; i < this.unImpactNum; ++i) {
                    this.unImpactTarget [i] = new SpellTarget ();
                }
            }

            // Targets are read back to back from one buffer, and each takes a different number of
            // bytes because SpellTarget.unpack reads a position only when that target's flag is 1.
            for (int i = 0; i < this.unImpactNum; i++) {
                iRet = this.unImpactTarget [i].unpack (ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
            }
            #endregion

            return iRet;
        }

        /// <summary>
        /// Same wrapper as unpack's, except that it delegates to load.
        /// </summary>
        public TdrError.ErrorType load (ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.load (ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize ();

            return iRet;
        }

        public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is applied to the caller's buffer before any check, and the nested
            // XGPosition.load and SpellTarget.load calls receive that same buffer.
            srcBuf.disableEndian ();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer) {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            iRet = srcBuf.readUInt32 (ref this.unCasterID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            iRet = srcBuf.readUInt8 (ref this.bOldContinue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            iRet = this.nCasterPosition.load (ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32 (ref this.unSpellID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            iRet = this.nOffsetPosition.load (ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32 (ref this.unTargetID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            #region Array
            // In load the count is read but not range-checked, and it plays no part in how many
            // targets follow.
            iRet = srcBuf.readInt8 (ref this.unImpactNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            // Ensures SPELL_TARGET_MAX entries exist, replacing a shorter array with 32 fresh
            // SpellTarget objects; an array of 32 or more is kept.
            if (this.unImpactTarget.Length < MACROS_SKILL_MACRO.SPELL_TARGET_MAX) {
                this.unImpactTarget = new SpellTarget[MACROS_SKILL_MACRO.SPELL_TARGET_MAX];//分配内存
                for (int i=0; i < MACROS_SKILL_MACRO.SPELL_TARGET_MAX; ++i) {
                    this.unImpactTarget [i] = new SpellTarget ();
                }
            }

            // Always loads 32 targets whatever unImpactNum says, each through SpellTarget.load,
            // which reads a position for every target regardless of its flag.
            for (int i = 0; i < MACROS_SKILL_MACRO.SPELL_TARGET_MAX; i++) {
                iRet = this.unImpactTarget [i].load (ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
            }
            #endregion

            return iRet;
        }

        /// <summary>
        /// A new TdrVisualBuf collects the text, and buffer receives it even if a field failed
        /// partway.
        /// </summary>
        public TdrError.ErrorType visualize (ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf ();
            TdrError.ErrorType iRet = this.visualize (ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf ();

            return iRet;
        }

        /// <summary>
        /// Prints fields in the same order pack writes them, stopping at the first printVariable or
        /// nested visualize error.
        /// </summary>
        public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[unCasterID]", "{0:d}", unCasterID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[bOldContinue]", "{0:d}", bOldContinue);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

        
            // A nested structure is printed as its bracketed name followed by that structure's own
            // visualize output.
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[nCasterPosition]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            // A negative indent is passed to the nested structure unchanged; otherwise it gets one
            // extra level, e.g. indent 2 prints the position's fields at 3.
            if (0 > indent) {
                iRet = this.nCasterPosition.visualize (ref destBuf, indent, separator);
            } else {
                iRet = this.nCasterPosition.visualize (ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[unSpellID]", "{0:d}", unSpellID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

        
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[nOffsetPosition]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            if (0 > indent) {
                iRet = this.nOffsetPosition.visualize (ref destBuf, indent, separator);
            } else {
                iRet = this.nOffsetPosition.visualize (ref destBuf, indent + 1, separator);
            }
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[unTargetID]", "{0:d}", unTargetID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            

        

            #region Array

            // The count is printed as two-digit hex, so 5 appears as 0x05, unlike the decimal
            // scalar fields.
            iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator,
            		"[unImpactNum]", "0x{0:x2}", unImpactNum);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }

            //引用的计数 不能小于0
            if (0 > this.unImpactNum) {
                // The count is printed before this check, so a negative or oversized count still
                // appears in the output ahead of the error.
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (MACROS_SKILL_MACRO.SPELL_TARGET_MAX < this.unImpactNum) {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Each printed entry is labeled with its index; null entries are skipped without
            // output, so the indices shown may have gaps.
            for (int i = 0; i < this.unImpactNum; i++) {
                if (this.unImpactTarget [i] == null) {
                    continue;
                }

                iRet = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[unImpactTarget]", i, true);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }

                if (0 > indent) {
                    iRet = this.unImpactTarget [i].visualize (ref destBuf, indent, separator);
                } else {
                    iRet = this.unImpactTarget [i].visualize (ref destBuf, indent + 1, separator);
                }
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
            }
            #endregion

            return iRet;
        }

        // retrieve size info from buffer(given by param size) 
        public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength (0) == 0 || size > buffer.GetLength (0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            // Wrapping the array only leads to the overload below, which always reports
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo (srcBuf, ref sizeInfo);

            return iRet;
        }

        // retrieve size info from srcBuf
        public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }


        public uint unCasterID;   ///< 施法者ID 
        /// <summary>
        /// A single unsigned byte on the wire, printed in decimal by visualize.
        /// </summary>
        public byte bOldContinue;
        public XGPosition nCasterPosition;///< 我使用的客户端的坐标 
        public uint unSpellID;///< 技能ID 
        /// <summary>
        /// Serialized between unSpellID and unTargetID using the same XGPosition calls as
        /// nCasterPosition.
        /// </summary>
        public XGPosition nOffsetPosition;
        public uint unTargetID;///< 技能目标ID 
        /// <summary>
        /// Signed, so negative values can come from a buffer. pack, unpack and visualize reject
        /// anything outside 0 to 32, while load accepts any value.
        /// </summary>
        public sbyte unImpactNum;///< 目标数组大小 
        /// <summary>
        /// pack, unpack and visualize use only the first unImpactNum entries; load fills the first
        /// 32.
        /// </summary>
        public SpellTarget[] unImpactTarget;
    }
}
