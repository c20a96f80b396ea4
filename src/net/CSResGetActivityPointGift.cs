/*
 * Carries three values, the signed iResult followed by the unsigned dwActPt and dwGetGiftActPt,
 * and converts them to and from a TDR byte stream and to a text dump. The byte[] overloads
 * validate the array and delegate to the TdrWriteBuf and TdrReadBuf overloads. Those overloads
 * clamp cutVer and then handle the three fields in order, stopping at the first failing call. load
 * repeats unpack after calling disableEndian on the buffer. getSizeInfo only reports that no size
 * information is set.
 */
namespace net
{
	public class CSResGetActivityPointGift : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both constants are 1, so cutVer always ends up as 1 after clamping.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;
		/// <summary>
		/// The only signed field, and the first on the wire; the two unsigned 32-bit fields follow
		/// it.
		/// </summary>
		public int iResult;

		public uint dwActPt;

		public uint dwGetGiftActPt;

		public CSResGetActivityPointGift()
		{
		}

		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// Invalid arrays and a size larger than the array are rejected before any write buffer
			// exists.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType errorType = this.pack(ref destBuf, cutVer);
				if (errorType == TdrError.ErrorType.TDR_NO_ERROR)
				{
					// Updated only when pack succeeds, so the caller's array reference and
					// usedSize stay as they were after a failure.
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
			// A cutVer of 0 or above CURRVERSION is treated as CURRVERSION; for example 4 becomes
			// 1.
			if (cutVer == 0u || net.CSResGetActivityPointGift.CURRVERSION < cutVer)
			{
				cutVer = net.CSResGetActivityPointGift.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSResGetActivityPointGift.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Writes run iResult, dwActPt, dwGetGiftActPt; a failure on dwActPt returns at
				// once, so iResult stays in destBuf and dwGetGiftActPt is never written.
				errorType = destBuf.writeInt32(this.iResult);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = destBuf.writeUInt32(this.dwActPt);
					if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						errorType = destBuf.writeUInt32(this.dwGetGiftActPt);
						if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
						}
						else
						{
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
				// Assigned even when a read fails, reporting the bytes consumed up to the error.
				usedSize = srcBuf.getUsedSize();
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSResGetActivityPointGift.CURRVERSION < cutVer)
			{
				cutVer = net.CSResGetActivityPointGift.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSResGetActivityPointGift.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Reads follow the exact order pack writes; reordering on only one side shifts
				// every later field.
				errorType = srcBuf.readInt32(ref this.iResult);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = srcBuf.readUInt32(ref this.dwActPt);
					if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						// Reached only after the first two reads succeeded; earlier fields keep
						// their new values even if this read fails.
						errorType = srcBuf.readUInt32(ref this.dwGetGiftActPt);
						if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
						}
						else
						{
							result = errorType;
						}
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
			// disableEndian is called on the caller's read buffer before the three reads; the rest
			// matches unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.CSResGetActivityPointGift.CURRVERSION < cutVer)
			{
				cutVer = net.CSResGetActivityPointGift.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.CSResGetActivityPointGift.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readInt32(ref this.iResult);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = srcBuf.readUInt32(ref this.dwActPt);
					if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						errorType = srcBuf.readUInt32(ref this.dwGetGiftActPt);
						if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
						}
						else
						{
							result = errorType;
						}
					}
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
			// All three fields print in decimal with {0:d}, so iResult -2 shows as -2 and dwActPt
			// 150 as 150.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", new object[]
			{
				this.iResult
			});
			TdrError.ErrorType result;
			// A failed print stops the dump, so later fields are not printed.
			if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
			{
				result = errorType;
			}
			else
			{
				errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwActPt]", "{0:d}", new object[]
				{
					this.dwActPt
				});
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwGetGiftActPt]", "{0:d}", new object[]
					{
						this.dwGetGiftActPt
					});
					if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						result = errorType;
					}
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
