/*
 * Holds up to five SgzOneBuilding entries with a 16-bit count of how many are in use, and leaves
 * each entry's encoding to SgzOneBuilding. pack and unpack use a variable layout: the count, then
 * exactly that many entries, with the count required to be 0 to 5. load uses a fixed layout: the
 * count followed by all five entries, whatever its value. visualize prints the count, then each
 * used, non-null entry one indent level deeper. The byte[] overloads only validate the array and
 * wrap it before delegating.
 */
namespace net{
using System;

public class SgzBuildingInfo:IPackable,IUnpackable,tsf4g_csharp_interface{
	public SgzBuildingInfo()
	{
		// Preallocates all five entries, so pack, load and visualize can index up to the capacity
		// on a fresh object.
		astBuildingList = new SgzOneBuilding[5];
		for (int i = 0; i < 5; i++){
			astBuildingList[i] = new SgzOneBuilding();
		}
	}
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	/// <summary>
	/// Number of leading entries in astBuildingList that pack, unpack and visualize handle; it must
	/// stay between 0 and 5.
	/// </summary>
	public Int16 iBuildCnt;
	public SgzOneBuilding[] astBuildingList;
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
		iRet = destBuf.writeInt16(iBuildCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Counts outside 0..5 are refused with distinct codes for negative and too large.
		if (iBuildCnt < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (iBuildCnt > 5)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array field is public and can be replaced, so it must have at least iBuildCnt
		// entries before indexing.
		if (astBuildingList.Length < iBuildCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}

		// Only the first iBuildCnt entries are written, each by its own pack; a count of 2 writes
		// entries 0 and 1 after the 2-byte count.
		for (int i = 0; i < iBuildCnt; i++)
		{
			iRet = astBuildingList[i].pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
 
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
		iRet = srcBuf.readInt16(ref iBuildCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		if (iBuildCnt < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (iBuildCnt > 5)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		// The array is replaced only when it is too short, and the new one holds exactly iBuildCnt
		// fresh entries. Otherwise existing entries are reused, and those past the count keep
		// their earlier contents.
		if (astBuildingList.Length < iBuildCnt)
		{
			astBuildingList = new SgzOneBuilding[iBuildCnt];
			for(int i =0;i < iBuildCnt;i++)
			{
				astBuildingList[i] = new SgzOneBuilding();
			}
		}

		for (int i = 0; i < iBuildCnt; i++)
		{
			// Entries are read one after another, so an error in entry i leaves the entries before
			// it already updated.
			iRet = astBuildingList[i].unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
 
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
		// The count is read here but not range-checked, and it does not limit the loop below.
		iRet = srcBuf.readInt16(ref iBuildCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The fixed layout always has five entries, so the array is replaced with five new ones if
		// it is shorter.
		if (astBuildingList.Length < 5)
		{
			astBuildingList = new SgzOneBuilding[5];
			for(int i = 0;i < 5;i++)
			{
				astBuildingList[i] = new SgzOneBuilding();
			}
		}

		// Loads all five entries even when iBuildCnt is smaller, so the bytes consumed do not
		// depend on the count.
		for (int i = 0; i < 5; i++)
		{
			iRet = astBuildingList[i].load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
 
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
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iBuildCnt]","{0:d}",iBuildCnt);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Same 0..5 rule as pack; a bad count stops the dump right after the count line.
		if (iBuildCnt < 0)
		{
			return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if (iBuildCnt > 5)
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}

		for (int i = 0; i < iBuildCnt; i++)
		{
			// Null slots are skipped without printing anything for them.
			if (astBuildingList[i] == null)
				continue;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astBuildingList]",i,true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged; otherwise nested entries print one
			// level deeper, e.g. indent 2 becomes 3.
			if (indent < 0)//紫平台流水表特殊处理
			{
				iRet = astBuildingList[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = astBuildingList[i].visualize(ref destBuf, indent + 1, separator);
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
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
		// Always returns this code and never fills sizeInfo.
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
