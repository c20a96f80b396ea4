/*
 * Serializes a response made of a one-byte iResult followed by the ulong ullRideGID, and renders
 * it as text. The byte[] overloads validate the array and size, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and delegate to the buffer overloads. Those overloads normalize cutVer and then move
 * the two fields in that fixed order. pack, unpack and load must agree on the order for a reply to
 * round-trip. visualize prints the result in hex and the id in decimal.
 */
namespace net
{
	public class CSResGetBornHorse : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CSResGetBornHorse ()
		{
		}

		/// <summary>
		/// Both version bounds are 1, so after normalization every pack, unpack or load works at
		/// version 1.
		/// </summary>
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
			// A null or empty array, or a size beyond the array length, is rejected before any
			// buffer object is built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf= new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet= pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Only a successful pack replaces the caller's buffer reference and usedSize.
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

			// cutVer 0 or above CURRVERSION is treated as CURRVERSION: 0 becomes 1, and 9 becomes
			// 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// iResult is written as a single byte ahead of the id; unpack and load read the byte
			// first, so swapping these writes would shift the id by one position in the stream.
			iRet = destBuf.writeUInt8(iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = destBuf.writeUInt64(ullRideGID);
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
			// usedSize is set whether or not unpacking succeeded.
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

			iRet = srcBuf.readUInt64(ref this.ullRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
			// The disableEndian call is the only step that sets load apart from unpack for this
			// struct.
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

			iRet = srcBuf.readUInt64(ref this.ullRideGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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


			// 0x{0:x2} prints iResult as two hex digits, so 5 appears as 0x05 and 200 as 0xc8.
			iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + @"iResult" + "]", "0x{0:x2}", iResult );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// The id is printed in decimal; per its field note, 0 here means no ride is mounted.
			iRet = net.TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + @"ullRideGID" + "]", "{0:d}", ullRideGID );

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
			// After validating the array and size, the result comes entirely from the overload
			// below.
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

		public byte iResult;  /*填充说明参考类CSResGetBornHorse */
		public ulong ullRideGID;  /*测试参数，表示当前骑着的坐骑GID(如果没有骑坐骑 那么这个字段为0) */
	};

}
