/*
 * Converts a response record to and from TDR byte buffers and renders it as text: a result code, a
 * count, and an array of CSFamilySlyTriggerMonsterRefreshInfo entries. pack and unpack treat
 * iCount as the number of entries. They check that it lies between 0 and 30, then process only the
 * first iCount entries, using each entry's own pack or unpack on the shared writer or reader. load
 * instead calls disableEndian on the reader and loads all 30 entries whatever iCount holds, so its
 * input must contain thirty complete entries. The array is shared state: the constructor fills it
 * with 30 entries, and unpack and load may replace it.
 */
namespace net
{
	public class CSResGetFamilySlyTriggerBossRefreshInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all 30 slots up front. pack indexes the array without creating entries, so it
		/// relies on finding an object in every slot it uses.
		/// </summary>
		public CSResGetFamilySlyTriggerBossRefreshInfo ()
		{
			stShilianyinTriggerMonsterRefreshInfo = new CSFamilySlyTriggerMonsterRefreshInfo[(uint)30];
			for(int i=0; i<30; ++i)
			{
				stShilianyinTriggerMonsterRefreshInfo[i] = new CSFamilySlyTriggerMonsterRefreshInfo();
			}


		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size above its length. buffer and usedSize change
		/// only when the whole record, including every entry, packs successfully.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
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

		    // iResult and iCount are written before iCount is checked. A bad count therefore
		    // returns an error with both values already in destBuf, and the byte-array wrapper
		    // then leaves buffer and usedSize untouched.
		    iRet = destBuf.writeInt32(iResult);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = destBuf.writeInt32(iCount);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    // Validate the size value
		    if (0 > iCount)
		    {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		    }

		    // A count above 30 is refused. For example, an iCount of 31 returns
		    // TDR_ERR_REFER_SURPASS_COUNT, while 30 packs all thirty entries.
		    if (30 < iCount)
		    {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }

		    // Validate the ArraySize value
		    if (stShilianyinTriggerMonsterRefreshInfo.Length < iCount)
		    {
		        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		    }
		    // Only the first iCount entries are written, in index order. With an iCount of 3,
		    // slots 0 to 2 are packed and the rest are ignored. An array shorter than iCount was
		    // already refused above rather than grown.
		    for (int i = 0; i < iCount; ++i)
		     {
			iRet = stShilianyinTriggerMonsterRefreshInfo[i].pack(ref destBuf,cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		     }


			return iRet;
		}

		/// <summary>
		/// usedSize is assigned from the reader whether or not unpacking succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer);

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

		    // Reads in pack's order: iResult, then iCount, then the entries.
		    iRet = srcBuf.readInt32(ref iResult);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    iRet = srcBuf.readInt32(ref iCount);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    // Validate the size value
		    if (0 > iCount)
		    {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		    }

		    if (30 < iCount)
		    {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }

		    // Validate the ArraySize value
		    if (stShilianyinTriggerMonsterRefreshInfo.Length < iCount)
		    {
		        // A short array is replaced by one holding exactly iCount fresh entries, while a
		        // longer array is kept. For example, a 5-slot array with an iCount of 8 becomes 8
		        // new entries. With 30 slots and an iCount of 8, the last 22 slots keep their old
		        // contents.
		        stShilianyinTriggerMonsterRefreshInfo = new CSFamilySlyTriggerMonsterRefreshInfo[iCount];
		        for(int i=0; i<iCount; ++i)
		        {
		            stShilianyinTriggerMonsterRefreshInfo[i] = new CSFamilySlyTriggerMonsterRefreshInfo();
		        }
		    }
		    // Each entry reads from the same reader in turn. A failure stops the loop and leaves
		    // the later entries with their previous values.
		    for (int i = 0; i < iCount; ++i)
		     {
			iRet = stShilianyinTriggerMonsterRefreshInfo[i].unpack( ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		     }


			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load( ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is applied before the version clamp, and each entry below is read
			// through its own load, so the whole record stays on the load path.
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

		    iRet = srcBuf.readInt32(ref iResult);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    // iCount is stored exactly as read. On this path the number of entries read is fixed
		    // at 30.
		    iRet = srcBuf.readInt32(ref iCount);
	        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
	        {
	            return iRet;
	        }

		    // Validate the ArraySize value
		    if (stShilianyinTriggerMonsterRefreshInfo.Length < 30)
		    {
		        // Guarantees 30 slots before the fixed-length loop. A longer array is kept as it
		        // is.
		        stShilianyinTriggerMonsterRefreshInfo = new CSFamilySlyTriggerMonsterRefreshInfo[30];
		        for(int i=0; i<30; ++i)
		        {
		            stShilianyinTriggerMonsterRefreshInfo[i] = new CSFamilySlyTriggerMonsterRefreshInfo();
		        }
		    }
		    // All 30 entries are loaded in order, so data must be present for every slot, not just
		    // the first iCount.
		    for (int i = 0; i < 30; ++i)
		     {
			iRet = stShilianyinTriggerMonsterRefreshInfo[i].load( ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		     }


			return iRet;
		}

		/// <summary>
		/// buffer receives the rendered text even when printing stops with an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iResult]", "{0:d}", iResult);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }


		    iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iCount]", "{0:d}", iCount);
		    if( TdrError.ErrorType.TDR_NO_ERROR != iRet)
		    {
		        return iRet;
		    }

		    // Validate the size value
		    if (0 > iCount)
		    {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		    }

		    // Applies pack's 0 to 30 bounds, but only after iCount has been printed, so a bad
		    // count still shows in the text before the error code is returned.
		    if (30 < iCount)
		    {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }

		    // Prints only the first iCount entries, each labeled with its index i. Any null slot
		    // is skipped without output.
		    for(int i=0; i<iCount; ++i)
		    {
		        if (null == stShilianyinTriggerMonsterRefreshInfo[i])
		        {
		            continue;
		        }

			// Print name info first
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator, "[stShilianyinTriggerMonsterRefreshInfo]", i, true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

		    // print current struct info
			// The current struct is nested in a root struct
		    if ( 0 > indent)
		    {
		        // A negative indent is passed to each entry unchanged. Otherwise the entries print
		        // one level deeper, so an indent of 0 gives them an indent of 1.
		        iRet = stShilianyinTriggerMonsterRefreshInfo[i].visualize( ref destBuf, indent, separator);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
		    }
		    else
		    {
		        iRet = stShilianyinTriggerMonsterRefreshInfo[i].visualize( ref destBuf, indent + 1, separator);
		        if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
		    }

		    }



			return iRet;
		}

		// Unsupport sizeInfo method
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks the array length and size, then returns whatever the reader overload reports,
			// which is the same code for any reader.
			if ( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		// Unsupport sizeInfo method
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// Result code that is copied through unchanged. Nothing in this class interprets it.
		/// </summary>
		public int iResult;
		/// <summary>
		/// Number of meaningful entries for pack, unpack and visualize. load does not loop on it.
		/// </summary>
		public int iCount;
		/// <summary>
		/// Holds 30 entries after construction or a successful load. After unpack reaches its loop,
		/// it holds at least iCount entries.
		/// </summary>
		public CSFamilySlyTriggerMonsterRefreshInfo[] stShilianyinTriggerMonsterRefreshInfo;
	}
}
