/*
 * Request payload made of an ItemPos, an operation byte and a 64-bit equipment identifier, moved
 * through the TDR buffer routines. The byte[] overloads validate the array, wrap it and delegate
 * to buffer overloads. Those overloads clamp cutVer and process the nested stEquipPos first,
 * passing the same buffer and cutVer down so that it advances the shared position, then
 * bOperation, then ullEquipGID. Each step returns the first error it meets, leaving later fields
 * unread or unwritten. The ItemPos made by the constructor is reused by every load and unpack.
 */
namespace net
{
    public class CSReqSaveMingJiang : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSReqSaveMingJiang()
        {
            // Every serialization and visualize path calls into stEquipPos directly, so it is
            // created here and must stay non-null.
            this.stEquipPos = new ItemPos();
        }

        public static readonly uint BASEVERSION = 1;
        /// <summary>
        /// A single byte, written after stEquipPos on the wire even though it is declared first.
        /// </summary>
        public byte bOperation;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Nested position record that comes first on the wire; its own pack, load and unpack
        /// receive this message's clamped cutVer.
        /// </summary>
        public ItemPos stEquipPos;
        /// <summary>
        /// Last on the wire: the layout is the ItemPos bytes, then 1 byte of bOperation, then 8
        /// bytes of ullEquipGID.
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
        /// usedSize is copied from the read buffer after load returns, whether it succeeded or not,
        /// and covers the bytes stEquipPos consumed.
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
            // disableEndian is called before stEquipPos.load reads from the same buffer; the
            // unpack path skips this call.
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // The clamped cutVer, not the caller's, is what stEquipPos receives, so a caller's 0
            // reaches it as 1.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The nested position is read first; if it fails, bOperation and ullEquipGID keep
            // their previous values.
            error = this.stEquipPos.load(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = srcBuf.readUInt8(ref this.bOperation);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = srcBuf.readUInt64(ref this.ullEquipGID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// buffer and usedSize change only after a fully successful pack; a failure in any of the
        /// three fields leaves both as passed in.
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
            // The order must match load and unpack exactly, because nothing on the wire separates
            // or labels the fields.
            error = this.stEquipPos.pack(ref destBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeUInt8(this.bOperation);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeUInt64(this.ullEquipGID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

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
            // The nested unpack shares srcBuf, so the bytes it consumes decide where bOperation is
            // read from.
            error = this.stEquipPos.unpack(ref srcBuf, cutVer);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = srcBuf.readUInt8(ref this.bOperation);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = srcBuf.readUInt64(ref this.ullEquipGID);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }

        /// <summary>
        /// Text is produced into a new TdrVisualBuf and copied to buffer regardless of the result.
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
            // Prints a header for the nested position, then its fields one level deeper unless
            // indent is negative, so indent 0 puts them at 1.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipPos]", true);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            if (0 > indent)
            {
                error = this.stEquipPos.visualize(ref destBuf, indent, separator);
            }
            else
            {
                error = this.stEquipPos.visualize(ref destBuf, indent + 1, separator);
            }
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // Visualization follows the wire order, so the text and the bytes list the fields
            // alike.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOperation]", "{0:d}",
                this.bOperation);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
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
