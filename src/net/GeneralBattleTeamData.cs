/*
 * Serializes a record with a single 32-bit integer field, iLastPreNtfKuafu3v3Tm, to and from a TDR
 * buffer and prints it as text. The byte[] overloads check the array and delegate to buffer
 * overloads. Those clamp cutVer, then write or read the one field as 4 bytes, and load
 * additionally calls disableEndian on the reader first.
 */
namespace net
{
	public class GeneralBattleTeamData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// construct assigns nothing and always returns TDR_NO_ERROR, so the field keeps its
		/// current value.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			return nErrorCode;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			TdrError.ErrorType result;
			// An array that is null, empty or shorter than size is rejected before a writer is
			// created, and usedSize is not touched.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				result = TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			else
			{
				TdrWriteBuf buffer2 = new TdrWriteBuf(ref buffer, size);
				TdrError.ErrorType nErrorCode = this.pack(ref buffer2, cutVer);
				// buffer and usedSize are refreshed only on success; a failed write leaves
				// usedSize with the caller's value.
				if (nErrorCode == TdrError.ErrorType.TDR_NO_ERROR)
				{
					buffer = buffer2.getBeginPtr();
					usedSize = buffer2.getUsedSize();
				}
				result = nErrorCode;
			}
			return result;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			// With BASEVERSION and CURRVERSION both 1, every cutVer, including 0 and anything
			// above 1, ends as 1, so the version-too-small branch is never reached.
			if (cutVer == 0u || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			TdrError.ErrorType result;
			if (BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				// This single 4-byte integer is the whole wire layout, and unpack and load read
				// exactly it.
				nErrorCode = destBuf.writeInt32(this.iLastPreNtfKuafu3v3Tm);
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					result = nErrorCode;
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
				TdrError.ErrorType result2 = this.unpack(ref srcBuf, cutVer);
				// usedSize is set even on failure, for example when size is below 4 and the read
				// fails, so it shows how far the reader got.
				usedSize = srcBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			TdrError.ErrorType result;
			if (BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				nErrorCode = srcBuf.readInt32(ref this.iLastPreNtfKuafu3v3Tm);
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					result = nErrorCode;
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
				TdrError.ErrorType result2 = this.load(ref srcBuf, cutVer);
				usedSize = srcBuf.getUsedSize();
				result = result2;
			}
			return result;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is the only step that differs from unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0u || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			TdrError.ErrorType result;
			if (BASEVERSION > cutVer)
			{
				result = TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			else
			{
				nErrorCode = srcBuf.readInt32(ref this.iLastPreNtfKuafu3v3Tm);
				if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
				{
					result = nErrorCode;
				}
				else
				{
					result = nErrorCode;
				}
			}
			return result;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType result = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return result;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType nErrorCode = TdrError.ErrorType.TDR_NO_ERROR;
			// The field is printed in decimal via "{0:d}" under its bracketed name.
			nErrorCode = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastPreNtfKuafu3v3Tm]", "{0:d}", new object[]
			{
				this.iLastPreNtfKuafu3v3Tm
			});
			TdrError.ErrorType result;
			if (nErrorCode > TdrError.ErrorType.TDR_NO_ERROR)
			{
				result = nErrorCode;
			}
			else
			{
				result = nErrorCode;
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
				result = this.getSizeInfo(srcBuf, ref sizeInfo);
			}
			return result;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// This always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO, and sizeInfo is never written.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		public int iLastPreNtfKuafu3v3Tm;

		public static readonly uint BASEVERSION = 1u;

		public static readonly uint CURRVERSION = 1u;
	}
}
