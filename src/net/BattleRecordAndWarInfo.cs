/*
 * Three nested record types are converted to and from a binary buffer and to readable text:
 * WarInfo holds up to 20 WarStatics, each WarStatics holds up to 10 BattleRecord entries, and each
 * BattleRecord ends with a BattleExtData whose layout is chosen by the record's bType. Every type
 * has the same entry points. The byte[] overloads check the buffer, wrap it in a TdrWriteBuf or
 * TdrReadBuf and hand off to the overloads that take that buffer by ref. Nested types are handled
 * by calling the same method on each child with the same buffer, so fields go out and come back in
 * one fixed order. The unpack path reads only as many children as the stored count says, while the
 * load path always reads the full capacity.
 */
using System;
namespace net
{
	/// <summary>
	/// One battle entry: three 32-bit counters, two single-byte fields and a variant payload whose
	/// shape depends on bType.
	/// </summary>
	public class BattleRecord : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// ExtData is created here because pack, unpack, load and visualize all call it without a
		/// null check; replacing it with null would make those calls throw.
		/// </summary>
		public BattleRecord () 
		{
			ExtData = new BattleExtData();
		}

		/// <summary>
		/// Both versions are 1, so after normalization every accepted cutVer is 1 and the
		/// BASEVERSION check can only fail if these constants change.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Leaves every field as it is and reports success.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Byte-array front end for pack: size is how many bytes of buffer may be written, and on
		/// success usedSize receives the count actually written.
		/// </summary>
		public TdrError.ErrorType pack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			// A null or empty buffer, or a size larger than the array, is rejected before any
			// buffer wrapper is built; for example, size 64 with a 32-byte array returns the
			// invalid-parameter error.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are updated only on success, so after a failed pack the
				// caller's usedSize keeps whatever value it had before.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return iRet;
		} // end of public int pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	
		/// <summary>
		/// Writes the fields in declaration order and stops at the first write error, leaving
		/// whatever was already written in destBuf.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			// A cutVer of 0 means "current", and any value above CURRVERSION is clamped down; for
			// example, cutVer 5 becomes 1 here.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The order of these writes is the wire layout, and unpack and load read in exactly
			// this order; changing one side without the others shifts every later field.
			ret = destBuf.writeInt32((Int32)this.iBattleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32((Int32)this.iKillNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32((Int32)this.iReviveNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8((byte)this.bType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8((byte)this.bFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// bType is written before ExtData so a reader already has the selector when it reaches
			// the payload; the same bType value picks the branch on both sides.
			long 	sel = (long)this.bType;
			ret = ExtData.pack(sel, ref destBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
	
			return ret;
		}

		/// <summary>
		/// Byte-array front end for unpack; usedSize is set even when unpacking fails, so it then
		/// reports how far reading got before the error.
		/// </summary>
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType 	iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	
			return iRet;
		} // end of public int unpack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	
		/// <summary>
		/// Reads the fields back in the same order pack wrote them; fields already read stay
		/// overwritten if a later read fails.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref this.iBattleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iKillNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iReviveNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The selector comes from the bType that was just read, so ExtData is decoded
			// according to the incoming data, not any earlier value of bType.
			long 	sel = (long)this.bType;
			ret = ExtData.unpack(sel, ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
	
			return ret;
		}

		/// <summary>
		/// Byte-array front end for load, with the same checks and usedSize reporting as the unpack
		/// wrapper.
		/// </summary>
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType 	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();;
	
			return iRet;
		}
	
		/// <summary>
		/// Same field order as unpack, but it goes through the load methods of nested types.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			// Endian handling is switched off on the buffer before anything is read; this differs
			// from unpack, which leaves the buffer's setting alone.
			srcBuf.disableEndian();
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref this.iBattleID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iKillNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iReviveNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			long 	sel = (long)this.bType;
			ret = ExtData.load(sel, ref srcBuf,cutVer);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
	
			return ret;
		}
		/// <summary>
		/// Builds a fresh text buffer, renders into it and hands back the text even when rendering
		/// stopped early with an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
	
			return iRet;
		}
	
		/// <summary>
		/// Prints one labelled line per scalar field, then a header for ExtData followed by the
		/// payload itself.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleID]", "{0:d}", new System.Object[] {this.iBattleID});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillNum]", "{0:d}", new System.Object[] {this.iKillNum});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReviveNum]", "{0:d}", new System.Object[] {this.iReviveNum});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "{0:d}", new System.Object[] {this.bType});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFlag]", "{0:d}", new System.Object[] {this.bFlag});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
                    // Prints only the ExtData label; the payload is printed by the
                    // ExtData.visualize call below.
                    ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ExtData]", true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			long 	sel = (long)this.bType;
			// A negative indent is passed through unchanged so nested output stays at the same
			// level, while a non-negative indent grows by one for the nested payload; for example,
			// indent 2 renders ExtData at 3.
			if (0 > indent)
			{
				ret = ExtData.visualize(sel, ref destBuf, indent, separator);
			}
			else
			{
				ret = ExtData.visualize(sel, ref destBuf, indent+1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
	
		/// <summary>
		/// Checks the buffer length and delegates; the delegate always returns the not-set error,
		/// so sizeInfo is never assigned.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{ 
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			} 
			
	
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
			return iRet;
		}
	
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
                              /* not support version assignment */
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	
		public Int32 iBattleID;
		public Int32 iKillNum;
		public Int32 iReviveNum;
		/// <summary>
		/// Selector for ExtData: it is written before the payload and used on every path to choose
		/// how ExtData is encoded, decoded and printed.
		/// </summary>
		public byte bType;
		public byte bFlag;
		/// <summary>
		/// Variant payload; which of its contents is packed or read depends on bType at the moment
		/// of the call.
		/// </summary>
		public BattleExtData ExtData;
	} // end of public class BattleRecord  
	
	
	/// <summary>
	/// One war's summary: an 8-byte id, three 32-bit values, four single-byte fields and a counted
	/// list of up to 10 BattleRecord entries.
	/// </summary>
	public class WarStatics : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all 10 slots up front, so pack and visualize can index any slot below bRecordCnt
		/// without allocating.
		/// </summary>
		public WarStatics () 
		{
			stBattleRecord = new BattleRecord[(Int32)(10)];
			for (int i=0; i<10; i++) 
                {
				stBattleRecord[i] = new BattleRecord();
			}
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public TdrError.ErrorType pack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return iRet;
		} // end of public int pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	
		/// <summary>
		/// Writes the scalar fields and then the first bRecordCnt battle records, each with the
		/// same cutVer.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The 64-bit id goes first, then the three 32-bit values, then the single bytes;
			// readers must mirror this order exactly.
			ret = destBuf.writeUInt64((UInt64)this.ullWarID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32((Int32)this.iAddTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32((Int32)this.iTotalKillNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32((Int32)this.iTotalAssistNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8((byte)this.bWinFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8((byte)this.bFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8((byte)this.bReceiveFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count byte is written before the records so a reader knows how many records
			// follow; for example, bRecordCnt 3 is followed by exactly three packed BattleRecord
			// entries.
			ret = destBuf.writeUInt8((byte)this.bRecordCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Counts above the capacity of 10 are refused even if the array has been replaced with
			// a longer one.
			if (10 < this.bRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array may have been replaced with a shorter one; if it holds fewer entries than
			// bRecordCnt, packing stops instead of indexing past its end.
			if (this.stBattleRecord.Length < this.bRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only slots 0 to bRecordCnt-1 are written; later slots are ignored whatever they
			// contain.
			for (int i = 0; i < this.bRecordCnt; i++) 
			{
				ret = stBattleRecord[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
	
			return ret;
		}

		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType 	iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	
			return iRet;
		} // end of public int unpack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	
		/// <summary>
		/// Reads the scalar fields and then exactly bRecordCnt records, so the number of bytes
		/// consumed follows the stored count.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt64(ref this.ullWarID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iAddTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iTotalKillNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iTotalAssistNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bWinFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bReceiveFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bRecordCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// A count above 10 fails after the count byte has been read and stored, so bRecordCnt
			// keeps the out-of-range value on return.
			if (10 < this.bRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is replaced only when it is too short; for example, with the default 10
			// slots and a count of 3, the existing first three records are reused and slots 3 to 9
			// keep their earlier contents.
			if (this.stBattleRecord.Length < this.bRecordCnt)
			{
				this.stBattleRecord = new BattleRecord[(int)this.bRecordCnt];
				for (int i = 0; i < this.bRecordCnt; i++) 
                    {
					stBattleRecord[i] = new BattleRecord();
				}
			}
			// Each record's own unpack reads its ExtData by its own bType, so records can differ
			// in length on the wire.
			for (int i = 0; i < this.bRecordCnt; i++) 
			{
				ret = stBattleRecord[i].unpack(ref srcBuf,cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
	
			return ret;
		}

		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType 	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();;
	
			return iRet;
		}
	
		/// <summary>
		/// Unlike unpack, this path ignores bRecordCnt when deciding how many records to read.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			srcBuf.disableEndian();
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt64(ref this.ullWarID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iAddTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iTotalKillNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iTotalAssistNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bWinFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bReceiveFlag);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bRecordCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Ensures there are 10 slots before the fixed-length read below; an array of 10 or
			// more is kept as it is.
			if (this.stBattleRecord.Length < 10)
			{
				this.stBattleRecord = new BattleRecord[10];
				for (int i = 0; i < 10; i++) 
                    {
					stBattleRecord[i] = new BattleRecord();
				}
			}
			// All 10 slots are always read; for example, with bRecordCnt 2 the buffer must still
			// hold ten record images.
			for (int i = 0; i < 10; i++) 
			{
				ret = stBattleRecord[i].load(ref srcBuf,cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
	
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
	
			return iRet;
		}
	
		/// <summary>
		/// Prints the scalar fields, then each of the first bRecordCnt records with an index
		/// header.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullWarID]", "{0:d}", new System.Object[] {this.ullWarID});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAddTime]", "{0:d}", new System.Object[] {this.iAddTime});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalKillNum]", "{0:d}", new System.Object[] {this.iTotalKillNum});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalAssistNum]", "{0:d}", new System.Object[] {this.iTotalAssistNum});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWinFlag]", "{0:d}", new System.Object[] {this.bWinFlag});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFlag]", "{0:d}", new System.Object[] {this.bFlag});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReceiveFlag]", "{0:d}", new System.Object[] {this.bReceiveFlag});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecordCnt]", "{0:d}", new System.Object[] {this.bRecordCnt});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			// Stops after printing the count when it exceeds 10, so no record is printed in that
			// case.
			if (10 < this.bRecordCnt)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < this.bRecordCnt; i++) 
			{
				// Null slots are skipped without an index line, so the printed indices can have
				// gaps.
				if (stBattleRecord[i] == null)
				{
					continue;
				}
		            // The index i is printed with the label so each record's nested block can be
		            // told apart.
		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBattleRecord]", (Int32)(i), true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stBattleRecord[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stBattleRecord[i].visualize(ref destBuf, indent+1, separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			return ret;
		}
	
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{ 
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			} 
			
	
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
			return iRet;
		}
	
		/// <summary>
		/// Always returns the not-set error and never assigns sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
                              /* not support version assignment */
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	
		public UInt64 ullWarID;
		public Int32 iAddTime;
		public Int32 iTotalKillNum;
		public Int32 iTotalAssistNum;
		public byte bWinFlag;
		public byte bFlag;
		public byte bReceiveFlag;
		/// <summary>
		/// Number of valid entries in stBattleRecord; pack, unpack and visualize only accept values
		/// from 0 to 10.
		/// </summary>
		public byte bRecordCnt;
		/// <summary>
		/// Holds 10 entries after construction; unpack may replace it with a shorter array that
		/// holds exactly bRecordCnt entries.
		/// </summary>
		public BattleRecord[] stBattleRecord;
	} // end of public class WarStatics  
	
	
	/// <summary>
	/// Top level of the structure: a 32-bit counter followed by a counted list of up to 20
	/// WarStatics entries.
	/// </summary>
	public class WarInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all 20 slots, and each WarStatics fills its own 10 record slots, so one WarInfo
		/// starts with 200 BattleRecord objects.
		/// </summary>
		public WarInfo () 
		{
			stWarStatics = new WarStatics[(Int32)(20)];
			for (int i=0; i<20; i++) 
                {
				stWarStatics[i] = new WarStatics();
			}
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public TdrError.ErrorType pack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
	
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
	
			return iRet;
		} // end of public int pack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	
		/// <summary>
		/// Writes iJoinWarCnt, the count byte bCnt, then the first bCnt WarStatics entries in
		/// order.
		/// </summary>
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeInt32((Int32)this.iJoinWarCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8((byte)this.bCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Counts above the capacity of 20 are refused after the count byte has already been
			// written.
			if (20 < this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Refuses to pack when the array holds fewer entries than bCnt rather than indexing
			// past its end.
			if (this.stWarStatics.Length < this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i = 0; i < this.bCnt; i++) 
			{
				ret = stWarStatics[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
	
			return ret;
		}

		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType 	iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
	
			return iRet;
		} // end of public int unpack(ref byte[] buffer, int size, ref int usedSize, uint cutver)
	
		/// <summary>
		/// Reads the count, then exactly bCnt WarStatics entries, each of which reads its own
		/// counted record list.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref this.iJoinWarCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if (20 < this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is replaced only when it is shorter than bCnt; otherwise the existing
			// entries are reused and any beyond bCnt keep their earlier data.
			if (this.stWarStatics.Length < this.bCnt)
			{
				this.stWarStatics = new WarStatics[(int)this.bCnt];
				for (int i = 0; i < this.bCnt; i++) 
                    {
					stWarStatics[i] = new WarStatics();
				}
			}
			for (int i = 0; i < this.bCnt; i++) 
			{
				ret = stWarStatics[i].unpack(ref srcBuf,cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
	
			return ret;
		}

		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType 	iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();;
	
			return iRet;
		}
	
		/// <summary>
		/// Fixed-length read path: it always reads 20 WarStatics through their load methods, which
		/// in turn always read 10 records each.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			srcBuf.disableEndian();
	
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
	
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
	
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt32(ref this.iJoinWarCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Makes sure 20 slots exist before the fixed loop below, allocating fresh entries only
			// when the array is shorter.
			if (this.stWarStatics.Length < 20)
			{
				this.stWarStatics = new WarStatics[20];
				for (int i = 0; i < 20; i++) 
                    {
					stWarStatics[i] = new WarStatics();
				}
			}
			// Reads all 20 entries regardless of bCnt; for example, bCnt 1 still consumes twenty
			// WarStatics images from the buffer.
			for (int i = 0; i < 20; i++) 
			{
				ret = stWarStatics[i].load(ref srcBuf,cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
	
			return ret;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
	
			return iRet;
		}
	
		/// <summary>
		/// Prints the scalar fields, then each non-null entry among the first bCnt with an index
		/// header and deeper indentation.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iJoinWarCnt]", "{0:d}", new System.Object[] {this.iJoinWarCnt});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "{0:d}", new System.Object[] {this.bCnt});
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}	
			// When the count exceeds 20, the function returns after printing it and prints no
			// entries.
			if (20 < this.bCnt)
			{
			    return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < this.bCnt; i++) 
			{
				if (stWarStatics[i] == null)
				{
					continue;
				}
		            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWarStatics]", (Int32)(i), true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				if (0 > indent)
				{
					ret = stWarStatics[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = stWarStatics[i].visualize(ref destBuf, indent+1, separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			return ret;
		}
	
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{ 
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
			} 
			
	
			TdrReadBuf	srcBuf = new TdrReadBuf(ref buffer, size);
	
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
	
			return iRet;
		}
	
		/// <summary>
		/// Always returns the not-set error and never assigns sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
                              /* not support version assignment */
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	
		public Int32 iJoinWarCnt;
		/// <summary>
		/// Number of valid entries in stWarStatics, accepted by pack, unpack and visualize only
		/// when it is from 0 to 20.
		/// </summary>
		public byte bCnt;
		/// <summary>
		/// Holds 20 entries after construction; unpack may replace it with a shorter array of
		/// exactly bCnt entries, and load brings it back to at least 20.
		/// </summary>
		public WarStatics[] stWarStatics;
	} // end of public class WarInfo  
	
} // end of namespace net
