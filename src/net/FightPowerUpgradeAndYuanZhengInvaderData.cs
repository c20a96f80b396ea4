/*
 * Three records are serialized to and from TDR byte buffers: an award entry, an activity record
 * that nests two bounded arrays of that entry, and a standalone record of five integers. Each type
 * writes its fields in declaration order with pack and reads them back in the same order with
 * unpack or load. Reordering any of these reads or writes breaks compatibility with data already
 * produced. The byte-array overloads check the array, wrap it in a TdrWriteBuf or TdrReadBuf and
 * delegate to the buffer overload, so nested records share one cursor. visualize renders the same
 * fields as text, and every step returns at the first non-success error code.
 */
using System;

namespace net
{
	/// <summary>
	/// Award entry made of one 64-bit value and two 32-bit values. It is the element type of both
	/// arrays in FightPowerUpgradeActData.
	/// </summary>
	public class FightPowerUpgradeAwardEntry : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Serialized first, as a 64-bit integer. pack, unpack, load and visualize all depend on
		/// this position.
		/// </summary>
		public long llUpgradeCount;
		public int iAwardIndex;
		public int iAwardTime;

		public FightPowerUpgradeAwardEntry()
		{
		}

		/// <summary>
		/// BASEVERSION and CURRVERSION are equal, so the effective cut version is always 14. A
		/// cutVer of 0 or anything above 14 is replaced by 14, while 1 to 13 fails with
		/// TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 14;
		public static readonly uint CURRVERSION = 14;

		/// <summary>
		/// There are no fields to reset here, so this returns success and leaves the current values
		/// as they are.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Rejects a null or empty array and a size larger than the array, then packs through a
		/// TdrWriteBuf limited to size bytes. buffer and usedSize are reassigned only on success,
		/// so after a failure usedSize keeps the caller's value.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} 

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer is reassigned to the array the writer reports as its start, and usedSize
				// to the number of bytes the writer consumed.
				buffer = destBuf.getBeginPtr();

				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the three fields in declaration order after normalizing cutVer. A failed write
		/// returns at once, and any fields written before it stay in destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 selects the current version, and a request newer than this type knows
			// is capped to CURRVERSION.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
			iRet = destBuf.writeInt64(llUpgradeCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32(iAwardIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32(iAwardTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			return iRet;
		}

		/// <summary>
		/// usedSize is set from the reader even when unpacking fails, so it reports how far reading
		/// got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the fields in the order pack writes them. If a read fails partway, fields read
		/// before it keep their new values and later fields are left as they were.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
			iRet = srcBuf.readInt64(ref llUpgradeCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iAwardIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iAwardTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			return iRet;
		}

		/// <summary>
		/// Performs the same checks as unpack, but delegates to load.
		/// </summary>
		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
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
		/// Differs from unpack only in calling disableEndian on the shared reader before reading.
		/// Nested records therefore call it again on a reader their parent already configured.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
			iRet = srcBuf.readInt64(ref llUpgradeCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iAwardIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iAwardTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			return iRet;
		}

		/// <summary>
		/// Builds text in a fresh TdrVisualBuf and hands it back through buffer even when printing
		/// fails partway, so a caller may receive partial output.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints each field under its bracketed name with format {0:d}, in wire order, and stops
		/// at the first error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llUpgradeCount]", "{0:d}", llUpgradeCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardIndex]", "{0:d}", iAwardIndex);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAwardTime]", "{0:d}", iAwardTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	

			return iRet;
		}

		/// <summary>
		/// Checks the array, wraps it in a reader and asks the overload below, which always answers
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO. As a result, sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
				
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// No size-info field is defined for this record, so this returns the error code
		/// unconditionally and leaves sizeInfo as the caller passed it.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	/// <summary>
	/// Activity record holding a time, two 64-bit totals and two bounded award lists. Each list is
	/// a count followed by up to eight FightPowerUpgradeAwardEntry records.
	/// </summary>
	public class FightPowerUpgradeActData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iPlayerActTime;
		public long llFightPower;
		public long llArmeritAdd;
		/// <summary>
		/// Number of valid entries in astFightPowerAward. It must stay within 0 to 8 for pack,
		/// unpack and visualize to succeed.
		/// </summary>
		public int iFightPowerAwardCount;
		/// <summary>
		/// The constructor gives this array eight entries. unpack replaces it only when it is
		/// shorter than the incoming count, and load makes it at least eight long.
		/// </summary>
		public FightPowerUpgradeAwardEntry[] astFightPowerAward;
		/// <summary>
		/// Plays the same role as iFightPowerAwardCount, with the same 0 to 8 range, for
		/// astArmeritAward.
		/// </summary>
		public int iArmeritAwardCount;
		public FightPowerUpgradeAwardEntry[] astArmeritAward;

		/// <summary>
		/// Pre-fills both arrays with eight empty entries, so pack, unpack and load can index any
		/// slot up to the maximum count without meeting a null.
		/// </summary>
		public FightPowerUpgradeActData()
		{
			astFightPowerAward = new FightPowerUpgradeAwardEntry[8];
			for (int i = 0; i < 8; ++i)
			{
				astFightPowerAward[i] = new FightPowerUpgradeAwardEntry();
			}

			astArmeritAward = new FightPowerUpgradeAwardEntry[8];
			for (int i = 0; i < 8; ++i)
			{
				astArmeritAward[i] = new FightPowerUpgradeAwardEntry();
			}
		}

		/// <summary>
		/// Both versions are 14, and the same cutVer is passed down to every nested entry, whose
		/// versions are also 14. One accepted value therefore covers the whole record.
		/// </summary>
		public static readonly uint BASEVERSION = 14;
		public static readonly uint CURRVERSION = 14;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Follows the same buffer contract as the entry's pack: buffer and usedSize change only
		/// when the whole record, nested entries included, has been written.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} 

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();

				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes the three scalars, then each list as a 32-bit count followed by exactly that many
		/// entries. For example, counts 2 and 0 produce the scalars, count 2, two entries, count 0,
		/// and nothing more.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
			iRet = destBuf.writeInt32(iPlayerActTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt64(llFightPower);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt64(llArmeritAdd);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32(iFightPowerAwardCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// These checks run after the count is already in destBuf. An out-of-range count
			// therefore fails with the count written but none of its entries.
			if (0 > iFightPowerAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (8 < iFightPowerAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Catches an array replaced by a shorter one: a count of 5 with a 3-element array
			// returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
			if (astFightPowerAward.Length < iFightPowerAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Only the first iFightPowerAwardCount entries are written; slots beyond the count are
			// not serialized.
			for (int i = 0; i < iFightPowerAwardCount; ++i)
			{
								
				iRet = astFightPowerAward[i].pack(ref destBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
									
			// The second list starts right after the last written entry of the first, so its
			// offset depends on the first count.
			iRet = destBuf.writeInt32(iArmeritAwardCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iArmeritAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (8 < iArmeritAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (astArmeritAward.Length < iArmeritAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i = 0; i < iArmeritAwardCount; ++i)
			{
								
				iRet = astArmeritAward[i].pack(ref destBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
					
			return iRet;
		}

		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Mirrors pack: the count read from the stream decides how many entries follow, and it is
		/// checked against 0 to 8 before any entry is read.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
			iRet = srcBuf.readInt32(ref iPlayerActTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt64(ref llFightPower);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt64(ref llArmeritAdd);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iFightPowerAwardCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iFightPowerAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (8 < iFightPowerAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Reallocates only when the current array cannot hold the count. Otherwise existing
			// entries are overwritten in place, and slots past the count keep what they held
			// before.
			if (astFightPowerAward.Length < iFightPowerAwardCount)
			{
				astFightPowerAward = new FightPowerUpgradeAwardEntry[iFightPowerAwardCount];
				for (int i = 0; i < iFightPowerAwardCount; ++i)
				{
					astFightPowerAward[i] = new FightPowerUpgradeAwardEntry();
				}
			}

			// Every entry reads from the same srcBuf, so each iteration advances the shared
			// position by one entry.
			for (int i = 0; i < iFightPowerAwardCount; ++i)
			{
								
				iRet = astFightPowerAward[i].unpack(ref srcBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
									
			iRet = srcBuf.readInt32(ref iArmeritAwardCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iArmeritAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (8 < iArmeritAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Uses the same reuse rule as the first list. A 6-element array with count 8 becomes
			// eight fresh entries, while count 3 on an 8-element array reuses slots 0 to 2.
			if (astArmeritAward.Length < iArmeritAwardCount)
			{
				astArmeritAward = new FightPowerUpgradeAwardEntry[iArmeritAwardCount];
				for (int i = 0; i < iArmeritAwardCount; ++i)
				{
					astArmeritAward[i] = new FightPowerUpgradeAwardEntry();
				}
			}

			for (int i = 0; i < iArmeritAwardCount; ++i)
			{
								
				iRet = astArmeritAward[i].unpack(ref srcBuf, cutVer);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
					
			return iRet;
		}

		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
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
		/// Unlike unpack, load treats both lists as fixed-size: after each count it always reads
		/// eight entries, whatever the count says. With iFightPowerAwardCount read as 2, the reader
		/// still consumes eight entries before reading iArmeritAwardCount.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
			iRet = srcBuf.readInt32(ref iPlayerActTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt64(ref llFightPower);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt64(ref llArmeritAdd);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			// The count is stored as read; load itself does not compare it to 0 to 8 and does not
			// use it to limit the loop.
			iRet = srcBuf.readInt32(ref iFightPowerAwardCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			{
				// Grows the array to eight slots if needed, since the loop below indexes all eight
				// regardless of the count.
				if (astFightPowerAward.Length < 8)
				{
					astFightPowerAward = new FightPowerUpgradeAwardEntry[8];
					for (int i = 0; i < 8; ++i)
					{
						astFightPowerAward[i] = new FightPowerUpgradeAwardEntry();
					}
				}

				for (int i = 0; i < 8; ++i)
				{
							
					// Each nested load calls disableEndian on this same reader again before
					// reading its fields.
					iRet = astFightPowerAward[i].load(ref srcBuf, cutVer);

					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
									
			// The second count sits after all eight slots of the first list, not after
			// iFightPowerAwardCount entries as in unpack.
			iRet = srcBuf.readInt32(ref iArmeritAwardCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			{
				if (astArmeritAward.Length < 8)
				{
					astArmeritAward = new FightPowerUpgradeAwardEntry[8];
					for (int i = 0; i < 8; ++i)
					{
						astArmeritAward[i] = new FightPowerUpgradeAwardEntry();
					}
				}

				// Again reads all eight slots, so a load always consumes two counts plus sixteen
				// entries after the scalars.
				for (int i = 0; i < 8; ++i)
				{
							
					iRet = astArmeritAward[i].load(ref srcBuf, cutVer);

					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
			}
					
			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints the scalars, then for each list its count, an index header per entry and the
		/// entry's own fields. A count outside 0 to 8 stops output with an error after the count
		/// itself has been printed.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPlayerActTime]", "{0:d}", iPlayerActTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llFightPower]", "{0:d}", llFightPower);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llArmeritAdd]", "{0:d}", llArmeritAdd);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

				
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFightPowerAwardCount]", "{0:d}", iFightPowerAwardCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iFightPowerAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (8 < iFightPowerAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < iFightPowerAwardCount; ++i)
			{
				// Null slots within the count are skipped without output, so the printed indices
				// can have gaps.
				if (null == astFightPowerAward[i])
				{
					continue;
				}
									
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astFightPowerAward]", i, true);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			
				// A negative indent is passed to the nested entry unchanged. Otherwise the entry
				// is printed one level deeper than this record.
				if (0 > indent)
				{
					iRet = astFightPowerAward[i].visualize(ref destBuf, indent, separator);

					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				else
				{
					iRet = astFightPowerAward[i].visualize(ref destBuf, indent + 1, separator);

					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}

			}
									
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iArmeritAwardCount]", "{0:d}", iArmeritAwardCount);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iArmeritAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (8 < iArmeritAwardCount)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Handles the second list with the same steps, after the first list has been fully
			// printed.
			for (int i = 0; i < iArmeritAwardCount; ++i)
			{
				if (null == astArmeritAward[i])
				{
					continue;
				}
									
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astArmeritAward]", i, true);

				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

			
				if (0 > indent)
				{
					iRet = astArmeritAward[i].visualize(ref destBuf, indent, separator);

					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}
				else
				{
					iRet = astArmeritAward[i].visualize(ref destBuf, indent + 1, separator);

					if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
					{
						return iRet;
					}
				}

			}
	

			return iRet;
		}

		/// <summary>
		/// Checks the array, wraps it and delegates. The overload below always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
				
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// No size-info field is defined for this record either, so every call returns this error
		/// code.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	/// <summary>
	/// Flat record of five 32-bit integers with no nested data or arrays, serialized in declaration
	/// order.
	/// </summary>
	public class FamilyYuanZhengInvaderData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iTime;
		public int iCurrStep;
		public int iAlreadyKilled;
		public int iKillBoss;
		public int iBeautyNo;

		public FamilyYuanZhengInvaderData()
		{
		}

		/// <summary>
		/// Both versions are 1, so cutVer 0 and any larger value, such as 5, are normalized to 1
		/// before reading or writing.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// Same contract as the other byte-array pack overloads: buffer and usedSize are reassigned
		/// only after all five values are written.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			} 

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();

				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		/// <summary>
		/// Writes iTime, iCurrStep, iAlreadyKilled, iKillBoss and iBeautyNo in that order, each as
		/// a 32-bit value.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
			iRet = destBuf.writeInt32(iTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32(iCurrStep);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32(iAlreadyKilled);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32(iKillBoss);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = destBuf.writeInt32(iBeautyNo);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			return iRet;
		}

		/// <summary>
		/// usedSize is taken from the reader whether or not unpacking succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// Reads the five values in pack order. A short buffer stops at the first failed read, and
		/// later fields are not assigned by this call.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
			iRet = srcBuf.readInt32(ref iTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iCurrStep);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iAlreadyKilled);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iKillBoss);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iBeautyNo);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			return iRet;
		}

		/// <summary>
		/// Performs the same checks as unpack, then delegates to load.
		/// </summary>
		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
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
		/// Calls disableEndian on the reader first, then reads the same five values in the same
		/// order as unpack.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
							
			iRet = srcBuf.readInt32(ref iTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iCurrStep);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iAlreadyKilled);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iKillBoss);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			iRet = srcBuf.readInt32(ref iBeautyNo);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
					
			return iRet;
		}

		/// <summary>
		/// Returns whatever text was built, even if the nested visualize failed partway.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		/// <summary>
		/// Prints the five fields in wire order with format {0:d}, returning at the first error
		/// from TdrBufUtil.printVariable.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
		
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", iTime);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCurrStep]", "{0:d}", iCurrStep);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAlreadyKilled]", "{0:d}", iAlreadyKilled);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillBoss]", "{0:d}", iKillBoss);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBeautyNo]", "{0:d}", iBeautyNo);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
	

			return iRet;
		}

		/// <summary>
		/// Checks the array, wraps it and delegates to the overload below, which always reports
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
				
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// This record defines no size-info field, so the error code is returned and sizeInfo keeps
		/// its incoming value.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

}
