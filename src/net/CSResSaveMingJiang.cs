/*
 * Response payload reporting a result code, a success byte, the affected ItemPos and the operation
 * byte, encoded through the TDR buffer routines. The byte[] overloads validate the array, wrap it
 * and delegate to buffer overloads that clamp cutVer and handle the fields in wire order: iResult,
 * bSucc, stEquipPos, bOperation. The nested position shares the same read or write buffer, so its
 * encoded size decides where bOperation lands. Every step returns its first error at once, leaving
 * later fields untouched. load differs from unpack only by calling disableEndian first.
 */
namespace net
{
    public class CSResSaveMingJiang : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public CSResSaveMingJiang()
        {
            // Every serialization and visualize path calls into stEquipPos directly, so it is
            // created here and reused rather than replaced on each read.
            this.stEquipPos = new ItemPos();
        }

        public static readonly uint BASEVERSION = 1;
        public byte bOperation;
        /// <summary>
        /// One byte read right after the four-byte iResult, so it sits at offset 4 from the start
        /// of this message.
        /// </summary>
        public byte bSucc;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// First field on the wire, a signed 32-bit value printed in decimal.
        /// </summary>
        public int iResult;
        /// <summary>
        /// Starts at offset 5 from the start of this message, after iResult and bSucc.
        /// </summary>
        public ItemPos stEquipPos;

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
        /// usedSize is copied from the read buffer after load returns, so on failure it still
        /// reports what was consumed up to the failing field.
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
            // Only the load path calls disableEndian; unpack reads the same four fields without
            // it.
            srcBuf.disableEndian();
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0 or above CURRVERSION becomes CURRVERSION, so 0 and 3 both become 1,
            // and that value is what stEquipPos receives.
            if ((cutVer == 0) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = srcBuf.readInt32(ref this.iResult);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = srcBuf.readUInt8(ref this.bSucc);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // If the nested load fails, iResult and bSucc already hold the new values while
            // bOperation keeps its old one.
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
            return error;
        }

        /// <summary>
        /// On success, buffer is reassigned from destBuf.getBeginPtr() and usedSize is set; on any
        /// error both remain as the caller passed them.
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
            // Writes follow the same order as load and unpack, since fields are identified only by
            // their position in the byte stream.
            error = destBuf.writeInt32(this.iResult);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = destBuf.writeUInt8(this.bSucc);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // The nested pack receives the clamped cutVer and the shared destBuf, so bOperation is
            // written right after whatever ItemPos emits.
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
            return error;
        }

        /// <summary>
        /// As in load, usedSize is taken from the read buffer after unpack returns, including when
        /// it fails.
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
            // Unpack mirrors load's order without disableEndian; a failure at any field leaves the
            // fields before it updated.
            error = srcBuf.readInt32(ref this.iResult);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = srcBuf.readUInt8(ref this.bSucc);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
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
            return error;
        }

        /// <summary>
        /// Output is assembled in a fresh TdrVisualBuf and copied to buffer even when printing
        /// stops on an error.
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
            // Fields are printed in wire order, with iResult and bSucc shown as decimals through
            // {0:d}.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSucc]", "{0:d}", this.bSucc);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            // Header line for the nested position, whose fields follow one level deeper unless
            // indent is negative, so indent 1 gives 2 while -1 stays -1.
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
            // bOperation is printed last at the caller's indent, back at the same level as
            // iResult.
            error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOperation]", "{0:d}",
                this.bOperation);
            if (error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return error;
            }
            return error;
        }
    }
}
