/*
 * Converts three numeric fields to and from a byte stream through the TDR buffer types, and can
 * also produce a text dump of them. The byte[] overloads of pack, unpack, load and getSizeInfo
 * check the caller's array and wrap it in a TdrWriteBuf or TdrReadBuf. They then hand off to the
 * buffer overloads, which do the work. A containing structure can call the buffer overloads
 * directly so that it shares one cursor with its own fields. Each step returns a
 * TdrError.ErrorType and stops at the first code other than TDR_NO_ERROR instead of throwing.
 */
namespace net
{
    using System.Runtime.CompilerServices;

    public class PlayerStatisticsNode : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Fields are encoded in declaration order: bFuncNO, iFuncValue, iTotalNum. pack, unpack
        /// and load must keep that same sequence, or bytes are read back into the wrong fields.
        /// </summary>
        public byte bFuncNO;
        public int iFuncValue;
        public int iTotalNum;

        /// <summary>
        /// Both versions are 1, so after the clamp in pack, unpack and load every cutVer (0, 1 or
        /// 7, say) resolves to 1, and no field is gated by version.
        /// </summary>
        public static readonly uint BASEVERSION = 1u;
        public static readonly uint CURRVERSION = 1u;

        public PlayerStatisticsNode()
        {
        }

        /// <summary>
        /// There is nothing to initialise; this always reports success and leaves the fields
        /// untouched.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            return eType;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array, or a size larger than the array, before any buffer
            // object is built.
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType eType = this.pack(ref destBuf, cutVer);
            // buffer and usedSize are updated only on success; on failure the caller's usedSize
            // keeps the value it was passed with.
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
            // A cutVer of 0 means the newest version, and a request newer than this type knows is
            // lowered to CURRVERSION.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The first failing write ends the method, and fields written before it stay in
            // destBuf.
            eType = destBuf.writeUInt8(this.bFuncNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = destBuf.writeInt32(this.iFuncValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = destBuf.writeInt32(this.iTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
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
            // usedSize is set even when unpacking fails, so it then reports whatever
            // srcBuf.getUsedSize gives at the point where reading stopped.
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
            eType = srcBuf.readUInt8(ref this.bFuncNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = srcBuf.readInt32(ref this.iFuncValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = srcBuf.readInt32(ref this.iTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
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

        /// <summary>
        /// The field sequence matches unpack; the only difference is that disableEndian is called
        /// on srcBuf before anything is read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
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
            eType = srcBuf.readUInt8(ref this.bFuncNO);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = srcBuf.readInt32(ref this.iFuncValue);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = srcBuf.readInt32(ref this.iTotalNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            return eType;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType eType = this.visualize(ref destBuf, indent, separator);
            // buffer receives the text built so far even when visualize returned an error part
            // way.
            buffer = destBuf.getVisualBuf();
            return eType;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType eType = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field is printed as its bracketed name with a decimal value from the "{0:d}"
            // format, in the same order as the encoding.
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFuncNO]", "{0:d}", new object[] { this.bFuncNO });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFuncValue]", "{0:d}", new object[] { this.iFuncValue });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            eType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalNum]", "{0:d}", new object[] { this.iTotalNum });
            if (TdrError.ErrorType.TDR_NO_ERROR != eType)
            {
                return eType;
            }
            return eType;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType eType = this.getSizeInfo(srcBuf, ref sizeInfo);
            return eType;
        }

        /// <summary>
        /// No size field is defined for this type, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
