/*
 * Serializes one recall entry, a 64-bit role ID, a 32-bit send time and an 8-bit status, always in
 * that order with no markers between them. The byte-array overloads validate the buffer and
 * delegate to the TdrWriteBuf and TdrReadBuf overloads, which DBRecallLossFriendData also calls
 * directly for each slot of its list. unpack and load read the same three fields; load first
 * disables endian handling on the read buffer. Each method stops at and returns the first failing
 * TdrError code.
 */
namespace net
{
	public class DBRecallLossFriendEntry : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public DBRecallLossFriendEntry ()
		{
		}

		/// <summary>
		/// With both versions at 1, every cutVer passed in is clamped to 1, so no field is
		/// version-gated.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ulong ullRoleID;
		public int iRecallSendTime;
		public byte bRecallStatus;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType. TDR_NO_ERROR;
		
			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// The caller's buffer and usedSize change only when packing succeeds.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}	

			return iRet;
		}

		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Field order here must match unpack and load, since fields are written back to back
			// and read back purely by position.
			iRet = destBuf.writeUInt64((ulong)(ullRoleID));

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32((int)(iRecallSendTime));

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8((byte)(bRecallStatus));

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;

		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)  
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is updated even on failure, showing how many bytes were consumed before the
			// error.
			usedSize = srcBuf.getUsedSize(); 

			return iRet;

		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	    	// A short buffer fails at whichever read runs out, and fields read before that point
	    	// have already been overwritten.
	    	iRet = srcBuf.readUInt64(ref ullRoleID); 
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	iRet = srcBuf.readInt32(ref iRecallSendTime); 
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	iRet = srcBuf.readUInt8(ref bRecallStatus); 
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	        return iRet;

        }
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)  
		{
			if(buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)) )
			{
				return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize(); 

			return iRet;

		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Endian handling is switched off on srcBuf before the three fields are read, which is
            // the only difference from unpack.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType. TDR_NO_ERROR ;
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	    	iRet = srcBuf.readUInt64(ref ullRoleID); 
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	iRet = srcBuf.readInt32(ref iRecallSendTime); 
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	    	iRet = srcBuf.readUInt8(ref bRecallStatus); 
	    	if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
	        return iRet;

        }

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{ 
			TdrVisualBuf visualbuf = new TdrVisualBuf();  
			TdrError.ErrorType iRet = visualize(ref visualbuf, indent, separator); 

			buffer = visualbuf.getVisualBuf(); 

			return iRet; 
		} 

		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{ 
			TdrError.ErrorType iRet = TdrError.ErrorType. TDR_NO_ERROR ; 

			// The role ID and time print in decimal, the status as two hex digits, e.g. a status
			// of 3 shows as 0x03.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID); ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRecallSendTime]", "{0:d}", iRecallSendTime); ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecallStatus]", "0x{0:x2}", bRecallStatus); ;
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			return iRet;

		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if((buffer.GetLength(0) == 0 || (size > buffer.GetLength(0)))	)
			{
				return TdrError.ErrorType. TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;

		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // This type defines no size field, so the lookup always returns this error without
            // reading srcBuf.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
	}
}
