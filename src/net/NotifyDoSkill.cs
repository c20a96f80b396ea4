/*
 * Encodes and decodes a message of three 32-bit ids, an optional caster XGPosition governed by
 * cCasterPosInfoExist, and a counted list of up to 32 SpellTarget entries, and renders it as text.
 * The byte-array overloads validate and wrap the caller's array, then delegate to the buffer
 * overloads. The buffer overloads normalise cutVer, process the fields in declaration order and
 * give nested objects the same buffer. pack and unpack emit or consume only the present position
 * and the counted targets, while load reads a fixed layout with all 32 targets. The public fields
 * are the shared state that pack reads and that unpack and load overwrite.
 */
using System;

namespace net
{
    public class NotifyDoSkill : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Preallocates the caster position and all 32 target slots, so later calls can index them
        /// without null checks. A fresh object has flag 0 and count 0, so it packs to 12 id bytes
        /// plus two one-byte fields, 14 bytes in all.
        /// </summary>
        public NotifyDoSkill()
        {
            nCasterOffsetPosion = new XGPosition();
            unImpactTarget = new SpellTarget[32];for (int i = 0; i < 32; ++i)
            {
                unImpactTarget[i] = new SpellTarget();
            }
        }
        
        /// <summary>
        /// Both bounds are 1, so every requested cutVer becomes 1 after normalisation.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Performs no work and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            return ret;
        }
        /// <summary>
        /// Checks for a null or empty array or a size beyond the array's length. The caller's
        /// buffer and usedSize are replaced only when packing succeeds.
        /// </summary>
        public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);
        
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return ret;
        }
        
        /// <summary>
        /// Writes the three ids, the presence flag, the position if the flag is 1, the count as a
        /// signed byte and then that many targets. For example, with the flag at 0 and three
        /// targets, the output is 12 + 1 + 1 bytes followed by the three targets' own bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 means the current version, and anything above CURRVERSION is clamped
            // down to it.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            // The ids go out in the order unSpellID, unCasterID, unTargetID, four bytes each, and
            // unpack and load read them back in that order.
            ret = destBuf.writeUInt32((UInt32)unSpellID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt32((UInt32)unCasterID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt32((UInt32)unTargetID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8((Byte)cCasterPosInfoExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // Only the exact value 1 includes the position; any other value omits it from the
            // stream.
            if (cCasterPosInfoExist == 1)
            {
                ret = nCasterOffsetPosion.pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            
            // The count byte is written before validation, so on the errors below destBuf has
            // already advanced past it and no targets are written.
            ret = destBuf.writeInt8((sbyte)unImpactNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            if (0 > unImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            // As a signed byte the count can reach 127. Values from 33 upward stop here, and
            // negatives stop at the check above.
            if (32 < unImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // unImpactTarget is public and replaceable. An array shorter than the count is
            // reported as an error rather than indexed past its end.
            if (unImpactTarget.Length < unImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            for (int i = 0; i < unImpactNum; ++i)
            {
                ret = unImpactTarget[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            
            return ret;
        }
        
        /// <summary>
        /// Same argument checks as pack's wrapper, but usedSize is reported even when decoding
        /// fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }
        
        /// <summary>
        /// Reads the fields in pack's order and under the same rules, assigning each field as soon
        /// as it is read. An error partway through leaves the object mixing new and old values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readUInt32(ref unSpellID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref unCasterID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref unTargetID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref cCasterPosInfoExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            if (cCasterPosInfoExist == 1)
            {
                ret = nCasterOffsetPosion.unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            
            ret = srcBuf.readInt8(ref unImpactNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The count has already been stored when these checks reject it, so a failed call
            // leaves the rejected value in unImpactNum.
            if (0 > unImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (32 < unImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // Grows the array only when it is too short, and then to exactly unImpactNum fresh
            // entries. For example, a public replacement array of length 10 with a count of 12
            // becomes 12 new entries and the old ones are dropped; with 32 slots and a count of 5,
            // slots 5 to 31 keep their earlier contents.
            if (unImpactTarget.Length < unImpactNum)
            {
                unImpactTarget = new SpellTarget[unImpactNum]; for (int i = 0; i < unImpactNum; ++i)
                {
                    unImpactTarget[i] = new SpellTarget();
                }
            }
            
            for (int i = 0; i < unImpactNum; ++i)
            {
                ret = unImpactTarget[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Entry point for load, with the same checks as the unpack wrapper; usedSize reflects how
        /// far reading got, success or not.
        /// </summary>
        public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            
            return ret;
        }

        /// <summary>
        /// Reads a fixed layout after calling disableEndian on srcBuf. The position is read
        /// whatever the presence flag holds, unImpactNum is stored without range checks, and all 32
        /// targets are read. The input must contain every slot even when the count is smaller.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            srcBuf.disableEndian();
            
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = srcBuf.readUInt32(ref unSpellID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref unCasterID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt32(ref unTargetID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref cCasterPosInfoExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = nCasterOffsetPosion.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt8(ref unImpactNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // Replaces a shortened public array with 32 fresh slots so the fixed loop below can
            // read indices 0 to 31.
            if (unImpactTarget.Length < 32)
            {
                unImpactTarget = new SpellTarget[32]; for (int i = 0; i < 32; ++i)
                {
                    unImpactTarget[i] = new SpellTarget();
                }
            }
            
            for (int i = 0; i < 32; ++i)
            {
                ret = unImpactTarget[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Collects output in a new TdrVisualBuf and returns its text through buffer even if
        /// rendering stops early.
        /// </summary>
        public TdrError.ErrorType visualize(ref System.String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            
            return ret;
        }
        /// <summary>
        /// Prints each field under its bracketed name. The position and each target get a header
        /// line and are nested one indent level deeper, while a negative indent passes through
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[unSpellID]", "{0:d}", unSpellID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
                
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[unCasterID]", "{0:d}", unCasterID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
                
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[unTargetID]", "{0:d}", unTargetID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
                
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[cCasterPosInfoExist]", "{0:d}", cCasterPosInfoExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
                
            if (cCasterPosInfoExist == 1)
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nCasterOffsetPosion]", true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                if (0 > indent)
                {
                    ret = nCasterOffsetPosion.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = nCasterOffsetPosion.visualize(ref destBuf, (indent + 1), separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // The count is shown in hex, so 32 appears as 0x20. Because it is printed before the
            // range checks, an invalid count still appears in the output before the call fails.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[unImpactNum]", "0x{0:x2}", unImpactNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            if (0 > unImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (32 < unImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for (int i = 0; i < unImpactNum; ++i)
            {
                // Null slots within the count are skipped without an error or any output line.
                if (unImpactTarget[i] == null)
                {
                    continue;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[unImpactTarget]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                if (0 > indent)
                {
                    ret = unImpactTarget[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = unImpactTarget[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            
            return ret;
        }

        public UInt32 unSpellID;
        public UInt32 unCasterID;
        public UInt32 unTargetID;
        /// <summary>
        /// Controls whether nCasterOffsetPosion is packed, unpacked and shown; only the value 1
        /// counts, and load ignores it.
        /// </summary>
        public Byte cCasterPosInfoExist;
        public XGPosition nCasterOffsetPosion;
        /// <summary>
        /// The number of leading unImpactTarget entries that pack, unpack and visualize use; those
        /// methods accept 0 to 32.
        /// </summary>
        public sbyte unImpactNum;
        /// <summary>
        /// Holds 32 entries from the constructor; unpack or load replace it only when it is shorter
        /// than they need.
        /// </summary>
        public SpellTarget[] unImpactTarget;
        
        /// <summary>
        /// Wraps the array in a read buffer and delegates. The delegate returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so sizeInfo keeps its value.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
