/*
 * Each of the five record types here converts its public fields to and from a byte buffer, renders
 * them as indented text and answers a size query. Every type follows the same call path. A
 * byte-array wrapper checks the array and wraps it in a TdrWriteBuf or TdrReadBuf. It then calls
 * the buffer-level overload, which normalises cutVer and writes or reads the fields in declaration
 * order, returning the first non-success code. The pack, unpack and load methods in a type all use
 * the same field order. QiTianLeActData is the only composite type: it holds up to 100
 * QiTianLeActRecord entries and calls their pack, unpack, load and visualize methods in index
 * order.
 */
namespace net
{
/// <summary>
/// Fixed two-field record: a 16-bit score followed by an 8-bit flag. pack, unpack and load all move
/// exactly these two values in that order, so reordering either the fields' writes or their reads
/// changes the byte layout.
/// </summary>
public class QiTianLeScoreInfo : IPackable , IUnpackable, tsf4g_csharp_interface
{
	public ushort wScore; 
	public byte bHasGetAward; 

	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer that every method here accepts; with both at 1,
	/// each incoming cutVer is normalised to 1 before any field is touched.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	
	/// <summary>
	/// Does no work and reports success; the fields keep their C# defaults of zero until they are
	/// set or read.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	/// <summary>
	/// Rejects a null or empty array and a size larger than the array before wrapping it. buffer
	/// and usedSize are written back only on success, so after any failure usedSize still holds the
	/// caller's value.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0 means the current version, and one above CURRVERSION is clamped down:
		// cutVer 0 becomes 1, 7 becomes 1, and 1 stays 1.
		if(0 == cutVer|| CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The score goes out first and the flag second; unpack and load read them in this same
		// order.
		iRet = destBuf.writeUInt16(wScore);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		
		iRet = destBuf.writeUInt8(bHasGetAward);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	
	/// <summary>
	/// Unlike pack, this sets usedSize whether or not the inner unpack succeeded, so after a
	/// failure it reports how far the reader had got when the error occurred.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize();	
	
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

			
		// A failed read returns at once, so a short buffer can leave wScore updated while
		// bHasGetAward keeps its old value.
		iRet = srcBuf.readUInt16(ref wScore);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
			
		iRet = srcBuf.readUInt8(ref bHasGetAward);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	/// <summary>
	/// Same buffer checks as unpack, and it also reports the reader's used size on failure, but it
	/// goes through the load path.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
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
		// disableEndian is called on the reader before the version check and the reads, so it is
		// already in effect for both fields read below.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


			iRet = srcBuf.readUInt16(ref wScore);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
				iRet = srcBuf.readUInt8(ref bHasGetAward);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	

	/// <summary>
	/// Builds the text in a fresh TdrVisualBuf and hands it back even when a field fails to print,
	/// so buffer can hold a partial dump.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		
		buffer = destBuf.getVisualBuf();
	
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		// Each field is printed under its bracketed name with a {0:d} decimal format.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wScore]", "{0:d}", wScore);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasGetAward]", "{0:d}", bHasGetAward);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	/// <summary>
	/// The overload it calls returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so this method
	/// returns either that code or the buffer-parameter error, and sizeInfo is never changed.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
		return iRet;
	}

	/// <summary>
	/// No size-info field is defined for this type, so the query fails at once and srcBuf is left
	/// unread.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
/// <summary>
/// Variable-length list. wRecordNum tells how many of the leading entries in astRecord are in use,
/// and pack, unpack and visualize enforce a cap of 100 on it.
/// </summary>
public class QiTianLeActData : IPackable , IUnpackable, tsf4g_csharp_interface
{
	public ushort wRecordNum; 
	/// <summary>
	/// Public array that is preallocated to 100 entries. unpack replaces it only when it is shorter
	/// than the count read, and entries past wRecordNum keep whatever they held before.
	/// </summary>
	public QiTianLeActRecord [] astRecord; 

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Fills every slot with an object, so that pack, unpack and load can call into the entries
	/// directly. visualize still checks for null entries.
	/// </summary>
	public QiTianLeActData()
	{
		astRecord = new QiTianLeActRecord[100];
		for (int i = 0; i < 100; i++) 
		{
			astRecord[i] = new QiTianLeActRecord();
		}
	}
	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	/// <summary>
	/// Same wrapper contract as the other pack methods: buffer and usedSize change only when every
	/// record packed successfully.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer|| CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The count is written before it is range-checked. If wRecordNum is 101, the two count
		// bytes are already in destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
		iRet = destBuf.writeUInt16(wRecordNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		if(100 < wRecordNum)
		{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		// Covers a public array that has been replaced by a shorter one. With wRecordNum 5 and a
		// 3-entry array, packing stops with TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past
		// the end.
		if(astRecord.Length < wRecordNum)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		// Only the first wRecordNum entries are packed, each at the same normalised cutVer, so a
		// count of 0 writes the count alone.
		for(int i = 0; i < wRecordNum; i++)
		{				
			iRet = astRecord[i].pack(ref destBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
		}
	
		return iRet;
	}

	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize();	
	
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

			
		// The count is stored into wRecordNum before the check below, so after a count error the
		// object keeps that out-of-range value.
		iRet = srcBuf.readUInt16(ref wRecordNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		if(100 < wRecordNum)
		{
		return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		// Grows the array only when it is too short; otherwise the existing array is reused,
		// records are filled in place, and slots after the count are not cleared.
		if(astRecord.Length < wRecordNum)
		{
			// The new array is sized exactly to the count. For example, a 3-entry array and a
			// count of 7 yield 7 fresh records, all of which the loop below then fills.
			astRecord = new QiTianLeActRecord[wRecordNum];
			for (int j = 0; j < wRecordNum; j++) 
			{
				astRecord[j] = new QiTianLeActRecord();
			}
		}

		// If record i fails, records 0 to i-1 are already overwritten and wRecordNum already holds
		// the full count read.
		for(int i = 0; i < wRecordNum; i++)
		{					
			iRet = astRecord[i].unpack(ref srcBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
	
		return iRet;
	}

	/// <summary>
	/// Same buffer checks and usedSize reporting as unpack, but it reads the fixed-size layout
	/// through load.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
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
		// disableEndian is called on the reader before the count and the 100 nested record loads
		// below read from it.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


			// Unlike unpack, load does not range-check the count it reads here.
			iRet = srcBuf.readUInt16(ref wRecordNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
				
		// load needs at least 100 slots whatever the count is, because it always reads 100
		// records.
		if(astRecord.Length < 100)
		{
			astRecord = new QiTianLeActRecord[100];
			for (int j = 0; j < 100; j++) 
			{
				astRecord[j] = new QiTianLeActRecord();
			}
		}
			// This layout always carries 100 records, so all of them are loaded even when
			// wRecordNum is smaller. With wRecordNum 2, records 2 to 99 are still read from srcBuf
			// and stored.
			for(int i = 0; i < 100; i++)
			{			
				iRet = astRecord[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
	
		return iRet;
	}

	

	/// <summary>
	/// Returns whatever text was built even if a record fails to print part-way through.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		
		buffer = destBuf.getVisualBuf();
	
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		// The count is printed before it is range-checked, so a count over 100 still appears in
		// the output ahead of the error.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[wRecordNum]", "{0:d}", wRecordNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		if (100 < wRecordNum)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; ((i < wRecordNum)); i++)
		{
			// Null slots are skipped without output, so the printed indices can have gaps.
			if (null == astRecord[i])
			{
				continue;
			}

			// Prints an indexed [astRecord] header line before the record's own fields are
			// printed.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecord]", i, true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A negative indent is passed through unchanged, so nested records get no extra
			// indent. Otherwise each record is printed one level deeper: indent 2 becomes 3.
			if (0 > indent)
			{
				iRet = astRecord[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astRecord[i].visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}

		return iRet;
	}

	/// <summary>
	/// Like every getSizeInfo here, it can only return the buffer-parameter error or the not-set
	/// code from the overload below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
		return iRet;
	}

	/// <summary>
	/// No size-info field is defined for this list, so the query fails without reading the count or
	/// any record.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
/// <summary>
/// A single signed 32-bit field. pack, unpack and load each move exactly that one value, so the
/// record is four bytes in the buffer.
/// </summary>
public class UpdateCompensationActData : IPackable , IUnpackable, tsf4g_csharp_interface
{
	public int iLastAwardTime; 

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	/// <summary>
	/// buffer and usedSize are updated only when the write succeeded; a rejected buffer returns
	/// before anything is wrapped.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Same normalisation as the other types: 0 or anything above 1 becomes 1.
		if(0 == cutVer|| CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32(iLastAwardTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	
	/// <summary>
	/// usedSize is reported even on a failed read, as in the other unpack wrappers.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize();	
	
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

			
		// One read fills the whole record; on failure iLastAwardTime can be left as it was.
		iRet = srcBuf.readInt32(ref iLastAwardTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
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
		// disableEndian is called on the reader before the version check and the single read
		// below.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


			iRet = srcBuf.readInt32(ref iLastAwardTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	

	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		
		buffer = destBuf.getVisualBuf();
	
		return iRet;
	}
	
	/// <summary>
	/// Prints the one field as a decimal under its bracketed name.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastAwardTime]", "{0:d}", iLastAwardTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
		return iRet;
	}

	/// <summary>
	/// No size-info field is defined, so this returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading
	/// srcBuf.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
/// <summary>
/// Same shape as UpdateCompensationActData: one signed 32-bit value that is written and read as the
/// only field.
/// </summary>
public class LimitFlowerActData : IPackable , IUnpackable, tsf4g_csharp_interface
{
	public int iReceiveNum; 

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	/// <summary>
	/// Writes back buffer and usedSize only on success, like the other pack wrappers.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer|| CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The only value written, so a record that packs successfully adds four bytes to destBuf.
		iRet = destBuf.writeInt32(iReceiveNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	
	/// <summary>
	/// usedSize is set from the reader even when the inner unpack fails.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize();	
	
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

			
		iRet = srcBuf.readInt32(ref iReceiveNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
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
		// disableEndian is called on the reader before the single read below.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


			iRet = srcBuf.readInt32(ref iReceiveNum);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	

	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		
		buffer = destBuf.getVisualBuf();
	
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		// Prints iReceiveNum as a decimal under its bracketed name.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReceiveNum]", "{0:d}", iReceiveNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
		return iRet;
	}

	/// <summary>
	/// No size-info field is defined, so the query fails at once.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
/// <summary>
/// Three signed 32-bit fields stored back to back in declaration order, twelve bytes in all, for
/// pack, unpack and load alike.
/// </summary>
public class TjbdLimitItemNode : IPackable , IUnpackable, tsf4g_csharp_interface
{
	public int iSeq; 
	public int iExchangeCnt; 
	public int iAddTime; 

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}


	/// <summary>
	/// Same contract as the other pack wrappers: a failure at any of the three writes leaves
	/// usedSize untouched.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
	
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer|| CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The write order iSeq, iExchangeCnt, iAddTime must match the reads in unpack and load.
		// Swapping any two writes shifts every later field when the buffer is read back.
		iRet = destBuf.writeInt32(iSeq);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeInt32(iExchangeCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeInt32(iAddTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	
	/// <summary>
	/// usedSize reflects how far the reader got, even if one of the three reads failed.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
	
		usedSize = srcBuf.getUsedSize();	
	
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

			
		// Reads stop at the first failure, so for example a buffer holding only eight bytes fills
		// iSeq and iExchangeCnt but leaves iAddTime unchanged.
		iRet = srcBuf.readInt32(ref iSeq);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
			
		iRet = srcBuf.readInt32(ref iExchangeCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
			
		iRet = srcBuf.readInt32(ref iAddTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if ((null == buffer) ||
			(0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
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
		// disableEndian is called on the reader before the version check and the three reads
		// below.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		if( 0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}


			iRet = srcBuf.readInt32(ref iSeq);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
				iRet = srcBuf.readInt32(ref iExchangeCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
				iRet = srcBuf.readInt32(ref iAddTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
	
		return iRet;
	}

	

	public TdrError.ErrorType visualize(ref string buffer,int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		
		buffer = destBuf.getVisualBuf();
	
		return iRet;
	}
	
	/// <summary>
	/// Stops at the first field that fails to print, leaving the fields printed before it in
	/// destBuf.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSeq]", "{0:d}", iSeq);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iExchangeCnt]", "{0:d}", iExchangeCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddTime]", "{0:d}", iAddTime);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if ((0 == buffer.GetLength(0)) ||
			(size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
		return iRet;
	}

	/// <summary>
	/// No size-info field is defined for this node, so the query returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo stays as the caller passed it.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}// namespace net
