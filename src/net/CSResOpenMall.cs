
/*
 * Carries a response made of a tab count, iTabCnt, and up to 10 MallPageInfo entries, and converts
 * it to and from a byte stream. pack and unpack store the count as one byte and then handle only
 * the first iTabCnt entries. load reads the count and then exactly 10 entries, with endian
 * handling turned off. The byte[] overloads check the array and delegate to these stream methods,
 * and visualize prints the count followed by each non-null entry in use.
 */
namespace net
{
	public class CSResOpenMall : IPackable, IUnpackable, tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Number of entries in astTabItemArr that pack, unpack and visualize use; values above 10
		/// make them return TDR_ERR_REFER_SURPASS_COUNT.
		/// </summary>
		public byte iTabCnt;

		/// <summary>
		/// Entry storage; the constructor fills all 10 slots, and unpack may replace the array with
		/// a longer one.
		/// </summary>
		public MallPageInfo[] astTabItemArr;

		public CSResOpenMall()
		{
			// Pre-allocates the maximum of 10 entries so that load and any count up to 10 find
			// non-null slots.
			this.astTabItemArr = new MallPageInfo[10];
			for (int i = 0; i < 10; i++)
			{
				this.astTabItemArr[i] = new MallPageInfo();
			}
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			return eErrorType;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Refuses a null or empty array or an oversized size; on success the writer's buffer
			// and used size go back to the caller.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf tdrWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType eErrorType = pack(ref tdrWriteBuf, cutVer);
			if (eErrorType == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tdrWriteBuf.getBeginPtr();
				usedSize = tdrWriteBuf.getUsedSize();
			}
			return eErrorType;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSResOpenMall.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSResOpenMall.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSResOpenMall.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count byte is written before it is range-checked, so when the check fails it is
			// already in destBuf.
			eErrorType = destBuf.writeUInt8(this.iTabCnt);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			if ((int)this.iTabCnt > 10)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Stops with TDR_ERR_VAR_ARRAY_CONFLICT when the array holds fewer entries than the
			// count claims, for example 3 entries with iTabCnt 5.
			if (this.astTabItemArr.Length < (int)this.iTabCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Only the first iTabCnt entries are written; entries past the count stay out of the
			// stream.
			for (int i = 0; i < (int)this.iTabCnt; i++)
			{
				eErrorType = this.astTabItemArr[i].pack(ref destBuf, cutVer);
				if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return eErrorType;
				}
			}
			return eErrorType;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eErrorType = this.unpack(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return eErrorType;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSResOpenMall.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSResOpenMall.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSResOpenMall.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			eErrorType = srcBuf.readUInt8(ref this.iTabCnt);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			if ((int)this.iTabCnt > 10)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Grows the array to exactly iTabCnt fresh entries when it is too short; a longer
			// array is kept, and its entries past the count keep their old values.
			if (this.astTabItemArr.Length < (int)this.iTabCnt)
			{
				this.astTabItemArr = new MallPageInfo[(int)this.iTabCnt];
				for (int i = 0; i < (int)this.iTabCnt; i++)
				{
					this.astTabItemArr[i] = new MallPageInfo();
				}
			}
			for (int i = 0; i < (int)this.iTabCnt; i++)
			{
				eErrorType = this.astTabItemArr[i].unpack(ref srcBuf, cutVer);
				if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return eErrorType;
				}
			}
			return eErrorType;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eErrorType = this.load(ref tdrReadBuf, cutVer);
			usedSize = tdrReadBuf.getUsedSize();
			return eErrorType;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || (ulong)CSResOpenMall.CURRVERSION < (ulong)((long)cutVer))
			{
				cutVer = CSResOpenMall.CURRVERSION;
			}
			if ((ulong)cutVer < (ulong)CSResOpenMall.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// load does not check iTabCnt against 10; it is stored as read.
			eErrorType = srcBuf.readUInt8(ref this.iTabCnt);
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			// Makes sure 10 entries exist, because load reads all 10 whatever the count says.
			if (this.astTabItemArr.Length < 10)
			{
				this.astTabItemArr = new MallPageInfo[10];
				for (int i = 0; i < 10; i++)
				{
					this.astTabItemArr[i] = new MallPageInfo();
				}
			}
			// Reads all 10 entries in turn, so a count of 2 still consumes every slot's bytes from
			// srcBuf.
			for (int i = 0; i < 10; i++)
			{
				eErrorType = this.astTabItemArr[i].load(ref srcBuf, cutVer);
				if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return eErrorType;
				}
			}
			return eErrorType;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tdrVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType eErrorType = this.visualize(ref tdrVisualBuf, indent, separator);
			buffer = tdrVisualBuf.getVisualBuf();
			return eErrorType;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType eErrorType = TdrError.ErrorType.TDR_NO_ERROR;
			eErrorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTabCnt]", "{0:d}", new object[]
			{
				this.iTabCnt
			});
			if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return eErrorType;
			}
			// Range-checks the count after printing it, so for a count over 10 the count line is
			// output before the error returns.
			if ((int)this.iTabCnt > 10)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			for (int i = 0; i < (int)this.iTabCnt; i++)
			{
				// Skips null slots, printing a header with the index i only for entries that
				// exist, then the entry one indent level deeper unless indent is negative.
				if (this.astTabItemArr[i] != null)
				{
					eErrorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTabItemArr]", i, true);
					if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return eErrorType;
					}
					if (indent < 0)
					{
						eErrorType = this.astTabItemArr[i].visualize(ref destBuf, indent, separator);
					}
					else
					{
						eErrorType = this.astTabItemArr[i].visualize(ref destBuf, indent + 1, separator);
					}
					if (eErrorType != TdrError.ErrorType.TDR_NO_ERROR)
					{
						return eErrorType;
					}
				}
			}
			return eErrorType;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf tdrReadBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType eErrorType = this.getSizeInfo(tdrReadBuf, ref sizeInfo);
			return eErrorType;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always reports that size info is not set; sizeInfo is left as passed.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
