/*
 * Serialises a record of small counters and 32-bit values, plus a list of up to five
 * FamilyGoodsData entries, to and from byte buffers. pack writes the leading scalars, then a
 * one-byte count, then that many entries (each packed by FamilyGoodsData itself), then four
 * trailing scalars. unpack reads the same layout and trusts the count, growing the array when
 * needed. load reads all five entry slots whatever the count says, after disabling endian
 * handling. visualize prints each field and each non-null entry, with entries one indent level
 * deeper.
 */
namespace net
{
	public class FamilyActData : IPackable, IUnpackable, tsf4g_csharp_interface
	{

		/// <summary>
		/// Declaration order matches wire order: two Int8 fields, seven Int32 fields, the goods
		/// count and its entries, two more Int32 fields, and two UInt8 fields.
		/// </summary>
		public sbyte iWaterCnt;
		public sbyte iWaterAward;
		public int iDaySalary;
		public int iGetTengSheAwardTime;
		public int iTaoNiActScore;
		public int iLastBreedHorseFinishTime;
		public int iLastTaoNiAwardTime;
		public int iLastBreedHorseAwardTime;
		public int iLastPlantTreeAwardTime;
		/// <summary>
		/// This is the number of meaningful entries in stFamilyGoods. pack, unpack and visualize
		/// reject values above 5. Only the first bGoodsNum entries pass through pack and unpack.
		/// </summary>
		public byte bGoodsNum;
		/// <summary>
		/// The constructor sets capacity 5. pack needs at least bGoodsNum elements here. unpack and
		/// load replace the array with a larger one when it is too short for what they read.
		/// </summary>
		public FamilyGoodsData[] stFamilyGoods;
		public int iTaoNiTaskID;
		public int iLastTaoNiFinishTime;
		public byte bTaoNiTargetCountryID;
		public byte bTaoNiQuality;
		public FamilyActData()
		{
			// Every slot gets its own FamilyGoodsData, so pack and load never reach a null slot in
			// a newly built object.
			this.stFamilyGoods = new FamilyGoodsData[5];
			for (int i=0; i<5; i++)
			{
				this.stFamilyGoods[i] = new FamilyGoodsData();
			}
		}
		/// <summary>
		/// Both versions are 1, so every cutVer given to pack, unpack or load, 0 included, is
		/// clamped to 1. That clamped value is what each FamilyGoodsData entry receives.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// This checks the array and size and packs into a TdrWriteBuf over it. It copies back
			// the buffer and used size only when packing succeeds.
			if (buffer == null ||
				buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();	
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			// The clamp runs before the BASEVERSION check, so the version passed to the entries
			// below is always the clamped one.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
				
			ret = destBuf.writeInt8(this.iWaterCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt8(this.iWaterAward);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iDaySalary);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iGetTengSheAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iTaoNiActScore);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iLastBreedHorseFinishTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iLastTaoNiAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iLastBreedHorseAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iLastPlantTreeAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count byte is written before it is checked. A count above 5 therefore fails with
			// TDR_ERR_REFER_SURPASS_COUNT after that byte is already in destBuf.
			ret = destBuf.writeUInt8(this.bGoodsNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(5 < this.bGoodsNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// An array shorter than the count fails with TDR_ERR_VAR_ARRAY_CONFLICT instead of
			// indexing past its end. For example, length 2 with bGoodsNum 3 fails here.
			if (this.stFamilyGoods.Length < this.bGoodsNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the counted prefix is written. With bGoodsNum 2, entries 0 and 1 are packed and
			// slots 2 to 4 are ignored, so the packed length grows with the count.
			for (int i=0; i<this.bGoodsNum; ++i)
			{
				ret = stFamilyGoods[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			// These fields come after the variable-length goods block, so their position in the
			// buffer moves with bGoodsNum.
			ret = destBuf.writeInt32(this.iTaoNiTaskID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeInt32(this.iLastTaoNiFinishTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(this.bTaoNiTargetCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = destBuf.writeUInt8(this.bTaoNiQuality);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			
			// usedSize is taken from srcBuf even when unpack failed.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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
			
			ret = srcBuf.readInt8(ref this.iWaterCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt8(ref this.iWaterAward);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iDaySalary);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iGetTengSheAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iTaoNiActScore);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iLastBreedHorseFinishTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iLastTaoNiAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iLastBreedHorseAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iLastPlantTreeAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count is stored before it is checked, so a rejected value above 5 stays in
			// bGoodsNum when the error is returned.
			ret = srcBuf.readUInt8(ref this.bGoodsNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			if(5 < this.bGoodsNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// If the current array is too short for the count, it is replaced by exactly bGoodsNum
			// fresh entries and the old entries are dropped. An array that is long enough is
			// reused, and slots past the count keep their old contents.
			if (this.stFamilyGoods.Length < this.bGoodsNum)
			{
				this.stFamilyGoods = new FamilyGoodsData[this.bGoodsNum];
				for (int i=0; i<this.bGoodsNum; ++i)
				{
					this.stFamilyGoods[i] = new FamilyGoodsData();
				}
			}
			// Reads exactly bGoodsNum entries, matching the counted prefix that pack writes. A
			// count of 0 reads none.
			for (int i=0; i<this.bGoodsNum; ++i)
			{
				ret = stFamilyGoods[i].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref this.iTaoNiTaskID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iLastTaoNiFinishTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bTaoNiTargetCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bTaoNiQuality);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();

			return ret;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load disables endian handling on srcBuf before reading. It also reads
			// a fixed five-entry block below instead of a counted one.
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
			
			ret = srcBuf.readInt8(ref this.iWaterCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt8(ref this.iWaterAward);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iDaySalary);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iGetTengSheAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iTaoNiActScore);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iLastBreedHorseFinishTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iLastTaoNiAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iLastBreedHorseAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iLastPlantTreeAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// The count is stored as read. The size of the entry block below does not depend on
			// it.
			ret = srcBuf.readUInt8(ref this.bGoodsNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// Any array shorter than 5 is replaced by five fresh entries, so every slot exists for
			// the fixed-size read.
			if (this.stFamilyGoods.Length < 5)
			{
				this.stFamilyGoods = new FamilyGoodsData[5];
				for (int i=0; i<5; ++i)
				{
					this.stFamilyGoods[i] = new FamilyGoodsData();
				}
			}
			// All five slots are loaded whatever bGoodsNum holds. With bGoodsNum 2, entries 2 to 4
			// are still read from srcBuf, so this layout always has the same length, unlike the
			// one unpack reads.
			for (int i=0; i<5; ++i)
			{
				ret = stFamilyGoods[i].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}
			
			ret = srcBuf.readInt32(ref this.iTaoNiTaskID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readInt32(ref this.iLastTaoNiFinishTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bTaoNiTargetCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			ret = srcBuf.readUInt8(ref this.bTaoNiQuality);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Builds the text in a fresh TdrVisualBuf and returns its contents even when visualize
			// stopped early on an error.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// The two sbyte fields and bGoodsNum are printed as two-digit hex, and the other
			// numbers in decimal.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iWaterCnt]",
				"0x{0:x2}", this.iWaterCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iWaterAward]",
				"0x{0:x2}", this.iWaterAward);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iDaySalary]",
				"{0:d}", this.iDaySalary);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iGetTengSheAwardTime]",
				"{0:d}", this.iGetTengSheAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTaoNiActScore]",
				"{0:d}", this.iTaoNiActScore);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iLastBreedHorseFinishTime]",
				"{0:d}", this.iLastBreedHorseFinishTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iLastTaoNiAwardTime]",
				"{0:d}", this.iLastTaoNiAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iLastBreedHorseAwardTime]",
				"{0:d}", this.iLastBreedHorseAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iLastPlantTreeAwardTime]",
				"{0:d}", this.iLastPlantTreeAwardTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bGoodsNum]",
				"0x{0:x2}", this.bGoodsNum);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// A count above 5 ends the output with TDR_ERR_REFER_SURPASS_COUNT after the count is
			// printed. No entries or trailing fields appear.
			if(5 < this.bGoodsNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i=0; i<this.bGoodsNum; ++i)
			{
			// Null slots are skipped without any output, so a missing entry does not stop the
			// printing.
			if (this.stFamilyGoods[i] == null)
			{
				continue;
			}
			// Prints an indexed header for the entry before the entry prints its own fields.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[stFamilyGoods]", i, true);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			// A negative indent is passed on unchanged. Otherwise each entry's fields go one level
			// deeper than this record's; for example, indent 2 gives entries indent 3.
			if (indent < 0)
			{
				ret = stFamilyGoods[i].visualize(ref destBuf, indent, separator);
			}
			else
			{
				ret = stFamilyGoods[i].visualize(ref destBuf, indent+1, separator);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iTaoNiTaskID]",
				"{0:d}", this.iTaoNiTaskID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[iLastTaoNiFinishTime]",
				"{0:d}", this.iLastTaoNiFinishTime);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			// Printed with "{0:d}", so these byte fields appear in decimal, unlike bGoodsNum
			// above.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bTaoNiTargetCountryID]",
				"{0:d}", this.bTaoNiTargetCountryID);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[bTaoNiQuality]",
				"{0:d}", this.bTaoNiQuality);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			return ret;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			// This checks only length and size before passing on. The overload below always
			// answers TDR_ERR_HAVE_NOT_SET_SIZEINFO, so no size is produced and sizeInfo is left
			// as passed.
			if (buffer.GetLength(0) == 0 ||
				size > buffer.GetLength(0))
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
	}
}
