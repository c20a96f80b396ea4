/*
 * Serializes five network message bodies with the tsf4g TDR runtime, and every class has the same
 * pack, unpack, load, visualize and getSizeInfo methods. The byte-array overloads check the
 * caller's array, wrap it in a TdrWriteBuf or TdrReadBuf, and hand off to the buffer overloads.
 * Those overloads clamp cutVer, then write or read fields in declaration order and return the
 * first ErrorType that is not success. Nested ClientRecruitLegionInfo entries serialize through
 * their own methods on the same buffer, so all fields share one cursor. Arrays hold at most 40
 * entries: pack and unpack use the count byte to decide how many follow, while load always reads
 * all 40 slots.
 */
using ErrorType = net.TdrError.ErrorType;
using tsf4g_tdr_csharp;

namespace net
{
	using ErrorType = TdrError.ErrorType;

	/// <summary>
	/// Message made of a 64-bit legion ID followed by a one-byte answer result, written in that
	/// order with no count or length prefix.
	/// </summary>
	public class CSReqAnswerLegionRecruit : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullLegionID;
		public byte bAnswerResult;
		public CSReqAnswerLegionRecruit()
		{
		}
		/// <summary>
		/// BASEVERSION and CURRVERSION bound cutVer. Both are 1, so clamping turns every request
		/// into version 1 and the too-small branch is never taken with these values.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Returns success and changes no field. Default values come from the constructor and field
		/// defaults.
		/// </summary>
		public ErrorType construct()
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before writing. Only on
		/// success does it assign the write buffer's start array to buffer and the written byte
		/// count to usedSize.
		/// </summary>
		public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			ErrorType ret = this.pack(ref destBuf, cutVer);
			if (ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the current version, and a value newer than this type knows is
			// lowered as well. Example: 0 becomes 1, 5 becomes 1, and 1 stays 1.
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// This field order must match unpack and load, because they read bytes in the same
			// sequence: the ID first, then the result byte.
			ret = destBuf.writeUInt64(ullLegionID);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = destBuf.writeUInt8(bAnswerResult);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Unlike pack, this sets usedSize even when unpacking fails, so it reports how far the
		/// reader got before the error.
		/// </summary>
		public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		/// <summary>
		/// Uses the same version clamping as pack, so both sides agree on which fields exist.
		/// </summary>
		public ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt64(ref ullLegionID);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bAnswerResult);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Does the same array checks as unpack but hands off to the load overload, whose reading
		/// differs in how it sets up the reader.
		/// </summary>
		public ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		public ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Calls disableEndian on the reader before any field is read. Unpack does not do this,
			// so load and unpack can decode the same multi-byte bytes differently.
			srcBuf.disableEndian();
			
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt64(ref ullLegionID);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bAnswerResult);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Builds text in a new TdrVisualBuf and returns its contents through buffer, even when
		/// printing a field failed partway.
		/// </summary>
		public ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			
			// Each field is printed with its bracketed name in decimal format, and the first print
			// error stops further output.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLegionID]", "{0:d}", ullLegionID);
			if(ErrorType.TDR_NO_ERROR != ret)
			{
				 return ret;
			}
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAnswerResult]", "{0:d}", bAnswerResult);
			if(ErrorType.TDR_NO_ERROR != ret)
			{
				 return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Checks the length and size but not null, then hands off to the reader overload.
		/// </summary>
		public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			
			return ret;
		}
		
		
		/// <summary>
		/// This type defines no size-info field, so the method reports
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed.
		/// </summary>
		public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Request message holding only one reserved byte. Packing writes that byte and reading fills
	/// it, so the body is exactly one byte long.
	/// </summary>
	public class CSReqForceLegionList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bReserve;
		public CSReqForceLegionList()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ErrorType construct()
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Same array checks and success-only assignment of buffer and usedSize as the other pack
		/// overloads.
		/// </summary>
		public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			ErrorType ret = this.pack(ref destBuf, cutVer);
			if (ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The single reserved byte is the whole payload at every accepted version.
			ret = destBuf.writeUInt8(bReserve);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}
		
		public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		public ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref bReserve);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}
		
		public ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		public ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// As in every load here, the reader's endian handling is turned off before the byte is
			// read.
			srcBuf.disableEndian();
			
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref bReserve);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}

		public ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve);
			if(ErrorType.TDR_NO_ERROR != ret)
			{
				 return ret;
			}
			
			return ret;
		}
		
		public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			
			return ret;
		}
		
		
		public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Response holding a count byte and up to 40 ClientRecruitLegionInfo entries. The count
	/// decides how many entries pack writes and unpack reads.
	/// </summary>
	public class CSRspForceLegionList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bLegionNum;
		public ClientRecruitLegionInfo[] astLegionInfo;
		public CSRspForceLegionList()
		{
			// Fills all 40 slots in advance, so pack and load can index any slot up to the limit
			// without meeting null.
			astLegionInfo = new ClientRecruitLegionInfo[40];
			for (int i = 0; i < 40; i++)
			{
				astLegionInfo[i] = new ClientRecruitLegionInfo();
			}
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ErrorType construct()
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			ErrorType ret = this.pack(ref destBuf, cutVer);
			if (ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count byte is written before its range check. A count above 40 returns
			// TDR_ERR_REFER_SURPASS_COUNT with that byte already in destBuf.
			ret = destBuf.writeUInt8(bLegionNum);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(40 < bLegionNum)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// The public array can be replaced by a shorter one, and unpack itself may allocate
			// only bLegionNum slots. This check compares the count with the real length before
			// indexing.
			if (astLegionInfo.Length < (int)bLegionNum)   
			{
				return ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			
			// Each entry packs itself into the same destBuf with the same cutVer, so entries
			// follow the count back to back. Example: a count of 2 writes the byte, then entry 0,
			// then entry 1.
			for (int i = 0; i < bLegionNum; i++)
			{
				ret = astLegionInfo[i].pack(ref destBuf, cutVer);
				if (ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			
			return ret;
		}
		
		public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		public ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref bLegionNum);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Counts above 40 are refused before any allocation or entry read, which keeps the
			// array size bounded.
			if(40 < bLegionNum)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			 
			// Grows the array only when it is shorter than the count, and then to exactly
			// bLegionNum slots. It never shrinks the array. Example: a 40-slot array with count 3
			// keeps length 40, and only slots 0 to 2 are overwritten.
			if (this.astLegionInfo.Length < (int)bLegionNum)   
			{
				this.astLegionInfo = new ClientRecruitLegionInfo[(int)bLegionNum];
				for (int i = 0; i < bLegionNum; i++)
				{
					astLegionInfo[i] = new ClientRecruitLegionInfo();
				}
			}
			
			
			// Stops at the first failing entry. Earlier slots are already overwritten and
			// bLegionNum already holds the new count.
			for (int i = 0; i < bLegionNum; i++)
			{
				ret = astLegionInfo[i].unpack(ref srcBuf, cutVer);

				if (ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			
			return ret;
		}
		
		public ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		public ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Load ignores bLegionNum when sizing and reads a fixed 40-entry layout, unlike the
			// count-prefixed layout of unpack.
			srcBuf.disableEndian();
			
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref bLegionNum);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Restores a full 40-slot array if the public field was replaced by a shorter one, so
			// the fixed loop below can reach every slot.
			if (this.astLegionInfo.Length < 40)   
			{
				this.astLegionInfo = new ClientRecruitLegionInfo[40];
				for (int i = 0; i < 40; i++)
				{
					astLegionInfo[i] = new ClientRecruitLegionInfo();
				}
			}
			
			
			// Example: a count of 3 still reads 40 entry records from srcBuf, so the source must
			// hold the full fixed-size array.
			for (int i = 0; i < 40; i++)
			{
				ret = astLegionInfo[i].load(ref srcBuf, cutVer);

				if (ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			
			return ret;
		}

		public ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLegionNum]", "{0:d}", bLegionNum);
			if(ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Refuses counts above 40, but only after the count line has already been printed.
			if(40 < bLegionNum)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i = 0; i < bLegionNum; i++)
			{
				// Null slots are skipped without output instead of failing the whole dump.
				if (null == astLegionInfo[i])
				{
					continue;
				}
				
				// Prints the array name and index i as a header before the entry's own fields.
				ret = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[astLegionInfo]", i, true);
				if (ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
				// A negative indent is passed through unchanged, while a non-negative one grows by
				// one so nested fields sit one level deeper. Example: indent 0 prints the entry's
				// fields at indent 1.
				if (0 > indent)
				{
					ret = astLegionInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = astLegionInfo[i].visualize(ref destBuf, indent + 1, separator);
				}
				
				if (ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
				
			}
			return ret;
		}
		
		public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			
			return ret;
		}
		
		
		/// <summary>
		/// No size-info field is defined for this message either, so the reader overload always
		/// reports it as unset.
		/// </summary>
		public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Request holding a count byte and up to 40 64-bit legion GIDs. It follows the same
	/// count-prefixed array rules as the list response, but with plain values instead of nested
	/// records.
	/// </summary>
	public class CSReqKickForceLegion : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bLegionNum;
		public ulong[] aullLegionGID;
		public CSReqKickForceLegion()
		{
			// Starts as 40 zeros, which is the largest count accepted.
			aullLegionGID = new ulong[40];
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ErrorType construct()
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			ErrorType ret = this.pack(ref destBuf, cutVer);
			if (ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = destBuf.writeUInt8(bLegionNum);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(40 < bLegionNum)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Guards against a public array replaced by one with fewer elements than the count.
			if (aullLegionGID.Length < (int)bLegionNum)   
			{
				return ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			
			for (int i = 0; i < bLegionNum; i++)
			{
				// Example: a count of 2 gives one count byte followed by two 64-bit values.
				ret = destBuf.writeUInt64(aullLegionGID[i]);
				if (ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			
			return ret;
		}
		
		public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		public ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref bLegionNum);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(40 < bLegionNum)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			 
			// A new array of exactly bLegionNum elements discards the old values. Otherwise the
			// existing array is reused, and elements past the count keep earlier values.
			if (this.aullLegionGID.Length < (int)bLegionNum)   
			{
				this.aullLegionGID = new ulong[(int)bLegionNum];
			}
			
			
			for (int i = 0; i < bLegionNum; i++)
			{
				// Each value is read straight into its array slot by reference, so a failure
				// leaves earlier slots updated and later ones untouched.
				ret = srcBuf.readUInt64(ref aullLegionGID[i]);
				if (ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			
			return ret;
		}
		
		public ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		public ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref bLegionNum);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			// Makes sure there are 40 elements, because the load loop below reads a fixed 40
			// values whatever the count is.
			if (this.aullLegionGID.Length < 40)   
			{
				this.aullLegionGID = new ulong[40];
			}
			
			
			// Example: a count of 1 still reads 40 64-bit values, so the source must contain the
			// full fixed array.
			for (int i = 0; i < 40; i++)
			{
				ret = srcBuf.readUInt64(ref aullLegionGID[i]);
				if (ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			
			return ret;
		}

		public ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bLegionNum]", "{0:d}", bLegionNum);
			if(ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			if(40 < bLegionNum)
			{
				return ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Writes the array header with its count. Each value is then appended in decimal with
			// a trailing space, and the separator is written last.
			ret = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aullLegionGID]",bLegionNum);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			for (int i = 0; i < bLegionNum; i++)
			{
				ret = destBuf.sprintf("{0:d} ", aullLegionGID[i]);
				if (ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			
			// Closes the value list with the separator even when the count is zero.
			ret = destBuf.sprintf("{0}", separator);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}
		
		public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			
			return ret;
		}
		
		
		public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Response holding only one reserved byte, serialized the same way as the list request.
	/// </summary>
	public class CSRspKickForceLegion : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bReserve;
		public CSRspKickForceLegion()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public ErrorType construct()
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Rejects bad arrays before wrapping them, and assigns buffer and usedSize only when
		/// packing succeeds.
		/// </summary>
		public ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			ErrorType ret = this.pack(ref destBuf, cutVer);
			if (ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		public ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = destBuf.writeUInt8(bReserve);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}
		
		/// <summary>
		/// Reports usedSize from the reader whether or not the byte could be read.
		/// </summary>
		public ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		public ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref bReserve);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}
		
		public ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}
		
		/// <summary>
		/// Turns off endian handling before reading, as every load in this file does.
		/// </summary>
		public ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer) 
			{
				cutVer = CURRVERSION;
			}
			
			if(BASEVERSION > cutVer)
			{
				return ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			ret = srcBuf.readUInt8(ref bReserve);
			if (ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// Returns whatever text was produced, even when printing fails.
		/// </summary>
		public ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			ErrorType ret = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return ret;
		}
		public ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			ErrorType ret = ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", bReserve);
			if(ErrorType.TDR_NO_ERROR != ret)
			{
				 return ret;
			}
			
			return ret;
		}
		
		public ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			
			return ret;
		}
		
		
		/// <summary>
		/// Like every type in this file, it defines no size-info field, so the reader overload
		/// always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 
			return ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
