/*
 * Wraps one WeddingActInfo record and hands every operation to it. pack, unpack and load each
 * settle the version and then call the same method on stActInfo with the same buffer, so the
 * nested record alone decides the bytes. For display, a header line for the member is printed
 * first, then the nested record's own output one indent level deeper. The byte-array overloads
 * only check the array and wrap it in a read or write buffer. The size-info query always returns
 * an error.
 */
namespace net
{
    public class CSNotifyWeddingActInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public CSNotifyWeddingActInfo()
	    {
            // The nested record is created here so pack, unpack, load and visualize can call it
            // directly. The field is public, so setting it to null makes those calls throw.
            stActInfo = new WeddingActInfo();
	    }

	    public static readonly uint BASEVERSION = 1;

	    public static readonly uint CURRVERSION = 1;


		public TdrError.ErrorType construct()
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		    return iRet;
	    }

	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    // Rejects a null or empty array, or a size larger than its length, before the nested
		    // record sees any buffer.
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
			    // These run only when the nested pack succeeded. After a failure the caller's
			    // array and usedSize stay unchanged.
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }
		    return iRet;		
	    }

	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    // Every cutVer becomes 1 while both constants are 1. The adjusted value is what the
		    // nested record receives, so it never sees 0 or a version above CURRVERSION.
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    // This record adds no bytes of its own. Its packed form is exactly the packed form of
		    // stActInfo.
		    iRet = this.stActInfo.pack(ref destBuf, cutVer);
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

		    // This is assigned whether or not the nested unpack succeeded, so after a failure it
		    // reports how far reading got.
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
		    iRet = this.stActInfo.unpack(ref srcBuf, cutVer);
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
            // disableEndian is called on the shared read buffer before delegating. The nested load
            // calls it again on the same buffer, and it is set even if the version check below
            // fails.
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
		    // load must stay paired with the nested load rather than unpack, because the two read
		    // paths may lay out the data differently.
		    iRet = this.stActInfo.load(ref srcBuf, cutVer);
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

		    buffer = dstBuf.getVisualBuf();

		    return iRet;

	    }

	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    // Prints the member name as a header before the nested fields, so the nested record's
		    // lines appear under it.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActInfo]", true);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // A negative indent is passed down unchanged. A non-negative indent goes up by one, so
		    // indent 0 prints the nested fields at level 1.
		    if (0 > indent)
		    {
			    iRet = this.stActInfo.visualize(ref destBuf, indent, separator);
		    }
		    else
		    {
			    iRet = this.stActInfo.visualize(ref destBuf, indent + 1, separator);
		    }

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
            // Always returns this error without setting sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

        /// <summary>
        /// The nested record that makes up this record's entire serialized content.
        /// </summary>
        public WeddingActInfo stActInfo;
    }
}
