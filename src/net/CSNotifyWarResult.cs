/*
 * Holds the outcome data of a war: five one-byte country values, two silver totals, a nested
 * WarKillRank, up to ten WarAchieve entries with their count, and three per-player counters. pack
 * and unpack move these fields through TdrWriteBuf and TdrReadBuf in one fixed order, and nested
 * records serialize themselves into the same shared buffer. The byte-array overloads only validate
 * arguments and wrap the array. load reads the same layout but calls disableEndian first and
 * always reads ten achievement entries, where unpack reads exactly bCnt. visualize prints every
 * field, indenting nested records one level deeper.
 */
namespace net
{
	public class CSNotifyWarResult : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so any cutVer passed in is normalized to 1 and handed unchanged to
		/// the nested records.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;
		public static readonly uint CURRVERSION = 1u;
		public byte bWinCountry;
		public byte bAttCountry;
		public byte bAttAllyCountry;
		public byte bDefCountry;
		public byte bDefAllyCountry;
		public int iAttackCountrySilver;
		public int iDefenceCountrySilver;
		public WarKillRank stWarKillRank;
		/// <summary>
		/// Number of stWarAchieve entries carried by pack and unpack. Both accept only values from
		/// 0 to 10.
		/// </summary>
		public sbyte bCnt;
		public WarAchieve[] stWarAchieve;
		public int iKillNum;
		public int iAssistKillNum;
		public int iRank;
		public CSNotifyWarResult()
		{
			this.stWarKillRank = new WarKillRank();
			// Pre-fills all ten slots so pack, load and visualize find non-null entries without
			// allocating.
			this.stWarAchieve = new WarAchieve[10];
			for (int i = 0; i < 10; i++)
			{
				this.stWarAchieve[i] = new WarAchieve();
			}
		}
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType result = this.pack(ref tdrWriteBuf, cutVer);
			// buffer and usedSize are updated only when packing succeeds.
			if (result == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tdrWriteBuf.getBeginPtr();
				usedSize = tdrWriteBuf.getUsedSize();
			}
			return result;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			// For example, a cutVer of 0 or 3 becomes 1 before any field is written.
			if (cutVer == 0u || CSNotifyWarResult.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyWarResult.CURRVERSION;
			}
			if (CSNotifyWarResult.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Fields go out in the order unpack and load read them back: the five country bytes,
			// two 32-bit silver totals, the kill rank, the count, the achievements, then the three
			// 32-bit counters. Changing the order here without changing both readers breaks the
			// layout.
			result = destBuf.writeUInt8(this.bWinCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(this.bAttCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(this.bAttAllyCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(this.bDefCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeUInt8(this.bDefAllyCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iAttackCountrySilver);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iDefenceCountrySilver);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The nested record writes itself into the same destBuf, so its bytes sit between the
			// silver totals and the count.
			result = this.stWarKillRank.pack(ref destBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The count byte is written before it is range-checked. If a check below fails, that
			// byte is already in destBuf, but the wrapper leaves usedSize unchanged.
			result = destBuf.writeInt8(this.bCnt);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// bCnt must lie in 0 to 10. For example, -1 gives TDR_ERR_MINUS_REFER_VALUE and 11
			// gives TDR_ERR_REFER_SURPASS_COUNT.
			if (0 > this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// If stWarAchieve has been replaced by a shorter array, packing stops with
			// TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past its end. For example, length 2
			// with bCnt 3 fails here.
			if (this.stWarAchieve.Length < (int)this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first bCnt entries are written. With bCnt 0 no achievement bytes appear,
			// and the counters follow the count byte directly.
			for (int i = 0; i < (int)this.bCnt; i++)
			{
				result = this.stWarAchieve[i].pack(ref destBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			result = destBuf.writeInt32(this.iKillNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iAssistKillNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = destBuf.writeInt32(this.iRank);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.unpack(ref tdrReadBuf, cutVer);
			// usedSize reflects the reader position even on failure.
			usedSize = tdrReadBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSNotifyWarResult.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyWarResult.CURRVERSION;
			}
			if (CSNotifyWarResult.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readUInt8(ref this.bWinCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bAttCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bAttAllyCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bDefCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bDefAllyCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iAttackCountrySilver);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iDefenceCountrySilver);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = this.stWarKillRank.unpack(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt8(ref this.bCnt);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The incoming count gets the same 0 to 10 check before it is used to size or index
			// the array.
			if (0 > this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// A too-short array is replaced by one of exactly bCnt fresh entries. Otherwise the
			// existing array is reused, and slots at or past bCnt keep whatever they held before.
			if (this.stWarAchieve.Length < (int)this.bCnt)
			{
				this.stWarAchieve = new WarAchieve[(int)this.bCnt];
				for (int i = 0; i < (int)this.bCnt; i++)
				{
					this.stWarAchieve[i] = new WarAchieve();
				}
			}
			// Each entry reads itself from the shared srcBuf, so the reader moves past every
			// achievement in turn before the counters are read.
			for (int i = 0; i < (int)this.bCnt; i++)
			{
				result = this.stWarAchieve[i].unpack(ref srcBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			result = srcBuf.readInt32(ref this.iKillNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iAssistKillNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iRank);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType result = this.load(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return result;
		}
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSNotifyWarResult.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyWarResult.CURRVERSION;
			}
			if (CSNotifyWarResult.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			result = srcBuf.readUInt8(ref this.bWinCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bAttCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bAttAllyCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bDefCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readUInt8(ref this.bDefAllyCountry);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iAttackCountrySilver);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iDefenceCountrySilver);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Uses the nested record's load rather than unpack, keeping the whole read on the load
			// path.
			result = this.stWarKillRank.load(ref srcBuf, cutVer);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Here bCnt is stored as read, with no range check, and does not control how many
			// achievements follow.
			result = srcBuf.readInt8(ref this.bCnt);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Ensures at least ten slots exist for the fixed ten-entry read. A longer array is
			// kept, and only its first ten entries are filled.
			if (this.stWarAchieve.Length < 10)
			{
				this.stWarAchieve = new WarAchieve[10];
				for (int i = 0; i < 10; i++)
				{
					this.stWarAchieve[i] = new WarAchieve();
				}
			}
			// Reads exactly ten entries whatever bCnt says. For example, with bCnt 2 the reader
			// still consumes all ten achievement records.
			for (int i = 0; i < 10; i++)
			{
				result = this.stWarAchieve[i].load(ref srcBuf, cutVer);
				if (result != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return result;
				}
			}
			result = srcBuf.readInt32(ref this.iKillNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iAssistKillNum);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = srcBuf.readInt32(ref this.iRank);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			// The string is assigned from the visual buffer even when printing stops early with an
			// error.
			TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return result;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType result = TdrError.ErrorType.TDR_NO_ERROR;
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWinCountry]", "0x{0:x2}", new object[]
			{
				this.bWinCountry
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttCountry]", "0x{0:x2}", new object[]
			{
				this.bAttCountry
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttAllyCountry]", "0x{0:x2}", new object[]
			{
				this.bAttAllyCountry
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDefCountry]", "0x{0:x2}", new object[]
			{
				this.bDefCountry
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDefAllyCountry]", "0x{0:x2}", new object[]
			{
				this.bDefAllyCountry
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAttackCountrySilver]", "{0:d}", new object[]
			{
				this.iAttackCountrySilver
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDefenceCountrySilver]", "{0:d}", new object[]
			{
				this.iDefenceCountrySilver
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// Prints the [stWarKillRank] label, then the record itself one indent level deeper. A
			// negative indent is passed through unchanged.
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWarKillRank]", true);
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			if (0 > indent)
			{
				result = this.stWarKillRank.visualize(ref destBuf, indent, separator);
			}
			else
			{
				result = this.stWarKillRank.visualize(ref destBuf, indent + 1, separator);
			}
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", new object[]
			{
				this.bCnt
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			// The count is range-checked again so the loop below never goes past index 9.
			if (0 > this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}
			if (10 < this.bCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < (int)this.bCnt; i++)
			{
				// Null slots are skipped without output, and each printed entry is labelled with
				// its index i.
				if (this.stWarAchieve[i] != null)
				{
					result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stWarAchieve]", i, true);
					if (result != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return result;
					}
					if (0 > indent)
					{
						result = this.stWarAchieve[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						result = this.stWarAchieve[i].visualize(ref destBuf, indent + 1, separator);
					}
					if (result != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return result;
					}
				}
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillNum]", "{0:d}", new object[]
			{
				this.iKillNum
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAssistKillNum]", "{0:d}", new object[]
			{
				this.iAssistKillNum
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			result = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRank]", "{0:d}", new object[]
			{
				this.iRank
			});
			if (result != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return result;
			}
			return result;
		}
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Unlike the other byte-array entry points, this one does not test buffer for null
			// before reading its length.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType sizeInfo2 = this.getSizeInfo(srcBuf, ref sizeInfo);
			return sizeInfo2;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never assigns sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
