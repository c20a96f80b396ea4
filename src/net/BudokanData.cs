/*
 * Holds a nested BudokanBattleRecordData, a nested BudokanTargetData and six Int32 values, and
 * converts them to and from a TDR binary buffer or indented text. The byte[] overloads validate
 * and wrap the array, then the buffer overloads clamp cutVer and walk the fields in one fixed
 * order. The two nested objects come first, each handled by its own pack, unpack or load on the
 * same buffer with the same cutVer, so each continues where the previous one stopped. The six
 * integers follow them. load mirrors unpack but first calls disableEndian and uses load, not
 * unpack, on the nested objects.
 */
using System;

namespace net
{
	public class BudokanData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Creates both nested objects up front; pack, unpack, load and visualize call methods on
		/// them with no null check, so setting either field to null makes those calls throw.
		/// </summary>
		public BudokanData ()
		{
			stBattleRecord = new BudokanBattleRecordData();
			stTargetData = new BudokanTargetData();
		}

		public BudokanBattleRecordData stBattleRecord;
		public BudokanTargetData stTargetData;
		public Int32 iSelfRank;
		public Int32 iLastRefreshTargetTm;
		public Int32 iLastChallengeTm;
		public Int32 iDailyLeftChallengeCnt;
		public Int32 iBuyLeftChallengeCnt;
		public Int32 iRefreshTargetCnt;


		/// <summary>
		/// Both versions are 1, so every accepted cutVer is normalised to 1 before it is passed on
		/// to the nested objects.
		/// </summary>
		public static readonly UInt32 BASEVERSION = (UInt32)1;
		public static readonly UInt32 CURRVERSION = (UInt32)1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Rejects a null or empty array and a size larger than the array; a smaller size is
			// what the write buffer is created with.
			if (null == buffer || (0 == buffer.GetLength(0)) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			// buffer and usedSize change only when the whole tree packed without error; on failure
			// the caller's values stay as they were.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION, e.g. 0 → 1 and 3 → 1, and
			// that clamped value, not the caller's, is what the nested pack calls receive.
			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// The nested records are written first and share destBuf with the integers; an error
			// from either is returned at once, so no later field is written.
			iRet = stBattleRecord.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = stTargetData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// The six Int32 values follow in declaration order, and unpack and load read them back
			// in exactly this order.
			iRet = destBuf.writeInt32((Int32)iSelfRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeInt32((Int32)iLastRefreshTargetTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeInt32((Int32)iLastChallengeTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeInt32((Int32)iDailyLeftChallengeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeInt32((Int32)iBuyLeftChallengeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = destBuf.writeInt32((Int32)iRefreshTargetCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) ||
			    size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is taken from the read buffer even when iRet is an error.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// Reads into the existing nested instances rather than new ones, so a failure part-way
			// leaves fields already read updated and later ones holding their old values.
			iRet = stBattleRecord.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = stTargetData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iSelfRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iLastRefreshTargetTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iLastChallengeTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iDailyLeftChallengeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iBuyLeftChallengeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iRefreshTargetCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) ||
			    size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			// Called before any nested load, so the flag is already set on the shared buffer when
			// the nested objects read from it.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// Calls load on the nested objects, not unpack, so the whole tree is read the same way
			// as this object.
			iRet = stBattleRecord.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = stTargetData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iSelfRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iLastRefreshTargetTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iLastChallengeTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iDailyLeftChallengeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iBuyLeftChallengeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32(ref iRefreshTargetCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			// Uses a fresh TdrVisualBuf for each call; buffer is set from it even when iRet is an
			// error, so it then holds whatever was printed before the failure.
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Prints the label for the nested object, then lets the nested visualize print its own
			// fields beneath it.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBattleRecord]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			// A negative indent is passed down unchanged; otherwise the nested fields get indent +
			// 1. For example, indent 0 puts the label at 0 and the nested fields at 1, while
			// indent -1 keeps both at -1.
			if (0 > indent)
				iRet = stBattleRecord.visualize(ref destBuf, indent, separator);
			else
				iRet = stBattleRecord.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTargetData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			if (0 > indent)
				iRet = stTargetData.visualize(ref destBuf, indent, separator);
			else
				iRet = stTargetData.visualize(ref destBuf, indent + 1, separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			// The integer fields use {0:d}, plain decimal, so iSelfRank 42 shows as 42 and -5 as
			// -5.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSelfRank]", "{0:d}", iSelfRank);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastRefreshTargetTm]", "{0:d}", iLastRefreshTargetTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastChallengeTm]", "{0:d}", iLastChallengeTm);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyLeftChallengeCnt]", "{0:d}", iDailyLeftChallengeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBuyLeftChallengeCnt]", "{0:d}", iBuyLeftChallengeCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefreshTargetCnt]", "{0:d}", iRefreshTargetCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if ((0 == buffer.GetLength(0)) ||
			    size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{

			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or writing
			// sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
