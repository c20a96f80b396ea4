/*
 * Carries four numeric fields and converts them to and from a byte stream in one fixed order. The
 * byte[] overloads of pack, unpack and load validate the caller's array, wrap it in a TdrWriteBuf
 * or TdrReadBuf and hand off to the buffer overloads, which move the fields one by one. load reads
 * the same layout as unpack but first calls disableEndian on the read buffer. Every step stops at
 * the first error code and returns it.
 */
namespace net
{
	using tsf4g_tdr_csharp = net;
	using System;
	using System.Runtime.InteropServices;

	using tsf4g_tdr_csharp;

	//用于请求物品详情的命令字,ID为CS_REQ_ITEM_DETAIL
	[System.Serializable]
	public class CSReqChatItemDetail : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		/// <summary>
		/// Wire order is ullTargetRoleID, ullItemGID, iBagType, iSlot, and pack, unpack and load
		/// must keep that order in step. MarshalAs does not affect pack, which writes each field
		/// explicitly.
		/// </summary>
		[MarshalAs(UnmanagedType.U8)]
		public UInt64	ullTargetRoleID;	//玩家ID
		[MarshalAs(UnmanagedType.U8)]
		public UInt64	ullItemGID;	//物品GID
		[MarshalAs(UnmanagedType.I4)]
		public int	iBagType;	//背包类型
		[MarshalAs(UnmanagedType.I4)]
		public int	iSlot;	//背包位置

	
		/// <summary>
		/// With both at 1, the version check always settles cutVer at 1: 0 and anything above 1
		/// become 1, so TDR_ERR_CUTVER_TOO_SMALL cannot be returned.
		/// </summary>
		public static readonly  UInt32 BASEVERSION = 1;
		public static readonly  UInt32 CURRVERSION = 1;
	
		/// <summary>
		/// Does no setup and always reports TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			return terr;
		}
	
		public  TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, UInt32 cutVer)
		{
			// Fails with TDR_ERR_INVALID_BUFFER_PARAMETER for a null or empty array or a size
			// beyond its length, e.g. size 24 on a 16-byte array.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref hostBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Assigned only on success; after a failed pack usedSize keeps the caller's value.
				buffer = hostBuf.getBeginPtr();
				usedSize = hostBuf.getUsedSize();
			}
			
			return iRet;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// On the first failed write the method returns, so the fields before it are already in
			// destBuf and the rest are not written.
			terr = destBuf.writeUInt64(ullTargetRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = destBuf.writeUInt64(ullItemGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = destBuf.writeInt32(iBagType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = destBuf.writeInt32(iSlot);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			return terr;
		}
	
	
		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref hostBuf,cutVer);
			// Unlike pack, usedSize is assigned even when unpacking fails.
			usedSize = hostBuf.getUsedSize();
			
			return iRet;
		}
	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// If a read fails midway, earlier fields hold the new values and later ones keep their
			// old values.
			terr = srcBuf.readUInt64(ref ullTargetRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt64(ref ullItemGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readInt32(ref iBagType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readInt32(ref iSlot);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			return terr;
		}
	
		public TdrError.ErrorType load(ref byte[] buffer, int size,ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hostBuf = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref hostBuf,cutVer);
			usedSize = hostBuf.getUsedSize();
			
			return iRet;
		}
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// The only step that differs from unpack; it acts on the caller's buffer, passed by
			// ref, before any field is read.
			srcBuf.disableEndian();
			
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( BASEVERSION > cutVer )
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt64(ref ullTargetRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt64(ref ullItemGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readInt32(ref iBagType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readInt32(ref iSlot);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			return terr;
		}
	
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf vBuf = new TdrVisualBuf();
			TdrError.ErrorType terr = visualize(ref vBuf, indent, separator);
			// Assigned even after a print error, so the text may hold only the leading fields.
			buffer = vBuf.getVisualBuf();
			return terr;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			// Each field is printed in decimal via "{0:d}" at the caller's indent.
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullTargetRoleID]","{0:d}",ullTargetRoleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullItemGID]","{0:d}",ullItemGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iBagType]","{0:d}",iBagType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iSlot]","{0:d}",iSlot);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			return terr;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(byte[] buffer,int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hostBuff = new TdrReadBuf(ref buffer,size);
			
			TdrError.ErrorType ret = getSizeInfo(hostBuff,ref sizeInfo);
			
			return ret;
		}
		
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or assigning sizeInfo,
			// so the byte[] overload above can only return this or the invalid-buffer error.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
