/*
 * Declares four message structures and the code that moves them between objects and byte buffers:
 * a map player node made of a position and one byte; a snapshot holding a count and up to 80
 * player nodes; a map icon notification carrying an icon list, two flag bytes and an optional
 * snapshot; and a request with three integers. Every type has the same set of methods. pack and
 * unpack write and read fields in declaration order. load reads the same fields after calling
 * disableEndian on the read buffer. visualize renders the fields as text, and getSizeInfo reports
 * an error. Byte-array overloads wrap the array in a TdrWriteBuf, TdrReadBuf or TdrVisualBuf and
 * call the buffer overload. Nested structures pass the same buffer and cutVer down to their
 * children, so one buffer position runs through the whole tree.
 */
using System;
using System.Net.Sockets;
using System.Xml.Serialization;

namespace net
{
	/// <summary>
	/// Wire layout is the encoding of stPos followed by one unsigned byte for bZhenying, in that
	/// order for pack, unpack and load alike.
	/// </summary>
	public class BigMapPlayerNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocated in the constructor, so pack, unpack, load and visualize can delegate to it
		/// without a null test.
		/// </summary>
		public BigMapPos stPos;
		/// <summary>
		/// Written and read as a single unsigned byte and printed in decimal by visualize.
		/// </summary>
		public byte bZhenying;
		public BigMapPlayerNode()
		{
			this.stPos = new BigMapPos();
		}
		/// <summary>
		/// With both versions at 1, every cutVer becomes 1. A cutVer of 0 or 7 is clamped to
		/// CURRVERSION, and 1 then passes the BASEVERSION test.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Returns success without touching any field; the constructor has already set up stPos.
		/// </summary>
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, then writes through a
		/// TdrWriteBuf limited to size bytes. Only on success are buffer reassigned from
		/// getBeginPtr and usedSize set. On any error both are left as the caller passed them.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf hsb = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref hsb, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = hsb.getBeginPtr();
				usedSize = hsb.getUsedSize();
			}
			return iRet;
		}
		
		/// <summary>
		/// Fields are written in the order stPos, then bZhenying; unpack and load must read in the
		/// same order. The first failing write ends the method with its error, and any bytes
		/// already written stay in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of zero, or one newer than this type knows, is treated as the current
			// version.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = stPos.pack(ref destBuf, cutVer);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(this.bZhenying);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			
			return iRet;
			
		}

		/// <summary>
		/// Unlike pack, this sets usedSize even when unpacking fails, so the caller can see how
		/// many bytes were consumed before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size,ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref hsb, cutVer);
			usedSize = hsb.getUsedSize();
			return iRet;
		}
		
		/// <summary>
		/// Reads stPos and then one byte, mirroring pack. bZhenying is only overwritten if stPos
		/// read without error.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = stPos.unpack(ref srcBuf, cutVer);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bZhenying);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			
			return iRet;
			
		}

		/// <summary>
		/// Same argument checks and wrapping as unpack, but it routes to load, so the endian
		/// setting of the read buffer is changed before reading.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			usedSize = hsb.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's buffer before any field is read. Nested load
			// calls on stPos do the same on the same buffer.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = stPos.load(ref srcBuf, cutVer);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bZhenying);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			
			return iRet;
			
		}
		
		/// <summary>
		/// Builds a fresh TdrVisualBuf and always copies its text to buffer, including the partial
		/// text when an error is returned.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf hsb = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref hsb, indent, separator);
			buffer = hsb.getVisualBuf();
			return iRet;
		}
		
		/// <summary>
		/// Prints a header line for stPos, then the position's own fields, then bZhenying. The
		/// first error from printVariable or the nested visualize ends the output there.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stPos]", true);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			// A negative indent is passed through unchanged. Otherwise nested fields go one level
			// deeper; for example, indent 2 prints the stPos fields at indent 3.
			if (0 > indent)
			{
				iRet = stPos.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stPos.visualize(ref destBuf, indent+1, separator);
			}
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bZhenying]", "{0:d}", this.bZhenying);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			
			return iRet;
		}
		

		/// <summary>
		/// Checks only the array length against size before delegating. The delegate never reads
		/// the buffer and always fails, so sizeInfo is left unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(hsb, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
	/// <summary>
	/// Count-prefixed list of player nodes. In pack and unpack, an Int32 iCount is followed by
	/// exactly iCount node records. load instead always reads 80 records.
	/// </summary>
	public class CSBigMapSnapInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Number of meaningful entries in astPlayerInfo. pack, unpack and visualize accept only 0
		/// through 80.
		/// </summary>
		public Int32 iCount;
		/// <summary>
		/// The constructor fills all 80 slots with new nodes, so each index below 80 refers to a
		/// live object until unpack replaces the array.
		/// </summary>
		public BigMapPlayerNode[] astPlayerInfo;
		public CSBigMapSnapInfo()
		{
			this.astPlayerInfo = new BigMapPlayerNode[80];
			for ( int i = 0; i < 80; ++i)
			{
				this.astPlayerInfo[i] = new BigMapPlayerNode();
			}
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf hsb = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref hsb, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = hsb.getBeginPtr();
				usedSize = hsb.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count is written before it is range-checked. When the count is then rejected,
			// its four bytes are already in destBuf.
			iRet = destBuf.writeInt32(this.iCount);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			// For example, an iCount of -1 returns TDR_ERR_MINUS_REFER_VALUE and an iCount of 81
			// returns TDR_ERR_REFER_SURPASS_COUNT; 0 writes only the count.
			if (0 > this.iCount )
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (80 < this.iCount )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array can be shorter than 80 once unpack or a caller has replaced it. An iCount
			// of 10 against a 5-slot array returns TDR_ERR_VAR_ARRAY_CONFLICT.
			if (this.astPlayerInfo.Length < this.iCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first iCount nodes are written, so the packed size is four bytes for the
			// count plus iCount node records.
			for ( int i = 0; i < this.iCount; ++i)
			{
				iRet = astPlayerInfo[i].pack(ref destBuf, cutVer);
				if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
				{
					return iRet;
				}
			}
			
			return iRet;
			
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size,ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref hsb, cutVer);
			usedSize = hsb.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// iCount is overwritten from the stream before the range checks. A rejected count
			// therefore stays in the field after the error returns.
			iRet = srcBuf.readInt32(ref this.iCount);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			if (0 > this.iCount )
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (80 < this.iCount )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is rebuilt only when it is shorter than the count, and then with exactly
			// iCount fresh nodes. Otherwise the existing nodes are reused, and slots at or beyond
			// iCount keep whatever they held before.
			if (this.astPlayerInfo.Length < this.iCount)
			{
				this.astPlayerInfo = new BigMapPlayerNode[(int)iCount];
				for ( int i = 0; i < iCount; ++i)
				{
					this.astPlayerInfo[i] = new BigMapPlayerNode();
				}
			}
			// Each node reads its own position and byte from the same buffer in turn; an error on
			// node i leaves nodes i and later partly or wholly unread.
			for ( int i = 0; i < this.iCount; ++i)
			{
				iRet = astPlayerInfo[i].unpack(ref srcBuf, cutVer);
				if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
				{
					return iRet;
				}
			}
			
			return iRet;
			
		}

		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			usedSize = hsb.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Here the count is read but never range-checked. The loop below does not use it.
			iRet = srcBuf.readInt32(ref this.iCount);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			// Guarantees 80 slots, because an earlier unpack may have left a shorter array. When
			// rebuilt, all 80 nodes are new and any earlier contents are dropped.
			if (this.astPlayerInfo.Length < 80)
			{
				this.astPlayerInfo = new BigMapPlayerNode[80];
				for ( int i = 0; i < 80; ++i)
				{
					this.astPlayerInfo[i] = new BigMapPlayerNode();
				}
			}
			// Always reads 80 node records whatever iCount says. A count of 3 still consumes 80
			// records, so load expects a fixed-size layout, unlike unpack.
			for ( int i = 0; i < 80; ++i)
			{
				iRet = astPlayerInfo[i].load(ref srcBuf, cutVer);
				if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
				{
					return iRet;
				}
			}
			
			return iRet;
			
		}
		
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf hsb = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref hsb, indent, separator);
			buffer = hsb.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The count is printed before it is checked, so an out-of-range value appears in the
			// text just before the error is returned.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCount]", "{0:d}", this.iCount);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			if (0 > this.iCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (80 < this.iCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Prints each of the first iCount entries with its index, skipping null slots; nested
			// fields go one level deeper when indent is non-negative.
			for ( int i = 0; i < this.iCount; ++i)
			{
				if (this.astPlayerInfo[i] != null)
				{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astPlayerInfo]", i, true);
				if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = astPlayerInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astPlayerInfo[i].visualize(ref destBuf, indent+1, separator);
				}
				if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
				{
					return iRet;
				}
				}
			}
			
			return iRet;
		}
		

		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(hsb, ref sizeInfo);
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
	/// <summary>
	/// Notification whose pack and unpack layout is the icon list, bSnapExist, bIsNanmanSnap and
	/// then, only when bSnapExist is exactly 1, the snapshot. load always includes the snapshot.
	/// </summary>
	public class CSNotifyMapIcon : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public IconList stIconList;
		/// <summary>
		/// Only the value 1 means a snapshot follows in pack and unpack and is printed by
		/// visualize; 0, 2 or any other value omit it.
		/// </summary>
		public byte bSnapExist;
		/// <summary>
		/// Carried as one byte in every layout; nothing in these methods branches on its value.
		/// </summary>
		public byte bIsNanmanSnap;
		/// <summary>
		/// Allocated even when no snapshot is sent, so unpack and load can fill it in place without
		/// a null test.
		/// </summary>
		public CSBigMapSnapInfo stSnapInfo;
		public CSNotifyMapIcon()
		{
			this.stIconList = new IconList();
			this.stSnapInfo = new CSBigMapSnapInfo();
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf hsb = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref hsb, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = hsb.getBeginPtr();
				usedSize = hsb.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = stIconList.pack(ref destBuf, cutVer);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			// Both flag bytes go out before the optional snapshot, so a reader learns whether a
			// snapshot follows before reaching it.
			iRet = destBuf.writeUInt8(this.bSnapExist);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(this.bIsNanmanSnap);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			// The reader applies the same test to the byte it has just read. With bSnapExist 2,
			// neither side writes or reads snapshot bytes, and the layouts stay aligned.
			if ( 1 == this.bSnapExist )
			{
			iRet = stSnapInfo.pack(ref destBuf, cutVer);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			}
			
			return iRet;
			
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size,ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref hsb, cutVer);
			usedSize = hsb.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = stIconList.unpack(ref srcBuf, cutVer);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bSnapExist);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bIsNanmanSnap);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			// When no snapshot is present, stSnapInfo is not touched and keeps whatever it held
			// from an earlier unpack or load.
			if ( 1 == this.bSnapExist )
			{
			iRet = stSnapInfo.unpack(ref srcBuf, cutVer);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			}
			
			return iRet;
			
		}

		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			usedSize = hsb.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = stIconList.load(ref srcBuf, cutVer);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bSnapExist);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref this.bIsNanmanSnap);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			// load reads the snapshot whatever bSnapExist holds. Its layout is therefore the icon
			// list, two bytes and a full snapshot of a count plus 80 node records.
			iRet = stSnapInfo.load(ref srcBuf, cutVer);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			
			return iRet;
			
		}
		
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf hsb = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref hsb, indent, separator);
			buffer = hsb.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stIconList]", true);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			if (0 > indent)
			{
				iRet = stIconList.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stIconList.visualize(ref destBuf, indent+1, separator);
			}
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSnapExist]", "{0:d}", this.bSnapExist);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsNanmanSnap]", "{0:d}", this.bIsNanmanSnap);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			// Mirrors pack: the snapshot header and its nodes are printed only when bSnapExist is
			// 1.
			if ( 1 == this.bSnapExist )
			{
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSnapInfo]", true);
				if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
				{
					return iRet;
				}
				if (0 > indent)
				{
					iRet = stSnapInfo.visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = stSnapInfo.visualize(ref destBuf, indent+1, separator);
				}
				if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
				{
					return iRet;
				}
			}
			
			return iRet;
		}
		

		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(hsb, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Always reports that size information is not set, leaving sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	
	/// <summary>
	/// Fixed eight-byte body: a four-byte iBingshuNo, then two two-byte values for chapter and
	/// step. pack, unpack and load all use this order.
	/// </summary>
	public class CSLearnBingShuReq : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public Int32 iBingshuNo;
		public Int16 iBingshuChapterNo;
		public Int16 iBingshuStepNo;
		/// <summary>
		/// Nothing to allocate: all three fields are value types and start at zero.
		/// </summary>
		public CSLearnBingShuReq()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct() 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf hsb = new TdrWriteBuf(ref buffer,size);
			TdrError.ErrorType iRet = pack(ref hsb, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = hsb.getBeginPtr();
				usedSize = hsb.getUsedSize();
			}
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Writes four bytes, then two, then two. A failure part way through leaves the earlier
			// bytes in destBuf.
			iRet = destBuf.writeInt32(this.iBingshuNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = destBuf.writeInt16(this.iBingshuChapterNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = destBuf.writeInt16(this.iBingshuStepNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			
			return iRet;
			
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size,ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = unpack(ref hsb, cutVer);
			usedSize = hsb.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Fields are assigned one at a time as they are read. If a later read fails, the
			// earlier fields already hold new values and the rest keep their old ones.
			iRet = srcBuf.readInt32(ref this.iBingshuNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt16(ref this.iBingshuChapterNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt16(ref this.iBingshuStepNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			
			return iRet;
			
		}

		public TdrError.ErrorType load(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = load(ref hsb, cutVer);
			usedSize = hsb.getUsedSize();
			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the shared read buffer before any integer is read; the
			// reads that follow are the same as in unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iBingshuNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt16(ref this.iBingshuChapterNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = srcBuf.readInt16(ref this.iBingshuStepNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			
			return iRet;
			
		}
		
		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf hsb = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref hsb, indent, separator);
			buffer = hsb.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent,char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Each value is printed in decimal at the same indent; there are no nested structures,
			// so the indent never changes.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBingshuNo]", "{0:d}", this.iBingshuNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBingshuChapterNo]", "{0:d}", this.iBingshuChapterNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBingshuStepNo]", "{0:d}", this.iBingshuStepNo);
			if((TdrError.ErrorType.TDR_NO_ERROR != iRet))
			{
				return iRet;
			}
			
			return iRet;
		}
		

		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf hsb = new TdrReadBuf(ref buffer,size);
			TdrError.ErrorType iRet = getSizeInfo(hsb, ref sizeInfo);
			return iRet;
		}
		
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so callers cannot
		/// use this to learn the message length.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return  TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
