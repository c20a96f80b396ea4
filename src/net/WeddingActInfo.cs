/*
 * Serializes four single-byte fields followed by two nested records, stXunyouInfo and stXiyanInfo,
 * in one fixed order. pack writes them in that order, and unpack and load read them back in the
 * same order. Each step stops at the first error, so a failure partway through leaves earlier
 * fields already written or read. The two nested records receive the same buffer and the adjusted
 * cutVer, so their bytes follow straight after the four header bytes. visualize prints the four
 * bytes in decimal, then each nested record under its own header one indent level deeper.
 */
namespace net
{
    public class WeddingActInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public WeddingActInfo()
	    {
            // Both nested records are created here so every operation can call them without null
            // checks. Replacing them with null through the public fields makes those calls throw.
            stXunyouInfo = new XunyouInfo();
            stXiyanInfo = new XiyanInfo();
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
		    // Rejects a null or empty array and a size larger than the array, before any byte is
		    // written.
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
			    // Taken only on success. After any failing step, including a nested one, the
			    // caller's array and usedSize are unchanged.
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }
		    return iRet;		
	    }

	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
	    {
		    TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    // Every cutVer becomes 1 while both constants are 1. That adjusted value is what both
		    // nested records receive.
		    if (cutVer == 0 || CURRVERSION < cutVer)
		    {
			    cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    // The wire order is bIsRerun, bIsEnterXiyan, bCurrAct, bWeddingType, stXunyouInfo,
		    // stXiyanInfo. unpack and load read in exactly this order, so reordering or adding a
		    // field here must be mirrored there.
		    iRet = destBuf.writeUInt8(this.bIsRerun);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = destBuf.writeUInt8(this.bIsEnterXiyan);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = destBuf.writeUInt8(this.bCurrAct);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = destBuf.writeUInt8(this.bWeddingType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // The nested records start at byte offset 4, right after the four single-byte fields.
		    iRet = this.stXunyouInfo.pack(ref destBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = this.stXiyanInfo.pack(ref destBuf, cutVer);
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

		    // Set even when a step failed, so it reports how many bytes were consumed up to the
		    // failure.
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
		    // Reads the four bytes in the same order pack wrote them. A short buffer stops at the
		    // first failed read, and fields read before it keep their new values.
		    iRet = srcBuf.readUInt8(ref this.bIsRerun);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = srcBuf.readUInt8(ref this.bIsEnterXiyan);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = srcBuf.readUInt8(ref this.bCurrAct);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = srcBuf.readUInt8(ref this.bWeddingType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // Nested unpack, not load, so each nested record uses its own unpack layout here.
		    iRet = this.stXunyouInfo.unpack(ref srcBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = this.stXiyanInfo.unpack(ref srcBuf, cutVer);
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
            // Set on the shared read buffer before anything is read. The nested loads receive the
            // same buffer object and call it again.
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
		    iRet = srcBuf.readUInt8(ref this.bIsRerun);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = srcBuf.readUInt8(ref this.bIsEnterXiyan);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = srcBuf.readUInt8(ref this.bCurrAct);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = srcBuf.readUInt8(ref this.bWeddingType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // load stays paired with the nested loads. For stXiyanInfo this path reads a fixed
		    // number of entries, so it can consume a different number of bytes than unpack.
		    iRet = this.stXunyouInfo.load(ref srcBuf, cutVer);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = this.stXiyanInfo.load(ref srcBuf, cutVer);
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

		    // Each single-byte field is printed in decimal under its bracketed name, in wire
		    // order.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bIsRerun]", "{0:d}", this.bIsRerun);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bIsEnterXiyan]", "{0:d}", this.bIsEnterXiyan);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bCurrAct]", "{0:d}", this.bCurrAct);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bWeddingType]", "{0:d}", this.bWeddingType);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // A header line for the nested record, printed before its fields.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stXunyouInfo]", true);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // A negative indent is passed down unchanged. Otherwise the nested record prints one
		    // level deeper, for example indent 2 becomes 3.
		    if (0 > indent)
		    {
			    iRet = this.stXunyouInfo.visualize(ref destBuf, indent, separator);
		    }
		    else
		    {
			    iRet = this.stXunyouInfo.visualize(ref destBuf, indent + 1, separator);
		    }

		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // Same header-then-nested pattern as stXunyouInfo, so the two nested records print in
		    // wire order.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stXiyanInfo]", true);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    if (0 > indent)
		    {
			    iRet = this.stXiyanInfo.visualize(ref destBuf, indent, separator);
		    }
		    else
		    {
			    iRet = this.stXiyanInfo.visualize(ref destBuf, indent + 1, separator);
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
            // No size info exists for this type. sizeInfo is left unchanged and this error is
            // always returned.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

        /// <summary>
        /// Single-byte fields in wire order, each moved as one unsigned byte.
        /// </summary>
        public byte bIsRerun;
        public byte bIsEnterXiyan;
        public byte bCurrAct;
        public byte bWeddingType;
        /// <summary>
        /// Nested records serialized after the four bytes. Their layout is defined by their own
        /// classes.
        /// </summary>
        public XunyouInfo stXunyouInfo;
        public XiyanInfo stXiyanInfo;
    }
}
