/*
 * Converts a notice of leaving a team, made of a 64-bit team GID and a one-byte reason, to and
 * from TDR buffers, and renders it as text. The byte-array overloads check the array, wrap it in a
 * write or read buffer, and call the buffer overloads. Those overloads clamp cutVer and then
 * handle the two fields in a fixed order: the GID first, then the reason, for 9 bytes in all. load
 * calls disableEndian before reading. visualize prints both fields in the same order.
 */
namespace net
{
	public class CSNotifyLeaveBattle3v3Team : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// First field on the wire, 8 bytes via writeUInt64/readUInt64.
		/// </summary>
		public ulong ullBattleTeamGID;
		/// <summary>
		/// Second field, 1 byte, so it starts at byte offset 8.
		/// </summary>
		public byte bReason;
		
		public CSNotifyLeaveBattle3v3Team()
		{
		}
		
		/// <summary>
		/// Both versions are 1; the field list here is the same for every cutVer.
		/// </summary>
		public readonly static uint BASEVERSION = (uint)1;
		public readonly static uint CURRVERSION = (uint)1;
		/// <summary>
		/// There are no defaults to set, so this returns TDR_NO_ERROR every time.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array and a size larger than the array.
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf localWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref localWriteBuf, cutVer);
			// On success usedSize becomes 9 (8 + 1); on failure neither buffer nor usedSize is
			// touched.
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = localWriteBuf.getBeginPtr();
				usedSize = localWriteBuf.getUsedSize();
			}
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Treats 0 as the current version and lowers anything newer; for example, 4 becomes 1.
			if (((cutVer == 0) 
						|| (CSNotifyLeaveBattle3v3Team.CURRVERSION < cutVer)))
			{
				cutVer = CSNotifyLeaveBattle3v3Team.CURRVERSION;
			}
			
			if (CSNotifyLeaveBattle3v3Team.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The order of these two writes defines the layout; unpack and load read in the same
			// order.
			iRet = destBuf.writeUInt64(this.ullBattleTeamGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			// Runs only if the GID was written, so a failure here leaves 8 bytes already in the
			// buffer.
			iRet = destBuf.writeUInt8(this.bReason);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf localReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref localReadBuf, cutVer);
			// Reported even on failure; for example, a buffer of 8 bytes reads the GID and then
			// fails on the reason byte.
			usedSize = localReadBuf.getUsedSize();
			
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (((cutVer == 0) 
						|| (CSNotifyLeaveBattle3v3Team.CURRVERSION < cutVer)))
			{
				cutVer = CSNotifyLeaveBattle3v3Team.CURRVERSION;
			}
			
			if (CSNotifyLeaveBattle3v3Team.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt64(ref this.ullBattleTeamGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			// If the GID read above failed, this line is not reached and bReason keeps its earlier
			// value.
			iRet = srcBuf.readUInt8(ref this.bReason);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf localReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref localReadBuf, cutVer);
			usedSize = localReadBuf.getUsedSize();
			
			return iRet;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Disables the reader's endian handling before the same two reads as unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (((cutVer == 0) 
						|| (CSNotifyLeaveBattle3v3Team.CURRVERSION < cutVer)))
			{
				cutVer = CSNotifyLeaveBattle3v3Team.CURRVERSION;
			}
			
			if (CSNotifyLeaveBattle3v3Team.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt64(ref this.ullBattleTeamGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			iRet = srcBuf.readUInt8(ref this.bReason);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Printing stops at the first error, so bReason is printed only after the GID
			// succeeds.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBattleTeamGID]", "{0:d}", this.ullBattleTeamGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReason]", "{0:d}", this.bReason);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf tmpReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(tmpReadBuf, ref sizeInfo);
			
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and never sets sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
