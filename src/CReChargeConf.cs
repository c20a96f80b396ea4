/*
 * Reads one recharge configuration record from a TDR read buffer as thirteen Int32 fields in
 * declaration order. The byte-array load checks the input, wraps it and reports bytes used. The
 * buffer load clamps the version, reads each field, and returns the first error it meets.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Text; using System.IO; using System.Xml; using tsf4g_tdr_csharp; namespace pelnelix { 
using tsf4g_tdr_csharp = net;
	
public class CReChargeConf : tsf4g_tdr_csharp.tsf4g_csharp_interface {
	public int ItemID;
	public int BGImageID;
	public int SubmitValue;
	public int ProductID;
	public int ItemValue;
	public int GiftWay;
	public int GiftCoinType;
	public int GiftValue;
	public int FeedBackPercent;
	public int OpenTime;
	public int CloseTime;
	public int ItemType;
	public int PlatType;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public CReChargeConf()
	{
	}

	/// <summary>
	/// Does nothing and always returns TDR_NO_ERROR; the fields keep their default of 0 until load
	/// runs.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
	}

	/// <summary>
	/// Rejects null, an empty array, or a size past the array's end. usedSize reflects the buffer's
	/// position after load, whether it succeeded or not.
	/// </summary>
	public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
    {
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf,cutVer);		
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}

	public TdrError.ErrorType load(ref TdrReadBuf srcBuf,uint cutVer)
	{
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. Both limits are 1
		// here, so every input ends as 1 and the too-small branch is not reached.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// The thirteen reads must stay in this order, because each field is taken from wherever
		// the previous read stopped. An error partway through leaves the earlier fields updated
		// and the later ones unchanged.
		iRet = srcBuf.readInt32(ref this.ItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.BGImageID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.SubmitValue);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.ProductID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.ItemValue);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.GiftWay);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.GiftCoinType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.GiftValue);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.FeedBackPercent);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// OpenTime and CloseTime are stored as plain Int32 values; no conversion is done here.
		iRet = srcBuf.readInt32(ref this.OpenTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.CloseTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.ItemType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.PlatType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

}
}
