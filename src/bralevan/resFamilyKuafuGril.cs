/*
 * Holds one fixed-layout record of five Int32 values, 20 bytes, filled from a TdrReadBuf in the
 * order they are declared. The array-based load checks the array, limits a new reader to size
 * bytes, delegates to the reader-based load and returns the used size. The reader-based load
 * resolves cutVer to 1 before reading and returns on the first reader error.
 */
using System;
using tsf4g_tdr_csharp;




namespace bralevan
{
	//跨服主界面新手引导说明
	//定义元数据结构
	public class resFamilyKuafuGril :tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iNo;
		public Int32 stName;
		public Int32 Eff;
		public Int32 iColor;
		public Int32 iResID;

		public resFamilyKuafuGril()
		{
		}

		/// <summary>
		/// Always returns no error without changing any field.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			return iRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize ,uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			// usedSize is updated even if the load below failed part way.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: a caller that passes 0 gets version 1, and so does a caller that passes 3.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// Read order iNo, stName, Eff, iColor, iResID fixes the byte layout, and a failure
			// leaves the fields after it untouched.
			iRet = srcBuf.readInt32(ref iNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref stName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref Eff);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iColor);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iResID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			

			return iRet;
		}

	}
};
