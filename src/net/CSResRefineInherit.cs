/*
 * Serializes a response made of a one-byte iResult followed by two nested RideAttrData records,
 * source then destination, and renders it as text. The outer class writes only iResult itself. It
 * passes the same buffer and the normalized cutVer to each nested record's pack, unpack, load or
 * visualize, so the nested records' layout follows directly after the result byte. The constructor
 * creates both nested records before these calls are made. Every step stops at the first error,
 * which can leave the buffer partly written or the object partly filled.
 */
namespace net
{
	public class CSResRefineInherit : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CSResRefineInherit ()
		{
			// Both records are created here because pack, unpack, load and visualize call into
			// them directly.
			stSrcRideAttr = new RideAttrData();
			stDstRideAttr = new RideAttrData();
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//设置成员变量值为初始值
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		//将结构体实例打包成网络数据流
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond the array length, is rejected up front.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet= pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are handed back only when the whole struct, nested records
				// included, packed without error.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
			
		//destBuf - 打包后的网络数据流
		//cutVer  - 版本裁减量，默认填0表示按这个类所在主协议缺省版本号打包，但如果主协议是裁减版本，则需要填入裁减的版本号
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 or above CURRVERSION becomes CURRVERSION, so 0 becomes 1, and this
			// normalized value is what the nested records receive.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeUInt8(iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The nested record writes into the same destBuf right after iResult, using the
			// already normalized cutVer; a caller's cutVer of 0 reaches it as 1.
			iRet = stSrcRideAttr.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = stDstRideAttr.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		//将网络数据流解包成结构体实例
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize covers whatever was consumed, including bytes read by a nested record
			// before a failure.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		//srcBuf  - 被解包的网络数据流
		//cutVer  - 版本裁减量，默认填0表示按这个类所在主协议缺省版本号解包，但如果主协议是裁减版本，则需要填入裁减的版本号
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,  uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Each nested unpack continues from where the previous read stopped, so the source
			// record must be read before the destination record to match pack.
			iRet = stSrcRideAttr.unpack(ref  srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet;
			}

			iRet = stDstRideAttr.unpack(ref  srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet;
			}
			

			return iRet;
		}

		//从数据流中复制数据到结构体中
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet= load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		//srcBuf  - 被解包的网络数据流
		//cutVer  - 版本裁减量，默认填0表示按这个类所在主协议缺省版本号解包，但如果主协议是裁减版本，则需要填入裁减的版本号
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is set before iResult and both nested loads read from the same srcBuf.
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

			iRet = srcBuf.readUInt8(ref this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Nested records are filled through their own load, not unpack, so the whole struct
			// goes through the load path.
			iRet = stSrcRideAttr.load(ref  srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet;
			}

			iRet = stDstRideAttr.load(ref  srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet;
			}

			return iRet;
		}


		//打印结构体可视化字符流，转储结构体可视化数据
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf= new TdrVisualBuf();
			TdrError.ErrorType iRet= visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + @"iResult" + "]", "0x{0:x2}", iResult );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}



			// Prints the bracketed name of the nested record; the record's own fields follow from
			// its visualize call below.
			iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + @"stSrcRideAttr" + "]", true);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// A negative indent is passed down unchanged; otherwise the nested fields go one level
			// deeper, so indent 0 gives 1 and indent -1 stays -1.
			if(0 > indent)
			{
				iRet = stSrcRideAttr.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stSrcRideAttr.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet;
			}
			
			// The destination record is printed the same way as the source record: name first,
			// then its fields at the adjusted indent.
			iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + @"stDstRideAttr" + "]", true);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if(0 > indent)
			{
				iRet = stDstRideAttr.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stDstRideAttr.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return  iRet;
			}
			
			return iRet;
		}

		//在data对应的二进制buf中第skip个字节开始的地方取32位的SizeInfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf= new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		//在srcBuf对应的二进制buf中当前位置处取32位的SizeInfo
		public TdrError.ErrorType getSizeInfo(net.TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as the caller
			// passed it.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public byte iResult;  /*填充说明参考类CSResRefineInherit */
		public net.RideAttrData stSrcRideAttr;  /*测试参数，表示源坐骑属性 */
		public net.RideAttrData stDstRideAttr;  /*测试参数，表示目的坐骑属性 */
	};

}
