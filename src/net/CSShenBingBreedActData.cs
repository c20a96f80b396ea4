/*
 * Converts a record made of a 32-bit value, a one-byte count and up to ten nested
 * CSShenBingBreedActNode entries to and from TDR buffers, and renders it as indented text. The
 * byte[] overloads of pack, unpack and load check the array, wrap it in a TdrWriteBuf or
 * TdrReadBuf, and call the buffer overloads. Those overloads handle the fields in a fixed order
 * and pass the same buffer and version to each node. pack and unpack carry only the first bActNum
 * nodes, while load always reads all ten, so the two read paths expect different layouts.
 */
namespace net
{
	public class CSShenBingBreedActData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = (uint)1;
		public static readonly uint CURRVERSION = (uint)1;
		
		public int iBreedValue;
		public byte bActNum;
		/// <summary>
		/// The constructor fills all ten slots with nodes, so pack and load can index them
		/// directly. unpack swaps in an array of exactly bActNum new nodes only when the current
		/// array is shorter than the count.
		/// </summary>
		public CSShenBingBreedActNode[] astAct;
		
		public CSShenBingBreedActData()
		{
			astAct = new CSShenBingBreedActNode[10];
			for (int i = 0; i < 10; ++i)
			{
				astAct[i] = new CSShenBingBreedActNode();
			}
		}
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. buffer and usedSize are
		/// copied back only when pack succeeds; on failure the caller's values stay as they were.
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
		/// Writes iBreedValue, then the count byte, then nodes 0 to bActNum-1. For example, bActNum
		/// = 3 writes the int, the byte 3 and nodes 0 to 2; slots 3 to 9 are not written.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0 or above CURRVERSION is clamped to CURRVERSION, so both 0 and 7 become
			// 1.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = destBuf.writeInt32(this.iBreedValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = destBuf.writeUInt8(this.bActNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// These checks run after the count byte is already in destBuf, so a count above 10 or
			// a short array fails with that byte written.
			if (10 < this.bActNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			if (this.astAct.Length < this.bActNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			for (int i = 0; i < this.bActNum; ++i)
			{
				iRet = this.astAct[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		/// <summary>
		/// usedSize comes from the reader even when unpack fails, so it shows how far reading got.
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
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			
			iRet = srcBuf.readInt32(ref this.iBreedValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readUInt8(ref this.bActNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if (10 < this.bActNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// A longer existing array is kept as it is, so entries past bActNum keep values from
			// earlier calls.
			if (this.astAct.Length < this.bActNum)
			{
				this.astAct = new CSShenBingBreedActNode[(int)this.bActNum];
				for (int i = 0; i < this.bActNum; ++i)
				{
					this.astAct[i] = new CSShenBingBreedActNode();
				}
			}
			for (int i = 0; i < this.bActNum; ++i)
			{
				iRet = this.astAct[i].unpack(ref srcBuf, cutVer);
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
		/// Reads the int and the count byte, then always ten nodes. bActNum does not affect how
		/// much is read, and no limit of 10 is checked here.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			// Called before any read, so the reader's mode applies to every field read below.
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
			
			
			iRet = srcBuf.readInt32(ref this.iBreedValue);
			
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			
			iRet = srcBuf.readUInt8(ref this.bActNum);
			
			
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Makes sure ten nodes exist, because the loop below indexes slots 0 to 9.
			if (this.astAct.Length < 10)
			{
				this.astAct = new CSShenBingBreedActNode[10];
				for (int i = 0; i < 10; ++i)
				{
					this.astAct[i] = new CSShenBingBreedActNode();
				}
			}
			for (int i = 0; i < 10; ++i)
			{
				iRet = this.astAct[i].load(ref srcBuf, cutVer);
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
		
		
		/// <summary>
		/// Prints both scalar fields. Then, for each non-null node among the first bActNum, it
		/// prints an index line followed by that node's own output. Null entries are skipped
		/// without an index line.
		/// </summary>
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBreedValue]", "{0:d}", iBreedValue);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActNum]", "{0:d}", bActNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			if ( 10 < this.bActNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i = 0; i < this.bActNum; ++i)
			{
				if (null == astAct[i])
				{
					continue;
				}
				
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAct]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				
				// A negative indent is passed on unchanged; otherwise nodes are printed one level
				// deeper, so indent 2 gives them 3.
				if ( 0 > indent)
				{
					iRet = this.astAct[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astAct[i].visualize(ref destBuf, indent + 1, separator);
				}
				
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		
		/// <summary>
		/// Checks the array and builds a reader, but the result comes from the overload below. That
		/// overload always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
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
