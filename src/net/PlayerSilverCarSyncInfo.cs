
namespace net
{
	/// <summary>
	/// Fixed-layout record of one zone id and three 32-bit integers; pack, unpack and load all walk
	/// the fields in the same order, so the wire layout is exactly that order and any new field
	/// must be added at the same place in every method.
	/// </summary>
	public class PlayerSilverCarSyncInfo: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/**
		* @brief 构造函数
		*/
		public PlayerSilverCarSyncInfo() 
		{
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}
		
		public uint dwZoneID;
		public int iPlayerID;	///<玩家id
		public int iLoginTime;
		public int iLogoutTime;
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every cutVer of 0 or above 1 is clamped to 1
		/// and no field is ever skipped by version yet.
		/// </summary>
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
			// Rejects a null or empty array, or a size larger than the array, before the write
			// buffer is built over it.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				// buffer and usedSize are updated only on success; after a failed pack the
				// caller's usedSize keeps its old value.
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
			// A cutVer of 0 means "use the newest layout", and anything newer than this class
			// knows is also clamped down to CURRVERSION.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			// Never true while both versions are 1, since the clamp above leaves cutVer at least
			// 1.
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			///写入dwZoneID
			iRet = destBuf.writeUInt32(this.dwZoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///写入iPlayerID
			iRet = destBuf.writeInt32(this.iPlayerID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///写入iLoginTime
			iRet = destBuf.writeInt32(this.iLoginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///写入iLogoutTime
			iRet = destBuf.writeInt32(this.iLogoutTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
			// usedSize is set even when unpack fails, so it then reports how far reading got
			// before the error.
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

			///读dwZoneID
			iRet = srcBuf.readUInt32(ref this.dwZoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iPlayerID
			iRet = srcBuf.readInt32(ref this.iPlayerID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iLoginTime
			iRet = srcBuf.readInt32(ref this.iLoginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iLogoutTime
			iRet = srcBuf.readInt32(ref this.iLogoutTime);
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
			// load reads files without endian conversion, while unpack uses the buffer's default
			// byte order, so the same bytes may not give the same values through both paths.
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

			///读dwZoneID
			iRet = srcBuf.readUInt32(ref this.dwZoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iPlayerID
			iRet = srcBuf.readInt32(ref this.iPlayerID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iLoginTime
			iRet = srcBuf.readInt32(ref this.iLoginTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///读iLogoutTime
			iRet = srcBuf.readInt32(ref this.iLogoutTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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

			///打印dwZoneID
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwZoneID]", "{0:d}", this.dwZoneID);
			///判断内存空间是否足够
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///打印iPlayerID
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayerID]", "{0:d}", this.iPlayerID);
			///判断内存空间是否足够
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///打印iLoginTime
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLoginTime]", "{0:d}", this.iLoginTime);
			///判断内存空间是否足够
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			///打印iLogoutTime
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLogoutTime]", "{0:d}", this.iLogoutTime);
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
			// Unlike pack and unpack, this overload has no null check on buffer.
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

	}///end of public class PlayerSilverCarSyncInfo

}///end of namespace
