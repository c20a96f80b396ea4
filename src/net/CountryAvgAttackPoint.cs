/*
 * Packs, unpacks, loads and renders a list of up to 20 AvgAttackPointRecord entries, each an
 * iCalcTime and a 64-bit ullAvgAttackPoint. AvgAttackPointRecord handles one entry with the same
 * wrapper-then-buffer pattern and version clamp. CountryAvgAttackPoint writes or reads the count
 * byte bRecordNum and then calls each element's buffer overload on the same shared buffer, so the
 * entries follow the count one after another. pack and unpack carry only the first bRecordNum
 * entries, while load always walks all 20 slots, so the two read paths expect different input
 * layouts.
 */
using System;
namespace net
{
	public class AvgAttackPointRecord: IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;

		public Int32 iCalcTime;
		public UInt64 ullAvgAttackPoint;

		public TdrError.ErrorType construct() 
		{ 
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		/// <summary>
		/// Replaces buffer and usedSize only on success; after a failed pack the caller's usedSize
		/// is left as it was.
		/// </summary>
		public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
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

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer 0 or anything above 1 is treated as version 1, and the element calls below
			// receive that clamped value.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			// iCalcTime is written before ullAvgAttackPoint. unpack and load read the two in the
			// same order.
			iRet =  destBuf.writeInt32(iCalcTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet =  destBuf.writeUInt64(ullAvgAttackPoint);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;
		}//end of pack

		public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set whether or not unpack succeeded.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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
			
			iRet = srcBuf.readInt32(ref iCalcTime);
			if ( TdrError.ErrorType.TDR_NO_ERROR!= iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref ullAvgAttackPoint);
			if ( TdrError.ErrorType.TDR_NO_ERROR!= iRet)
			{
				return iRet;
			}
			
			return iRet;
		}//end of unpack

		public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// disableEndian is called on the buffer the caller passes in. When
		/// CountryAvgAttackPoint.load drives this method, it runs once for each of the 20 elements
		/// on the same buffer.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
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
			
			iRet = srcBuf.readInt32(ref iCalcTime);
			if ( TdrError.ErrorType.TDR_NO_ERROR!= iRet)
			{
				return iRet;
			}
			
			iRet = srcBuf.readUInt64(ref ullAvgAttackPoint);
			if ( TdrError.ErrorType.TDR_NO_ERROR!= iRet)
			{
				return iRet;
			}
			
			return iRet;
		}//end of load

		public TdrError.ErrorType visualize(ref String buffer, Int32 indent, Char separator)
		{
			TdrVisualBuf destBuf=new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent,  separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		/// <summary>
		/// Prints both fields in decimal at the indent the container chooses.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCalcTime]", "{0:d}", iCalcTime);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAvgAttackPoint]", "{0:d}", ullAvgAttackPoint);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			return iRet;
		}//end of visualize
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};//end of class AvgAttackPointRecord

	public class CountryAvgAttackPoint: IPackable, IUnpackable, tsf4g_csharp_interface 
	{
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		/// <summary>
		/// Fills all 20 slots up front, so pack and unpack can index any position below the cap
		/// without first allocating an element.
		/// </summary>
		public CountryAvgAttackPoint() 
		{
			stAvgAttackPointRecords = new AvgAttackPointRecord[20];
			for(int i=0; i<20; ++i)
			{
				stAvgAttackPointRecords[i] = new AvgAttackPointRecord();
			}
		}

		/// <summary>
		/// Number of meaningful entries in stAvgAttackPointRecords. It travels as one unsigned
		/// byte, and pack, unpack and visualize reject any value above 20.
		/// </summary>
		public Byte bRecordNum;
		public AvgAttackPointRecord[] stAvgAttackPointRecords;

		public TdrError.ErrorType construct() 
		{ 
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType pack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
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
		/// Writes the count byte first and then the first bRecordNum elements, all into the same
		/// destBuf.
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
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
			
			iRet =  destBuf.writeUInt8(bRecordNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// This check runs after the count byte has been written. With bRecordNum 21, that byte
			// is already in destBuf when TDR_ERR_REFER_SURPASS_COUNT is returned.
			if( 20 < bRecordNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			// Rejects an array that has been swapped for a shorter one. With 3 slots and
			// bRecordNum 5, nothing after the count byte is written.
			if( stAvgAttackPointRecords.Length < bRecordNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			
			// Entries at or beyond bRecordNum are skipped. With bRecordNum 2, only slots 0 and 1
			// reach the buffer.
			for(int i = 0; i < bRecordNum; ++i )
			{
				iRet = stAvgAttackPointRecords[i].pack(ref destBuf, cutVer);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			}
			
			return iRet;
		}//end of pack

		public TdrError.ErrorType unpack(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is reported even when the unpack fails part way through.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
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
			
			iRet = srcBuf.readUInt8(ref bRecordNum);
			if ( TdrError.ErrorType.TDR_NO_ERROR!= iRet)
			{
				return iRet;
			}
			
			// A count read from the input that is above 20 stops the unpack before any element is
			// read.
			if( 20 < bRecordNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			// The array only ever grows. With the default 20 slots this branch never runs, and
			// slots at or beyond bRecordNum keep whatever they held before.
			if(	stAvgAttackPointRecords.Length < bRecordNum)
			{
				stAvgAttackPointRecords = new AvgAttackPointRecord[bRecordNum];
				for(int i=0; i<bRecordNum; ++i)
				{
					stAvgAttackPointRecords[i] = new AvgAttackPointRecord();
				}
			}
			
			for(int i = 0;i < bRecordNum; ++i )
			{
				// Each element reads from the shared srcBuf at the position where the previous
				// element stopped.
				iRet = stAvgAttackPointRecords[i].unpack(ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}//end of unpack

		public TdrError.ErrorType load(ref Byte[] buffer, Int32 size, ref Int32 usedSize, UInt32 cutVer)
		{
			if (null == buffer || buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		/// <summary>
		/// Differs from unpack in layout. After the count byte it always reads 20 full elements,
		/// and the count is stored without being checked against 20.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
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
			
			iRet = srcBuf.readUInt8(ref bRecordNum);
			if ( TdrError.ErrorType.TDR_NO_ERROR!= iRet)
			{
				return iRet;
			}
			
			// Restores 20 slots if the array was replaced by a shorter one. load indexes all 20
			// positions whatever bRecordNum holds.
			if(	stAvgAttackPointRecords.Length < 20)
			{
				stAvgAttackPointRecords = new AvgAttackPointRecord[20];
				for(int i=0; i<20; ++i)
				{
					stAvgAttackPointRecords[i] = new AvgAttackPointRecord();
				}
			}
			
			// Reads all 20 elements even when bRecordNum is 2, so the input must hold 20 complete
			// records after the count byte.
			for(int i = 0;i < 20; ++i )
			{
				iRet = stAvgAttackPointRecords[i].load(ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}
			
			return iRet;
		}//end of load

		public TdrError.ErrorType visualize(ref String buffer, Int32 indent, Char separator)
		{
			TdrVisualBuf destBuf=new TdrVisualBuf();
			TdrError.ErrorType iRet = visualize(ref destBuf, indent,  separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, Int32 indent, Char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// The count is printed in two-digit hex: a count of 5 appears as 0x05.
			iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecordNum]","0x{0:x2}", bRecordNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
			{
				return iRet;
			}
			
			// The count line has already been printed when a count above 20 returns this error.
			if( 20 < bRecordNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
			
			for(int i = 0; i < bRecordNum; ++i )
			{
				// Null slots are skipped silently. The index header is printed only for elements
				// that exist.
				if( null == stAvgAttackPointRecords[i] )
				{
					continue;
				}
				// Prints the array name with index i, followed by the element's own fields.
				iRet =  TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAvgAttackPointRecords]", i, true);
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
				// A negative indent is passed through unchanged. Otherwise elements are nested one
				// level deeper, so indent 2 prints their fields at 3.
				if( 0 > indent )
				{
					iRet = stAvgAttackPointRecords[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = stAvgAttackPointRecords[i].visualize(ref destBuf, (indent+1), separator);
				}
				if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				{
					return iRet;
				}
			}
			
			return iRet;
		}//end of visualize
		public TdrError.ErrorType getSizeInfo(Byte[] buffer, Int32 size, ref UInt32 sizeInfo)
		{
			if (buffer.GetLength(0)==0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO; sizeInfo is never written.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	};//end of class CountryAvgAttackPoint

}
