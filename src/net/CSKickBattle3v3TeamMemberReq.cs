/*
 * Converts a request that carries one 64-bit role ID to and from TDR buffers, and renders it as
 * text. The byte-array overloads of pack, unpack and load validate the array and size, wrap it in
 * a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads. Those overloads clamp cutVer
 * to the supported range and then move ullTargetRoleID with writeUInt64 or readUInt64. load is
 * unpack plus a disableEndian call on the reader before any read.
 */
namespace net
{
	public class CSKickBattle3v3TeamMemberReq : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Sole field; because it is written with writeUInt64, the packed body is exactly 8 bytes.
		/// </summary>
		public ulong ullTargetRoleID;
		
		public CSKickBattle3v3TeamMemberReq()
		{
		}
		
		/// <summary>
		/// Both versions are 1, so only one layout exists; cutVer does not change which fields are
		/// written.
		/// </summary>
		public readonly static uint BASEVERSION = (uint)1;
		public readonly static uint CURRVERSION = (uint)1;
		/// <summary>
		/// There are no fields to reset, so this returns TDR_NO_ERROR every time.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size past its end, is refused before any buffer is
			// built.
			if (((buffer == null) 
						|| ((buffer.GetLength(0) == 0) 
						|| (size > buffer.GetLength(0)))))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf localWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref localWriteBuf, cutVer);
			// Copies back the buffer and the used size (8 on success) only when packing worked.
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
			
			// A cutVer of 0, or one above CURRVERSION (for example 3), is replaced by 1.
			if (((cutVer == 0) 
						|| (CSKickBattle3v3TeamMemberReq.CURRVERSION < cutVer)))
			{
				cutVer = CSKickBattle3v3TeamMemberReq.CURRVERSION;
			}
			
			// After the clamp, cutVer is at least 1, which already equals BASEVERSION, so this
			// returns early only if BASEVERSION is raised.
			if (CSKickBattle3v3TeamMemberReq.BASEVERSION > cutVer)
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
			// Written whether or not the read succeeded; for example, a 5-byte input fails the
			// 8-byte read and still reports what the reader consumed.
			usedSize = localReadBuf.getUsedSize();
			
			return iRet;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (((cutVer == 0) 
						|| (CSKickBattle3v3TeamMemberReq.CURRVERSION < cutVer)))
			{
				cutVer = CSKickBattle3v3TeamMemberReq.CURRVERSION;
			}
			
			if (CSKickBattle3v3TeamMemberReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Must stay in step with the write in pack, because both sides rely on the same single
			// 8-byte field.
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
			// Switches off the reader's endian handling; this is the only difference from unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (((cutVer == 0) 
						|| (CSKickBattle3v3TeamMemberReq.CURRVERSION < cutVer)))
			{
				cutVer = CSKickBattle3v3TeamMemberReq.CURRVERSION;
			}
			
			if (CSKickBattle3v3TeamMemberReq.BASEVERSION > cutVer)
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
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Prints the role ID in decimal under the label [ullTargetRoleID].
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
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any buffer, so sizeInfo is never written.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
