/*
 * Holds an ItemPos followed by three numeric fields and converts them to and from a byte stream in
 * that order. The byte[] overloads validate the array, wrap it in a TdrWriteBuf or TdrReadBuf and
 * delegate to the buffer overloads. Those pass the nested ItemPos the same buffer and normalized
 * cutVer, so its bytes sit inline ahead of ullEquipGID. load mirrors unpack after calling
 * disableEndian, and it calls ItemPos.load rather than unpack for the nested part. visualize
 * prints a header line for the nested struct and indents its contents one level deeper.
 */
namespace net
{
	using tsf4g_tdr_csharp = net;
	using System;
	using System.Runtime.InteropServices;

	using tsf4g_tdr_csharp;

	//装备升星
	[System.Serializable]
	public class CSReqEquipAddStar : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		/// <summary>
		/// Created with the object, so the pack, unpack, load and visualize paths can call into it
		/// directly; setting it to null would make them throw NullReferenceException.
		/// </summary>
		public ItemPos	stEquipPos = new ItemPos();	//装备位置
		[MarshalAs(UnmanagedType.U8)]
		public UInt64	ullEquipGID;	//装备GID
		[MarshalAs(UnmanagedType.U4)]
		public uint	dwStoneID;	//宝石
		[MarshalAs(UnmanagedType.U4)]
		public uint	dwBaoDiFuID;	//保底符

	
		/// <summary>
		/// Both 1, so every call ends up with cutVer 1: 0 or any larger value is replaced by 1, and
		/// the too-small branch is never reached.
		/// </summary>
		public static readonly  UInt32 BASEVERSION = 1;
		public static readonly  UInt32 CURRVERSION = 1;
	
		/// <summary>
		/// Leaves stEquipPos and the other fields as they are and reports TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			return terr;
		}
	
		public  TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, UInt32 cutVer)
		{
			// A null or empty array, or a size beyond the array length, is rejected before any
			// buffer is built.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref hostBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Only on success are buffer and usedSize written back.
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
			
			// The nested position is written first, sharing destBuf and cutVer; if it fails, none
			// of this object's own scalar fields are written.
			terr = stEquipPos.pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = destBuf.writeUInt64(ullEquipGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = destBuf.writeUInt32(dwStoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = destBuf.writeUInt32(dwBaoDiFuID);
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
			// usedSize is set whether or not unpacking succeeded.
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
			
			// Reading order must match pack exactly; a failure partway leaves the earlier fields
			// updated and the later ones unchanged.
			terr = stEquipPos.unpack(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt64(ref ullEquipGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt32(ref dwStoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt32(ref dwBaoDiFuID);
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
			// Called on the caller's buffer before the nested load, so stEquipPos.load also reads
			// from the buffer after this call.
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
			
			terr = stEquipPos.load(ref srcBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt64(ref ullEquipGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt32(ref dwStoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readUInt32(ref dwBaoDiFuID);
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
			buffer = vBuf.getVisualBuf();
			return terr;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stEquipPos]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			// A negative indent is passed through unchanged; otherwise the nested fields go one
			// level deeper, e.g. indent 2 prints them at 3.
			if (0 > indent)
			{
				terr = stEquipPos.visualize(ref destBuf,indent,separator);
			}
			else
			{
				terr = stEquipPos.visualize(ref destBuf,indent + 1,separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[ullEquipGID]","{0:d}",ullEquipGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			// Scalar fields print in decimal at the caller's indent, after the nested block.
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwStoneID]","{0:d}",dwStoneID);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[dwBaoDiFuID]","{0:d}",dwBaoDiFuID);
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
		
		/// <summary>
		/// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is left untouched, so the byte[] overload
		/// returns either this or TDR_ERR_INVALID_BUFFER_PARAMETER.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
