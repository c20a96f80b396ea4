/*
 * Holds a reward record made of two integer amounts and up to three CSGuanduAwardUnit entries, and
 * converts it to and from TDR byte buffers and a readable text dump. The byte[] overloads of pack,
 * unpack and load only check the array and wrap it in a TdrWriteBuf or TdrReadBuf, then call the
 * buffer overloads. Those write or read the three ints in field order and then pass the same
 * buffer to each CSGuanduAwardUnit, so the units follow directly after the ints. pack and unpack
 * transfer only iItemCnt units, while load always reads all three slots. visualize walks the same
 * fields and nests each unit one indent level deeper.
 */
namespace net
{
	public class CSGuanduAwardInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iBattleRongYu;
		public int iBindSilver;
		/// <summary>
		/// Number of leading astItemInfo entries that pack, unpack and visualize treat as present;
		/// those methods reject values below 0 or above 3.
		/// </summary>
		public int iItemCnt;
		/// <summary>
		/// Starts with a fixed capacity of 3 slots from the constructor; unpack and load may swap
		/// in a new array when the current one is too short for what they are about to read.
		/// </summary>
		public CSGuanduAwardUnit[] astItemInfo;

		public CSGuanduAwardInfo()
		{
			// Every slot is filled so that pack and load can call into any of the 3 units without
			// a null check.
			this.astItemInfo = new CSGuanduAwardUnit[3];
			for(int i = 0; i < 3; i++)
			{
				this.astItemInfo[i] = new CSGuanduAwardUnit();
			}
		}

		/// <summary>
		/// With BASEVERSION and CURRVERSION both 1, the version clamp in pack, unpack and load
		/// turns any cutVer into 1, so the too-small branch is not taken for any input.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty buffer, or a size larger than the array, is refused before any
			// TdrWriteBuf is made.
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType error = this.pack(ref destBuf, cutVer);
			if(error == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Only on success are buffer and usedSize replaced with the writer's start array
				// and byte count; on any error the caller's values are left as they were.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return error;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the current version, and anything newer than CURRVERSION is
			// lowered to it; for example, 0 and 7 both become 1.
			if(cutVer == 0 || CSGuanduAwardInfo.CURRVERSION < cutVer)
			{
				cutVer = CSGuanduAwardInfo.CURRVERSION;
			}

			if(CSGuanduAwardInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = destBuf.writeInt32(this.iBattleRongYu);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = destBuf.writeInt32(this.iBindSilver);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			// The count is written before its range is checked, so a count of 4 fails with
			// TDR_ERR_REFER_SURPASS_COUNT after 12 bytes are already in destBuf.
			error = destBuf.writeInt32(this.iItemCnt);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			if(this.iItemCnt < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if(this.iItemCnt > 3)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if(this.astItemInfo.Length < this.iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Units follow the three header ints with nothing between them; with iItemCnt 2 and
			// 10-byte units the record is 12 + 2 * 10 = 32 bytes.
			for(int i = 0; i < this.iItemCnt; i++)
			{
				error = this.astItemInfo[i].pack(ref destBuf, cutVer);
				if(error != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return error;
				}
			}

			return error;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, so it shows how far reading got before the
			// error.
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CSGuanduAwardInfo.CURRVERSION < cutVer)
			{
				cutVer = CSGuanduAwardInfo.CURRVERSION;
			}

			if(CSGuanduAwardInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = srcBuf.readInt32(ref this.iBattleRongYu);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iBindSilver);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iItemCnt);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			if(this.iItemCnt < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if(this.iItemCnt > 3)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is replaced only when it is too short for the count, and then with exactly
			// iItemCnt fresh units; a longer array is kept, and its slots beyond the count keep
			// their earlier contents.
			if(this.astItemInfo.Length < this.iItemCnt)
			{
				this.astItemInfo = new CSGuanduAwardUnit[this.iItemCnt];
				for(int i = 0; i < this.iItemCnt; i++)
				{
					this.astItemInfo[i] = new CSGuanduAwardUnit();
				}
			}

			for(int i = 0; i < this.iItemCnt; i++)
			{
				error = this.astItemInfo[i].unpack(ref srcBuf, cutVer);
				if(error != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return error;
				}
			}
			return error;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load reads a different layout from unpack, and it first switches off endian handling
			// on srcBuf through disableEndian.
			srcBuf.disableEndian();
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			if(cutVer == 0 || CSGuanduAwardInfo.CURRVERSION < cutVer)
			{
				cutVer = CSGuanduAwardInfo.CURRVERSION;
			}

			if(CSGuanduAwardInfo.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			error = srcBuf.readInt32(ref this.iBattleRongYu);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = srcBuf.readInt32(ref this.iBindSilver);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			// Unlike unpack, load does not range check the count it reads.
			error = srcBuf.readInt32(ref this.iItemCnt);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			if(this.astItemInfo.Length < 3)
			{
				this.astItemInfo = new CSGuanduAwardUnit[3];
				for(int i = 0; i < 3; i++)
				{
					this.astItemInfo[i] = new CSGuanduAwardUnit();
				}
			}

			// All 3 slots are read whatever iItemCnt says, so a loaded record takes 12 + 3 * 10 =
			// 42 bytes.
			for(int i = 0; i < 3; i++)
			{
				error = this.astItemInfo[i].load(ref srcBuf, cutVer);
				if(error != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return error;
				}
			}
			return error;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType error = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return error;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleRongYu]", "{0:d}",this.iBattleRongYu);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBindSilver]", "{0:d}",this.iBindSilver);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}",this.iItemCnt);
			if(error != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return error;
			}

			if(this.iItemCnt < 0)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if(this.iItemCnt > 3)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for(int i = 0; i < this.iItemCnt; i++)
			{
				// Null slots are skipped without error, so the dump lists only the units that
				// exist.
				if(this.astItemInfo[i] == null)
				{
					continue;
				}

				error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemInfo]", i, true);
				if(error != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return error;
				}

				// A negative indent is passed through unchanged rather than incremented, so nested
				// units print at the same indent as the parent.
				if(indent < 0)
				{
					error =     this.astItemInfo[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					error =     this.astItemInfo[i].visualize(ref destBuf, indent+1, separator);
				}
				if(error != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return error;
				}
			}
			return error;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
			return error;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always reports that no size information is configured; the byte[] overload only
			// validates its arguments before reaching this.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
