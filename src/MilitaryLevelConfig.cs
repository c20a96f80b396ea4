/*
 * Reads military level records from a TDR read buffer. MilitaryLevelAwardNode is a UInt8 type and
 * two Int32 values. MilitaryLevelConf reads a UInt32 level, an Int32, a name of up to 24 bytes as
 * a C string, and an Int64, then four award nodes and ten AttrEffectNode records. Nested loads
 * share the caller's buffer, so each record starts where the previous one ended.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Text; using System.IO; using System.Xml; using tsf4g_tdr_csharp; namespace pelnelix { 
using tsf4g_tdr_csharp = net;
	
public class MilitaryLevelAwardNode : tsf4g_tdr_csharp.tsf4g_csharp_interface {
	public byte AwardType;
	public int AwardNo;
	public int AwardCount;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public MilitaryLevelAwardNode()
	{
	}

	/// <summary>
	/// No setup is done; returns TDR_NO_ERROR.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
	}

	/// <summary>
	/// Applies the same input checks as the other byte-array loads, and usedSize is reported even
	/// when load fails.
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

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// AwardType is one byte, so it ranges from 0 to 255; it is read before the two Int32
		// values.
		iRet = srcBuf.readUInt8(ref this.AwardType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.AwardNo);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.AwardCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

}
	
public class MilitaryLevelConf : tsf4g_tdr_csharp.tsf4g_csharp_interface {
	public uint Level;
	public int AddAttrNO;
	public byte[] MilitaryName;
	public long ArmMeritNum;
	public MilitaryLevelAwardNode[] Awards;
	public AttrEffectNode[] Attrs;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Matches the 24 used in the constructor and in load for the name's capacity.
	/// </summary>
	public static readonly uint LENGTH_MilitaryName = (uint)(24);

	public MilitaryLevelConf()
	{
		// All arrays are built here so that load can write into them without null checks.
		MilitaryName = new byte[24];
		Awards = new MilitaryLevelAwardNode[4];
		for(int i=0; i < 4; i++)
		{
			Awards[i] = new MilitaryLevelAwardNode();
		}
		Attrs = new AttrEffectNode[10];
		for(int i=0; i < 10; i++)
		{
			Attrs[i] = new AttrEffectNode();
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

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

		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt32(ref this.Level);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.AddAttrNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// MilitaryName is a public field and may have been replaced. If it is shorter than 24
		// bytes, it is reallocated to LENGTH_MilitaryName so the read below has room; a longer
		// array is kept as it is.
		int iMilitaryName = 24;
		if (MilitaryName.GetLength(0)<iMilitaryName)
		{
			MilitaryName = new byte[LENGTH_MilitaryName];
		}

		// The limit passed is 24, not the array's length.
		iRet = srcBuf.readCString(ref MilitaryName, iMilitaryName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt64(ref this.ArmMeritNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// Awards are read before Attrs, with counts of 4 and 10 matching the constructor.
		for(int i=0; i < 4; ++i)
		{
			iRet = Awards[i].load(ref srcBuf,cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

		}

		for(int i=0; i < 10; ++i)
		{
			iRet = Attrs[i].load(ref srcBuf,cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

		}

		return iRet;
	}

}
}
