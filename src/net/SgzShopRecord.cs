/*
 * Converts a list of three-integer entries, with a capacity of 30, to and from TDR buffers and
 * prints it as text. A record is a one-byte count, bInfoNum, followed by its entry nodes. The
 * record's pack, unpack and visualize process only the first bInfoNum nodes, calling each node's
 * own method with the same buffer and cutVer. load always reads all 30 node slots. The byte-array
 * overloads check the array and wrap it in a TdrWriteBuf or TdrReadBuf, then call the buffer
 * overloads, and load reads with endian conversion disabled.
 */
namespace net
{
/// <summary>
/// A fixed 12-byte entry: iProductID, iBuyCnt and iAddTime are each handled as a 32-bit integer, in
/// that order, by pack, unpack and load.
/// </summary>
public class SgzShopLimitItemNode : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public int		iProductID;
	public int		iBuyCnt;
	public int		iAddTime;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public SgzShopLimitItemNode()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}



	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
		// A null or empty array, or a size beyond the array length, is rejected before any buffer
		// is created.
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);


		iRet = pack(ref destBuf, cutVer);

		if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// buffer and usedSize change only when packing succeeds.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
        
		return iRet;
	}
    
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		// cutVer 0 or above CURRVERSION becomes CURRVERSION; with both constants at 1, every call
		// proceeds as version 1.
		if((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeInt32(iProductID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iBuyCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = destBuf.writeInt32(iAddTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

		iRet = unpack (ref srcBuf, cutVer);

		// usedSize reports the bytes consumed even when unpack fails part way.
		usedSize = srcBuf.getUsedSize();
	    
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iProductID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iBuyCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iAddTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}



	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	    
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		iRet = load(ref srcBuf, cutVer);
	    
		usedSize = srcBuf.getUsedSize();
	    
		return iRet;
	}


	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
        // Reads the same three fields as unpack, but with byte-order conversion disabled; a
        // record's load calls this once per slot on one shared srcBuf.
        srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref iProductID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iBuyCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref iAddTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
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

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// All three fields print in decimal, and the first print error ends the output.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProductID]", "{0:d}", iProductID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyCnt]", "{0:d}", iBuyCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddTime]", "{0:d}", iAddTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}


		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// No size information is defined here, so this always returns
		// TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
/// <summary>
/// Holds the entry count and the entry array; the constructor fills all 30 slots, so pack and
/// visualize can index any entry below a count they accept.
/// </summary>
public class SgzShopLimitItemRecord : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// The number of used entries; pack, unpack and visualize each reject values above 30.
	/// </summary>
	public byte		bInfoNum;
	public SgzShopLimitItemNode[]		astLimitRecord;

	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public SgzShopLimitItemRecord()
	{
		// 30 is the capacity: load always reads this many nodes, and pack and unpack reject larger
		// counts.
		astLimitRecord = new SgzShopLimitItemNode[30];
		for (int i = 0; i < 30; i++) 
		{
			astLimitRecord[i] = new SgzShopLimitItemNode();
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}



	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);


		iRet = pack(ref destBuf, cutVer);

		if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
        
		return iRet;
	}
    
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


		if((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION) {
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The count goes first, so the layout is one count byte and then bInfoNum 12-byte nodes:
		// bInfoNum 2 gives 1 + 2 × 12 = 25 bytes.
		iRet = destBuf.writeUInt8(bInfoNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		//astLimitRecord
		if (30 < bInfoNum)
		{
		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// An array shorter than the count returns TDR_ERR_VAR_ARRAY_CONFLICT before any node is
		// indexed.
		if (astLimitRecord.Length < bInfoNum)
		{
		    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for(int i = 0; i < bInfoNum; ++i)
		{
			// Every node writes into the same destBuf, so the nodes follow one another with no
			// separator between them.
			iRet = astLimitRecord[i].pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}

	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);

		iRet = unpack (ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
	    
		return iRet;
	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt8(ref bInfoNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		//astLimitRecord
		if (30 < bInfoNum)
		{
		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// If the array cannot hold bInfoNum nodes, it is replaced by exactly bInfoNum new nodes.
		// Otherwise the existing nodes are overwritten in place, and slots at or beyond bInfoNum
		// keep their old contents.
		if(astLimitRecord.Length < bInfoNum)
		{
					astLimitRecord = new SgzShopLimitItemNode[bInfoNum];
					
			for(int i = 0; i < bInfoNum; i++)
			{
			    astLimitRecord[i] = new SgzShopLimitItemNode();
			}
		}
		
		for(int i = 0; i < bInfoNum; ++i)
		{
			// A failure stops at node i; earlier nodes are already updated and bInfoNum already
			// holds the new count.
			iRet = astLimitRecord[i].unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}

		return iRet;
	}



	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
	    
		if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0))) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	    
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		iRet = load(ref srcBuf, cutVer);
	    
		usedSize = srcBuf.getUsedSize();
	    
		return iRet;
	}


	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
        srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if((cutVer == 0) || (cutVer > CURRVERSION))
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Unlike unpack, load reads the count but does not use it to limit the node loop.
		iRet = srcBuf.readUInt8(ref bInfoNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		{
			// Every one of the 30 slots is read below, so an array shorter than 30 is replaced by
			// 30 new nodes.
			if(astLimitRecord.Length < 30)
			{
				astLimitRecord = new SgzShopLimitItemNode[30];
				for(int i = 0; i < 30; i++)
				{
				    astLimitRecord[i] = new SgzShopLimitItemNode();
				}
			}
			// All 30 slots are read whatever bInfoNum says, so the fixed layout is 1 + 30 × 12 =
			// 361 bytes.
			for(int i = 0; i < 30; ++i)
			{
				iRet = astLimitRecord[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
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

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bInfoNum]", "{0:d}", bInfoNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		//astLimitRecord
		if (30 < bInfoNum)
		{
		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// For a count the check above accepts, null entries are skipped entirely, including their
		// index header.
		for(int i = 0; i < bInfoNum; ++i)
		{
			if (astLimitRecord[i] == null)
			{
				continue;
			}
			// objrecord
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLimitRecord]", i, true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// A negative indent is passed through unchanged; otherwise the entry's fields are
			// printed one level deeper.
			if (indent < 0)
			{
				iRet = astLimitRecord[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astLimitRecord[i].visualize(ref destBuf, indent+1, separator);
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
		}


		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        
		return iRet;
	}

	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
