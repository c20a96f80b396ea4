/*
 * Carries two silver amounts, an experience total and a list of up to 32 PWorldItemInfo entries
 * counted by iItemCnt, with TDR binary and text conversion. The byte-array entry points validate
 * the array and delegate to the buffer overloads. Those normalise cutVer and then process the
 * fields in a fixed order: iSilver, iBindSilver, llExp, iItemCnt, then the items. pack and unpack
 * move exactly iItemCnt items and reject a count outside 0..32, while load always reads 32 item
 * slots with endian handling disabled. visualize prints each field and nests the item dumps one
 * indent level deeper.
 */
namespace net
{
	public class CSResGetAutoChallengeClimbTowerAward : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iSilver;                                             // /* 本次领取前不绑定铜钱 */
		public int iBindSilver;                                         // /* 本次领取前绑定铜钱 */
		public long llExp;                                              // /* 本次领取的总经验，不含加成 */
		public int iItemCnt;
		/// <summary>
		/// The constructor fills this with 32 non-null entries. unpack replaces it only when it is
		/// shorter than the count being read, and never shrinks it.
		/// </summary>
		public PWorldItemInfo[] astItemInfo;                            // /* 本次领取的总物品列表，包括金钱道具经验 */

		public CSResGetAutoChallengeClimbTowerAward()
		{
			// 32 matches the upper limit that pack, unpack and visualize enforce on iItemCnt, and
			// the fixed slot count that load reads.
			astItemInfo = new PWorldItemInfo[32];
			for (int i=0; i<32; ++i)
			{
				astItemInfo[i] = new PWorldItemInfo();
			}
		}

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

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
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				//错误的cutVersion信息,直接将需要pack打包的版本修改为当前最新版本
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The fixed header is 4 + 4 + 8 + 4 = 20 bytes before any item data.
			iRet = destBuf.writeInt32(iSilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeInt32(iBindSilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = destBuf.writeInt64(llExp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iItemCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// These range checks come after iItemCnt is already written, so a count of -1 or 33
			// leaves its four bytes in destBuf and then fails. The wrapper does not report
			// usedSize in that case.
			if (0 > iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (32 < iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Guards a caller-assigned array shorter than iItemCnt, e.g. 5 entries with iItemCnt
			// 8, before it is indexed.
			if (astItemInfo.Length < iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Only the first iItemCnt entries are packed, and each uses the same normalised
			// cutVer.
			for (int i=0; i<iItemCnt; ++i)
			{
				iRet = astItemInfo[i].pack(ref destBuf,cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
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

			// usedSize is copied even if unpack stops early, recording the read position at that
			// point.
			TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );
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

			iRet = srcBuf.readInt32(ref iSilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iBindSilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt64(ref llExp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iItemCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// A count read from the wire is checked before it sizes anything; a count of 33 fails
			// here without reading any item data.
			if (0 > iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (32 < iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Grows the array to exactly iItemCnt fresh entries when it is too short. An array
			// that is long enough is reused, so slots beyond iItemCnt keep their earlier contents.
			if (astItemInfo.Length < iItemCnt)
			{
				astItemInfo = new PWorldItemInfo[iItemCnt];
				for (int i=0; i<iItemCnt; ++i)
				{
					astItemInfo[i] = new PWorldItemInfo();
				}
			}

			for (int i=0; i<iItemCnt; ++i)
			{
				iRet = astItemInfo[i].unpack(ref srcBuf,cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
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
			// load sets srcBuf's endian handling off and leaves it off, unlike unpack.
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

			iRet = srcBuf.readInt32(ref iSilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt32(ref iBindSilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = srcBuf.readInt64(ref llExp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iItemCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// load does not use iItemCnt for the item count or for range checks. It makes sure 32
			// slots exist and reads all of them, so its layout always holds 32 item records.
			if (astItemInfo.Length < 32)
			{
				astItemInfo = new PWorldItemInfo[32];
				for (int i=0; i<32; ++i)
				{
					astItemInfo[i] = new PWorldItemInfo();
				}
			}

			for (int i=0; i<32; ++i)
			{
				iRet = astItemInfo[i].load(ref srcBuf,cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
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
			// The header fields are printed in decimal, in wire order, before the item list.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSilver]", "{0:d}", iSilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBindSilver]", "{0:d}", iBindSilver);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llExp]", "{0:d}", llExp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iItemCnt]", "{0:d}", iItemCnt);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			if (0 > iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (32 < iItemCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i=0; i<iItemCnt; ++i)
			{
				// Null slots are skipped rather than printed, so a gap produces no [astItemInfo]
				// line.
				if (astItemInfo[i] == null)
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astItemInfo]", i, true);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				// A negative indent is passed through unchanged; otherwise nested items print one
				// level deeper, e.g. indent 2 becomes 3.
				if (0 > indent)
				{
					iRet = astItemInfo[i].visualize(ref destBuf,indent,separator);
				}
				else
				{
					iRet = astItemInfo[i].visualize(ref destBuf,indent+1,separator);
				}

				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}


			return iRet;
		}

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
			// No size field is defined for this message, so this always returns the error and
			// leaves sizeInfo unset.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
