/*
 * Five small message records are defined here, and each can write its public fields into a byte
 * buffer with pack, read them back with unpack or load, and render them as indented text with
 * visualize. In each record, the byte-array overloads only check the caller's buffer, wrap it in a
 * TdrWriteBuf or TdrReadBuf, and call the buffer overload. That overload does the work field by
 * field in declaration order and returns the first error code that is not TDR_NO_ERROR. Only the
 * title-list request has a variable part: a one-byte count followed by up to 30 integer IDs. A
 * constants class at the end holds numeric result and type codes for several transfer and
 * public-map features.
 */
using System;
using UnityEngine;

namespace net
{
	/// <summary>
	/// Carries one 32-bit result value, and its packed form is that integer alone.
	/// </summary>
	public class CSResActivateTitle : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CSResActivateTitle()
		{
		}
		/// <summary>
		/// BASEVERSION and CURRVERSION bound the cut version that every pack, unpack and load
		/// accepts. A requested 0, or any value above CURRVERSION, is replaced by CURRVERSION. With
		/// both constants at 1, any input ends as 1, so the TDR_ERR_CUTVER_TOO_SMALL branch cannot
		/// be reached until one of them changes.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iResult;
		/// <summary>
		/// Leaves every field as it is and reports success, so a fresh instance keeps the runtime
		/// default of zero for iResult.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array, before anything is
		/// written. On success, buffer is reassigned to the write buffer's start and usedSize
		/// receives the byte count. On any error, both are left unchanged, so usedSize means
		/// nothing after a failure.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// Clamp trace: cutVer 0 becomes 1, cutVer 7 becomes 1, and cutVer 1 stays 1.
			if (0 == cutVer || CSResActivateTitle.CURRVERSION < cutVer)
			{
				cutVer = CSResActivateTitle.CURRVERSION;
			}
			if (CSResActivateTitle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		/// <summary>
		/// Unlike pack, this wrapper sets usedSize whether or not the inner call succeeded. After a
		/// failure, it holds how far the reader got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
			if (0 == cutVer || CSResActivateTitle.CURRVERSION < cutVer)
			{
				cutVer = CSResActivateTitle.CURRVERSION;
			}
			if (CSResActivateTitle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The value is read straight into the field, so a successful unpack overwrites
			// whatever iResult held before.
			iRet = srcBuf.readInt32(ref this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

            return iRet;
		}
		public TdrError.ErrorType load(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Differs from unpack only in calling disableEndian on the reader before the version check
		/// and the field read. The field sequence is otherwise the same.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSResActivateTitle.CURRVERSION < cutVer)
			{
				cutVer = CSResActivateTitle.CURRVERSION;
			}
			if (CSResActivateTitle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		/// <summary>
		/// Builds a fresh TdrVisualBuf, runs the buffer overload, and copies its text out even when
		/// that call failed. A partial rendering can therefore come back together with an error
		/// code.
		/// </summary>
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
			// The label "[iResult]" and format "{0:d}" render the value in decimal, e.g. -3 prints
			// as -3. The indent and separator layout is left to TdrBufUtil.printVariable.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		/// <summary>
		/// The buffer is checked first, and then the inner overload is called. The caller gets
		/// either TDR_ERR_INVALID_BUFFER_PARAMETER or TDR_ERR_HAVE_NOT_SET_SIZEINFO, never a size,
		/// and sizeInfo is never assigned.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte []buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Ignores the reader and reports that no size information is defined for this record.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Holds a count byte and an array of title IDs. pack, unpack and visualize use only the first
	/// bNewTitleCnt entries, while load always fills all 30 slots.
	/// </summary>
	public class CSReqReadNewTitle : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CSReqReadNewTitle()
		{
			// Thirty slots match the cap that pack, unpack and visualize enforce and the fixed
			// number of IDs that load reads.
			this.astNewTitleIDArr = new int[30];
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// A byte can hold 0 to 255, but only 0 to 30 pass the checks in pack, unpack and
		/// visualize.
		/// </summary>
		public Byte bNewTitleCnt;
		public int[] astNewTitleIDArr ;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType pack(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSReqReadNewTitle.CURRVERSION < cutVer)
			{
				cutVer = CSReqReadNewTitle.CURRVERSION;
			}
			if (CSReqReadNewTitle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count byte is written before the range checks below. When a check then fails,
			// that byte is already in the write buffer even though an error is returned.
			iRet = destBuf.writeUInt8(bNewTitleCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Counts 31 to 255 end here with TDR_ERR_REFER_SURPASS_COUNT, and no IDs are written.
			if (30 < bNewTitleCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// If a caller has assigned a shorter array, e.g. 5 elements with count 8, this returns
			// TDR_ERR_VAR_ARRAY_CONFLICT before the loop can index past the end.
			if (this.astNewTitleIDArr.Length < bNewTitleCnt)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Size trace: count 3 writes 1 count byte plus 3 32-bit IDs, which is 13 bytes. Count
			// 0 writes only the count byte.
			for (int i = 0; i < this.bNewTitleCnt; i++)
			{
				iRet = destBuf.writeInt32(this.astNewTitleIDArr[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
            return iRet;
		}
		public TdrError.ErrorType unpack(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
			if (0 == cutVer || CSReqReadNewTitle.CURRVERSION < cutVer)
			{
				cutVer = CSReqReadNewTitle.CURRVERSION;
			}
			if (CSReqReadNewTitle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count lands in the field before it is validated. After a
			// TDR_ERR_REFER_SURPASS_COUNT return, bNewTitleCnt still holds the out-of-range value.
			iRet = srcBuf.readUInt8(ref this.bNewTitleCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (30 < bNewTitleCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array is replaced only when it is shorter than the count, and then by one of
			// exactly that length. A longer array is kept, and slots past the count keep older
			// values. For example, reading 10 IDs and then 4 leaves slots 4 to 9 holding the
			// earlier IDs.
			if (this.astNewTitleIDArr.Length < this.bNewTitleCnt)
			{
				this.astNewTitleIDArr = new int[this.bNewTitleCnt];
			}
			// If a read fails partway, the slots before the failing index have already been
			// overwritten with new IDs.
			for (int i = 0; i < this.bNewTitleCnt; i++)
			{
				iRet = srcBuf.readInt32(ref this.astNewTitleIDArr[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
            return iRet;
		}
		public TdrError.ErrorType load(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
			// Unlike unpack, load ignores the count when reading IDs and always reads 30 of them.
			// With 32-bit IDs, a loaded record therefore spans 1 + 30 × 4 = 121 bytes. Here the
			// count is not compared with 30.
			srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSReqReadNewTitle.CURRVERSION < cutVer)
			{
				cutVer = CSReqReadNewTitle.CURRVERSION;
			}
			if (CSReqReadNewTitle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref bNewTitleCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Growing the array to 30 first keeps the fixed 30-step loop below within bounds.
			if (this.astNewTitleIDArr.Length < 30)
			{
				this.astNewTitleIDArr = new int[30];
			}
			for (int i = 0; i < 30; i++)
			{
				iRet = srcBuf.readInt32(ref this.astNewTitleIDArr[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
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
		/// <summary>
		/// The count is printed before the cap check, so its text is already in destBuf when a
		/// count above 30 makes this return an error.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNewTitleCnt]", "{0:d}", this.bNewTitleCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			if (30 < bNewTitleCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// printArray receives the label and the count, and the loop below appends the ID
			// values after it.
			iRet = TdrBufUtil.printArray(ref destBuf, indent, separator, "[astNewTitleIDArr]", this.bNewTitleCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
			// Each ID is written with "{0:d} ", so a space follows it. For example, IDs 12 and 7
			// print as "12 7 ".
			for (int i = 0;i < this.bNewTitleCnt; i++)
			{
				iRet = destBuf.sprintf("{0:d} ", this.astNewTitleIDArr[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			// The separator closes the ID list. With separator '\n' and IDs 12 and 7, the text
			// after the header is "12 7 " followed by a newline.
			iRet = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		/// <summary>
		/// Checks the array and size bounds only, then defers to the overload below, which has no
		/// size rule for this record.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte []buffer, int size, ref uint sizeInfo)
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
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Carries one title ID, and its packed form is a single 32-bit integer, the same layout as
	/// CSResActivateTitle.
	/// </summary>
	public class CSNotifyNewTitle : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CSNotifyNewTitle()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iTitleID;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType pack(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		/// <summary>
		/// After clamping cutVer to 1, this writes iTitleID as the only field, so a successful pack
		/// reports 4 bytes used for a 32-bit integer.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSNotifyNewTitle.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyNewTitle.CURRVERSION;
			}
			if (CSNotifyNewTitle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(iTitleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		/// <summary>
		/// usedSize is filled even on failure and shows how many bytes the reader consumed before
		/// stopping.
		/// </summary>
		public TdrError.ErrorType unpack(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads the single ID into iTitleID. A failed read returns that error with no further
		/// fields to process.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSNotifyNewTitle.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyNewTitle.CURRVERSION;
			}
			if (CSNotifyNewTitle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iTitleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

            return iRet;
		}
		public TdrError.ErrorType load(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Switches off the reader's endian setting before reading, which unpack does not do. The
		/// field read is otherwise identical.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSNotifyNewTitle.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyNewTitle.CURRVERSION;
			}
			if (CSNotifyNewTitle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iTitleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
		/// <summary>
		/// Prints the ID under the label "[iTitleID]" in decimal, e.g. 1024 renders as 1024.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTitleID]", "{0:d}", this.iTitleID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		public TdrError.ErrorType getSizeInfo(Byte []buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always answers TDR_ERR_HAVE_NOT_SET_SIZEINFO without looking at the reader.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// The request body holds nothing but bReserve, so its packed form is exactly one unsigned
	/// byte.
	/// </summary>
	public class CSReqGetTitleTotalPower : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CSReqGetTitleTotalPower()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// bReserve is the only field, so the packed request is never empty even though it carries
		/// no other data.
		/// </summary>
		public Byte bReserve;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType pack(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSReqGetTitleTotalPower.CURRVERSION < cutVer)
			{
				cutVer = CSReqGetTitleTotalPower.CURRVERSION;
			}
			if (CSReqGetTitleTotalPower.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Written as an unsigned 8-bit value, so any byte value from 0 to 255 goes out
			// unchanged.
			iRet = destBuf.writeUInt8(bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		public TdrError.ErrorType unpack(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Reads the one byte back into bReserve. There is no range check because every byte value
		/// is accepted.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSReqGetTitleTotalPower.CURRVERSION < cutVer)
			{
				cutVer = CSReqGetTitleTotalPower.CURRVERSION;
			}
			if (CSReqGetTitleTotalPower.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref this.bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

            return iRet;
		}
		public TdrError.ErrorType load(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Applies disableEndian before the version clamp, then reads the same single byte that
		/// unpack reads.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSReqGetTitleTotalPower.CURRVERSION < cutVer)
			{
				cutVer = CSReqGetTitleTotalPower.CURRVERSION;
			}
			if (CSReqGetTitleTotalPower.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readUInt8(ref this.bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
			// The byte is printed in decimal with "{0:d}", e.g. 255 renders as 255.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bReserve]", "{0:d}", this.bReserve);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		/// <summary>
		/// Returns TDR_ERR_INVALID_BUFFER_PARAMETER for an empty array or an oversized size, and
		/// otherwise TDR_ERR_HAVE_NOT_SET_SIZEINFO from the overload below.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(Byte []buffer, int size, ref uint sizeInfo)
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
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// The response carries one 32-bit total and packs to that integer alone.
	/// </summary>
	public class CSRspGetTitleTotalPower : IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public CSRspGetTitleTotalPower()
		{
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public int iTotalPower;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}
		public TdrError.ErrorType pack(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}
		/// <summary>
		/// Clamps cutVer like the other records, then writes iTotalPower. On success, the
		/// byte-array wrapper reports the bytes written.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSRspGetTitleTotalPower.CURRVERSION < cutVer)
			{
				cutVer = CSRspGetTitleTotalPower.CURRVERSION;
			}
			if (CSRspGetTitleTotalPower.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = destBuf.writeInt32(iTotalPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		public TdrError.ErrorType unpack(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// A successful read replaces iTotalPower. On failure, the error from readInt32 is returned
		/// unchanged.
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSRspGetTitleTotalPower.CURRVERSION < cutVer)
			{
				cutVer = CSRspGetTitleTotalPower.CURRVERSION;
			}
			if (CSRspGetTitleTotalPower.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref this.iTotalPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		public TdrError.ErrorType load(ref Byte []buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
		/// <summary>
		/// Calls disableEndian on the reader and then reads iTotalPower, matching unpack apart from
		/// that first call.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CSRspGetTitleTotalPower.CURRVERSION < cutVer)
			{
				cutVer = CSRspGetTitleTotalPower.CURRVERSION;
			}
			if (CSRspGetTitleTotalPower.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			iRet = srcBuf.readInt32(ref iTotalPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
			// Renders the total in decimal under "[iTotalPower]", so a negative total keeps its
			// minus sign.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTotalPower]", "{0:d}", this.iTotalPower);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}
            return iRet;
		}
		public TdrError.ErrorType getSizeInfo(Byte []buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Reports that no size information is set, whatever the reader holds.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	/// <summary>
	/// Plain integer codes in several groups, each with its own numbering. The same number means
	/// different things in different groups: 1 is WRONG_MAP in the transfer, driver and dynamic
	/// groups but SPA among the public-map activity types. A code must be read against the group
	/// its message uses.
	/// </summary>
	public class MACROS_TRANSFER_CS_PROTO
	{
		/// <summary>
		/// Result codes for the first transfer group, with 0 as success and the rest as distinct
		/// failure reasons up to 11.
		/// </summary>
		public const int ENM_TRANSFER_ERR_OK=0;
		public const int ENM_TRANSFER_ERR_WRONG_MAP=1;
		public const int ENM_TRANSFER_ERR_MAP_UNREACHED=2;
		public const int ENM_TRANSFER_ERR_CD=3;
		public const int ENM_TRANSFER_ERR_NOT_ENOUGH_MONEY=5;
		public const int ENM_TRANSFER_ERR_NOT_BAG_FULL=6;
		public const int ENM_TRANSFER_ERR_SYS=7;
		public const int ENM_TRANSFER_ERR_POINT_UNSTAND=8;
		public const int ENM_TRANSFER_ERR_PWORLD=9;
		public const int ENM_TRANSFER_ERR_FOREIGN=10;
		public const int ENM_TRANSFER_ERR_COUNTYR_WAR=11;
		/// <summary>
		/// The driver group restarts at 0, so its code 2 is NOT_ENOUGH_MONEY while 2 in the group
		/// above is MAP_UNREACHED.
		/// </summary>
		public const int ENM_DRIVER_TRANS_ERR_OK=0;
		public const int ENM_DRIVER_TRANS_ERR_WRONG_MAP=1;
		public const int ENM_DRIVER_TRANS_ERR_NOT_ENOUGH_MONEY=2;
		public const int ENM_DRIVER_TRANS_ERR_SYS=3;
		/// <summary>
		/// The dynamic group also restarts at 0. Its code 3 is FAR, unlike code 3 in either group
		/// above.
		/// </summary>
		public const int ENM_DYN_TRANS_ERR_OK=0;
		public const int ENM_DYN_TRANS_ERR_WRONG_MAP=1;
		public const int ENM_DYN_TRANS_ERR_SYS=2;
		public const int ENM_DYN_TRANS_ERR_FAR=3;
		public const int ENM_DYN_TRANS_NOT_EXIXT=4;
		/// <summary>
		/// Activity types start at 1, so 0 is not one of the listed types.
		/// </summary>
		public const int ENM_PUBLIC_MAP_ACT_TYPE_SPA=1;
		public const int ENM_PUBLIC_MAP_ACT_TYPE_DRINK=2;
		/// <summary>
		/// Drink-map types likewise start at 1 and reuse the values 1 and 2 seen in the activity
		/// types.
		/// </summary>
		public const int ENM_DRINK_MAP_TYPE_WANGCHANGE=1;
		public const int ENM_DRINK_MAP_TYPE_MANOR=2;
	}
}
