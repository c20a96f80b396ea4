/*
 * Holds one tier of gold and silver amounts and loads it from a binary buffer. The byte-array load
 * validates the buffer and size, wraps them in a TdrReadBuf and delegates to the reader overload.
 * That overload reads a one-byte Index and then the int32 Gold and Silver, returning the first
 * read error it meets.
 */
using System;
using tsf4g_tdr_csharp;

namespace pelnelix
{
	 public class C_ConsignmentGoldSilverConf : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//档位
		public byte  Index;

		//元宝
		public int  Gold;

		//银票
		public int  Silver;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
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



			// Index is read with readUInt8 into a byte, so a tier number ranges from 0 to 255. The
			// int32 Gold is read straight after it.
			iRet = srcBuf.readUInt8( ref Index);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref Gold);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref Silver);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
