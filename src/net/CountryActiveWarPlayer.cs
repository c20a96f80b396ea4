/*
 * Serializes a count-prefixed list of up to 20 ActiveWarPlayerRecord entries to and from TDR
 * buffers, and renders it as indented text. The byte[] overloads of pack, unpack and load check
 * the array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the buffer overloads. Those
 * overloads normalize cutVer, move bRecordNum, and then move that many records, each with the same
 * cutVer. load calls disableEndian first and always reads 20 records whatever the count holds.
 * visualize prints the count, then each record one indent level deeper.
 */
namespace net
{
	// 犯境进攻方敌军
	public class CountryActiveWarPlayer : IPackable, IUnpackable , tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all 20 slots up front, so pack, unpack and load find a record object at every
		/// index up to the maximum count.
		/// </summary>
		public CountryActiveWarPlayer ()
		{
			stActiveWarPlayerRecords = new ActiveWarPlayerRecord [20];
			for (int i = 0;i < 20; ++i)
			{
				stActiveWarPlayerRecords[i] = new ActiveWarPlayerRecord();
			}
		} 
		/// <summary>
		/// Count of leading entries in stActiveWarPlayerRecords that pack, unpack and visualize
		/// process; each of them rejects values above 20.
		/// </summary>
		public byte bRecordNum;
		
		/// <summary>
		/// Only the first bRecordNum entries are packed or unpacked, while load writes into all 20.
		/// </summary>
		public ActiveWarPlayerRecord[] stActiveWarPlayerRecords;
		/// <summary>
		/// Both bounds are 1, so after normalization cutVer is always 1 and the
		/// TDR_ERR_CUTVER_TOO_SMALL branches cannot be reached with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		/// <summary>
		/// 将本对象初始化
		/// </summary>
		public TdrError.ErrorType construct()
		{
			// Resets no fields and always reports success.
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
			// A null or empty array, or a size larger than the array, fails before any TdrWriteBuf
			// is built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are written back only on success, so after an error usedSize
				// keeps whatever the caller passed in.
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
			
			// A cutVer of 0 or one newer than CURRVERSION becomes CURRVERSION; for example, 7
			// becomes 1.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The count byte is written before the range check below, so a count of 21 is already
			// in destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
			iRet = destBuf.writeUInt8(bRecordNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (bRecordNum > 20)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// pack never resizes the array, so a caller-assigned array shorter than the count
			// fails here instead of being grown as unpack would do.
			if (stActiveWarPlayerRecords.Length < bRecordNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Records are written back to back in index order, and the first record error stops
			// the loop with a partial write in destBuf.
			for (int i0 = 0; i0 < (int)bRecordNum; ++i0)
			{
				iRet = stActiveWarPlayerRecords[i0].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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
			
			// The count is read straight into the field, so if a later record fails the object
			// mixes new and old data.
			iRet = srcBuf.readUInt8(ref bRecordNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (bRecordNum > 20)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array only grows. A count of 3 on the default 20-slot array reuses slots 0 to 2
			// and leaves slots 3 to 19 unchanged, while a count larger than the array reallocates
			// it to exactly that count.
			if (stActiveWarPlayerRecords.Length < bRecordNum)
			{
				stActiveWarPlayerRecords = new ActiveWarPlayerRecord[bRecordNum];
				for (int i = 0; i < (int)bRecordNum; ++i)
				{
					stActiveWarPlayerRecords[i] = new ActiveWarPlayerRecord();
				}
			}
			for (int i0 = 0; i0 < (int)bRecordNum; ++i0)
			{
				iRet = stActiveWarPlayerRecords[i0].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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
			// disableEndian is called before any field is read from srcBuf.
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
			
			// Unlike unpack and pack, load applies no check that the count is at most 20.
			iRet = srcBuf.readUInt8(ref bRecordNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (stActiveWarPlayerRecords.Length < 20)
			{
				stActiveWarPlayerRecords = new ActiveWarPlayerRecord[20];
				for (int i = 0; i < 20; ++i)
				{
					stActiveWarPlayerRecords[i] = new ActiveWarPlayerRecord();
				}
			}
			// Exactly 20 records are read whatever bRecordNum holds. With bRecordNum 2, the source
			// must still contain 20 record images.
			for (int i0 = 0; i0 < 20; ++i0)
			{
				iRet = stActiveWarPlayerRecords[i0].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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
			// The text accumulated so far is returned through buffer even when the inner overload
			// stops with an error.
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
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecordNum]", "0x{0:x2}", bRecordNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (bRecordNum > 20)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i0 = 0; i0 <(int)bRecordNum; ++i0)
			{
				// A null slot produces no header and no body.
				if (null == stActiveWarPlayerRecords[i0])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stActiveWarPlayerRecords]", i0, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed to the record unchanged, while a non-negative indent
				// is raised by one, so with indent 2 the record prints at 3.
				if (0 > indent)
				{
					iRet = stActiveWarPlayerRecords[i0].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = stActiveWarPlayerRecords[i0].visualize(ref destBuf, indent + 1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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
			// Reads nothing and leaves sizeInfo untouched, so both getSizeInfo overloads can only
			// end in an error code.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
