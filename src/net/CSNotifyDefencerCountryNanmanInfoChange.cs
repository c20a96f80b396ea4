namespace net
{
/// <summary>
/// Status update for the defender side: one byte followed by two 32-bit counts, so the encoded body
/// is always 1 + 4 + 4 = 9 bytes.
/// </summary>
public class CSNotifyDefencerCountryNanmanInfoChange : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public CSNotifyDefencerCountryNanmanInfoChange()
	{
	}
	/// <summary>
	/// BASEVERSION and CURRVERSION are both 1, so every accepted cutVer ends up as 1 and there is
	/// only one wire layout.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;

	/// <summary>
	/// Carried as a raw byte; the code gives it no meaning beyond its value, and it is printed as a
	/// decimal number.
	/// </summary>
	public byte	bRevivePointOccupied;
	public uint	dwLeftTreasureNum;
	public uint	dwLeftMusicianNum;


	//construct
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}

	//pack functions

	/// <summary>
	///在缓冲区buffer中, 根据协议元信息，根据cutver的版本设置，序列化对象
    ///@param [in] buffer 存储序列化后网络数据流的内存
    ///@param [in] size buf的大小，表示最大能够存储多少字节
    ///@param [in, out] pusedsize buf已经使用了的字节数
    ///@param [in] cutver 版本号控制字段
    ///@return 成功时返回TDR_NO_ERROR，否则返回错误码
    /// </summary>	
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, and a size larger than the array, before any wrapper is
		// built; size may still be smaller than the array.
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			// Buffer and usedSize are written back only on success, so after a failed pack the
			// caller's usedSize still holds its old value.
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		return iRet;
	}

	/// <summary>
	/// 在写缓冲区destbuf中, 根据协议元信息，根据cutver的版本设置，序列化对象
    ///@param [in] destBuf, 存储序列化后网络数据流的写缓冲区
    ///@param [in] phostVar 保存将要序列化的本地变量
    ///@param [in] pmeta 本地变量对应的类型描述信息代理
    ///@param [in] cutver 版本号控制字段
    ///@return 成功时返回TDR_NO_ERROR，否则返回错误码
    /// </summary>
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// A cutVer of 0, or one newer than this class knows, is treated as the current version
		// rather than rejected.
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		// Only reachable if BASEVERSION is raised above 1; with both versions at 1 the clamp above
		// never leaves cutVer below BASEVERSION.
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Field order here is the wire order; unpack and load must read the same fields in the
		// same order and width, or every later field shifts.
		iRet = destBuf.writeUInt8(this.bRevivePointOccupied);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		iRet = destBuf.writeUInt32(this.dwLeftTreasureNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		iRet = destBuf.writeUInt32(this.dwLeftMusicianNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;


		return iRet;
	}

	//unpack functions

	/// <summary>
	///@brief 在读缓冲区srcBuf中, 根据协议元信息，根据cutver的版本设置，反序列化对象
    ///@param [in] buffer，保存反序列化后数据的内存
    ///@param [in] size buffer的大小，表示最大能够存储多少字节
    ///@param [in,out] pusedsize buf已经使用了的字节数
    ///@param [in] cutver 版本号控制字段
    ///@return 成功时返回TDR_NO_ERROR，否则返回错误码
    /// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set even when unpacking fails, so on error it shows how far reading got, not
		// a complete message length.
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// 在读缓冲区srcbuf中, 根据协议元信息，根据cutver的版本设置，反序列化对象
    ///@param [in] srcBuf 从中读取待反序列数据的读缓冲区
    ///@param [in] hostVar要保存反序列结果的本地变量
    ///@param [in] pmeta hostvar对应的本地协议的类型描述信息代理
    ///@param [in] cutver 版本号控制字段
    ///@return 成功时返回TDR_NO_ERROR，否则返回错误码
    /// </summary>
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt8(ref this.bRevivePointOccupied);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		iRet = srcBuf.readUInt32(ref this.dwLeftTreasureNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		iRet = srcBuf.readUInt32(ref this.dwLeftMusicianNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;


		return iRet;
	}


	//load functions
	/// <summary>
	/// 在读缓冲区srcBuf中, 反序列化一个settable的变量  
    ///@param [in] buffer，保存反序列化后数据的内存
    ///@param [in] size buffer的大小，表示最大能够存储多少字节
    ///@param [in,out] pusedsize buf已经使用了的字节数
    ///@param [in] cutver 版本号控制字段
    ///@return 成功时返回TDR_NO_ERROR，否则返回错误码
    /// </summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();

		return iRet;
	}

	/// <summary>
	/// 在读缓冲区srcBuf中, 根据协议元信息，根据cutver的版本设置，反序列化一个对象  
    ///@param [in] srcBuf 从中读取待反序列数据的读缓冲区
    ///@param [in] hostVar要保存反序列结果的本地变量
    ///@param [in] pmeta hostvar对应的本地协议的类型描述信息代理
    ///@param [in] cutver 版本号控制字段
    ///@return 成功时返回TDR_NO_ERROR，否则返回错误码
    /// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// Load turns off byte-order handling on the read buffer before reading, which is the only
		// difference from unpack.
		srcBuf.disableEndian();
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		iRet = srcBuf.readUInt8(ref this.bRevivePointOccupied);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		iRet = srcBuf.readUInt32(ref this.dwLeftTreasureNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		iRet = srcBuf.readUInt32(ref this.dwLeftMusicianNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;


		return iRet;
	}


	//visualize functions

	/// <summary>
	/// //按照标准输出（stdout）的样式，打印本地对象
    ///@param [in] buffer, 打印数据的缓冲区
    ///@param [in] phostVar, 指向被打印的本地变量
    ///@param [in] pmeta, 待打印类型变量对应的元信息
    ///@param [in] indent, 发生迭代时缩进的单位
    ///@param [in] separator, 单个字段打印后附加的分隔符
    ///@return 成功返回TDR_NO_ERROR，否则返回错误码
    /// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();

		return iRet;
	}

	/// <summary>
	///@brief 按照标准输出（stdout）的样式，打印本地对象
    ///@param [in,out] destbuf, 打印数据的缓冲区
    ///@param [in] phostvar,指向被打印的本地变量
    ///@param [in] pmeta 待打印类型变量对应的元信息
    ///@param [in] indent  发生迭代时缩进的单位
    ///@param [in] separator  单个字段打印后附加的分隔符
    ///@return 成功返回TDR_NO_ERROR，否则返回错误码
    /// </summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Each field prints as its bracketed name plus a decimal value; printing stops at the
		// first field that fails.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRevivePointOccupied]", "{0:d}", this.bRevivePointOccupied);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLeftTreasureNum]", "{0:d}", this.dwLeftTreasureNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;

		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLeftMusicianNum]", "{0:d}", this.dwLeftMusicianNum);
		if (TdrError.ErrorType.TDR_NO_ERROR != iRet) return iRet;


		return iRet;
	}

	/// <summary>
	///@brief 获取不定长域引入的额外空间  
    ///@param [in] buffer 含不定长协议数据的内存buf
    ///@param [in] size buffer的最大空间
    ///@param [out] sizeInfo 待计算的元信息
    ///@return  成功返回TDR_NO_ERROR，否则返回错误码
    /// </summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Unlike pack and unpack, this overload does not test for a null buffer before reading its
		// length.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	///@brief 获取不定长域引入的额外空间  
    ///@param [in] buffer 含不定长协议数据的内存buf
    ///@param [in] size buffer的最大空间
    ///@param [out] sizeInfo 待计算的元信息
    ///@return  成功返回TDR_NO_ERROR，否则返回错误码
    /// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		// This message has no variable-length field, so the size query always reports that no size
		// info is set.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
