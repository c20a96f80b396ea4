
/*
 * Serializes one record made of a zero-terminated name held in a byte array of up to 48 bytes, a
 * one-byte bResult and three 32-bit ints. pack and unpack share one layout: a 4-byte length
 * prefix, the name bytes with a trailing zero, then the scalars in declaration order. load reads a
 * different layout, with a fixed 48-byte name field and no prefix, after calling disableEndian on
 * the source buffer. Each byte[] overload checks the array, wraps it in a TdrWriteBuf or
 * TdrReadBuf and delegates to the buffer overload. visualize prints each field by name, and
 * getSizeInfo reports that no size field is set.
 */
namespace net
{
	public class BudokanBattleRecordNode: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/**
		* @brief 构造函数
		*/
		public BudokanBattleRecordNode() 
		{
			// Starts at LENGTH_szTargetName bytes so that pack, unpack and load can fill it
			// without allocating in the usual case.
			szTargetName = new byte[48];
		}
		
		/// <summary>
		/// Leaves every field as it is and reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		/// <summary>
		/// Raw bytes ending at a zero byte rather than a .NET string; visualize prints it through
		/// printString.
		/// </summary>
		public byte[] szTargetName;
		public byte bResult;
		public int iOldRank;
		public int iNewRank;
		public int iChallengeTime;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Capacity of szTargetName including the terminator; pack refuses a name of 48 or more
		/// bytes, so at most 47 content bytes plus the zero go out.
		/// </summary>
		public static readonly uint LENGTH_szTargetName = 48;
		
		/**
		* @brief 打包函数
		* @param buffer 打包的的二进制缓冲区
		* @param size 打包的的二进制缓冲区大小
		* @param usedSize 本次打包所使用的二进制缓冲区字节数量
		* @return 打包操作的错误码
		* @notice 在输入时用来记录缓冲区中有效数据
		* @notice 当打包成功时被设置为打包之后二进制缓冲区中包含有效数据大小
		*/
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Precondition shared by every byte[] overload: the array is non-null and non-empty,
			// and size does not exceed its length.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// buffer and usedSize change only on success; a failed pack leaves the caller's
				// values as they were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}
		
		/**
		* @brief 打包函数
		* @param pDestBuf 目标内存模板
		* @param cutVer 裁剪版本
		* @return 类型TdrError.ErrorType表示打包的错误码
		* @notice
		*/
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			///错误码
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 or one above CURRVERSION is treated as CURRVERSION, so callers may
			// pass 0 to mean the current version.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			///写入字符串占用的字节长度
			int iStrLenLastUsedSize = destBuf.getUsedSize();
			// The length is unknown until the name has been written, so 4 bytes are reserved here
			// and filled in afterwards at iStrLenLastUsedSize.
			iRet = destBuf.reserve(4);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			int iStrBeginUsedSize = destBuf.getUsedSize();

			///计算字符串长度
			int iTmp = TdrTypeUtil.cstrlen(this.szTargetName);
			// The limit of 48 leaves room for the zero byte written after the name.
			if (iTmp >= 48)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			///写入字符数组szTargetName
			iRet = destBuf.writeCString(this.szTargetName, iTmp);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///写入字符串的终止字符0
			iRet = destBuf.writeUInt8(0);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///写入字符串实际长度
			int iLastUsedSize = destBuf.getUsedSize() - iStrBeginUsedSize;
			// The prefix counts the bytes written since the reservation, the name plus its
			// terminator, and goes back into the reserved slot; for the name "Abc" it is 4.
			iRet = destBuf.writeUInt32((uint)iLastUsedSize, iStrLenLastUsedSize);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///写入bResult
			iRet = destBuf.writeUInt8(this.bResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///写入iOldRank
			iRet = destBuf.writeInt32(this.iOldRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///写入iNewRank
			iRet = destBuf.writeInt32(this.iNewRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///写入iChallengeTime
			iRet = destBuf.writeInt32(this.iChallengeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The full pack output is prefix, name, zero, bResult and three Int32 values; for
			// "Abc" that is 4 + 3 + 1 + 1 + 12 = 21 bytes.
			return iRet;
		}
		
		
		/**
		* @brief 解包函数
		* @param buffer 待解包的二进制缓冲区
		* @param size 待解包的的二进制缓冲区大小
		* @param usedSize 本次解包所用掉的二进制缓冲区大小
		* @return 解包操作的错误码
		* @notice
		*/
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );
			TdrError.ErrorType ret = this.unpack( ref srcBuf, cutVer );
			// Unlike pack, usedSize is set even when unpacking fails, to the bytes read before the
			// error.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
		
		/**
		* @brief 解包函数
		* @param pSrcBuf 待解包的内存块模板
		* @param cutVer 裁剪版本
		* @return 类型TdrError.ErrorType 表示解包操作的错误码
		* @notice 
		*/
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
		{
			///错误码
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Receives the prefix written by pack, which includes the terminator.
			uint strLen = 0;
			
			///读字符串szTargetName的长度
			iRet = srcBuf.readUInt32(ref strLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///判断待读入的字符串长度
			if (strLen > srcBuf.getLeftSize())
			{
				// A prefix larger than the unread remainder is refused before any array is
				// allocated.
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}

			///这里判断数组长度是否合法
			if (strLen > this.szTargetName.GetLength(0))
			{
				// The array is only ever grown, and never beyond 48 bytes; a longer prefix is an
				// error.
				if (strLen <= LENGTH_szTargetName)
				{
					this.szTargetName = new byte[strLen];
				}
				else
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
			}

			///检查最长的长度至少有一个字节.
			if (1 > strLen)
			{
				// A zero prefix is refused because at least the terminator must be present.
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			}

			///读入数组szTargetName
			iRet = srcBuf.readCString(ref this.szTargetName, (int)strLen);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///检查读取到的最后一个字节为字符串的终结符'\0'.
			if (this.szTargetName[strLen - 1] != (byte)0)
			{
				// The last byte covered by the prefix must be the terminator.
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			///计算字符串长度
			int iRealStrLen = TdrTypeUtil.cstrlen(this.szTargetName) + 1;

			///判断使用长度标识符读取的字符串长度的合法性
			if (strLen != iRealStrLen)
			{
				// The prefix must equal the length measured by cstrlen plus one; a prefix of 4
				// needs cstrlen to return 3, which makes the check consistent with how pack
				// computed it.
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			///读bResult
			iRet = srcBuf.readUInt8(ref this.bResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iOldRank
			iRet = srcBuf.readInt32(ref this.iOldRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iNewRank
			iRet = srcBuf.readInt32(ref this.iNewRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iChallengeTime
			iRet = srcBuf.readInt32(ref this.iChallengeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		/**
		* @brief 从文件进行初始化对象
		* @param buffer 待加载的二进制缓冲区
		* @param size 待加载的二进制缓冲区大小
		* @param usedSize 本次加载所用掉的二进制缓冲区大小
		* @return 类型TdrError.ErrorType 表示加载操作的错误码
		* @notice
		*/
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size );
			TdrError.ErrorType ret = this.load( ref srcBuf, cutVer );
			// As with unpack, usedSize is reported whether or not the load succeeded.
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		
		/**
		* @brief 从文件进行初始化对象
		* @param pSrcBuf 待加载的内存块模板
		* @param cutVer 裁剪版本
		* @return 类型TdrError.ErrorType 表示加载操作的错误码
		* @notice
		*/
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any read, so it affects every field that load reads from this buffer.
			srcBuf.disableEndian();
			
			///错误码
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			int len;

			///读szTargetName，无须处理，使用的目标内存已经载入长度，是定长或无长度信息的变长，。
			len = 48;
			// An array shorter than 48 is replaced, and a longer one is kept; either way exactly
			// 48 bytes are read next.
			if (this.szTargetName.GetLength(0) < len)
			{
				this.szTargetName = new byte[LENGTH_szTargetName];
			}
			
			///读字符数组目标字符串,srcBuf剩余长度大于等于len.
			iRet = srcBuf.readCString(ref this.szTargetName, len);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读bResult
			iRet = srcBuf.readUInt8(ref this.bResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iOldRank
			iRet = srcBuf.readInt32(ref this.iOldRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iNewRank
			iRet = srcBuf.readInt32(ref this.iNewRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iChallengeTime
			iRet = srcBuf.readInt32(ref this.iChallengeTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The load layout has a fixed size: 48 name bytes, 1 byte and three Int32 values, 61
			// bytes in all, with no length prefix to check.
			return iRet;
		}
		/**
		* @brief TdrBuffer转换为String
		* @param buffer 转换后的字符串信息
		* @param indent 层次信息
		* @param separator 每一层的分隔符
		* @return 类型TdrError.ErrorType 表示转换操作的错误码
		* @notice
		*/
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			// A fresh TdrVisualBuf is used, and its text is returned even when printing stops
			// early with an error.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = this.visualize( ref destBuf, indent, separator );
			buffer = destBuf.getVisualBuf();
			
			return ret;
		}
		
		/**
		* @brief TdrBuffer转换为String
		* @param destBuf 转换后的字符串信息
		* @param indent 层次信息
		* @param separator 每一层的分隔符
		* @return 类型TdrError.ErrorType 表示转换操作的错误码
		* @notice
		*/
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			// Fields are printed in wire order at the same indent, and the first failed print ends
			// the call.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			///打印szTargetName
			iRet = TdrBufUtil.printString( ref destBuf, indent, separator, "[szTargetName]", this.szTargetName);
			///判断内存空间是否足够
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///打印bResult
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", this.bResult);
			///判断内存空间是否足够
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///打印iOldRank
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOldRank]", "{0:d}", this.iOldRank);
			///判断内存空间是否足够
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///打印iNewRank
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewRank]", "{0:d}", this.iNewRank);
			///判断内存空间是否足够
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///打印iChallengeTime
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChallengeTime]", "{0:d}", this.iChallengeTime);
			///判断内存空间是否足够
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		
		/**
		* @brief 从buff中获取描述网络数据包大小的,尺寸字段
		* @param buffer 传入的二进制缓冲区
		* @param size 传入的二进制缓冲区大小
		* @param sizeInfo 传出的尺寸字段信息
		* @return 类型TdrError.ErrorType 表示操作的错误码
		* @notice 
		*/
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			// The buffer overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading, so
			// sizeInfo keeps the value it had on entry.
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/**
		* @brief 从buff中获取描述网络数据包大小的,尺寸字段
		* @param srcBuf 传入的二进制缓冲区
		* @param sizeInfo 传出的尺寸字段信息
		* @return 类型TdrError.ErrorType 表示操作的错误码
		* @notice
		*/
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			///没有设置sizeinfo
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			

		}

	}///end of public class BudokanBattleRecordNode

}///end of namespace
