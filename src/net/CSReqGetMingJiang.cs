/*
 * Request payload of one unsigned 64-bit equipment identifier, moved through the TDR routines. The
 * byte[] overloads validate the array, wrap it and delegate to TdrReadBuf or TdrWriteBuf overloads
 * that clamp cutVer and then read or write ullEquipGID, returning any error at once. load differs
 * from unpack only by calling disableEndian first. visualize prints the identifier as a decimal
 * line.
 */
namespace net
{
    public class CSReqGetMingJiang : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// The sole field on the wire, eight bytes as a UInt64, so the whole message is this one
        /// value.
        /// </summary>
        public ulong ullEquipGID;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType temp = TdrError.ErrorType.TDR_NO_ERROR;
            return temp;
        }

        /// <summary>
        /// Checks only that the array is non-empty and that size fits it; past those checks the
        /// TdrReadBuf overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo keeps its
        /// incoming value.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType temp = this.getSizeInfo(srcBuf, ref sizeInfo);
            return temp;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

        /// <summary>
        /// Rejects a null or empty array and a size beyond its length before wrapping it; usedSize
        /// is then copied from the read buffer even when load fails.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (buffer.GetLength(0) == 0)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType temp = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return temp;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian runs only on this load path; unpack omits it.
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or anything above CURRVERSION becomes CURRVERSION, so with both
            // versions at 1 every input ends as 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = srcBuf.readUInt64(ref this.ullEquipGID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// On success, buffer is reassigned from destBuf.getBeginPtr() and usedSize is set; on any
        /// error both are left as the caller passed them.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (buffer.GetLength(0) == 0)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType temp = this.pack(ref destBuf, cutVer);
            if (temp == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return temp;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A single write, with no count or length prefix ahead of the identifier.
            error = destBuf.writeUInt64(this.ullEquipGID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// As in load, usedSize reflects the read buffer after unpack returns, including when it
        /// fails.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (buffer.GetLength(0) == 0)
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            if (size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType temp = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return temp;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // Reads the eight identifier bytes directly, matching pack's single write.
            error = srcBuf.readUInt64(ref this.ullEquipGID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Builds the text in a fresh TdrVisualBuf and hands it back through buffer even when
        /// printing fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType temp = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return temp;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // Prints the identifier under the label [ullEquipGID] in the {0:d} decimal format, at
            // the caller's indent.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEquipGID]", "{0:d}",
                this.ullEquipGID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }
    }
}
