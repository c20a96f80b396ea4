/*
 * Holds a notice that a team member moved to another map (team ID, member role ID, country byte,
 * map static ID and a world ID) and serializes it with the TDR buffer classes. pack, unpack and
 * load share one fixed field order: two unsigned 64-bit IDs, an unsigned byte, a signed 32-bit
 * value, then an unsigned 32-bit value. Changing a type or position in one method without the
 * others would shift every later field for the reader. visualize prints the five fields as
 * labelled decimal text in that same order.
 */
using System;
namespace net
{
public class CSTeamMemberMapChangeNotify : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public UInt64 ullTeamID;
	public UInt64 ullMemberRoleID;
	/// <summary>
	/// A single unsigned byte, so it holds 0 to 255.
	/// </summary>
	public byte bCurCountryID;
	/// <summary>
	/// Signed 32-bit, written with writeInt32, while dwPWorldID next to it is unsigned and written
	/// with writeUInt32; the two must keep their own signedness in every method.
	/// </summary>
	public Int32 iCurMapStaticID;
	public UInt32 dwPWorldID;
	public CSTeamMemberMapChangeNotify()
	{
	}
	/// <summary>
	/// With both version constants at 1, every cutVer ends up as 1: 0 becomes 1 and 4 becomes 1.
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
		// Rejects a null or empty array, or a size larger than the array, before wrapping it.
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
		   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		// buffer and usedSize are reassigned only when all five fields were written.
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
		// Writing stops at the first error and returns it; the fields already written remain in
		// destBuf.
		ret = destBuf.writeUInt64(this.ullTeamID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = destBuf.writeUInt64(this.ullMemberRoleID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = destBuf.writeUInt8(this.bCurCountryID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = destBuf.writeInt32(this.iCurMapStaticID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = destBuf.writeUInt32(this.dwPWorldID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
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
		// usedSize is set whether or not unpacking succeeded.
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
		ret = srcBuf.readUInt64(ref this.ullTeamID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = srcBuf.readUInt64(ref this.ullMemberRoleID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = srcBuf.readUInt8(ref this.bCurCountryID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = srcBuf.readInt32(ref this.iCurMapStaticID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = srcBuf.readUInt32(ref this.dwPWorldID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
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
		// load calls disableEndian on the caller's reader first, then reads the same five fields
		// in the same order as unpack.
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
		ret = srcBuf.readUInt64(ref this.ullTeamID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return ret;
		}
		ret = srcBuf.readUInt64(ref this.ullMemberRoleID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return ret;
		}
		ret = srcBuf.readUInt8(ref this.bCurCountryID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return ret;
		}
		ret = srcBuf.readInt32(ref this.iCurMapStaticID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return ret;
		}
		ret = srcBuf.readUInt32(ref this.dwPWorldID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return ret;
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
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTeamID]", "{0:d}", this.ullTeamID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		  return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMemberRoleID]", "{0:d}", this.ullMemberRoleID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		  return ret;
		}
		// The country byte is printed as a decimal number, not as a character.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurCountryID]", "{0:d}", this.bCurCountryID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		  return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurMapStaticID]", "{0:d}", this.iCurMapStaticID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		  return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwPWorldID]", "{0:d}", this.dwPWorldID);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		  return ret;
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
	   // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
	   return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
