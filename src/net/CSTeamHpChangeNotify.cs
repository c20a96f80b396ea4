/*
 * Holds a notice of a team member's HP change (team ID, member role ID, current and maximum HP)
 * and serializes it with the TDR buffer classes. pack, unpack and load handle the four fields in
 * the same fixed order: two unsigned 64-bit values, then two signed 64-bit values. A field added
 * to one of them must be added to the others at the same position, or readers will misalign.
 * visualize prints the same four fields as labelled decimal text.
 */
using System;
namespace net
{
public class CSTeamHpChangeNotify : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public UInt64 ullTeamID;
	public UInt64 ullMemberRoleID;
	/// <summary>
	/// Both HP values are signed and carried exactly as given; nothing here compares current HP
	/// with maximum HP.
	/// </summary>
	public Int64 llCurHp;
	public Int64 llMaxHp;
	public CSTeamHpChangeNotify()
	{
	}
	/// <summary>
	/// With both version constants at 1, every cutVer ends up as 1: 0 becomes 1 and 3 becomes 1.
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
		// buffer and usedSize are reassigned only when every field was written.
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
		// Each write stops at the first error and returns it, so a failing later field leaves the
		// earlier fields already in destBuf.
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
		ret = destBuf.writeInt64(this.llCurHp);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = destBuf.writeInt64(this.llMaxHp);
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
		// usedSize is set whether or not unpacking succeeded, so after a failure it reports how
		// many bytes were read.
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
		ret = srcBuf.readInt64(ref this.llCurHp);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		   return ret;
		}
		ret = srcBuf.readInt64(ref this.llMaxHp);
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
		// load differs from unpack only in calling disableEndian on the caller's reader first; the
		// field order is the same.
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
		ret = srcBuf.readInt64(ref this.llCurHp);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		    return ret;
		}
		ret = srcBuf.readInt64(ref this.llMaxHp);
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
		// Each field is printed under its bracketed name with the decimal format "{0:d}", in the
		// same order as the byte layout.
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
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llCurHp]", "{0:d}", this.llCurHp);
		if (ret != TdrError.ErrorType.TDR_NO_ERROR)
		{
		  return ret;
		}
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMaxHp]", "{0:d}", this.llMaxHp);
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
