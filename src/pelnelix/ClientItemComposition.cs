/*
 * Defines a composition record that embeds exactly two nested material entries, all read from one
 * TdrReadBuf. The outer array-based load builds the reader, and the outer reader-based load reads
 * its own leading fields. It then hands the same reader to each material's reader-based load in
 * turn and reads the trailing fields after them. Because the reader is shared, each nested load
 * continues where the previous read stopped. The first error from any level is returned up
 * unchanged.
 */
using System;
using tsf4g_tdr_csharp;




namespace pelnelix
{
	//合成配置项
	//定义元数据结构
	public class ComposePair :tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Each material entry is 9 bytes: an unsigned ID, an Int32 count and one flag byte.
		/// </summary>
		public UInt32 CfgId;
		public Int32 Num;
		public byte MainFlag;

		public ComposePair()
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


			// This load is called by the enclosing record with a cutVer that has already been
			// clamped, so the clamp above leaves it as it is.
			iRet = srcBuf.readUInt32(ref CfgId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref Num);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref MainFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			

			return iRet;
		}

	}
	//合成配置信息
	//定义元数据结构
	public class ClientItemComposition :tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public UInt32 ComposeID;
		public byte ComposeType;
		public byte MoneyType;
		public Int32 Cost;
		/// <summary>
		/// The array length is fixed at 2 to match the loop in load, which indexes elements 0 and
		/// 1.
		/// </summary>
		public ComposePair[] Materials;
		public UInt32 DstItemID;
		public byte DstItemNum;

		public ClientItemComposition()
		{
			// The elements are created here because load calls load on each element directly. A
			// null entry or a shorter array would throw there instead of returning an error code.
			Materials = new ComposePair[2];
			for (int i=0;i<2;i++)
			{
				Materials[i] = new ComposePair();
			}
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

		/// <summary>
		/// The whole record is 33 bytes: 4+1+1+4 header bytes, two 9-byte materials, then 4+1
		/// trailing bytes.
		/// </summary>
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


			iRet = srcBuf.readUInt32(ref ComposeID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref ComposeType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref MoneyType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref Cost);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			// The same reader is passed by ref, so the materials consume bytes directly after Cost
			// and DstItemID is read after both materials. An error in the first material stops the
			// load before the second one is read.
			for (int i=0;i<2;i++)
			{
				iRet = Materials[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
				{
					return iRet;
				}
			}
			
			iRet = srcBuf.readUInt32(ref DstItemID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			// DstItemNum is one unsigned byte, so it holds 0 to 255.
			iRet = srcBuf.readUInt8(ref DstItemNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			

			return iRet;
		}

	}
};
