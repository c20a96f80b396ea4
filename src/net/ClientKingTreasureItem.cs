/*
 * Converts a single treasure entry of four 32-bit integers (iItemID, iItemCnt, iMaxCnt and
 * iFetchedCnt) to and from TDR buffers, and prints them as text. pack, unpack and load all use the
 * same field order with no prefix or count, so every path shares one layout. The byte[] overloads
 * check the array, wrap it and call the buffer overloads. ClientKingTreasureData calls the buffer
 * overloads directly for each list entry.
 */
namespace net
{
	public class ClientKingTreasureItem : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		
		/// <summary>
		/// Every path writes and reads these four fields in this order, so reordering the calls
		/// changes the layout for all of them at once.
		/// </summary>
		public int iItemID;
		public int iItemCnt;
		public int iMaxCnt;
		public int iFetchedCnt;
		
		public ClientKingTreasureItem()
		{
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Fails on a null or empty array, or on a size beyond its length. On success the caller
		/// gets the writer's buffer and the bytes used; otherwise both stay as they were.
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
		/// Writes the four fields in order; the first write error stops the sequence, leaving the
		/// earlier fields in destBuf.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// cutVer 0 or above CURRVERSION is clamped to CURRVERSION, so every call works at
			// version 1.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = destBuf.writeInt32(this.iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iMaxCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeInt32(this.iFetchedCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// usedSize is set from the reader whether unpack succeeds or not.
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
		
		/// <summary>
		/// Reads back exactly what pack wrote, in the same order. If a read fails, the fields after
		/// it keep their previous values.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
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
			
			
			iRet = srcBuf.readInt32(ref this.iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iMaxCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iFetchedCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
		/// Calls disableEndian on the reader first, then reads the same four fields in the same
		/// order as unpack.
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
			
			
			iRet = srcBuf.readInt32(ref this.iItemID);
			
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iItemCnt);
			
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iMaxCnt);
			
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iFetchedCnt);
			
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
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
		
		
		/// <summary>
		/// Prints each field in decimal under its bracketed name, stopping at the first print
		/// error.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemID]", "{0:d}", iItemID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}", iItemCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaxCnt]", "{0:d}", iMaxCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFetchedCnt]", "{0:d}", iFetchedCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Checks the array and builds a reader, but the overload below always answers
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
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
		
		
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
		
	};
	
}
