/*
 * Serializes a record holding two counted lists, friend entries and blacklist entries, each
 * preceded by an int32 count, and renders it as text. pack and unpack are driven by the counts:
 * they write or read only the first iFriendCnt of at most 50 friends and the first iBlackListCnt
 * of at most 32 blacklist entries. Each entry delegates to its own pack or unpack with the clamped
 * cutVer. load instead stores the counts unchecked and then always reads all 50 and all 32
 * entries. The byte[] overloads validate and wrap the array, then delegate.
 */
namespace net
{
	public class FriendDBData: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Preallocates both arrays at their maximum sizes with a fresh object in every slot. A
		/// default-built instance therefore has no null entries for pack, load or visualize to hit.
		/// </summary>
		public  FriendDBData()
		{
			astFriendList = new OneFriendDBInfo[50];
			for (int i = 0; i < 50; i++)
			{
				astFriendList[i] = new OneFriendDBInfo();
			}
			astBlackList = new OneBlackPlayerDBInfo[32];
			for (int i = 0; i < 32; i++)
			{
				astBlackList[i] = new OneBlackPlayerDBInfo();
			}
		}
	
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every cutVer handed on to the list entries is
		/// 1 after clamping.
		/// </summary>
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}
	
		/// <summary>
		/// Rejects a null or empty array and an oversized size. buffer and usedSize change only
		/// when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType error = pack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == error)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return error;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	
			// The count is written before it is range-checked, so a rejected count returns with it
			// already in destBuf. The byte[] overload then leaves buffer and usedSize unchanged.
			error = destBuf.writeInt32(iFriendCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (0 > iFriendCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (50 < iFriendCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// If a caller replaced astFriendList with a shorter array, for example 10 slots while
			// iFriendCnt is 20, this check returns TDR_ERR_VAR_ARRAY_CONFLICT before indexing.
			if (astFriendList.Length < iFriendCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Example: a caller's cutVer 0 was clamped to 1 above, so each friend entry is packed
			// with cutVer 1.
			for (int i = 0; i < iFriendCnt; ++i)
			{
				error = astFriendList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
	
			}
			error = destBuf.writeInt32(iBlackListCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (0 > iBlackListCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (32 < iBlackListCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Same bounds and array check as for friends, here with the limit 32. The blacklist is
			// written only after every friend entry.
			if (astBlackList.Length < iBlackListCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i = 0; i < iBlackListCnt; ++i)
			{
				error = astBlackList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
	
			}
			return error;
		}
	
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}
	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	
			// iFriendCnt is overwritten before validation, so after a range error the field holds
			// the rejected value.
			error = srcBuf.readInt32(ref iFriendCnt);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (0 > iFriendCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (50 < iFriendCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// The array is reallocated only when too short, and then to exactly the count read.
			// For example, a 10-slot array with count 20 becomes 20 fresh slots. A longer array is
			// kept, and slots past the count keep their earlier contents.
			if (astFriendList.Length < iFriendCnt)
			{
				astFriendList = new OneFriendDBInfo[iFriendCnt];
				for (int i = 0; i < iFriendCnt; i++)
				{
					astFriendList[i] = new OneFriendDBInfo();
				}
			}
			for (int i = 0; i < iFriendCnt; ++i)
			{
				error = astFriendList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
			error = srcBuf.readInt32(ref iBlackListCnt);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (0 > iBlackListCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (32 < iBlackListCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Same growth rule for the blacklist. This count is read only after all friend entries
			// have been consumed from srcBuf.
			if (astBlackList.Length < iBlackListCnt)
			{
				astBlackList = new OneBlackPlayerDBInfo[iBlackListCnt];
				for (int i = 0; i < iBlackListCnt; i++)
				{
					astBlackList[i] = new OneBlackPlayerDBInfo();
				}
			}
			for (int i = 0; i < iBlackListCnt; ++i)
			{
				error = astBlackList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
			return error;
		}
	
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
				
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load calls disableEndian on the buffer and then follows a fixed layout rather than
			// the counts.
			srcBuf.disableEndian();
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	
			// The count is stored but not range-checked, and it does not decide how many entries
			// follow.
			error = srcBuf.readInt32(ref iFriendCnt);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
			// Example: with iFriendCnt read as 3, all 50 friend entries are still loaded. The
			// array is grown to 50 first if it is shorter.
			if (astFriendList.Length < 50)
			{
				astFriendList = new OneFriendDBInfo[50];
				for (int i = 0; i < 50; i++)
				{
					astFriendList[i] = new OneFriendDBInfo();
				}
			}
			for (int i = 0; i < 50; ++i)
			{
				error = astFriendList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
			error = srcBuf.readInt32(ref iBlackListCnt);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
			// Likewise all 32 blacklist entries are loaded, whatever iBlackListCnt holds.
			if (astBlackList.Length < 32)
			{
				astBlackList = new OneBlackPlayerDBInfo[32];
				for (int i = 0; i < 32; i++)
				{
					astBlackList[i] = new OneBlackPlayerDBInfo();
				}
			}
			for (int i = 0; i < 32; ++i)
			{
				error = astBlackList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
			return error;
		}
	
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return error;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		
			// Each count is printed before the same 0..50 or 0..32 check that pack uses. An
			// out-of-range count therefore ends output right after its own line.
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFriendCnt]", "{0:d}", iFriendCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (0 > iFriendCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (50 < iFriendCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i = 0; i < iFriendCnt; ++i)
			{
				// Null slots are skipped without output, so printed indices can have gaps.
				if (null == astFriendList[i])
				{
					continue;
				}
				error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFriendList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}		
				// A negative indent is passed to the entry unchanged; otherwise the entry is
				// nested one level deeper, for example indent 2 prints entries at 3.
				if(0 > indent)
				{
					error = astFriendList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					error = astFriendList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if(TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBlackListCnt]", "{0:d}", iBlackListCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (0 > iBlackListCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (32 < iBlackListCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i = 0; i < iBlackListCnt; ++i)
			{
				if (null == astBlackList[i])
				{
					continue;
				}
				error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBlackList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}		
				if(0 > indent)
				{
					error = astBlackList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					error = astBlackList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if(TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
			return error;
		}
	
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
			return error;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// The counts say how many leading array slots pack, unpack and visualize use. The arrays
		/// may be longer than the counts.
		/// </summary>
		public int iFriendCnt;
		public OneFriendDBInfo[] astFriendList;
		public int iBlackListCnt;
		public OneBlackPlayerDBInfo[] astBlackList;
	}
}
