/*
 * Defines three records for the TDR stream: two flat ones, and a container, HostWeddingData, that
 * holds one of each and serializes them after its own fields. Every class has the same shape:
 * byte-array pack, unpack and load overloads check the buffer and pass it to stream overloads.
 * Those clamp cutVer to the range from BASEVERSION to CURRVERSION and then handle the fields in
 * declaration order. A field tagged with a VERSION_ constant is written and read only when the
 * clamped cutVer reaches that version, and is set to 0 when an older layout is read. The container
 * passes its own clamped cutVer down, and each nested record clamps it again to its own range.
 */
using tsf4g_tdr_csharp;

namespace net
{
	public class HostXunyouData	: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so any cutVer, including the 11 that
		/// HostWeddingData passes down, is clamped to 1 and is never refused.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public uint  dwDate;
		public byte  bState;
		public HostXunyouData()
		{
		}
    
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
    
		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size beyond its
		/// length; buffer and usedSize change only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
        
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
        
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
        
			// The layout is a 32-bit unsigned value and then one byte, 5 bytes in all, with no
			// field that depends on the version.
			iRet = destBuf.writeUInt32((uint)(dwDate));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = destBuf.writeUInt8((byte)(bState));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			return iRet;
		}
        
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        
			// usedSize is set from the read buffer even when unpack failed.
			usedSize = srcBuf.getUsedSize();
        
			return iRet;
		}
        
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
        
        
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
        
			iRet = srcBuf.readUInt32(ref dwDate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = srcBuf.readUInt8(ref bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			return iRet;
		}
        
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        
			usedSize = srcBuf.getUsedSize();
        
			return iRet;
		}
        
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is the only difference from unpack; the rest of the sequence is the same.
			srcBuf.disableEndian();
        
        
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
        
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
        
			iRet = srcBuf.readUInt32(ref dwDate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = srcBuf.readUInt8(ref bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			return iRet;
		}
    
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
        
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
			buffer = destBuf.getVisualBuf();
        
			return iRet;
		}
    
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			// Stops at the first printVariable error, leaving destBuf with the lines printed up to
			// that point.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDate]", "{0:d}", dwDate);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]", "{0:d}", bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	
        
			return iRet;
    
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
        
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
			return 	TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

	public class HostXiyanData	: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Versions run from 1 to 8, so a cutVer of 0 or above 8 becomes 8; for example, the 11
		/// passed down by HostWeddingData becomes 8.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 8;
		/// <summary>
		/// ullXiyanPWorldInstID is on the wire only from version 8; below that it is neither
		/// written nor read.
		/// </summary>
		public static readonly uint VERSION_ullXiyanPWorldInstID = 8;
		public byte  bState;	/* 西延状态 */
		public byte  bRunTimes;	/* 奔跑次数 */
		public uint  dwLastRunTime;	/* 最后一次奔跑时间 */
		public ulong  ullXiyanPWorldInstID;	/* 西延副本ID */
		public HostXiyanData()
		{
		}
    
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
    
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
        
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
        
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
        
			// The layout is a byte, a byte, a 32-bit value and then, when cutVer is at least 8, a
			// 64-bit value. That gives 14 bytes at version 8 and 6 bytes at versions 1 to 7.
			iRet = destBuf.writeUInt8((byte)(bState));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = destBuf.writeUInt8((byte)(bRunTimes));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = destBuf.writeUInt32((uint)(dwLastRunTime));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			// With cutVer 5 this block is skipped and no bytes are written for
			// ullXiyanPWorldInstID. The reader must then also use a cutVer below 8, or it will try
			// to read 8 more bytes than were written.
			if(VERSION_ullXiyanPWorldInstID <= cutVer)
			{
				iRet = destBuf.writeUInt64((ulong)(ullXiyanPWorldInstID));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
        
			return iRet;
		}
        
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        
			usedSize = srcBuf.getUsedSize();
        
			return iRet;
		}
        
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
        
        
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
        
			iRet = srcBuf.readUInt8(ref bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = srcBuf.readUInt8(ref bRunTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = srcBuf.readUInt32(ref dwLastRunTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			if(VERSION_ullXiyanPWorldInstID <= cutVer)
			{
				iRet = srcBuf.readUInt64(ref ullXiyanPWorldInstID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// When an older layout is read, the field is reset to 0 so it does not keep a
				// value left over from an earlier unpack into this object.
				ullXiyanPWorldInstID = 0;
			}
			return iRet;
		}
        
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        
			usedSize = srcBuf.getUsedSize();
        
			return iRet;
		}
        
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load reads in the same way as unpack after calling disableEndian, including the
			// reset to 0 for layouts below version 8.
			srcBuf.disableEndian();
        
        
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
        
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
        
			iRet = srcBuf.readUInt8(ref bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = srcBuf.readUInt8(ref bRunTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			iRet = srcBuf.readUInt32(ref dwLastRunTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			if(VERSION_ullXiyanPWorldInstID <= cutVer)
			{
				iRet = srcBuf.readUInt64(ref ullXiyanPWorldInstID);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				ullXiyanPWorldInstID = 0;
			}
			return iRet;
		}
    
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
        
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
			buffer = destBuf.getVisualBuf();
        
			return iRet;
		}
    
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]", "{0:d}", bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRunTimes]", "{0:d}", bRunTimes);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastRunTime]", "{0:d}", dwLastRunTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	

			// Prints ullXiyanPWorldInstID whatever version the data was read with; for a layout
			// below 8 it shows the 0 set by unpack or load.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullXiyanPWorldInstID]", "{0:d}", ullXiyanPWorldInstID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	
        
			return iRet;
    
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
        
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is not set.
			return 	TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

	public class HostWeddingData	: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Versions run from 1 to 11, and bCancelFlag is present only from 11. The nested records
		/// receive this record's clamped cutVer and clamp it again themselves.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 11;
		public static readonly uint VERSION_bCancelFlag = 11;
		public byte  bWeddingType;	/* 婚宴类型 */
		public byte  bCancelFlag;	/* 取消标志 */
		public HostXunyouData  stXunyouData;	/* 巡游数据 */
		public HostXiyanData  stXiyanData;	/* 西延数据 */
		/// <summary>
		/// Both nested records are created here because pack, unpack, load and visualize call into
		/// them without creating them.
		/// </summary>
		public HostWeddingData()
		{
			stXunyouData = new HostXunyouData();
			stXiyanData = new HostXiyanData();
		}
    
		/// <summary>
		/// Returns TDR_NO_ERROR and does nothing else; in particular it does not reset the nested
		/// records.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
    
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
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
        
		/// <summary>
		/// Writes bWeddingType, then bCancelFlag when cutVer is at least 11, then the bytes of
		/// HostXunyouData and HostXiyanData. With cutVer 0 it becomes 11, the nested records clamp
		/// that to 1 and 8, and the total is 1 + 1 + 5 + 14 = 21 bytes. With cutVer 5 there is no
		/// bCancelFlag and Xiyan leaves out its 64-bit field, giving 1 + 5 + 6 = 12 bytes.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
        
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
        
			iRet = destBuf.writeUInt8((byte)(bWeddingType));
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			if(VERSION_bCancelFlag <= cutVer)
			{
				iRet = destBuf.writeUInt8((byte)(bCancelFlag));
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
        
			// The nested records are written straight into the same destBuf after this record's
			// own fields, with no length in front of them. The reader must use the same cutVer to
			// find where each one ends.
			iRet = stXunyouData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stXiyanData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			return iRet;
		}
        
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
        
			usedSize = srcBuf.getUsedSize();
        
			return iRet;
		}
        
		/// <summary>
		/// Reads in the same order pack writes. If a nested record fails, its error is returned,
		/// and the fields read before it already hold their new values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
        
        
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
        
			iRet = srcBuf.readUInt8(ref bWeddingType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			if(VERSION_bCancelFlag <= cutVer)
			{
				iRet = srcBuf.readUInt8(ref bCancelFlag);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				// Below version 11 no flag is on the wire, so it is reset to 0 rather than kept
				// from an earlier read.
				bCancelFlag = 0;
			}
			iRet = stXunyouData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stXiyanData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			return iRet;
		}
        
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
        
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
        
			usedSize = srcBuf.getUsedSize();
        
			return iRet;
		}
        
		/// <summary>
		/// Works like unpack with disableEndian called first. The nested records are read through
		/// their own load methods, and each of those calls disableEndian on the same buffer again.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
        
        
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
        
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
        
			iRet = srcBuf.readUInt8(ref bWeddingType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			if(VERSION_bCancelFlag <= cutVer)
			{
				iRet = srcBuf.readUInt8(ref bCancelFlag);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			else
			{
				bCancelFlag = 0;
			}
			iRet = stXunyouData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = stXiyanData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
        
			return iRet;
		}
    
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
        
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
        
			buffer = destBuf.getVisualBuf();
        
			return iRet;
		}
    
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWeddingType]", "{0:d}", bWeddingType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCancelFlag]", "{0:d}", bCancelFlag);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}	

			// Each nested record gets a label through the bool overload of printVariable and then
			// prints its own fields one indent level deeper. A negative indent is passed on
			// unchanged instead of being incremented.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stXunyouData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// For example, with indent 2 the nested fields print at 3, and with indent -1 they
			// stay at -1.
			if (0 > indent)
			{
				iRet = stXunyouData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stXunyouData.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stXiyanData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = stXiyanData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stXiyanData.visualize(ref destBuf, indent+1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;
    
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}
        
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, so the byte-array overload also
			// returns it once its buffer check passes.
			return 	TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
