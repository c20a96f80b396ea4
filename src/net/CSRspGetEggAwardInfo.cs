
/*
 * Encodes and decodes a list of up to 15 AwardItemBrief entries preceded by a one-byte count,
 * bItemNum, and formats it as text. pack and unpack move the count and then only the first
 * bItemNum entries, each entry serializing itself through its own pack or unpack on the same
 * buffer. load instead reads the count and then always reads 15 entries, so it expects a
 * fixed-length layout rather than the variable one that pack produces. The astItemInfo array is
 * shared state: the constructor fills it, unpack and load may replace it with a larger one, and
 * pack and visualize index it by bItemNum. Version clamping and the byte-array wrappers follow the
 * same pattern as the other records.
 */
namespace net
{
    public class CSRspGetEggAwardInfo: IPackable, IUnpackable, tsf4g_csharp_interface
    {
		/// <summary>
		/// Number of leading astItemInfo entries that pack, unpack and visualize treat as valid;
		/// those paths reject values above 15.
		/// </summary>
		public byte bItemNum;
		/// <summary>
		/// Holds 15 slots regardless of bItemNum; only the first bItemNum are written or printed.
		/// </summary>
		public AwardItemBrief[] astItemInfo = new AwardItemBrief[15];
		public CSRspGetEggAwardInfo()
		{
			// Filling every slot up front lets pack and unpack call methods on astItemInfo[i]
			// without creating entries first.
			for(int i=0; i<15; i++)
			{
				astItemInfo[i] = new AwardItemBrief();
			}
		}

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Does no setup; the entries created by the constructor stay as they are.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf buf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = pack(ref buf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = buf.getBeginPtr();
                usedSize = buf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer 0 or above 1 becomes 1, and that value is passed on to each entry's pack.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count is written before it is range-checked, so when either check below fails
            // the count byte is already in destBuf.
            iRet =  destBuf.writeUInt8(bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

 			// Caps the count at the fixed capacity, e.g. bItemNum 16 fails here before any entry
 			// is written.
 			if (15 < bItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			// Covers astItemInfo having been replaced with a shorter array, e.g. 5 slots with
			// bItemNum 8.
			if (astItemInfo.Length < bItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
		
			// Writes entries 0 to bItemNum-1 in order, e.g. a count of 3 gives the count byte
			// followed by three entries.
			for(int i = 0; i<bItemNum; i++)
			{
				iRet = astItemInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
 

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = unpack(ref buf, cutVer);

            usedSize = buf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet =  srcBuf.readUInt8(ref bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

 			// Rejects a count above 15 read from the wire before any entry is read or any array is
 			// allocated.
 			if (15 < bItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			// Grows the array to exactly bItemNum fresh entries only when it is too short;
			// otherwise existing slots are reused, and slots beyond bItemNum keep their earlier
			// contents.
			if (astItemInfo.Length < bItemNum)
			{
				astItemInfo = new AwardItemBrief[bItemNum];

				for (int i = 0; i < bItemNum; ++i)
				{
					astItemInfo[i] = new AwardItemBrief();
				}
			}
			
			// Each entry reads its own fields from srcBuf, so entries must appear back to back in
			// the same order pack wrote them.
			for(int i = 0; i<bItemNum; i++)
			{
				iRet = astItemInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
 

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if((buffer == null) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = load(ref buf, cutVer);

            // usedSize is set even when load fails partway through the entries.
            usedSize = buf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
        	srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            iRet =  srcBuf.readUInt8(ref bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
		
			// load always reads 15 entries, so a shorter array is replaced with 15 fresh ones;
			// bItemNum is not range-checked on this path.
			if (astItemInfo.Length < 15)
			{
				astItemInfo = new AwardItemBrief[15];
				for (int i = 0; i < 15; ++i)
				{
					astItemInfo[i] = new AwardItemBrief();
				}
			}
			
			// Reads all 15 entries whatever bItemNum says, e.g. a count of 2 still consumes 15
			// entries from srcBuf.
			for(int i = 0; i<15; i++)
			{
				iRet = astItemInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
 

            return iRet;
        }


        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            TdrVisualBuf buf = new TdrVisualBuf();

            iRet = visualize(ref buf, indent, separator);

            buffer = buf.getVisualBuf();

            return iRet;
        }


        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemNum]", "{0:d}", bItemNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

 			// The count is printed before this check, so text for an out-of-range count ends after
 			// the bItemNum line.
 			if (15 < bItemNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			for (int i=0; i<bItemNum; i++)
			{
	            // A null slot is skipped without printing its header line.
	            if (null == astItemInfo[i])
	            {
	                continue;
	            }
	            
				// Prints the array name with index i as a header before the entry's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemInfo]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed through unchanged, while a non-negative one is
				// increased by one so entries nest under their header, e.g. 0 becomes 1.
				if (0 > indent)
				{
					iRet = astItemInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astItemInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
 

            return iRet;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf buf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo(buf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and never assigns sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
