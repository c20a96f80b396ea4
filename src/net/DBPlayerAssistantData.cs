/*
 * Holds a player's list of up to 64 assistant nodes, some scalar fields and two nested records,
 * and serialises them with the same pack, unpack, load and visualize scheme. The nested
 * DBPlayerAssistantActData belongs to version 7 of the layout. pack, unpack and load handle it
 * only when the clamped version is at least 7, and the two readers call its construct otherwise.
 * Each byte[] overload wraps the buffer and delegates to the stream overload. Every step returns
 * at the first error.
 */
namespace net
{
    public class DBPlayerAssistantData : IPackable, IUnpackable, tsf4g_csharp_interface
    {   
      /// <summary>
      /// Number of meaningful entries at the front of astAssistantInfo. pack, unpack and visualize
      /// accept only 0 to 64.
      /// </summary>
      public short iAssistantCnt;
      public DBOnePlayerAssistantNode[] astAssistantInfo;

			public int iFightAssistantNo;

			public byte bPresentAssisantFlag;

			public long llFightPower;

			public DBChooseAssistantCardData stChooseCardData;

			public DBPlayerAssistantActData stDBPlayerAssistantActData;


            /// <summary>
            /// Creates all 64 assistant nodes and both nested records up front. pack, unpack, load
            /// and visualize call into stChooseCardData and stDBPlayerAssistantActData without null
            /// checks.
            /// </summary>
            public DBPlayerAssistantData()
            {
				astAssistantInfo = new DBOnePlayerAssistantNode[64];
				for (int i=0; i<64; ++i)
				{
					astAssistantInfo[i] = new DBOnePlayerAssistantNode();
				}
				stChooseCardData = new DBChooseAssistantCardData();
            stDBPlayerAssistantActData = new DBPlayerAssistantActData();
            }


			/// <summary>
			/// The layout spans versions 1 to 7. After clamping, a cutVer of 0 or above 7 becomes
			/// 7, and 1 to 7 are used as given.
			/// </summary>
			public static readonly uint BASEVERSION = 1;
			public static readonly uint CURRVERSION = 7;
	/// <summary>
	/// Minimum version that carries the activity record. For example, cutVer 6 ends the packed data
	/// after stChooseCardData, while cutVer 0 clamps to 7 and appends the record.
	/// </summary>
	public static readonly uint VERSION_stDBPlayerAssistantActData = 7;
 
      public TdrError.ErrorType construct()
      {
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

        return iRet;
      }


      /// <summary>
      /// Writes buffer and usedSize back only on success. Any failure leaves the caller's usedSize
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

      public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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
        // The count is written before it is range-checked, so a failing check returns after the
        // count is already in destBuf.
        iRet = destBuf.writeInt16(iAssistantCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if ( 0 > iAssistantCnt)
        {
            return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
        }

        if (64< iAssistantCnt)
        {
            return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
        }

		// Fails only if a caller assigned an array shorter than the count. The default array has
		// 64 entries.
		if (astAssistantInfo.Length < iAssistantCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		// Writes only the first iAssistantCnt nodes. For example, a count of 2 writes slots 0 and
		// 1.
		for (int i = 0; i < iAssistantCnt; i++)
		{
			iRet = astAssistantInfo[i].pack( ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{			
				return iRet;
			}
		}

        // After the list come a 32-bit int, a single byte and a 64-bit int, in this order. unpack
        // and load read them in the same order.
        iRet = destBuf.writeInt32(iFightAssistantNo);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = destBuf.writeUInt8(bPresentAssisantFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = destBuf.writeInt64(llFightPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        // The nested record receives the same clamped cutVer, so it applies its own version rules
        // to it.
        iRet = stChooseCardData.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
		// Below version 7 nothing is written for the activity record, so the output is shorter.
		if (VERSION_stDBPlayerAssistantActData <= cutVer)
		{
		        iRet = stDBPlayerAssistantActData.pack(ref destBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
		}
		return iRet;
      }




      /// <summary>
      /// usedSize is set even when ret is an error.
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
        // Fields read before a failing step stay overwritten, so an error can leave the object
        // partly updated.
        iRet = srcBuf.readInt16(ref iAssistantCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        if (0 > iAssistantCnt)
		  {
			  return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		  }
        if (64 < iAssistantCnt)
		  {
			  return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		  }
        // The array only grows, to exactly iAssistantCnt entries. Otherwise it is reused, and
        // slots past the count keep their previous contents.
        if (astAssistantInfo.Length < iAssistantCnt)
        {
          astAssistantInfo = new DBOnePlayerAssistantNode[iAssistantCnt];
          for(int i=0; i<iAssistantCnt; ++i)
          {
				  astAssistantInfo[i] = new DBOnePlayerAssistantNode();
          }
        }

		  for (int i = 0; i < iAssistantCnt; i++)
		  {
			  iRet = astAssistantInfo[i].unpack( ref srcBuf, cutVer);
			  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			  {			
				  return iRet;
			  }
		  }

        iRet = srcBuf.readInt32(ref iFightAssistantNo);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bPresentAssisantFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readInt64(ref llFightPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = stChooseCardData.unpack(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
		}
		// Uses the same gate as pack. A reader at version 7 or later expects the activity record
		// right after stChooseCardData, so the reader's cutVer has to match the writer's.
		if (VERSION_stDBPlayerAssistantActData <= cutVer)
		{
		        iRet = stDBPlayerAssistantActData.unpack(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
		}
		else
		{
			// The construct shown for DBPlayerAssistantActData returns no error and changes
			// nothing. The record therefore keeps the values it held before this call, such as the
			// ones the constructor set.
			iRet = stDBPlayerAssistantActData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
      }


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
      /// Calls disableEndian on the read buffer first, then reads the fixed-slot layout rather than
      /// only the counted entries.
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
        // The count is stored as read and is not range-checked here. The loop below reads all 64
        // slots regardless.
        iRet = srcBuf.readInt16(ref iAssistantCnt);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // Restores a full 64-slot array if a shorter one was assigned, because every slot is
        // loaded.
        if (astAssistantInfo.Length < 64)
        {
          astAssistantInfo = new DBOnePlayerAssistantNode[64];
          for(int i=0; i<64; ++i)
          {
				  astAssistantInfo[i] = new DBOnePlayerAssistantNode();
          }
        }
		  for (int i = 0; i < 64; i++)
		  {
			  iRet = astAssistantInfo[i].load( ref srcBuf, cutVer);
			  if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			  {			
				  return iRet;
			  }
		  }

        iRet = srcBuf.readInt32(ref iFightAssistantNo);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readUInt8(ref bPresentAssisantFlag);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = srcBuf.readInt64(ref llFightPower);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {			
            return iRet;
        }

        iRet = stChooseCardData.load(ref srcBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
		}
		// Same version 7 gate as unpack. Older data leaves the activity record as it was, through
		// construct.
		if (VERSION_stDBPlayerAssistantActData <= cutVer)
		{
		        iRet = stDBPlayerAssistantActData.load(ref srcBuf, cutVer);
		        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
		        {
		            return iRet;
		        }
		}
		else
		{
			iRet = stDBPlayerAssistantActData.construct();
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		return iRet;
      }

      public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
      {
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;
      }

      /// <summary>
      /// Prints the activity record whatever its version. Unlike pack, this has no version gate.
      /// </summary>
      public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
      {
			  TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistantCnt]", "{0:d}", iAssistantCnt);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

            // The count is printed before its range is checked, so an out-of-range value shows in
            // the text before the error.
            if (0 > iAssistantCnt)
			    {
				    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			    }
            if (64 < iAssistantCnt)
			    {
				    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			    }

		  for (int i = 0; i < iAssistantCnt; i++)
		  {
				// A null slot is skipped without printing its index header.
				if (null == astAssistantInfo[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAssistantInfo]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				// A negative indent is passed through unchanged. Otherwise nested output goes one
				// level deeper.
				if(0 > indent)
				{
					iRet = astAssistantInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astAssistantInfo[i].visualize(ref destBuf, indent + 1, separator);

				}
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
		  }

			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightAssistantNo]", "{0:d}", iFightAssistantNo);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPresentAssisantFlag]", "{0:d}", bPresentAssisantFlag);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llFightPower]", "{0:d}", llFightPower);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  // Prints a header line for the nested record, then lets the record print its own
			  // fields at the adjusted indent.
			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stChooseCardData]", true);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  if(0 > indent)
			  {
				  iRet = stChooseCardData.visualize(ref destBuf, indent, separator);
			  }
			  else
			  {
				  iRet = stChooseCardData.visualize(ref destBuf, indent + 1, separator);

			  }
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDBPlayerAssistantActData]", true);
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }

			  if(0 > indent)
			  {
				  iRet = stDBPlayerAssistantActData.visualize(ref destBuf, indent, separator);
			  }
			  else
			  {
				  iRet = stDBPlayerAssistantActData.visualize(ref destBuf, indent + 1, separator);

			  }
			  if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			  {
				  return iRet;
			  }
		return iRet;
      }

      /// <summary>
      /// Checks the buffer length and size, then delegates. The result is always the not-set error.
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
      /// Leaves sizeInfo unchanged and always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
      /// </summary>
      public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
      {


        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
      }
    }
}
