/*
 * Carries a fast-join team request (a one-byte join type, a count, and up to ten FastJoinTeamList
 * entries) and converts it to and from bytes through TdrWriteBuf and TdrReadBuf. Each byte-array
 * method checks the array, wraps it, and delegates to its buffer-based overload. That overload
 * writes or reads the fields in one fixed order and calls the same method on each list entry. pack
 * and unpack carry only the first iListCnt entries, while load always reads all ten slots.
 */
using System;
namespace net
{
public class CSTeamFastJoinTeamReq : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public byte iFastJoinType;
	/// <summary>
	/// Number of astFastJoinTeamList entries in use; pack, unpack and visualize reject any value
	/// below 0 or above 10.
	/// </summary>
	public Int32 iListCnt;
	public FastJoinTeamList[] astFastJoinTeamList;
	public CSTeamFastJoinTeamReq()
	{
		// Every one of the ten slots is filled, so pack and load can call into any entry without a
		// null check.
		astFastJoinTeamList = new FastJoinTeamList[10];
		for (int i = 0; i < 10; ++i)
		{
			this.astFastJoinTeamList[i] = new FastJoinTeamList();
		}
	}
	/// <summary>
	/// With both version constants at 1, every cutVer passed to these methods ends up as 1: 0
	/// becomes 1 and 5 becomes 1.
	/// </summary>
	public static readonly UInt32 BASEVERSION = 1;
	public static readonly UInt32 CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		return ret;
	}

	public TdrError.ErrorType pack(
	ref byte[] buffer, 
	int size, 
	ref int  usedSize, 
	UInt32 cutVer )
	{
		// Rejects a null or empty array, or a size larger than the array, before any bytes are
		// written.
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
		   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		// buffer and usedSize are reassigned only on success; on failure the caller's usedSize
		// keeps its old value.
		if (ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
		   buffer = destBuf.getBeginPtr();
		   usedSize = destBuf.getUsedSize();
		}
		return ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
		   cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		   return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = destBuf.writeUInt8(this.iFastJoinType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		// The count is written before it is range-checked, so a rejected count still leaves the
		// type byte and the count in destBuf.
		ret = destBuf.writeInt32(this.iListCnt);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		if ( 0 > this.iListCnt )
		{
		    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if ( 10 < this.iListCnt )
		{
		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		if (this.astFastJoinTeamList.Length < this.iListCnt)
		{
		   return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
		}
		// Only the first iListCnt entries are written; with iListCnt 3 the output holds the type,
		// the count and entries 0 to 2.
		for (int i = 0; i < this.iListCnt; ++i)
		{
		   ret = this.astFastJoinTeamList[i].pack(ref destBuf, cutVer);
		   if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		   {
		       return ret;
		   }
		}
        return ret;
	}

	public TdrError.ErrorType unpack(
	ref byte[] buffer, 
	int size, 
	ref int usedSize, 
    UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
		   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = this.unpack(ref srcBuf, cutVer);
		// Unlike pack, usedSize is set even when unpacking fails, so it shows how far reading got.
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType unpack(
	ref TdrReadBuf srcBuf, 
    UInt32 cutVer)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
		   cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		   return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readUInt8(ref this.iFastJoinType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = srcBuf.readInt32(ref this.iListCnt);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		if ( 0 > this.iListCnt )
		{
		    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if ( 10 < this.iListCnt )
		{
		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// The array is replaced only when it is shorter than the count. The ten-slot array from
		// the constructor never is, and slots past iListCnt keep whatever they held before.
		if (this.astFastJoinTeamList.Length < this.iListCnt)
		{
		   this.astFastJoinTeamList = new FastJoinTeamList[this.iListCnt];
		   for(int i = 0; i < this.iListCnt; ++i)
		   {
		       this.astFastJoinTeamList[i] = new FastJoinTeamList();
		   }
		}
		for (int i = 0; i < this.iListCnt; ++i)
		{
		   ret = this.astFastJoinTeamList[i].unpack(ref srcBuf, cutVer);
		   if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		   {
		       return ret;
		   }
		}
        return ret;
	}

	public TdrError.ErrorType load(
	ref byte[] buffer, 
	int size, 
	ref int usedSize, 
	UInt32 cutVer)
	{
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
		   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType ret = this.load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return ret;
	}

	public TdrError.ErrorType load(
	ref TdrReadBuf srcBuf, 
	UInt32 cutVer)
	{
		// load calls disableEndian on the caller's reader before reading any field.
		srcBuf.disableEndian();
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		if (cutVer == 0 || CURRVERSION < cutVer)
		{
		    cutVer = CURRVERSION;
		}
		if (BASEVERSION > cutVer)
		{
		    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}
		ret = srcBuf.readUInt8(ref this.iFastJoinType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return ret;
		}
		ret = srcBuf.readInt32(ref this.iListCnt);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return ret;
		}
		// Unlike unpack, load does no range check on iListCnt and always reads ten entries, so the
		// bytes consumed do not depend on the count.
		if (this.astFastJoinTeamList.Length < 10)
		{
		    this.astFastJoinTeamList = new FastJoinTeamList[10];
		    for(int i = 0; i < 10; ++i)
		    {
		        this.astFastJoinTeamList[i] = new FastJoinTeamList();
		    }
		}
		for (int i = 0; i < 10; ++i)
		{
		    ret = this.astFastJoinTeamList[i].load(ref srcBuf, cutVer);
		    if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		    {
		        return ret;
		    }
		}
        return ret;
	}

	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType ret = this.visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return ret;
	}
	
	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFastJoinType]", "{0:d}", this.iFastJoinType);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		  return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iListCnt]", "{0:d}", this.iListCnt);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		  return ret;
		}
		if ( 0 > this.iListCnt )
		{
		    return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
		}
		if ( 10 < this.iListCnt )
		{
		    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		}
		// Entries are printed with their index and nested one indent level deeper. A null entry is
		// skipped, and a negative indent is passed down unchanged.
		for (int i = 0; i < this.iListCnt; ++i)
		{
		    if (this.astFastJoinTeamList[i] != null)
		    {
		       ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFastJoinTeamList]", i, true );
		       if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		       {
		           return ret;
		       }

               if (0 > indent)
               {
                 ret = this.astFastJoinTeamList[i].visualize(ref destBuf, indent, separator);
               }
               else
               {
                 ret = this.astFastJoinTeamList[i].visualize(ref destBuf, indent+1, separator);
               }

		       if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		       {
		           return ret;
		       }
		    }
		}
		return ret;
	}
	
	public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
	{
	   if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
	   {
	       return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
	   }
	   TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
	
	   TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
	   return ret;
	}
	
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
	{
	   // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without assigning sizeInfo, so the array
	   // overload yields either the buffer error or this code.
	   return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
