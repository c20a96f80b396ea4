/*
 * Reads one destiny level record from a TDR read buffer: thirteen scalar fields mixing Int32 and
 * single-byte reads, then ten AttrEffectNode records. The byte-array load validates the input and
 * reports bytes used. The buffer load reads the fields in declaration order and hands the same
 * buffer and version to each AttrEffectNode load, so the ten records follow one after another.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Text; using System.IO; using System.Xml; using tsf4g_tdr_csharp; namespace pelnelix { 
using tsf4g_tdr_csharp = net;
	
public class DestinyConf : tsf4g_tdr_csharp.tsf4g_csharp_interface {
	public int id;
	public byte type;
	public int level;
	public byte realQuality;
	public byte quality;
	public byte subQuality;
	public byte order;
	public int exp;
	public byte moneyId;
	public int moneyCount;
	public int ItemID;
	public byte ItemCount;
	public int sucdRatio;
	public AttrEffectNode[] attrAddList;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public DestinyConf()
	{
		// load indexes attrAddList 0 to 9 directly, so this array must keep ten non-null entries.
		attrAddList = new AttrEffectNode[10];
		for(int i=0; i < 10; i++)
		{
			attrAddList[i] = new AttrEffectNode();
		}
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		return iRet;
	}

	/// <summary>
	/// Invalid input returns before any read. usedSize is copied from the buffer after load on both
	/// success and failure.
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

		// cutVer is normalized before the nested loads, so each AttrEffectNode receives 1 whatever
		// the caller passed.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readInt32(ref this.id);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// The byte fields type, realQuality, quality, subQuality, order, moneyId and ItemCount use
		// readUInt8, so each holds 0 to 255. Int32 and byte reads alternate, so their order
		// matters.
		iRet = srcBuf.readUInt8(ref this.type);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.level);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.realQuality);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.quality);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.subQuality);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.order);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.exp);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.moneyId);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.moneyCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.ItemID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readUInt8(ref this.ItemCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.sucdRatio);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// A failure in any element returns at once, leaving earlier elements loaded and later ones
		// with their previous values.
		for(int i=0; i < 10; ++i)
		{
			iRet = attrAddList[i].load(ref srcBuf,cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

		}

		return iRet;
	}

}
}
