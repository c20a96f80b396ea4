
/*
 * Holds one silver car record, made of eighteen scalar fields around one nested SilverCarSyncInfo,
 * and serializes it through TDR buffers. pack writes every field in declaration order and hands
 * the nested struct to its own pack, with the same cutVer, partway through the sequence. unpack
 * and load read the fields back in that order, and load first switches off endian handling on the
 * reader. visualize prints each field as a labelled line. The byte[] overloads only check and wrap
 * the array before delegating, and an error from any single field stops the whole operation at
 * once.
 */
namespace net
{
public class SivercarData : IPackable , IUnpackable , tsf4g_csharp_interface
{
	/// <summary>
	/// Both are 1, so every cutVer is clamped to 1 below and the too-small branch is not reached
	/// while they stay equal.
	/// </summary>
	public static readonly uint BASEVERSION = 1u;
	public static readonly uint CURRVERSION = 1u;
	
	/// <summary>
	/// Fields are declared in the order that pack, unpack, load and visualize handle them. Moving
	/// or inserting one means changing all four in step, or stored data will be read into the wrong
	/// fields.
	/// </summary>
	public int iCreateTime;
	
	public int iLevel;
	
	public int iNewCarNO;
	
	/// <summary>
	/// One byte on the wire. visualize prints it as two hex digits, so 10 appears as 0x0a, and
	/// bIsUseBindSilver and bSilverCarStatus are handled the same way.
	/// </summary>
	public byte bSilverCarQuality;
	
	public ulong ullNPCGID;
	
	public ulong ullNPCGIDTmp;
	
	/// <summary>
	/// Must never be null, because pack, unpack, load and visualize all dereference it without a
	/// check and only the constructor creates it.
	/// </summary>
	public SilverCarSyncInfo stSilverCarSyncInfo;
	
	public int iLastRecvSyncTime;
	
	public int iLastSendSyncTime;
	
	public int iLastNotifyHurtTime;
	
	public int iLastNotifyInfoTime;
	
	public int iLastNotifyInfoHPPercent;
	
	public uint dwFeeSilver;
	
	public byte bIsUseBindSilver;
	
	public int iChangeCarNpcNO;
	
	/// <summary>
	/// Despite its prefix, this field is an int, written with writeInt32 and printed in decimal,
	/// not as a single byte in hex like the other b-prefixed fields.
	/// </summary>
	public int bChangeSilverCarQuality;
	
	public int iChangeTimes;
	
	public byte bSilverCarStatus;
	
	public uint dwInsureSilver;
	/// <summary>
	/// Allocates the nested sync info up front so that every serializer can call into it. All
	/// scalar fields start at their default of zero.
	/// </summary>
	public SivercarData()
	{
		stSilverCarSyncInfo = new SilverCarSyncInfo();
	}

	public TdrError.ErrorType construct()
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
                
		return iRet;
	}
	
	public TdrError.ErrorType pack(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
	{
		// Rejects a null or empty array, or a size larger than the array. buffer and usedSize
		// change only if pack succeeds.
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
		TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
		if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
		{
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
		}
		
		return iRet;
	}

	public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// A cutVer of 0, or any value above CURRVERSION, becomes 1, and that clamped value is also
		// what the nested struct receives.
		if (cutVer == 0 || cutVer > CURRVERSION)
		{
			cutVer = CURRVERSION;
		}

		if (cutVer < BASEVERSION)
		{
			return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		}

		// Each write returns on its first error, so a buffer that is too short may hold a partial
		// record, which the byte[] wrapper does not report through usedSize.
		iRet = destBuf.writeInt32(iCreateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iNewCarNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(bSilverCarQuality);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt64(ullNPCGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt64(ullNPCGIDTmp);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The nested struct is packed inline between ullNPCGIDTmp and iLastRecvSyncTime, so the
		// bytes it writes shift the offset of every field after it.
		iRet = stSilverCarSyncInfo.pack(ref destBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iLastRecvSyncTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iLastSendSyncTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iLastNotifyHurtTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iLastNotifyInfoTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iLastNotifyInfoHPPercent);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(dwFeeSilver);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(bIsUseBindSilver);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iChangeCarNpcNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Written as four bytes through writeInt32, to match its int type; unpack and load read it
		// back with readInt32.
		iRet = destBuf.writeInt32(bChangeSilverCarQuality);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeInt32(iChangeTimes);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt8(bSilverCarStatus);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = destBuf.writeUInt32(dwInsureSilver);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
		// usedSize is set whatever the result, unlike pack's wrapper, which leaves it untouched on
		// error.
		usedSize = srcBuf.getUsedSize();
		
		return iRet;
	}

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

		// Reads overwrite the fields one by one, so a failure partway leaves earlier fields
		// holding new values and later ones holding old values.
		iRet = srcBuf.readInt32(ref this.iCreateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iNewCarNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref this.bSilverCarQuality);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref this.ullNPCGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref this.ullNPCGIDTmp);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// The nested struct is read at the same position pack wrote it, with the already clamped
		// cutVer.
		iRet = stSilverCarSyncInfo.unpack(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Every field from here on sits after the nested struct's bytes, so any change to that
		// struct's layout moves all of them.
		iRet = srcBuf.readInt32(ref iLastRecvSyncTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastSendSyncTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastNotifyHurtTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastNotifyInfoTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastNotifyInfoHPPercent);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwFeeSilver);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref this.bIsUseBindSilver);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iChangeCarNpcNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref bChangeSilverCarQuality);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iChangeTimes);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref this.bSilverCarStatus);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwInsureSilver);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType load(ref byte[] buffer, int size,
		ref int usedSize, uint cutVer)
	{
		if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}
		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet =  load(ref srcBuf, cutVer);
		usedSize = srcBuf.getUsedSize();
		return iRet;
	}
	
	public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	{
		// This call is the only difference from unpack apart from the nested load below. It is
		// applied to the caller's reader before any read, so it persists after load returns.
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
		
		
		iRet = srcBuf.readInt32(ref this.iCreateTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iLevel);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref this.iNewCarNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref this.bSilverCarQuality);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref this.ullNPCGID);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt64(ref this.ullNPCGIDTmp);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Uses the nested load, just as unpack uses the nested unpack at this same position.
		iRet = stSilverCarSyncInfo.load(ref srcBuf, cutVer);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastRecvSyncTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastSendSyncTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastNotifyHurtTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastNotifyInfoTime);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iLastNotifyInfoHPPercent);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwFeeSilver);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref this.bIsUseBindSilver);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iChangeCarNpcNO);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref bChangeSilverCarQuality);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readInt32(ref iChangeTimes);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt8(ref this.bSilverCarStatus);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = srcBuf.readUInt32(ref this.dwInsureSilver);
		if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		
		return iRet;
	}
	
	public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
	{
		TdrVisualBuf destBuf = new TdrVisualBuf();
		TdrError.ErrorType iRet =  visualize(ref destBuf, indent, separator);
		buffer = destBuf.getVisualBuf();
		return iRet;
	}

	public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
	{
		TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
		// Lines are emitted in the same order as the wire fields, each labelled with the field
		// name in brackets.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateTime]", "{0:d}",this.iCreateTime);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLevel]", "{0:d}",this.iLevel);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNewCarNO]", "{0:d}",this.iNewCarNO);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSilverCarQuality]", "0x{0:x2}",this.bSilverCarQuality);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNPCGID]", "{0:d}",this.ullNPCGID);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNPCGIDTmp]", "{0:d}",this.ullNPCGIDTmp);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// Emits a label line for the nested struct before its own fields are printed.
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSilverCarSyncInfo]", true);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		// A negative indent is passed on unchanged. Otherwise the nested fields go one level
		// deeper, so indent 2 puts them at 3, and the fields after them return to 2.
		if (0 > indent)
		{
			iRet = stSilverCarSyncInfo.visualize(ref destBuf, indent, separator);
		}
		else
		{
			iRet = stSilverCarSyncInfo.visualize(ref destBuf, indent + 1, separator);
		}
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastRecvSyncTime]", "{0:d}",this.iLastRecvSyncTime);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastSendSyncTime]", "{0:d}",this.iLastSendSyncTime);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastNotifyHurtTime]", "{0:d}",this.iLastNotifyHurtTime);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastNotifyInfoTime]", "{0:d}",this.iLastNotifyInfoTime);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastNotifyInfoHPPercent]", "{0:d}",this.iLastNotifyInfoHPPercent);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFeeSilver]", "{0:d}",this.dwFeeSilver);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsUseBindSilver]", "0x{0:x2}",this.bIsUseBindSilver);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChangeCarNpcNO]", "{0:d}",this.iChangeCarNpcNO);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bChangeSilverCarQuality]", "{0:d}",this.bChangeSilverCarQuality);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChangeTimes]", "{0:d}",this.iChangeTimes);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSilverCarStatus]", "0x{0:x2}",this.bSilverCarStatus);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwInsureSilver]", "{0:d}",this.dwInsureSilver);
		if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
		{
			return iRet;
		}
		return iRet;
	}
	
	public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
	{
		// Checks only length and size. A valid buffer always ends with the code returned by the
		// overload below.
		if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
		{
			return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
		}

		TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
		TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
		return iRet;
	}

	/// <summary>
	/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
	/// </summary>
	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
	{
		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
}
}
