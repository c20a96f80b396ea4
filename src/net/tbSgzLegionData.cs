/*
 * Converts a legion record to and from TDR buffers and renders it as indented text. The record
 * holds scalar fields, three null-terminated byte strings and four nested records. The pack and
 * unpack paths store each string as a 4-byte length prefix followed by its bytes, including the
 * terminator. Unpack checks that prefix strictly against the buffer and the string's limit. The
 * load path instead reads every string as a fixed-width block of 32, 8 or 128 bytes with no
 * prefix, after calling disableEndian on the reader. All three paths go through the fields in the
 * same order and pass the same cutVer to the nested records, so the scalar fields and nested
 * records must stay in step across pack, unpack, load and visualize.
 */
using net;

namespace net
{
	/// <summary>
	/// Each public field is one wire field. Field order in pack, unpack, load and visualize is the
	/// wire order, not the declaration order of the helper types.
	/// </summary>
	public class tbSgzLegionData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullLegionID;
		/// <summary>
		/// The legion name is a null-terminated byte string, 32 bytes by default. unpack and load
		/// may swap in a different array.
		/// </summary>
		public byte [] szLegionName;
		public int iWorldID;
		public byte bCountryID;
		public byte [] szFlagName;
		public byte bFlagColor;
		public int iCreateTm;
		public uint iDailyTickTime;
		public uint iWeeklyTickTime;
		public byte [] szDeclarationInfo;
		public byte bRecruitType;
		public long llBindSilver;
		public long llSilver;
		public byte bSgzKingID;
		public ulong ullMasterFamilyGID;
		public ulong ullForceLegionGID;
		/// <summary>
		/// The nested records are serialized after all scalar fields, in this order: family data,
		/// manor data, rob data, general data.
		/// </summary>
		public DBSgzLegionAllFamilyData stAllFamilyData;
		public SgzLegionManorData stSgzLegionManorData;
		public SgzLegionRobData stLegionRobData;
		public SgzLegionGeneralData stGeneralData;
		/// <summary>
		/// Allocates the three string arrays at their full limits and creates every nested record.
		/// Every later path relies on this, because none of them checks these fields for null.
		/// </summary>
		public tbSgzLegionData() 
		{
			szLegionName = new byte[32];
			szFlagName = new byte[8];
			szDeclarationInfo = new byte[128];
			stAllFamilyData = new DBSgzLegionAllFamilyData();
			stSgzLegionManorData = new SgzLegionManorData();
			stLegionRobData = new SgzLegionRobData();
			stGeneralData = new SgzLegionGeneralData();
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// These limits count the terminator, so the longest text each string can hold is 31, 7 and
		/// 127 bytes.
		/// </summary>
		public static readonly uint LENGTH_szLegionName = 32;
		public static readonly uint LENGTH_szFlagName = 8;
		public static readonly uint LENGTH_szDeclarationInfo = 128;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			return _error;
		}

		/// <summary>
		/// Rejects a null or empty buffer, or a size larger than the array. buffer and usedSize are
		/// updated only when the nested pack succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType _error = this.pack(ref destBuf, cutVer);

			if(TdrError.ErrorType.TDR_NO_ERROR == _error)
			{
			  buffer = destBuf.getBeginPtr();
			  usedSize = destBuf.getUsedSize();
			}

			return _error;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION (1). The clamped
			// value is what gets passed to the nested records.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_error = destBuf.writeUInt64(this.ullLegionID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			{
				// Reserves a 4-byte slot for the length and writes the string after it; the slot
				// is filled in once the length is known.
				int _pos1 = destBuf.getUsedSize();
				_error = destBuf.reserve(sizeof(uint));
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
				int _pos2 = destBuf.getUsedSize();
				int string_len0 = TdrTypeUtil.cstrlen(this.szLegionName);
				// A name with 32 or more bytes before its first zero is rejected, because it would
				// leave no room for the terminator. For example, 31 text bytes pass, and 32 bytes
				// with no zero fail.
				if(string_len0 >= (int)LENGTH_szLegionName)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				_error = destBuf.writeCString(this.szLegionName, string_len0);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
				// The terminator is always written explicitly, since writeCString is given only
				// the text length.
				_error = destBuf.writeUInt8(0);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
				// The stored length includes the terminator: for the name "abc", string_len0 is 3
				// and iCountEntryLen is 4.
				int iCountEntryLen = destBuf.getUsedSize() - _pos2;
				// Goes back to _pos1 and overwrites the reserved slot, so the prefix sits before
				// the bytes it describes.
				_error = destBuf.writeUInt32((uint)(iCountEntryLen), _pos1);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
			}

			_error = destBuf.writeInt32(this.iWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = destBuf.writeUInt8(this.bCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			{
				// The flag name uses the same prefixed form, limited to 7 text bytes because
				// LENGTH_szFlagName is 8.
				int _pos1 = destBuf.getUsedSize();
				_error = destBuf.reserve(sizeof(uint));
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
				int _pos2 = destBuf.getUsedSize();
				int string_len1 = TdrTypeUtil.cstrlen(this.szFlagName);
				if(string_len1 >= (int)LENGTH_szFlagName)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				_error = destBuf.writeCString(this.szFlagName, string_len1);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
				_error = destBuf.writeUInt8(0);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
				int iCountEntryLen = destBuf.getUsedSize() - _pos2;
				_error = destBuf.writeUInt32((uint)(iCountEntryLen), _pos1);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
			}

			_error = destBuf.writeUInt8(this.bFlagColor);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = destBuf.writeInt32(this.iCreateTm);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = destBuf.writeUInt32(this.iDailyTickTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = destBuf.writeUInt32(this.iWeeklyTickTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			{
				// The declaration uses the same prefixed form, with up to 127 text bytes.
				int _pos1 = destBuf.getUsedSize();
				_error = destBuf.reserve(sizeof(uint));
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
				int _pos2 = destBuf.getUsedSize();
				int string_len2 = TdrTypeUtil.cstrlen(this.szDeclarationInfo);
				if(string_len2 >= (int)LENGTH_szDeclarationInfo)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				_error = destBuf.writeCString(this.szDeclarationInfo, string_len2);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
				_error = destBuf.writeUInt8(0);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
				int iCountEntryLen = destBuf.getUsedSize() - _pos2;
				_error = destBuf.writeUInt32((uint)(iCountEntryLen), _pos1);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}
			}

			_error = destBuf.writeUInt8(this.bRecruitType);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			// Both silver amounts are written as signed 64-bit values; negative amounts are not
			// rejected here.
			_error = destBuf.writeInt64(this.llBindSilver);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = destBuf.writeInt64(this.llSilver);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = destBuf.writeUInt8(this.bSgzKingID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = destBuf.writeUInt64(this.ullMasterFamilyGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = destBuf.writeUInt64(this.ullForceLegionGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			// Each nested pack writes into the same destBuf right after the previous field. If one
			// fails, the bytes already written stay in the buffer, and the wrapper then leaves
			// usedSize untouched.
			_error = this.stAllFamilyData.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = this.stSgzLegionManorData.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = this.stLegionRobData.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = this.stGeneralData.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}


			return _error;
		}

		/// <summary>
		/// Applies the same buffer checks as pack; usedSize is set afterwards whether or not unpack
		/// succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _error = unpack(ref destBuf, cutVer);

			usedSize = destBuf.getUsedSize();

			return _error;
		}

		/// <summary>
		/// Reads the fields in pack's order. It stops at the first error, so fields already read
		/// keep their new values and the rest keep their old ones.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_error = srcBuf.readUInt64(ref this.ullLegionID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			{
				// Reads the 4-byte length written by pack, which counts the terminator.
				uint iCountEntryLen = 0;
				_error = srcBuf.readUInt32(ref iCountEntryLen);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}

				// Refuses a length larger than the unread part of the buffer before any array is
				// touched.
				if(iCountEntryLen > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				// The array is replaced only when the incoming length exceeds its current size and
				// still fits within 32. An array that is already large enough is reused, and any
				// bytes beyond the new string are not cleared.
				if(iCountEntryLen > this.szLegionName.GetLength(0))
				{
					if(iCountEntryLen <= LENGTH_szLegionName )
					{
						this.szLegionName = new byte[iCountEntryLen];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}

				// A length of 0 is rejected, since even an empty name carries its terminator
				// (length 1).
				if(1 > iCountEntryLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				_error = srcBuf.readCString(ref this.szLegionName, (int)iCountEntryLen);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}

				// The last byte read must be the terminator.
				if (0 != this.szLegionName[iCountEntryLen-1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				// Requires the first zero to be the last byte read. For example, length 4 with
				// bytes "ab\0\0" gives cstrlen 2, so datalen is 3 and the string is rejected.
				int datalen = TdrTypeUtil.cstrlen(this.szLegionName)+1;
				if ((uint)datalen != iCountEntryLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
			}

			_error = srcBuf.readInt32(ref this.iWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt8(ref this.bCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			{
				// The flag name gets the same prefix, size, terminator and embedded-zero checks,
				// with a limit of 8.
				uint iCountEntryLen = 0;
				_error = srcBuf.readUInt32(ref iCountEntryLen);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}

				if(iCountEntryLen > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				if(iCountEntryLen > this.szFlagName.GetLength(0))
				{
					if(iCountEntryLen <= LENGTH_szFlagName )
					{
						this.szFlagName = new byte[iCountEntryLen];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}

				if(1 > iCountEntryLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				_error = srcBuf.readCString(ref this.szFlagName, (int)iCountEntryLen);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}

				if (0 != this.szFlagName[iCountEntryLen-1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int datalen = TdrTypeUtil.cstrlen(this.szFlagName)+1;
				if ((uint)datalen != iCountEntryLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
			}

			_error = srcBuf.readUInt8(ref this.bFlagColor);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readInt32(ref this.iCreateTm);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt32(ref this.iDailyTickTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt32(ref this.iWeeklyTickTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			{
				// The declaration gets the same checks, with a limit of 128.
				uint iCountEntryLen = 0;
				_error = srcBuf.readUInt32(ref iCountEntryLen);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}

				if(iCountEntryLen > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				if(iCountEntryLen > this.szDeclarationInfo.GetLength(0))
				{
					if(iCountEntryLen <= LENGTH_szDeclarationInfo )
					{
						this.szDeclarationInfo = new byte[iCountEntryLen];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}

				if(1 > iCountEntryLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				_error = srcBuf.readCString(ref this.szDeclarationInfo, (int)iCountEntryLen);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
					return _error;
				}

				if (0 != this.szDeclarationInfo[iCountEntryLen-1])
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				int datalen = TdrTypeUtil.cstrlen(this.szDeclarationInfo)+1;
				if ((uint)datalen != iCountEntryLen)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				
			}

			_error = srcBuf.readUInt8(ref this.bRecruitType);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readInt64(ref this.llBindSilver);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readInt64(ref this.llSilver);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt8(ref this.bSgzKingID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt64(ref this.ullMasterFamilyGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt64(ref this.ullForceLegionGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			// The nested records are unpacked from the same reader, in the same order and with the
			// same cutVer as pack.
			_error = this.stAllFamilyData.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = this.stSgzLegionManorData.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = this.stLegionRobData.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = this.stGeneralData.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}


			return _error;
		}

	   /// <summary>
	   /// Same buffer checks as unpack. usedSize reports the reader position even on failure.
	   /// </summary>
	   public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
	   {
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _error = load(ref destBuf, cutVer);

			usedSize = destBuf.getUsedSize();

			return _error;   
	   }

	   public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
	   {
			// Called before any read, which sets the fixed-layout path apart from unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_error = srcBuf.readUInt64(ref this.ullLegionID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			{
				// The name is read as a block of exactly 32 bytes with no length prefix, whatever
				// text it holds, so every record takes the same width in this layout.
				int iCountEntryLen=sizeof(byte)*32;
				if (this.szLegionName.GetLength(0) < iCountEntryLen)
				{
					// Only an array shorter than the block is replaced, and then always with a
					// full 32-byte array.
					this.szLegionName = new byte[LENGTH_szLegionName];
				}
				_error = srcBuf.readCString(ref this.szLegionName, (int)iCountEntryLen);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
				  return _error;
				}

			}

			_error = srcBuf.readInt32(ref this.iWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt8(ref this.bCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			{
				// The flag name is an 8-byte fixed block.
				int iCountEntryLen=sizeof(byte)*8;
				if (this.szFlagName.GetLength(0) < iCountEntryLen)
				{
					this.szFlagName = new byte[LENGTH_szFlagName];
				}
				_error = srcBuf.readCString(ref this.szFlagName, (int)iCountEntryLen);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
				  return _error;
				}

			}

			_error = srcBuf.readUInt8(ref this.bFlagColor);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readInt32(ref this.iCreateTm);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt32(ref this.iDailyTickTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt32(ref this.iWeeklyTickTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			{
				// The declaration is a 128-byte fixed block.
				int iCountEntryLen=sizeof(byte)*128;
				if (this.szDeclarationInfo.GetLength(0) < iCountEntryLen)
				{
					this.szDeclarationInfo = new byte[LENGTH_szDeclarationInfo];
				}
				_error = srcBuf.readCString(ref this.szDeclarationInfo, (int)iCountEntryLen);
				if(TdrError.ErrorType.TDR_NO_ERROR != _error)
				{
				  return _error;
				}

			}

			_error = srcBuf.readUInt8(ref this.bRecruitType);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readInt64(ref this.llBindSilver);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readInt64(ref this.llSilver);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt8(ref this.bSgzKingID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt64(ref this.ullMasterFamilyGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = srcBuf.readUInt64(ref this.ullForceLegionGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			// The nested records are read with their own load methods, so they also follow the
			// fixed layout.
			_error = this.stAllFamilyData.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = this.stSgzLegionManorData.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = this.stLegionRobData.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = this.stGeneralData.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}


			return _error;
	   }

		/// <summary>
		/// Builds the text into a fresh TdrVisualBuf and copies it into buffer even when rendering
		/// stopped early, so a partial dump is still returned.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType _error = this.visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return _error;
		}

		/// <summary>
		/// Writes one labelled line per field in wire order and stops at the first error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLegionID]", "{0:d}", this.ullLegionID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			// The strings are printed with printString, not printVariable.
			_error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionName]" , this.szLegionName);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}", this.iWorldID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			// bCountryID, bRecruitType and bSgzKingID are printed as two-digit hex (a value of 5
			// prints "0x05"), while bFlagColor is printed in decimal.
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", this.bCountryID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlagName]" , this.szFlagName);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFlagColor]", "{0:d}", this.bFlagColor);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCreateTm]", "{0:d}", this.iCreateTm);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyTickTime]", "{0:d}", this.iDailyTickTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeeklyTickTime]", "{0:d}", this.iWeeklyTickTime);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDeclarationInfo]" , this.szDeclarationInfo);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecruitType]", "0x{0:x2}", this.bRecruitType);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llBindSilver]", "{0:d}", this.llBindSilver);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llSilver]", "{0:d}", this.llSilver);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSgzKingID]", "0x{0:x2}", this.bSgzKingID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterFamilyGID]", "{0:d}", this.ullMasterFamilyGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullForceLegionGID]", "{0:d}", this.ullForceLegionGID);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			// Each nested record gets a header line at the current indent, and then its own
			// fields.
			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAllFamilyData]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}
			// A negative indent is passed to the child unchanged; otherwise the child is indented
			// one level deeper, for example indent 2 becomes 3.
			if (0 > indent)
			{
				_error = this.stAllFamilyData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				_error = this.stAllFamilyData.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSgzLegionManorData]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}
			if (0 > indent)
			{
				_error = this.stSgzLegionManorData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				_error = this.stSgzLegionManorData.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLegionRobData]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}
			if (0 > indent)
			{
				_error = this.stLegionRobData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				_error = this.stLegionRobData.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stGeneralData]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}
			if (0 > indent)
			{
				_error = this.stGeneralData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				_error = this.stGeneralData.visualize(ref destBuf, indent+1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != _error)
			{
			  return _error;
			}

			return _error;
		}

		/// <summary>
		/// Checks only for an empty or oversized buffer before wrapping it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
			    return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType _error = this.getSizeInfo(srcBuf, ref sizeInfo);

			return _error;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and leaves sizeInfo unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
