/*
 * Describes one ranking entry and moves it between objects and bytes with the Tdr buffer types.
 * pack writes each of the three text fields as a 4-byte length followed by the zero-terminated
 * bytes, filling in the length once the string is written; unpack reads that layout and checks
 * each length against the remaining input, the field's maximum and the position of the zero. load
 * instead reads a fixed-width layout where every string takes its full maximum size without a
 * length prefix. The array overloads validate and delegate, and visualize prints every field.
 */
namespace net
{
	public class MACROS_RANK_PROTO
	{
		/// <summary>
		/// RankDesc sizes its arrays, loops and length checks with the literal values 72, 100 and 2
		/// rather than these constants, so a change here must be mirrored there.
		/// </summary>
		public const int MAX_RANK_NAME_LEN = 72;

		public const int MAX_RANK_TIPS_LEN = 100;

		public const int MAX_RECORD_NUM_ARRAY_CNT = 2;

		public MACROS_RANK_PROTO()
		{
		}
	}

	public class RankDesc : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Allocates each string at its maximum width and the record list at two entries, the sizes
		/// the encode and decode methods expect; unpack and load reallocate a string array only
		/// when it is shorter than what they need.
		/// </summary>
		public RankDesc()
		{
			this.szRankName = new byte[72];
			this.szClassName = new byte[72];
			this.szRankTips = new byte[100];
			this.aRecordNumList = new uint[2];
		}

		public static readonly uint BASEVERSION = 1U;

		public static readonly uint CURRVERSION = 1U;

		public uint dwRankType;

		/// <summary>
		/// Maximum bytes of szRankName including its terminating zero, so at most 71 text bytes can
		/// be packed.
		/// </summary>
		public static readonly uint LENGTH_szRankName = 72U;

		/// <summary>
		/// Zero-terminated name; pack writes only the bytes before the length cstrlen reports, then
		/// a single zero.
		/// </summary>
		public byte[] szRankName;

		/// <summary>
		/// szClassName follows the same 72-byte rule as szRankName.
		/// </summary>
		public static readonly uint LENGTH_szClassName = 72U;

		public byte[] szClassName;

		public uint dwNoDataTextID;

		/// <summary>
		/// szRankTips allows up to 99 text bytes plus the terminating zero.
		/// </summary>
		public static readonly uint LENGTH_szRankTips = 100U;

		public byte[] szRankTips;

		/// <summary>
		/// Expected to hold two entries; every method here loops over exactly two values.
		/// </summary>
		public uint[] aRecordNumList;

		/// <summary>
		/// bRankScope and bHideCurrRank are moved as single bytes and printed in hex.
		/// </summary>
		public byte bRankScope;

		public byte bHideCurrRank;

		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error_type = TdrError.ErrorType.TDR_NO_ERROR;
			return error_type;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType error_type;
			// A null or empty array, or a size past its end, is refused before the writer is
			// built.
			if ((buffer == null || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
			error_type = this.pack(ref tdrWriteBuf, cutVer);
			// buffer and usedSize change only when the whole record packed without error.
			if (error_type == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tdrWriteBuf.getBeginPtr();
				usedSize = tdrWriteBuf.getUsedSize();
			}
			return error_type;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error_type;
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or anything above CURRVERSION becomes CURRVERSION; for example 9 becomes 1,
			// so every field is written.
			if (cutVer == 0 || RankDesc.CURRVERSION < cutVer)
			{
				cutVer = RankDesc.CURRVERSION;
			}
			if (RankDesc.BASEVERSION <= cutVer)
			{
				error_type1 = destBuf.writeUInt32(this.dwRankType);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				// Save where the 4-byte length slot starts, reserve it, and note where the string
				// bytes begin; the slot is filled afterwards because the length is only known once
				// the string is written.
				int usedSize = destBuf.getUsedSize();
				error_type1 = destBuf.reserve(4);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				int num = destBuf.getUsedSize();
				int num1 = TdrTypeUtil.cstrlen(this.szRankName);
				// The text plus its zero must fit in 72 bytes, so a cstrlen of 72 or more is
				// refused and 71 is the largest accepted.
				if (num1 >= 72)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				error_type1 = destBuf.writeCString(this.szRankName, num1);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				// The terminating zero is written separately, since writeCString above wrote only
				// the text bytes.
				error_type1 = destBuf.writeUInt8((byte)0);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				// The stored length runs from after the slot to the current end, text plus zero.
				// Example: name abc has cstrlen 3, four bytes are written, and 4 goes into the
				// slot saved at usedSize.
				int usedSize1 = destBuf.getUsedSize() - num;
				error_type1 = destBuf.writeUInt32((uint)usedSize1, usedSize);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				int num2 = destBuf.getUsedSize();
				error_type1 = destBuf.reserve(4);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				int num3 = destBuf.getUsedSize();
				int num4 = TdrTypeUtil.cstrlen(this.szClassName);
				if (num4 >= 72)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				error_type1 = destBuf.writeCString(this.szClassName, num4);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				error_type1 = destBuf.writeUInt8((byte)0);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				int usedSize2 = destBuf.getUsedSize() - num3;
				// Fills the class name's length into the slot saved at num2, using the same
				// text-plus-zero count.
				error_type1 = destBuf.writeUInt32((uint)usedSize2, num2);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				error_type1 = destBuf.writeUInt32(this.dwNoDataTextID);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				int num5 = destBuf.getUsedSize();
				error_type1 = destBuf.reserve(4);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				int num6 = destBuf.getUsedSize();
				int num7 = TdrTypeUtil.cstrlen(this.szRankTips);
				// Tips are limited to 99 text bytes, one fewer than their 100-byte field.
				if (num7 >= 100)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
				}
				error_type1 = destBuf.writeCString(this.szRankTips, num7);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				error_type1 = destBuf.writeUInt8((byte)0);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				int usedSize3 = destBuf.getUsedSize() - num6;
				error_type1 = destBuf.writeUInt32((uint)usedSize3, num5);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				// The two record counts are written in index order after the tips.
				for (int i = 0; i < 2; i++)
				{
					error_type1 = destBuf.writeUInt32(this.aRecordNumList[i]);
					if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
					{
						error_type = error_type1;
						return error_type;
					}
				}
				// The two trailing single-byte fields come last; the result of the final write is
				// the method's result.
				error_type1 = destBuf.writeUInt8(this.bRankScope);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
				}
				else
				{
					error_type1 = destBuf.writeUInt8(this.bHideCurrRank);
					if (error_type1 == TdrError.ErrorType.TDR_NO_ERROR)
					{
						error_type = error_type1;
					}
					else
					{
						error_type = error_type1;
					}
				}
			}
			else
			{
				error_type = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			return error_type;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType error_type;
			if ((buffer == null || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			error_type = this.unpack(ref tdrReadBuf, cutVer);
			// usedSize is set from the reader even when decoding fails partway.
			usedSize = tdrReadBuf.getUsedSize();
			return error_type;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error_type;
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || RankDesc.CURRVERSION < cutVer)
			{
				cutVer = RankDesc.CURRVERSION;
			}
			if (RankDesc.BASEVERSION <= cutVer)
			{
				// Fields are assigned as they are read, so after an error every field before the
				// failing one already holds its new value.
				error_type1 = srcBuf.readUInt32(ref this.dwRankType);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				uint num = (uint)0;
				// Each string is preceded by a 4-byte length counting the text plus its zero.
				error_type1 = srcBuf.readUInt32(ref num);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				// The declared length must fit in the unread input; this check runs before the
				// array is touched.
				if ((uint)num > srcBuf.getLeftSize())
				{
					return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
				}
				// Reallocate only when the current array is too short and the length is within 72;
				// a larger length fails with TDR_ERR_STR_LEN_TOO_BIG. With the constructor's
				// 72-byte array no reallocation happens.
				if ((uint)num > this.szRankName.GetLength(0))
				{
					if ((uint)num <= (int)RankDesc.LENGTH_szRankName)
					{
						this.szRankName = new byte[(long)num];
					}
					else
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
					}
				}
				// A length of 0 could not hold even the zero, and it is refused before num - 1 is
				// used as an index below.
				if ((uint)1 > (uint)num)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
				}
				error_type1 = srcBuf.readCString(ref this.szRankName, (int)num);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				// The last byte read must be zero and no earlier byte may be zero. Example: length
				// 4 with abc plus zero passes; ab plus two zeros gives cstrlen 2, and 3 is not 4,
				// so it fails.
				if (this.szRankName[(int)num - 1] != 0)
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				else if ((long)num != (long)(TdrTypeUtil.cstrlen(this.szRankName) + 1))
				{
					return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
				}
				else
				{
					num = (uint)0;
					error_type1 = srcBuf.readUInt32(ref num);
					if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
					{
						error_type = error_type1;
						return error_type;
					}
					// Same length, size and terminator checks for szClassName against its own
					// 72-byte limit.
					if ((uint)num > srcBuf.getLeftSize())
					{
						return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
					}
					if ((uint)num > this.szClassName.GetLength(0))
					{
						if ((uint)num <= (int)RankDesc.LENGTH_szClassName)
						{
							this.szClassName = new byte[(long)num];
						}
						else
						{
							return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
						}
					}
					if ((uint)1 > (uint)num)
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
					}
					error_type1 = srcBuf.readCString(ref this.szClassName, (int)num);
					if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
					{
						error_type = error_type1;
						return error_type;
					}
					if (this.szClassName[(int)num - 1] != 0)
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
					else if ((long)num != (long)(TdrTypeUtil.cstrlen(this.szClassName) + 1))
					{
						return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
					}
					else
					{
						// dwNoDataTextID sits between the class name and the tips, matching the
						// order pack writes.
						error_type1 = srcBuf.readUInt32(ref this.dwNoDataTextID);
						if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
						{
							error_type = error_type1;
							return error_type;
						}
						num = (uint)0;
						error_type1 = srcBuf.readUInt32(ref num);
						if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
						{
							error_type = error_type1;
							return error_type;
						}
						// Same checks again for szRankTips, whose limit is 100.
						if ((uint)num > srcBuf.getLeftSize())
						{
							return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
						}
						if ((uint)num > this.szRankTips.GetLength(0))
						{
							if ((uint)num <= (int)RankDesc.LENGTH_szRankTips)
							{
								this.szRankTips = new byte[(long)num];
							}
							else
							{
								return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
							}
						}
						if ((uint)1 > (uint)num)
						{
							return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
						}
						error_type1 = srcBuf.readCString(ref this.szRankTips, (int)num);
						if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
						{
							error_type = error_type1;
							return error_type;
						}
						if (this.szRankTips[(int)num - 1] != 0)
						{
							return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
						}
						else if ((long)num != (long)(TdrTypeUtil.cstrlen(this.szRankTips) + 1))
						{
							return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
						}
						else
						{
							// The two record counts follow the tips, then the two single-byte
							// fields.
							for (int i = 0; i < 2; i++)
							{
								error_type1 = srcBuf.readUInt32(ref this.aRecordNumList[i]);
								if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
								{
									error_type = error_type1;
									return error_type;
								}
							}
							error_type1 = srcBuf.readUInt8(ref this.bRankScope);
							if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
							{
								error_type = error_type1;
							}
							else
							{
								error_type1 = srcBuf.readUInt8(ref this.bHideCurrRank);
								if (error_type1 == TdrError.ErrorType.TDR_NO_ERROR)
								{
									error_type = error_type1;
								}
								else
								{
									error_type = error_type1;
								}
							}
						}
					}
				}
			}
			else
			{
				error_type = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			return error_type;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType error_type;
			if ((buffer == null || buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			error_type = this.load(ref tdrReadBuf, cutVer);
			// usedSize is set from the reader whatever the result.
			usedSize = tdrReadBuf.getUsedSize();
			return error_type;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error_type;
			// disableEndian is applied to the caller's reader, passed by ref, before any field is
			// read.
			srcBuf.disableEndian();
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || RankDesc.CURRVERSION < cutVer)
			{
				cutVer = RankDesc.CURRVERSION;
			}
			if (RankDesc.BASEVERSION <= cutVer)
			{
				error_type1 = srcBuf.readUInt32(ref this.dwRankType);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				// load reads the fixed layout, where each string takes its full width with no
				// length prefix. Example: the whole record spans 4 + 72 + 72 + 4 + 100 + 8 + 1 + 1
				// = 262 bytes.
				int num = 72;
				// An array shorter than the 72-byte width is replaced with a full-size one before
				// reading.
				if (this.szRankName.GetLength(0) < num)
				{
					this.szRankName = new byte[(long)RankDesc.LENGTH_szRankName];
				}
				// Unlike unpack, load does not test where the terminating zero falls within these
				// bytes.
				error_type1 = srcBuf.readCString(ref this.szRankName, num);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				int num1 = 72;
				if (this.szClassName.GetLength(0) < num1)
				{
					this.szClassName = new byte[(long)RankDesc.LENGTH_szClassName];
				}
				error_type1 = srcBuf.readCString(ref this.szClassName, num1);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				error_type1 = srcBuf.readUInt32(ref this.dwNoDataTextID);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				// szRankTips is read the same way with its 100-byte width.
				int num2 = 100;
				if (this.szRankTips.GetLength(0) < num2)
				{
					this.szRankTips = new byte[(long)RankDesc.LENGTH_szRankTips];
				}
				error_type1 = srcBuf.readCString(ref this.szRankTips, num2);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
				for (int i = 0; i < 2; i++)
				{
					error_type1 = srcBuf.readUInt32(ref this.aRecordNumList[i]);
					if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
					{
						error_type = error_type1;
						return error_type;
					}
				}
				error_type1 = srcBuf.readUInt8(ref this.bRankScope);
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
				}
				else
				{
					error_type1 = srcBuf.readUInt8(ref this.bHideCurrRank);
					if (error_type1 == TdrError.ErrorType.TDR_NO_ERROR)
					{
						error_type = error_type1;
					}
					else
					{
						error_type = error_type1;
					}
				}
			}
			else
			{
				error_type = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			return error_type;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrError.ErrorType error_type;
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			error_type = this.visualize(ref tdrVisualBuf, indent, separator);
			buffer = tdrVisualBuf.getVisualBuf();
			return error_type;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error_type;
			TdrError.ErrorType error_type1 = TdrError.ErrorType.TDR_NO_ERROR;
			// Numbers print in decimal and the three strings go through printString.
			error_type1 = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwRankType]", "{0:d}", new object[] { this.dwRankType });
			if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
			{
				error_type = error_type1;
				return error_type;
			}
			error_type1 = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankName]", this.szRankName);
			if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
			{
				error_type = error_type1;
				return error_type;
			}
			error_type1 = TdrBufUtil.printString(ref destBuf, indent, separator, "[szClassName]", this.szClassName);
			if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
			{
				error_type = error_type1;
				return error_type;
			}
			error_type1 = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNoDataTextID]", "{0:d}", new object[] { this.dwNoDataTextID });
			if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
			{
				error_type = error_type1;
				return error_type;
			}
			error_type1 = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRankTips]", this.szRankTips);
			if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
			{
				error_type = error_type1;
				return error_type;
			}
			// Writes the array header, then both values, each followed by a space, then one
			// separator to end the row.
			error_type1 = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aRecordNumList]", (long)2);
			if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
			{
				error_type = error_type1;
				return error_type;
			}
			for (int i = 0; i < 2; i++)
			{
				error_type1 = destBuf.sprintf("{0:d} ", new object[] { this.aRecordNumList[i] });
				if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
				{
					error_type = error_type1;
					return error_type;
				}
			}
			error_type1 = destBuf.sprintf("{0}", new object[] { separator });
			if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
			{
				error_type = error_type1;
				return error_type;
			}
			// Bytes are shown as two hex digits with a 0x prefix; for example 5 prints as 0x05.
			error_type1 = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRankScope]", "0x{0:x2}", new object[] { this.bRankScope });
			if (error_type1 != TdrError.ErrorType.TDR_NO_ERROR)
			{
				error_type = error_type1;
				return error_type;
			}
			error_type1 = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHideCurrRank]", "0x{0:x2}", new object[] { this.bHideCurrRank });
			if (error_type1 == TdrError.ErrorType.TDR_NO_ERROR)
			{
				error_type = error_type1;
			}
			else
			{
				error_type = error_type1;
			}
			return error_type;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType error_type;
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			// Builds a reader over the first size bytes and defers to the overload below.
			error_type = this.getSizeInfo(tdrReadBuf, ref sizeInfo);
			return error_type;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so sizeInfo is left
			// unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
