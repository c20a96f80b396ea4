/*
 * Defines four records that move data between objects and binary buffers: one holding two uint
 * values plus up to three nested OneBuyExpNodeData entries, one holding a byte and two longs, and
 * two keyed by a ulong id. Each record offers pack to write its fields in declaration order,
 * unpack to read them back in that same order, load to read a fixed layout after calling
 * disableEndian on the read buffer, and visualize to print the fields as labelled text. The
 * byte-array overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to
 * the buffer overloads. Those overloads clamp cutVer against the class's version pair before
 * touching any field. Every step returns a TdrError code and stops at the first code that is not
 * TDR_NO_ERROR.
 */
using System.Xml.Serialization;

namespace net
{
	#pragma warning disable

	/// <summary>
	/// The nested node array is the only variable-length part of this record. pack, unpack and
	/// visualize all cap its used length at 3.
	/// </summary>
	public class BuyExpData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Pre-fills all 3 slots with non-null nodes. pack, unpack and load can then index the
		/// array up to the count without allocating nodes first.
		/// </summary>
		public BuyExpData()
		{
			astNodeData = new OneBuyExpNodeData[3];
			for (int _i0 = 0; _i0 < 3; ++_i0)
			{
				astNodeData[_i0] = new OneBuyExpNodeData();
			}
		}
		/// <summary>
		/// Sets no fields and returns TDR_NO_ERROR unconditionally.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			return terr;
		}
		/// <summary>
		/// On success, buffer is reassigned from destBuf.getBeginPtr() and usedSize gets the bytes
		/// written. On any error, both ref arguments keep their caller values.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// size may be smaller than the array, but never larger. A size of 0 with a non-empty
			// array passes this check.
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return terr; 
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means "current". With CURRVERSION at 1, inputs 0, 1 and 5 all become
			// 1.
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			// With both constants at 1, the clamp above always leaves cutVer at 1, so this return
			// is not reached for this class.
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = destBuf.writeUInt32(dwLastLoginNotifyTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeUInt32(dwLastPayTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			// The count byte is written before its range check. When the check below fails, that
			// byte is already in destBuf, but the byte-array overload does not report usedSize on
			// failure.
			terr = destBuf.writeUInt8(bNodeDataCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			// 3 is the capacity the constructor allocates. A larger count is refused rather than
			// written.
			if (3 < bNodeDataCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// astNodeData is a public field, so a caller may have swapped in a shorter array.
			// Packing fails instead of indexing past its end.
			if (astNodeData.Length < bNodeDataCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first bNodeDataCount nodes are written. With a count of 2, nodes 0 and 1
			// are packed and node 2 is ignored.
			for (int i = 0; i < bNodeDataCount; ++i)
			{
				terr = astNodeData[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}
				
			return terr;
		}
		/// <summary>
		/// usedSize is set even when unpacking fails, so it tells how far reading got before the
		/// error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
		    return terr;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Fields are read in the same order pack writes them. Both sides must change together.
			terr = srcBuf.readUInt32(ref dwLastLoginNotifyTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt32(ref dwLastPayTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt8(ref bNodeDataCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			// The count is checked after it has already been stored in bNodeDataCount. On this
			// error, the field holds the out-of-range value.
			if (3 < bNodeDataCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// The array is only replaced when it is too short, and then with exactly count
			// entries. Otherwise existing nodes are reused. With the default 3 slots and a count
			// of 1, slots 1 and 2 keep whatever they held before.
			if (astNodeData.Length < bNodeDataCount)
			{
				astNodeData = new OneBuyExpNodeData[bNodeDataCount];
				for(int _idx=0; _idx <bNodeDataCount; ++_idx)
				{
					astNodeData[_idx]= new OneBuyExpNodeData();
				}
			}
			// Each node reads its own fields from the shared srcBuf position, continuing straight
			// after the count byte.
			for (int @i = 0; @i < bNodeDataCount; ++i)
			{
				terr = astNodeData[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}
				
			return terr;
		}
		
		/// <summary>
		/// Same wrapper shape as unpack, but it delegates to the fixed-layout load path.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
		    return terr;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();//关闭网络字节序
			
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// Same field order as unpack. The read count is stored but not range-checked here.
			terr = srcBuf.readUInt32(ref dwLastLoginNotifyTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt32(ref dwLastPayTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt8(ref bNodeDataCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			
			// load needs all 3 slots, so a shorter array is replaced with 3 fresh nodes.
			if (astNodeData.Length < 3)
			{
				astNodeData = new OneBuyExpNodeData[3];
				for(int _idx=0; _idx <3; ++_idx)
				{
					astNodeData[_idx]= new OneBuyExpNodeData();
				}
			}
			// Unlike unpack, exactly 3 nodes are read no matter what bNodeDataCount holds. The
			// layout is fixed-size, so a count of 0 still consumes three node records.
			for (int @i = 0; @i < 3; ++i)
			{
				terr = astNodeData[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}
				
			return terr;
		}
		/// <summary>
		/// Builds into a fresh TdrVisualBuf and hands back its text. buffer is assigned even when
		/// an inner step failed, giving the text produced so far.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		    TdrVisualBuf destVBuf = new TdrVisualBuf();
			TdrError.ErrorType terr = visualize(ref destVBuf, indent, separator);
			buffer = destVBuf.getVisualBuf();
		    return terr;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field prints under its bracketed name. The "{0:d}" format prints the uint
			// values in decimal.
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastLoginNotifyTime]", "{0:d}", dwLastLoginNotifyTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastPayTime]", "{0:d}", dwLastPayTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNodeDataCount]", "{0:d}", bNodeDataCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			// The count line has already been printed when this check rejects a count above 3.
			if (3 < bNodeDataCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int @i = 0; @i < bNodeDataCount; ++i)
			{
				// Null slots are skipped silently, so no index label or body is printed for them.
				if(null == astNodeData[i])
				{
					continue;
				}
				// Prints the "[astNodeData]" label together with the element index i before the
				// node's own fields.
				terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astNodeData]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
				
			    // A negative indent is passed to nested nodes unchanged. Otherwise nesting adds
			    // one level, so indent 0 prints node fields at indent 1.
			    if(0 > indent)
			    {
			        terr = astNodeData[i].visualize(ref destBuf, indent, separator);
			    }
			    else
			    {
			        terr = astNodeData[i].visualize(ref destBuf, indent+1, separator);
			    }
				if (TdrError.ErrorType.TDR_NO_ERROR != terr)
				{
					return terr;
				}
			}
				
			return terr;
		}
		/// <summary>
		/// Checks the array, then delegates. The result is either the buffer error or the fixed
		/// not-set code below, and sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = getSizeInfo(srcBuf,ref sizeInfo);
			
		    return terr;
		}
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input without reading srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
        /// <summary>
        /// BASEVERSION and CURRVERSION bound the accepted cutVer. Here both are 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        public uint dwLastLoginNotifyTime;
        public uint dwLastPayTime;
        /// <summary>
        /// Number of leading astNodeData entries that pack and unpack process, from 0 to 3.
        /// </summary>
        public byte bNodeDataCount;
        /// <summary>
        /// Capacity 3 by default. unpack may replace it with a shorter-or-equal exact-size array
        /// when it has to grow it.
        /// </summary>
        public OneBuyExpNodeData[] astNodeData;
        
	}
	/// <summary>
	/// Flat record of one byte and two longs with no nested types or arrays. All of its read and
	/// write paths handle the same three fields in the same order.
	/// </summary>
	public class SaveData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public SaveData()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			return terr;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return terr; 
		}
		/// <summary>
		/// Fields go out as byte, long, long. By C# type widths that is 1 + 8 + 8 = 17 bytes of
		/// field data per record.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			// Both version constants are 1, so cutVer 0 or anything above 1 becomes 1.
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// bFirstSave is written as a raw byte. Any value from 0 to 255 is stored without
			// checks.
			terr = destBuf.writeUInt8(bFirstSave);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeInt64(llTotalSaveCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeInt64(llTodaySaveCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
		    return terr;
		}
		
		/// <summary>
		/// Reads the three fields back into this instance in pack order. On an early failure, later
		/// fields keep their earlier values.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt8(ref bFirstSave);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readInt64(ref llTotalSaveCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readInt64(ref llTodaySaveCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
		    return terr;
		}
		
		/// <summary>
		/// Reads the same three fields as unpack. The only difference is the disableEndian call
		/// before reading.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();//关闭网络字节序
			
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt8(ref bFirstSave);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readInt64(ref llTotalSaveCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readInt64(ref llTodaySaveCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		    TdrVisualBuf destVBuf = new TdrVisualBuf();
			TdrError.ErrorType terr = visualize(ref destVBuf, indent, separator);
			buffer = destVBuf.getVisualBuf();
		    return terr;
		}
		/// <summary>
		/// All three values print in decimal under their bracketed field names.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFirstSave]", "{0:d}", bFirstSave);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTotalSaveCnt]", "{0:d}", llTotalSaveCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llTodaySaveCnt]", "{0:d}", llTodaySaveCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		/// <summary>
		/// No null check on buffer here, unlike pack, unpack and load.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = getSizeInfo(srcBuf,ref sizeInfo);
			
		    return terr;
		}
		/// <summary>
		/// Always reports that size info is not set, and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Single byte carried unchanged through pack, unpack, load and visualize.
        /// </summary>
        public byte bFirstSave;
        /// <summary>
        /// Signed 64-bit counter written with writeInt64. Negative values pass through unchanged.
        /// </summary>
        public long llTotalSaveCnt;
        public long llTodaySaveCnt;
        
	}
	/// <summary>
	/// Record of a ulong id and an int. It has no nested data, and its version pair is 1 and 1.
	/// </summary>
	public class PlayerFollowActorData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public PlayerFollowActorData()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			return terr;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return terr; 
		}
		/// <summary>
		/// Writes ullNpcGid then iLastResetTotalDataTime. Readers must consume a ulong before the
		/// int.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The unsigned 64-bit id goes first, so any reader must take 8 bytes by type width
			// before the int.
			terr = destBuf.writeUInt64(ullNpcGid);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeInt32(iLastResetTotalDataTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
		    return terr;
		}
		
		/// <summary>
		/// Reads in write order. If reading the id fails, the int field is left as it was.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt64(ref ullNpcGid);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readInt32(ref iLastResetTotalDataTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
		    return terr;
		}
		
		/// <summary>
		/// Fixed-layout read of the same two fields after switching endian handling off on srcBuf.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();//关闭网络字节序
			
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt64(ref ullNpcGid);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readInt32(ref iLastResetTotalDataTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		    TdrVisualBuf destVBuf = new TdrVisualBuf();
			TdrError.ErrorType terr = visualize(ref destVBuf, indent, separator);
			buffer = destVBuf.getVisualBuf();
		    return terr;
		}
		/// <summary>
		/// Both values print in decimal. A negative iLastResetTotalDataTime prints with its sign.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNpcGid]", "{0:d}", ullNpcGid);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastResetTotalDataTime]", "{0:d}", iLastResetTotalDataTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		/// <summary>
		/// Validates the array, then reaches the constant not-set result of the buffer overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = getSizeInfo(srcBuf,ref sizeInfo);
			
		    return terr;
		}
		/// <summary>
		/// Constant result. No size prefix is defined for this record.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// Unsigned 64-bit id, stored and printed as is.
        /// </summary>
        public ulong ullNpcGid;
        /// <summary>
        /// Signed int, written and read with the Int32 buffer calls.
        /// </summary>
        public int iLastResetTotalDataTime;
        
	}
	/// <summary>
	/// Record of a ulong id, an int and a type byte. Its version pair is 8 and 8, unlike the other
	/// records here.
	/// </summary>
	public class PlayerFollowedNpcData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public PlayerFollowedNpcData()
		{
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			return terr;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType terr = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == terr)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return terr; 
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			// With both constants at 8, cutVer 0 or 12 becomes 8, and cutVer 8 stays 8.
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			// After the clamp, any cutVer from 1 to 7 is refused here. cutVer 3, for example,
			// returns TDR_ERR_CUTVER_TOO_SMALL before any byte is written.
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = destBuf.writeUInt64(ullNpcGid);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = destBuf.writeInt32(iLastSetFollowedTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			// The type byte comes last, after the id and the int.
			terr = destBuf.writeUInt8(bFollowedType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
		    return terr;
		}
		
		/// <summary>
		/// Same clamp and refusal rules as pack, so a cutVer of 1 to 7 fails before any field is
		/// read.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt64(ref ullNpcGid);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readInt32(ref iLastSetFollowedTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt8(ref bFollowedType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
		    return terr;
		}
		
		/// <summary>
		/// Reads id, int and type byte after disableEndian. The versions 1 to 7 are still refused.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();//关闭网络字节序
			
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if(cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			terr = srcBuf.readUInt64(ref ullNpcGid);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readInt32(ref iLastSetFollowedTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = srcBuf.readUInt8(ref bFollowedType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
		    TdrVisualBuf destVBuf = new TdrVisualBuf();
			TdrError.ErrorType terr = visualize(ref destVBuf, indent, separator);
			buffer = destVBuf.getVisualBuf();
		    return terr;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType terr = TdrError.ErrorType.TDR_NO_ERROR;
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNpcGid]", "{0:d}", ullNpcGid);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastSetFollowedTime]", "{0:d}", iLastSetFollowedTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
			// Only this field prints in hex, padded to two digits. A value of 10 appears as 0x0a.
			terr = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFollowedType]", "0x{0:x2}", bFollowedType);
			if (TdrError.ErrorType.TDR_NO_ERROR != terr)
			{
				return terr;
			}
				
			return terr;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType terr = getSizeInfo(srcBuf,ref sizeInfo);
			
		    return terr;
		}
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 
	        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
        /// <summary>
        /// Minimum accepted cutVer. Together with CURRVERSION it pins every pack, unpack and load
        /// of this record to version 8.
        /// </summary>
        public static readonly uint BASEVERSION = 8;
        public static readonly uint CURRVERSION = 8;
        public ulong ullNpcGid;
        public int iLastSetFollowedTime;
        /// <summary>
        /// Written and read as one unsigned byte, 0 to 255.
        /// </summary>
        public byte bFollowedType;
        
	}
}
