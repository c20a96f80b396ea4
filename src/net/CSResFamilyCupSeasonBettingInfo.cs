/*
 * Holds a season's betting window and up to 64 family entries, and moves them through TDR buffers.
 * pack and unpack handle the season id, the two time values and iFamilyCount, then pass the first
 * iFamilyCount families to each family's own pack or unpack. load turns off byte-order conversion
 * and reads all 64 family slots through each family's load, whatever the count. visualize prints
 * the header fields, then each counted family one indent level deeper.
 */
namespace  net
{
	public class CSResFamilyCupSeasonBettingInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullSeasonGID;
		public int iBettingBeginTm;
		public int iBettingEndTm;
		/// <summary>
		/// Number of valid entries in astFamilies. pack, unpack and visualize accept 0 to 64.
		/// </summary>
		public int iFamilyCount;
		public net.CSFamilyCupSeasonBettingFamily[] astFamilies=null;
		
		public CSResFamilyCupSeasonBettingInfo()
		{
			// All 64 families are created up front, each with its own 48-byte name and two money
			// entries, so that later reads reuse them.
			astFamilies = new net.CSFamilyCupSeasonBettingFamily[64];
			for ( int i = 0; i < 64; i++ )
			{
				astFamilies[i] = new net.CSFamilyCupSeasonBettingFamily();
			}
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf hostWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref hostWriteBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are copied back only when packing succeeds.
				buffer = hostWriteBuf.getBeginPtr();
				usedSize = hostWriteBuf.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: a cutVer of 0 or 9 becomes 1, passes the BASEVERSION check, and is passed
			// to each family's pack.
			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 

			if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			} 
			iRet = destBuf.writeUInt64(ullSeasonGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = destBuf.writeInt32(iBettingBeginTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = destBuf.writeInt32(iBettingEndTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = destBuf.writeInt32(iFamilyCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			// The count is written before its range check, so when the check fails, destBuf
			// already holds the count.
			if (0 > iFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}


			if (64 < iFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// A shorter replacement array is reported as an error rather than grown.
			if (astFamilies.Length < iFamilyCount)
			{
			    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT; 
			}
			// The first family that fails to pack ends the loop, and its error is returned.
			for( int i = 0; i < iFamilyCount; i++)
			{
				iRet = astFamilies[i].pack(ref destBuf, cutVer);		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
				{		
					return iRet;		
				}		
			}
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref hostReadBuf, cutVer);
			// usedSize is set whatever unpack returns.
			usedSize = hostReadBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 

			if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			} 
			iRet = srcBuf.readUInt64(ref ullSeasonGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = srcBuf.readInt32(ref iBettingBeginTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = srcBuf.readInt32(ref iBettingEndTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = srcBuf.readInt32(ref iFamilyCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			if (0 > iFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}


			if (64 < iFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is grown only when it is too short. Existing families are reused, and
			// slots past iFamilyCount keep their earlier values.
			if (astFamilies.Length < iFamilyCount)
			{
				astFamilies=new net.CSFamilyCupSeasonBettingFamily[iFamilyCount];
				for (int j = 0; j < iFamilyCount; j++ )
				{
					astFamilies[j] = new net.CSFamilyCupSeasonBettingFamily();
				}
			}
			// Each family's unpack checks its own name and money count, so an error from any
			// family ends this read.
			for( int i = 0; i < iFamilyCount; i++)
			{
				iRet = astFamilies[i].unpack(ref srcBuf, cutVer);		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
				{		
					return iRet;		
				}		
			}
			return iRet;
		}
		
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref hostReadBuf, cutVer);
			usedSize = hostReadBuf.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// 关闭网络序转换
			srcBuf.disableEndian();
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			} 

			if (BASEVERSION > cutVer) {
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
			} 
			iRet = srcBuf.readUInt64(ref ullSeasonGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = srcBuf.readInt32(ref iBettingBeginTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = srcBuf.readInt32(ref iBettingEndTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			iRet = srcBuf.readInt32(ref iFamilyCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
			{		
				return iRet;		
			}

			// The fixed layout has 64 slots. iFamilyCount is read but does not limit how many
			// slots are loaded.
			if (astFamilies.Length < 64)
			{
				astFamilies = new net.CSFamilyCupSeasonBettingFamily[64];
				for (int j = 0; j < 64; j++ )
				{
					astFamilies[j] = new net.CSFamilyCupSeasonBettingFamily();
				}
			}
			for( int i = 0; i < 64; i++)
			{
				// Each family's load also turns off byte-order conversion on the same srcBuf
				// before reading.
				iRet = astFamilies[i].load(ref srcBuf, cutVer);		
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)		
				{		
					return iRet;		
				}		
			}
			return iRet;
		}
		
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			 TdrVisualBuf destBuf = new TdrVisualBuf();
			 TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			 buffer = destBuf.getVisualBuf();
			 return iRet;
		}
		
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				 "[ullSeasonGID]", "{0:d}", ullSeasonGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				 "[iBettingBeginTm]", "{0:d}", iBettingBeginTm);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				 "[iBettingEndTm]", "{0:d}", iBettingEndTm);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator,
				 "[iFamilyCount]", "{0:d}", iFamilyCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			    return iRet;
			}

			// The count is printed before it is validated, so an out-of-range value still appears
			// in the text before the error.
			if (0 > iFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (64 < iFamilyCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iFamilyCount; i++) 
			{
			    // Null families within the count are skipped without an error.
			    if (null != astFamilies[i])
				{
				    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,  "[astFamilies]", i, true);
				    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				    {
					    return iRet;
				    }

				    // A negative indent is passed down unchanged; otherwise each family prints one
				    // level deeper than the header.
				    if (0 > indent)
				    {
				        iRet = astFamilies[i].visualize(ref destBuf, indent, separator);
				    }
				    else
				    {
				        iRet = astFamilies[i].visualize(ref destBuf, indent + 1, separator);
				    }
				    if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				    {
					    return iRet;
				    }
				}
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo) 
		{	
			// The buffer bounds are checked before the array is wrapped for the buffer overload.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf hostReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(hostReadBuf, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo) 
		{	
			// This type gives no size info: the call returns TDR_ERR_HAVE_NOT_SET_SIZEINFO
			// whatever srcBuf holds.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
