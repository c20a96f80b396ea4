/*
 * Holds one record of four small fields and converts it between object form and a TDR byte stream,
 * plus a text dump for inspection. The byte[] overloads of pack, unpack and load check the array,
 * wrap it in a TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. Those overloads
 * clamp cutVer and then write or read bActID, bCankillNum, dwNeedActkillItemNum and
 * bNoActKillReason in that fixed order. No field is tagged on the wire, so writer and reader must
 * keep the same order. CSResGetAllActkillInfo packs, unpacks, loads and prints arrays of this
 * record through these same methods.
 */
namespace net
{
	public class ActkillInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cutVer the serializers accept; with both at 1,
		/// every requested version is normalized to 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;

		public byte bActID;

		public byte bCankillNum;

		/// <summary>
		/// The only 32-bit field, third in the stream after the two leading bytes and before
		/// bNoActKillReason.
		/// </summary>
		public uint dwNeedActkillItemNum;

		public byte bNoActKillReason;

		public ActkillInfo()
		{
		}

		/// <summary>
		/// Nothing to prepare, so it always reports TDR_NO_ERROR.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			return TdrError.ErrorType.TDR_NO_ERROR;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// Rejects a null or empty array, or a size larger than the array, before anything is
			// written; buffer and usedSize are then left as passed in.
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
					// Copied back only on success, so a failed pack leaves the caller's array
					// reference and usedSize untouched.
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
			// A cutVer of 0 means the current version and anything above CURRVERSION is clamped
			// down, so both 0 and 7 become 1.
			if (cutVer == 0u || net.ActkillInfo.CURRVERSION < cutVer)
			{
				cutVer = net.ActkillInfo.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.ActkillInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Each write is checked before the next one; the first failure returns its code,
				// later fields are not written, and destBuf keeps a partial record.
				errorType = destBuf.writeUInt8(this.bActID);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = destBuf.writeUInt8(this.bCankillNum);
					if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						errorType = destBuf.writeUInt32(this.dwNeedActkillItemNum);
						if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
						}
						else
						{
							errorType = destBuf.writeUInt8(this.bNoActKillReason);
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
				// usedSize is set even when unpacking fails, so the caller sees how far reading
				// got before the error.
				usedSize = srcBuf.getUsedSize();
				result = errorType;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.ActkillInfo.CURRVERSION < cutVer)
			{
				cutVer = net.ActkillInfo.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.ActkillInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// Fields are read in the same order pack writes them; changing the order on only
				// one side misaligns every later field.
				errorType = srcBuf.readUInt8(ref this.bActID);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = srcBuf.readUInt8(ref this.bCankillNum);
					if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						errorType = srcBuf.readUInt32(ref this.dwNeedActkillItemNum);
						if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
						}
						else
						{
							errorType = srcBuf.readUInt8(ref this.bNoActKillReason);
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
			// This call is the only difference from unpack: disableEndian runs on the buffer the
			// caller passed in before any field is read.
			srcBuf.disableEndian();
			TdrError.ErrorType errorType = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || net.ActkillInfo.CURRVERSION < cutVer)
			{
				cutVer = net.ActkillInfo.CURRVERSION;
			}
			TdrError.ErrorType result;
			if (net.ActkillInfo.BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				errorType = srcBuf.readUInt8(ref this.bActID);
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = srcBuf.readUInt8(ref this.bCankillNum);
					if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						errorType = srcBuf.readUInt32(ref this.dwNeedActkillItemNum);
						if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
						{
							result = errorType;
						}
						else
						{
							errorType = srcBuf.readUInt8(ref this.bNoActKillReason);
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
			// Bytes print as two-digit lowercase hex, so bActID 5 shows as 0x05 and 200 as 0xc8;
			// the 32-bit field below uses {0:d}, so 300 shows as 300.
			errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bActID]", "0x{0:x2}", new object[]
			{
				this.bActID
			});
			TdrError.ErrorType result;
			// Each print is checked before the next, so a failure ends the dump at the field that
			// failed.
			if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
			{
				result = errorType;
			}
			else
			{
				errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCankillNum]", "0x{0:x2}", new object[]
				{
					this.bCankillNum
				});
				if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = errorType;
				}
				else
				{
					errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedActkillItemNum]", "{0:d}", new object[]
					{
						this.dwNeedActkillItemNum
					});
					if (errorType > TdrError.ErrorType.TDR_NO_ERROR)
					{
						result = errorType;
					}
					else
					{
						errorType = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNoActKillReason]", "0x{0:x2}", new object[]
						{
							this.bNoActKillReason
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
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so no size
			// can be obtained from this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
