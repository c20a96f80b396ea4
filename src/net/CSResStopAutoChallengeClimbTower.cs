/*
 * Holds two one-byte result fields, bResult and bAwardFlag, and converts them to and from TDR
 * binary buffers and a readable text dump. The byte-array methods validate the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf and delegate to the buffer overloads. Those normalise cutVer and then
 * process bResult before bAwardFlag. load reads the same two-byte layout after turning off
 * srcBuf's endian handling. getSizeInfo reports no size and returns an error.
 */
namespace net
{
	public class CSResStopAutoChallengeClimbTower : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public byte bResult;                                            // /* 本次战斗结算 1-成功，0-失败 */
		/// <summary>
		/// Follows bResult on the wire; the two bytes give a packed length of 2.
		/// </summary>
		public byte bAwardFlag;                                         // /* 表示当前奖励界面的奖励是购首次奖励还是伤害奖励 见AUTO_CHALLENGE_CLIMB_TOWER_AWARD_FLAG */

		public CSResStopAutoChallengeClimbTower()
		{
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// A null or empty array, or a size over the array length such as 4 on a 1-byte array,
		/// returns TDR_ERR_INVALID_BUFFER_PARAMETER. buffer and usedSize are replaced only after a
		/// successful pack.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer ,size);

			TdrError.ErrorType iRet = pack( ref destBuf, cutVer );
			if(iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0, or any value above CURRVERSION such as 2, is treated as 1.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				//错误的cutVersion信息,直接将需要pack打包的版本修改为当前最新版本
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The field order here must match unpack and load; swapping the writes would make a
			// reader take bAwardFlag as bResult.
			iRet = destBuf.writeUInt8(bResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeUInt8(bAwardFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
			// Assigned whether or not unpack succeeds; after a failure it reflects only what was
			// read before it.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				//错误的cutVersion信息,直接将需要unpack打包的版本修改为当前最新版本
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bAwardFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer );
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// This call is load's only difference from unpack, and the setting is not restored
			// afterwards.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				//错误的cutVersion信息,直接将需要unpack打包的版本修改为当前最新版本
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readUInt8(ref bAwardFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualDestBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref visualDestBuf,indent,separator);
			buffer = visualDestBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", bResult);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Each field becomes one decimal line labelled with its name; the first printVariable
			// error stops the dump.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardFlag]", "{0:d}", bAwardFlag);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}

		/// <summary>
		/// After the array checks this delegates to the overload below, so even a valid array
		/// yields TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// The message has no size field, so every call ends here without reading srcBuf or
			// setting sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
