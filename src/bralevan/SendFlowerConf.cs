/*
 * Holds one fixed-layout record that mixes Int32 fields with a single byte, loaded from a
 * TdrReadBuf in declaration order. The array-based load validates the array, wraps it in a reader,
 * calls the reader-based load and stores the reader's used size. The reader-based load clamps
 * cutVer to version 1 and returns at the first failed read.
 */
using System;
using tsf4g_tdr_csharp;




namespace bralevan
{
	//送花数据配置
	//定义元数据结构
	public class SendFlowerConf :tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 FlowerItemID;
		public Int32 FlowerNumber;
		/// <summary>
		/// A single byte placed between Int32 fields, so the record is 17 bytes with no padding.
		/// </summary>
		public byte EnableEditDesc;
		public Int32 LoveDeclaration;
		public Int32 LoveBuffDesc;

		public SendFlowerConf()
		{
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			return iRet;
		}


		/// <summary>
		/// Returns the invalid-buffer error for a null or empty array or a size above the array
		/// length, and then no reader is built.
		/// </summary>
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

			// cutVer 0 and values above 1 both become 1, so the too-small check that follows
			// always passes.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			iRet = srcBuf.readInt32(ref FlowerItemID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref FlowerNumber);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			// This field must be read with readUInt8, and reading it as Int32 would shift every
			// later field by three bytes.
			iRet = srcBuf.readUInt8(ref EnableEditDesc);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref LoveDeclaration);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref LoveBuffDesc);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			

			return iRet;
		}

	}
};
