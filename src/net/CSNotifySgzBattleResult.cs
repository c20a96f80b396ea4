/*
 * Converts a record of four scalar fields and two nested structures to and from a TDR byte buffer,
 * and renders it as indented text. Each byte-array method checks the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and hands off to the buffer overload. That overload clamps the
 * version, then handles the scalars and the two nested structures in one fixed order. pack, unpack
 * and load must keep that order identical, or a round trip misreads every later field. Every step
 * returns the first error code it meets and skips the rest.
 */
namespace net
{
	public class CSNotifySgzBattleResult : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		public byte bWin;

		public ushort nPersonalKill;

		public uint dwLegionKill;

		public int iConsumeTime;

		public SgzBattleAward stSgzBattleAward;

		public SgzBattleKillRank stSgzBattleKillRank;

		/// <summary>
		/// Creates both nested structures up front, because pack, unpack, load and visualize call
		/// straight into them and would throw on a null field.
		/// </summary>
		public CSNotifySgzBattleResult()
		{
			stSgzBattleAward = new SgzBattleAward();
			stSgzBattleKillRank = new SgzBattleKillRank();
		}

		/// <summary>
		/// Returns success and leaves every field as it is, so it does not reset an instance for
		/// reuse.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array: a 16-byte array with
			// size 32 returns TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
			if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// buffer and usedSize are replaced only on success; after a failure the caller
				// keeps its old usedSize, even though earlier fields may already sit in the array.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return errorType;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// A version of 0, or one above CURRVERSION, becomes CURRVERSION. With both constants
			// at 1, cutVer 0 and cutVer 7 each become 1, so the BASEVERSION test below cannot fail
			// until one of the constants changes.
			if (cutVer == 0u || CSNotifySgzBattleResult.CURRVERSION < cutVer)
			{
				cutVer = CSNotifySgzBattleResult.CURRVERSION;
			}
			if (CSNotifySgzBattleResult.BASEVERSION > cutVer)
			{
				errorType = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return errorType;
			}
			// Scalars go out in declaration order (byte, ushort, uint, int), and unpack and load
			// read them back in exactly this order.
			errorType = destBuf.writeUInt8(this.bWin);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = destBuf.writeUInt16(this.nPersonalKill);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = destBuf.writeUInt32(this.dwLegionKill);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = destBuf.writeInt32(this.iConsumeTime);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// The nested structures follow the scalars and receive the clamped cutVer, not the
			// value the caller passed in.
			errorType = this.stSgzBattleAward.pack(ref destBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = this.stSgzBattleKillRank.pack(ref destBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.unpack(ref srcBuf, cutVer);
			// Unlike pack, this sets usedSize from the reader even when an error is returned.
			usedSize = srcBuf.getUsedSize();
			return errorType;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// This is the same clamp as in pack, so a packer and an unpacker given the same cutVer
			// agree on the layout.
			if (cutVer == 0u || CSNotifySgzBattleResult.CURRVERSION < cutVer)
			{
				cutVer = CSNotifySgzBattleResult.CURRVERSION;
			}
			if (CSNotifySgzBattleResult.BASEVERSION > cutVer)
			{
				errorType = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return errorType;
			}
			errorType = srcBuf.readUInt8(ref this.bWin);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt16(ref this.nPersonalKill);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt32(ref this.dwLegionKill);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = srcBuf.readInt32(ref this.iConsumeTime);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// The nested structures are filled in place: they are the instances made by the
			// constructor, not new ones.
			errorType = this.stSgzBattleAward.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = this.stSgzBattleKillRank.unpack(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errorType = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return errorType;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This is the only difference from unpack. The reader has disableEndian called before
			// the version clamp, and the same reader is then passed to the nested load calls.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CSNotifySgzBattleResult.CURRVERSION < cutVer)
			{
				cutVer = CSNotifySgzBattleResult.CURRVERSION;
			}
			if (CSNotifySgzBattleResult.BASEVERSION > cutVer)
			{
				errorType = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
				return errorType;
			}
			errorType = srcBuf.readUInt8(ref this.bWin);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt16(ref this.nPersonalKill);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = srcBuf.readUInt32(ref this.dwLegionKill);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = srcBuf.readInt32(ref this.iConsumeTime);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = this.stSgzBattleAward.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = this.stSgzBattleKillRank.load(ref srcBuf, cutVer);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
			// The string is assigned even when an error stops printing partway, so it may hold
			// only the leading fields.
			buffer = destBuf.getVisualBuf();
			return errorType;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			// bWin prints as two hex digits, so 1 shows as 0x01; the other scalars print in
			// decimal.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bWin]", "0x{0:x2}", new object[]
			{
				this.bWin
			});
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nPersonalKill]", "{0:d}", new object[]
			{
				this.nPersonalKill
			});
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLegionKill]", "{0:d}", new object[]
			{
				this.dwLegionKill
			});
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iConsumeTime]", "{0:d}", new object[]
			{
				this.iConsumeTime
			});
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			// A header line names the nested structure, and its fields then print one level
			// deeper. Indent 2 becomes 3, while a negative indent is passed on unchanged.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSgzBattleAward]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = this.stSgzBattleAward.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = this.stSgzBattleAward.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stSgzBattleKillRank]", true);
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			if (0 > indent)
			{
				errorType = this.stSgzBattleKillRank.visualize(ref destBuf, indent, separator);
			}
			else
			{
				errorType = this.stSgzBattleKillRank.visualize(ref destBuf, indent + 1, separator);
			}
			if (errorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return errorType;
			}
			return errorType;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// Checks the length and size the same way pack does, then builds a reader only to call
			// the overload below.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			return this.getSizeInfo(srcBuf, ref sizeInfo);
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo untouched,
			// so a record's length cannot be learned from this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
