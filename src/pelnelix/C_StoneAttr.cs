/*
 * Holds one gem attribute row and loads it from a binary buffer. The reader overload first reads
 * an unsigned 32-bit ItemNo and a 50-byte C-string ItemName. It then reads fourteen single bytes
 * (quality, inlay level, nine wear positions, hole count, job and attribute type) and finally two
 * int32 ID-and-value pairs. The constructor sizes ItemName to LENGTH_ItemName, and load
 * re-allocates it at that size if it has been replaced with a shorter array. Every read is
 * checked, and the first failure ends the load with its error.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	 public class C_StoneAttr : tsf4g_csharp_interface
	{
		/// <summary>
		/// The 50-byte size matches LENGTH_ItemName and the limit passed to readCString in load.
		/// </summary>
		public C_StoneAttr()
		{
			ItemName = new byte[50];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public static readonly uint LENGTH_ItemName = 50;

		//等级
		public uint  ItemNo;

		//名称
		public byte[]  ItemName;

		//品质
		public byte  ItemQuality;

		//宝石镶嵌等级
		public byte  InlaidLevel;

		//宝石可穿戴位置 枚举类型 
		public byte  WearPos1;

		//WearPos2
		public byte  WearPos2;

		//WearPos3
		public byte  WearPos3;

		//WearPos4
		public byte  WearPos4;

		//WearPos5
		public byte  WearPos5;

		//WearPos6
		public byte  WearPos6;

		//WearPos7
		public byte  WearPos7;

		//WearPos8
		public byte  WearPos8;

		//WearPos9
		public byte  WearPos9;

		//孔数
		public byte  HoleNo;

		//可适用职业
		public byte  Job;

		//属性类型
		public byte  AttrType;

		//属性ID1
		public int  AttrID1;

		//属性值1
		public int  AttrValue1;

		//属性ID2
		public int  AttrID2;

		//属性值2
		public int  AttrValue2;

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
			// usedSize is taken from the reader after the inner load returns, on success and on
			// error alike.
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



			// ItemNo is a uint read with readUInt32, and it is the only unsigned 32-bit field in
			// the row.
			iRet = srcBuf.readUInt32( ref ItemNo);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// For example, a 20-byte ItemName is swapped for a fresh 50-byte array before the
			// read, while an array of 50 or more bytes is reused unchanged.
			int LengthItemName = 50;
			if (ItemName.GetLength(0) < LengthItemName)
			{
				ItemName = new byte[LENGTH_ItemName];
			}
			iRet = srcBuf.readCString( ref ItemName, LengthItemName);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref ItemQuality);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref InlaidLevel);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// WearPos1 through WearPos9 are read one byte each in numeric order, and a failure at
			// any one of them leaves the later ones untouched.
			iRet = srcBuf.readUInt8( ref WearPos1);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref WearPos2);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref WearPos3);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref WearPos4);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref WearPos5);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref WearPos6);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref WearPos7);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref WearPos8);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref WearPos9);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// HoleNo, Job and AttrType close the run of single-byte fields before the int32
			// attribute pairs begin.
			iRet = srcBuf.readUInt8( ref HoleNo);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref Job);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readUInt8( ref AttrType);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// The attribute pairs are read as AttrID1, AttrValue1, AttrID2, AttrValue2, so each ID
			// comes directly before its value.
			iRet = srcBuf.readInt32( ref AttrID1);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref AttrValue1);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref AttrID2);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref AttrValue2);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
