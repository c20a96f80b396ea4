/*
 * Holds two int fields followed by an ItemPos and converts them to and from a byte stream in that
 * order, so here the nested position comes last. The byte[] overloads validate the array, wrap it
 * in a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. Those write or read the
 * ints and then pass the same buffer and cutVer to ItemPos. load is unpack preceded by
 * disableEndian, and it uses ItemPos.load. visualize prints the ints, then a header and the
 * position one level deeper.
 */
namespace net
{
	using tsf4g_tdr_csharp = net;
	using System;
	using System.Runtime.InteropServices;

	using tsf4g_tdr_csharp;

	//装备升星
	[System.Serializable]
	public class CSResEquipAddStar : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		[MarshalAs(UnmanagedType.I4)]
		public int	iResult;	//装备升星结果
		/// <summary>
		/// Declared int and sent with writeInt32 like iResult; nothing here restricts it to the
		/// values listed beside it.
		/// </summary>
		[MarshalAs(UnmanagedType.I4)]
		public int	bStarStatus;	//升星,0维持/1加星/2减星
		/// <summary>
		/// Created with the object and serialized after both ints; setting it to null would make
		/// pack, unpack, load and visualize throw.
		/// </summary>
		public ItemPos	stEquipPos = new ItemPos();	//装备位置

	
		/// <summary>
		/// Both 1: cutVer 0 or any value over 1 becomes 1, so the too-small error is unreachable.
		/// </summary>
		public static readonly  UInt32 BASEVERSION = 1;
		public static readonly  UInt32 CURRVERSION = 1;
	
		/// <summary>
		/// Leaves iResult, bStarStatus and stEquipPos as they are and reports TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			return terr;
		}
	
		public  TdrError.ErrorType pack(ref byte[] buffer, int size,ref int usedSize, UInt32 cutVer)
		{
			// Fails on a null or empty array or a size past its end, e.g. size 12 on a 4-byte
			// array.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf hostBuf = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref hostBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// Only on success; otherwise usedSize keeps the caller's value.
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
			
			// The ints go first; a failure here returns before stEquipPos is packed.
			terr = destBuf.writeInt32(iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = destBuf.writeInt32(bStarStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = stEquipPos.pack(ref destBuf,cutVer);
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
			// Assigned whether or not unpacking succeeded.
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
			
			// Must follow the same order as pack; if bStarStatus fails to read, stEquipPos is left
			// unchanged.
			terr = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readInt32(ref bStarStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = stEquipPos.unpack(ref srcBuf,cutVer);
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
			// Only difference from unpack; it runs on the caller's buffer before the ints and the
			// nested load are read.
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
			
			terr = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = srcBuf.readInt32(ref bStarStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			terr = stEquipPos.load(ref srcBuf,cutVer);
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
			// Assigned even after an error, so the text may stop at any field.
			buffer = vBuf.getVisualBuf();
			return terr;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[iResult]","{0:d}",iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bStarStatus]","{0:d}",bStarStatus);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
		
			terr = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[stEquipPos]",true);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			// A negative indent is passed through; otherwise the nested block goes one level
			// deeper, e.g. 3 becomes 4.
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
		/// Always TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never assigned.
		/// </summary>
		public tsf4g_tdr_csharp.TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
