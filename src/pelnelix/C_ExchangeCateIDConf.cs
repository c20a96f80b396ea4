/*
 * Holds one category row and loads it from a binary buffer: an ID, two fixed-size C-string
 * buffers, a parent ID, three filter values and a one-byte filter flag. The constructor sizes Name
 * and ResID to 30 bytes. The reader overload reads the fields in declaration order, first
 * re-allocating either string buffer if it has been replaced with a shorter array. The byte-array
 * load validates its arguments and wraps them in a TdrReadBuf before delegating.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	 public class C_ExchangeCateIDConf : tsf4g_csharp_interface
	{
		/// <summary>
		/// The 30-byte allocations match LENGTH_Name and LENGTH_ResID and the length limits passed
		/// to readCString in load.
		/// </summary>
		public C_ExchangeCateIDConf()
		{
			Name = new byte[30];
			ResID = new byte[30];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_Name = 30;
		public static readonly uint LENGTH_ResID = 30;

		//sub catagory id
		public int  ID;

		//名称
		public byte[]  Name;

		//资源id
		public byte[]  ResID;

		//父类的id
		public int  ParentID;

		//过滤，品质范围,int，for单个int
		public int  qualityFilter;

		//过滤，品质级别范围,int，for单个int
		public int  subQualityFilter;

		//过滤，装备等级范围,int，for单个int
		public int  levelFilter;

		//是否可以过滤
		public byte  filterOn;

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



			iRet = srcBuf.readInt32( ref ID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// The local 30 repeats LENGTH_Name. If Name was swapped for a 10-byte array, it is
			// replaced by a new 30-byte array before readCString fills it, while an array of 30
			// bytes or more is kept as is.
			int LengthName = 30;
			if (Name.GetLength(0) < LengthName)
			{
				Name = new byte[LENGTH_Name];
			}
			iRet = srcBuf.readCString( ref Name, LengthName);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// ResID gets the same size check as Name and is read right after it, so the two
			// strings sit back to back between ID and ParentID.
			int LengthResID = 30;
			if (ResID.GetLength(0) < LengthResID)
			{
				ResID = new byte[LENGTH_ResID];
			}
			iRet = srcBuf.readCString( ref ResID, LengthResID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref ParentID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref qualityFilter);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref subQualityFilter);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref levelFilter);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// filterOn is the last field and the only one-byte field, read after the four int32
			// values.
			iRet = srcBuf.readUInt8( ref filterOn);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
