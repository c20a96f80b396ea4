/*
 * Serializes a response made of a result byte, two 64-bit ride identifiers and a counted list of
 * up to 10 skill bytes. pack and unpack move the list as a count followed by exactly that many
 * bytes. load instead reads a fixed block of 10 list bytes after the count, whatever the count
 * says. visualize prints the fields in wire order. All paths share the cutVer handling and the
 * limit of 10 entries.
 */
namespace net {
using System;
	
public class  CSResSkillInherit : IPackable , IUnpackable , tsf4g_csharp_interface
{
	public   byte iResult;
	public   UInt64 ullSrcRideGID;
	public   UInt64 ullDstRideGID;
	/// <summary>
	/// Number of meaningful entries in iSkillList. pack, unpack and visualize reject values above
	/// 10 with TDR_ERR_REFER_SURPASS_COUNT; load does not check it.
	/// </summary>
	public   byte iSkillCnt;
	/// <summary>
	/// Holds the skills. Only the first iSkillCnt entries are packed or printed, and entries past
	/// the count keep whatever they held before.
	/// </summary>
	public   byte[] iSkillList;
	
	public CSResSkillInherit()
	{
		// Sized to the maximum of 10, so pack's length check passes for any legal count without
		// reallocation.
		iSkillList = new byte[10];
	}
	
	
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}
	
	public TdrError.ErrorType pack(ref byte[] buffer, 
					Int32 size, ref Int32 usedSize, 
					UInt32 cutVer)
	{
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType eType = pack(ref destBuf, cutVer);
		
		if (TdrError.ErrorType.TDR_NO_ERROR == eType)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return eType; 
	}
	
	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, 
					UInt32 cutVer)
	{
		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		error = destBuf.writeUInt8(iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = destBuf.writeUInt64(ullSrcRideGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = destBuf.writeUInt64(ullDstRideGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		// The count goes out before the list so the reader knows how many bytes follow; with 3
		// skills the message is 1 + 8 + 8 + 1 + 3 = 21 bytes.
		error = destBuf.writeUInt8(iSkillCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		
		
		// Checked after the count byte is already in the writer. On failure, the wrapper does not
		// copy back buffer or usedSize.
		if (10 < iSkillCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		// If the caller has replaced the array with a shorter one, pack refuses a count larger
		// than the array holds, for example a count of 5 with a 3-element array.
		if (iSkillList.Length < iSkillCnt)
		{
			return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		
		UInt32 i_iSkillList;
		for (i_iSkillList = 0; i_iSkillList < iSkillCnt; ++i_iSkillList)
		{
			error = destBuf.writeUInt8(iSkillList[i_iSkillList]);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		}
		
		return error;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, 
					Int32 size, ref Int32 usedSize, 
					UInt32 cutVer)
	{
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType eType = unpack(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return eType;  
	}
	
	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, 
					UInt32 cutVer)
	{
		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		error = srcBuf.readUInt8(ref iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = srcBuf.readUInt64(ref ullSrcRideGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = srcBuf.readUInt64(ref ullDstRideGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = srcBuf.readUInt8(ref iSkillCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		
		
		// A count over 10 in the input stops decoding before the list is touched. The result,
		// identifier and count fields already hold their decoded values at that point.
		if (10 < iSkillCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		// Unlike pack, unpack grows a too-short array to exactly the count instead of failing; for
		// example, a 3-element array becomes 5 elements for a count of 5.
		if (iSkillList.Length < iSkillCnt)
		{
			iSkillList = new byte[iSkillCnt];
		}
		
		UInt32 i_iSkillList;
		for (i_iSkillList = 0; i_iSkillList < iSkillCnt; ++i_iSkillList)
		{
			error = srcBuf.readUInt8(ref iSkillList[i_iSkillList]);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		}
		
		return error;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
	{
		if(null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType eType = load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		
		return eType;  
	} 
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
	{
		// Endian handling on the reader is switched off before any field is read.
		srcBuf.disableEndian();
		
		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		if (0 == cutVer ||  CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		
		if (BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		
		error = srcBuf.readUInt8(ref iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = srcBuf.readUInt64(ref ullSrcRideGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = srcBuf.readUInt64(ref ullDstRideGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = srcBuf.readUInt8(ref iSkillCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		
		
		// load ignores iSkillCnt for the list length and always reads 10 bytes, so its input takes
		// 1 + 8 + 8 + 1 + 10 = 28 bytes. The array is widened to 10 first if it is shorter.
		if (iSkillList.Length < 10)
		{
			iSkillList = new byte[10];
		}
		
		UInt32 i_iSkillList;
		for (i_iSkillList = 0; i_iSkillList < 10; ++i_iSkillList)
		{
			error = srcBuf.readUInt8(ref iSkillList[i_iSkillList]);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		}
		
		return error;
	}
	
	public TdrError.ErrorType visualize(ref string buffer, Int32 indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType eType = visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return eType;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, char separator)
	{
		TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		
		error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "0x{0:x2}", iResult);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullSrcRideGID]", "{0:d}", ullSrcRideGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullDstRideGID]", "{0:d}", ullDstRideGID);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSkillCnt]", "{0:d}", iSkillCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		} 
		
		// Uses the same limit as pack, so the text output stops after the count line when the
		// count exceeds 10.
		if (10 < iSkillCnt) 
		{
			return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		
		// Emits the array label with the count. Each element then follows in decimal with a
		// trailing space, and the separator closes the list; skills 4 and 9 come out as "4 9 ".
		error = TdrBufUtil.printArray(ref destBuf, indent, separator, "[iSkillList]", (Int32)iSkillCnt);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		}
		UInt32 i_iSkillList;
		for (i_iSkillList = 0; i_iSkillList < iSkillCnt; ++i_iSkillList)
		{
			error = destBuf.sprintf("{0:d} ", iSkillList[i_iSkillList]);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		}
		
		error = destBuf.sprintf("{0}", separator);
		if (TdrError.ErrorType.TDR_NO_ERROR != error)
		{
			return error;
		}
		
		return error;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref UInt32 sizeInfo)
	{
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		TdrError.ErrorType eType = getSizeInfo(srcBuf, ref sizeInfo);
		
		return eType;
	}
	
	/// <summary>
	/// No size field exists for this response, so the size lookup always fails with
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
