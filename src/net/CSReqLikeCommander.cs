/*
 * Holds one role name in a 48-byte array and serializes it in two layouts. pack and unpack use a
 * length-prefixed form: a 4-byte count followed by that many bytes, the last being a zero
 * terminator. pack fills in the count after writing the string, and unpack checks the count
 * against the bytes it reads. load instead reads a fixed 48-byte block with no prefix and no
 * checks beyond the read itself. The byte[] overloads only validate the array and wrap it in a
 * TdrWriteBuf or TdrReadBuf before delegating.
 */
namespace net{
/// <summary>
/// 请求点赞主将
/// <summary>
public class CSReqLikeCommander:IPackable,IUnpackable,tsf4g_csharp_interface{
	public CSReqLikeCommander()
	{
		// Starts as 48 zero bytes, matching LENGTH_szCommanderRoleName, so pack and load have a
		// full-size array on a fresh object.
		szCommanderRoleName = new byte[48];
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Capacity of the name field in bytes, terminator included; unpack refuses declared lengths
	/// above it, and load reads exactly this many bytes.
	/// </summary>
	public static readonly uint LENGTH_szCommanderRoleName = 48;
	public byte[] szCommanderRoleName;
	/// <summary>
	/// 结构预设初始化
	/// <summary>
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		return iRet;
	}
	/// <summary>
	/// host准备好协议结构中待pack的host序的数据，
	/// a)获取host主机序的协议结构的二进制数据流长度,
	/// b)主机序的协议结构的二进制数据流、
	/// c)host主机序转换为tnet序，得到规整好的符合tnet序的协议数据流，缓冲长度
	/// <summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
 
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = hostBuf.getBeginPtr();
			usedSize = hostBuf.getUsedSize();
		}
		return iRet;
	}
	/// <summary>
	/// 载入缓冲，再pack缓冲
	/// <summary>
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
		// Remember where the 4-byte length slot starts, so it can be filled in once the string
		// size is known.
		int meta_usedSize_for_szCommanderRoleName = destBuf.getUsedSize();
		iRet = destBuf.reserve(4);		//用于记录长度
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Offset where the string bytes begin; the length written later is measured from here.
		int usedSize_for_szCommanderRoleName = destBuf.getUsedSize();

		int len_szCommanderRoleName = TdrTypeUtil.cstrlen(szCommanderRoleName);
		// At most 47 bytes of text are allowed so that, with the terminator added below, the
		// result fits the 48-byte field.
		if (len_szCommanderRoleName>=48)//字符串长度检测49-1
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
		}
		iRet = destBuf.writeCString(szCommanderRoleName,len_szCommanderRoleName); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Writes the zero terminator explicitly, because writeCString is given only the text
		// length.
		iRet = destBuf.writeUInt8(0); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Counts the bytes written since the slot, terminator included, and patches that count
		// into the slot. Example: if cstrlen returned 3, the count is 3 + 1 = 4 and the whole
		// entry takes 4 + 4 = 8 bytes.
		int current_size = destBuf.getUsedSize() - usedSize_for_szCommanderRoleName;
		iRet = destBuf.writeUInt32((uint) current_size,meta_usedSize_for_szCommanderRoleName);

		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}
	/// <summary>
	/// a)提供入参缓冲区及其长度，函数会解包缓冲区中的字节流，生成主机序的字段数据，填充可变数据结构，通常用于接收网络协议数据包的解包
	/// b)unpack之前，可变结构成员为null（通过传给成员数据区长度为0），在unpack时新申请了成员的空间，其指针通过成员引用传出去
	/// <summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = unpack(ref hostBuf, cutVer);
		usedSize = hostBuf.getUsedSize();
 
		return iRet;
	}
	/// <summary>
	/// 将外部已经设置好的缓冲区载入，再unpack缓冲区
	/// <summary>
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
		uint metaSize_szCommanderRoleName = 0;
		iRet = srcBuf.readUInt32(ref metaSize_szCommanderRoleName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The declared length must fit in what remains unread, or the read is refused before the
		// array is touched.
		if (metaSize_szCommanderRoleName > srcBuf.getLeftSize())
		{
			return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
		}
		// Grow the array only when the declared length exceeds it; the new array has exactly that
		// many bytes, and anything over 48 is refused. A larger existing array is kept as it is.
		if (metaSize_szCommanderRoleName > szCommanderRoleName.GetLength(0))
		{
			if (metaSize_szCommanderRoleName <= LENGTH_szCommanderRoleName)
			{
				szCommanderRoleName = new byte[metaSize_szCommanderRoleName];
			}
			else
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}
		}
		// A length of 0 has no room for the terminator, so it is refused.
		if (metaSize_szCommanderRoleName < 1)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
		}
		iRet = srcBuf.readCString(ref szCommanderRoleName,(int) metaSize_szCommanderRoleName); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The last declared byte must be the terminator.
		if (szCommanderRoleName[metaSize_szCommanderRoleName-1] != 0)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		// The length cstrlen reports plus one must equal the declared length. Example: declared 4
		// with cstrlen 3 passes; cstrlen 1 gives 2, which conflicts.
		int str_realLen_szCommanderRoleName = TdrTypeUtil.cstrlen(szCommanderRoleName)+1;
		if (metaSize_szCommanderRoleName != str_realLen_szCommanderRoleName)
		{
			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
		}
		return iRet;
	}


	/// <summary>
	/// 载入数据，但不做字节序转换
	/// <summary>
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf hostBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType iRet = load(ref hostBuf, cutVer);
		usedSize = hostBuf.getUsedSize();
 
		return iRet;
	}
	/// <summary>
	/// repeted struct: load for load-data
	/// <summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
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
		// load reads a fixed 48-byte block whatever the name length, so the array is first
		// replaced with a 48-byte one if it is shorter.
		int max_size_szCommanderRoleName = 48;
		if (szCommanderRoleName.GetLength(0) < max_size_szCommanderRoleName)
		{
			szCommanderRoleName = new byte[LENGTH_szCommanderRoleName];
		}
		// Unlike unpack, there is no length prefix and no terminator check here; the bytes read
		// are the raw 48-byte field.
		iRet = srcBuf.readCString(ref szCommanderRoleName,(int) max_size_szCommanderRoleName); 
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}


	/// <summary>
	/// host准备好协议结构中待visualize的host序的数据
	/// a)获取host主机序的协议结构的文本化数据流,
	/// b)填充字符化的文本开始到结束到缓冲，
	/// c)返回从tdrbus target 转换为字符化的文本。
	/// <summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf hostBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet = visualize(ref hostBuf, indent, separator);
		// The text is handed back even when an error code is returned.
		buffer = hostBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// visualize: target生成文本到缓冲，缓冲ԤȷֺãTDRBUS²ṹ8ֽڶ
	/// <summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		iRet = TdrBufUtil.printString(ref destBuf, indent, separator,"[szCommanderRoleName]",szCommanderRoleName);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}




	/// <summary>
	/// 获取pack流中和声明结构对应的数据包长度
	/// <summary>
	public TdrError.ErrorType getSizeInfo(byte[] buffer,int size,ref uint sizeInfo)
	{
		if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf,ref sizeInfo);

		return iRet;
	}
	/// <summary>
	/// 获取pack流中和声明结构对应的数据包长度
	/// <summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf,ref uint sizeInfo)
	{
		// Always returns this code without writing sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
