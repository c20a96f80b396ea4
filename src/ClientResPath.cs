/*
 * Reads one client resource entry from a TDR read buffer: an Int32 id, a UInt8 type, a float, and
 * two Int32 values, in that order. The byte-array load wraps the input and reports bytes used, and
 * the buffer load does the reads.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Text; using System.IO; using System.Xml; using tsf4g_tdr_csharp; namespace pelnelix { 
using tsf4g_tdr_csharp = net;
	
public class ClientResPath : tsf4g_tdr_csharp.tsf4g_csharp_interface {
	public int ResID;
	public byte ResType;
	public float ResHight;
	public int PrefabResPath;
	public int SpritePrefabPath;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public ClientResPath()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// Checks for null, empty, or oversize input before reading. usedSize is set after load
	/// whatever load returned.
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

		// Any cutVer becomes 1 here, since 0 and values above CURRVERSION are clamped to it.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref this.ResID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// ResType is a single-byte read between two wider reads, so changing its type changes
		// where ResHight is read from.
		iRet = srcBuf.readUInt8(ref this.ResType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readFloat(ref this.ResHight);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.PrefabResPath);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.SpritePrefabPath);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

}
}
