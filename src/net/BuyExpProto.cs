/*
 * Serializes three message structures to and from byte buffers through the Tdr buffer types. The
 * first is a record of fifteen scalar fields. The second is a notification that carries up to
 * three of those records between a four-field header and a one-byte trailer. The third is a
 * request holding a single int32. Each class pairs a byte-array wrapper with a buffer-level worker
 * for pack, unpack and load, so a caller can pass raw bytes or share one TdrReadBuf or TdrWriteBuf
 * across nested structures; that sharing is how the notification handles its records in line.
 * Every pack, unpack and load worker first clamps cutVer to the class version, then moves fields
 * in one fixed order and returns the first non-success result.
 */
using System;

namespace net
{
    /// <summary>
    /// One record nested inside CSNotifyBuyExpData. Its pack, unpack and load must list the fields
    /// in the same order, because nothing in the byte stream marks where one field ends and the
    /// next begins. If each write emits its type's natural width, one record takes 59 bytes: six
    /// int32 (24), five uint32 (20), three uint8 (3) and two uint64 (16).
    /// </summary>
    public class CSBuyExpNodeData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSBuyExpNodeData()
        {
        }

        /// <summary>
        /// Both versions are 1, so any cutVer is normalised to 1 and the too-small check below
        /// cannot trigger while these values stand.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Does no work and always reports success; the fields keep their default zero values until
        /// unpack or load fills them.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Wraps the caller's array in a TdrWriteBuf limited to size bytes and delegates to the
        /// buffer-level pack, so that method holds the real field order.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size larger than the array, is rejected before any
            // buffer object is built. A size smaller than the data needed is left for the write
            // calls to report.
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = pack(ref destBuf, cutVer);

            // buffer and usedSize are updated only on success, so after a failure usedSize still
            // holds the caller's earlier value and should not be trusted as a byte count.
            if (error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return error;
        }

        /// <summary>
        /// Appends this record at destBuf's current position. This lets the parent write several
        /// records back to back into one shared buffer.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // A cutVer of 0, or one above CURRVERSION, means "use the current version". For
            // example, 0 or 7 both become 1, and 1 stays 1.
            if (cutVer == 0 || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Writes follow declaration order. Each result is checked straight away, so a failure
            // stops the sequence with the earlier fields already written.
            ret = destBuf.writeInt32(this.iType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt8(this.bHasReleased);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt32(this.dwReleaseTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt32(this.dwLeftTimeToComplete);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt8(this.bCompleteMoneyType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeInt32(this.iCompleteMoney);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeInt32(this.iTodayLeftCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt8(this.bReleaseMoneyType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeInt32(this.iReleaseMoney);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt64(this.ullExceptExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt32(this.dwNeedTimeLower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt32(this.dwNeedTimeUpper);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeInt32(this.iExceptLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeInt32(this.iExceptPercent);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt64(this.ullExpectDoubleExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            // Reaching here means all fifteen fields were written, so ret holds TDR_NO_ERROR.
            return ret;
        }

        /// <summary>
        /// Mirrors the pack wrapper but reads from a TdrReadBuf over the first size bytes.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
            // Unlike the pack wrapper, usedSize is set even when unpack fails. It then shows how
            // far reading got before the error.
            usedSize = srcBuf.getUsedSize();

            return error;
        }

        /// <summary>
        /// Reads the fields in exactly the order pack writes them. A field that fails to read stops
        /// the method, and fields read before it keep their new values while later ones keep their
        /// old ones.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

            // The sequence here must stay in step with the writes in pack. Inserting or reordering
            // a field in only one of them shifts every later field onto the wrong bytes.
            ret = srcBuf.readInt32(ref this.iType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt8(ref this.bHasReleased);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt32(ref this.dwReleaseTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt32(ref this.dwLeftTimeToComplete);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt8(ref this.bCompleteMoneyType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iCompleteMoney);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iTodayLeftCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt8(ref this.bReleaseMoneyType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iReleaseMoney);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt64(ref this.ullExceptExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt32(ref this.dwNeedTimeLower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt32(ref this.dwNeedTimeUpper);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iExceptLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iExceptPercent);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt64(ref this.ullExpectDoubleExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            return ret;
        }

        /// <summary>
        /// Public fields filled by unpack or load and read by pack and visualize. The b-prefixed
        /// ones are single bytes and the two ull fields are 64-bit.
        /// </summary>
        public int iType;
        public byte bHasReleased;
        public uint dwReleaseTime;
        public uint dwLeftTimeToComplete;
        public byte bCompleteMoneyType;
        public int iCompleteMoney;
        public int iTodayLeftCount;
        public byte bReleaseMoneyType;
        public int iReleaseMoney;
        public UInt64 ullExceptExp;
        public uint dwNeedTimeLower;
        public uint dwNeedTimeUpper;
        public int iExceptLevel;
        public int iExceptPercent;
        public UInt64 ullExpectDoubleExp;

        /// <summary>
        /// Same validation and usedSize handling as the unpack wrapper, but routes to the load
        /// path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return error;
        }

        /// <summary>
        /// Reads the same field sequence as unpack. The difference is the disableEndian call on the
        /// buffer before reading.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This is called on the shared buffer, so when the parent's load passes its own srcBuf
            // down, the setting stays in force for that buffer afterwards.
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

            ret = srcBuf.readInt32(ref this.iType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt8(ref this.bHasReleased);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt32(ref this.dwReleaseTime);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt32(ref this.dwLeftTimeToComplete);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt8(ref this.bCompleteMoneyType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iCompleteMoney);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iTodayLeftCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt8(ref this.bReleaseMoneyType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iReleaseMoney);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt64(ref this.ullExceptExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt32(ref this.dwNeedTimeLower);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt32(ref this.dwNeedTimeUpper);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iExceptLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iExceptPercent);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt64(ref this.ullExpectDoubleExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            return ret;
        }

        /// <summary>
        /// Builds a fresh TdrVisualBuf, renders into it and hands its text back through buffer. The
        /// text is assigned even when rendering fails, so a failure yields the part produced so
        /// far.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Prints each field with its bracketed name and a "{0:d}" format at the given indent and
        /// separator, in declaration order, stopping at the first failed print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", this.iType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasReleased]", "{0:d}", this.bHasReleased);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwReleaseTime]", "{0:d}", this.dwReleaseTime);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLeftTimeToComplete]", "{0:d}", this.dwLeftTimeToComplete);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCompleteMoneyType]", "{0:d}", this.bCompleteMoneyType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompleteMoney]", "{0:d}", this.iCompleteMoney);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTodayLeftCount]", "{0:d}", this.iTodayLeftCount);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReleaseMoneyType]", "{0:d}", this.bReleaseMoneyType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReleaseMoney]", "{0:d}", this.iReleaseMoney);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullExceptExp]", "{0:d}", this.ullExceptExp);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedTimeLower]", "{0:d}", this.dwNeedTimeLower);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedTimeUpper]", "{0:d}", this.dwNeedTimeUpper);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExceptLevel]", "{0:d}", this.iExceptLevel);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExceptPercent]", "{0:d}", this.iExceptPercent);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullExpectDoubleExp]", "{0:d}", this.ullExpectDoubleExp);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /* compute the info of size indicator */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only for an empty array or an oversize size before building the reader.
            // Whatever passes, the result comes from the buffer-level overload below.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            // The buffer-level overload returns a fixed code, so this wrapper yields either
            // TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets
            // sizeInfo.
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /* compute the info of size indicator */
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size indicator is defined for this structure, so this returns a fixed error
            // without reading srcBuf or touching sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
    /// <summary>
    /// Carries a four-field header, a variable run of CSBuyExpNodeData records and a one-byte
    /// trailer. iDataCount decides how many records pack and unpack move, within [0,3]. If each
    /// field takes its natural width, the header is 13 bytes, so iDataCount = 2 gives 13 + 2*59 + 1
    /// = 132 bytes.
    /// </summary>
    public class CSNotifyBuyExpData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Starts astDataNode at the maximum of three non-null records, so pack, unpack and
        /// visualize can index any slot below a valid iDataCount without allocating first.
        /// </summary>
        public CSNotifyBuyExpData()
        {
            this.astDataNode = new CSBuyExpNodeData[3];
            for (int i = 0; i < 3; i++)
            {
                this.astDataNode[i] = new CSBuyExpNodeData();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// Same wrapper pattern as the record's: validate the array, wrap size bytes, delegate, and
        /// update buffer and usedSize only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = pack(ref destBuf, cutVer);

            if (error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return error;
        }

        /// <summary>
        /// Writes the header, then the first iDataCount records through the same destBuf, then the
        /// trailer byte. Records beyond iDataCount are not written at all.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

            // Header field order must match unpack and load.
            ret = destBuf.writeUInt32(this.dwNotifyReason);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt8(this.bHasOfflineExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeInt32(this.iDropOutLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            // The count goes out before its range checks below, so a rejected count still leaves
            // those bytes in destBuf. The array wrapper then returns the error without updating
            // buffer or usedSize.
            ret = destBuf.writeInt32(this.iDataCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // A negative count is refused before the loop, where it would write nothing and hide
            // the bad value.
            if (0 > this.iDataCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // The cap of 3 matches the constructor's array size and the range noted on the field.
            if (3 < this.iDataCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The constructor allocates three records, so this fires only when astDataNode has
            // been replaced with a shorter array. For example, a length of 1 with iDataCount 2
            // returns TDR_ERR_VAR_ARRAY_CONFLICT before any record is written.
            if (this.astDataNode.Length < this.iDataCount)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Each record appends its own bytes and applies the same cutVer rule to the value
            // passed down.
            for (int i = 0; i < this.iDataCount; i++)
            {
                ret = this.astDataNode[i].pack(ref destBuf, cutVer);

                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }

            // The trailer byte follows the last written record, so its position depends on
            // iDataCount.
            ret = destBuf.writeUInt8(this.bDoubleExpFull);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// Reads through a TdrReadBuf over size bytes. usedSize reports the bytes consumed, success
        /// or not.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return error;
        }

        /// <summary>
        /// Reads the header, checks the count, makes room in astDataNode if needed, then reads that
        /// many records and the trailer.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

            ret = srcBuf.readUInt32(ref this.dwNotifyReason);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt8(ref this.bHasOfflineExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iDropOutLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            // iDataCount is stored before it is checked, so a rejected count stays in the field
            // after the method returns.
            ret = srcBuf.readInt32(ref this.iDataCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            // Same [0,3] bounds as pack. Out-of-range input stops here, before any record is read.
            if (0 > this.iDataCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (3 < this.iDataCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Grows the array only when it is shorter than the count and never shrinks it. Slots
            // at or beyond iDataCount keep whatever they held before this call.
            if (this.astDataNode.Length < this.iDataCount)
            {
                this.astDataNode = new CSBuyExpNodeData[this.iDataCount];
                for (int i = 0; i < this.iDataCount; i++)
                {
                    this.astDataNode[i] = new CSBuyExpNodeData();
                }
            }

            // Records are read in place into existing objects, so a failure part-way leaves
            // earlier records updated and later ones holding old data.
            for (int i = 0; i < this.iDataCount; i++)
            {
                ret = this.astDataNode[i].unpack(ref srcBuf, cutVer);

                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }


            // The trailer is read right after the last record, matching pack's layout.
            ret = srcBuf.readUInt8(ref this.bDoubleExpFull);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            return ret;
        }

        public uint dwNotifyReason;
        public byte bHasOfflineExp;
        public int iDropOutLevel;
        public int iDataCount;	/* [0,3]*/
        /// <summary>
        /// Always holds at least three records after construction; only the first iDataCount take
        /// part in pack, unpack and visualize.
        /// </summary>
        public CSBuyExpNodeData[] astDataNode;
        public byte bDoubleExpFull;

        /// <summary>
        /// Validates and wraps like the other wrappers, then delegates to the load path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return error;
        }

        /// <summary>
        /// Uses a fixed layout: the header, then exactly three records whatever iDataCount says,
        /// then the trailer. With natural widths that is 13 + 3*59 + 1 = 191 bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Called on this buffer before reading. Each nested record's load calls it again on
            // the same buffer.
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

            ret = srcBuf.readUInt32(ref this.dwNotifyReason);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readUInt8(ref this.bHasOfflineExp);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            ret = srcBuf.readInt32(ref this.iDropOutLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            // Here iDataCount is read but not range-checked, and it plays no part in how many
            // records follow.
            ret = srcBuf.readInt32(ref this.iDataCount);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            // Ensures three slots exist before the fixed loop below indexes them, replacing any
            // shorter array with three new records.
            if (this.astDataNode.Length < 3)
            {
                this.astDataNode = new CSBuyExpNodeData[3];
                for (int i = 0; i < 3; i++)
                {
                    this.astDataNode[i] = new CSBuyExpNodeData();
                }
            }

            // Always loads three records, so the trailer is expected after the third record rather
            // than after the iDataCount-th.
            for (int i = 0; i < 3; i++)
            {
                ret = this.astDataNode[i].load(ref srcBuf, cutVer);

                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }


            ret = srcBuf.readUInt8(ref this.bDoubleExpFull);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Prints the header fields, then each of the first iDataCount records under an
        /// "[astDataNode]" entry with its index, then the trailer.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNotifyReason]", "{0:d}", this.dwNotifyReason);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasOfflineExp]", "{0:d}", this.bHasOfflineExp);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDropOutLevel]", "{0:d}", this.iDropOutLevel);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // The count is printed before the range checks, so a bad count still appears in the
            // output ahead of the returned error.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDataCount]", "{0:d}", this.iDataCount);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            if (0 > this.iDataCount)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            if (3 < this.iDataCount)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // Uses iDataCount as the loop bound after the checks above, so at most three records
            // are shown even if the array is longer.
            for (int i = 0; i < this.iDataCount; ++i)
            {
                // Null slots are skipped silently, without an entry line or an error.
                if (this.astDataNode[i] == null)
                {
                    continue;
                }

                // Emits the labelled entry for record i before the record's own fields, so the
                // nested output sits under that label.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDataNode]", i , true);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // A negative indent is passed down unchanged. Otherwise nested records go one
                // level deeper, for example indent 2 renders records at 3.
                if (0 > indent)
                {
                    ret = this.astDataNode[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = this.astDataNode[i].visualize(ref destBuf, indent + 1, separator);
                }


                if (ret != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }
            }





            // Printed at the caller's indent after all records, matching its place at the end of
            // the packed layout.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDoubleExpFull]", "{0:d}", this.bDoubleExpFull);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /* compute the info of size indicator */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Same pattern as the record's getSizeInfo: only an empty array or an oversize size is
            // rejected here.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /* compute the info of size indicator */
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size indicator is defined for this structure, so the result is always this error
            // and sizeInfo is left as passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }

    /// <summary>
    /// A request carrying one int32, iType, with the same pack, unpack, load and visualize shape as
    /// the other two classes. Its packed form is that single field.
    /// </summary>
    public class CSReqBuyExpRelease : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqBuyExpRelease()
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
        /// Validates the array, packs into a TdrWriteBuf over size bytes, and reports usedSize only
        /// on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = pack(ref destBuf, cutVer);

            if (error == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return error;
        }

        /// <summary>
        /// After the usual cutVer clamp, writes iType and nothing else.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

            // The only field, so any write failure here is the whole result.
            ret = destBuf.writeInt32(this.iType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// Reads through a TdrReadBuf and sets usedSize whether or not the read succeeded.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return error;
        }

        /// <summary>
        /// Reads iType after the cutVer clamp. On failure iType may be left unchanged.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

            ret = srcBuf.readInt32(ref this.iType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            return ret;
        }

        /// <summary>
        /// The sole payload of this request, in the same position in pack, unpack, load and
        /// visualize.
        /// </summary>
        public Int32 iType;

        /// <summary>
        /// Validates and wraps the array, then delegates to the buffer-level load below.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType error = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return error;
        }

        /// <summary>
        /// Same as unpack except that disableEndian is called on srcBuf before iType is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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

            ret = srcBuf.readInt32(ref this.iType);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }



            return ret;
        }

        /// <summary>
        /// Renders into a fresh TdrVisualBuf and assigns its text to buffer even if printing
        /// failed.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return ret;
        }

        /// <summary>
        /// Prints iType with its bracketed name at the given indent and separator.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iType]", "{0:d}", this.iType);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /* compute the info of size indicator */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects an empty array or an oversize size; otherwise the fixed result of the
            // overload below is returned.
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

            return ret;
        }

        /* compute the info of size indicator */
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size indicator is defined here either, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
