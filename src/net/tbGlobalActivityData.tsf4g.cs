/*
 * Converts an activity record to and from TDR buffers. The record is szOpenID as a zero-terminated
 * byte string, then ullRoleID, dwWorldID, iRecordTime, llThanksBackActBindGold and
 * bCanJoinThanksBackAct. pack reserves a 4-byte size slot, writes the string bytes and a zero,
 * then fills the slot with the body size before writing the fixed fields. unpack reads that size
 * and checks the string against it. load instead reads szOpenID as a fixed 128-byte field with
 * endian handling turned off, so the two read paths expect different layouts.
 */
namespace net
{
    public class tbGlobalActivityData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// The constructor allocates 128 bytes. unpack swaps in an array of exactly the body size
        /// when the current one is smaller, and load makes sure it holds at least 128 bytes.
        /// </summary>
        public byte[] szOpenID;
        /// <summary>
        /// Largest allowed size including the terminator. pack needs the text to be shorter than
        /// this, so 127 text bytes give the largest body, 128 bytes.
        /// </summary>
        public static readonly uint LENGTH_szOpenID = 128;	/*CHAR[128]*/
        public ulong ullRoleID;	/*id*/
        public uint dwWorldID;	/*id*/
        public int iRecordTime;
        public long llThanksBackActBindGold;
        /// <summary>
        /// The only field visualize prints as two hex digits; the others are decimal.
        /// </summary>
        public byte bCanJoinThanksBackAct;

        /// <summary>
        /// Both versions are 1, so every cutVer becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        // default constructor
        public tbGlobalActivityData()
        {
            // alloc memory for object pointer in constructor
            this.szOpenID = new byte[128];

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

	        // iBegin records where the size prefix goes. Reserving 4 bytes lets the body be
	        // written first and its size filled in afterwards.
	        int iBegin = destBuf.getUsedSize();
	        __ret = destBuf.reserve(4);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }

	        // The body size is measured from here, after the prefix.
	        int iBodyBegin = destBuf.getUsedSize();
	        int iStrLen = TdrTypeUtil.cstrlen(szOpenID);
	        // A length of 128 or more would leave no room for the terminator within
	        // LENGTH_szOpenID.
	        if (iStrLen >= 128)
            {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }

	        __ret = destBuf.writeCString(szOpenID, iStrLen);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        // Writes the terminator after the iStrLen text bytes, so the body is iStrLen + 1
	        // bytes; for example, a 10-byte ID gives dwBodySize 11.
	        __ret = destBuf.writeUInt8(0);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
                return __ret;
	        }


	        uint dwBodySize = (uint)(destBuf.getUsedSize() - iBodyBegin);
	        // Fills the reserved slot at iBegin, which lies before the string body.
	        __ret = destBuf.writeUInt32(dwBodySize, iBegin);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        // The remaining fields are fixed-width and follow the string in declaration order.
	        __ret = destBuf.writeUInt64(ullRoleID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = destBuf.writeUInt32(dwWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = destBuf.writeInt32(iRecordTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = destBuf.writeInt64(llThanksBackActBindGold);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = destBuf.writeUInt8(bCanJoinThanksBackAct);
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

	        uint dwBodySize = 0;
	        // Reads the 4-byte size that pack placed before the string body.
	        __ret = srcBuf.readUInt32(ref dwBodySize);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }

	        // The body must fit in the bytes still unread.
	        if (dwBodySize > srcBuf.getLeftSize())
            {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }

	        // The array only grows here, to exactly dwBodySize bytes; a body larger than 128 bytes
	        // is rejected.
	        if (dwBodySize > szOpenID.GetLength(0))
            {
		        if (dwBodySize <= LENGTH_szOpenID)
                {
			        szOpenID = new byte[dwBodySize];
		        }
                else
                {
			        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		        }
	        }

	        // A body of 0 passes the checks above, but it must hold at least the terminator.
	        if (1 > dwBodySize)
            {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }

	        __ret = srcBuf.readCString(ref szOpenID, (int)dwBodySize);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        // The last byte of the body must be the terminator.
	        if (0 != szOpenID[dwBodySize - 1])
            {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }


	        // The measured string length plus its terminator must equal the body size, so the body
	        // cannot contain an earlier zero followed by more bytes.
	        int iStrlenOfszOpenID = TdrTypeUtil.cstrlen(szOpenID) + 1;
	        if (dwBodySize != iStrlenOfszOpenID)
            {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }


	        // Fixed fields are read in the same order pack wrote them.
	        __ret = srcBuf.readUInt64(ref ullRoleID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readUInt32(ref dwWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readInt32(ref iRecordTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readInt64(ref llThanksBackActBindGold);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readUInt8(ref bCanJoinThanksBackAct);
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
        /// Fixed-layout read that turns off the read buffer's endian handling before reading.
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

	        // In this layout szOpenID always takes 128 bytes, and there is no size prefix to read
	        // first.
	        int iStrLenOfszOpenID = 128;
	        if (szOpenID.GetLength(0) < iStrLenOfszOpenID)
            {
		        szOpenID = new byte[128];
	        }

	        // Unlike unpack, there is no check on the terminator or on length consistency here.
	        __ret = srcBuf.readCString(ref szOpenID, iStrLenOfszOpenID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readUInt64(ref ullRoleID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readUInt32(ref dwWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readInt32(ref iRecordTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readInt64(ref llThanksBackActBindGold);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
		
	        }


	        __ret = srcBuf.readUInt8(ref bCanJoinThanksBackAct);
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

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
	        TdrError.ErrorType __ret = TdrError.ErrorType.TDR_NO_ERROR;

            // szOpenID is printed as a string, then the numeric fields follow in wire order.
            __ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", szOpenID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorldID]", "{0:d}", dwWorldID);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecordTime]", "{0:d}", iRecordTime);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llThanksBackActBindGold]", "{0:d}", llThanksBackActBindGold);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        __ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCanJoinThanksBackAct]", "0x{0:x2}", bCanJoinThanksBackAct);
	        if (TdrError.ErrorType.TDR_NO_ERROR != __ret)
            {
		        return __ret;
	        }


	        return __ret;
        }

        /// <summary>
        /// After the length checks it delegates, and the delegate always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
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
