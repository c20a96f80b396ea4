/*
 * Holds a title entry of three fields and serialises it through the TDR read and write buffers,
 * with one field included only from a given version on. As in PlayerStatisticsNode, the byte[]
 * overloads validate and wrap the array and the buffer overloads do the work. That lets TitleData
 * feed several entries through one shared buffer. iTitleID and bPriority are always encoded.
 * iExpireTime is encoded only when the effective cutVer is at least VERSION_iExpireTime, so the
 * writer and the reader must use the same cutVer or the stream falls out of step.
 */
namespace net
{
    public class PriviLedgeTitleInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Encoding order is iTitleID, bPriority, then the optional iExpireTime, and pack, unpack
        /// and load must keep it.
        /// </summary>
        public int iTitleID;
        public byte bPriority;
        public int iExpireTime;

        public static readonly uint BASEVERSION = 1u;
        /// <summary>
        /// CURRVERSION equals VERSION_iExpireTime. The default cutVer of 0 is raised to 4 and so
        /// includes iExpireTime, while an explicit cutVer of 1 to 3 leaves it out.
        /// </summary>
        public static readonly uint CURRVERSION = 4u;
        /// <summary>
        /// This is the lowest effective cutVer at which iExpireTime is part of the encoded form.
        /// </summary>
        public static readonly uint VERSION_iExpireTime = 4u;

        public PriviLedgeTitleInfo()
        {
        }

        /// <summary>
        /// There is nothing to initialise; this always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            return eType;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // A null or empty array, or a size beyond the array's length, is rejected before a
            // write buffer is created.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType eType = this.pack(ref destBuf, cutVer);
            // The caller's buffer and usedSize change only when every field was written.
            if (TdrError.ErrorType.TDR_NO_ERROR == eType)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return eType;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            // Examples: cutVer 0 or 9 becomes 4, and cutVer 2 stays 2.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            eType = destBuf.writeInt32(this.iTitleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = destBuf.writeUInt8(this.bPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            // Worked case: cutVer 3 writes only iTitleID and bPriority, while cutVer 4 also writes
            // iExpireTime.
            if (VERSION_iExpireTime <= cutVer)
            {
                eType = destBuf.writeInt32(this.iExpireTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            return eType;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType eType = this.unpack(ref srcBuf, cutVer);
            // usedSize is set on both success and failure, from the read buffer's own count.
            usedSize = srcBuf.getUsedSize();
            return eType;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            eType = srcBuf.readInt32(ref this.iTitleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = srcBuf.readUInt8(ref this.bPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            // This gate must mirror the one in pack. A stream packed at cutVer 3 holds no expiry
            // value, so reading it at 4 would consume bytes that belong to whatever follows this
            // entry.
            if (VERSION_iExpireTime <= cutVer)
            {
                eType = srcBuf.readInt32(ref this.iExpireTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            else
            {
                // When the field is absent from the stream, iExpireTime is reset to 0 instead of
                // keeping a value from an earlier decode into this instance.
                this.iExpireTime = 0;
            }
            return eType;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType eType = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return eType;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called before any read; the version gate and field order that
            // follow match unpack exactly.
            srcBuf.disableEndian();
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            eType = srcBuf.readInt32(ref this.iTitleID);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = srcBuf.readUInt8(ref this.bPriority);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            if (VERSION_iExpireTime <= cutVer)
            {
                eType = srcBuf.readInt32(ref this.iExpireTime);
                if (TdrError.ErrorType.TDR_NO_ERROR != eType)
                {
                    return eType;
                }
            }
            else
            {
                // As in unpack, a cutVer below 4 leaves iExpireTime at 0.
                this.iExpireTime = 0;
            }
            return eType;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType eType = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return eType;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTitleID]", "{0:d}", new object[] { this.iTitleID });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPriority]", "{0:d}", new object[] { this.bPriority });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            // iExpireTime is printed whatever the version, so an entry decoded at cutVer below 4
            // shows 0 here.
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExpireTime]", "{0:d}", new object[] { this.iExpireTime });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            return eType;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Only the length and the size bound are checked; the read buffer is then passed to
            // the overload below.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType eType = this.getSizeInfo(srcBuf, ref sizeInfo);
            return eType;
        }

        /// <summary>
        /// No size field is defined for this type, so this always fails with
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
