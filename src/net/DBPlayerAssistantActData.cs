/*
 * Holds a timestamp, two recruit counters and two bounded lists of nested nodes, and converts them
 * to and from a byte stream. pack and unpack move only the counted entries of each list, while
 * load reads every one of the 64 and 128 fixed slots, and visualize renders the fields as text.
 * Each byte[] overload wraps the caller's buffer in a TdrWriteBuf or TdrReadBuf and hands it to
 * the stream overload. The stream overload clamps the version, handles the fields in one fixed
 * order, passes the same version down to each nested node and returns at the first error.
 */
namespace net
{
    public class DBPlayerAssistantActData : IPackable, IUnpackable, tsf4g_csharp_interface
    {   
			public int iLastUpdateTm;

			public int iGoldTotalRecuritCnt;

			public int iGoldTodayRecuritCnt;

			/// <summary>
			/// Number of meaningful entries at the front of astActAddAssistData. pack, unpack and
			/// visualize accept only 0 to 64 and ignore the slots from this index on.
			/// </summary>
			public short iAddAssistTypeCnt;
			public DBPlayerActAddAssistantNode[] astActAddAssistData;

			/// <summary>
			/// Number of meaningful entries at the front of astAwardData. pack, unpack and
			/// visualize accept only 0 to 128.
			/// </summary>
			public short iAwardCnt;
			public DBPlayerActAssistantAwardNode[] astAwardData;


            /// <summary>
            /// Fills both arrays to their full capacity with non-null nodes, so pack, unpack and
            /// load can call into any slot below the count without a null check.
            /// </summary>
            public DBPlayerAssistantActData()
            {
				astActAddAssistData = new DBPlayerActAddAssistantNode[64];
				for (int i=0; i<64; ++i)
				{
					astActAddAssistData[i] = new DBPlayerActAddAssistantNode();
				}
				astAwardData = new DBPlayerActAssistantAwardNode[128];
				for (int i=0; i<128; ++i)
				{
					astAwardData[i] = new DBPlayerActAssistantAwardNode();
				}
            }


			/// <summary>
			/// BASEVERSION and CURRVERSION are both 1, so after clamping any cutVer becomes 1. For
			/// example, 0 and 5 both turn into 1, which means the TOO_SMALL branch cannot be taken
			/// for this type.
			/// </summary>
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 1;
 
      /// <summary>
      /// Returns no error and leaves every field as it was. DBPlayerAssistantData calls this
      /// instead of reading the record when the version predates it.
      /// </summary>
      public TdrError.ErrorType construct()
      {
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
      }


      /// <summary>
      /// Rejects a null or empty buffer, or a size larger than the array. buffer and usedSize are
      /// written back only when packing succeeds, so on failure the caller's usedSize is left
      /// untouched.
      /// </summary>
      public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType ret = pack(ref destBuf, cutVer);

        if (TdrError.ErrorType.TDR_NO_ERROR == ret)
        {
          buffer = destBuf.getBeginPtr();
          usedSize = destBuf.getUsedSize();
        }

        return ret;
      }

      /// <summary>
      /// Writes the three int fields, then each count followed by that many nodes. unpack must read
      /// in exactly this order, so a field moved here has to move there too.
      /// </summary>
      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
      {
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        // Both 0 and any value above CURRVERSION mean the newest layout.
        if (0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = destBuf.writeInt32(iLastUpdateTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = destBuf.writeInt32(iGoldTotalRecuritCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = destBuf.writeInt32(iGoldTodayRecuritCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        // The count is written before it is range-checked. When a check below fails, the count is
        // already in destBuf while the call returns an error.
        iRet = destBuf.writeInt16(iAddAssistTypeCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if ( 0 > iAddAssistTypeCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (64< iAddAssistTypeCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

		// The array is shorter than the count only if a caller assigned a shorter array. This
		// check returns an error where the loop would otherwise index past the end.
		if (astActAddAssistData.Length < iAddAssistTypeCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		// Only the first iAddAssistTypeCnt nodes are written. For example, a count of 3 writes
		// slots 0, 1 and 2 and leaves slots 3 to 63 out of the stream.
		for (int i = 0; i < iAddAssistTypeCnt; i++)
		{
			iRet = astActAddAssistData[i].pack( ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		}

        iRet = destBuf.writeInt16(iAwardCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if ( 0 > iAwardCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (128< iAwardCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

		if (astAwardData.Length < iAwardCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		// Same rule for awards: a count of 0 writes no award node at all, only the count.
		for (int i = 0; i < iAwardCnt; i++)
		{
			iRet = astAwardData[i].pack( ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		}
		return iRet;
      }




      /// <summary>
      /// usedSize is set even when ret is an error, so it then reports how far reading got before
      /// it stopped.
      /// </summary>
      public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize,uint cutVer)
      {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = unpack(ref srcBuf,cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
      }

      /// <summary>
      /// Reads the fields in the same order pack writes them, and applies the same 0 to 64 and 0 to
      /// 128 limits to the counts it reads.
      /// </summary>
      public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
      {
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readInt32(ref iLastUpdateTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGoldTotalRecuritCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGoldTodayRecuritCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readInt16(ref iAddAssistTypeCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Fields read before a failing check stay overwritten, so an error can leave the object
        // partly updated.
        if (0 > iAddAssistTypeCnt)
		  {
			  return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		  }
        if (64 < iAddAssistTypeCnt)
		  {
			  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		  }
        // The array only grows, and then to exactly iAddAssistTypeCnt entries. Otherwise the
        // existing array is reused, and slots past the count keep their previous contents.
        if (astActAddAssistData.Length < iAddAssistTypeCnt)
        {
          astActAddAssistData = new DBPlayerActAddAssistantNode[iAddAssistTypeCnt];
          for(int i=0; i<iAddAssistTypeCnt; ++i)
          {
				  astActAddAssistData[i] = new DBPlayerActAddAssistantNode();
          }
        }

		  for (int i = 0; i < iAddAssistTypeCnt; i++)
		  {
			  iRet = astActAddAssistData[i].unpack( ref srcBuf, cutVer);
			  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			  {			
				  return iRet;
			  }
		  }

        iRet = srcBuf.readInt16(ref iAwardCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (0 > iAwardCnt)
		  {
			  return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		  }
        if (128 < iAwardCnt)
		  {
			  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		  }
        // Same grow-only rule for the award array, sized to exactly iAwardCnt when it is too
        // short.
        if (astAwardData.Length < iAwardCnt)
        {
          astAwardData = new DBPlayerActAssistantAwardNode[iAwardCnt];
          for(int i=0; i<iAwardCnt; ++i)
          {
				  astAwardData[i] = new DBPlayerActAssistantAwardNode();
          }
        }

		  for (int i = 0; i < iAwardCnt; i++)
		  {
			  iRet = astAwardData[i].unpack( ref srcBuf, cutVer);
			  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			  {			
				  return iRet;
			  }
		  }
		return iRet;
      }


      /// <summary>
      /// Same checks as the unpack wrapper, but it goes through load's fixed-slot layout. usedSize
      /// is likewise set on both success and failure.
      /// </summary>
      public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
      {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret = load(ref srcBuf,cutVer);

        usedSize = srcBuf.getUsedSize();

        return ret;
      }


      /// <summary>
      /// Calls disableEndian on the read buffer before any field is read, which unpack does not do.
      /// </summary>
      public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
      {
        srcBuf.disableEndian();
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        if (0 == cutVer || CURRVERSION < cutVer)
        {
          cutVer = CURRVERSION;
        }

        if (BASEVERSION  > cutVer)
        {
          return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }
        iRet = srcBuf.readInt32(ref iLastUpdateTm);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGoldTotalRecuritCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readInt32(ref iGoldTodayRecuritCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        // The count is stored as read and is not range-checked here. The loop below does not use
        // it.
        iRet = srcBuf.readInt16(ref iAddAssistTypeCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Restores a full 64-slot array if a shorter one was assigned, because the loop below
        // touches every slot.
        if (astActAddAssistData.Length < 64)
        {
          astActAddAssistData = new DBPlayerActAddAssistantNode[64];
          for(int i=0; i<64; ++i)
          {
				  astActAddAssistData[i] = new DBPlayerActAddAssistantNode();
          }
        }
		  // Reads all 64 slots whatever the count says. For example, a count of 3 still consumes
		  // 64 nodes, so the stream must carry the full-size array.
		  for (int i = 0; i < 64; i++)
		  {
			  iRet = astActAddAssistData[i].load( ref srcBuf, cutVer);
			  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			  {			
				  return iRet;
			  }
		  }

        iRet = srcBuf.readInt16(ref iAwardCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (astAwardData.Length < 128)
        {
          astAwardData = new DBPlayerActAssistantAwardNode[128];
          for(int i=0; i<128; ++i)
          {
				  astAwardData[i] = new DBPlayerActAssistantAwardNode();
          }
        }
		  // Likewise reads all 128 award slots, independent of iAwardCnt.
		  for (int i = 0; i < 128; i++)
		  {
			  iRet = astAwardData[i].load( ref srcBuf, cutVer);
			  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			  {			
				  return iRet;
			  }
		  }
		return iRet;
      }

      /// <summary>
      /// Assigns the rendered text to buffer even when iRet is an error, so partial output up to
      /// the failing field comes back.
      /// </summary>
      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
      }

      /// <summary>
      /// Prints each scalar, then for each list the count and the counted entries under an index
      /// header, with nested nodes one indent level deeper.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastUpdateTm]", "{0:d}", iLastUpdateTm);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoldTotalRecuritCnt]", "{0:d}", iGoldTotalRecuritCnt);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGoldTodayRecuritCnt]", "{0:d}", iGoldTodayRecuritCnt);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddAssistTypeCnt]", "{0:d}", iAddAssistTypeCnt);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

            // The count is printed before its range is checked, so an out-of-range value appears
            // in the text just before the error is returned.
            if (0 > iAddAssistTypeCnt)
			    {
				    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			    }
            if (64 < iAddAssistTypeCnt)
			    {
				    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			    }

		  for (int i = 0; i < iAddAssistTypeCnt; i++)
		  {
				// A null slot is skipped without printing its index header.
				if (null == astActAddAssistData[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astActAddAssistData]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				// A negative indent is passed to the nested node unchanged. Any other indent is
				// increased by one for the nested level.
				if(0 > indent)
				{
					iRet = astActAddAssistData[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astActAddAssistData[i].visualize(ref destBuf, indent + 1, separator);

				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
		  }

			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardCnt]", "{0:d}", iAwardCnt);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

            if (0 > iAwardCnt)
			    {
				    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			    }
            if (128 < iAwardCnt)
			    {
				    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			    }

		  for (int i = 0; i < iAwardCnt; i++)
		  {
				if (null == astAwardData[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAwardData]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				if(0 > indent)
				{
					iRet = astAwardData[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astAwardData[i].visualize(ref destBuf, indent + 1, separator);

				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
		  }
		return iRet;
      }

      /// <summary>
      /// Checks the buffer length and size, then delegates. The result is always the not-set error
      /// from the overload below.
      /// </summary>
      public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
      {
        if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
          return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType ret =  getSizeInfo( srcBuf,  ref sizeInfo);
        return ret;
      }

      /// <summary>
      /// Ignores srcBuf, leaves sizeInfo unchanged and always returns
      /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      {


        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }
    }
}
