/*
 * Serializes a list of up to 32 invite records: a one-byte count bCnt followed by that many
 * OneInviteInfo entries. Each entry is encoded by its own methods on the same buffer wrapper, so
 * entries sit back to back after the count. pack and unpack move only the first bCnt entries. load
 * reads bCnt and then always reads all 32 entries through OneInviteInfo.load. The constructor
 * preallocates 32 entries, and unpack or load may replace the array. Callers must set bCnt to the
 * number of valid entries before packing or visualizing.
 */
namespace net
{
	public class CSNotifyInviteFriendInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	    /// <summary>
	    /// This is the number of leading entries in astInviteInfo that hold data. The codecs accept
	    /// 0 to 32 and reject 33 and above.
	    /// </summary>
	    public byte bCnt;
	    /// <summary>
	    /// Entries past bCnt keep whatever they held before; pack and unpack never touch them.
	    /// </summary>
	    public OneInviteInfo[] astInviteInfo;

	    public static readonly uint BASEVERSION = 1;
	    public static readonly uint CURRVERSION = 1;
	    public CSNotifyInviteFriendInfo()
		{
			// Every slot is filled up front, so pack and unpack can use any index below bCnt
			// without allocating.
			astInviteInfo = new OneInviteInfo[32];
			for(int i = 0; i < 32; ++i)
			{
			    astInviteInfo[i] = new OneInviteInfo();
			}
		}
	    public TdrError.ErrorType construct()
	    {
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

			return tdr_error;
	    }

	    public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    // A null or empty array, or a size larger than the array, is refused before any byte
		    // is written.
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error = pack(ref destBuf, cutVer);

		    if (TdrError.ErrorType.TDR_NO_ERROR == tdr_error)
		    {
		        buffer = destBuf.getBeginPtr();
		        usedSize = destBuf.getUsedSize();
		    }

		    return tdr_error;
	    }

	    public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,  uint cutVer)
	    {
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    // The count is written before it is checked, so on the two errors below destBuf
		    // already holds the count byte.
		    tdr_error = destBuf.writeUInt8( bCnt );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }


			// 32 is the array's constructed capacity; a bCnt of 33 returns
			// TDR_ERR_REFER_SURPASS_COUNT.
			if (32 < bCnt)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			// Catches an astInviteInfo that was replaced by a shorter array, such as 4 entries
			// while bCnt is 6.
			if (astInviteInfo.Length < bCnt)
			{
			    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
		
			for (int i = 0; i < bCnt; ++i)
			{
			    // Each entry appends its own encoding with the same cutVer. The first entry that
			    // fails stops the loop, and its error is returned.
			    tdr_error = astInviteInfo[i].pack( ref destBuf, cutVer );

			    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			    {
			        return tdr_error;
			    }
			}




		    return tdr_error;
	    }

	    public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error= unpack(ref srcBuf, cutVer);

		    // Set even on failure, giving the bytes consumed up to the error.
		    usedSize = srcBuf.getUsedSize();

		    return tdr_error;
	    }

	    public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer)
	    {
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    tdr_error = srcBuf.readUInt8( ref bCnt );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }


			// A count above 32 from the input is rejected before any entry is read.
			if (32 < bCnt)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// If the array is too short, it is replaced with exactly bCnt fresh entries. Otherwise
			// the existing objects are reused and overwritten, and entries past bCnt keep their
			// old contents.
			if (astInviteInfo.Length < bCnt)
			{
			    astInviteInfo = new OneInviteInfo[bCnt];
			    for( int i = 0; i < bCnt; ++i )
			    {
			        astInviteInfo[i] = new OneInviteInfo();
			    }
			}
			for (int i = 0; i < bCnt; ++i)
			{
			    tdr_error = astInviteInfo[i].unpack( ref srcBuf, cutVer );

			    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			    {
			        return tdr_error;
			    }
			}



		    return tdr_error;
	    }


	    public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	    {
		    if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error= load(ref srcBuf, cutVer);

		    usedSize = srcBuf.getUsedSize();

		    return tdr_error;
	    }

	    public TdrError.ErrorType load(ref TdrReadBuf srcBuf,  uint cutVer)
	    {
	        // disableEndian is called here, and each entry's load calls it again on the same
	        // shared reader.
	        srcBuf.disableEndian();
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    if (0 == cutVer || CURRVERSION < cutVer)
		    {
		        cutVer = CURRVERSION;
		    }

		    if (BASEVERSION > cutVer)
		    {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

		    tdr_error = srcBuf.readUInt8( ref bCnt );

		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }


		    // Unlike unpack, load does not size by bCnt. It ensures 32 entries and reads 32
		    // records, so the input must contain every slot even when bCnt is 0.
		    if (astInviteInfo.Length < 32)
		    {
		        astInviteInfo = new OneInviteInfo[32];
		        for( int i = 0; i < 32; ++i )
		        {
		            astInviteInfo[i] = new OneInviteInfo();
		        }
		    }
		    for (int i = 0; i < 32; ++i)
		    {
		        tdr_error = astInviteInfo[i].load( ref srcBuf, cutVer );

		        if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		        {
		            return tdr_error;
		        }
		    }




		    return tdr_error;
	    }

	    public TdrError.ErrorType visualize(ref string buffer,  int indent,  char separator)
	    {
		    TdrVisualBuf destBuf = new TdrVisualBuf();

		    TdrError.ErrorType tdr_error = visualize(ref destBuf, indent, separator);

		    buffer = destBuf.getVisualBuf();
		    
		    return tdr_error;
	    }

	    public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf,  int indent,  char separator)
	    {
		    TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;

		    // The count prints as two hex digits; for example, 12 entries shows as 0x0c.
		    tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", bCnt);
		    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
		    {
		        return tdr_error;
		    }


			// The same cap as pack: with more than 32 entries, none are printed.
			if (32 < bCnt)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
		
			for (int i = 0; i < bCnt; ++i)
			{
			    // Null slots produce no output, so the printed list can be shorter than bCnt.
			    if(null == astInviteInfo[i])
			    {
			       continue;
			    }

			    // Writes a header line with the array label and index i before the nested entry.
			    tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astInviteInfo]", i, true);
			    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			    {
			        return tdr_error;
			    }

			    // A negative indent is passed to entries unchanged. Otherwise each entry is
			    // indented one level deeper than the count line.
			    if(0 > indent) 
			    {
			        tdr_error = astInviteInfo[i].visualize(ref destBuf, indent ,separator);
			    }
			    else
			    {
			        tdr_error = astInviteInfo[i].visualize(ref destBuf, indent + 1,separator);
			    }
			    if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			    {
			        return tdr_error;
			    }
			}




		    return tdr_error;
	    }


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
		    if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
		    {
		        return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		    }

		    TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		    TdrError.ErrorType tdr_error= getSizeInfo( srcBuf, ref sizeInfo ); 

		    return tdr_error;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
		{
		    // No size field exists here, so the result is always this fixed error and sizeInfo is
		    // left untouched.
		    return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		}
	}
}
