/*
 * Converts a group attribute record to and from TDR buffers: ullGroupID, then iAttrID, then the
 * nested GroupAttrInfo stAttrInfo. Every stAttrInfo call (pack, unpack, load, visualize) also
 * receives iAttrID widened to long. iAttrID is always handled just before stAttrInfo, so on the
 * read paths that argument comes from the value just read. The byte-array overloads validate and
 * wrap the buffer, and load turns off endian handling first.
 */
namespace net
{
    public class tbGroupAttrData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// First field on the wire, 64 bits.
        /// </summary>
        public ulong ullGroupID;	/*ID*/
        /// <summary>
        /// Second field. Its value is also passed to every stAttrInfo call, so it must be written
        /// or read before stAttrInfo.
        /// </summary>
        public int iAttrID;	/*ID*/
        /// <summary>
        /// The constructor allocates it, and every method uses it without a null check.
        /// </summary>
        public GroupAttrInfo stAttrInfo;

        /// <summary>
        /// cutVer values from 1 to 22 pass through unchanged and are forwarded to stAttrInfo. 0 or
        /// anything above 22 becomes 22; for example, 30 becomes 22.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 22;

        // default constructor
        public tbGroupAttrData()
        {
            // alloc memory for object pointer in constructor
            this.stAttrInfo = new GroupAttrInfo();

        }

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

            return __ret;
        }

        /// <summary>
        /// Checks the buffer and packs. buffer and usedSize change only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType __ret = pack(ref destBuf, cutVer);
            if (__ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return __ret;
        }


        /// <summary>
        /// Writes the two ids, then stAttrInfo, stopping at the first error.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

            if((cutVer == 0) || (CURRVERSION < cutVer))
            {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
            {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        __ret = destBuf.writeUInt64(ullGroupID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = destBuf.writeInt32(iAttrID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        // Widens iAttrID to the long type that the GroupAttrInfo calls take.
	        long iAttrID2AttrID= (long)iAttrID;


	        // Receives the clamped cutVer together with the widened iAttrID.
	        __ret = stAttrInfo.pack(iAttrID2AttrID, ref destBuf, cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        return __ret;
        }


        /// <summary>
        /// usedSize is filled in on both success and failure.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
	        if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType __ret = __ret = unpack(ref srcBuf, cutVer);
	        usedSize = srcBuf.getUsedSize();
	        return __ret;
        }


        /// <summary>
        /// Reads in the same order pack writes.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if((cutVer == 0) || (CURRVERSION < cutVer))
            {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
            {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        __ret = srcBuf.readUInt64(ref ullGroupID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readInt32(ref iAttrID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        // The widened iAttrID just read goes into stAttrInfo.unpack, so a corrupt iAttrID is
	        // passed straight through with the rest of the bytes.
	        long iAttrID2AttrID= (long)iAttrID;

	        __ret = stAttrInfo.unpack(iAttrID2AttrID, ref srcBuf, cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        return __ret;
        }


        /// <summary>
        /// usedSize is filled in on both success and failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType __ret = __ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return __ret;
        }


        /// <summary>
        /// Same order as unpack, after turning off the read buffer's endian handling; it calls
        /// stAttrInfo.load instead of unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if((cutVer == 0) || (CURRVERSION < cutVer))
            {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
            {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }

	        __ret = srcBuf.readUInt64(ref ullGroupID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readInt32(ref iAttrID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        long iAttrID2AttrID= (long)iAttrID;

	        __ret = stAttrInfo.load(iAttrID2AttrID, ref srcBuf, cutVer);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        return __ret;
        }

        /// <summary>
        /// Returns whatever text was built, even after an error.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType __ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return __ret;
        }

        /// <summary>
        /// Prints the two ids, a header line for stAttrInfo, then its contents. A negative indent
        /// is passed on unchanged; otherwise the contents are printed one level deeper.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

            __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullGroupID]", "{0:d}", ullGroupID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttrID]", "{0:d}", iAttrID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttrInfo]", true);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        long iAttrID2AttrID= (long)iAttrID;

	        if (0 > indent)
            {
		        __ret = stAttrInfo.visualize(iAttrID2AttrID, ref destBuf, indent, separator);
	        }
            else
            {
		        __ret = stAttrInfo.visualize(iAttrID2AttrID, ref destBuf, indent + 1, separator);
	        }

	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        return __ret;
        }

        /// <summary>
        /// After the length checks it delegates, and the delegate always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
	        if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	        }

	        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	        TdrError.ErrorType __ret = getSizeInfo(srcBuf, ref sizeInfo);
	        return __ret;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
};
