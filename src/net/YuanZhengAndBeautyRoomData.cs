/*
 * Defines four records that copy their public fields to and from byte buffers through TdrWriteBuf
 * and TdrReadBuf, and render them as text through TdrVisualBuf. Each class has byte-array wrappers
 * that check the buffer, wrap it, call the buffer-based overload and report the bytes used. pack,
 * unpack and load share one field order, and load differs from unpack by calling disableEndian on
 * the read buffer first. FamilyYuanZhengData nests FamilyYuanZhengInvaderData and
 * FamilyYuanZhengDefenderData and hands the same buffer to each in turn. Every step returns the
 * first error it gets, so a failed read can leave fields partly filled.
 */
using System;
namespace net
{
	/// <summary>
	/// Holds four fields kept in a fixed order with no counts or options: int32, int32, uint8,
	/// int32, which is 13 bytes when each int32 takes four bytes.
	/// </summary>
	public class FamilyYuanZhengDefenderData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public FamilyYuanZhengDefenderData ()
		{
		}
		/// <summary>
		/// Both versions are 1, so after clamping cutVer is always 1. For example, cutVer 0 or 5
		/// becomes 1, so TDR_ERR_CUTVER_TOO_SMALL cannot come back from this class.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Returns no error and leaves every field as it is; it does not reset anything.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			return tdr_error; 
		}
		/// <summary>
		/// Rejects a null or empty array, or a size larger than the array. A size of 0 with a
		/// non-empty array passes this check. buffer and usedSize are reassigned only on success,
		/// so a caller sees no change after an error.
		/// </summary>
		public TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			// Only the first size bytes of the array are available to the writer.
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
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the current version, and a cutVer above CURRVERSION is clamped
			// down to it. Only a value below BASEVERSION is refused.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The write order here must match the read order in unpack and load, or the fields
			// come back shifted.
			tdr_error = destBuf.writeInt32((Int32)(this.iTime));
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = destBuf.writeInt32((Int32)(this.iKillEnemyNum));
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			// bAwardCount is written as a single byte, so it keeps its whole byte range.
			tdr_error = destBuf.writeUInt8((byte)(this.bAwardCount));
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = destBuf.writeInt32((Int32)(this.iWeekKillEnemy));
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		} 
		/// <summary>
		/// Unlike pack, usedSize is set even when unpack fails, so the caller learns how far
		/// reading got before the error.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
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
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tdr_error = srcBuf.readInt32(ref iTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = srcBuf.readInt32(ref iKillEnemyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = srcBuf.readUInt8(ref bAwardCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = srcBuf.readInt32(ref iWeekKillEnemy);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		} 
		/// <summary>
		/// Same checks and reporting as the unpack wrapper, but routes to the load overload.
		/// </summary>
		public TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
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
			// This is the only step that differs from unpack. It runs before the version check, so
			// it happens even when the method then returns an error.
			srcBuf.disableEndian();
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tdr_error = srcBuf.readInt32(ref iTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = srcBuf.readInt32(ref iKillEnemyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = srcBuf.readUInt8(ref bAwardCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = srcBuf.readInt32(ref iWeekKillEnemy);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		} 
		/// <summary>
		/// Starts from a fresh TdrVisualBuf and copies its text out even on failure, so buffer may
		/// hold a partial dump.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet; 
		} 
		/// <summary>
		/// Prints each field as a bracketed name with the "{0:d}" format, passing indent and
		/// separator through unchanged, in the same order as the binary layout.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTime]", "{0:d}", iTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iKillEnemyNum]", "{0:d}", iKillEnemyNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAwardCount]", "{0:d}", bAwardCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeekKillEnemy]", "{0:d}", iWeekKillEnemy);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		}
		/// <summary>
		/// Checks for an empty array or an oversized size, then delegates. The inner overload never
		/// yields a size, so this returns either the parameter error or
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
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
		/// Ignores srcBuf and leaves sizeInfo untouched, because this record carries no size field.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// Public fields read and written in this declaration order, which defines the layout.
		/// </summary>
		public int iTime;
		public int iKillEnemyNum;
		public byte bAwardCount;
		public int iWeekKillEnemy;
	}; // end of class FamilyYuanZhengDefenderData
	/// <summary>
	/// Holds a one-byte count, bRecordCnt, followed by that many int32 entries from aiNpcNO, with
	/// the count capped at 4 in pack, unpack and visualize.
	/// </summary>
	public class ManorBeautyAwardRecord : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ManorBeautyAwardRecord ()
		{
			// Four slots, matching the cap that pack and unpack enforce.
			aiNpcNO = new int[4];
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			return tdr_error; 
		}
		public TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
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
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The count byte is written before it is checked. With bRecordCnt 5, the byte goes
			// into destBuf and then TDR_ERR_REFER_SURPASS_COUNT is returned, and the byte-array
			// wrapper then leaves buffer and usedSize unchanged.
			tdr_error = destBuf.writeUInt8((byte)(this.bRecordCnt));
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			if (4 < this.bRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Catches an array replaced by a shorter one. For example, aiNpcNO of length 2 with
			// bRecordCnt 3 returns TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
			if ((this.aiNpcNO.Length < this.bRecordCnt))
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// Writes only the first bRecordCnt entries. For example, a count of 2 gives 1 + 2 × 4
			// = 9 bytes.
			for (int tdr_index72 = 0; tdr_index72 < this.bRecordCnt; tdr_index72++)
			{
				tdr_error = destBuf.writeInt32((Int32)(this.aiNpcNO[tdr_index72]));
				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
				{
					return tdr_error; 
				}
			}
			return tdr_error;
		} 
		public TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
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
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tdr_error = srcBuf.readUInt8(ref bRecordCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			// The count read from the buffer is already stored in bRecordCnt when this check
			// fails, so the field keeps the value it was refused for.
			if (4 < this.bRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array only ever grows here and is never shrunk. With length 4 and count 2, slots
			// 2 and 3 keep whatever values they held before.
			if ((aiNpcNO.Length < this.bRecordCnt))
			{
				aiNpcNO = new int[(int)(this.bRecordCnt)];
			}
			for (int tdr_index76 = 0; tdr_index76 < this.bRecordCnt; tdr_index76++)
			{
				tdr_error = srcBuf.readInt32(ref aiNpcNO[tdr_index76]);
				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
				{
					return tdr_error; 
				}
			}
			return tdr_error;
		} 
		public TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet; 
		} 
		/// <summary>
		/// Unlike unpack, load reads the count byte and then always reads four int32 entries,
		/// whatever the count says, and it does not apply the cap of 4. A count byte of 1 still
		/// consumes 1 + 16 = 17 bytes.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tdr_error = srcBuf.readUInt8(ref bRecordCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			// Makes sure four slots exist before the fixed four reads below.
			if ((aiNpcNO.Length < 4))
			{
				aiNpcNO = new int[4];
			}
			for (int tdr_index78 = 0; tdr_index78 < 4; tdr_index78++)
			{
				tdr_error = srcBuf.readInt32(ref aiNpcNO[tdr_index78]);
				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
				{
					return tdr_error; 
				}
			}
			return tdr_error;
		} 
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet; 
		} 
		/// <summary>
		/// Prints the count, refuses a count above 4, writes an array header with the count, then
		/// lists the entries separated by spaces and ends with one separator.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecordCnt]", "{0:d}", bRecordCnt);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			if (4 < bRecordCnt)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The header carries the field name and bRecordCnt, so the value list that follows has
			// a stated length.
			tdr_error = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aiNpcNO]", bRecordCnt); 
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			// Only the counted entries are shown, so stale slots beyond bRecordCnt never appear in
			// the text.
			for (int tdr_index80 = 0; tdr_index80 < this.bRecordCnt; tdr_index80++)
			{
				tdr_error = destBuf.sprintf("{0:d} ", aiNpcNO[tdr_index80]);
				if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
				{
					return tdr_error; 
				}
			}
			// The separator is appended once after all the values, so the whole list forms a
			// single entry.
			tdr_error = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		}
		/// <summary>
		/// Same checks as the other getSizeInfo wrapper, and it returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO whenever the buffer passes them.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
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
		/// <summary>
		/// bRecordCnt tells how many leading entries of aiNpcNO count for pack, unpack and
		/// visualize.
		/// </summary>
		public byte bRecordCnt;
		public int[] aiNpcNO;
	}; // end of class ManorBeautyAwardRecord
	/// <summary>
	/// Lays out three int32 fields followed by the bytes of the nested stInaderData and then
	/// stDefender, each produced by that object's own methods on the same buffer.
	/// </summary>
	public class FamilyYuanZhengData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public FamilyYuanZhengData ()
		{
			// Both nested objects are created here because pack, unpack, load and visualize call
			// into them without a null check.
			stInaderData = new FamilyYuanZhengInvaderData();
			stDefender = new FamilyYuanZhengDefenderData();
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			return tdr_error; 
		}
		public TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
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
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tdr_error = destBuf.writeInt32((Int32)(this.iOpenTabTime));
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = destBuf.writeInt32((Int32)(this.iWeeklyInvaderAwardNum));
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = destBuf.writeInt32((Int32)(this.iDailyKuafuArmMerit));
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			// The caller's cutVer is passed on, not the clamped value, and each nested class
			// applies its own clamp. Its bytes follow the three int32 fields directly in destBuf.
			tdr_error = this.stInaderData.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = this.stDefender.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		} 
		public TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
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
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tdr_error = srcBuf.readInt32(ref iOpenTabTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = srcBuf.readInt32(ref iWeeklyInvaderAwardNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = srcBuf.readInt32(ref iDailyKuafuArmMerit);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			// Fills the existing nested objects in place. An error in stInaderData stops the read
			// before stDefender is touched.
			tdr_error = this.stInaderData.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = this.stDefender.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		} 
		public TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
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
			// Runs before the version check, and the nested load calls below run their own
			// disableEndian on the same srcBuf.
			srcBuf.disableEndian();
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tdr_error = srcBuf.readInt32(ref iOpenTabTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = srcBuf.readInt32(ref iWeeklyInvaderAwardNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = srcBuf.readInt32(ref iDailyKuafuArmMerit);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			// The nested objects are read with load, not unpack, so their load-specific layouts
			// apply here, such as the fixed four entries seen in ManorBeautyAwardRecord.
			tdr_error = this.stInaderData.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = this.stDefender.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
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
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOpenTabTime]", "{0:d}", iOpenTabTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWeeklyInvaderAwardNum]", "{0:d}", iWeeklyInvaderAwardNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDailyKuafuArmMerit]", "{0:d}", iDailyKuafuArmMerit);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			// The overload with true writes a header line for the nested record, and that record's
			// own fields follow.
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stInaderData]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			// A negative indent is passed on as it is, while a non-negative one is raised by one.
			// For example, indent 0 prints the nested fields at level 1.
			if (0 > indent)
			{
				tdr_error = stInaderData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				tdr_error = stInaderData.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			// Same header-then-nested pattern as stInaderData, so both nested records appear at
			// the same depth.
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stDefender]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			if (0 > indent)
			{
				tdr_error = stDefender.visualize(ref destBuf, indent, separator);
			}
			else
			{
				tdr_error = stDefender.visualize(ref destBuf, indent + 1, separator);
			}
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		}
		public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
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
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never sets sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		public int iOpenTabTime;
		public int iWeeklyInvaderAwardNum;
		public int iDailyKuafuArmMerit;
		/// <summary>
		/// Serialized right after iDailyKuafuArmMerit, and it must stay non-null for every method
		/// of this class.
		/// </summary>
		public FamilyYuanZhengInvaderData stInaderData;
		public FamilyYuanZhengDefenderData stDefender;
	}; // end of class FamilyYuanZhengData
	/// <summary>
	/// Holds a single ushort, nOnlineMin, which is two bytes on the wire.
	/// </summary>
	public class BeautyRoomOnlineData : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public BeautyRoomOnlineData ()
		{
		}
		/// <summary>
		/// Both versions are 23. A cutVer of 0 or anything above 23 becomes 23, while 1 through 22
		/// returns TDR_ERR_CUTVER_TOO_SMALL. For example, cutVer 10 fails and cutVer 30 is packed
		/// as 23.
		/// </summary>
		public static readonly uint BASEVERSION = 23;
		public static readonly uint CURRVERSION = 23;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			return tdr_error; 
		}
		public TdrError.ErrorType pack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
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
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// The cast keeps only the low 16 bits, which already holds for a ushort field.
			tdr_error = destBuf.writeUInt16((ushort)(this.nOnlineMin));
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		} 
		public TdrError.ErrorType unpack(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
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
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			// Reads into nOnlineMin directly, so on failure the field may keep its previous value.
			tdr_error = srcBuf.readUInt16(ref nOnlineMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		} 
		public TdrError.ErrorType load(ref byte [] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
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
			// As in the other records, this call is the only difference from unpack and comes
			// before the version check.
			srcBuf.disableEndian();
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			tdr_error = srcBuf.readUInt16(ref nOnlineMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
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
			TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
			// A single field, so the text output is one entry.
			tdr_error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nOnlineMin]", "{0:d}", nOnlineMin);
			if (TdrError.ErrorType.TDR_NO_ERROR != tdr_error)
			{
				return tdr_error; 
			}
			return tdr_error;
		}
		public TdrError.ErrorType getSizeInfo(byte [] buffer, int size, ref uint sizeInfo) 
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
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, as in the other records.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		/// <summary>
		/// The only serialized field. pack, unpack and load all move exactly this value.
		/// </summary>
		public ushort nOnlineMin;
	}; // end of class BeautyRoomOnlineData
}
