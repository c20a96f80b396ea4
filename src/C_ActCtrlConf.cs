/*
 * Reads one activity control record from a TDR read buffer as sixteen Int32 fields, from id
 * through dungeonParam. The byte-array load validates and wraps the input and reports bytes used.
 * The buffer load normalizes the version and reads the fields strictly in declaration order,
 * stopping at the first error.
 */
using System; using System.Collections; using System.Collections.Generic; using System.Text; using System.IO; using System.Xml; using tsf4g_tdr_csharp; namespace pelnelix { 
using tsf4g_tdr_csharp = net;
	
public class C_ActCtrlConf : tsf4g_tdr_csharp.tsf4g_csharp_interface {
	public int id;
	public int page;
	public int sortId;
	public int platform;
	public int bgImage;
	public int iconImage;
	public int effect;
	public int titleText;
	public int detailText;
	public int timer;
	public int uiid;
	public int html5;
	public int WXhtml5;
	public int xiaoShuang;
	public int dungeonType;
	public int dungeonParam;
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	public C_ActCtrlConf()
	{
	}

	/// <summary>
	/// Returns TDR_NO_ERROR without touching any field.
	/// </summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
	}

	/// <summary>
	/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null array, a zero-length array, or a size
	/// greater than the array length. Otherwise usedSize is copied from the buffer after load, even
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

		// Clamping lets a caller pass 0 to ask for the current version. Since BASEVERSION equals
		// CURRVERSION, the clamped value is 1 and is never too small.
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}

		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Field order is the wire order: inserting, removing or reordering a read shifts all later
		// fields. On an error the method returns at once, so fields up to the failure are
		// overwritten and the rest keep their previous values.
		iRet = srcBuf.readInt32(ref this.id);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.page);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.sortId);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.platform);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.bgImage);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.iconImage);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.effect);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.titleText);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.detailText);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.timer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.uiid);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		// html5 and WXhtml5 are two separate Int32 reads, and neither is interpreted here.
		iRet = srcBuf.readInt32(ref this.html5);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.WXhtml5);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.xiaoShuang);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.dungeonType);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		iRet = srcBuf.readInt32(ref this.dungeonParam);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}

		return iRet;
	}

}
}
