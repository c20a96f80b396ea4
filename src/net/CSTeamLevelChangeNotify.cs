/*
 * Holds a notice that a team member's level changed (team ID, member role ID and a 16-bit level)
 * and serializes it with the TDR buffer classes. pack, unpack and load move the three fields in
 * one fixed order, two unsigned 64-bit IDs then the signed 16-bit level. All three must keep that
 * order for a written record to read back correctly. visualize renders the same fields as labelled
 * decimal text.
 */
using System;
namespace net
{
public class CSTeamLevelChangeNotify : IPackable, IUnpackable, tsf4g_csharp_interface
{
	public UInt64 ullTeamID;
	public UInt64 ullMemberRoleID;
	/// <summary>
	/// The level is a signed 16-bit value; no range is checked here, so a negative level is written
	/// and read as is.
	/// </summary>
	public Int16 iLevel;
	public CSTeamLevelChangeNotify()
	{
	}
	/// <summary>
	/// With both version constants at 1, every cutVer ends up as 1: 0 becomes 1 and 2 becomes 1.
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
		// Rejects a null or empty array, or a size larger than the array, before any work is done.
		if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
		   return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
		TdrError.ErrorType ret = this.pack(ref destBuf, cutVer);
		// The caller's buffer and usedSize change only on success.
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
		// The first failing write ends packing and its error is returned; fields written before it
		// stay in destBuf.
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
		ret = destBuf.writeInt16(this.iLevel);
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
		// usedSize is updated even on failure, unlike pack.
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
		ret = srcBuf.readInt16(ref this.iLevel);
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
		// load calls disableEndian on the caller's reader before reading; otherwise it matches
		// unpack field for field.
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
		ret = srcBuf.readInt16(ref this.iLevel);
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
		// The level is printed with "{0:d}" like the IDs, so it appears as a signed decimal.
		ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}", this.iLevel);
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
