
/*
 * Holds up to five CSAttrPairInfo entries and a one-byte count, bAttrNum, and converts them
 * between object form, a TDR byte buffer and text. The array-based methods check the buffer and
 * delegate to the TdrWriteBuf, TdrReadBuf or TdrVisualBuf overloads. Those handle the count byte
 * first and then call each entry's own method with the same version or a deeper indent. pack and
 * unpack move only bAttrNum entries, but load always reads five after the count. A failing step
 * ends the call with its error code.
 */
namespace net
{
	public class XueWenBreedAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates all five slots, so pack, load and visualize have entries to work with on a
		/// fresh instance.
		/// </summary>
		public XueWenBreedAttr()
		{
			astAttr = new CSAttrPairInfo[5];
			for (int i = 0; i < 5; ++i)
				astAttr[i] = new CSAttrPairInfo();
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Count of meaningful astAttr entries. pack, unpack and visualize accept only values from
		/// 0 to 5.
		/// </summary>
		public byte bAttrNum;
		/// <summary>
		/// Never shrunk by unpack; slots past bAttrNum may hold stale entries from an earlier read.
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

			// The writer is limited to the first size bytes of buffer.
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

			iRet = destBuf.writeUInt8(bAttrNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			// Five is the fixed capacity. A count of 6 returns TDR_ERR_REFER_SURPASS_COUNT after
			// the count byte has been written.
			if (5 < bAttrNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			// Guards against an astAttr array that was replaced with fewer slots than bAttrNum
			// claims.
			if (astAttr.Length < bAttrNum)
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;

			// Entries are written back to back in index order, so unpack must read them in the
			// same order.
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

			// Rejects a count above 5 from the input before any entry is read.
			if (5 < bAttrNum)
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			// Reallocates only when the array is too short. For example, with 3 slots and a count
			// of 4, it becomes a new array of exactly 4 entries; with 5 slots and a count of 2,
			// slots 0 and 1 are overwritten and slots 2 to 4 stay as they were.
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
			// Unlike unpack, load disables endian handling on the read buffer before reading
			// anything.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt8(ref bAttrNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			// load ignores bAttrNum when deciding how much to read. It guarantees five slots and
			// reads all five entries after the count byte, so a shorter input fails on a later
			// entry.
			if (astAttr.Length < 5)
			{
				astAttr = new CSAttrPairInfo[5];
				for (int i = 0; i < 5; ++i)
					astAttr[i] = new CSAttrPairInfo();
			}

			for(int i = 0; i < 5; ++ i)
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

			// Unlike the hexadecimal count format used elsewhere, this count is printed in
			// decimal.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bAttrNum]", "{0:d}", bAttrNum );
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				return iRet;

			// A count above 5 returns an error after the count line has been printed, and no
			// entries are printed.
			if ( 5 < bAttrNum )
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;

			for(int i = 0; i < bAttrNum; ++i )
			{
				// A null entry is skipped silently, so the printed indices can have gaps.
				if ( astAttr[i] == null)
					continue;

				iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astAttr]", i, true );
				if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
					return iRet;

				// Child entries are indented one level more than the heading, unless indent is
				// negative, in which case it is passed through as is.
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so callers cannot get a size prefix
			// for this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
