/*
 * Serializes two fixed fields to and from TDR buffers and renders them as text: the four-byte
 * iClearTime, then the one-byte bRankNum. This order is the reverse of StealJingshuData's
 * byte-then-int layout. The byte[] overloads check and wrap the array and pass it to the buffer
 * overloads. The buffer overloads normalize cutVer and then move the fields in that order. load
 * reads the same layout as unpack after calling disableEndian. ToujingData embeds one instance and
 * packs, unpacks and loads it after its country entries.
 */
namespace net
{
	// 偷精通关奖励
	public class TouJingAwardData : IPackable, IUnpackable , tsf4g_csharp_interface
	{
		/// <summary>
		/// Both fields start at 0 until unpack or load assigns them.
		/// </summary>
		public TouJingAwardData ()
		{
		} 
		public int iClearTime;
		
		public byte bRankNum;
		/// <summary>
		/// With both bounds at 1, every normalized cutVer is 1 and the too-small check never fires.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// 将本对象初始化
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		/// <summary>
		/// 将本对象按照版本cutVer打包到缓冲区buffer中，从buffer的pos偏移处开始存放，size为buffer的大小。
		/// </summary>
		/// <returns>
		/// 打包过的内存大小，当大于0时是还需要的内存大小，当小于0时是出错码。
		/// </returns>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER without writing.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's buffer and usedSize change only on success.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		/// <summary>
		/// 将本对象按照版本cutVer打包到缓冲区destBuf中。
		/// </summary>
		/// <returns>
		/// 打包过的内存大小，当大于0时是还需要的内存大小，当小于0时是出错码。
		/// </returns>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// For example, cutVer 0 and cutVer 9 both become 1.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// iClearTime goes first and bRankNum second; unpack and load read them in the same
			// order.
			iRet = destBuf.writeInt32(iClearTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bRankNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// 按照版本cutVer将缓冲区buffer中的size个字节解包出一个本对象，buffer中的偏移量从pos开始。
		/// </summary>
		/// <returns>
		/// 解包过的内存大小，当大于0时是还需要的内存大小，当小于0时是出错码。
		/// </returns>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		
			// usedSize reflects how far srcBuf advanced, and it is set even on failure.
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// 按照版本cutVer从缓冲区srcBuf中解包出一个本对象。
		/// </summary>
		/// <returns>
		/// 解包过的内存大小，当大于0时是还需要的内存大小，当小于0时是出错码。
		/// </returns>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// If the bRankNum read fails, iClearTime has already been overwritten.
			iRet = srcBuf.readInt32(ref iClearTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bRankNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// 按照当前版本读取缓冲区buffer中的size个字节，在本对象实例化出来。buffer中的偏移量从pos开始。
		/// @note: 该函数是为了加载xml文件专门优化的，其他场合可能需要调整。
		/// </summary>
		/// <returns>
		/// 解包过的内存大小，当大于0时是还需要的内存大小，当小于0时是出错码。
		/// </returns>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		/// <summary>
		/// 按照当前版本从缓冲区srcBuf中读取数据，在本对象实例化出来。
		/// @note: 该函数是为了加载xml文件专门优化的，其他场合可能需要调整。
		/// </summary>
		/// <returns>
		/// 解包过的内存大小，当大于0时是还需要的内存大小，当小于0时是出错码。
		/// </returns>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on srcBuf before reading.
			srcBuf.disableEndian();
		
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref iClearTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bRankNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// 将本对象中的信息可视化到缓冲区中。
		/// </summary>
		/// <returns>
		/// 可视化过的内存大小，当大于0时是还需要的内存大小，当小于0时是出错码。
		/// </returns>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
		
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}
		
		/// <summary>
		/// 将本对象中的信息可视化到缓冲区中。
		/// </summary>
		/// <returns>
		/// 可视化过的内存大小，当大于0时是还需要的内存大小，当小于0时是出错码。
		/// </returns>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// iClearTime prints in decimal.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iClearTime]", "{0:d}", iClearTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// bRankNum prints as two hex digits, for example 12 as 0x0c.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankNum]", "0x{0:x2}", bRankNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// 校验buffer中含有的变长数组元素个数是否合法,并且返回实际大小
		/// </summary>
		/// <returns>
		/// 不变长对象返回0,校验成功返回错误码小于0
		/// </returns>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks length and size only, and forwards to the overload below.
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		/// <summary>
		/// 校验srcBuf中含有的变长数组元素个数是否合法,并且返回实际大小
		/// </summary>
		/// <returns>
		/// 不变长对象返回0,校验成功返回错误码小于0
		/// </returns>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call without reading or assigning
			// anything.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
