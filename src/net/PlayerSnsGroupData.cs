/*
 * Serializes five group-status fields, alternating one-byte and four-byte values, to and from TDR
 * buffers and renders them as text. The byte-array pack, unpack and load methods validate the
 * array, wrap it, and delegate to buffer-based overloads that process the fields in a fixed order.
 * A packed record is 11 bytes: bGroupState, iGroupType, bJoinState, iLastJoinTime and
 * bPromptStatus. load matches unpack except that it turns off endian handling on the read buffer
 * first. Each method returns the first non-success TdrError code it meets.
 */
namespace net
{
	using System;
	using tsf4g_tdr_csharp;

	public class PlayerSnsGroupData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version constants are 1, so every cutVer normalizes to 1 and the too-small check
		/// cannot trigger.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public byte bGroupState;
		public int iGroupType;
		public byte bJoinState;
		public int iLastJoinTime;
		public byte bPromptStatus;

		/// <summary>
		/// Returns success without clearing any field, so a reused instance keeps its values until
		/// it is read into.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		
		/// <summary>
		/// Rejects a null or empty array, or a size beyond its length. buffer and usedSize are
		/// updated only on full success.
		/// </summary>
		public TdrError.ErrorType pack(
            ref    byte[] buffer, 
            int    size, 
            ref    int usedSize, 
            uint   cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
		}

		public TdrError.ErrorType pack(
            ref TdrWriteBuf destBuf,
            uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above 1 becomes 1. For example, cutVer 3 packs exactly like cutVer
			// 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The write order fixes the 11-byte layout: 1 + 4 + 1 + 4 + 1. unpack and load must
			// read in the same order.
			iRet = destBuf.writeUInt8((byte)(this.bGroupState));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = destBuf.writeInt32((Int32)(this.iGroupType));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = destBuf.writeUInt8((byte)(this.bJoinState));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			// The time value is written as a signed 32-bit integer.
			iRet = destBuf.writeInt32((Int32)(this.iLastJoinTime));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = destBuf.writeUInt8((byte)(this.bPromptStatus));
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType unpack(
            ref    byte[] buffer, 
            int    size, 
            ref    int usedSize, 
            uint   cutVer)
		{
			if ((null == buffer)||(0 == buffer.GetLength(0))||(size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			
			// usedSize is set even when unpacking fails, showing how far reading got; after a
			// failure, the fields before the failing one are already overwritten.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
        
		public TdrError.ErrorType unpack(
            ref TdrReadBuf srcBuf,
            uint cutVer)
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

			// Reads back the fields in pack's order. If the buffer runs out partway, the earlier
			// fields keep their new values.
			iRet = srcBuf.readUInt8(ref this.bGroupState);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iGroupType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref this.bJoinState);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iLastJoinTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref this.bPromptStatus);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			return iRet;
		}
        

		public TdrError.ErrorType load(
            ref byte[] buffer, 
            int        size, 
            ref int    usedSize, 
            uint       cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
        
		public TdrError.ErrorType load(
            ref TdrReadBuf srcBuf,
            uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Endian handling is switched off on the caller's buffer before the first field is
			// read; this is the only difference from unpack.
			srcBuf.disableEndian();

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref this.bGroupState);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iGroupType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref this.bJoinState);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readInt32(ref this.iLastJoinTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			iRet = srcBuf.readUInt8(ref this.bPromptStatus);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType visualize(
            ref string buffer, 
            int    indent, 
            char   separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);

            buffer = destBuf.getVisualBuf();
            return iRet;
		}
		
        
		public TdrError.ErrorType visualize(
			ref TdrVisualBuf destBuf,
			int    indent, 
			char   separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The two state bytes print as two-digit hex, for example 0x01, while bPromptStatus
            // and the int fields print in decimal.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGroupState]", "0x{0:x2}", this.bGroupState);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGroupType]", "{0:d}", this.iGroupType);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bJoinState]", "0x{0:x2}", this.bJoinState);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastJoinTime]", "{0:d}", this.iLastJoinTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
            // Although bPromptStatus is a byte like the state fields, it prints in decimal, so 10
            // shows as 10.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPromptStatus]", "{0:d}", this.bPromptStatus);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
                return iRet;
			}
			
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(
            byte[] buffer, 
            int size, 
            ref uint sizeInfo)
        {
            // Checks only emptiness and size; the result always comes from the overload below.
            if ((0 == buffer.GetLength(0))||(size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(destBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(
            TdrReadBuf srcBuf,
            ref uint sizeInfo)
        {
            // No size field is defined for this type, so this always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

	}
	
    
} // namespace net
