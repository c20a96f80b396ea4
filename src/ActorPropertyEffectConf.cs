/*
 * Reads attribute-effect records from a TDR read buffer: AttrEffectNode holds one Int32 id and one
 * Int64 value, and ActorPropertyEffectConf holds an Int32 followed by ten AttrEffectNode records
 * read back to back. Each type has two loads: the byte-array load wraps the bytes and reports how
 * many were used, and the buffer load does the reads. The outer record hands its buffer to each
 * inner load, so the read position runs on through all ten.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Text; using System.IO; using System.Xml; using tsf4g_tdr_csharp; namespace pelnelix { 
using tsf4g_tdr_csharp = net;
	
public class AttrEffectNode : tsf4g_tdr_csharp.tsf4g_csharp_interface {
	public int AttrID;
	public long AttrValue;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public AttrEffectNode()
	{
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// Fails on a null or empty array, or on a size past the array's end. usedSize is taken from
	/// the buffer even after a failed load, so it shows how far reading got.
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

		// With both versions at 1, every cutVer ends as 1 here (0 becomes 1, 5 becomes 1). The
		// check below therefore cannot fail while BASEVERSION is 1.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Reading stops at the first error; fields read before it hold new values, and later ones
		// keep their old values.
		iRet = srcBuf.readInt32(ref this.AttrID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt64(ref this.AttrValue);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

}
public class ActorPropertyEffectConf : tsf4g_tdr_csharp.tsf4g_csharp_interface {
	public int EffectNO;
	public AttrEffectNode[] AttrEffectData;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public ActorPropertyEffectConf()
	{
		AttrEffectData = new AttrEffectNode[10];
		// load indexes slots 0 to 9 with no null check, so all ten are created here.
		for(int i=0; i < 10; i++)
		{
			AttrEffectData[i] = new AttrEffectNode();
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

		iRet = srcBuf.readInt32(ref this.EffectNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		for(int i=0; i < 10; ++i)
		{
			iRet = AttrEffectData[i].load(ref srcBuf,cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

		}

		return iRet;
	}

}
}
