/*
 * Defines three record types whose fields are written to and read from byte buffers as a fixed
 * sequence of 32-bit integers and nested records. Each type has three ways to move bytes: pack
 * writes, unpack reads, and load reads after turning off the read buffer's endian handling. Each
 * of these comes as a byte-array wrapper over a TdrWriteBuf or TdrReadBuf worker, and visualize
 * produces a text dump. PlayerCarryData nests SilverCarQuilityRandomInfo and SivercarData, and
 * PlayerBiaoshiData nests two OneBiaoshiData; the outer methods pass the same buffer and their
 * clamped version down, so one pass covers the whole tree. A reader must use the version the
 * writer used, because PlayerCarryData's layout changes with it.
 */
namespace net
{
	/// <summary>
	/// Mutable record of eight 32-bit integers followed by two nested records; its public fields
	/// are filled by unpack or load, or set directly before pack.
	/// </summary>
	public  class  PlayerCarryData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Creates both nested records up front, because pack, unpack, load and visualize call into
		/// them without checking for null; integer fields start at 0.
		/// </summary>
		public  PlayerCarryData()
		{
			stSilverCarQuilityRandomData = new SilverCarQuilityRandomInfo();
			stSivercarData = new SivercarData();
		}


		// ---------------------------------------- public member varabient -------------------------
		public  static readonly uint		BASEVERSION = 1;
		/// <summary>
		/// Highest layout version this type knows. A requested version of 0, or any version above
		/// 14, is treated as 14.
		/// </summary>
		public  static readonly uint		CURRVERSION = 14;
		/// <summary>
		/// First version in which iChangeNumToday is on the wire; for a lower version it is skipped
		/// when writing and set to 0 when reading.
		/// </summary>
		public  static readonly uint		VERSION_iChangeNumToday = 14;
		/// <summary>
		/// Same rule as the field above, applied to iLastChangeTime; both thresholds equal
		/// CURRVERSION, so a cutVer of 0 includes both fields.
		/// </summary>
		public  static readonly uint		VERSION_iLastChangeTime = 14;

		// ---------------------------------------- public method date

		public TdrError.ErrorType construct()
		{
			// Does nothing beyond reporting success; default field values come from the
			// constructor instead.
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Wraps the caller's array in a TdrWriteBuf limited to size bytes and delegates to the
		/// stream overload.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, and a size larger than the array, before any buffer
			// is built; buffer and usedSize are then left as they were.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf				destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType			iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are updated only on success, so after a failed write
				// usedSize still holds the caller's old value and must not be trusted.
				buffer	= destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Writes the integer fields in declaration order and then the two nested records. Each
		/// write's error is returned at once, so a failure leaves the buffer partly written.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Clamps the version: cutVer 0 becomes 14, cutVer 20 becomes 14, and cutVer 9 stays 9.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iLastCarryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iLastCarryTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iLastApplyTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iBiaoJuCarryTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iApplyNumToday);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Example: with cutVer 13 this field and the next are skipped, so six integers come
			// before the nested records instead of eight.
			if (VERSION_iChangeNumToday <= cutVer)
			{
				iRet = destBuf.writeInt32(iChangeNumToday);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			if (VERSION_iLastChangeTime <= cutVer)
			{
				iRet = destBuf.writeInt32(iLastChangeTime);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			iRet = destBuf.writeInt32(iFinishNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Passes on the already clamped version, which is at most 14; each nested type then
			// applies its own clamp against its own CURRVERSION.
			iRet = stSilverCarQuilityRandomData.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stSivercarData.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Unlike pack, this sets usedSize even when reading fails, reporting how far the read
		/// buffer advanced before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf				srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType			iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the same sequence that pack writes. cutVer must match the writer's: a stream
		/// written at 13 lacks two integers, and reading it as 14 would shift every later field,
		/// including the nested records.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iLastCarryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLastCarryTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLastApplyTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iBiaoJuCarryTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iApplyNumToday);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (VERSION_iChangeNumToday <= cutVer)
			{
				iRet = srcBuf.readInt32(ref iChangeNumToday);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else
			{
				// Fields absent from older layouts are reset to 0, so a value from an earlier read
				// into this same instance cannot survive.
				iChangeNumToday = 0;
			}

			if (VERSION_iLastChangeTime <= cutVer)
			{
				iRet = srcBuf.readInt32(ref iLastChangeTime);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else
			{
				iLastChangeTime = 0;
			}

			iRet = srcBuf.readInt32(ref iFinishNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Nested records are read from the same buffer position that the integers left off at,
			// so their order here must mirror pack.
			iRet = stSilverCarQuilityRandomData.unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stSivercarData.unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Same checks and usedSize reporting as the unpack wrapper, but delegates to load.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf				srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType			iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public	TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Turns off the read buffer's endian handling before any field is read. Apart from
			// this call and calling load on the nested records, the body matches unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iLastCarryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLastCarryTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLastApplyTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iBiaoJuCarryTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iApplyNumToday);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (VERSION_iChangeNumToday <= cutVer)
			{
				iRet = srcBuf.readInt32(ref iChangeNumToday);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else
			{
				iChangeNumToday = 0;
			}

			if (VERSION_iLastChangeTime <= cutVer)
			{
				iRet = srcBuf.readInt32(ref iLastChangeTime);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

			}
			else
			{
				iLastChangeTime = 0;
			}

			iRet = srcBuf.readInt32(ref iFinishNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Calls load, not unpack, on the nested record, so the nested type also reads with
			// endian handling turned off.
			iRet = stSilverCarQuilityRandomData.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stSivercarData.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Renders into a new TdrVisualBuf and returns its text even when an error stopped
		/// rendering part way, so the string may be incomplete.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf				destBuf = new TdrVisualBuf();
			TdrError.ErrorType			iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints every integer field in decimal under its bracketed name, including the two
		/// version-14 fields regardless of version. Each nested record then gets a header line
		/// followed by its own fields.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastCarryID]", "{0:d}", iLastCarryID);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastCarryTime]", "{0:d}", iLastCarryTime);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastApplyTime]", "{0:d}", iLastApplyTime);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBiaoJuCarryTime]", "{0:d}", iBiaoJuCarryTime);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iApplyNumToday]", "{0:d}", iApplyNumToday);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iChangeNumToday]", "{0:d}", iChangeNumToday);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastChangeTime]", "{0:d}", iLastChangeTime);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishNum]", "{0:d}", iFinishNum);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSilverCarQuilityRandomData]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// A negative indent is passed to the nested record unchanged, while a non-negative one
			// grows by one level; for example, indent 2 prints the nested fields at 3.
			if (0 > indent)
			{
				iRet = stSilverCarQuilityRandomData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stSilverCarQuilityRandomData.visualize(ref destBuf, indent + 1, separator);
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSivercarData]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > indent)
			{
				iRet = stSivercarData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stSivercarData.visualize(ref destBuf, indent + 1, separator);
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks the array length and size, then wraps the array and defers to the stream
		/// overload.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf				srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType			iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading anything, and leaves sizeInfo as
		/// passed in.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		// ---------------------------------------- member varabient -------------------------

		public int iLastCarryID;
		public int iLastCarryTime;
		public int iLastApplyTime;
		public int iBiaoJuCarryTime;
		public int iApplyNumToday;
		/// <summary>
		/// On the wire only when the version is at least 14; see VERSION_iChangeNumToday.
		/// </summary>
		public int iChangeNumToday;
		public int iLastChangeTime;
		/// <summary>
		/// Last integer written, placed after both version-gated fields and before the nested
		/// records.
		/// </summary>
		public int iFinishNum;
		/// <summary>
		/// Packed after iFinishNum and before stSivercarData; it must be non-null whenever any
		/// pack, unpack, load or visualize method runs.
		/// </summary>
		public SilverCarQuilityRandomInfo stSilverCarQuilityRandomData;
		public SivercarData stSivercarData;
	}
}

namespace net
{
	/// <summary>
	/// Flat record of three 32-bit integers with a single layout version; PlayerBiaoshiData uses it
	/// twice.
	/// </summary>
	public  class  OneBiaoshiData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public  OneBiaoshiData()
		{
		}


		// ---------------------------------------- public member varabient -------------------------
		public  static readonly uint		BASEVERSION = 1;
		/// <summary>
		/// BASEVERSION and CURRVERSION are both 1, so every cutVer ends up as 1 and the layout
		/// never varies; for example, 14 passed down from a parent is lowered to 1.
		/// </summary>
		public  static readonly uint		CURRVERSION = 1;

		// ---------------------------------------- public method date

		public TdrError.ErrorType construct()
		{
			// Reports success without changing anything; the integers already default to 0.
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Validates the array and size, writes through a TdrWriteBuf, and updates buffer and
		/// usedSize only when the write succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf				destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType			iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer	= destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Writes iKillZaCheNum, iProtectSilvercarNum and iScore in that order, stopping at the
		/// first failed write.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iKillZaCheNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iProtectSilvercarNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Validates the array and size, reads through a TdrReadBuf, and reports the bytes consumed
		/// even when the read failed.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf				srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType			iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Reads the three integers in the order pack writes them. A failed read returns at once,
		/// leaving any integers read before it already assigned.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iKillZaCheNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iProtectSilvercarNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf				srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType			iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Matches unpack except that it first turns off the read buffer's endian handling.
		/// </summary>
		public	TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iKillZaCheNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iProtectSilvercarNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Returns the rendered text along with the error code, even if rendering stopped early.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf				destBuf = new TdrVisualBuf();
			TdrError.ErrorType			iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Prints the three integers at the given indent with no nested levels; the parent decides
		/// the indent.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillZaCheNum]", "{0:d}", iKillZaCheNum);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProtectSilvercarNum]", "{0:d}", iProtectSilvercarNum);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iScore]", "{0:d}", iScore);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks only the array length and size before delegating.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf				srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType			iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		// ---------------------------------------- member varabient -------------------------

		public int iKillZaCheNum;
		public int iProtectSilvercarNum;
		public int iScore;
	}
}

namespace net
{
	/// <summary>
	/// Record of nine 32-bit integers: two leading integers, two OneBiaoshiData records of three
	/// integers each, then iLastResetTotalDataTime.
	/// </summary>
	public  class  PlayerBiaoshiData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Builds both nested records so that every serialization and visualize path can call into
		/// them directly.
		/// </summary>
		public  PlayerBiaoshiData()
		{
			stLastBiaoshiData = new OneBiaoshiData();
			stTotalBiaoshiData = new OneBiaoshiData();
		}


		// ---------------------------------------- public member varabient -------------------------
		public  static readonly uint		BASEVERSION = 1;
		/// <summary>
		/// Single layout version; a cutVer of 0 or above 1 becomes 1 here and is passed down
		/// unchanged.
		/// </summary>
		public  static readonly uint		CURRVERSION = 1;

		// ---------------------------------------- public method date

		public TdrError.ErrorType construct()
		{
			// Reports success only; it does not reset or allocate anything.
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Same wrapper contract as the other types: buffer and usedSize change only after a
		/// successful write.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf				destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType			iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer	= destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}

		/// <summary>
		/// Wire order is iLastCarryID, iLastTotalScore, stLastBiaoshiData, stTotalBiaoshiData, then
		/// iLastResetTotalDataTime. The trailing integer follows the nested records, so moving it
		/// would misalign data written in the current order.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = destBuf.writeInt32(iLastCarryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iLastTotalScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Both nested records share one type, so swapping these two calls would exchange the
			// last and total values with no error reported.
			iRet = stLastBiaoshiData.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stTotalBiaoshiData.pack(ref destBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iLastResetTotalDataTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Reports usedSize whether or not reading succeeded.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf				srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType			iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Mirrors pack field for field. The nested records consume three integers each before
		/// iLastResetTotalDataTime is read.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iLastCarryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLastTotalScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stLastBiaoshiData.unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stTotalBiaoshiData.unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLastResetTotalDataTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Validates the array and size, then delegates to the load overload and reports the bytes
		/// consumed.
		/// </summary>
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf				srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType			iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Turns off endian handling, then reads as unpack does; the nested load calls repeat that
		/// step on the same buffer.
		/// </summary>
		public	TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iLastCarryID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLastTotalScore);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stLastBiaoshiData.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stTotalBiaoshiData.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLastResetTotalDataTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Returns the text produced so far along with the error code.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf				destBuf = new TdrVisualBuf();
			TdrError.ErrorType			iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/// <summary>
		/// Unlike PlayerCarryData, a plain integer is printed after the nested records, back at the
		/// outer indent.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType			iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastCarryID]", "{0:d}", iLastCarryID);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastTotalScore]", "{0:d}", iLastTotalScore);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stLastBiaoshiData]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// A negative indent stays as it is, and a non-negative one is increased by one for the
			// nested fields; the same rule applies to the second record below.
			if (0 > indent)
			{
				iRet = stLastBiaoshiData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stLastBiaoshiData.visualize(ref destBuf, indent + 1, separator);
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTotalBiaoshiData]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			if (0 > indent)
			{
				iRet = stTotalBiaoshiData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stTotalBiaoshiData.visualize(ref destBuf, indent + 1, separator);
			}

			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastResetTotalDataTime]", "{0:d}", iLastResetTotalDataTime);
			if (iRet  != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		/// <summary>
		/// Checks the array length and size, then delegates.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf				srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType			iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case without reading the buffer.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		// ---------------------------------------- member varabient -------------------------

		public int iLastCarryID;
		public int iLastTotalScore;
		/// <summary>
		/// Written before stTotalBiaoshiData. Both are created by the constructor and must stay
		/// non-null for every pack, unpack, load and visualize call.
		/// </summary>
		public OneBiaoshiData stLastBiaoshiData;
		public OneBiaoshiData stTotalBiaoshiData;
		/// <summary>
		/// Written last, after both nested records, although it is declared with the other
		/// integers.
		/// </summary>
		public int iLastResetTotalDataTime;
	}
}
