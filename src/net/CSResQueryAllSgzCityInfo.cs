/*
 * Encodes a response listing city records and attackable city IDs, with two variable-length arrays
 * each preceded by an Int16 count capped at 64. The constructor preallocates both arrays at 64 so
 * unpack normally fills them in place. pack and unpack follow one order: two Int32 fields, the
 * city count and that many CSOneSgzCityData records, the attack count and that many Int32 IDs,
 * then iResult. load uses a different layout that reads all 64 slots of each array whatever the
 * counts say, and visualize prints only the counted entries.
 */
using tsf4g_tdr_csharp;

namespace net
{
	public class CSResQueryAllSgzCityInfo : IPackable , IUnpackable, tsf4g_csharp_interface
	{
		public readonly static uint BASEVERSION = 1;
		public readonly static uint CURRVERSION = 1;
		public int iInitAttackCityID;
		public int iLastQueryTm;
		/// <summary>
		/// Number of valid entries at the start of astCityData; pack, unpack and visualize accept
		/// only 0 to 64.
		/// </summary>
		public short iCityCnt;
		public CSOneSgzCityData[] astCityData;
		/// <summary>
		/// Number of valid entries at the start of aiCanCity, under the same 0 to 64 bound.
		/// </summary>
		public short iCanAttackCnt;
		public int[] aiCanCity;
		public int iResult;
		/// <summary>
		/// Preallocates 64 records and 64 ints, the upper bound every count check uses, so unpack
		/// only has to grow an array if it has been replaced with a shorter one.
		/// </summary>
		public CSResQueryAllSgzCityInfo ()
		{
			astCityData = new CSOneSgzCityData[64];
			for (int i = 0; i < 64; ++i) {
				astCityData[i] = new CSOneSgzCityData();
			}
			aiCanCity = new int[64];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0==buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf dstBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref dstBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = dstBuf.getBeginPtr();
				usedSize = dstBuf.getUsedSize();
			}
			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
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

			iRet = destBuf.writeInt32(iInitAttackCityID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = destBuf.writeInt32(iLastQueryTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// The count is written before it is validated, so a bad count returns an error after
			// the count is already in destBuf.
			iRet = destBuf.writeInt16(iCityCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iCityCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}


			if (64 < iCityCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Guards against astCityData having been replaced by a shorter array; with iCityCnt 10
			// and a 5-element array, pack fails here instead of indexing past the end.
			if (astCityData.Length < iCityCnt)
			{ 
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// Only the first iCityCnt records are packed; slots beyond the count are left out of
			// the output.
			for (int i=0; i<iCityCnt; ++i)
			{
				iRet = astCityData[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = destBuf.writeInt16(iCanAttackCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iCanAttackCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}


			if (64 < iCanAttackCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (aiCanCity.Length < iCanAttackCnt)
			{ 
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			// E.g. iCanAttackCnt 2 with aiCanCity starting 7, 9 writes 7 then 9 as Int32 values,
			// and the rest of the array is not written.
			for (int i=0; i<iCanAttackCnt; ++i)
			{
				iRet = destBuf.writeInt32(aiCanCity[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = destBuf.writeInt32(iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0==buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

			iRet = srcBuf.readInt32(ref iInitAttackCityID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLastQueryTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref iCityCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iCityCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (64 < iCityCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Grows the array to exactly iCityCnt fresh records when it is too short; otherwise
			// existing records are reused, and those past the count keep their previous contents.
			if (astCityData.Length < iCityCnt)
			{ 
				astCityData = new CSOneSgzCityData[iCityCnt];
				for (int j = 0; j < iCityCnt; ++j) {
					astCityData[j] = new CSOneSgzCityData();
				}
			}

			for(int i=0; i<iCityCnt; ++i)
			{
				iRet = astCityData[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt16(ref iCanAttackCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iCanAttackCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if (64 < iCanAttackCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			if (aiCanCity.Length < iCanAttackCnt)
			{ 
				// Same growth rule as astCityData; the new array holds exactly iCanAttackCnt zeros
				// before reading starts.
				aiCanCity = new int[iCanAttackCnt];
			}

			for(int i=0; i<iCanAttackCnt; ++i)
			{
				iRet = srcBuf.readInt32(ref aiCanCity[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0==buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32(ref iInitAttackCityID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iLastQueryTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = srcBuf.readInt16(ref iCityCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// load lays out both arrays at their full 64 slots, so this resizes to 64 when shorter
			// and the loop below then reads every slot.
			if (astCityData.Length < 64)
			{ 
				astCityData = new CSOneSgzCityData[64];
				for (int j = 0; j < 64; ++j) {
					astCityData[j] = new CSOneSgzCityData();
				}
			}

			// The loop runs 64 times whatever iCityCnt holds, and load does not range-check either
			// count, so a negative or oversized count read above is kept as is.
			for(int i=0; i<64; ++i)
			{
				iRet = astCityData[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt16(ref iCanAttackCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			// Like astCityData, aiCanCity is read as 64 Int32 values independent of iCanAttackCnt.
			if (aiCanCity.Length < 64)
			{ 
				aiCanCity = new int[64];
			}

			for(int i=0; i<64; ++i)
			{
				iRet = srcBuf.readInt32(ref aiCanCity[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = srcBuf.readInt32(ref iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf visualBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref visualBuf, indent, separator);
			buffer = visualBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iInitAttackCityID]", "{0:d}", iInitAttackCityID); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastQueryTm]", "{0:d}", iLastQueryTm); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCityCnt]", "{0:d}", iCityCnt); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iCityCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}


			if (64 < iCityCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Null records are skipped, and each printed record is labelled with its index before
			// its own fields are rendered.
			for (int i=0; i<iCityCnt; ++i)
			{
				if (null == astCityData[i])
				{
					continue;
				}
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astCityData]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
				// A negative indent is passed down unchanged; otherwise nested records go one
				// indent level deeper.
				if (0 > indent)
				{
					iRet = astCityData[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astCityData[i].visualize(ref destBuf, indent+1, separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCanAttackCnt]", "{0:d}", iCanAttackCnt); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if (0 > iCanAttackCnt)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}


			if (64 < iCanAttackCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// After the header from printArray, the loop appends each ID followed by a space and
			// the separator closes the line; e.g. IDs 7 and 9 give "7 9 " then the separator.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiCanCity]", iCanAttackCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			for(int i=0; i<iCanAttackCnt; ++i)
			{
				iRet = destBuf.sprintf("{0:d} ", aiCanCity[i]); 
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			iRet = destBuf.sprintf("{0}", separator); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult); 
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}


			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0==buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


	}
}
