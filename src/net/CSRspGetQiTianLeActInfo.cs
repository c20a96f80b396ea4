/*
 * Holds a response describing an activity: current and total score, a final-award flag, up to 5
 * award items, three time values and up to 200 ClientQiTianLeActInfo entries. pack and unpack
 * handle the fields in declaration order, with each array preceded by its count. They process only
 * as many elements as the count says, handing each element to its own pack or unpack with the same
 * buffer. load reads the same scalars but always reads all 5 and all 200 array slots, so its
 * layout is fixed-size rather than count-driven. pack, unpack and visualize range-check each count
 * before touching its array.
 */
namespace net
{
public class CSRspGetQiTianLeActInfo : IPackable, IUnpackable, tsf4g_csharp_interface
{
	/// <summary>
	/// Preallocates both arrays at full capacity (5 and 200) with non-null elements. pack and
	/// unpack index them up to the counts, load indexes every slot, and visualize walks them after
	/// a null check.
	/// </summary>
	public CSRspGetQiTianLeActInfo ()
	{
		astFinalAwardItemInfo = new  QiTianLeAwardItemInfo[5];
		for( int i=0;i<5;++i)
		{
			astFinalAwardItemInfo[i] = new  QiTianLeAwardItemInfo();
		}
		astInfo = new  ClientQiTianLeActInfo[200];
		for( int i=0;i<200;++i)
		{
			astInfo[i] = new  ClientQiTianLeActInfo();
		}
	}
	
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	
	public ushort wCurScore;
	public ushort wTotalScore;
	public byte bCanGetFinalAward;
	public int iFinalAwardItemCnt;
	/// <summary>
	/// pack and unpack use only the first iFinalAwardItemCnt entries (0 to 5); load and the
	/// constructor use all 5.
	/// </summary>
	public  QiTianLeAwardItemInfo[] astFinalAwardItemInfo; /* [5] */	/* refer=iFinalAwardItemCnt */
	public int iFinalAwardTime;
	public int iActStartTime;
	public int iActEndTime;
	public ushort wInfoCnt;
	/// <summary>
	/// pack and unpack use only the first wInfoCnt entries (at most 200); load reads all 200.
	/// </summary>
	public  ClientQiTianLeActInfo[] astInfo; /* [200] */	/* refer=wInfoCnt */
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	
	public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
	{
		if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		var iRet = pack ( ref destBuf, cutVer );
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}
	
	/// <summary>
	/// Writes wCurScore, wTotalScore, bCanGetFinalAward, iFinalAwardItemCnt, the counted award
	/// items, the three time ints, wInfoCnt and the counted info entries, stopping at the first
	/// non-success code. unpack must read them back in exactly this order.
	/// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or anything above 1, becomes 1. That clamped value is passed to every
		// element's pack, so nested items are encoded at this message's version.
		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = destBuf.writeUInt16 ( wCurScore );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16 ( wTotalScore );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt8 ( bCanGetFinalAward );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeInt32 ( iFinalAwardItemCnt );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Each count is written before it is checked. When a range check fails, the count is
		// already in destBuf but none of its elements are.
		if(0 > iFinalAwardItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(5 < iFinalAwardItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Covers the case where astFinalAwardItemInfo was replaced by a shorter array. For
		// example, a count of 3 with a 2-element array returns TDR_ERR_VAR_ARRAY_CONFLICT instead
		// of indexing past the end.
		if(astFinalAwardItemInfo.Length < iFinalAwardItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for( int i=0;i<iFinalAwardItemCnt;++i)
		{
			iRet = astFinalAwardItemInfo[i].pack ( ref destBuf , cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		iRet = destBuf.writeInt32 ( iFinalAwardTime );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeInt32 ( iActStartTime );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeInt32 ( iActEndTime );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = destBuf.writeUInt16 ( wInfoCnt );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// wInfoCnt is a ushort, so only the upper bound of 200 needs checking; for example 250 is
		// rejected here while 200 is accepted.
		if(200 < wInfoCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if(astInfo.Length < wInfoCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		for( int i=0;i<wInfoCnt;++i)
		{
			iRet = astInfo[i].pack ( ref destBuf , cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
	{
		if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		var iRet = unpack ( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Reads the fields in the order pack writes them. Fields read before a failure keep their new
	/// values, so the object can be left partly updated.
	/// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

		iRet = srcBuf.readUInt16 ( ref wCurScore );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16 ( ref wTotalScore );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt8 ( ref bCanGetFinalAward );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32 ( ref iFinalAwardItemCnt );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// A count read from the buffer outside 0..5 stops unpacking before any element is read.
		if(0 > iFinalAwardItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(5 < iFinalAwardItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Grows the array only when it is shorter than the count. An array longer than the count
		// is kept, so entries past the count keep their earlier contents.
		if(astFinalAwardItemInfo.Length < iFinalAwardItemCnt)
		{
			astFinalAwardItemInfo = new  QiTianLeAwardItemInfo[iFinalAwardItemCnt];
			for( int i=0;i<iFinalAwardItemCnt;++i)
			{
				astFinalAwardItemInfo[i] = new  QiTianLeAwardItemInfo();
			}
		}
		for( int i=0;i<iFinalAwardItemCnt;++i)
		{
			iRet = astFinalAwardItemInfo[i].unpack ( ref srcBuf , cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		iRet = srcBuf.readInt32 ( ref iFinalAwardTime );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32 ( ref iActStartTime );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32 ( ref iActEndTime );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16 ( ref wInfoCnt );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		if(200 < wInfoCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Same grow-only rule for astInfo. With the constructor's 200-element array, this branch
		// is reached only if the field was replaced by a shorter array.
		if(astInfo.Length < wInfoCnt)
		{
			astInfo = new  ClientQiTianLeActInfo[wInfoCnt];
			for( int i=0;i<wInfoCnt;++i)
			{
				astInfo[i] = new  ClientQiTianLeActInfo();
			}
		}
		for( int i=0;i<wInfoCnt;++i)
		{
			iRet = astInfo[i].unpack ( ref srcBuf , cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
	{
		if((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		var iRet = load ( ref srcBuf, cutVer );
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	/// <summary>
	/// Differs from unpack in two ways: it calls disableEndian first, and it reads a fixed 5 award
	/// items and 200 info entries whatever the counts say. For example, with iFinalAwardItemCnt =
	/// 2, slots 2 to 4 are still filled from the buffer.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian ();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		if(0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt16 ( ref wCurScore );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16 ( ref wTotalScore );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt8 ( ref bCanGetFinalAward );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32 ( ref iFinalAwardItemCnt );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Ensures all 5 slots exist before the fixed-length loop below, which calls load on each
		// element.
		if(astFinalAwardItemInfo.Length < 5)
		{
			astFinalAwardItemInfo = new  QiTianLeAwardItemInfo[5];
			for( int i=0;i<5;++i)
			{
				astFinalAwardItemInfo[i] = new  QiTianLeAwardItemInfo();
			}
		}
		for( int i=0;i<5;++i)
		{
			iRet = astFinalAwardItemInfo[i].load ( ref srcBuf , cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}
		
		iRet = srcBuf.readInt32 ( ref iFinalAwardTime );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32 ( ref iActStartTime );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readInt32 ( ref iActEndTime );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = srcBuf.readUInt16 ( ref wInfoCnt );
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// Same full-capacity guarantee for the 200 info slots.
		if(astInfo.Length < 200)
		{
			astInfo = new  ClientQiTianLeActInfo[200];
			for( int i=0;i<200;++i)
			{
				astInfo[i] = new  ClientQiTianLeActInfo();
			}
		}
		for( int i=0;i<200;++i)
		{
			iRet = astInfo[i].load ( ref srcBuf , cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
		}		
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		var iRet = visualize ( ref destBuf, indent, separator );
		buffer = destBuf.getVisualBuf();
		return iRet;
	}
	
	/// <summary>
	/// Prints each scalar, then each counted array entry as an indexed header followed by that
	/// element's own visualize output. Null elements are skipped.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[wCurScore]", "{0:d}", wCurScore);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[wTotalScore]", "{0:d}", wTotalScore);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[bCanGetFinalAward]", "{0:d}", bCanGetFinalAward);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iFinalAwardItemCnt]", "{0:d}", iFinalAwardItemCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// An out-of-range count returns the same codes pack uses, but only after the count line
		// itself has been printed.
		if(0 > iFinalAwardItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if(5 < iFinalAwardItemCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for( int i=0;i<iFinalAwardItemCnt;++i)
		{
			if (null != astFinalAwardItemInfo[i])
			{
				iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[astFinalAwardItemInfo]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				// A negative indent is passed to the child unchanged; otherwise the child is
				// indented one level deeper, e.g. indent 2 gives 3 for each award item.
				if(0 > indent)
				{
					iRet = astFinalAwardItemInfo[i].visualize ( ref destBuf ,indent, separator );
				}
				else
				{
					iRet = astFinalAwardItemInfo[i].visualize ( ref destBuf ,indent+1, separator );
				}
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
		}
		
		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iFinalAwardTime]", "{0:d}", iFinalAwardTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iActStartTime]", "{0:d}", iActStartTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[iActEndTime]", "{0:d}", iActEndTime);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[wInfoCnt]", "{0:d}", wInfoCnt);
		if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
		{
			return iRet;
		}
		
		// As in pack, only the upper bound needs checking, since wInfoCnt cannot be negative.
		if(200 < wInfoCnt)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		for( int i=0;i<wInfoCnt;++i)
		{
			if (null != astInfo[i])
			{
				iRet = TdrBufUtil.printVariable ( ref destBuf, indent, separator, "[astInfo]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
		
				if(0 > indent)
				{
					iRet = astInfo[i].visualize ( ref destBuf ,indent, separator );
				}
				else
				{
					iRet = astInfo[i].visualize ( ref destBuf ,indent+1, separator );
				}
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
	{
		if((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		var iRet = getSizeInfo ( srcBuf, ref sizeInfo );
		return iRet;
	}
	
	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO. The byte[] overload above can only add
	/// TDR_ERR_INVALID_BUFFER_PARAMETER for a bad buffer.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO; 
		
	}
}


}
