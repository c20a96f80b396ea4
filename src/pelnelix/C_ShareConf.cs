/*
 * Decodes a configuration record: an integer ID, two single-byte function codes, two 1024-byte
 * C-string text fields, and three integer reward and binding values. The byte-array load rejects a
 * bad buffer, wraps it in a TdrReadBuf and passes the caller's cut version to the reader overload.
 * That overload settles the version, reads each field in order and stops at the first error, so
 * the fields after the failure keep their old values.
 */
namespace pelnelix {
using tsf4g_tdr_csharp = net;
public class C_ShareConf : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int ID;
    public byte Function;
    public byte SubFunction;
    public byte[] TriggerText;
    public byte[] ShareText;
    public int RewardID;
    public int RewardNum;
    public int BindType;
    public C_ShareConf()
    {
        // Both text buffers are 1024 bytes, which matches LENGTH_TriggerText, LENGTH_ShareText and
        // the count that load passes to readCString.
        TriggerText = new byte[1024];
        ShareText = new byte[1024];
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public static readonly uint LENGTH_TriggerText = 1024;
    public static readonly uint LENGTH_ShareText = 1024;
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // 0 or any version above 1 becomes 1 here, so the BASEVERSION check below passes for every
        // input.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        iRet = srcBuf.readInt32( ref ID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // Function and SubFunction are each one unsigned byte (0 to 255), read between ID and the
        // first text field.
        iRet = srcBuf.readUInt8( ref Function);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8( ref SubFunction);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

				{
			int tmpCnt = 1024;
			// Regrows the array only when a caller has swapped in one shorter than 1024 bytes; the
			// count passed to readCString stays 1024 either way.
			if(TriggerText.GetLength(0) < tmpCnt)
			{
				TriggerText = new byte[LENGTH_TriggerText];
			}
			iRet = srcBuf.readCString(ref TriggerText, tmpCnt);
		}
		
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

				{
			int tmpCnt = 1024;
			if(ShareText.GetLength(0) < tmpCnt)
			{
				ShareText = new byte[LENGTH_ShareText];
			}
			// ShareText is read only after TriggerText succeeded, continuing from where that read
			// left the reader.
			iRet = srcBuf.readCString(ref ShareText, tmpCnt);
		}
		
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref RewardID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref RewardNum);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // BindType is read as a signed 32-bit integer, like RewardID and RewardNum.
        iRet = srcBuf.readInt32( ref BindType);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        return iRet;
    }
}
}
