/*
 * Converts a response that lists deleted mail IDs: a 32-bit count followed by that many 64-bit
 * IDs, taken from an array with a capacity of 100. pack and unpack enforce 0 <= iDelMailCount <=
 * 100 and move only the first iDelMailCount entries. load reads the count without checking it and
 * then always reads 100 IDs. visualize applies the same range check and prints the count, an array
 * header and the listed IDs. The byte-array overloads validate the buffer, wrap it and delegate.
 */
namespace net
{
	public class CSResDelMailList : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Number of meaningful entries at the front of aDelMailID. Entries past it are neither
		/// written by pack nor cleared by unpack.
		/// </summary>
		public int iDelMailCount;
		public ulong[] aDelMailID;
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Allocates the full capacity of 100 up front, so pack handles any in-range count without
		/// the caller resizing the array.
		/// </summary>
		public CSResDelMailList ()
		{
			aDelMailID = new ulong[100];
		}

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			return errMacrochecon;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			errMacrochecon = pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == errMacrochecon)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return errMacrochecon;
		}
		
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// The count is written before it is range-checked, so a bad count returns an error
			// with the count already in destBuf.
			errMacrochecon = destBuf.writeInt32(iDelMailCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

			// The valid range is 0 to 100: -1 gives TDR_ERR_MINUS_REFER_VALUE and 101 gives
			// TDR_ERR_REFER_SURPASS_COUNT, while 0 writes just the count.
			if(0 > iDelMailCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if(iDelMailCount > 100)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}


			// Catches a caller who replaced aDelMailID with a shorter array, for example length 2
			// with count 3, before the loop indexes past its end.
			if (aDelMailID.Length < iDelMailCount)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			// A count of 3 writes aDelMailID[0], [1] and [2] in that order; the remaining slots
			// are not sent.
			for (int i = 0; i < iDelMailCount; ++i)
			{
				
				errMacrochecon = destBuf.writeUInt64(aDelMailID[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
				{
					return errMacrochecon;
				}
				
			}
			
 			return errMacrochecon;
		}
		
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errMacrochecon = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errMacrochecon;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			errMacrochecon = srcBuf.readInt32(ref this.iDelMailCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}
			// Checked before any ID is read, so a count outside 0..100 stops unpack with only
			// iDelMailCount overwritten.
			if(0 > iDelMailCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if(iDelMailCount > 100)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// The array grows to exactly the count when it is too short and never shrinks. After
			// reading count 3 into a 100-slot array, slots 3 to 99 keep their earlier values.
			if (this.aDelMailID.Length < this.iDelMailCount )
			{
				aDelMailID = new ulong[iDelMailCount];
			}

			for (int i = 0; i < iDelMailCount; ++i)
			{
				
				errMacrochecon = srcBuf.readUInt64(ref this.aDelMailID[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
				{
					return errMacrochecon;
				}
				
			}

 			return errMacrochecon;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errMacrochecon = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return errMacrochecon;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			errMacrochecon = srcBuf.readInt32(ref this.iDelMailCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}
			// load skips the range check and reads all 100 slots whatever the count says. Its
			// input must therefore carry 100 IDs after the count, while unpack reads only
			// iDelMailCount of them.
			if (this.aDelMailID.Length <  100 )
			{
				aDelMailID = new ulong[100];
			}

			for (int i = 0; i < 100; ++i)
			{
				
				errMacrochecon = srcBuf.readUInt64(ref this.aDelMailID[i]);

				if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
				{
					return errMacrochecon;
				}
				
			}

 			return errMacrochecon;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return ret;
		}
		
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType errMacrochecon = TdrError.ErrorType.TDR_NO_ERROR;
			
			errMacrochecon = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iDelMailCount]", "{0:d}", this.iDelMailCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

			// A count outside 0..100 aborts after the count line has been printed, leaving that
			// partial text in destBuf.
			if(0 > iDelMailCount)
			{
				return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
			}

			if(iDelMailCount > 100)
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}


			// printArray gets the count for the header. The loop then appends each ID in decimal
			// followed by a space, and the separator closes the line; for example, count 2 with
			// IDs 5 and 9 adds "5 9 " and then the separator.
			errMacrochecon = TdrBufUtil.printArray(ref destBuf, indent, separator, "[aDelMailID]", iDelMailCount);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}
			for (int i = 0; i < this.iDelMailCount; ++i)
			{
				
				errMacrochecon = destBuf.sprintf("{0:d} ", this.aDelMailID[i]);
				if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
				{
					return errMacrochecon;
				}
				
			}
			errMacrochecon = destBuf.sprintf("{0}", separator);
			if (TdrError.ErrorType.TDR_NO_ERROR != errMacrochecon)
			{
				return errMacrochecon;
			}

 			return errMacrochecon;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType errMacrochecon = getSizeInfo(srcBuf, ref sizeInfo);
			
			return errMacrochecon;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO unconditionally; sizeInfo is never set.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}

}
