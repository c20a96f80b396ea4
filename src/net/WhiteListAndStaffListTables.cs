/*
 * Two record types are defined here, and each converts its public fields to and from bytes in
 * three ways. pack and unpack use a format where every string is preceded by a length. load reads
 * fixed-size string blocks with byte-order conversion switched off. visualize renders the fields
 * as labelled text. Each overload that takes a byte[] checks the array, wraps it in a TdrWriteBuf
 * or TdrReadBuf, and hands off to the overload that takes that buffer type. tbPublicWhiteList
 * handles fields in the order iTime, szOpenID, szQQ, dwWorldID, while tbTdirStaffList puts
 * szOpenID before iTime, and each unpack and load must read in the same order its pack writes.
 */
namespace net
{
	/// 结构定义：[tbPublicWhiteList]
	/// It contain all members's meta information in the struct.In addition to that,
	/// it provides the methods for testing member's meta information.

	public class tbPublicWhiteList: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both BASEVERSION and CURRVERSION are 1, so after the clamping in pack, unpack and load,
		/// every cutVer value resolves to 1: 0 becomes 1, 5 becomes 1, and 1 stays 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// 当前最新版本: <br>
		/// TDR对象元数据版本能描述对象布局结构变化的实际情况, <br>
		/// 同配置文件中定义的版本号需要明确的区分开来。在对数据对象描述定义发生<br>
		/// 变化进行产品化控制时，建议遵循如下规则: <br>
		/// BASEVERSION <= CURRVERSION: 在数据对象描述发生变化时，需要提升CURRVERSION的值,<br>
		/// 同时将修改过的数据对象描述的VERSION的描述值设置为CURRVERSION的值. <br>
		/// v0.0 : 初始可用版本. <br>
		/// v2.0: 增加配置控制选项 .
		//这里默认为:BASEVERSION < = CURRVERSION
		public static readonly uint CURRVERSION = 1;
		// =============================
		// 一下为各成员成员变量的常量值<br>
		// =============================
		public static readonly uint LENGTH_szOpenID = 128;
		/// <summary>
		/// LENGTH_szQQ is the byte capacity of szQQ including its terminating zero, so pack accepts
		/// at most 31 content bytes.
		/// </summary>
		public static readonly uint LENGTH_szQQ = 32;
		// =============================
		// 以下为联合体成员联合常量值<br>
		// =============================
		/// 构造函数
		public tbPublicWhiteList()
		{
			// These allocations match LENGTH_szOpenID and LENGTH_szQQ, so a new object already has
			// arrays of full capacity, and unpack and load only replace them when a field has been
			// given a shorter array.
			szOpenID = new byte[128];
			szQQ = new byte[32];
		}

		///构造元数据内存
		public TdrError.ErrorType construct()
		{
			// construct does no work and always reports TDR_NO_ERROR.
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//成功返回
			return iRet;
		}

		/// <summary>
		///根据缓冲区大小检查元数据本身，必要时使用TDR_ERR_SHORT_BUF_FOR_PACK上下文环境元素。
		/// size 检查缓冲的大小
		/// </summary>
		///<returns> 错误码
		/// <param name = "buffer">存放数据地址</param>
		/// <param name = "size">数据缓冲大小</param>
		/// <param name = "usedSize">返回使用的数据量</param>
		/// <param name = "cutVer">目标版本号</param>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array is rejected, and so is a size larger than the array, before
			// any buffer wrapper is built.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			// buffer and usedSize are updated only when packing succeeds, so after a failure
			// usedSize keeps whatever value the caller passed in.
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}

		/// <summary>
		/// 使用系统约定内存布局对象引用,返回数据使用量
		/// </summary>
		///<returns> 错误码
		/// <param name="destBuf">以系统内存布局连续存储目标缓冲区时使用引用。</param>
		/// <param name="cutVer">目标版本号。cutVer用于区分元数据修改之后的兼容性,cutVer一般情况下应为CURRVERSION,只有在需要向后兼容的场景下,方可将cutVer配置为改变前的版本号。默认为CURRVERSION，如果大于CURRVERSION或者为0， 按照默认值CURRVERSION处理，如果小于预定的BASEVERSION则返回错误</param>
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

			// The record is written as iTime (4 bytes), then szOpenID and szQQ, each as a 4-byte
			// size, the content bytes and a zero, and finally dwWorldID (4 bytes). For example,
			// with szOpenID "abc" and an empty szQQ the total is 4 + (4+4) + (4+1) + 4 = 21 bytes.
			iRet = destBuf.writeInt32(iTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
					{
				//保存szOpenID的大小位置
				int szOpenIDSizePos = destBuf.getUsedSize();
				// Four bytes are reserved for the size prefix because the size is only known once
				// the string has been written, and the slot is filled in further down.
				iRet = destBuf.reserve(4);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				//保存变长数据开始位置
				int szOpenIDBeginPos = destBuf.getUsedSize();
			
				// 获取字符串长度
				int szOpenIDLen = TdrTypeUtil.cstrlen(szOpenID);
				// Since the terminator must also fit in the 128-byte capacity, a content length of
				// 128 or more is refused before anything is written for the string.
				if (szOpenIDLen >= 128)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				iRet = destBuf.writeCString(szOpenID, szOpenIDLen);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// writeCString is given only the content length, so the terminating zero is
				// written separately, and unpack requires it to be there.
				iRet = destBuf.writeUInt8((byte)0);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// 计算字符长度			
				int szOpenIDSize = destBuf.getUsedSize() - szOpenIDBeginPos;			
				// The size is written back into the slot reserved at szOpenIDSizePos and counts
				// the terminator. For "abc" this is 4, the difference between the used size after
				// the zero and szOpenIDBeginPos.
				iRet = destBuf.writeUInt32((uint)szOpenIDSize,szOpenIDSizePos);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			{
				//保存szQQ的大小位置
				int szQQSizePos = destBuf.getUsedSize();
				iRet = destBuf.reserve(4);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				//保存变长数据开始位置
				int szQQBeginPos = destBuf.getUsedSize();
			
				// 获取字符串长度
				int szQQLen = TdrTypeUtil.cstrlen(szQQ);
				// szQQ follows the same reserve, write and back-patch steps as szOpenID, but with
				// a 32-byte capacity, so 31 content bytes is the longest accepted.
				if (szQQLen >= 32)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				iRet = destBuf.writeCString(szQQ, szQQLen);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				iRet = destBuf.writeUInt8((byte)0);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// 计算字符长度			
				int szQQSize = destBuf.getUsedSize() - szQQBeginPos;			
				iRet = destBuf.writeUInt32((uint)szQQSize,szQQSizePos);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			// dwWorldID is last, so unpack and load must read it last.
			iRet = destBuf.writeUInt32(dwWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		///通过缓冲区来创建元数据对象，以系统约定内存布局,返回数据使用量
		/// size 检查缓冲的大小
		/// </summary>
		///<returns> 错误码
		/// <param name = "buffer">存放数据地址</param>
		/// <param name = "size">数据缓冲大小</param>
		/// <param name = "usedSize">返回使用的数据量</param>
		/// <param name = "cutVer">目标版本号</param>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			// These checks are the same as in pack, so both directions reject the same bad
			// arguments.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Unlike pack, usedSize is set even when unpacking fails, and then it reports how far
			// reading got.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		///通过缓冲区来创建元数据对象，以系统约定内存布局,返回数据使用量
		/// </summary>
		///<returns> 错误码
		/// <param name="srcBuf">以系统内存布局连续存储源缓冲区时使用。</param>
		/// <param name="cutVer">目标版本号。cutVer用于区分元数据修改之后的兼容性,cutVer一般情况下应为CURRVERSION,只有在需要向后兼容的场景下,方可将cutVer配置为改变前的版本号。默认为CURRVERSION，如果大于CURRVERSION或者为0， 按照默认值CURRVERSION处理，如果小于预定的BASEVERSION则返回错误</param>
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

			// Fields are read in the exact order pack wrote them; iTime is read before the first
			// string prefix.
			iRet = srcBuf.readInt32(ref iTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			{
				uint szOpenIDSize = 0;
				// The prefix read here is the byte count including the terminator, as back-patched
				// by pack.
				iRet = srcBuf.readUInt32(ref szOpenIDSize);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// A prefix that claims more bytes than remain in the buffer is refused before any
				// array is touched.
				if ((int)szOpenIDSize > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				// The array is replaced only when it is smaller than the prefix, and a prefix
				// above 128 is refused on that path. A freshly constructed object already holds
				// 128 bytes, so this replacement does not happen for it.
				if ((int)szOpenIDSize > szOpenID.GetLength(0))
				{
					if ((int)szOpenIDSize <= 128)
					{
						szOpenID = new byte[(long)(szOpenIDSize)];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}

				// A size of zero is refused because even an empty string must carry its
				// terminating zero.
				if (1 > szOpenIDSize)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				iRet = srcBuf.readCString(ref szOpenID, (int)szOpenIDSize);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				
				//CCString的数组长度不为STRLEN+1
				if (szOpenID[szOpenIDSize - 1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				// The first zero must also be that last byte. For example, with size 4 and bytes
				// 'a',0,'b',0, cstrlen gives 1, 1+1 = 2 does not equal 4, and the call returns
				// TDR_ERR_STR_LEN_CONFLICT.
				int cstrLen = TdrTypeUtil.cstrlen(szOpenID) + 1;
				if (szOpenIDSize != cstrLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			{
				uint szQQSize = 0;
				iRet = srcBuf.readUInt32(ref szQQSize);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// szQQ is checked in the same way as szOpenID, with 32 as the upper bound instead
				// of 128.
				if ((int)szQQSize > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				if ((int)szQQSize > szQQ.GetLength(0))
				{
					if ((int)szQQSize <= 32)
					{
						szQQ = new byte[(long)(szQQSize)];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}

				if (1 > szQQSize)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				iRet = srcBuf.readCString(ref szQQ, (int)szQQSize);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				
				//CCString的数组长度不为STRLEN+1
				if (szQQ[szQQSize - 1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int cstrLen = TdrTypeUtil.cstrlen(szQQ) + 1;
				if (szQQSize != cstrLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			// dwWorldID is read last, which matches its position in pack.
			iRet = srcBuf.readUInt32(ref dwWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		///通过缓冲区来创建元数据对象，以依赖系统实现的方式保存数据,返回数据使用量
		/// size 检查缓冲的大小
		/// </summary>
		///<returns> 错误码
		/// <param name = "buffer">存放数据地址</param>
		/// <param name = "size">数据缓冲大小</param>
		/// <param name = "usedSize">返回使用的数据量</param>
		/// <param name = "cutVer">目标版本号</param>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			//检查传入参数的合法性
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			// usedSize is set whatever the result, as it is in unpack.
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		///从紧凑内存布局，向本地内存编码格式转化，并返回数据使用量
		/// </summary>
		///<returns> 错误码
		/// <param name="srcBuf">以依赖系统与编程语言实现的内存布局连续存储源缓冲区时使用。</param>
		/// <param name="cutVer">目标版本号。cutVer用于区分元数据修改之后的兼容性,cutVer一般情况下应为CURRVERSION,只有在需要向后兼容的场景下,方可将cutVer配置为改变前的版本号。默认为CURRVERSION，如果大于CURRVERSION或者为0， 按照默认值CURRVERSION处理，如果小于预定的BASEVERSION则返回错误</param>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// In this mode endian conversion is disabled on srcBuf before anything is read, so the
			// integers are taken without the byte-order handling that unpack uses.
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

			// load expects a fixed layout with no size prefixes: iTime (4), szOpenID (128), szQQ
			// (32), dwWorldID (4), which comes to 168 bytes for every record.
			iRet = srcBuf.readInt32(ref iTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			{   
				int szOpenIDArraySize = 128;
				// A short array is replaced with one of full capacity, because readCString here
				// always reads the whole 128-byte block.
				if (szOpenID.GetLength(0) < szOpenIDArraySize)
				{
					szOpenID = new byte[(long)(LENGTH_szOpenID)];
				}
				// Unlike unpack, the block read here is not checked for a terminator or an
				// embedded zero.
				iRet = srcBuf.readCString(ref szOpenID, szOpenIDArraySize);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			{   
				int szQQArraySize = 32;
				if (szQQ.GetLength(0) < szQQArraySize)
				{
					szQQ = new byte[(long)(LENGTH_szQQ)];
				}
				// szQQ is a fixed block of exactly 32 bytes, read in the same way as szOpenID.
				iRet = srcBuf.readCString(ref szQQ, szQQArraySize);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readUInt32(ref dwWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		///数据转化为XML数据格式描述
		/// </summary>
		///<returns> 错误码
		/// <param name="buffer">存放数据XML描述的地址</param>
		/// <param name="indent">预缩进字符数，用于自动排版</param>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// The string is filled from a fresh TdrVisualBuf even when visualization fails, so on
			// failure it may hold the output only partly written.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		/// <summary>
		///数据转化为XML数据格式描述
		/// </summary>
		///<returns> 错误码
		/// <param name="destBuf">以XML数据格式表示的可视化数据存储的目标缓冲区。</param>
		/// <param name="indent">预缩进字符数，用于自动排版</param>

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Fields are printed in wire order, each under its bracketed name; the integers use
			// the "{0:d}" format.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]","{0:d}", iTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", szOpenID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szQQ]", szQQ);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwWorldID]","{0:d}", dwWorldID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		///计算缓冲区中的版本信息
		/// </summary>
		///<returns> 错误码
		/// <param name="bufferm">存放源数据地址</param>
		/// <param name="size">数据缓冲大小</param>
		/// <param name="sizeInfo">结果返回的带宽信息</param>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// The array checks are done here, but the inner overload ignores the buffer and always
			// returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so sizeInfo is never changed.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		///计算缓冲区中的版本信息
		/// </summary>
		///<returns> 错误码
		/// <param name="srcBuf">以系统内存布局连续存储目标缓冲区带宽数据。</param>
		/// <param name="sizeInfo">结果返回的带宽信息</param>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// 结构体[tbPublicWhiteList]未定义带宽信息
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// iTime and dwWorldID are plain integers. szOpenID and szQQ are zero-terminated byte
		/// strings whose capacities are set by the LENGTH constants.
		/// </summary>
		public int iTime;
		public byte[] szOpenID;
		public byte[] szQQ;
		public uint dwWorldID;
	}

	/// 结构定义：[tbTdirStaffList]
	/// It contain all members's meta information in the struct.In addition to that,
	/// it provides the methods for testing member's meta information.

	public class tbTdirStaffList: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// This class uses the same version rules, so every cutVer again resolves to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// 当前最新版本: <br>
		/// TDR对象元数据版本能描述对象布局结构变化的实际情况, <br>
		/// 同配置文件中定义的版本号需要明确的区分开来。在对数据对象描述定义发生<br>
		/// 变化进行产品化控制时，建议遵循如下规则: <br>
		/// BASEVERSION <= CURRVERSION: 在数据对象描述发生变化时，需要提升CURRVERSION的值,<br>
		/// 同时将修改过的数据对象描述的VERSION的描述值设置为CURRVERSION的值. <br>
		/// v0.0 : 初始可用版本. <br>
		/// v2.0: 增加配置控制选项 .
		//这里默认为:BASEVERSION < = CURRVERSION
		public static readonly uint CURRVERSION = 1;
		// =============================
		// 一下为各成员成员变量的常量值<br>
		// =============================
		public static readonly uint LENGTH_szOpenID = 128;
		// =============================
		// 以下为联合体成员联合常量值<br>
		// =============================
		/// 构造函数
		public tbTdirStaffList()
		{
			// The full 128-byte allocation means unpack does not need to reallocate szOpenID on a
			// new object.
			szOpenID = new byte[128];
		}

		///构造元数据内存
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//成功返回
			return iRet;
		}

		/// <summary>
		///根据缓冲区大小检查元数据本身，必要时使用TDR_ERR_SHORT_BUF_FOR_PACK上下文环境元素。
		/// size 检查缓冲的大小
		/// </summary>
		///<returns> 错误码
		/// <param name = "buffer">存放数据地址</param>
		/// <param name = "size">数据缓冲大小</param>
		/// <param name = "usedSize">返回使用的数据量</param>
		/// <param name = "cutVer">目标版本号</param>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// These are the same argument checks as in tbPublicWhiteList.pack, and buffer and
			// usedSize are again updated only on success.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}

		/// <summary>
		/// 使用系统约定内存布局对象引用,返回数据使用量
		/// </summary>
		///<returns> 错误码
		/// <param name="destBuf">以系统内存布局连续存储目标缓冲区时使用引用。</param>
		/// <param name="cutVer">目标版本号。cutVer用于区分元数据修改之后的兼容性,cutVer一般情况下应为CURRVERSION,只有在需要向后兼容的场景下,方可将cutVer配置为改变前的版本号。默认为CURRVERSION，如果大于CURRVERSION或者为0， 按照默认值CURRVERSION处理，如果小于预定的BASEVERSION则返回错误</param>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Values of 0 or above CURRVERSION are treated as CURRVERSION.
			if (cutVer == 0 || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

					{
				//保存szOpenID的大小位置
				int szOpenIDSizePos = destBuf.getUsedSize();
				// szOpenID comes first in this record: a 4-byte size prefix, then the content and
				// a zero. With "abc" the record is 4+4 bytes for the string plus 4 for iTime, 12
				// bytes in all.
				iRet = destBuf.reserve(4);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				//保存变长数据开始位置
				int szOpenIDBeginPos = destBuf.getUsedSize();
			
				// 获取字符串长度
				int szOpenIDLen = TdrTypeUtil.cstrlen(szOpenID);
				// The limit is 127 content bytes, so the terminator still fits in the 128-byte
				// capacity.
				if (szOpenIDLen >= 128)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				iRet = destBuf.writeCString(szOpenID, szOpenIDLen);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				iRet = destBuf.writeUInt8((byte)0);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// 计算字符长度			
				int szOpenIDSize = destBuf.getUsedSize() - szOpenIDBeginPos;			
				// The reserved prefix is back-patched with the content length plus one for the
				// terminator.
				iRet = destBuf.writeUInt32((uint)szOpenIDSize,szOpenIDSizePos);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			// iTime follows the string here, the reverse of tbPublicWhiteList, so records of the
			// two types cannot be read with each other's methods.
			iRet = destBuf.writeInt32(iTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		///通过缓冲区来创建元数据对象，以系统约定内存布局,返回数据使用量
		/// size 检查缓冲的大小
		/// </summary>
		///<returns> 错误码
		/// <param name = "buffer">存放数据地址</param>
		/// <param name = "size">数据缓冲大小</param>
		/// <param name = "usedSize">返回使用的数据量</param>
		/// <param name = "cutVer">目标版本号</param>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is reported even when unpacking fails.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		///通过缓冲区来创建元数据对象，以系统约定内存布局,返回数据使用量
		/// </summary>
		///<returns> 错误码
		/// <param name="srcBuf">以系统内存布局连续存储源缓冲区时使用。</param>
		/// <param name="cutVer">目标版本号。cutVer用于区分元数据修改之后的兼容性,cutVer一般情况下应为CURRVERSION,只有在需要向后兼容的场景下,方可将cutVer配置为改变前的版本号。默认为CURRVERSION，如果大于CURRVERSION或者为0， 按照默认值CURRVERSION处理，如果小于预定的BASEVERSION则返回错误</param>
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

			{
				uint szOpenIDSize = 0;
				// The first value read is the size prefix of szOpenID, because pack writes the
				// string before iTime.
				iRet = srcBuf.readUInt32(ref szOpenIDSize);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				// A prefix larger than the bytes left is refused as a short buffer.
				if ((int)szOpenIDSize > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				// The array is grown only if it is smaller than the prefix and the prefix is at
				// most 128; otherwise a larger prefix returns TDR_ERR_STR_LEN_TOO_BIG.
				if ((int)szOpenIDSize > szOpenID.GetLength(0))
				{
					if ((int)szOpenIDSize <= 128)
					{
						szOpenID = new byte[(long)(szOpenIDSize)];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}

				// Zero is refused because the terminator alone takes one byte.
				if (1 > szOpenIDSize)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				iRet = srcBuf.readCString(ref szOpenID, (int)szOpenIDSize);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
				
				//CCString的数组长度不为STRLEN+1
				if (szOpenID[szOpenIDSize - 1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				// The first zero must be the last byte read. With size 3 and bytes 'x',0,0,
				// cstrlen gives 1, 1+1 = 2 does not equal 3, and the call returns a conflict.
				int cstrLen = TdrTypeUtil.cstrlen(szOpenID) + 1;
				if (szOpenIDSize != cstrLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}

			// iTime is read after the string, which mirrors pack.
			iRet = srcBuf.readInt32(ref iTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		///通过缓冲区来创建元数据对象，以依赖系统实现的方式保存数据,返回数据使用量
		/// size 检查缓冲的大小
		/// </summary>
		///<returns> 错误码
		/// <param name = "buffer">存放数据地址</param>
		/// <param name = "size">数据缓冲大小</param>
		/// <param name = "usedSize">返回使用的数据量</param>
		/// <param name = "cutVer">目标版本号</param>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			//检查传入参数的合法性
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
		///从紧凑内存布局，向本地内存编码格式转化，并返回数据使用量
		/// </summary>
		///<returns> 错误码
		/// <param name="srcBuf">以依赖系统与编程语言实现的内存布局连续存储源缓冲区时使用。</param>
		/// <param name="cutVer">目标版本号。cutVer用于区分元数据修改之后的兼容性,cutVer一般情况下应为CURRVERSION,只有在需要向后兼容的场景下,方可将cutVer配置为改变前的版本号。默认为CURRVERSION，如果大于CURRVERSION或者为0， 按照默认值CURRVERSION处理，如果小于预定的BASEVERSION则返回错误</param>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Endian conversion is switched off on srcBuf before reading. The fixed layout is a
			// 128-byte szOpenID block followed by a 4-byte iTime, 132 bytes in all.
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

			{   
				int szOpenIDArraySize = 128;
				// The array is replaced when shorter than 128, because the read below always takes
				// the full block and does not check for a terminator.
				if (szOpenID.GetLength(0) < szOpenIDArraySize)
				{
					szOpenID = new byte[(long)(LENGTH_szOpenID)];
				}
				iRet = srcBuf.readCString(ref szOpenID, szOpenIDArraySize);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			// iTime is read after the string block, in the same order as pack.
			iRet = srcBuf.readInt32(ref iTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		///数据转化为XML数据格式描述
		/// </summary>
		///<returns> 错误码
		/// <param name="buffer">存放数据XML描述的地址</param>
		/// <param name="indent">预缩进字符数，用于自动排版</param>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// A partly built string is still returned if visualize fails part way.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			
			return iRet;
		}

		/// <summary>
		///数据转化为XML数据格式描述
		/// </summary>
		///<returns> 错误码
		/// <param name="destBuf">以XML数据格式表示的可视化数据存储的目标缓冲区。</param>
		/// <param name="indent">预缩进字符数，用于自动排版</param>

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// szOpenID is printed before iTime, which matches this record's wire order.
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szOpenID]", szOpenID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]","{0:d}", iTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			
			return iRet;
		}

		/// <summary>
		///计算缓冲区中的版本信息
		/// </summary>
		///<returns> 错误码
		/// <param name="bufferm">存放源数据地址</param>
		/// <param name="size">数据缓冲大小</param>
		/// <param name="sizeInfo">结果返回的带宽信息</param>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// The buffer is checked, but the inner call always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		///计算缓冲区中的版本信息
		/// </summary>
		///<returns> 错误码
		/// <param name="srcBuf">以系统内存布局连续存储目标缓冲区带宽数据。</param>
		/// <param name="sizeInfo">结果返回的带宽信息</param>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// 结构体[tbTdirStaffList]未定义带宽信息
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// szOpenID is a zero-terminated byte string with a capacity of LENGTH_szOpenID bytes, and
		/// iTime is a 4-byte signed integer.
		/// </summary>
		public byte[] szOpenID;
		public int iTime;
	}
}
