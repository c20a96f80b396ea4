/*
 * Converts a count byte plus up to five nested CSOneTianmingMonster records to and from the TDR
 * binary format. Each entry goes through that type's own stream methods on the same buffer, so the
 * records sit back to back after the count. pack and unpack use bNum as the number of entries on
 * the wire and reject counts above 5. load reads bNum and then exactly five entries. The array
 * made in the constructor is reused across calls. visualize prints the count, then each of the
 * first bNum entries one indent level deeper.
 */
namespace net
{
	public class CSResTianmingInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		public byte bNum;
		/// <summary>
		/// Only the first bNum entries are packed, unpacked or printed. Slots past bNum keep
		/// whatever values they already had.
		/// </summary>
		public CSOneTianmingMonster[] astTianmingMonster;
		public CSResTianmingInfo()
		{
			// All five slots are filled up front, so the loops below can call into each element
			// without allocating.
			this.astTianmingMonster = new CSOneTianmingMonster[5];
			for (int i = 0; i < 5; i++)
			{
				this.astTianmingMonster[i] = new CSOneTianmingMonster();
			}
		}
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf,cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf,uint cutVer)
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

			// The count is written before it is checked, so a rejected bNum still leaves one byte
			// in destBuf. The byte[] wrapper then returns the error without updating usedSize.
			iRet = destBuf.writeUInt8(this.bNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			// bNum 6 fails with TDR_ERR_REFER_SURPASS_COUNT. bNum 3 passes and packs entries 0 to
			// 2, for 1 + 3 × 11 = 34 bytes.
			if ((5) < this.bNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Guards against the public array having been replaced by a shorter one. For example,
			// length 2 with bNum 3 returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the
			// end.
			if (this.astTianmingMonster.Length < this.bNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for (int i = 0; i < this.bNum; i++)
			{
				// Each entry gets the already clamped cutVer and writes into the same destBuf,
				// directly after the previous entry.
				iRet = this.astTianmingMonster[i].pack(ref destBuf,cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{ return iRet; }
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf,uint cutVer)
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

			iRet = srcBuf.readUInt8(ref this.bNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			// Counts above 5 are rejected before any entry is read.
			if ((5) < this.bNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array is replaced with exactly bNum fresh entries only when it is too short. A
			// longer array is kept, so reading bNum 2 into the default five slots leaves slots 2
			// to 4 holding older data.
			if (this.astTianmingMonster.Length < this.bNum)
			{
				this.astTianmingMonster = new CSOneTianmingMonster[this.bNum];
				for (int i = 0; i < this.bNum; i++)
				{
					this.astTianmingMonster[i] = new CSOneTianmingMonster();
				}
			}

			for (int i = 0; i < this.bNum; i++)
			{
				// Entries are decoded into the existing objects in wire order, 11 bytes each.
				iRet = this.astTianmingMonster[i].unpack(ref srcBuf,cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{ return iRet; }
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer,int size,ref int usedSize,uint cutVer)
		{
			if (buffer == null || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf,cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian(); // 关闭网络字节序的转换
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Here bNum does not bound the loop below. load reads the count byte plus five full
			// records, 1 + 5 × 11 = 56 bytes, whatever bNum holds.
			iRet = srcBuf.readUInt8(ref this.bNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			// If the array was shortened, five fresh slots are restored, because the loop below
			// reads exactly five.
			if (this.astTianmingMonster.Length < 5)
			{
				this.astTianmingMonster = new CSOneTianmingMonster[5];
				for (int i = 0; i < 5; i++)
				{
					this.astTianmingMonster[i] = new CSOneTianmingMonster();
				}
			}

			for (int i = 0; i < 5; i++)
			{
				iRet = this.astTianmingMonster[i].load(ref srcBuf,cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{ return iRet; }
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer,int indent,char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf,indent,separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// The count prints in hex, for example 3 as 0x03. A count above 5 then ends rendering
			// with TDR_ERR_REFER_SURPASS_COUNT after this line.
			iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[bNum]", "0x{0:x2}", this.bNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{ return iRet; }

			if ((5) < this.bNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i = 0; i < this.bNum; i++)
			{
				// A null slot is skipped without any output for it.
				if (this.astTianmingMonster[i] == null) { continue; }

				// Writes a header naming the array and index i before that entry's own fields.
				iRet = TdrBufUtil.printVariable(ref destBuf,indent, separator, "[astTianmingMonster]",i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{ return iRet; }

				// A negative indent is passed to the entries unchanged. Otherwise each entry is
				// rendered one level deeper, so indent 0 puts entry fields at 1.
				if (0 > indent)
				{
					iRet = this.astTianmingMonster[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = this.astTianmingMonster[i].visualize(ref destBuf,indent + 1, separator);
				}

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{ return iRet; }
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size,ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(destBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any reader, so sizeInfo is never set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
