
/*
 * Holds up to two CSAttrPairInfo entries plus a one-byte count, bAttrNum, and converts them
 * between object form, a TDR byte buffer and text. The byte-array wrappers validate the array and
 * delegate to the buffer overloads. Those write or read the count first, then hand each entry to
 * its own CSAttrPairInfo pack, unpack, load or visualize, passing the same cutVer or a deeper
 * indent. pack and unpack move only bAttrNum entries, while load reads the count and then always
 * exactly two entries. Every step stops at the first TdrError other than TDR_NO_ERROR.
 */
namespace net
{
	public class CSRidePotentialAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills both slots up front, so a new instance can be packed, loaded or printed without
		/// allocating entries first.
		/// </summary>
		public CSRidePotentialAttr()
		{
			astAttr = new CSAttrPairInfo[2];
			for (int i = 0; i < 2; ++i)
				astAttr[i] = new CSAttrPairInfo();
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Number of astAttr entries in use. pack, unpack and visualize accept only values from 0
		/// to 2.
		/// </summary>
		public byte bAttrNum;
		/// <summary>
		/// Capacity can exceed bAttrNum. Only the first bAttrNum entries are packed, unpacked or
		/// printed.
		/// </summary>
		public CSAttrPairInfo[] astAttr;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// s->network
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet; 
		}

		/// <summary>
		/// s->network
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ( cutVer == 0 || CURRVERSION < cutVer )
				cutVer = CURRVERSION;

			if ( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// The count byte is written before it is range-checked, so an out-of-range count fails
			// after one byte is already in destBuf.
			iRet = destBuf.writeUInt8(bAttrNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			// A count above the fixed maximum of 2 is refused; for example, bAttrNum 3 returns
			// TDR_ERR_REFER_SURPASS_COUNT.
			if (2 < bAttrNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			// Also refuses a count larger than the array, which is possible when astAttr has been
			// replaced with a shorter array.
			if (astAttr.Length < bAttrNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

			for(int i = 0; i < bAttrNum; ++ i)
			{
				iRet = astAttr[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;
			}

			return iRet;
		}

		/// <summary>
		/// network->s
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// network->s
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt8(ref bAttrNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			// A count read from the buffer that is above 2 stops reading before any entry is
			// touched.
			if (2 < bAttrNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			// The array only grows. If it has fewer than bAttrNum slots, it is replaced by exactly
			// bAttrNum new entries. Otherwise existing entries are overwritten in place, and any
			// entries past the count keep their old values.
			if (astAttr.Length < bAttrNum)
			{
				astAttr = new CSAttrPairInfo[bAttrNum];
				for (int i = 0; i < bAttrNum; ++i)
					astAttr[i] = new CSAttrPairInfo();
			}

			for(int i = 0; i < bAttrNum; ++ i)
			{
				iRet = astAttr[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet; 
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt8(ref bAttrNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			// load does not use bAttrNum to decide how many entries to read. It makes sure two
			// slots exist and reads both, so the input is one count byte followed by two full
			// entries.
			if (astAttr.Length < 2)
			{
				astAttr = new CSAttrPairInfo[2];
				for (int i = 0; i < 2; ++i)
					astAttr[i] = new CSAttrPairInfo();
			}

			for(int i = 0; i < 2; ++ i)
			{
				iRet = astAttr[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet ;
		}

		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The count is printed in hexadecimal; for example, 2 appears as 0x02.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bAttrNum]", "0x{0:x2}", bAttrNum );
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				return iRet;

			// A count above 2 ends printing with an error, but only after the count line has
			// already been written.
			if ( 2 < bAttrNum )
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			for(int i = 0; i < bAttrNum; ++i )
			{
				// Null slots are skipped and get no index heading.
				if ( astAttr[i] == null)
					continue;

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astAttr]", i, true );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
					return iRet;

				// Nested entries are printed one level deeper, so indent 0 becomes 1. A negative
				// indent is passed on unchanged.
				int tmpIdent = 0 > indent ? indent : indent + 1;
				iRet = astAttr[i].visualize(ref destBuf, tmpIdent, separator);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet ;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, because this
			// type has no size field.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
