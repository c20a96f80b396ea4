/*
 * Holds six numeric fields and converts them to and from a byte buffer, or to readable text. Each
 * byte-array entry point checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and hands off
 * to the overload that takes the wrapper, so the same field logic works on a buffer shared with
 * other structures. pack writes the fields in a fixed order, and unpack and load read them back in
 * that same order; load differs only by calling disableEndian on the reader first. Every step
 * returns a TdrError code, and the first failing step stops the rest.
 */
using System;
using System;



namespace net
{
/// <summary>
/// The fields are plain and public, and construct assigns nothing, so a new instance starts with
/// every field at zero and construct always reports success.
/// </summary>
[Serializable]
public class HuangBangData : IPackable, IUnpackable,tsf4g_csharp_interface
{
	public byte bCurrStep;
	public Int32 iTaskID;
	public byte bTaskColor;
	public byte bStatus;
	public Int32 iUpdateTime;
	public byte bCommitTaskNum;
	public HuangBangData()
	{
	}
	/// <summary>
	/// BASEVERSION and CURRVERSION bound the cutVer that pack, unpack and load accept; both are 1,
	/// so only one layout exists.
	/// </summary>
	public static readonly uint BASEVERSION = 1;
	public static readonly uint CURRVERSION = 1;
	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		return Ret;
	}

	/// <summary>
	/// Fails before touching anything when the array is null or empty or size exceeds its length.
	/// On success buffer is reassigned to the writer's begin pointer and usedSize to the bytes
	/// written; on failure both are left as they were passed in.
	/// </summary>
	public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

		TdrError.ErrorType Ret = pack(ref destBuf, cutVer);

		if(Ret == TdrError.ErrorType.TDR_NO_ERROR)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}

		return Ret;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		// A cutVer of 0 means the current version, and anything higher is capped: 0 becomes 1, 5
		// becomes 1, and 1 stays 1.
		if(cutVer == 0  || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// This write order is the wire layout; unpack and load must read the same fields in
		// exactly this order, or every later field is misread.
		Ret = destBuf.writeUInt8(bCurrStep); 
		if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = destBuf.writeInt32(iTaskID); 
		if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = destBuf.writeUInt8(bTaskColor); 
		if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = destBuf.writeUInt8(bStatus); 
		if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = destBuf.writeInt32(iUpdateTime); 
		if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = destBuf.writeUInt8(bCommitTaskNum); 
		if(Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		return Ret;
	}

	/// <summary>
	/// Unlike pack, this sets usedSize even when reading fails, so it shows how far the reader got
	/// before the error.
	/// </summary>
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType Ret = unpack(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return Ret;

	}

	public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		if(cutVer == 0 || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// A failed read returns at once; the fields after it are not read and keep their previous
		// values.
		Ret = srcBuf.readUInt8(ref bCurrStep);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readInt32(ref iTaskID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readUInt8(ref bTaskColor);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readUInt8(ref bStatus);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readInt32(ref iUpdateTime);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readUInt8(ref bCommitTaskNum);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}


		return Ret;
	}
	public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	{
		if( (buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType Ret = load(ref srcBuf, cutVer);

		usedSize = srcBuf.getUsedSize();
		return Ret;

	}

	/// <summary>
	/// disableEndian is called before the version check, so it runs even when that check rejects
	/// cutVer.
	/// </summary>
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		srcBuf.disableEndian();

		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		if(cutVer == 0  || CURRVERSION < cutVer)
		{
			cutVer = CURRVERSION;
		}
		if(BASEVERSION > cutVer)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		Ret = srcBuf.readUInt8(ref bCurrStep);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readInt32(ref iTaskID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readUInt8(ref bTaskColor);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readUInt8(ref bStatus);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readInt32(ref iUpdateTime);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = srcBuf.readUInt8(ref bCommitTaskNum);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}


		return Ret;
	}

	/// <summary>
	/// Builds a fresh TdrVisualBuf, fills it through the other overload, and returns its text in
	/// buffer even if printing stopped partway.
	/// </summary>
	public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();

		TdrError.ErrorType Ret = visualize(ref destBuf, indent, separator);

		buffer = destBuf.getVisualBuf();

		return Ret;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType Ret = TdrError.ErrorType.TDR_NO_ERROR;

		// Each field prints as its bracketed name and decimal value with the given indent and
		// separator, in the same order as the wire layout.
		Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCurrStep]", "{0:d}", bCurrStep);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTaskID]", "{0:d}", iTaskID);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bTaskColor]", "{0:d}", bTaskColor);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStatus]", "{0:d}", bStatus);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpdateTime]", "{0:d}", iUpdateTime);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

		Ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCommitTaskNum]", "{0:d}", bCommitTaskNum);
		if( Ret != TdrError.ErrorType.TDR_NO_ERROR)				
		{
			return Ret;
		}

			return Ret;
	}
	/// <summary>
	/// Only checks and wraps the array; the result comes from the overload below, which returns
	/// TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
	{
		if( (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)) )
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

		TdrError.ErrorType Ret = getSizeInfo(srcBuf, ref sizeInfo);

		return Ret;

	}

	public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}

}
}
