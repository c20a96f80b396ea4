/*
 * Decodes one fixed-layout record from a byte buffer into public fields: an integer ID, a 24-byte
 * text field, map and point values, cost and cooldown values, a state byte and two unsigned values
 * in ReviveBuff. The byte-array load checks the buffer, wraps it in a TdrReadBuf and delegates to
 * the reader overload. That overload settles the cut version, then reads every field in
 * declaration order and returns the first error it meets.
 */
namespace pelnelix {
using tsf4g_tdr_csharp = net;
public class C_ReviveCommon : tsf4g_tdr_csharp.tsf4g_csharp_interface
{
    public int ReviveNO;
    public byte[] ReviveText;
    public int MapID;
    public int ReveviPointX;
    public int ReveviPointY;
    public int ReveviCountry;
    public byte CostType;
    public int CostNum;
    public int CoolTime;
    public byte ReviveState;
    public int TransFromID;
    public uint[] ReviveBuff;
    public C_ReviveCommon()
    {
        // Allocated up front so load can read into the arrays in place; load writes ReviveBuff[0]
        // and [1] by index and never regrows that array.
        ReviveText = new byte[24];
        ReviveBuff = new uint[2];
    }
    public static readonly uint BASEVERSION = 1;
    public static readonly uint CURRVERSION = 1;
    public static readonly uint LENGTH_ReviveText = 24;
    public tsf4g_tdr_csharp.TdrError.ErrorType construct()
    {
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
    {
        // A null or empty array, or a size larger than the array, is rejected before any read, and
        // usedSize keeps the caller's value.
        if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
        {
                return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
        // usedSize is taken from the reader whether or not the inner load succeeded.
        usedSize = srcBuf.getUsedSize();
        return iRet;
    }
    public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf srcBuf, uint cutVer)
    {
        srcBuf.disableEndian();
        tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

        // A cut version of 0, or one above CURRVERSION, is replaced by CURRVERSION; with both
        // constants at 1, inputs 0, 1 and 5 all become 1, so the BASEVERSION check below passes.
        if ((0 == cutVer) || (CURRVERSION < cutVer))
        {
            cutVer = CURRVERSION;
        }

        if (BASEVERSION > cutVer)
        {
            return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // On a failed read the fields before it already hold new values and the fields after it
        // keep their old ones.
        iRet = srcBuf.readInt32( ref ReviveNO);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

				{
			int tmpCnt = 24;
			// Regrows the array only if a caller replaced it with one shorter than 24 bytes; a
			// longer array is kept and still read with a count of 24.
			if(ReviveText.GetLength(0) < tmpCnt)
			{
				ReviveText = new byte[LENGTH_ReviveText];
			}
			iRet = srcBuf.readCString(ref ReviveText, tmpCnt);
		}
		
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref MapID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref ReveviPointX);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref ReveviPointY);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref ReveviCountry);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8( ref CostType);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref CostNum);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref CoolTime);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readUInt8( ref ReviveState);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        iRet = srcBuf.readInt32( ref TransFromID);
        if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

			for (int i = 0; i < 2; i++)
			{
        	    iRet = srcBuf.readUInt32( ref ReviveBuff[i]);
        	    if (iRet != tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR)
        	    {
        	        return iRet;
        	    }
			}
        
        return iRet;
    }
}
}
