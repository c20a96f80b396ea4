/*
 * Defines two serializable records for war-launch notifications. WarLaunchNotifyRecord holds a
 * start time and three single-byte values; WarNotifyData holds a count plus up to five such
 * records. Each type offers the same call set: pack to write, unpack to read back, load to read a
 * fixed-size layout, visualize to render text, and getSizeInfo. Array-based wrappers check the
 * array and delegate to overloads on TdrWriteBuf, TdrReadBuf or TdrVisualBuf. WarNotifyData drives
 * the record's matching method for each array element with the same cutVer and indent scheme, and
 * every method returns the first non-success error code it meets.
 */
namespace com
{
    namespace tencent
    {
        namespace protocol
        {

            namespace tsf4g_tdr_csharp
            {

            }
        }
    }
}
namespace net
{

    /// <summary>
    /// Has a fixed 7-byte layout, a 4-byte int followed by three single bytes, with no
    /// variable-length part; pack, unpack and load all walk the same field sequence.
    /// </summary>
    public class WarLaunchNotifyRecord : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both bounds are 1, so any cutVer given to pack, unpack or load resolves to 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public int iStartTime;
        public byte bAttackCountry;
        public byte bDefenceCountry;
        /// <summary>
        /// This byte is only carried and printed here; no method in this class uses it as a count.
        /// </summary>
        public byte bNotifyNum;

        

        /// <summary>
        /// Does no initialization and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            return ret;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
        /// updated only when pack succeeds.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
			    buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }


       
        /// <summary>
        /// Writes iStartTime and then the three bytes; a successful pack into an empty write buffer
        /// leaves 7 bytes used.
        /// </summary>
        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                // A cutVer of 0 or above CURRVERSION is clamped; because both bounds are 1, the
                // next check cannot reject the clamped value.
                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }

                if (cutVer < BASEVERSION)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }




                ret = destBuf.writeInt32(
                    iStartTime);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                ret = destBuf.writeUInt8(
                    bAttackCountry);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                ret = destBuf.writeUInt8(
                    bDefenceCountry);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            
                ret = destBuf.writeUInt8(
                    bNotifyNum);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                return ret;
            }

        /// <summary>
        /// Uses the same array checks as pack, but usedSize is set from the read buffer even when
        /// unpack fails.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.unpack(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();

            return ret;
        }


       
        /// <summary>
        /// Reads the four fields in pack's order into this object; if a read fails, the fields
        /// before it are already overwritten.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }

                if (cutVer < BASEVERSION)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }




                ret = srcBuf.readInt32(
                    ref iStartTime);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readUInt8(
                    ref bAttackCountry);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readUInt8(
                    ref bDefenceCountry);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readUInt8(
                    ref bNotifyNum);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                return ret;
            }

            /// <summary>
            /// Applies the same checks and usedSize handling as the unpack wrapper, but delegates
            /// to load.
            /// </summary>
            public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.load(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();

            return ret;
        }


       
        /// <summary>
        /// Reads the same four fields as unpack, after calling disableEndian on srcBuf.
        /// </summary>
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
            {
                srcBuf.disableEndian();

                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }

                if (cutVer < BASEVERSION)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }




                ret = srcBuf.readInt32(
                    ref iStartTime);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readUInt8(
                    ref bAttackCountry);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readUInt8(
                    ref bDefenceCountry);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            
                ret = srcBuf.readUInt8(
                    ref bNotifyNum);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                return ret;
            }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and assigns its text to buffer whatever ret is.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Prints iStartTime in decimal and each byte as two-digit hex; for example, a
        /// bAttackCountry of 10 prints as 0x0a.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttackCountry]", "0x{0:x2}", bAttackCountry);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDefenceCountry]", "0x{0:x2}", bDefenceCountry);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNotifyNum]", "0x{0:x2}", bNotifyNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

         /// <summary>
         /// Checks only the array's length and the size, then calls the overload below, which
         /// ignores the buffer.
         /// </summary>
         public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// Pairs a one-byte count with a 5-slot record array. pack writes 1 + 7·count bytes, so 2
    /// records take 15 bytes, while load always consumes 1 + 5·7 = 36 bytes.
    /// </summary>
    public class WarNotifyData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Number of meaningful entries in astWarLaunchNotifyRecord. Because it is a byte it can
        /// never be negative, so only the upper bound 5 is checked.
        /// </summary>
        public byte bLaunchNotifyNum;
        public WarLaunchNotifyRecord[] astWarLaunchNotifyRecord;
        

        /// <summary>
        /// Preallocates all five records, so unpack and load can read into existing objects.
        /// </summary>
        public WarNotifyData()
        {
            astWarLaunchNotifyRecord = new WarLaunchNotifyRecord[5];
            for (int i = 0; i < 5; i++)
            {
                astWarLaunchNotifyRecord[i] = new WarLaunchNotifyRecord();
            }
        }
        /// <summary>
        /// Does no initialization and always reports success; the array is built by the
        /// constructor.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


            return ret;
        }

        /// <summary>
        /// buffer is replaced by the write buffer's begin pointer, and usedSize is set, only after
        /// a successful pack.
        /// </summary>
        public TdrError.ErrorType pack(
            ref byte[] buffer, 
            int size, 
            ref int usedSize, 
            uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
			    buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }


       
        /// <summary>
        /// Writes the count byte and then that many 7-byte records, clamping cutVer the same way as
        /// the record class.
        /// </summary>
        public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }

                if (cutVer < BASEVERSION)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }




                ret = destBuf.writeUInt8(
                    bLaunchNotifyNum);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Runs after the count byte is already written, so a count of 6 returns
                // TDR_ERR_REFER_SURPASS_COUNT with that byte in destBuf.
                if (5 < bLaunchNotifyNum)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

                // Prevents indexing past the end of a record array that was replaced by a shorter
                // one, for example Length 2 with a count of 4.
                if (astWarLaunchNotifyRecord.Length < bLaunchNotifyNum)
                {
                    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
                }

                // Only records 0..bLaunchNotifyNum-1 are written; later slots are ignored.
                for (int iWarLaunchNotifyRecordIndex = 0; iWarLaunchNotifyRecordIndex < bLaunchNotifyNum; iWarLaunchNotifyRecordIndex++)
                {
                    ret = astWarLaunchNotifyRecord[iWarLaunchNotifyRecordIndex].pack(
                        ref destBuf,
                        cutVer);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                }

                return ret;
            }

        public TdrError.ErrorType unpack(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.unpack(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();

            return ret;
        }


       
        /// <summary>
        /// Reads the count and then that many records, matching pack's layout byte for byte.
        /// </summary>
        public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
            {
                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }

                if (cutVer < BASEVERSION)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }




                ret = srcBuf.readUInt8(
                    ref bLaunchNotifyNum);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Rejects a count above 5 before any record is read; bLaunchNotifyNum has already
                // been overwritten at this point.
                if (5 < bLaunchNotifyNum)
                {
                    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
                }

                // Grows the array only when it is shorter than the count. With the constructor's 5
                // slots and the cap of 5, this happens only if the array was replaced by a shorter
                // one.
                if (astWarLaunchNotifyRecord.Length < bLaunchNotifyNum)
                {
                    astWarLaunchNotifyRecord = new WarLaunchNotifyRecord[bLaunchNotifyNum];
                    for (int i = 0; i < bLaunchNotifyNum; i++)
                    {
                        astWarLaunchNotifyRecord[i] = new WarLaunchNotifyRecord();
                    }
                }

                // Records at or after the count keep their previous contents.
                for (int iWarLaunchNotifyRecordIndex = 0; iWarLaunchNotifyRecordIndex < bLaunchNotifyNum; iWarLaunchNotifyRecordIndex++)
                {
                    ret = astWarLaunchNotifyRecord[iWarLaunchNotifyRecordIndex].unpack(
                        ref srcBuf,
                        cutVer);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                }

                return ret;
            }

            public TdrError.ErrorType load(
            ref byte[] buffer,
            int size,
            ref int usedSize,
            uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.load(ref destBuf, cutVer);
            usedSize = destBuf.getUsedSize();

            return ret;
        }


       
        /// <summary>
        /// Reads a fixed layout after calling disableEndian: the count byte without range checks,
        /// then all five records whatever the count says.
        /// </summary>
        public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
            {
                srcBuf.disableEndian();

                TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;


                if ((0 == cutVer) || (CURRVERSION < cutVer))
                {
                    cutVer = CURRVERSION;
                }

                if (cutVer < BASEVERSION)
                {
                    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
                }




                ret = srcBuf.readUInt8(
                    ref bLaunchNotifyNum);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // Restores a full 5-slot array if the array was replaced by a shorter one, because
                // the loop below indexes all five slots.
                if (astWarLaunchNotifyRecord.Length < 5)
                {
                    astWarLaunchNotifyRecord = new WarLaunchNotifyRecord[5];
                    for (int i = 0; i < 5; i++)
                    {
                        astWarLaunchNotifyRecord[i] = new WarLaunchNotifyRecord();
                    }
                }

                // Reads five records even when bLaunchNotifyNum is 0.
                for (int iWarLaunchNotifyRecordIndex = 0; iWarLaunchNotifyRecordIndex < 5; iWarLaunchNotifyRecordIndex++)
                {
                    ret = astWarLaunchNotifyRecord[iWarLaunchNotifyRecordIndex].load(
                        ref srcBuf,
                        cutVer);
                    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                    {
                        return ret;
                    }
                }

                return ret;
            }

        public TdrError.ErrorType visualize(
            ref string buffer,
            int indent,
            char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();

            TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Prints the count as two-digit hex, then each non-null record under an indexed header.
        /// </summary>
        public TdrError.ErrorType visualize(
            ref TdrVisualBuf destBuf,
            int indent,
            char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLaunchNotifyNum]", "0x{0:x2}", bLaunchNotifyNum);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Checks the count only after printing it, so an out-of-range value still appears in
            // the output before the error is returned.
            if (5 < bLaunchNotifyNum)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int iWarLaunchNotifyRecordIndex = 0; iWarLaunchNotifyRecordIndex < bLaunchNotifyNum; iWarLaunchNotifyRecordIndex++)
            {
                // Null slots are skipped without a header, so the printed indexes can have gaps.
                if (astWarLaunchNotifyRecord[iWarLaunchNotifyRecordIndex] == null)
                {
                    continue;
                }

                ret = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astWarLaunchNotifyRecord]", iWarLaunchNotifyRecordIndex, true);
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

                // A negative indent is passed to the record unchanged, and a non-negative one
                // increased by one, so indent 0 renders the record's fields at 1.
                if (indent < 0)
                {
                    ret = astWarLaunchNotifyRecord[iWarLaunchNotifyRecordIndex].visualize(ref destBuf , indent, separator);
                }
                else
                {
                    ret = astWarLaunchNotifyRecord[iWarLaunchNotifyRecordIndex].visualize(ref destBuf , indent + 1, separator);
                }
                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            return ret;
        }

         /// <summary>
         /// Checks only the array's length and the size; the overload below ignores the buffer.
         /// </summary>
         public TdrError.ErrorType getSizeInfo(
            byte[] buffer,
            int size,
            ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /// <summary>
        /// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
