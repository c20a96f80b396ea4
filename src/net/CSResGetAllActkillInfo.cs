/*
 * Holds a count byte, bActCnt, and an array of ActkillInfo records, and serializes the count
 * followed by the records, handing each record to ActkillInfo's own pack, unpack, load and
 * visualize. The constructor fills 47 slots, the same capacity that pack, unpack and visualize
 * enforce on bActCnt. pack and unpack process only the first bActCnt entries, while load always
 * processes all 47 slots whatever the count. The cutVer clamped here is passed down unchanged to
 * every element.
 */
namespace net
{
	public class CSResGetAllActkillInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both version constants are 1, so the cutVer given to each element is also 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		/// <summary>
		/// Number of leading entries in astActkillInfo that pack, unpack and visualize treat as
		/// present; it must not exceed 47.
		/// </summary>
		public byte bActCnt;

		public ActkillInfo[] astActkillInfo;

		public CSResGetAllActkillInfo()
		{
			// Prefills all 47 slots with fresh records, so pack can index any entry up to the
			// capacity.
			this.astActkillInfo = new ActkillInfo[47];
			for (int i = 0; i < 47; i++)
			{
				this.astActkillInfo[i] = new ActkillInfo();
			}
		}

		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
				// Only on success are the caller's array reference and usedSize replaced.
				if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
				{
					buffer = destBuf.getBeginPtr();
					usedSize = destBuf.getUsedSize();
				}
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSResGetAllActkillInfo.CURRVERSION < cutVer)
			{
				cutVer = net.CSResGetAllActkillInfo.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSResGetAllActkillInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// The count byte is written before it is checked, so a rejected count still leaves
				// that byte in destBuf.
				errorType = destBuf.writeUInt8(this.bActCnt);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					// Counts above the capacity are refused: 47 passes, while 48 returns
					// TDR_ERR_REFER_SURPASS_COUNT.
					if (47 < (int)this.bActCnt)
					{
						result = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					}
					else
					{
						// Covers a caller-assigned array shorter than the count, for example 5
						// slots with bActCnt 8.
						if (this.astActkillInfo.Length < (int)this.bActCnt)
						{
							result = TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
						}
						else
						{
							// Only the first bActCnt entries are written; with bActCnt 3, entries
							// 0 to 2 go out. A count of 0 writes just the count byte and returns
							// that write's code.
							for (int i = 0; i < (int)this.bActCnt; i++)
							{
								errorType = this.astActkillInfo[i].pack(ref destBuf, cutVer);
								if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
								{
									result = errorType;
									return result;
								}
							}
							result = errorType;
						}
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.unpack(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSResGetAllActkillInfo.CURRVERSION < cutVer)
			{
				cutVer = net.CSResGetAllActkillInfo.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSResGetAllActkillInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readUInt8(ref this.bActCnt);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					// The same capacity check as pack, applied to the count just read from the
					// stream.
					if (47 < (int)this.bActCnt)
					{
						result = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
					}
					else
					{
						if (this.astActkillInfo.Length < (int)this.bActCnt)
						{
							// A too-short array is replaced by exactly bActCnt fresh records and
							// the old ones are dropped. A longer array is kept, and entries past
							// the count keep their earlier contents.
							this.astActkillInfo = new ActkillInfo[(int)this.bActCnt];
							for (int i = 0; i < (int)this.bActCnt; i++)
							{
								this.astActkillInfo[i] = new ActkillInfo();
							}
						}
						for (int i = 0; i < (int)this.bActCnt; i++)
						{
							// The first failing element stops the loop and returns its code;
							// elements already read stay filled.
							errorType = this.astActkillInfo[i].unpack(ref srcBuf, cutVer);
							if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = errorType;
								return result;
							}
						}
						result = errorType;
					}
				}
			}
			return result;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's buffer first, and the same buffer is then
			// passed to every element's load.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSResGetAllActkillInfo.CURRVERSION < cutVer)
			{
				cutVer = net.CSResGetAllActkillInfo.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSResGetAllActkillInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readUInt8(ref this.bActCnt);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					// Unlike unpack, this does not check bActCnt against 47; an array shorter than
					// 47 is first regrown to 47 fresh records.
					if (this.astActkillInfo.Length < 47)
					{
						this.astActkillInfo = new ActkillInfo[47];
						for (int i = 0; i < 47; i++)
						{
							this.astActkillInfo[i] = new ActkillInfo();
						}
					}
					// All 47 records are loaded whatever bActCnt says, so the stream is read as 47
					// records, not bActCnt.
					for (int i = 0; i < 47; i++)
					{
						errorType = this.astActkillInfo[i].load(ref srcBuf, cutVer);
						if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
							return result;
						}
					}
					result = errorType;
				}
			}
			return result;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType errorType = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return errorType;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActCnt]", "0x{0:x2}", new object[]
			{
				this.bActCnt
			});
			TdrError.ErrorType result;
			if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
			{
				result = errorType;
			}
			else
			{
				// The same capacity check as pack, so a count above 47 is reported as an error
				// instead of being printed.
				if (47 < (int)this.bActCnt)
				{
					result = TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
				}
				else
				{
					for (int i = 0; i < (int)this.bActCnt; i++)
					{
						// Null entries within the count are skipped without any output.
						if (this.astActkillInfo[i] != null)
						{
							// Prints an indexed header for the element, then the element itself
							// one indent level deeper; a negative indent is passed on unchanged.
							errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astActkillInfo]", i, true);
							if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = errorType;
								return result;
							}
							if (0 > indent)
							{
								errorType = this.astActkillInfo[i].visualize(ref destBuf, indent, separator);
							}
							else
							{
								errorType = this.astActkillInfo[i].visualize(ref destBuf, indent + 1, separator);
							}
							if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
							{
								result = errorType;
								return result;
							}
						}
					}
					result = errorType;
				}
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			TdrError.ErrorType result;
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.getSizeInfo(srcBuf, ref sizeInfo);
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
