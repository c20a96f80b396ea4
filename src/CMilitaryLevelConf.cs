/*
 * Reads one military level record from a TDR read buffer: six scalar fields, then four
 * MilitaryLevelAwardNode records and ten AttrEffectNode records, in that order. The byte-array
 * load wraps the input and reports bytes used. The buffer load reads the fields in declaration
 * order and passes the same buffer and version to each nested record, so the records are read one
 * after another.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Text; using System.IO; using System.Xml; using tsf4g_tdr_csharp; namespace pelnelix { 
using tsf4g_tdr_csharp = net;
	
public class CMilitaryLevelConf : tsf4g_tdr_csharp.tsf4g_csharp_interface {
	public uint Level;
	public int AddAttrNO;
	public int MilitaryName;
	public long ArmMeritNum;
	public int IconId;
	public int IconColor;
	public MilitaryLevelAwardNode[] Awards;
	public AttrEffectNode[] Attrs;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public CMilitaryLevelConf()
	{
		// Both arrays must keep at least 4 and 10 non-null entries, because load indexes them
		// directly.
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

	/// <summary>
	/// A null array, an empty array, or a size larger than the array returns an error before a
	/// buffer is made. usedSize is set on success and on failure alike.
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

		// MilitaryName is read as an Int32 here, while MilitaryLevelConf reads it as a 24-byte C
		// string, so the two layouts are not interchangeable.
		iRet = srcBuf.readInt32(ref this.MilitaryName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt64(ref this.ArmMeritNum);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.IconId);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.IconColor);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// Awards are read before Attrs; swapping the loops would shift every byte that follows.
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
