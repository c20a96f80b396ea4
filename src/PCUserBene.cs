/*
 * Reads one user benefit record from a TDR read buffer: twelve Int32 fields and four single-byte
 * fields, interleaved. The byte-array load checks and wraps the input and reports bytes used. The
 * buffer load normalizes the version, reads each field in declaration order, and returns the first
 * error.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Text; using System.IO; using System.Xml; using tsf4g_tdr_csharp; namespace pelnelix { 
using tsf4g_tdr_csharp = net;
	
public class PCUserBene : tsf4g_tdr_csharp.tsf4g_csharp_interface {
	public int OrderID;
	/// <summary>
	/// szName is an Int32 here, read like the other numeric fields; no text is read.
	/// </summary>
	public int szName;
	public byte actType;
	public int actSubType;
	public int ParaValue;
	public int LoginDays;
	public int DoTimes;
	public byte IsOpen;
	public int BeginTime;
	public int EndTime;
	public int MinLevel;
	public int MaxLevel;
	public byte AwardType;
	public int AwardPara1;
	public int AwardPara2;
	public byte AwardItemBind;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public PCUserBene()
	{
	}

	/// <summary>
	/// Leaves every field at its default and returns TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
	}

	/// <summary>
	/// A null or empty array, or a size past its end, is rejected. usedSize is copied from the
	/// buffer after load, failed or not.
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

		// A cutVer of 0 means current, and anything above 1 is lowered to 1, so the too-small
		// check passes for every input.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Reads run in declaration order. The byte fields actType, IsOpen, AwardType and
		// AwardItemBind use readUInt8 and the rest use readInt32, so changing any field's type or
		// position moves every later field.
		iRet = srcBuf.readInt32(ref this.OrderID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.szName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.actType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.actSubType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.ParaValue);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.LoginDays);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.DoTimes);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.IsOpen);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// BeginTime and EndTime are read as raw Int32 values, with no check that one comes before
		// the other.
		iRet = srcBuf.readInt32(ref this.BeginTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.EndTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.MinLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.MaxLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.AwardType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.AwardPara1);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.AwardPara2);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// This is the last read; on success iRet is still TDR_NO_ERROR and is returned.
		iRet = srcBuf.readUInt8(ref this.AwardItemBind);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

}
}
