/*
 * Defines the response message: a one-byte count bCnt followed by up to five
 * CityFamilyOffcialRecord entries. Each entry is packed, read and printed through that record's
 * own methods on the shared buffer. The byte-array overloads check and wrap the array, then
 * delegate to the buffer overloads. pack and unpack move only the first bCnt records, while load
 * reads a fixed block of five records whatever bCnt holds. The read paths fill the existing
 * astRecordList in place instead of building a new one.
 */
namespace net
{
	public class CSResGetTaiChgFamilyOfficialInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Number of valid entries at the front of astRecordList; pack, unpack and visualize reject
		/// values above 5.
		/// </summary>
		public byte bCnt;
		public CityFamilyOffcialRecord[] astRecordList;


		/// <summary>
		/// Fills all five slots up front, so the read paths and pack can call into each entry
		/// without creating it first.
		/// </summary>
		public CSResGetTaiChgFamilyOfficialInfo()
		{
			astRecordList = new CityFamilyOffcialRecord[5];
			 for (int i = 0; i < 5; i++)
			{
				this.astRecordList[i] = new CityFamilyOffcialRecord();
			}
		}


		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}


		/// <summary>
		/// On any failure buffer and usedSize are left as passed in; usedSize is set only after the
		/// whole message has been written.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType rc = this.pack(ref destBuf, cutVer);
			if (rc != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return rc;
			}
			buffer = destBuf.getBeginPtr();
			usedSize = destBuf.getUsedSize();
			return rc;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CSResGetTaiChgFamilyOfficialInfo.CURRVERSION)
			{
				cutVer = CSResGetTaiChgFamilyOfficialInfo.CURRVERSION;
			}

			if (cutVer < CSResGetTaiChgFamilyOfficialInfo.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count byte is written before it is range-checked. When bCnt exceeds 5, the error
			// comes back with that byte already in destBuf.
			ret = destBuf.writeUInt8(bCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			if (this.bCnt > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Only reachable if astRecordList was replaced by a shorter array, since the
			// constructor allocates five.
			if (bCnt > astRecordList.Length)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			 for (int i = 0; i < this.bCnt; i++)
			{
				ret = this.astRecordList[i].pack(ref destBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}


			return ret;
		}


		/// <summary>
		/// usedSize is reported even when reading fails.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType RC = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return RC;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CSResGetTaiChgFamilyOfficialInfo.CURRVERSION)
			{
				cutVer = CSResGetTaiChgFamilyOfficialInfo.CURRVERSION;
			}

			if (cutVer < CSResGetTaiChgFamilyOfficialInfo.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt8(ref bCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			if (this.bCnt > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// Grows the array to exactly bCnt only when a shorter array was assigned from outside.
			// With the constructor's five slots and bCnt capped at 5, the existing array is
			// reused.
			if (astRecordList.Length < bCnt)
			{
				this.astRecordList = new CityFamilyOffcialRecord[bCnt];
				 for (int i = 0; i < this.bCnt; i++)
				{
					this.astRecordList[i] = new CityFamilyOffcialRecord();
				}
			}
			 // Each record reads itself from the shared srcBuf, so records are consumed back to
			 // back in order. The first failing record stops the loop, and entries past bCnt keep
			 // their earlier contents.
			 for (int i = 0; i < this.bCnt; i++)
			{
				ret = this.astRecordList[i].unpack(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}


			return ret;
		}


		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType RC = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return RC;
		}


		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load is the only read path here that calls disableEndian before reading.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || cutVer > CSResGetTaiChgFamilyOfficialInfo.CURRVERSION)
			{
				cutVer = CSResGetTaiChgFamilyOfficialInfo.CURRVERSION;
			}

			if (cutVer < CSResGetTaiChgFamilyOfficialInfo.BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readUInt8(ref bCnt);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}


			 // load ignores bCnt and reads all five records in CityFamilyOffcialRecord's fixed
			 // load layout of 543 bytes each, so the block after the count byte is 5 × 543 = 2715
			 // bytes, 2716 with the count.
			 int astRecordListCnt = 5;
			if (astRecordList.Length < astRecordListCnt)
			{
				this.astRecordList = new CityFamilyOffcialRecord[5];
				 for (int i = 0; i < astRecordListCnt; i++)
				{
					this.astRecordList[i] = new CityFamilyOffcialRecord();
				}
			}
			 for (int i = 0; i < astRecordListCnt; i++)
			{
				ret = this.astRecordList[i].load(ref srcBuf, cutVer);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}


			return ret;
		}


		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf srcBuf = new TdrVisualBuf();
			TdrError.ErrorType RC = this.visualize(ref srcBuf, indent, separator);
			buffer = srcBuf.getVisualBuf();
			return RC;
		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// bCnt is printed as two hex digits, so a count of 3 appears as 0x03.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]", "0x{0:x2}", new object[] { this.bCnt });
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}



			// A count above 5 returns TDR_ERR_REFER_SURPASS_COUNT after the count line has already
			// been printed.
			if (this.bCnt > 5)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			 for (int i = 0; i < this.bCnt; i++)
			{
				// A null entry is skipped without printing its index line.
				if (null == astRecordList[i])
				{
					continue;
				}
				ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astRecordList]", i, true);
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
				// A negative indent is passed down unchanged; otherwise each nested record is
				// indented one level deeper than the count.
				if (indent < 0)
				{
					ret = this.astRecordList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					ret = this.astRecordList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if (ret != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return ret;
				}
			}


			return ret;
		}


		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = this.getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}


		/// <summary>
		/// There is no size field, so this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and never
		/// writes sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
