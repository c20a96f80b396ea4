/*
 * Serializes a list of up to 200 PlayerStatisticsNode entries, preceded by a one-byte count, to
 * and from a TDR stream and a text dump. Each node packs, unpacks, loads and prints itself through
 * its own methods, called here in index order on the same buffer, so the outer byte stream is the
 * count followed by each node's bytes. pack and unpack touch only the first bInfoNum entries,
 * while load always reads 200 entries after the count. The byte-array wrappers check arguments and
 * hand off to the TdrWriteBuf and TdrReadBuf overloads as in the other TDR types.
 */
using System;


namespace net
{
	public class PlayerStatistics : IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// Preallocates all 200 slots with fresh nodes, so every index up to 199 is non-null before
		/// the first read.
		/// </summary>
		public PlayerStatistics()
		{
			astInfo = new PlayerStatisticsNode[200];
			for (int i=0; i< 200;++i)
			{
				astInfo[i] = new PlayerStatisticsNode();
			}
		}
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Number of meaningful entries in astInfo; a byte, so 0 to 255 can be stored, but every
		/// path here rejects values above 200.
		/// </summary>
		public byte bInfoNum; /* 版本[0..];个数 */
		public PlayerStatisticsNode[] astInfo; /* 版本[0..] */
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The count goes out first, before it is range-checked, so a count above 200 leaves
			// that one byte in destBuf when the error returns.
			iRet = (TdrError.ErrorType)destBuf.writeUInt8( bInfoNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			if(bInfoNum > 200)
			{
			   return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// An array shorter than the declared count is not grown here; packing fails with
			// TDR_ERR_VAR_ARRAY_CONFLICT instead.
			if (astInfo.Length < bInfoNum)
			{
				return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}
			// For example, with bInfoNum 3 the stream gets the count byte and then nodes 0, 1 and
			// 2; slots 3 to 199 are not written.
			for (int i=0; i < bInfoNum; ++i)
			{
				
				iRet = (TdrError.ErrorType)astInfo[i].pack(ref destBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
		}


		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = (TdrError.ErrorType)srcBuf.readUInt8( ref bInfoNum);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// A count above 200 read from the stream is refused before any node is read.
			if(bInfoNum > 200)
			{
			   return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			// Only when the array is too short is it replaced, with exactly bInfoNum fresh nodes;
			// otherwise the existing nodes are reused, and entries past the count keep their old
			// contents.
			if (astInfo.Length < bInfoNum)
			{
				astInfo = new PlayerStatisticsNode[(int)bInfoNum];
				for (int i = 0; i < bInfoNum; ++i)
				{
					astInfo[i] = new PlayerStatisticsNode();
				}			   
			}
			for (int i=0; i < bInfoNum; ++i)
			{
				
				iRet = (TdrError.ErrorType)astInfo[i].unpack(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
		}




		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}


		/// <summary>
		/// Unlike unpack, loading ignores bInfoNum for the loop and always reads 200 nodes, so the
		/// stream must hold all of them.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian changes the caller's buffer, and each node's load then reads from that
			// same buffer.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = (TdrError.ErrorType)srcBuf.readUInt8( ref bInfoNum);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// Guarantees 200 slots before the fixed loop; an array of 200 or more is kept as it
			// is.
			if (astInfo.Length < 200)
			{
				astInfo = new PlayerStatisticsNode[200];
				for (int i = 0; i < 200; ++i)
				{
					astInfo[i] = new PlayerStatisticsNode();
				}			   
			}

			for (int i=0; i < 200;++i)
			{

				iRet = (TdrError.ErrorType)astInfo[i].load(ref srcBuf, cutVer);
				if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}

			return iRet;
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
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[bInfoNum]" , "{0:d}", bInfoNum);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// A count above 200 stops the dump after the count line has been printed.
			if (bInfoNum > 200)
			{
			   return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}

			for (int i=0; i < bInfoNum; ++i)
			{
		       // Null slots are skipped without printing their index line.
		       if(null == this.astInfo[i])
		       {
		           continue;
		       }
			    iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,"[astInfo]", i , true);

				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}

				// A negative indent is passed to the node unchanged; otherwise nodes are indented
				// one level deeper, so an indent of 2 gives nodes 3.
				if (0 > indent)
				{
					iRet = astInfo[i].visualize( ref  destBuf, indent, separator); 
				}
				else 
				{
					iRet = astInfo[i].visualize( ref  destBuf, indent + 1, separator);
				}
				if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
				{
					return iRet;
				}
			}
			return iRet;
		}


		/// <summary>
		/// Once the length checks pass, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		/// sizeInfo is left unchanged.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo); 

			return ret;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
	

	
}
