/*
 * Serializes the budokan enter-challenge response: a rank, a nested battle record, a challenge
 * timer, a 16-bit count, a refresh count and a nested target entry. pack, unpack and load walk the
 * fields in one fixed order. The two nested structs are handled by calling their own pack, unpack
 * or load on the same buffer with the same cutVer. The byte-array overloads validate the array,
 * wrap it in a TdrWriteBuf or TdrReadBuf and delegate. visualize prints each scalar as a labelled
 * line and each nested struct as a header followed by its own fields, indented one level deeper.
 * Both nested objects are created in the constructor, which the other methods rely on.
 */
namespace net
{
	public class CSBudokanResEnterChallenge : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public int iSelfRank;
		/// <summary>
		/// A nested record that is serialized inline between iSelfRank and iNextChallengeLeftTm, so
		/// its encoded length shifts the offset of every field after it.
		/// </summary>
		public BudokanBattleRecordData stBadokanBattleRecordData;
		public int iNextChallengeLeftTm;
		/// <summary>
		/// Declared as short, so it is written and read with the 16-bit calls, taking 2 bytes where
		/// the neighbouring int fields take 4.
		/// </summary>
		public short iLeftCount;
		public int iRefreshCnt;
		public BudokanTargetData stTargetData;
		public CSBudokanResEnterChallenge()
		{
			// Both nested objects are allocated here because pack, unpack, load and visualize call
			// methods on them without checking for null.
			stBadokanBattleRecordData = new BudokanBattleRecordData();
			stTargetData = new BudokanTargetData();
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The clamped cutVer is also the version handed to both nested pack calls, so the
			// whole message is written at one version.
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The write order here must match the read order in unpack and load exactly, since the
			// fields carry no tags or lengths of their own.
			iRet = destBuf.writeInt32(iSelfRank);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Writes the nested record's fields straight into the same destBuf. Any error it
			// returns stops packing, and the remaining fields are not written.
			iRet = stBadokanBattleRecordData.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iNextChallengeLeftTm);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt16(iLeftCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = destBuf.writeInt32(iRefreshCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = stTargetData.pack(ref destBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref iSelfRank);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Reads the nested record in place from the current position. A short buffer there
			// ends the read before iNextChallengeLeftTm.
			iRet = stBadokanBattleRecordData.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iNextChallengeLeftTm);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Reads 2 bytes to match the writeInt16 in pack. Reading 4 here would misalign
			// iRefreshCnt and the target data.
			iRet = srcBuf.readInt16(ref iLeftCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iRefreshCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = stTargetData.unpack(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
			
			if ((0 == cutVer) || (CURRVERSION < cutVer))
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			iRet = srcBuf.readInt32(ref iSelfRank);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// The nested struct's own load is used rather than its unpack, so the nested fields
			// are read the same way as the rest of this call.
			iRet = stBadokanBattleRecordData.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iNextChallengeLeftTm);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt16(ref iLeftCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readInt32(ref iRefreshCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = stTargetData.load(ref srcBuf, cutVer);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSelfRank]", "{0:d}", iSelfRank);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			// Passing true prints a header line for the nested struct instead of a value. The
			// struct's own fields follow from its visualize.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBadokanBattleRecordData]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// A non-negative indent makes the nested fields print one level deeper (indent 2 gives
			// 3). A negative indent is passed through unchanged, so -1 stays -1.
			if(0 > indent)
			{
				iRet = stBadokanBattleRecordData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stBadokanBattleRecordData.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iNextChallengeLeftTm]", "{0:d}", iNextChallengeLeftTm);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLeftCount]", "{0:d}", iLeftCount);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefreshCnt]", "{0:d}", iRefreshCnt);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTargetData]", true);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// The same indent rule is applied to the target data as to the battle record above.
			if(0 > indent)
			{
				iRet = stTargetData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stTargetData.visualize(ref destBuf, indent + 1, separator);
			}
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
		 	TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
		 	
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			
			return iRet;
		}
		
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{ 		 
			// The response defines no size field, so this returns the not-set error and leaves
			// sizeInfo as the caller passed it.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
