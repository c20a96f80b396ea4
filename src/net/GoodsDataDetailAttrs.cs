// GSAll_m.cs

using System;
using System.Xml.Serialization;


using TdrBool = System.Boolean;
using TdrChar = System.SByte;
using TdrCChar = System.Byte;
using TdrUChar = System.Byte;
using TdrInt8 = System.SByte;
using TdrUInt8 = System.Byte;
using TdrInt16 = System.Int16;
using TdrUInt16 = System.UInt16;
using TdrInt32 = System.Int32;
using TdrUInt32 = System.UInt32;
using TdrInt64 = System.Int64;
using TdrUInt64 = System.UInt64;
using TdrFloat = System.Single;
using TdrDouble = System.Double;

namespace net
{
	/// <summary>
	/// Fixed-size record of a ride identifier, a gender byte, five base stats, five stat additions
	/// and a growth star level; pack, unpack and load all walk the fields in the same order, so
	/// that order is the wire layout and must not change on one side only.
	/// </summary>
	public class CSRideMedalAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSRideMedalAttr()
		{
		}

		/// <summary>
		/// Lowest version this record can be cut to; the pack, unpack and load paths reject a cut
		/// version below it with TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 1;

		/// <summary>
		/// Version used when a caller passes 0 or a version newer than this one.
		/// </summary>
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before wrapping it;
		/// buffer and usedSize are written back only when packing succeeds, so on an error usedSize
		/// keeps the caller's value.
		/// </summary>
		public TdrError.ErrorType pack( ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      
			TdrError.ErrorType ret = pack( ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Clamps the requested version, e.g. cutVer 0 or 5 both become 1; since BASEVERSION
			// and CURRVERSION are both 1, every input ends up as 1 and the next check can only
			// fire if BASEVERSION is raised above CURRVERSION.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Fields are written in declaration order with no padding: 2 bytes for iRideID, 1 for
			// bGender, ten 2-byte stats and 1 for bGrowthStarLevel, 24 bytes in total; the first
			// failing write stops packing and leaves the earlier bytes in destBuf.
			ret = destBuf.writeUInt16(this.iRideID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		
			ret = destBuf.writeInt8(this.bGender);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16(this.iBornStrength);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16(this.iBornAgility);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16(this.iBornIntelligence);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16(this.iBornSpirit);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16(this.iBornPhysique);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16(this.iStrengthAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16(this.iAgilityAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16(this.iIntelligenceAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16(this.iSpiritAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeInt16(this.iPhysiqueAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(this.bGrowthStarLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Unlike pack, usedSize is set even when unpacking fails, so it then reports how far the
		/// reader got before the error.
		/// </summary>
		public TdrError.ErrorType unpack( ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Reads the same 24-byte layout that pack writes; each field is assigned as soon as it is
		/// read, so a short buffer leaves this object partly overwritten with the fields read
		/// before the failure.
		/// </summary>
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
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

			ret = srcBuf.readUInt16(ref this.iRideID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		
			ret = srcBuf.readInt8(ref this.bGender);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iBornStrength);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iBornAgility);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iBornIntelligence);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iBornSpirit);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iBornPhysique);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iStrengthAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iAgilityAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iIntelligenceAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iSpiritAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iPhysiqueAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bGrowthStarLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Same buffer checks and usedSize handling as the unpack wrapper, but routes to load.
		/// </summary>
		public TdrError.ErrorType load( ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      
			TdrError.ErrorType ret = load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		/// <summary>
		/// Identical in field order to unpack; the only difference is the disableEndian call on the
		/// source buffer before any field is read.
		/// </summary>
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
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


			ret = srcBuf.readUInt16(ref this.iRideID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
		
			ret = srcBuf.readInt8(ref this.bGender);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iBornStrength);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iBornAgility);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iBornIntelligence);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iBornSpirit);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iBornPhysique);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iStrengthAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iAgilityAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iIntelligenceAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iSpiritAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readInt16(ref this.iPhysiqueAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bGrowthStarLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// The text collected in the visual buffer is copied to buffer even when printing stops on
		/// an error, so the caller may get a partial dump.
		/// </summary>
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = visualize( ref visualBuf, indent, separator);

			buffer = visualBuf.getVisualBuf();

			return ret;
		}

		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRideID]", "{0:d}", this.iRideID);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

// The two byte-sized fields are printed as two hex digits, while the 16-bit fields are printed in
// decimal.
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGender]", "0x{0:x2}", this.bGender);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornStrength]", "{0:d}", this.iBornStrength);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornAgility]", "{0:d}", this.iBornAgility);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornIntelligence]", "{0:d}", this.iBornIntelligence);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornSpirit]", "{0:d}", this.iBornSpirit);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBornPhysique]", "{0:d}", this.iBornPhysique);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStrengthAddition]", "{0:d}", this.iStrengthAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAgilityAddition]", "{0:d}", this.iAgilityAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iIntelligenceAddition]", "{0:d}", this.iIntelligenceAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSpiritAddition]", "{0:d}", this.iSpiritAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPhysiqueAddition]", "{0:d}", this.iPhysiqueAddition);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bGrowthStarLevel]", "0x{0:x2}", this.bGrowthStarLevel);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			return ret;
		}

		/// <summary>
		/// Unlike the other wrappers this one does not test buffer for null before reading its
		/// length.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		/// <summary>
		/// This record declares no size field, so the call always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and sizeInfo is left unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


		public ushort iRideID = 0;
		public sbyte bGender = 0;
		public short iBornStrength = 0;
		public short iBornAgility = 0;
		public short iBornIntelligence = 0;
		public short iBornSpirit = 0;
		public short iBornPhysique = 0;
		public short iStrengthAddition = 0;
		public short iAgilityAddition = 0;
		public short iIntelligenceAddition = 0;
		public short iSpiritAddition = 0;
		public short iPhysiqueAddition = 0;
		public byte bGrowthStarLevel = 0;
	};

	/// <summary>
	/// Holds up to two NUL-terminated member names and their count; pack and unpack use a
	/// variable-length form, with a 4-byte length before each name, while load reads a fixed form
	/// with two 48-byte slots.
	/// </summary>
	public class CSEngageRingAttr : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSEngageRingAttr()
		{
			// Each of the two name slots starts as a 48-byte buffer, which matches
			// LENGTH_aszMemberName, so a freshly built object can be packed or loaded without
			// reallocating.
			this.aszMemberName = new Byte[2][];
			for (int i = 0; i < 2; ++i)
			{
				this.aszMemberName[i] = new Byte[48];
			}
		}

		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Capacity of one name slot in bytes, terminator included, so a name can hold at most 47
		/// characters.
		/// </summary>
		public static readonly uint LENGTH_aszMemberName = 48;


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			return ret;
		}

		public TdrError.ErrorType pack( ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
      
			TdrError.ErrorType ret = pack( ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer)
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


			// Wire layout is one count byte, then for each of the first bNameCnt names a 4-byte
			// length followed by the name bytes and a 0 terminator.
			ret = destBuf.writeUInt8(this.bNameCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			int iStartPos;
			int iEndPos;
			int iTotalLen;

			// At most two names may be sent; the array length check that follows covers a caller
			// who replaced aszMemberName with a shorter array.
			if(2 < this.bNameCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;;
			}

			if(this.aszMemberName.Length < this.bNameCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for(int i = 0; i < this.bNameCnt; i++)
			{
				// Four bytes are reserved for the length before the string is written, and
				// iStartPos remembers where they sit so the length can be filled in afterwards.
				iStartPos = destBuf.getUsedSize();
				ret = destBuf.reserve(4);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				iEndPos = destBuf.getUsedSize();
				int stringLen = TdrTypeUtil.cstrlen(this.aszMemberName[i]);
				// A name of 48 or more characters would not fit a 48-byte slot once the terminator
				// is added, so it is rejected here instead of on the receiving side.
				if (stringLen >= 48)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}

				ret = destBuf.writeCString(this.aszMemberName[i], stringLen);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				ret = destBuf.writeUInt8(0);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				// The length counts the string bytes plus the terminator; e.g. a 3-character name
				// gives iTotalLen 4 and takes 8 bytes on the wire with its length prefix.
				iTotalLen = destBuf.getUsedSize() - iEndPos;
        
				// Writes the length into the reserved position without moving the write position,
				// which already sits past the string.
				ret = destBuf.writeUInt32((uint)iTotalLen, iStartPos);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}

		public TdrError.ErrorType unpack( ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer)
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

			// Reverses the variable-length layout written by pack: one count byte, then for each
			// name a 4-byte length and that many bytes.
			ret = srcBuf.readUInt8(ref this.bNameCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			uint iEntryLen2;

			if(2 < this.bNameCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;;
			}

			// Rows created here are only 1 byte long; the loop below grows each one to the length
			// actually read, so a count of 2 against a shorter array still works.
			if(this.aszMemberName.Length < this.bNameCnt)
			{
				this.aszMemberName = new Byte[this.bNameCnt][];
				for (int i = 0; i < this.bNameCnt; ++i)
				{
					this.aszMemberName[i] = new Byte[1];
				}
			}

			for(int i = 0; i < this.bNameCnt; i++)
			{
				uint iEntryLenBackUp1 = 0;
				ret = srcBuf.readUInt32(ref iEntryLenBackUp1);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

				// Refuses a length larger than the bytes left in the buffer before any allocation,
				// so a corrupt length cannot trigger a large read.
				if(iEntryLenBackUp1 > (uint)(srcBuf.getLeftSize()))
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}

				// A row is only ever grown, never shrunk, and never beyond LENGTH_aszMemberName;
				// e.g. a length of 60 fails with TDR_ERR_STR_LEN_TOO_BIG, while a length of 10
				// into a 1-byte row reallocates it to 10 bytes.
				if(iEntryLenBackUp1 > this.aszMemberName[i].GetLength(0))
				{
					if(iEntryLenBackUp1 <= LENGTH_aszMemberName)
					{
						this.aszMemberName[i] = new Byte[iEntryLenBackUp1];
					}
					else
					{
							return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
					}

				// A zero length would leave no room for the terminator and would make the index in
				// the terminator check below negative, so it is refused.
				if(1 > iEntryLenBackUp1)
				{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}

				ret = srcBuf.readCString(ref this.aszMemberName[i], (int)iEntryLenBackUp1);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}


				// The last byte of the entry must be the terminator written by pack.
				if(this.aszMemberName[i][iEntryLenBackUp1 - 1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}

				
				// Catches embedded zeros: for a length of 4, bytes a,b,c,0 give cstrlen 3 plus 1
				// equal to 4 and pass, while a,0,c,0 give 2 and fail with
				// TDR_ERR_STR_LEN_CONFLICT.
				iEntryLen2 = (uint)TdrTypeUtil.cstrlen(this.aszMemberName[i]) + 1;
				if(iEntryLenBackUp1 != iEntryLen2)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
			}
			return ret;
		}

		public TdrError.ErrorType load( ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
      
			TdrError.ErrorType ret = load( ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer)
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


			// The fixed layout is the count byte followed by both 48-byte slots, 97 bytes in all;
			// bNameCnt is read but does not limit how many slots are read, and it is not checked
			// against 2 here.
			ret = srcBuf.readUInt8(ref this.bNameCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}

			// Ensures two rows exist, because the loop below always fills both slots whatever the
			// count says.
			if(this.aszMemberName.Length < 2 )
			{
				this.aszMemberName = new Byte[2][];
				for (int i = 0; i < 2; ++i)
				{
					this.aszMemberName[i] = new Byte[1];
				}
			}

			for(int i = 0; i < 2 ; i++)
			{
				int iEntryLen = 48;
				// Any row shorter than 48 bytes, such as the 1-byte rows created just above, is
				// replaced by a full-size one before a 48-byte read into it.
				if(this.aszMemberName[i].GetLength(0) < iEntryLen)
				{
					this.aszMemberName[i] = new Byte[LENGTH_aszMemberName];
				}
				ret = srcBuf.readCString(ref this.aszMemberName[i], 48);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}

			}
			return ret;
		}

		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType ret = visualize( ref visualBuf, indent, separator);

			buffer = visualBuf.getVisualBuf();

			return ret;
		}

		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

// The count is printed before it is checked, so an oversized count still appears in the output
// ahead of the TDR_ERR_REFER_SURPASS_COUNT error.
ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNameCnt]", "0x{0:x2}", this.bNameCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != ret)
			{
				return ret;
			}
			if(2 < this.bNameCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;;
			}

			// Only the first bNameCnt names are printed, matching what pack would send.
			for(int i = 0 ; i < this.bNameCnt ; i++)
			{
				ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[aszMemberName]", i, this.aszMemberName[i]);
				if(TdrError.ErrorType.TDR_NO_ERROR != ret)
				{
					return ret;
				}
			}
			return ret;
		}

		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);

			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


		public byte bNameCnt = 0;
		public Byte[][] aszMemberName;
	};

	/// <summary>
	/// Union whose active member is chosen by a selector passed to every call: 0 selects iReserve,
	/// 1 the ride medal record, 2 the engagement ring record; any other selector reads and writes
	/// nothing and reports no error.
	/// </summary>
	public class CSGoodsDataDetail
	{
		public CSGoodsDataDetail()
		{
		}

		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Lazily creates the member for selector 1 or 2, so calling it has the side effect of
		/// leaving that member non-null; for any other selector, including 0, it returns null and
		/// callers fall back to their own handling.
		/// </summary>
		public tsf4g_csharp_interface select( Int64 selector)
		{
			if(selector == 1)
			{
				if(null == this.stRideMedalAttr) { this.stRideMedalAttr = new net.CSRideMedalAttr();; }
				return this.stRideMedalAttr;
			}
			else if(selector == 2)
			{
				if(null == this.stEngageRingAttr) { this.stEngageRingAttr = new net.CSEngageRingAttr();; }
				return this.stEngageRingAttr;
			}
			return null;
		}

		/// <summary>
		/// Selectors 1 and 2 go to the member's construct through select, which creates the member
		/// if needed; selector 0 zeroes iReserve; any other value does nothing and succeeds.
		/// </summary>
		public TdrError.ErrorType construct(Int64 selector)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface attrData;

			attrData = select(selector);
			if(attrData != null)
			{
				return attrData.construct();
			}

			if(selector == 0)
			{
				this.iReserve = 0;
			}
			return tdr_ret;
		}

		/// <summary>
		/// No null test on buffer here, unlike the record classes; buffer and usedSize are updated
		/// only on success.
		/// </summary>
		public TdrError.ErrorType pack(Int64 selector, ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(selector, ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == ret)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}

		/// <summary>
		/// Unlike construct, load and visualize, packing does not go through select, so a missing
		/// member for selector 1 or 2 is an error rather than being created with default values.
		/// </summary>
		public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
		{
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (selector == 0)
			{
				// Selector 0 writes iReserve as a single 4-byte value.
				tdr_ret = destBuf.writeInt32(this.iReserve);
				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
				{
					return tdr_ret;
				}

			}
			else if (selector == 1)
			{
				if (null == this.stRideMedalAttr)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				tdr_ret = this.stRideMedalAttr.pack(ref destBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
				{
					return tdr_ret;
				}
			}
			else if (selector == 2)
			{
				if (null == this.stEngageRingAttr)
				{
					return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
				}
				tdr_ret = this.stEngageRingAttr.pack(ref destBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
				{
					return tdr_ret;
				}
			}

			return tdr_ret;
		}

		public TdrError.ErrorType unpack(Int64 selector, ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
    
		/// <summary>
		/// Creates the selected member on demand, then lets it read its own layout; a selector
		/// outside 0 to 2 consumes no bytes.
		/// </summary>
		public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (selector == 0)
			{
				tdr_ret = srcBuf.readInt32(ref this.iReserve);
				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
				{
					return tdr_ret;
				}
			}
			else if (selector == 1)
			{
				if (null == this.stRideMedalAttr)
				{
					this.stRideMedalAttr = new net.CSRideMedalAttr();
				}
				tdr_ret = this.stRideMedalAttr.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
				{
					return tdr_ret;
				}
			}
			else if (selector == 2)
			{
				if (null == this.stEngageRingAttr)
				{
					this.stEngageRingAttr = new net.CSEngageRingAttr();
				}
				tdr_ret = this.stEngageRingAttr.unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
				{
					return tdr_ret;
				}
			}

			return tdr_ret;
		}

		public TdrError.ErrorType load(Int64 selector, ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(selector, ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
    
		/// <summary>
		/// disableEndian is set on the shared buffer here, and the member's own load sets it again;
		/// members are reached through select, so loading selector 1 or 2 creates the member when
		/// it is null.
		/// </summary>
		public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface attrData;
			attrData = select(selector);
			if(attrData != null)
			{
				return attrData.load( ref srcBuf, cutVer);
			}

			if (selector == 0)
			{
				tdr_ret = srcBuf.readInt32(ref this.iReserve);
				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
				{
					return tdr_ret;
				}

			}
			return tdr_ret;
		}

		public TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();

			TdrError.ErrorType tdr_ret = visualize(selector, ref visualBuf, indent, separator);

			buffer = visualBuf.getVisualBuf();

			return tdr_ret;
		}
    
		/// <summary>
		/// Goes through select, so visualizing selector 1 or 2 while the member is null creates it
		/// and prints its default values instead of reporting that it is missing.
		/// </summary>
		public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdr_ret = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface attrData;
			attrData = select(selector);
			if(attrData != null)
			{
				return attrData.visualize(ref destBuf, indent, separator);
			}

			if (selector == 0)
			{
				tdr_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iReserve]", "{0:d}", this.iReserve);
				if( TdrError.ErrorType.TDR_NO_ERROR != tdr_ret)
				{
					return tdr_ret;
				}

			}
			return tdr_ret;
		}

	public Int32 iReserve; /* < 预留 */
	/// <summary>
	/// Only meaningful when the selector is 1; left null until select, unpack or load creates it,
	/// and pack fails with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL while it is null.
	/// </summary>
	public CSRideMedalAttr stRideMedalAttr;
	/// <summary>
	/// Only meaningful when the selector is 2, with the same lazy creation and the same null check
	/// in pack as stRideMedalAttr.
	/// </summary>
	public CSEngageRingAttr stEngageRingAttr;
	};
}
