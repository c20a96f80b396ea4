/*
 * Holds one fixed-layout record of eight Int32 values and one float, filled from a TdrReadBuf in
 * declaration order. The four-argument load checks a raw byte array, wraps it in a reader and
 * hands off to the reader-based load. A caller that already has a reader positioned at this record
 * can call the reader-based load directly. Reading stops at the first error the reader reports.
 */
using System;
using tsf4g_tdr_csharp;




namespace bralevan
{
	//灵宠载具配置
	//定义元数据结构
	public class FlyBirdConf :tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so load turns any requested cutVer into 1 and the too-small branch
		/// below cannot be reached.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 TaskId;
		public Int32 PathId;
		public Int32 MountType;
		public Int32 ResourceName;
		public Int32 MaxRadius;
		public Int32 LOD1Radius;
		public Int32 LOD2Radius;
		public Int32 DynamicRadius;
		public float CameraFarClipDistance;

		public FlyBirdConf()
		{
		}

		/// <summary>
		/// Does nothing and always succeeds, so fields keep whatever they held before.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			return iRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize ,uint cutVer)
		{
			// Rejects a null array, an empty array, or a size larger than the array, and then the
			// reader works only on the first size bytes.
			if (buffer == null || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);

			// usedSize is set from the reader even when the inner load returned an error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Example: a cutVer of 0 or 5 becomes 1, and a cutVer of 1 stays 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// The reads follow the field order and take 36 bytes in all, so reordering them
			// changes the byte layout expected. After a failed read the later fields keep their
			// old values.
			iRet = srcBuf.readInt32(ref TaskId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref PathId);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref MountType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref ResourceName);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref MaxRadius);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref LOD1Radius);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref LOD2Radius);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref DynamicRadius);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			
			iRet = srcBuf.readFloat(ref CameraFarClipDistance);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR )
			{
				return iRet;
			}
			

			return iRet;
		}

	}
};
