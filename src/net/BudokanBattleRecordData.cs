
namespace net
{
	/// <summary>
	/// Arena challenge history: a count followed by up to 10 record nodes.
	/// </summary>
	public class BudokanBattleRecordData: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/**
		* @brief 构造函数
		*/
		public BudokanBattleRecordData() 
		{
			// Ten nodes are made up front so pack, unpack and load can index any slot without null
			// checks.
			this.astBattleRecordInfo = new BudokanBattleRecordNode[10];
			for (int i = 0; i < 10; i++)
			{
				astBattleRecordInfo[i] = new BudokanBattleRecordNode();
			}
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		public int iRecordCnt;
		public BudokanBattleRecordNode[] astBattleRecordInfo;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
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
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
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
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			///写入iRecordCnt
			iRet = destBuf.writeInt32(this.iRecordCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count must be 0 to 10; only the first iRecordCnt nodes go on the wire, so 0
			// writes just the count.
			if (0 > iRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			///写入astBattleRecordInfo
			if (this.astBattleRecordInfo.Length < iRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i = 0; i < this.iRecordCnt; i++)
			{
				iRet = this.astBattleRecordInfo[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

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

			///读iRecordCnt
			iRet = srcBuf.readInt32(ref this.iRecordCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is checked before any allocation, so a bad value cannot make a huge or
			// negative array.
			if (0 > iRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			///这里设置变量数组的大小
			if (this.astBattleRecordInfo.Length < iRecordCnt)
			{
				this.astBattleRecordInfo = new BudokanBattleRecordNode[iRecordCnt];
				for (int i = 0; i < iRecordCnt; i++)
				{
					this.astBattleRecordInfo[i] = new BudokanBattleRecordNode();
				}
			}
			///读astBattleRecordInfo
			for (int i = 0; i < this.iRecordCnt; i++)
			{
				iRet = this.astBattleRecordInfo[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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

			///读iRecordCnt
			iRet = srcBuf.readInt32(ref this.iRecordCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// load always reads all 10 slots whatever iRecordCnt says, as the file form has fixed
			// size, so the array needs at least 10 nodes.
			if (this.astBattleRecordInfo.Length < 10)
			{
				this.astBattleRecordInfo = new BudokanBattleRecordNode[10];
				for (int i = 0; i < 10; i++)
				{
					this.astBattleRecordInfo[i] = new BudokanBattleRecordNode();
				}
			}
			
			///读入数组astBattleRecordInfo
			for (int i = 0; i < 10; i++)
			{
				iRet = astBattleRecordInfo[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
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
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			///打印iRecordCnt
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecordCnt]", "{0:d}", this.iRecordCnt);
			///判断内存空间是否足够
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Printing stops with an error for a count outside 0 to 10 after the count itself has
			// already been printed.
			if (0 > iRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < iRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < iRecordCnt; i++)
			{
				// Null slots are skipped, so a caller-cleared entry does not end the printout.
				if (this.astBattleRecordInfo[i] == null)
				{
					continue;
				}

				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astBattleRecordInfo]", i, true);
				///判断内存空间是否足够
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
					
				// A negative indent is passed through unchanged rather than being raised by one
				// for the nested record.
				if (0 > indent)
				{
					iRet = this.astBattleRecordInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astBattleRecordInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				//判断内存空间是否足够
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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

	}///end of public class BudokanBattleRecordData

}///end of namespace
