/*
 * Holds a counted list of up to 100 LimitItemNode entries, where the one-byte bInfoNum says how
 * many of the preallocated astLimitRecord slots are in use. pack and unpack handle the count byte
 * and then exactly bInfoNum nodes. load reads the count and then all 100 slots whatever the count
 * is, so the two read paths expect input of different lengths. visualize prints the count and the
 * first bInfoNum nodes, each one indent level deeper. The first failing TdrError code ends each
 * call.
 */
namespace net
{
	public class MallLimitItemRecord:IPackable,IUnpackable,tsf4g_csharp_interface 
	{
		public MallLimitItemRecord()
		{
			// All 100 slots are filled at construction, so pack and visualize can index any slot
			// below bInfoNum without creating nodes.
			astLimitRecord = new LimitItemNode[100];
			for( int i0 = 0; i0 < 100; ++i0 )
			{
					astLimitRecord[i0] = new LimitItemNode();
			}
		}
		/// <summary>
		/// bInfoNum is a byte and can hold up to 255, but every method here rejects counts above
		/// 100.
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
			
			// The count byte is written before the range checks below, so a rejected count still
			// leaves that byte in destBuf.
			iRet = destBuf.writeUInt8((byte)bInfoNum);
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			/*pack count */
			if (100 < bInfoNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// This catches an astLimitRecord that was replaced by a shorter array. For example, a
			// 10-slot array with bInfoNum 12 returns TDR_ERR_VAR_ARRAY_CONFLICT instead of
			// indexing past the end.
			if (astLimitRecord.Length < bInfoNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// A bInfoNum of 0 writes only the count byte.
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
			if (100 < bInfoNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is replaced only when it is shorter than bInfoNum, and the new array holds
			// exactly bInfoNum fresh nodes. With the 100 slots from the constructor, this branch
			// is not reached for accepted counts.
			if (astLimitRecord.Length < bInfoNum)
			{
				/*adjust array*/
				 astLimitRecord = new LimitItemNode[bInfoNum];
				for( int i = 0; i < bInfoNum; ++i )
				{
					astLimitRecord[i] = new LimitItemNode();
				}
			}
			// Slots at or beyond bInfoNum are not touched and keep what they held before, so only
			// the first bInfoNum entries reflect the input.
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
			
			// load grows the array to 100 whenever it is shorter, because the loop below reads
			// every slot.
			if (astLimitRecord.Length < 100)
			{
				/*adjust array*/
				 astLimitRecord = new LimitItemNode[100];
				for( int i = 0; i < 100; ++i )
				{
					astLimitRecord[i] = new LimitItemNode();
				}
			}
			// load reads all 100 nodes even when bInfoNum is smaller. With bInfoNum 3, the input
			// must still hold 100 node encodings after the count byte.
			for( int i0 = 0; i0 < 100; ++i0 )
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
			if (100 < bInfoNum)
			{
				// A count above 100 stops printing after the count line has already gone into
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
				// A negative indent passes through unchanged; otherwise each node prints one level
				// deeper.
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			/*only basic entry has sizeinfo , can not get sizeinfo of struct*/
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
