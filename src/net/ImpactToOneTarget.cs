/*
 * Encodes and decodes a record of three byte fields, an optional XGPosition and a counted list of
 * up to four ImpactValuePair entries, using TdrWriteBuf and TdrReadBuf, and renders it as indented
 * text. Each byte-array overload checks its arguments, wraps the array in a buffer object and
 * delegates to the buffer overload. The buffer overload normalises cutVer, then handles the fields
 * in declaration order, passing the same buffer to nested objects so their bytes follow in
 * sequence. pack and unpack honour the presence flag and the count, while load reads a fixed
 * layout with every slot present. pack reads the public fields, and unpack and load overwrite them
 * in place.
 */
using System;

namespace net
{
    public class ImpactToOneTarget : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Allocates the position and all four pair slots up front, so pack can index up to four
        /// entries and unpack and load can reuse objects without null checks. A fresh object has a
        /// presence flag of 0 and a count of 0, so it packs as four one-byte fields and nothing
        /// else.
        /// </summary>
        public ImpactToOneTarget()
        {
            nTargetPosition = new XGPosition();
            stImpactValuePairs = new ImpactValuePair[4];for (int i = 0; i < 4; ++i)
            {
                stImpactValuePairs[i] = new ImpactValuePair();
            }
        }
        
        /// <summary>
        /// Both version bounds are 1, so after the normalisation in pack, unpack and load every
        /// requested cutVer becomes 1 before any field is processed.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no initialisation and always returns TDR_NO_ERROR; the constructor has already
        /// allocated the nested objects.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
        
            return ret;
        }
        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before creating the
        /// write buffer. buffer and usedSize change only on success, so after a failure the
        /// caller's usedSize keeps its previous value.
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
                // The caller's reference is replaced by whatever destBuf reports as its start, so
                // callers should use the returned buffer rather than keep the array they passed
                // in.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return ret;
        }
        
        /// <summary>
        /// Writes bStatusFlag, then bTgtPosInfoExist, then the position only when that flag is
        /// exactly 1, then bSpellResultType, the count as a signed byte and finally cImpactNum
        /// pairs. For example, with the flag at 0 and two pairs, the output is four one-byte fields
        /// plus 2 × 5 pair bytes, 14 bytes in all.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // A cutVer of 0 stands for the current version. A value above CURRVERSION is clamped
            // down to it, so a request for a newer version still packs this layout.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            
            ret = destBuf.writeUInt8((Byte)bStatusFlag);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8((Byte)bTgtPosInfoExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // Any value other than 1, including 2, leaves the position out entirely. The reader
            // relies on the same flag byte to decide whether to read it.
            if (bTgtPosInfoExist == 1)
            {
                ret = nTargetPosition.pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = destBuf.writeUInt8((Byte)bSpellResultType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The count byte is written before its range is checked. On the errors below, destBuf
            // has already moved past it and no pairs are written.
            ret = destBuf.writeInt8((sbyte)cImpactNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            if (0 > cImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            // Valid counts run from 0 to 4. A count of 5 fails here with
            // TDR_ERR_REFER_SURPASS_COUNT, and -1 fails at the check just above.
            if (4 < cImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // stImpactValuePairs is public and can be replaced. If the array is shorter than the
            // count, this error is returned instead of indexing past the array's end.
            if (stImpactValuePairs.Length < cImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            
            for (int i = 0; i < cImpactNum; ++i)
            {
                ret = stImpactValuePairs[i].pack(ref destBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            
            return ret;
        }
        
        /// <summary>
        /// Applies the same argument checks as pack's wrapper, but sets usedSize from the read
        /// buffer even when decoding fails, so the caller can see how far reading got.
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
        /// Reads the fields in the same order and under the same flag and count rules as pack,
        /// overwriting this object's fields as it goes. A failure partway through leaves earlier
        /// fields updated and later ones holding their old values.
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
            
            ret = srcBuf.readUInt8(ref bStatusFlag);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bTgtPosInfoExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            if (bTgtPosInfoExist == 1)
            {
                ret = nTargetPosition.unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = srcBuf.readUInt8(ref bSpellResultType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt8(ref cImpactNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The range checks run after cImpactNum has already been stored, so after an error the
            // field holds the rejected value.
            if (0 > cImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (4 < cImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            // The array only grows, and then to exactly cImpactNum fresh entries; otherwise the
            // existing entries are reused. For example, with the constructor's four slots and a
            // count of 2, slots 0 and 1 are overwritten while slots 2 and 3 keep their earlier
            // contents.
            if (stImpactValuePairs.Length < cImpactNum)
            {
                stImpactValuePairs = new ImpactValuePair[cImpactNum]; for (int i = 0; i < cImpactNum; ++i)
                {
                    stImpactValuePairs[i] = new ImpactValuePair();
                }
            }
            
            for (int i = 0; i < cImpactNum; ++i)
            {
                ret = stImpactValuePairs[i].unpack(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Entry point for load with the same argument checks as unpack; usedSize is likewise set
        /// whether or not loading succeeds.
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
        /// Reads a fixed layout rather than the variable one. It calls disableEndian on srcBuf
        /// before any read, reads the position whatever bTgtPosInfoExist holds, stores cImpactNum
        /// without range checks and always reads four pairs. The input must therefore hold the full
        /// layout even when the count is smaller.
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
            
            ret = srcBuf.readUInt8(ref bStatusFlag);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readUInt8(ref bTgtPosInfoExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = nTargetPosition.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readUInt8(ref bSpellResultType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt8(ref cImpactNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // Restores four fresh slots if the public array was replaced by a shorter one, so the
            // fixed loop below can index 0 to 3.
            if (stImpactValuePairs.Length < 4)
            {
                stImpactValuePairs = new ImpactValuePair[4]; for (int i = 0; i < 4; ++i)
                {
                    stImpactValuePairs[i] = new ImpactValuePair();
                }
            }
            
            for (int i = 0; i < 4; ++i)
            {
                ret = stImpactValuePairs[i].load(ref srcBuf, cutVer);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            
            return ret;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and hands back its text through buffer even when
        /// rendering fails, so partial output is still returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref System.String buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            
            return ret;
        }
        /// <summary>
        /// Prints each field under its bracketed name. A nested object gets a header line and is
        /// indented one level deeper, but a negative indent is passed down unchanged.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatusFlag]", "{0:d}", bStatusFlag);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
                
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTgtPosInfoExist]", "{0:d}", bTgtPosInfoExist);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
                
            if (bTgtPosInfoExist == 1)
            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTargetPosition]", true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                if (0 > indent)
                {
                    ret = nTargetPosition.visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = nTargetPosition.visualize(ref destBuf, (indent + 1), separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSpellResultType]", "{0:d}", bSpellResultType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
                
            // The count is shown in hex, so 3 appears as 0x03. It is printed before the range
            // checks, so a count of 7 still appears in the output and then the call fails.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[cImpactNum]", "0x{0:x2}", cImpactNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            if (0 > cImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }
            
            if (4 < cImpactNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            
            for (int i = 0; i < cImpactNum; ++i)
            {
                // Null entries within the count are skipped silently rather than reported as an
                // error.
                if (stImpactValuePairs[i] == null)
                {
                    continue;
                }
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stImpactValuePairs]", i, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
                if (0 > indent)
                {
                    ret = stImpactValuePairs[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = stImpactValuePairs[i].visualize(ref destBuf, (indent + 1), separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            
            return ret;
        }

        public Byte bStatusFlag;
        /// <summary>
        /// The position is present in pack, unpack and visualize only when this flag is exactly 1;
        /// load ignores it.
        /// </summary>
        public Byte bTgtPosInfoExist;
        public XGPosition nTargetPosition;
        public Byte bSpellResultType;
        /// <summary>
        /// The number of leading stImpactValuePairs entries that pack, unpack and visualize use;
        /// those methods accept only 0 to 4.
        /// </summary>
        public sbyte cImpactNum;
        /// <summary>
        /// Holds four entries from the constructor; unpack or load replace it when it is shorter
        /// than they need.
        /// </summary>
        public ImpactValuePair[] stImpactValuePairs;
        
        /// <summary>
        /// Wraps the array in a read buffer and delegates. The delegate returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading anything, so sizeInfo is never written.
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
