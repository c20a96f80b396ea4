/*
 * Defines two small fixed-layout records, a main tab entry and a sub tab entry, and each fills
 * itself from a TdrReadBuf. In each class the array-based load validates the buffer, builds a
 * reader over the first size bytes, delegates to the reader-based load and reports the bytes used.
 * The reader-based load normalises cutVer and then reads the fields in declaration order. It
 * returns the first error the reader gives. The two classes share no state and neither reads the
 * other.
 */
using System;
using tsf4g_tdr_csharp;




namespace bralevan
{
	//帮助说明主TAB信息
	//定义元数据结构
	public class ClientHelpMainTabInfo :tsf4g_csharp_interface
	{
		/// <summary>
		/// With BASEVERSION and CURRVERSION both at 1, every cutVer ends up as 1, so the version
		/// check never rejects a request here.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public UInt32 HelpMainID;
		public Int32 HelpTabName;

		public ClientHelpMainTabInfo()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			return iRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize ,uint cutVer)
		{
			// Invalid buffers are refused before any field is touched, so an earlier object keeps
			// its values.
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			// The count comes from the reader after the inner load, and it is written even when
			// that load failed.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 means the current version, and any value above CURRVERSION is clamped
			// down to it.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// The record is 8 bytes: the unsigned ID first, then the signed Int32.
			iRet = srcBuf.readUInt32(ref HelpMainID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref HelpTabName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			

			return iRet;
		}

	}
	//帮助说明子TAB信息
	//定义元数据结构
	public class ClientHelpSubTabInfo :tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// This record is 12 bytes: the unsigned ID followed by two Int32 values, read in that
		/// order.
		/// </summary>
		public UInt32 HelpSubID;
		public Int32 HelpSubTabName;
		public Int32 HelpDesc;

		public ClientHelpSubTabInfo()
		{
		}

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


			// Each read is checked at once, so a short buffer stops the load at the first field
			// that does not fit.
			iRet = srcBuf.readUInt32(ref HelpSubID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref HelpSubTabName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref HelpDesc);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			

			return iRet;
		}

	}
};
