/*
 * Converts a record to and from TDR byte buffers and renders it as labelled text. The record holds
 * an unsigned 64-bit ID, a byte, three zero-terminated byte strings with capacities of 8, 32 and
 * 48, and five small signed integers. pack and unpack use a variable-length form in which each
 * string is preceded by a 4-byte byte count and ends in one zero byte. load reads the same strings
 * as fixed-width slots of their full capacity, with no count. Every path handles the fields in one
 * order, and any step's error is returned at once, leaving the fields already processed written or
 * read.
 */
namespace net
{
	public class CSSgzCityLegionBrief : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullLegionID;
		public byte bFlagColor;
		/// <summary>
		/// Zero-terminated string with room for 8 bytes including the terminator, so pack accepts
		/// at most 7 content bytes. unpack and load may replace this array with a new one.
		/// </summary>
		public byte[] szFlagName; 
		/// <summary>
		/// Same scheme with a 32-byte capacity: at most 31 content bytes are packed.
		/// </summary>
		public byte[] szLegionName; 
		/// <summary>
		/// Same scheme with a 48-byte capacity: at most 47 content bytes are packed.
		/// </summary>
		public byte[] szLegionMasterName; 
		public short iWorldID;
		public short iLegionMemberCount;
		public short iStationCityCount;
		/// <summary>
		/// bCountryID and bIsMasterLegion are signed bytes, written with writeInt8 and shown in hex
		/// by visualize.
		/// </summary>
		public sbyte bCountryID;
		public sbyte bIsMasterLegion;

		/// <summary>
		/// A new instance has all-zero string arrays. Packing it writes each string as a count of 1
		/// followed by a single zero byte.
		/// </summary>
		public CSSgzCityLegionBrief()
		{
			this.szFlagName = new byte[8];
			this.szLegionName = new byte[32];
			this.szLegionMasterName = new byte[48];
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// These capacities match the constructor's array sizes. unpack uses them as the largest
		/// byte count it will accept, and load uses them when it has to reallocate.
		/// </summary>
		public static readonly uint LENGTH_szFlagName = 8;
		public static readonly uint LENGTH_szLegionName = 32;
		public static readonly uint LENGTH_szLegionMasterName = 48;


		/// <summary>
		/// There is nothing to set up: the fields keep the values from the constructor, and the
		/// call always reports success.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;
			return ret_val;
		}

		public TdrError.ErrorType pack(
				 ref byte[] buffer
				,int size
				,ref int usedSize
				,uint cutVer
				)
		{
			// A null or empty array, or a size larger than the array, is rejected before any
			// writer is built.
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret_val = pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only on success. After a failure the caller's
			// usedSize is left as it was.
			if (TdrError.ErrorType.TDR_NO_ERROR == ret_val)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return ret_val;
		}

		public TdrError.ErrorType pack(
				 ref TdrWriteBuf destBuf
				,uint cutVer
				)
		{
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;
			// A cut version of 0 or above CURRVERSION is clamped to CURRVERSION: 0 becomes 1 and 9
			// becomes 1.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			ret_val = destBuf.writeUInt64(ullLegionID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = destBuf.writeUInt8(bFlagColor);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			// Each string is written as a 4-byte count slot, then the bytes before the first zero,
			// then one zero byte. The slot's position is kept in iPos001 because the count is
			// known only after the string is written.
			int byteCount_szFlagName;
			int iPos001 = destBuf.getUsedSize();
			ret_val = destBuf.reserve(4);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			// iPos002 marks where the string bytes start, so the count covers only the content and
			// terminator, not the 4-byte slot.
			int iPos002 = destBuf.getUsedSize(); 
			int iRealInfoLen001_szFlagName = TdrTypeUtil.cstrlen(szFlagName);
			// A length of 8 or more leaves no room for the terminator within the 8-byte capacity,
			// so it is rejected.
			if (iRealInfoLen001_szFlagName >= 8)
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			ret_val = destBuf.writeCString(szFlagName, iRealInfoLen001_szFlagName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}
			// The terminator is written here rather than copied from the array. Example: content
			// "abc" has length 3, so 3 bytes plus this zero are written and the count below is 4.
			ret_val = destBuf.writeUInt8(0);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			byteCount_szFlagName = destBuf.getUsedSize() - iPos002;
			// Back-fills the slot reserved before the string with the count just measured.
			ret_val = destBuf.writeUInt32((uint)byteCount_szFlagName, iPos001);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			// The legion name uses the same count-slot layout, with lengths of 32 or more
			// rejected.
			int byteCount_szLegionName;
			int iPos003 = destBuf.getUsedSize();
			ret_val = destBuf.reserve(4);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			int iPos004 = destBuf.getUsedSize(); 
			int iRealInfoLen002_szLegionName = TdrTypeUtil.cstrlen(szLegionName);
			if (iRealInfoLen002_szLegionName >= 32)
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			ret_val = destBuf.writeCString(szLegionName, iRealInfoLen002_szLegionName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}
			ret_val = destBuf.writeUInt8(0);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			byteCount_szLegionName = destBuf.getUsedSize() - iPos004;
			ret_val = destBuf.writeUInt32((uint)byteCount_szLegionName, iPos003);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			// The master name uses the same layout, with lengths of 48 or more rejected.
			int byteCount_szLegionMasterName;
			int iPos005 = destBuf.getUsedSize();
			ret_val = destBuf.reserve(4);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			int iPos006 = destBuf.getUsedSize(); 
			int iRealInfoLen003_szLegionMasterName = TdrTypeUtil.cstrlen(szLegionMasterName);
			if (iRealInfoLen003_szLegionMasterName >= 48)
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
			}

			ret_val = destBuf.writeCString(szLegionMasterName, iRealInfoLen003_szLegionMasterName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}
			ret_val = destBuf.writeUInt8(0);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			byteCount_szLegionMasterName = destBuf.getUsedSize() - iPos006;
			ret_val = destBuf.writeUInt32((uint)byteCount_szLegionMasterName, iPos005);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}



			// Fixed-width integers follow the strings: three 16-bit values, then two 8-bit values.
			// unpack and load read them in this same order, so all three methods must change
			// together.
			ret_val = destBuf.writeInt16(iWorldID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = destBuf.writeInt16(iLegionMemberCount);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = destBuf.writeInt16(iStationCityCount);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}


			ret_val = destBuf.writeInt8(bCountryID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = destBuf.writeInt8(bIsMasterLegion);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}



			return ret_val;
		}

		public TdrError.ErrorType unpack(
				 ref byte[] buffer
				,int size
				,ref int usedSize
				,uint cutVer
				)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret_val = unpack(ref srcBuf, cutVer);
			// usedSize is set even on failure, reporting how far the reader got.
			usedSize = srcBuf.getUsedSize();
			return ret_val;
		}

		public TdrError.ErrorType unpack(
				 ref TdrReadBuf srcBuf
				,uint cutVer
				)
		{
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			// unpack mirrors pack field by field. An error partway leaves the earlier fields of
			// this object already overwritten.
			ret_val = srcBuf.readUInt64(ref this.ullLegionID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = srcBuf.readUInt8(ref this.bFlagColor);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			 
			uint byteCount_szFlagName = 0;
 
			// The count read here includes the terminator, for example 4 for "abc".
			ret_val = srcBuf.readUInt32(ref byteCount_szFlagName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			} 
			// A count larger than the unread bytes fails before anything is copied.
			if (byteCount_szFlagName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			// The array is replaced only when the count exceeds its current length. A count up to
			// LENGTH_szFlagName gets a new array of exactly that many bytes, and a larger count
			// fails. With the constructor's 8-byte array, this happens only if the field was set
			// to a shorter array.
			if (byteCount_szFlagName > szFlagName.GetLength(0)) 
			{
				if (byteCount_szFlagName <= LENGTH_szFlagName)
				{
					szFlagName = new byte[byteCount_szFlagName];
				}
				else
				{ 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				} 
			}
			// A count of 0 is rejected because even an empty string needs its terminator. This
			// also keeps the index in the terminator test below from wrapping around.
			if (1 > byteCount_szFlagName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			} 
			ret_val = srcBuf.readCString(ref szFlagName, (int)byteCount_szFlagName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}

			// The last byte read must be the terminator.
			if (0 != szFlagName[byteCount_szFlagName - 1])
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			// The first zero must also be that last byte. For the bytes a, b, 0, the count 3
			// equals cstrlen 2 plus 1. For a, 0, b, 0, the result is 2 against a count of 4, which
			// is a conflict.
			int iRealInfoLen001_szFlagName = TdrTypeUtil.cstrlen(szFlagName) + 1;
			if (byteCount_szFlagName != iRealInfoLen001_szFlagName)
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			 
			uint byteCount_szLegionName = 0;
 
			// The legion name repeats the same count checks, with an upper limit of
			// LENGTH_szLegionName.
			ret_val = srcBuf.readUInt32(ref byteCount_szLegionName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			} 
			if (byteCount_szLegionName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (byteCount_szLegionName > szLegionName.GetLength(0)) 
			{
				if (byteCount_szLegionName <= LENGTH_szLegionName)
				{
					szLegionName = new byte[byteCount_szLegionName];
				}
				else
				{ 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				} 
			}
			if (1 > byteCount_szLegionName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			} 
			ret_val = srcBuf.readCString(ref szLegionName, (int)byteCount_szLegionName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}

			if (0 != szLegionName[byteCount_szLegionName - 1])
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iRealInfoLen002_szLegionName = TdrTypeUtil.cstrlen(szLegionName) + 1;
			if (byteCount_szLegionName != iRealInfoLen002_szLegionName)
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}

			 
			uint byteCount_szLegionMasterName = 0;
 
			// The master name repeats the same count checks, with an upper limit of
			// LENGTH_szLegionMasterName.
			ret_val = srcBuf.readUInt32(ref byteCount_szLegionMasterName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			} 
			if (byteCount_szLegionMasterName > srcBuf.getLeftSize())
			{
				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
			}
			if (byteCount_szLegionMasterName > szLegionMasterName.GetLength(0)) 
			{
				if (byteCount_szLegionMasterName <= LENGTH_szLegionMasterName)
				{
					szLegionMasterName = new byte[byteCount_szLegionMasterName];
				}
				else
				{ 
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				} 
			}
			if (1 > byteCount_szLegionMasterName)
			{
				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
			} 
			ret_val = srcBuf.readCString(ref szLegionMasterName, (int)byteCount_szLegionMasterName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}

			if (0 != szLegionMasterName[byteCount_szLegionMasterName - 1])
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}
			int iRealInfoLen003_szLegionMasterName = TdrTypeUtil.cstrlen(szLegionMasterName) + 1;
			if (byteCount_szLegionMasterName != iRealInfoLen003_szLegionMasterName)
			{ 
				return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
			}



			// The trailing integers are read in the order pack wrote them.
			ret_val = srcBuf.readInt16(ref this.iWorldID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = srcBuf.readInt16(ref this.iLegionMemberCount);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = srcBuf.readInt16(ref this.iStationCityCount);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}


			ret_val = srcBuf.readInt8(ref this.bCountryID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = srcBuf.readInt8(ref this.bIsMasterLegion);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}



			return ret_val;
		}

		public TdrError.ErrorType load(
				 ref byte[] buffer
				,int size
				,ref int usedSize
				,uint cutVer
				)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret_val = load(ref srcBuf, cutVer);
			// usedSize is set even on failure, reporting how far the reader got.
			usedSize = srcBuf.getUsedSize();
			return ret_val;
		}

		public TdrError.ErrorType load(
				 ref TdrReadBuf srcBuf
				,uint cutVer
				)
		{
			// load calls disableEndian on the reader, then reads each string as a fixed slot of
			// its full capacity, with no count and no terminator checks.
			srcBuf.disableEndian();
			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;

			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}


			ret_val = srcBuf.readUInt64(ref this.ullLegionID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = srcBuf.readUInt8(ref this.bFlagColor);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			// Reads exactly 8 bytes for the flag name, then 32 and 48 for the other strings. So
			// after the 9 bytes of ID and colour, the strings span 88 bytes.
			int count_szFlagName = 8;
 
			// The array is reallocated at full capacity only if it is shorter than the slot, for
			// example after unpack left a smaller one.
			if (szFlagName.GetLength(0) < count_szFlagName)
			{
					szFlagName = new byte[LENGTH_szFlagName];
			} 
			ret_val = srcBuf.readCString(ref szFlagName,count_szFlagName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}		

			int count_szLegionName = 32;
 
			if (szLegionName.GetLength(0) < count_szLegionName)
			{
					szLegionName = new byte[LENGTH_szLegionName];
			} 
			ret_val = srcBuf.readCString(ref szLegionName,count_szLegionName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}		

			int count_szLegionMasterName = 48;
 
			if (szLegionMasterName.GetLength(0) < count_szLegionMasterName)
			{
					szLegionMasterName = new byte[LENGTH_szLegionMasterName];
			} 
			ret_val = srcBuf.readCString(ref szLegionMasterName,count_szLegionMasterName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{ 
				return ret_val;
			}		

			// The integers follow the strings in the same order as in pack and unpack.
			ret_val = srcBuf.readInt16(ref this.iWorldID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = srcBuf.readInt16(ref this.iLegionMemberCount);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = srcBuf.readInt16(ref this.iStationCityCount);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}


			ret_val = srcBuf.readInt8(ref this.bCountryID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			ret_val = srcBuf.readInt8(ref this.bIsMasterLegion);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}



			return ret_val;
		}

		public TdrError.ErrorType visualize(
				 ref string buffer
				,int indent
				,char separator
				)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret_val = visualize(ref destBuf, indent, separator);
			// The text is copied out even when printing failed, so a partial rendering can come
			// back with the error.
			buffer = destBuf.getVisualBuf();
			return ret_val;
		}

		public TdrError.ErrorType visualize(
				 ref TdrVisualBuf destBuf
				,int indent
				,char separator
				)
		{

			TdrError.ErrorType ret_val = TdrError.ErrorType.TDR_NO_ERROR;
			// Each field is printed with its name label, in the order of the wire layout. The
			// first print error stops output.
			ret_val = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[ullLegionID]", "{0:d}", ullLegionID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			ret_val = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bFlagColor]", "{0:d}", bFlagColor);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			ret_val = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlagName]",  szFlagName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			ret_val = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionName]",  szLegionName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			ret_val = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionMasterName]",  szLegionMasterName);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			ret_val = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iWorldID]", "{0:d}", iWorldID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			ret_val = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iLegionMemberCount]", "{0:d}", iLegionMemberCount);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			ret_val = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iStationCityCount]", "{0:d}", iStationCityCount);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			// The two signed-byte fields are printed as two hex digits, and the others in decimal.
			ret_val = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bCountryID]", "0x{0:x2}", bCountryID);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}
			ret_val = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bIsMasterLegion]", "0x{0:x2}", bIsMasterLegion);
			if (ret_val != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret_val;
			}

			return ret_val;
		}

		public TdrError.ErrorType getSizeInfo(
				 byte[] buffer
				,int size
				,ref uint sizeInfo
				)
		{
			// Passes the data on to the overload below, which does not read it.
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret_val = getSizeInfo(srcBuf, ref sizeInfo);
			return ret_val;
		}

		public TdrError.ErrorType getSizeInfo(
				 TdrReadBuf srcBuf
				,ref uint sizeInfo
				)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
