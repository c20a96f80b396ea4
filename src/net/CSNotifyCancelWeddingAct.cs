/*
 * Writes one 32-bit integer, iResult, to a byte stream and reads it back, and can print it as
 * text. Each byte-array overload checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and
 * passes it to the matching buffer overload. That overload settles the version and then moves the
 * field. pack pairs with unpack, and load reads the same field after calling disableEndian on the
 * read buffer. The size-info query is not supported and always returns an error.
 */
namespace net
{
    public class CSNotifyCancelWeddingAct : IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public CSNotifyCancelWeddingAct()
	    {
	    }

	    /// <summary>
	    /// Lowest version the layout accepts. If cutVer is still below this after adjustment, the
	    /// call returns TDR_ERR_CUTVER_TOO_SMALL.
	    /// </summary>
	    public static readonly uint BASEVERSION = 1;

	    /// <summary>
	    /// Highest version. A cutVer of 0, or any cutVer above this value, is lowered to it.
	    /// </summary>
	    public static readonly uint CURRVERSION = 1;


		/// <summary>
		/// There is nothing to set up, so this reports success and leaves iResult as it is.
		/// </summary>
		public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    return iRet;
	    }

	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    // Rejects a null or empty array, and a size larger than the array. For example, a
		    // 4-byte array with size 8 fails here before any buffer object is built.
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
			    // buffer and usedSize change only on success. On any error both keep the values
			    // the caller passed in.
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }
		    return iRet;		
	    }

	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    // With both constants at 1, every cutVer becomes 1 here (0 becomes 1, 7 becomes 1), so
		    // the BASEVERSION check below cannot fail unless BASEVERSION is raised.
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    iRet = destBuf.writeInt32(this.iResult);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    return iRet;
	    }

	    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

		    // usedSize is set even when iRet reports an error, so it shows what the read buffer
		    // consumed before the failure.
		    usedSize = srcBuf.getUsedSize();

		    return iRet;
	    }

	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    iRet = srcBuf.readInt32(ref this.iResult);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    return iRet;
	    }

	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }
		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

		    usedSize = srcBuf.getUsedSize();

		    return iRet;
	    }

	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	    {
            // This runs before the version check, so the read buffer's endian setting changes even
            // when the method then returns an error.
            srcBuf.disableEndian();

		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
		    iRet = srcBuf.readInt32(ref this.iResult);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    return iRet;
	    }

	    public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	    {
		    TdrVisualBuf dstBuf = new TdrVisualBuf();

		    TdrError.ErrorType iRet = visualize(ref dstBuf, indent, separator);

		    // The text is copied out even if printing failed, so the caller can get partial output
		    // together with the error code.
		    buffer = dstBuf.getVisualBuf();

		    return iRet;

	    }

	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iResult]", "{0:d}", this.iResult);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    return iRet;
	    }

	    public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	    {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
	    }

	    public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No size info is kept for this type. sizeInfo is left unchanged and this error is
            // always returned, including through the byte-array overload once its checks pass.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

        /// <summary>
        /// The only serialized field. pack, unpack and load all move it as a 32-bit integer.
        /// </summary>
        public int iResult;
    }
}
