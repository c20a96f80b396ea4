/*
 * Serializes a record made of a byte count with up to 5 OneTianmingMonster entries followed by
 * four uint32 fields, and renders it as text. pack and unpack handle only the first bNum entries,
 * while load always reads 5 entries after the count. From version 4 on, the layout also carries
 * dwLastAnnounceSealBreakTime; older versions omit it, and reading one resets that field to 0. The
 * byte[] overloads validate the array, wrap it and delegate to the buffer overloads, which stop at
 * the first error.
 */
namespace net
{
	public class TianmingzhiData: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Fills all 5 slots, so a default-built instance can be packed, loaded or printed without
		/// null entries.
		/// </summary>
		public  TianmingzhiData()
		{
			astTianmingMonster = new OneTianmingMonster[5];
			for (int i = 0; i < 5; i++)
			{
				astTianmingMonster[i] = new OneTianmingMonster();
			}
		}
	
		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// CURRVERSION 14 is the clamp target for a cutVer of 0 or anything above 14.
		/// VERSION_dwLastAnnounceSealBreakTime marks the first layout that contains that field.
		/// </summary>
		public static readonly uint CURRVERSION = 14;
		public static readonly uint VERSION_dwLastAnnounceSealBreakTime = 4;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			return error;
		}
	
		/// <summary>
		/// Rejects a null or empty array and a size larger than the array. buffer and usedSize are
		/// updated only on success.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType error = pack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == error)
			{
				buffer = srcBuf.getBeginPtr();
				usedSize = srcBuf.getUsedSize();
			}
			return error;
		}
	
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	
			// bNum is a byte and cannot be negative, so only the upper bound is checked. It is
			// written before the check, so a value of 6 returns TDR_ERR_REFER_SURPASS_COUNT with
			// the count already in destBuf.
			error = destBuf.writeUInt8(bNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (5 < bNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			if (astTianmingMonster.Length < bNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			for (int i = 0; i < bNum; ++i)
			{
				// Each entry receives the clamped cutVer: a caller's 0 reaches the entries as 14.
				error = astTianmingMonster[i].pack(ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
	
			}
			// These three fields are always present, in this order, in every version from
			// BASEVERSION on.
			error = destBuf.writeUInt32(dwFirstNotifyLevelSeal);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = destBuf.writeUInt32(dwFirstNotifyNotAddExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = destBuf.writeUInt32(dwDeduceFactor);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// Example: cutVer 3 ends the record after dwDeduceFactor, while cutVer 4 or higher
			// appends dwLastAnnounceSealBreakTime.
			if (VERSION_dwLastAnnounceSealBreakTime <= cutVer)
			{
				error = destBuf.writeUInt32(dwLastAnnounceSealBreakTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
	
			return error;
		}
	
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
	
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack fails, showing how far reading got.
			usedSize = srcBuf.getUsedSize();
			return error;
		}
	
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	
			error = srcBuf.readUInt8(ref bNum);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// A count above 5 is rejected before any entry is read, leaving bNum holding the
			// rejected value.
			if (5 < bNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Grows the array to exactly bNum only when it is too short. A longer array keeps its
			// extra slots unchanged.
			if (astTianmingMonster.Length < bNum)
			{
				astTianmingMonster = new OneTianmingMonster[bNum];
				for (int i = 0; i < bNum; i++)
				{
					astTianmingMonster[i] = new OneTianmingMonster();
				}
			}
			for (int i = 0; i < bNum; ++i)
			{
				error = astTianmingMonster[i].unpack(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
			error = srcBuf.readUInt32(ref dwFirstNotifyLevelSeal);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readUInt32(ref dwFirstNotifyNotAddExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readUInt32(ref dwDeduceFactor);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (VERSION_dwLastAnnounceSealBreakTime <= cutVer)
			{
				error = srcBuf.readUInt32(ref dwLastAnnounceSealBreakTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
			else
			{
				// Reset so that data read in an older layout does not leave a previous value in
				// place.
				dwLastAnnounceSealBreakTime = 0;
			}
	
			return error;
		}
	
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
				
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return error;
		}
	
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Apart from this call and the fixed entry count below, load matches unpack.
			srcBuf.disableEndian();
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}	
			// bNum is stored without the upper-bound check that unpack applies.
			error = srcBuf.readUInt8(ref bNum);
		
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			
			// Regardless of bNum, exactly 5 entries are loaded. For example, bNum 2 still consumes
			// all 5 entry layouts from srcBuf.
			if (astTianmingMonster.Length < 5)
			{
				astTianmingMonster = new OneTianmingMonster[5];
				for (int i = 0; i < 5; i++)
				{
					astTianmingMonster[i] = new OneTianmingMonster();
				}
			}
			for (int i = 0; i < 5; ++i)
			{
				error = astTianmingMonster[i].load(ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
			error = srcBuf.readUInt32(ref dwFirstNotifyLevelSeal);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readUInt32(ref dwFirstNotifyNotAddExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			error = srcBuf.readUInt32(ref dwDeduceFactor);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			if (VERSION_dwLastAnnounceSealBreakTime <= cutVer)
			{
				error = srcBuf.readUInt32(ref dwLastAnnounceSealBreakTime);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}	
			}
			else
			{
				dwLastAnnounceSealBreakTime = 0;
			}
	
			return error;
		}
	
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType error = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return error;
		}
	
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
		
			// bNum prints as two-digit hexadecimal, for example 3 as 0x03, while the other fields
			// print as decimal.
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bNum]", "0x{0:x2}", bNum);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			// A count above 5 stops output after the count line, before any entry is printed.
			if (5 < bNum)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for (int i = 0; i < bNum; ++i)
			{
				// Null slots are skipped silently, so the printed indices can have gaps.
				if (null == astTianmingMonster[i])
				{
					continue;
				}
				error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTianmingMonster]", i, true);
				if (TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}		
				// A negative indent is passed through unchanged; otherwise entries are nested one
				// level deeper than the record.
				if(0 > indent)
				{
					error = astTianmingMonster[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					error = astTianmingMonster[i].visualize(ref destBuf, indent + 1, separator);
				}
				if(TdrError.ErrorType.TDR_NO_ERROR != error)
				{
					return error;
				}
			}
		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFirstNotifyLevelSeal]", "{0:d}", dwFirstNotifyLevelSeal);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFirstNotifyNotAddExp]", "{0:d}", dwFirstNotifyNotAddExp);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwDeduceFactor]", "{0:d}", dwDeduceFactor);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
		
			// Printed whatever version the data came from; after reading an older layout it shows
			// the 0 set during reading.
			error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastAnnounceSealBreakTime]", "{0:d}", dwLastAnnounceSealBreakTime);
			if (TdrError.ErrorType.TDR_NO_ERROR != error)
			{
				return error;
			}
			return error;
		}
	
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);
			return error;
		}

		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf, so the byte[] overload
		/// returns that code whenever its checks pass.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

		/// <summary>
		/// pack and unpack use bNum to decide how many leading astTianmingMonster slots take part.
		/// The array itself may hold more slots than that.
		/// </summary>
		public byte bNum;
		public OneTianmingMonster[] astTianmingMonster;
		public uint dwFirstNotifyLevelSeal;
		public uint dwFirstNotifyNotAddExp;
		public uint dwDeduceFactor;
		public uint dwLastAnnounceSealBreakTime;
	}
}
