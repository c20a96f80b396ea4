/*
 * Converts a fixed record of twelve fields (eight nested records and four 32-bit integers) to and
 * from the TDR binary format, and renders it as indented text. Each byte-array entry point checks
 * the array, wraps it in a TdrWriteBuf or TdrReadBuf and hands off to the buffer overload. That
 * overload clamps the cut version, then walks the fields in one fixed order and stops at the first
 * error. The layout carries no field tags, so pack, unpack and load must keep exactly the same
 * order. load differs from unpack by calling disableEndian on the read buffer first and by using
 * the nested records' load methods.
 */
namespace net
{
using System;
public class SgzLegionGeneralData: IPackable, IUnpackable, tsf4g_csharp_interface
{
	public SgzLegionInitCanAttackCityData stInitCanAttackCityData;
	public SgzLegionRecentAuctionData stSgzLegionRecentAuctionData;
	public Int32 iLeaveForceTime;
	public SgzLegionAtkPointData stSgzLegionAtkPointData;
	public SgzLegionFundFlow stLegionFundFlow;
	public Int32 iLastUpdateFlagTime;
	public LegionBattleReplaceRecord stReplaceRecord;
	public LegionFundIncomeDetail stIncomDetail;
	public LegionCityMedalData stCityMedalData;
	public DBSgzReadinessData stReadinessData;
	public Int32 iSealLevel;
	public Int32 iJoinCityBattleCnt;
	/// <summary>
	/// Creates every nested record up front, so pack, load and visualize can call into them without
	/// null checks; the four integers start at 0.
	/// </summary>
	public SgzLegionGeneralData ()
	{
		stInitCanAttackCityData = new SgzLegionInitCanAttackCityData();
		stSgzLegionRecentAuctionData = new SgzLegionRecentAuctionData();
		stSgzLegionAtkPointData = new SgzLegionAtkPointData();
		stLegionFundFlow = new SgzLegionFundFlow();
		stReplaceRecord = new LegionBattleReplaceRecord();
		stIncomDetail = new LegionFundIncomeDetail();
		stCityMedalData = new LegionCityMedalData();
		stReadinessData = new DBSgzReadinessData();
	}
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cut version that every method here accepts; both are
	/// 1.
	/// </summary>
	public static readonly uint BASEVERSION = (uint)1;
	public static readonly uint CURRVERSION = (uint)1;
	/// <summary>
	/// Changes no field and always reports TDR_NO_ERROR; the starting values come from the
	/// constructor instead.
	/// </summary>
	public TdrError.ErrorType construct()

	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		return terrno;
	}
	/// <summary>
	/// size is how many bytes of the array may be written. It is rejected when the array is null or
	/// empty, or when size exceeds its length: a 4096-byte array with size 5000 fails. On success,
	/// buffer is reassigned from the write buffer and usedSize receives the byte count. On failure,
	/// usedSize is left as the caller passed it.
	/// </summary>
	public TdrError.ErrorType pack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
	
		TdrError.ErrorType ret = pack(ref srcBuf, cutVer);
	
		if (ret == TdrError.ErrorType.TDR_NO_ERROR) 
		{
			buffer = srcBuf.getBeginPtr();
			usedSize = srcBuf.getUsedSize();
		}
	
		return ret;
	}
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0, or one above CURRVERSION, falls back to CURRVERSION. With both constants
		// at 1, a request for 0 or 7 becomes 1, so the too-small check below cannot trigger unless
		// BASEVERSION is raised.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		
		if (BASEVERSION > cutVer) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		
		// Fields are written in declaration order, and each nested record packs itself at the same
		// cut version. The first error is returned at once, and any bytes already written stay in
		// destBuf.
		terrno = this.stInitCanAttackCityData.pack(ref destBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = this.stSgzLegionRecentAuctionData.pack(ref destBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		// The integer fields go straight to the buffer through writeInt32, placed between the
		// nested records in the same order that unpack and load read them back.
		terrno = destBuf.writeInt32((Int32 )this.iLeaveForceTime);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = this.stSgzLegionAtkPointData.pack(ref destBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = this.stLegionFundFlow.pack(ref destBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32((Int32 )this.iLastUpdateFlagTime);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = this.stReplaceRecord.pack(ref destBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = this.stIncomDetail.pack(ref destBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = this.stCityMedalData.pack(ref destBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = this.stReadinessData.pack(ref destBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32((Int32 )this.iSealLevel);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		terrno = destBuf.writeInt32((Int32 )this.iJoinCityBattleCnt);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		
		
		// Reaching this line means every write succeeded, so terrno is TDR_NO_ERROR here.
		return terrno;
		
	}
	/// <summary>
	/// Checks the array the same way pack does. Unlike pack, it sets usedSize even when reading
	/// fails, which shows how far the read got before the error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte []buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
	
		return ret;
	}
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Applies the same version clamping as pack. A reader and writer given the same cutVer
		// therefore agree on the field set.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		// An error stops the read partway. Fields read before it hold the new values and later
		// fields keep their old ones, so the object can be left partly updated.
		terrno = this.stInitCanAttackCityData.unpack(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stSgzLegionRecentAuctionData.unpack(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		// readInt32 writes straight into the field through ref, so a successful read overwrites
		// iLeaveForceTime in place.
		terrno = srcBuf.readInt32(ref this.iLeaveForceTime);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stSgzLegionAtkPointData.unpack(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stLegionFundFlow.unpack(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = srcBuf.readInt32(ref this.iLastUpdateFlagTime);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stReplaceRecord.unpack(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stIncomDetail.unpack(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stCityMedalData.unpack(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stReadinessData.unpack(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = srcBuf.readInt32(ref this.iSealLevel);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = srcBuf.readInt32(ref this.iJoinCityBattleCnt);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		
		
		
		return terrno;
		
	}	
	/// <summary>
	/// Has the same array checks and usedSize reporting as unpack, but runs the load path.
	/// </summary>
	public TdrError.ErrorType load(ref byte []buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType ret = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
	
		return ret;
	}
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
	    // disableEndian is called before anything is read. srcBuf is passed by ref, so the
	    // caller's buffer variable still has this setting after the method returns, on success or
	    // failure.
	    srcBuf.disableEndian();
	
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
		
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
	
		if (BASEVERSION > cutVer) 
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
	
		// Nested records go through their own load methods, not unpack, so the whole tree is read
		// the same way.
		terrno = this.stInitCanAttackCityData.load(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stSgzLegionRecentAuctionData.load(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = srcBuf.readInt32(ref this.iLeaveForceTime);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stSgzLegionAtkPointData.load(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stLegionFundFlow.load(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = srcBuf.readInt32(ref this.iLastUpdateFlagTime);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stReplaceRecord.load(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stIncomDetail.load(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stCityMedalData.load(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = this.stReadinessData.load(ref srcBuf, cutVer);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = srcBuf.readInt32(ref this.iSealLevel);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		terrno = srcBuf.readInt32(ref this.iJoinCityBattleCnt);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}	
		
		
		
		return terrno;
		
	}
	/// <summary>
	/// Builds the text in a new TdrVisualBuf and always copies it into buffer. When an error
	/// occurs, the caller receives whatever text was produced before it.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
	    TdrVisualBuf destBuf = new TdrVisualBuf();
	
	    TdrError.ErrorType terrno = visualize (ref destBuf, indent, separator);
	    buffer = destBuf.getVisualBuf();
	
	    return terrno;
	}
	
	/// <summary>
	/// Each nested record gets a header line from printVariable, called with true, and then prints
	/// its own fields. Integer fields are printed as single name/value lines.
	/// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{	
		TdrError.ErrorType terrno = TdrError.ErrorType.TDR_NO_ERROR;
	
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stInitCanAttackCityData]", true);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		// Nested content is indented one level deeper only when indent is non-negative. With
		// indent 0, the header sits at 0 and the nested fields at 1. With indent -1, both use -1,
		// so a negative value keeps the same setting all the way down.
		if (0 > indent)
	    {
		   terrno = this.stInitCanAttackCityData.visualize(ref destBuf, indent, separator);
	    }
	    else
	    {
		   terrno = this.stInitCanAttackCityData.visualize(ref destBuf, indent+1, separator);
	    }
	   
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSgzLegionRecentAuctionData]", true);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		if (0 > indent)
	    {
		   terrno = this.stSgzLegionRecentAuctionData.visualize(ref destBuf, indent, separator);
	    }
	    else
	    {
		   terrno = this.stSgzLegionRecentAuctionData.visualize(ref destBuf, indent+1, separator);
	    }
	   
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		// "{0:d}" prints the integer in decimal, for example 1500 as 1500.
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeaveForceTime]", "{0:d}", this.iLeaveForceTime);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSgzLegionAtkPointData]", true);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		if (0 > indent)
	    {
		   terrno = this.stSgzLegionAtkPointData.visualize(ref destBuf, indent, separator);
	    }
	    else
	    {
		   terrno = this.stSgzLegionAtkPointData.visualize(ref destBuf, indent+1, separator);
	    }
	   
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLegionFundFlow]", true);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		if (0 > indent)
	    {
		   terrno = this.stLegionFundFlow.visualize(ref destBuf, indent, separator);
	    }
	    else
	    {
		   terrno = this.stLegionFundFlow.visualize(ref destBuf, indent+1, separator);
	    }
	   
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastUpdateFlagTime]", "{0:d}", this.iLastUpdateFlagTime);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReplaceRecord]", true);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		if (0 > indent)
	    {
		   terrno = this.stReplaceRecord.visualize(ref destBuf, indent, separator);
	    }
	    else
	    {
		   terrno = this.stReplaceRecord.visualize(ref destBuf, indent+1, separator);
	    }
	   
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stIncomDetail]", true);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		if (0 > indent)
	    {
		   terrno = this.stIncomDetail.visualize(ref destBuf, indent, separator);
	    }
	    else
	    {
		   terrno = this.stIncomDetail.visualize(ref destBuf, indent+1, separator);
	    }
	   
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stCityMedalData]", true);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		if (0 > indent)
	    {
		   terrno = this.stCityMedalData.visualize(ref destBuf, indent, separator);
	    }
	    else
	    {
		   terrno = this.stCityMedalData.visualize(ref destBuf, indent+1, separator);
	    }
	   
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stReadinessData]", true);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
		
		if (0 > indent)
	    {
		   terrno = this.stReadinessData.visualize(ref destBuf, indent, separator);
	    }
	    else
	    {
		   terrno = this.stReadinessData.visualize(ref destBuf, indent+1, separator);
	    }
	   
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSealLevel]", "{0:d}", this.iSealLevel);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		terrno = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJoinCityBattleCnt]", "{0:d}", this.iJoinCityBattleCnt);
		if (terrno != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return terrno;
		}
			
		
		return terrno;
		
	}
	/// <summary>
	/// Checks size against the array length, then wraps the array in a read buffer and hands off.
	/// For any input that passes the checks, the result is the error code from the overload below.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		if (buffer.GetLength(0) == 0 ||  size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
	
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
		TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
	
		return ret;
	}
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// Returns this code for every input without reading srcBuf, and sizeInfo is left
		// unchanged.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

	}
}
}
