/*
 * Converts a request carrying a single 64-bit target role ID to and from TDR buffers, and renders
 * it as text. Calls on byte arrays are checked, wrapped in a TdrWriteBuf or TdrReadBuf, and passed
 * to the buffer overloads. Those overloads normalise cutVer and then write or read the 8-byte
 * field. load matches unpack except that it disables endian handling on the reader first.
 * visualize and getSizeInfo follow the same wrapper-then-worker pattern.
 */
namespace net
{
	public class CSRecuritPlayerJoinBattle3v3TeamReq : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Only field; a packed message is exactly the 8 bytes of this value.
		/// </summary>
		public ulong ullTargetRoleID;
		
		public CSRecuritPlayerJoinBattle3v3TeamReq()
		{
		}
		
		/// <summary>
		/// Both versions are 1, so every accepted cutVer yields the same 8-byte layout.
		/// </summary>
		public readonly static uint BASEVERSION = (uint)1;
		public readonly static uint CURRVERSION = (uint)1;
		/// <summary>
		/// The class holds no state that needs setting up, so this returns TDR_NO_ERROR every time.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// The size may not exceed the array length; for example, size 16 on an 8-byte array
			// returns TDR_ERR_INVALID_BUFFER_PARAMETER.
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf localWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref localWriteBuf, cutVer);
			// Results reach the caller only on success, so usedSize is 8 or left as it was.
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
			
			// Replaces 0 or any value above CURRVERSION with 1 before the base check.
			if (((cutVer == 0) 
						|| (CSRecuritPlayerJoinBattle3v3TeamReq.CURRVERSION < cutVer)))
			{
				cutVer = CSRecuritPlayerJoinBattle3v3TeamReq.CURRVERSION;
			}
			
			// With cutVer now 1 and BASEVERSION 1, this test does not trigger for any input.
			if (CSRecuritPlayerJoinBattle3v3TeamReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = destBuf.writeUInt64(this.ullTargetRoleID);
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
			// Assigned regardless of the outcome, so a failed read still reports what the reader
			// consumed.
			usedSize = localReadBuf.getUsedSize();
			
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (((cutVer == 0) 
						|| (CSRecuritPlayerJoinBattle3v3TeamReq.CURRVERSION < cutVer)))
			{
				cutVer = CSRecuritPlayerJoinBattle3v3TeamReq.CURRVERSION;
			}
			
			if (CSRecuritPlayerJoinBattle3v3TeamReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Reads the same 8 bytes that pack writes with writeUInt64.
			iRet = srcBuf.readUInt64(ref this.ullTargetRoleID);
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
			// Turns off the reader's endian handling; the rest matches unpack line for line.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (((cutVer == 0) 
						|| (CSRecuritPlayerJoinBattle3v3TeamReq.CURRVERSION < cutVer)))
			{
				cutVer = CSRecuritPlayerJoinBattle3v3TeamReq.CURRVERSION;
			}
			
			if (CSRecuritPlayerJoinBattle3v3TeamReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readUInt64(ref this.ullTargetRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			return iRet;
			
			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The string is filled in even when printVariable returned an error.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Prints the ID in decimal under the label [ullTargetRoleID].
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTargetRoleID]", "{0:d}", this.ullTargetRoleID);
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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every buffer and leaves sizeInfo
			// unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
