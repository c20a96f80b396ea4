/*
 * Carries two one-byte fields, bResult then bLikeCount, and converts them to and from a byte
 * buffer and to text. The byte[] overloads of pack, unpack and load validate the array and wrap it
 * in a TdrWriteBuf or TdrReadBuf. They then call the buffer overloads, which clamp cutVer and
 * handle the two bytes in a fixed order. load matches unpack except that it calls disableEndian on
 * the read buffer first. getSizeInfo checks its arguments and returns
 * TDR_ERR_HAVE_NOT_SET_SIZEINFO without a size.
 */
namespace net{
using System;

/// <summary>
/// 返回点赞主将
/// <summary>
public class CSResLikeCommander:IPackable,IUnpackable,tsf4g_csharp_interface{
	public CSResLikeCommander()
	{
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// First byte of the packed form; its value is not checked anywhere in this class.
	/// </summary>
	public Byte bResult;
	/// <summary>
	/// Second byte of the packed form, 0 to 255.
	/// </summary>
	public Byte bLikeCount;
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
		// Rejects a null or empty array, or a size larger than the array.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType iRet = pack(ref hostBuf, cutVer);
 
		if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
		{
			// Buffer and usedSize change only when packing succeeded.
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
		// Out-of-range cutVer values fall back to CURRVERSION, for example 0 or 5 both become 1.
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}
		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		// bResult must go first and bLikeCount second, because unpack and load read in the same
		// order; swapping them here would swap the values on the reading side. The packed size is
		// 2 bytes.
		iRet = destBuf.writeUInt8(bResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(bLikeCount);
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
		// usedSize is reported even on failure, showing how many bytes were consumed before the
		// error.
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
		iRet = srcBuf.readUInt8(ref bResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// If this second read fails, bResult has already been overwritten with the new value.
		iRet = srcBuf.readUInt8(ref bLikeCount);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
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
		// Same steps as unpack, except that disableEndian is called on the read buffer before
		// reading.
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
		iRet = srcBuf.readUInt8(ref bResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref bLikeCount);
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
		buffer = hostBuf.getVisualBuf();
		return iRet;
	}
	/// <summary>
	/// visualize: target生成文本到缓冲，缓冲ԤȷֺãTDRBUS²ṹ8ֽڶ
	/// <summary>
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		// Both fields are printed in decimal, in packing order.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bResult]","{0:d}",bResult);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bLikeCount]","{0:d}",bLikeCount);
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
		// Always returns this code and leaves sizeInfo as it was.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
