/*
 * Holds a counted list of up to 50 LimitItemNode entries, where the byte bInfoNum marks how many
 * of the preallocated astLimitRecord slots count. pack and unpack move the count byte followed by
 * exactly bInfoNum nodes. load reads the count and then all 50 slots whatever the count is, so it
 * expects a fixed-length stream. visualize prints the count and each of the first bInfoNum nodes
 * one indent level deeper. Every step returns a TdrError code, and the first failure ends the
 * call.
 */
namespace net
{
	public class WorldLimitItemRecord:IPackable,IUnpackable,tsf4g_csharp_interface 
	{
		public WorldLimitItemRecord()
		{
			// The constructor fills all 50 slots, so pack and visualize can reach any index below
			// bInfoNum without creating nodes.
			astLimitRecord = new LimitItemNode[50];
			for( int i0 = 0; i0 < 50; ++i0 )
			{
					astLimitRecord[i0] = new LimitItemNode();
			}
		}
		/// <summary>
		/// bInfoNum can hold up to 255 as a byte, but every method here accepts only 0 to 50.
		/// </summary>
		public byte bInfoNum;
		public LimitItemNode[] astLimitRecord;
		public static readonly uint BASEVERSION = (uint)(1);
		public static readonly uint CURRVERSION = (uint)(1);
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			iRet = this.pack(ref destBuf, (uint)(cutVer));
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet){
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = (byte)CURRVERSION;    
			}
			
			if( BASEVERSION > cutVer )
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The count byte goes into destBuf before the checks below, so a count of 51 or more
			// is already written when the error is returned.
			iRet = destBuf.writeUInt8((byte)bInfoNum);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			/*pack count */
			if (50 < bInfoNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// This guards against astLimitRecord having been swapped for a shorter array. For
			// example, 20 slots with bInfoNum 25 fails here rather than indexing past the end.
			if (astLimitRecord.Length < bInfoNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// A count of 0 writes only the count byte.
			for( int i0 = 0; i0 < bInfoNum; ++i0 )
			{
				iRet = this.astLimitRecord[i0].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = (byte)CURRVERSION;    
			}
			
			if( BASEVERSION > cutVer )
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet  = srcBuf.readUInt8(ref bInfoNum);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			/*unpack count */
			if (50 < bInfoNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is rebuilt only when it is shorter than bInfoNum, and the rebuilt array
			// has exactly bInfoNum new nodes. The 50 slots made by the constructor cover every
			// accepted count.
			if (astLimitRecord.Length < bInfoNum)
			{
				/*adjust array*/
				 astLimitRecord = new LimitItemNode[bInfoNum];
				for( int i = 0; i < bInfoNum; ++i )
				{
					astLimitRecord[i] = new LimitItemNode();
				}
			}
			// Slots from bInfoNum upward keep their earlier contents, so only the first bInfoNum
			// entries come from the input.
			for( int i0 = 0; i0 < bInfoNum; ++i0 )
			{
				iRet = this.astLimitRecord[i0].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, 
		ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( null==buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			
			// Only load calls disableEndian. Unlike unpack, it ignores bInfoNum when deciding how
			// many nodes to read.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if( 0 == cutVer || CURRVERSION < cutVer )
			{
				cutVer = (byte)CURRVERSION;    
			}
			
			if( BASEVERSION > cutVer )
			{
			    return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet  = srcBuf.readUInt8(ref bInfoNum);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// The array is grown to 50 whenever it is shorter, since the loop below reads every
			// slot.
			if (astLimitRecord.Length < 50)
			{
				/*adjust array*/
				 astLimitRecord = new LimitItemNode[50];
				for( int i = 0; i < 50; ++i )
				{
					astLimitRecord[i] = new LimitItemNode();
				}
			}
			// All 50 nodes are read even when bInfoNum is smaller. For example, bInfoNum 2 still
			// needs 50 node encodings after the count byte.
			for( int i0 = 0; i0 < 50; ++i0 )
			{
				iRet = this.astLimitRecord[i0].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
			
			iRet = TdrBufUtil.printVariable(ref destBuf,indent,separator,"[bInfoNum]","{0:d}",bInfoNum);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			/*visulize count */
			if (50 < bInfoNum)
			{
				// A count over 50 returns after the count line has already been printed into
				// destBuf.
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for( int i0 = 0; i0 < bInfoNum; i0++ )
			{
				// A null slot is skipped, and neither its index line nor its contents are printed.
				if( this.astLimitRecord[i0] == null )
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astLimitRecord]",i0,true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}       
				// A negative indent is kept as is; zero or more is raised by one for each node's
				// lines.
				if (0 > indent) {
					iRet = this.astLimitRecord[i0].visualize(ref destBuf, indent, separator);
				} else {
					iRet = this.astLimitRecord[i0].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, 
		ref uint sizeInfo)
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is left as the caller passed
		/// it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			/*only basic entry has sizeinfo , can not get sizeinfo of struct*/
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
