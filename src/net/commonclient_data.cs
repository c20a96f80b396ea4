/*
 * Three record types are turned into a binary TDR byte stream and read back, and each can also be
 * printed as labelled text. Every class offers the same entry points. A byte-array wrapper checks
 * the array, wraps it in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf, and hands off to a
 * buffer-based overload that does the field-by-field work. Each overload first clamps cutVer
 * between BASEVERSION and CURRVERSION; both are 1, so every cutVer, including 0, resolves to 1.
 * pack and unpack handle variable-length fields through a leading count, while load reads a fixed
 * layout sized for the maximum count after calling disableEndian on the reader. Each field step
 * returns the first error code at once, so fields handled before the failure stay written or
 * overwritten.
 */
namespace net
{
    using System;
    using System.Text;
    

    /// <summary>
    /// Holds a 16-bit count followed by up to 255 16-bit guide IDs. pack and unpack move only the
    /// first iNum entries. load always reads the full 255-entry block.
    /// </summary>
    public class UserGuideRecord : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Count of leading aiGuideID entries that pack, unpack and visualize process. Those
        /// methods reject it with an error unless it is between 0 and 255.
        /// </summary>
        public short iNum;
        /// <summary>
        /// Preallocated at the maximum size. unpack replaces it with an array of exactly iNum
        /// entries when it is shorter than iNum, and load replaces it with a 255-entry array when
        /// it is shorter than 255.
        /// </summary>
        public short[] aiGuideID = new short [MAX_INSERT_GUIDE_NUM];
        public const uint MAX_INSERT_GUIDE_NUM= 255;
        /// <summary>
        /// Lowest cut version accepted. Because it equals CURRVERSION, the clamp in every method
        /// leaves cutVer at 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no work and always reports success, so fields keep their initializer values.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        /// <param name="buffer">write pack buffer to this array</param>
        /// <param name="size">buffer's length</param>
        /// <param name="usedSize"> pack buffer size</param>
        /// <param name="cutVer">cut version </param>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array. A smaller size is
            // allowed and limits writing to that prefix.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success. On failure the caller's usedSize
            // keeps its old value, even if some bytes were written.
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        /// <param name="destBuf">write pack buffer into this tdrbuf </param>
        /// <param name="cutVer">cut version </param>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Clamps the requested version. For example, cutVer 0 or 5 becomes CURRVERSION (1),
            // and cutVer 1 stays 1.
            if (0 == cutVer || System.Convert.ToUInt32(CURRVERSION) < cutVer)
            {
                cutVer = System.Convert.ToUInt32(CURRVERSION);
            }
            
            if (System.Convert.ToUInt32(BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before it is checked. A negative or oversized iNum therefore
            // leaves these two bytes in destBuf before the error is returned.
            ret = destBuf.writeInt16((short)iNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            if (0 > iNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // Caps the count at 255, the largest number of entries load expects.
            if (MAX_INSERT_GUIDE_NUM < (int)iNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Refuses to write when the array holds fewer than iNum entries, instead of indexing
            // past its end.
            if (aiGuideID.Length < iNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Writes only the used entries. For example, iNum = 3 produces the count plus three
            // shorts, 8 bytes in all.
            for (int i = 0;i<iNum;i++)
            {
                ret = destBuf.writeInt16((short)aiGuideID[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <param name="buffer">unpack source buffer </param>
        /// <param name="size">buffer's length</param>
        /// <param name="usedSize">unpack buffer size</param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Reads from the first size bytes of buffer, starting at its beginning.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

            // usedSize is set even when unpacking fails, so it reports how far the reader got.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <param name="srcBuf">unpack source buffer </param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || System.Convert.ToUInt32(CURRVERSION) < cutVer)
            {
                cutVer = System.Convert.ToUInt32(CURRVERSION);
            }
            
            if (System.Convert.ToUInt32(BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iNum is overwritten before validation, so after an error the object may hold the
            // rejected count.
            ret = srcBuf.readInt16(ref iNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            if (0 > iNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (MAX_INSERT_GUIDE_NUM < (int)iNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Grows the array to exactly iNum entries but never shrinks it. Entries past iNum in a
            // larger existing array keep their previous values.
            if (aiGuideID.Length < iNum)
            {
                aiGuideID = new short[(int)iNum];
            }
            // Reads exactly the iNum values that pack wrote, in the same order.
            for (int i = 0;i<iNum;i++)
            {
                ret = srcBuf.readInt16(ref aiGuideID[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <param name="buffer">load data from this array</param>
        /// <param name="size">buffer's length</param>
        /// <param name="usedSize">load data from buffer size</param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            // Same parameter checks as unpack, but delegates to load, which expects the fixed
            // full-size layout.
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <param name="srcBuf">load structure data from this tdrbuf</param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) 
        {
            // disable TDR endian while TdrReadBuf work for genuine data buffer
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Same clamping and version check as pack and unpack.
            if (0 == cutVer || System.Convert.ToUInt32(CURRVERSION) < cutVer)
            {
            	cutVer = System.Convert.ToUInt32(CURRVERSION);
            }
            
            if (System.Convert.ToUInt32(BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is stored as read and not range-checked here. The entry loop below does
            // not use it.
            ret = srcBuf.readInt16(ref iNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
            	return ret;
            }
            
            // Ensures all 255 slots exist before the fixed-length read below.
            if (aiGuideID.Length < MAX_INSERT_GUIDE_NUM)
            {
                aiGuideID = new short[MAX_INSERT_GUIDE_NUM];
            }
            // Reads every slot regardless of iNum, so the source must hold 2 + 255 × 2 = 512 bytes
            // for the whole record.
            for (int i = 0;i<MAX_INSERT_GUIDE_NUM;i++)
            {
                ret = srcBuf.readInt16(ref aiGuideID[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <param name="buffer"> visualize StringBuilder buffer</param>
        /// <param name="indent">visualize indent space</param>
        /// <param name="separator">separator charactor</param>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A new TdrVisualBuf collects the text. buffer receives whatever was printed even when
            // an error stops the output partway.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <param name="destBuf">print visualize buffer into this tdrbuf</param>
        /// <param name="indent">print visualize indent space</param>
        /// <param name="separator">separator charactor</param>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The count is printed before it is validated, so the text shows a bad count before
            // the error is returned.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNum]", "{0:d}", iNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return ret;
            }

            if (0 > iNum)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // Same range rule as pack, so text is produced only for counts that pack would also
            // accept.
            if (MAX_INSERT_GUIDE_NUM < (int)iNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Prints the array label and length. The loop then appends each used value followed by
            // a space.
            ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiGuideID]", iNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return ret;
            }
            for (int i = 0;i<iNum;i++)
            {
                ret = destBuf.sprintf("{0:d} ", aiGuideID[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            // The separator ends the line of array values after the last element.
            ret = destBuf.sprintf("{0}", separator);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }

        /// <summary>
        /// Checks the array and then delegates to the overload below, so the result is always an
        /// error and sizeInfo is never written.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo )
        {
            // No size-info field is defined for this record, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Fixed record of one byte type code and two 32-bit integers, 9 bytes in the same order for
    /// pack, unpack and load. There are no counts, so no range checks are made.
    /// </summary>
    public class MoneyThresholdInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Written and read as an unsigned 8-bit value.
        /// </summary>
        public byte bMoneyType;
        public Int32 iThreshold;
        public Int32 iTextID;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no work and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        /// <param name="buffer">write pack buffer to this array</param>
        /// <param name="size">buffer's length</param>
        /// <param name="usedSize"> pack buffer size</param>
        /// <param name="cutVer">cut version </param>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size beyond the array length.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            // Outputs are updated only when packing succeeds.
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        /// <param name="destBuf">write pack buffer into this tdrbuf </param>
        /// <param name="cutVer">cut version </param>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // cutVer 0 or any value above 1 is treated as 1.
            if (0 == cutVer || System.Convert.ToUInt32(CURRVERSION) < cutVer)
            {
                cutVer = System.Convert.ToUInt32(CURRVERSION);
            }
            
            if (System.Convert.ToUInt32(BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Field order here (type, threshold, text ID) must match unpack, load and visualize.
            ret = destBuf.writeUInt8((byte)bMoneyType);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // Written as a signed 32-bit integer, so negative thresholds are kept.
            ret = destBuf.writeInt32((Int32)iThreshold);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = destBuf.writeInt32((Int32)iTextID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }

        /// <param name="buffer">unpack source buffer </param>
        /// <param name="size">buffer's length</param>
        /// <param name="usedSize">unpack buffer size</param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

            // Reports the bytes consumed even on failure.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <param name="srcBuf">unpack source buffer </param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || System.Convert.ToUInt32(CURRVERSION) < cutVer)
            {
                cutVer = System.Convert.ToUInt32(CURRVERSION);
            }
            
            if (System.Convert.ToUInt32(BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads in the same order pack wrote, overwriting each field as it goes. An error
            // midway leaves earlier fields updated.
            ret = srcBuf.readUInt8(ref bMoneyType);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iThreshold);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            ret = srcBuf.readInt32(ref iTextID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            return ret;
        }

        /// <param name="buffer">load data from this array</param>
        /// <param name="size">buffer's length</param>
        /// <param name="usedSize">load data from buffer size</param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            
            // usedSize is set even when loading fails.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <param name="srcBuf">load structure data from this tdrbuf</param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) 
        {
            // disable TDR endian while TdrReadBuf work for genuine data buffer
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || System.Convert.ToUInt32(CURRVERSION) < cutVer)
            {
            	cutVer = System.Convert.ToUInt32(CURRVERSION);
            }
            
            if (System.Convert.ToUInt32(BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads the same byte sequence as unpack. The only difference is the earlier
            // disableEndian call on the reader.
            ret = srcBuf.readUInt8(ref bMoneyType);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
            	return ret;
            }
            
            ret = srcBuf.readInt32(ref iThreshold);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
            	return ret;
            }
            
            ret = srcBuf.readInt32(ref iTextID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
            	return ret;
            }
            
            return ret;
        }

        /// <param name="buffer"> visualize StringBuilder buffer</param>
        /// <param name="indent">visualize indent space</param>
        /// <param name="separator">separator charactor</param>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // buffer gets the collected text even if printing stopped early.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <param name="destBuf">print visualize buffer into this tdrbuf</param>
        /// <param name="indent">print visualize indent space</param>
        /// <param name="separator">separator charactor</param>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Each field is printed as a decimal integer with its bracketed name, indented by
            // indent and ended by separator.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMoneyType]", "{0:d}", bMoneyType);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iThreshold]", "{0:d}", iThreshold);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return ret;
            }
            
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTextID]", "{0:d}", iTextID);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return ret;
            }
            
            return ret;
        }

        /// <summary>
        /// Always ends in the error from the overload below, and sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo )
        {
            // Always reports that no size info is defined, and leaves sizeInfo untouched.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// Holds a count bNum (at most 8) of zero-terminated byte strings, each stored in a 261-byte
    /// slot. pack writes each used string as a 4-byte length followed by the string bytes and one
    /// zero byte. unpack reads that form back and checks it, and load reads eight fixed 261-byte
    /// slots.
    /// </summary>
    public class CommExpData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of leading aszCommExp slots in use. A byte cannot be negative, so only the upper
        /// bound of 8 is checked.
        /// </summary>
        public byte bNum;
        /// <summary>
        /// Jagged array with one slot per string. The constructor fills all 8 slots so that pack
        /// can measure them without meeting a null.
        /// </summary>
        public byte[][] aszCommExp = new byte [8][];
        public const uint MAX_COMM_EXP_NUM= 8;
        /// <summary>
        /// Slot capacity including the terminator, so the longest storable string is 260 bytes.
        /// </summary>
        public static readonly uint LENGTH_aszCommExp = 261;
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Allocates every slot at full capacity, so a new object packs empty strings for any count
        /// up to 8.
        /// </summary>
        public CommExpData()
        {
            for (int i = 0;i<MAX_COMM_EXP_NUM;i++)
            {
                aszCommExp[i] = new byte[LENGTH_aszCommExp];
            }
        }

        /// <summary>
        /// Does no work and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            return ret;
        }

        /// <param name="buffer">write pack buffer to this array</param>
        /// <param name="size">buffer's length</param>
        /// <param name="usedSize"> pack buffer size</param>
        /// <param name="cutVer">cut version </param>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size beyond the array length.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            // Outputs change only on success.
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return ret;
        }
        /// <param name="destBuf">write pack buffer into this tdrbuf </param>
        /// <param name="cutVer">cut version </param>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // Clamps cutVer to 1, as in the other records.
            if (0 == cutVer || System.Convert.ToUInt32(CURRVERSION) < cutVer)
            {
                cutVer = System.Convert.ToUInt32(CURRVERSION);
            }
            
            if (System.Convert.ToUInt32(BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before it is checked against the limit of 8.
            ret = destBuf.writeUInt8((byte)bNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The literal 8 matches MAX_COMM_EXP_NUM.
            if (8 < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Refuses a count larger than the array instead of indexing past its end.
            if (aszCommExp.Length < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            for (int i = 0;i<bNum;i++)
            {
                // save the tlv cursor
                int writeIdx = destBuf.getUsedSize();
                // Reserves a 4-byte placeholder for this entry's length. It is filled in at
                // writeIdx once the string has been written.
                ret = destBuf.reserve(4);
                if(ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                	return ret;
                }

                // pack variable length string, using '\0' as terminate char inside string plus terminal '\0'
                // calculate the string length
                int used = destBuf.getUsedSize();
                // cstrlen counts the bytes before the first zero. For example, for "hi" the size
                // is 2, the payload is 2 bytes plus a terminator, so tlvSize is 3 and the entry
                // takes 7 bytes with its prefix.
                Int32 size = TdrTypeUtil.cstrlen(aszCommExp[i]);
                // The length must leave room for the terminator: 260 bytes passes, and 261 (no
                // zero found within the slot) is rejected.
                if (((int)LENGTH_aszCommExp) <= size)
                {
                	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                ret = destBuf.writeCString(aszCommExp[i], size);
                if(ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                	return ret;
                }
                /* write terminate char '\0' */
                ret = destBuf.writeUInt8((byte) 0);
                // The terminator is counted in the length, which unpack relies on when it checks
                // the last byte.
                if(ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                	return ret;
                }

                // calculate the size of tlv
                uint tlvSize = (uint)(destBuf.getUsedSize() - used);
                // Back-patches the reserved slot with the payload length (string plus terminator),
                // not counting the 4-byte prefix itself.
                ret = destBuf.writeUInt32(tlvSize, writeIdx);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret; 
                }
            }
            return ret;
        }

        /// <param name="buffer">unpack source buffer </param>
        /// <param name="size">buffer's length</param>
        /// <param name="usedSize">unpack buffer size</param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);

            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        /// <param name="srcBuf">unpack source buffer </param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // unpack reverses pack: it reads the count, then for each entry a 4-byte length and
            // that many bytes.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || System.Convert.ToUInt32(CURRVERSION) < cutVer)
            {
                cutVer = System.Convert.ToUInt32(CURRVERSION);
            }
            
            if (System.Convert.ToUInt32(BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            ret = srcBuf.readUInt8(ref bNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            
            // The count is checked before any slot is allocated, so at most 8 slots are created.
            if (8 < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // When the array is too short, it is replaced with bNum one-byte placeholder slots,
            // which are grown per entry below.
            if (aszCommExp.Length < bNum) 
            {
                aszCommExp = new byte[(int)bNum][]; 
                for (int i = 0;i<bNum;i++)
                {
                    aszCommExp[i] = new byte[1];
                }
            }
            for (int i = 0;i<bNum;i++)
            {
                // Receives the 4-byte length that pack back-patched ahead of each string.
                UInt32 tlvSize = 0;
                // unpack variable length string, using '\0' as terminate char inside string plus terminal '\0' char 
                ret = srcBuf.readUInt32(ref tlvSize);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                	return ret;
                }
                // strbuf's remain space must big enough to store string value
                if (tlvSize > (UInt32)srcBuf.getLeftSize())
                {
                	return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                // A slot grows to exactly tlvSize when too small, up to the 261-byte cap. A larger
                // existing slot is reused, and its bytes past tlvSize keep their old content.
                if (tlvSize > (UInt32)aszCommExp[i].GetLength(0))
                {
                	if (tlvSize <= LENGTH_aszCommExp) 
                	{
                    	aszCommExp[i] = new byte[(Int32)tlvSize];
                    }
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }

                // A valid entry has at least its terminator, and this check also keeps the index
                // tlvSize - 1 below in range.
                if (1 > tlvSize)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                // Reads exactly tlvSize bytes into the start of the slot.
                ret = srcBuf.readCString(ref aszCommExp[i], (int)tlvSize); 
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                	return ret;
                }

                // match with pack
                if ('\0' != aszCommExp[i][tlvSize - 1])
                {
                    // The last byte read must be the zero that pack appended.
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // check string
                Int32 c = TdrTypeUtil.cstrlen(aszCommExp[i]) + 1;
                // Rejects embedded zeros. For example, the bytes a,0,b,0 give tlvSize 4 but
                // cstrlen 1, so c is 2 and the entry is refused.
                if ((UInt32)c != tlvSize)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }
            return ret;
        }

        /// <param name="buffer">load data from this array</param>
        /// <param name="size">buffer's length</param>
        /// <param name="usedSize">load data from buffer size</param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
            
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        /// <param name="srcBuf">load structure data from this tdrbuf</param>
        /// <param name="cutVer">cut version</param>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) 
        {
            // disable TDR endian while TdrReadBuf work for genuine data buffer
            srcBuf.disableEndian();

            // load expects the fixed full layout rather than the length-prefixed form that pack
            // produces.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            if (0 == cutVer || System.Convert.ToUInt32(CURRVERSION) < cutVer)
            {
            	cutVer = System.Convert.ToUInt32(CURRVERSION);
            }
            
            if (System.Convert.ToUInt32(BASEVERSION) > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is stored as read and not range-checked here. The slot loop below does not
            // use it.
            ret = srcBuf.readUInt8(ref bNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR) 
            {
            	return ret;
            }
            
            // Ensures 8 slots exist. The one-byte placeholders are widened in the loop that
            // follows.
            if (aszCommExp.Length < MAX_COMM_EXP_NUM)
            {
                aszCommExp = new byte[MAX_COMM_EXP_NUM][];
                for (int i = 0;i<MAX_COMM_EXP_NUM;i++)
                {
                    aszCommExp[i] = new byte[1];
                }
            }
            // Reads all 8 slots at 261 bytes each regardless of bNum, so the source needs 1 + 8 ×
            // 261 = 2089 bytes.
            for (int i = 0;i<MAX_COMM_EXP_NUM;i++)
            {
                int len = (int)LENGTH_aszCommExp;
                // Widens short slots, such as placeholders or the exact-size slots left by unpack,
                // before the full-width read.
                if (aszCommExp[i].GetLength(0) < len)
                {
                    aszCommExp[i] = new byte[(int)LENGTH_aszCommExp];
                }
                ret = srcBuf.readCString(ref aszCommExp[i], len);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <param name="buffer"> visualize StringBuilder buffer</param>
        /// <param name="indent">visualize indent space</param>
        /// <param name="separator">separator charactor</param>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // buffer receives the partial text even on error.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }

        /// <param name="destBuf">print visualize buffer into this tdrbuf</param>
        /// <param name="indent">print visualize indent space</param>
        /// <param name="separator">separator charactor</param>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            
            // The count is printed before the limit check, so an oversized count appears in the
            // output.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNum]", "{0:d}", bNum);
            if(ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
            	return ret;
            }

            if (8 < bNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // Prints only the used strings, each with its label and index i.
            for (int i = 0;i<bNum;i++)
            {
                ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszCommExp]", i, aszCommExp[i]);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }
            return ret;
        }

        /// <summary>
        /// Always ends in the error from the overload below, and sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref UInt32 sizeInfo)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
            
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref UInt32 sizeInfo )
        {
            // No size-info field is defined for this record, so this returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
