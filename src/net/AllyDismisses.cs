/*
 * Serializes a counted list of at most two AllyDismiss entries to and from TDR buffers, and
 * renders it as indented text. The byte-array overloads of pack, unpack and load check the buffer,
 * wrap it in a TdrWriteBuf or TdrReadBuf and call the buffer overloads. Those overloads first
 * clamp the requested cut version to CURRVERSION and reject anything below BASEVERSION. pack and
 * unpack then handle the one-byte count bDismissNum and exactly that many entries, while load
 * reads the count and then both slots. Every step returns the first error code other than
 * TDR_NO_ERROR.
 */
using System;

namespace net
{
	// AllyDismisses
	public class AllyDismisses : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Both slots are filled at construction, so any count from 0 to 2 can be packed or
		/// visualized with entries already present.
		/// </summary>
		public AllyDismisses()
		{
			astDismissList = new AllyDismiss[2];
			for( int iAstDismissList = 0; iAstDismissList < 2; ++iAstDismissList )
			{
				astDismissList[iAstDismissList] = new AllyDismiss();
			}
		}
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		/// <summary>
		/// A null or empty array, or a size larger than the array, is rejected up front. buffer and
		/// usedSize are written back only when packing succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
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
			// A cutVer of 0, or one above CURRVERSION, means the current version. Since both
			// constants are 1, every cutVer ends up as 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( cutVer < BASEVERSION) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count byte goes out first and is range-checked afterwards. Entries follow in
			// slot order.
			iRet = destBuf.writeUInt8( bDismissNum );
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if( bDismissNum>2 ) 
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Guards against astDismissList having been replaced by an array shorter than the
			// count, which would otherwise index past its end.
			if( astDismissList.Length<bDismissNum ) 
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}

			for(int i =0; i<bDismissNum; i++)
			{
				iRet = astDismissList[i].pack(ref destBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/// <summary>
		/// usedSize is set even when decoding fails, so it reports how many bytes were consumed up
		/// to the failure.
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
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
			if( cutVer < BASEVERSION) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bDismissNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			// Counts above 2 are refused before any array work, which caps any allocation below at
			// two entries.
			if( bDismissNum>2 ) 
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}	

			// The array grows only when shorter than the count. A longer array is kept, so slots
			// past bDismissNum may still hold earlier entries.
			if( astDismissList.Length<bDismissNum ) 
			{
				astDismissList = new AllyDismiss[(int)bDismissNum];
				for( int iAstDismissList = 0; iAstDismissList < bDismissNum; ++iAstDismissList )
				{
					astDismissList[iAstDismissList] = new AllyDismiss();
				}
			}

			for(int i =0; i<bDismissNum; i++)
			{
				iRet = astDismissList[i].unpack(ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}
        /// <summary>
        /// Unlike unpack, load does not use bDismissNum to decide how many entries to read.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) 
        {
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if( cutVer < BASEVERSION) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8(ref bDismissNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
			{
				return iRet;
			}

			if( astDismissList.Length<2 ) 
			{
				astDismissList = new AllyDismiss[2];
				for( int iAstDismissList = 0; iAstDismissList < 2; ++iAstDismissList )
				{
					astDismissList[iAstDismissList] = new AllyDismiss();
				}
			}

			// Both slots are always read. For example, a stored count of 1 still consumes two
			// entry images, and the second fills astDismissList[1].
			for(int i=0; i<2; i++)
			{
				iRet = astDismissList[i].load(ref srcBuf, cutVer);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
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
		/// Prints the count in hex, then one header line and the nested text for each entry below
		/// the count.
		/// </summary>
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bDismissNum]", "0x{0:x2}", bDismissNum);
			if(TdrError.ErrorType.TDR_NO_ERROR != iRet) 
			{
				return iRet;
			}

			if( bDismissNum>2 ) 
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}	

			for (int i = 0; i < bDismissNum; ++i)
			{
				// Null slots are skipped without output, so only present entries appear.
				if(null == astDismissList[i]) continue;
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astDismissList]", i, true);
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}

				// A negative indent is passed unchanged to the entries. Otherwise nested entries
				// are printed one level deeper.
				if(0 > indent)
				{
					iRet = astDismissList[i].visualize(ref destBuf, indent, separator);
				}
				else
				{
					iRet = astDismissList[i].visualize(ref destBuf, indent + 1, separator);
				}
				if(TdrError.ErrorType.TDR_NO_ERROR != iRet)
				{
					return iRet;
				}
			}

			return iRet;
		}
		/// <summary>
		/// The inner overload never computes a size; it always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if(0 == buffer.GetLength(0) || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;        
		}
		/// <summary>
		/// Number of meaningful entries in astDismissList. pack and unpack accept only 0 to 2.
		/// </summary>
		public byte bDismissNum;
		public AllyDismiss[] astDismissList;
	}
}
