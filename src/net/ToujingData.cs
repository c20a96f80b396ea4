/*
 * Serializes a composite record to and from TDR buffers and renders it as text. The record holds
 * an int iJingshu, a count bCountryNum, up to 5 StealJingshuData entries and one TouJingAwardData.
 * pack and unpack move iJingshu, then the count, then that many country entries, then the award
 * data, handing the same buffer and cutVer to each nested object. load calls disableEndian and
 * then always reads 5 country entries before the award data. visualize prints the scalars, each
 * country entry with an index header, and the award data, with nested content one level deeper.
 */
namespace net
{
	// 劫精数据
	public class ToujingData : IPackable, IUnpackable , tsf4g_csharp_interface
	{
		/// <summary>
		/// Pre-creates all 5 country entries and the award object, so pack, load and the nested
		/// calls never meet a missing object.
		/// </summary>
		public ToujingData ()
		{
			astStealJingshuDatas = new StealJingshuData [5];
			for (int i = 0;i < 5; ++i)
			{
				astStealJingshuDatas[i] = new StealJingshuData();
			}
			stTouJingAwardData = new TouJingAwardData();
		} 
		/// <summary>
		/// Written first in every layout, before the count.
		/// </summary>
		public int iJingshu;
		
		/// <summary>
		/// Number of leading astStealJingshuDatas entries that pack, unpack and visualize process;
		/// each of them rejects values above 5.
		/// </summary>
		public byte bCountryNum;
		
		/// <summary>
		/// Holds up to 5 entries; load fills all 5, while pack and unpack use only the first
		/// bCountryNum.
		/// </summary>
		public StealJingshuData[] astStealJingshuDatas;
		
		/// <summary>
		/// Serialized last, after the country entries, in pack, unpack and load.
		/// </summary>
		public TouJingAwardData stTouJingAwardData;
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
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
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
			
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeInt32(iJingshu);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bCountryNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The count byte is already in destBuf when this limit check runs, so a count of 6
			// leaves it written before the error returns.
			if (bCountryNum > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// pack does not grow the array; an array shorter than the count fails here instead.
			if (astStealJingshuDatas.Length < bCountryNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// With bCountryNum 2, the stream holds iJingshu, the count, entries 0 and 1, and then
			// the award data.
			for (int i0 = 0; i0 < (int)bCountryNum; ++i0)
			{
				iRet = astStealJingshuDatas[i0].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// The award data is packed only after every country entry succeeded.
			iRet = stTouJingAwardData.pack(ref destBuf, cutVer);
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
		
			// usedSize is copied from srcBuf whether or not unpack succeeded.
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
			
			iRet = srcBuf.readInt32(ref iJingshu);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bCountryNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (bCountryNum > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array only grows. A count of 2 on the default 5-slot array reuses slots 0 and 1
			// and leaves slots 2 to 4 as they were.
			if (astStealJingshuDatas.Length < bCountryNum)
			{
				astStealJingshuDatas = new StealJingshuData[bCountryNum];
				for (int i = 0; i < (int)bCountryNum; ++i)
				{
					astStealJingshuDatas[i] = new StealJingshuData();
				}
			}
			for (int i0 = 0; i0 < (int)bCountryNum; ++i0)
			{
				iRet = astStealJingshuDatas[i0].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// The award data follows directly after the last entry read, so it starts at a
			// different offset for each count.
			iRet = stTouJingAwardData.unpack(ref srcBuf, cutVer);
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
			// disableEndian is called before any field is read.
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
			
			iRet = srcBuf.readInt32(ref iJingshu);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// load places no upper limit on this count.
			iRet = srcBuf.readUInt8(ref bCountryNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (astStealJingshuDatas.Length < 5)
			{
				astStealJingshuDatas = new StealJingshuData[5];
				for (int i = 0; i < 5; ++i)
				{
					astStealJingshuDatas[i] = new StealJingshuData();
				}
			}
			// Five entries are always read whatever bCountryNum holds. With bCountryNum 1, the
			// source must still contain 5 entry images before the award data.
			for (int i0 = 0; i0 < 5; ++i0)
			{
				iRet = astStealJingshuDatas[i0].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			iRet = stTouJingAwardData.load(ref srcBuf, cutVer);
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
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJingshu]", "{0:d}", iJingshu);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryNum]", "0x{0:x2}", bCountryNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (bCountryNum > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i0 = 0; i0 <(int)bCountryNum; ++i0)
			{
				// A null entry is skipped with no header or body.
				if (null == astStealJingshuDatas[i0])
				{
					continue;
				}
				// Prints the index header for entry i0 before its fields.
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astStealJingshuDatas]", i0, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = astStealJingshuDatas[i0].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astStealJingshuDatas[i0].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// The award header is printed at the current indent, and its fields follow one level
			// deeper.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTouJingAwardData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged, while a non-negative one is raised by
			// one; for example, 0 becomes 1.
			if (0 > indent)
			{
				iRet = stTouJingAwardData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stTouJingAwardData.visualize(ref destBuf, indent + 1, separator);
			}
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
			// Checks only array length and size, then defers to the overload below.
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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call, without reading srcBuf or
			// setting sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
