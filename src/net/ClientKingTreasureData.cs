/*
 * Converts a list of up to thirty ClientKingTreasureItem entries, prefixed by a one-byte count, to
 * and from TDR buffers, and prints it as indented text. The byte[] overloads check the array and
 * call the buffer overloads. Those overloads handle the count and then call pack, unpack, load or
 * visualize on each item with the same buffer and version. pack and unpack handle only the first
 * bItemCnt items, whereas load reads all thirty, so the two read paths use different layouts.
 */
namespace net
{
	public class ClientKingTreasureData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		
		public byte bItemCnt;
		/// <summary>
		/// All thirty slots are filled by the constructor. unpack replaces the array with exactly
		/// bItemCnt new items only when the array is shorter than the count.
		/// </summary>
		public ClientKingTreasureItem[] astItemList;
		
		public ClientKingTreasureData()
		{
			astItemList = new ClientKingTreasureItem[30];
			for (int i = 0; i < 30; ++i)
			{
				astItemList[i] = new ClientKingTreasureItem();
			}
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// On success the caller receives the writer's buffer and used size; on failure both keep
		/// their previous values.
		/// </summary>
		public TdrError.ErrorType pack( ref byte[] buffer, int size, 
			                              ref int usedSize, uint cutVer )
		{ 
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{                
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		/// <summary>
		/// For example, bItemCnt = 2 writes the byte 2 followed by items 0 and 1, each laid out by
		/// ClientKingTreasureItem.pack.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = destBuf.writeUInt8(this.bItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// These checks come after the count byte is written, so a count above 30 or a short
			// array fails with one byte already in destBuf.
			if (30 < this.bItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			if (this.astItemList.Length < this.bItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for (int i = 0; i < this.bItemCnt; ++i)
			{
				iRet = this.astItemList[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		/// <summary>
		/// usedSize reflects the reader position even when unpack stops part way through.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size,
			                                ref int usedSize, uint cutVer )
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{                
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer );
			usedSize = srcBuf.getUsedSize();
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or anything above CURRVERSION, falls back to CURRVERSION, which is 1.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readUInt8(ref this.bItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (30 < this.bItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// A longer existing array is reused, so items past bItemCnt keep stale values from
			// earlier calls.
			if (this.astItemList.Length < this.bItemCnt)
			{
				this.astItemList = new ClientKingTreasureItem[(int)this.bItemCnt];
				for (int i = 0; i < this.bItemCnt; ++i)
				{
					this.astItemList[i] = new ClientKingTreasureItem();
				}
			}
			for (int i = 0; i < this.bItemCnt; ++i)
			{
				iRet = this.astItemList[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType load( ref byte[] buffer, int size,
			                              ref int usedSize, uint cutVer )
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{                
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// load does not use bItemCnt to decide what to read: after the count byte it always reads
		/// thirty items.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readUInt8(ref this.bItemCnt);
			
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Ensures thirty slots exist for the fixed loop below.
			if (this.astItemList.Length < 30)
			{
				this.astItemList = new ClientKingTreasureItem[30];
				for (int i = 0; i < 30; ++i)
				{
					this.astItemList[i] = new ClientKingTreasureItem();
				}
			}
			for (int i = 0; i < 30; ++i)
			{
				iRet = this.astItemList[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			
			TdrError.ErrorType iRet = visualize( ref visualBuf, indent, separator );
			buffer = visualBuf.getVisualBuf();
			
			return iRet;
		}
		
		
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The count is printed in hex, so 30 appears as 0x1e.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bItemCnt]", "0x{0:x2}", bItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if ( 30 < this.bItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i = 0; i < this.bItemCnt; ++i)
			{
				if (null == astItemList[i])
				{
					continue;
				}
				
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemList]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// A negative indent is passed through as is; otherwise each item is printed one
				// level deeper than its index line.
				if ( 0 > indent)
				{
					iRet = this.astItemList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astItemList[i].visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			if (0 == buffer.GetLength(0) || size>buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, so the byte[]
		/// overload above can only report an error.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
	};
	
}
