/*
 * Serializes a state byte, an entry count and an array of up to 4 XiyanHostActInfo entries. pack
 * and unpack move only the first bHostActCnt entries, so the byte length depends on the count.
 * load reads the count but always reads 4 entries. visualize prints the two bytes, then each
 * counted entry under an indexed header. The count and the array length must stay consistent: pack
 * refuses a count above 4 or above the array length, and unpack grows the array when it is too
 * short.
 */
namespace net
{
    public class XiyanInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {
	    public XiyanInfo()
	    {
	        // Allocates all 4 slots up front, so pack and load work for any count from 0 to 4
	        // without reallocating.
	        astHostAct = new XiyanHostActInfo[4];
		    for (int i = 0; i < 4; i++)
		    {
			    astHostAct[i] = new XiyanHostActInfo();
		    }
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
		    if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		    {
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    // Wraps the caller's array up to size and delegates. Invalid arrays were refused just
		    // above.
		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		    TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

		    if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		    {
			    buffer = destBuf.getBeginPtr();
			    usedSize = destBuf.getUsedSize();
		    }
		    return iRet;		
	    }

	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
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

		    // bState and then the count go out first, so a reader learns the count before any
		    // entry bytes.
		    iRet = destBuf.writeUInt8(this.bState);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = destBuf.writeUInt8(this.bHostActCnt);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // Checked after the count byte is written, so on this error the buffer already holds
		    // bState and the count. For example, a count of 5 writes two bytes and returns
		    // TDR_ERR_REFER_SURPASS_COUNT.
		    if (4 < this.bHostActCnt)
		    {
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }

		    // The array is public and can be replaced with a shorter one. This check prevents
		    // indexing past its end in the loop below.
		    if (this.astHostAct.Length < this.bHostActCnt)
		    {
			    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		    }
		    // Only the counted entries are packed. A count of 2 produces bState, 2, entry 0, entry
		    // 1, and slots 2 and 3 are ignored.
		    for (int i = 0; i < this.bHostActCnt; i++)
		    {
			    iRet = this.astHostAct[i].pack(ref destBuf, cutVer);
			    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			    {
				    return iRet;
			    }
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

		    // Assigned whether or not unpack succeeded.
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
		    iRet = srcBuf.readUInt8(ref this.bState);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    iRet = srcBuf.readUInt8(ref this.bHostActCnt);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // A count above 4 is rejected after both bytes are read and before any entry is
		    // touched.
		    if (4 < this.bHostActCnt)
		    {
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }

		    // The array is replaced only when it is too short. The new array has exactly
		    // bHostActCnt fresh entries, so a count of 3 against a 2-slot array gives 3 slots. A
		    // longer array is reused, and its entries past the count keep their old contents.
		    if (this.astHostAct.Length < this.bHostActCnt) 
		    {
			    this.astHostAct = new XiyanHostActInfo[this.bHostActCnt];
			    for (int i = 0; i < this.bHostActCnt; i++)
			    {
				    this.astHostAct[i] = new XiyanHostActInfo();
			    }
		    }

		    // Reads exactly bHostActCnt entries, matching what pack wrote.
		    for (int i = 0; i < this.bHostActCnt; i++)
		    {
			    iRet = this.astHostAct[i].unpack(ref srcBuf, cutVer);
			    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			    {
				    return iRet;
			    }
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
            // Set on the shared read buffer before reading. Each entry's load receives the same
            // buffer.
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
		    iRet = srcBuf.readUInt8(ref this.bState);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // The count is stored but does not decide how many entries load reads, and it is not
		    // compared with 4 on this path.
		    iRet = srcBuf.readUInt8(ref this.bHostActCnt);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // Makes sure 4 slots exist. A shorter array is replaced with 4 fresh entries, and a
		    // longer one is kept.
		    if (this.astHostAct.Length < 4) 
		    {
			    this.astHostAct = new XiyanHostActInfo[4];
			    for (int i = 0; i < 4; i++)
			    {
				    this.astHostAct[i] = new XiyanHostActInfo();
			    }
		    }

		    // Always loads 4 entries whatever bHostActCnt holds. A record with count 1 still
		    // consumes 4 entries here, where unpack would consume 1.
		    for (int i = 0; i < 4; i++)
		    {
			    iRet = this.astHostAct[i].load(ref srcBuf, cutVer);
			    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			    {
				    return iRet;
			    }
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

		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bState]", "{0:d}", this.bState);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // The count is printed in hex with two digits, for example 3 prints as 0x03, while
		    // bState prints in decimal.
		    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bHostActCnt]", "0x{0:x2}", this.bHostActCnt);
		    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		    {
			    return iRet;
		    }

		    // Stops before printing any entry when the count exceeds 4. The two lines already
		    // printed stay in the output.
		    if (4 < this.bHostActCnt)
		    {
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }

		    for (int i = 0; i < this.bHostActCnt; i++)
		    {
			    // Null slots within the count are skipped silently, so the printed indices can
			    // have gaps.
			    if (this.astHostAct[i] == null)
			    {
				    continue;
			    }
			    // The index overload labels each entry's header with its position i.
			    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astHostAct]", i, true);
			    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			    {
				    return iRet;
			    }

			    // A negative indent is passed down unchanged. Otherwise each entry prints one
			    // level deeper.
			    if (0 > indent)
			    {
				    iRet = this.astHostAct[i].visualize(ref destBuf, indent, separator);
			    }
			    else
			    {
				    iRet = this.astHostAct[i].visualize(ref destBuf, indent + 1, separator);
			    }

			    if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			    {
				    return iRet;
			    }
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
            // Always returns this error and leaves sizeInfo as it was, including when called
            // through the byte-array overload.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	    }

        public byte bState;
        /// <summary>
        /// Number of astHostAct entries that pack, unpack and visualize handle. pack and unpack
        /// reject values above 4.
        /// </summary>
        public byte bHostActCnt;
        /// <summary>
        /// After unpack it can be longer than bHostActCnt, and only the first bHostActCnt entries
        /// are current.
        /// </summary>
        public XiyanHostActInfo[] astHostAct;
    }
}
