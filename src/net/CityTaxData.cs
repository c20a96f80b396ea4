/*
 * Serializes a map ID and a tax rate, both 32-bit integers, to and from TDR buffers, and renders
 * them as text. Each byte-array entry point checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf and hands off to the overload that takes that buffer. That overload clamps the
 * requested version and then moves the two fields in a fixed order. unpack and load read the same
 * sequence, but load first calls disableEndian on the source, and every step stops at the first
 * error it gets.
 */
namespace net
{
    public class CityTaxData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Both fields go on the wire in declaration order, iMapID first and then iTaxRate.
        /// Reordering them changes the layout for every reader and writer.
        /// </summary>
        public int iMapID;
        public int iTaxRate;
        /// <summary>
        /// Both constants are 1, so every cutVer passed to pack, unpack or load ends up as 1; for
        /// example, 0 becomes 1 and 7 becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1U;
        public static readonly uint CURRVERSION = 1U;
        /// <summary>
        /// No field needs setting up, so this only reports success.
        /// </summary>
        public TdrError.ErrorType construct(){
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }
        /// <summary>
        /// A null or empty array, or a size larger than the array, is refused before anything is
        /// written. buffer and usedSize are reassigned only on success, so after a failure usedSize
        /// keeps the caller's value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref hostBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                buffer = hostBuf.getBeginPtr();
                usedSize = hostBuf.getUsedSize();
            }
            return ret;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION, so callers can
            // pass 0 to get the current layout.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // A failure on iTaxRate returns after iMapID's four bytes are already in destBuf.
            ret = destBuf.writeInt32(iMapID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iTaxRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// Unlike pack, usedSize is assigned even when reading fails, so it shows how far the
        /// reader got.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer){
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The read order must match the order pack writes in, or the two values come back
            // swapped.
            ret = srcBuf.readInt32(ref iMapID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iTaxRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref hostBuf, cutVer);
            usedSize = hostBuf.getUsedSize();
            return ret;
        }
        /// <summary>
        /// Same field sequence as unpack. The only difference is the disableEndian call on srcBuf,
        /// which is made before the version check and before any read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref iMapID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iTaxRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// The text is built in a fresh TdrVisualBuf and copied into buffer even when a field fails
        /// to print, so buffer can hold partial output.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf hotBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref hotBuf, indent, separator);
            buffer = hotBuf.getVisualBuf();
            return ret;
        }
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            // Each field prints under its bracketed name in decimal, iMapID before iTaxRate.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMapID]", "{0:d}", iMapID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaxRate]", "{0:d}", iTaxRate);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            return ret;
        }
        /// <summary>
        /// This overload checks and wraps the array, but the overload it calls returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input, so sizeInfo is never assigned.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(hostBuf, ref sizeInfo);
            return ret;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    } // public class CityTaxData : IPackable, IUnpackable, tsf4g_csharp_interface
} // namespace net
