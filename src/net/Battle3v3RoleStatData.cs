/*
 * Holds three 32-bit counters and moves them between this object and byte buffers in a fixed
 * order, with a text dump for inspection. Each byte[] overload validates the array, wraps it in a
 * TdrWriteBuf or TdrReadBuf and hands off to the buffer overload that does the per-field work.
 * pack writes the fields in declaration order, and unpack and load read them back in that same
 * order, with load first calling disableEndian on the reader. Every step returns a TdrError code,
 * and the first code that is not TDR_NO_ERROR ends the method, so later fields are neither written
 * nor read.
 */
namespace net
{
	public class Battle3v3RoleStatData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public Battle3v3RoleStatData()
		{
		}

		/// <summary>
		/// Both bounds are 1. pack, unpack and load turn a cutVer of 0, or one above CURRVERSION,
		/// into CURRVERSION, and reject any cutVer below BASEVERSION with TDR_ERR_CUTVER_TOO_SMALL.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// These three counters make up the whole packed record: 12 bytes, as three consecutive
		/// 32-bit signed integers.
		/// </summary>
		public int iOffSeasonAwardCnt;
		public int iOffSeasonWinCnt;
		public int iOffSeasonJoinCnt;

		/// <summary>
		/// Nothing needs setting up; the fields keep their C# default of 0 and success is returned.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer  )
		{
			// A null or empty array, or a size larger than the array, is refused before any buffer
			// object is made.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref srcBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// The array reference and usedSize are updated only on success; after a failed
				// write usedSize keeps the value the caller passed in.
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return iRet;

		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer )
		{

			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//打包iOffSeasonAwardCnt
			do 
			{
				// The do/while(false) block only gives break somewhere to jump to; the error is
				// tested again right after the block and returned from there.
				iRet = destBuf.writeInt32(this.iOffSeasonAwardCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打包iOffSeasonWinCnt
			do 
			{
				iRet = destBuf.writeInt32(this.iOffSeasonWinCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打包iOffSeasonJoinCnt
			do 
			{
				iRet = destBuf.writeInt32(this.iOffSeasonJoinCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.unpack(ref destBuf, cutVer);
			// usedSize is assigned even when unpack fails, so it reports how far reading got
			// before the error.
			usedSize = destBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer )
		{

			 TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//解包iOffSeasonAwardCnt
			do 
			{
				iRet = srcBuf.readInt32(ref this.iOffSeasonAwardCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//解包iOffSeasonWinCnt
			do 
			{
				iRet = srcBuf.readInt32(ref this.iOffSeasonWinCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//解包iOffSeasonJoinCnt
			do 
			{
				iRet = srcBuf.readInt32(ref this.iOffSeasonJoinCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref destBuf, cutVer);
			usedSize = destBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer )
		{

			// Only load makes this call; unpack reads the same three fields with the reader's
			// settings left as they were.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer) {
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer) {
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			//读取iOffSeasonAwardCnt
			do 
			{
				iRet = srcBuf.readInt32(ref this.iOffSeasonAwardCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//读取iOffSeasonWinCnt
			do 
			{
				iRet = srcBuf.readInt32(ref this.iOffSeasonWinCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//读取iOffSeasonJoinCnt
			do 
			{
				iRet = srcBuf.readInt32(ref this.iOffSeasonJoinCnt);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					break;
				}
			} while (false);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is copied out even on failure, so a partial dump comes back together with
			// the error code.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			//打印 iOffSeasonAwardCnt 的值到destBuf中
			iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator, "[iOffSeasonAwardCnt]", "{0:d}", iOffSeasonAwardCnt );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打印 iOffSeasonWinCnt 的值到destBuf中
			iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator, "[iOffSeasonWinCnt]", "{0:d}", iOffSeasonWinCnt );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			//打印 iOffSeasonJoinCnt 的值到destBuf中
			iRet = TdrBufUtil.printVariable( ref destBuf,indent, separator, "[iOffSeasonJoinCnt]", "{0:d}", iOffSeasonJoinCnt );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo )
		{
			// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or a size past its end;
			// otherwise the result is whatever the reader overload returns.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;

		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			// The record has no size-info field, so this always returns
			// TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;

		}

	};

}
