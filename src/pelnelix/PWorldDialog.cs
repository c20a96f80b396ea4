
/*
 * Reads a dialog entry of five 32-bit fields from a TDR read buffer. The fields are an unsigned
 * dialog ID, a signed integer, an unsigned index, and two signed integers. The byte-array load
 * validates the arguments, wraps them in a TdrReadBuf, and calls the buffer load. It then copies
 * the reader's used size out. The buffer load clamps the cut version and reads the fields in
 * declaration order.
 */
namespace pelnelix
{
	using tsf4g_tdr_csharp = net;
	public class PWorldDialog : tsf4g_tdr_csharp.tsf4g_csharp_interface 
	{
		 public static readonly uint BASEVERSION = 1;
		 public static readonly uint CURRVERSION = 1;
		
		 public uint PWorldDialogID;
		 /// <summary>
		 /// szPWorldDialog is declared int and read with readInt32, so it is a 4-byte value, not a
		 /// character buffer.
		 /// </summary>
		 public int szPWorldDialog;
		 public uint PWorldDialogIndex;
		 public int PWorldSpeakType;
		 public int PWorldNPCID;

		
		public tsf4g_tdr_csharp.TdrError.ErrorType construct()
		{
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
        }

		 /// <summary>
		 /// An invalid buffer or size returns an error before any reader is created, and usedSize
		 /// stays as passed in.
		 /// </summary>
		 public tsf4g_tdr_csharp.TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		 {
		 	if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			tsf4g_tdr_csharp.TdrReadBuf srcBuf = new tsf4g_tdr_csharp.TdrReadBuf(ref buffer, size);

			tsf4g_tdr_csharp.TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
        }

		public tsf4g_tdr_csharp.TdrError.ErrorType load(ref tsf4g_tdr_csharp.TdrReadBuf  srcBuf, uint cutVer)
		{
		    srcBuf.disableEndian();
			tsf4g_tdr_csharp.TdrError.ErrorType iRet = tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR;

			// Clamping makes cutVer 0 mean CURRVERSION; any larger request is cut down to
			// CURRVERSION.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
			  cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
			  return tsf4g_tdr_csharp.TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The two unsigned fields use readUInt32 and the others use readInt32; both read 4
			// bytes.
			iRet = srcBuf.readUInt32(ref PWorldDialogID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref szPWorldDialog);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readUInt32(ref PWorldDialogIndex);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref PWorldSpeakType);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			iRet = srcBuf.readInt32(ref PWorldNPCID);
			if (tsf4g_tdr_csharp.TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
			 return iRet;
			}

			return iRet;
		}
	};
}
