/*
 * Serializes an attribute record: an Int32 id, iAttrID, followed by a WorldAttrInfo whose pack,
 * unpack, load and visualize are each given iAttrID, widened to Int64, as their selector. The
 * selector is not stored inside stAttrInfo, so iAttrID is written before it and read before it,
 * which makes the id just read the one handed to stAttrInfo. The byte-array overloads validate and
 * wrap the array, then call the buffer overloads, which clamp cutVer and pass it on to stAttrInfo.
 */
using System;

namespace net
{
	public class WorldAttr: IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public WorldAttr ()
		{
			// stAttrInfo is allocated here because the other methods call into it directly.
			stAttrInfo = new WorldAttrInfo();
		}

		public static readonly uint BASEVERSION = 1;
		/// <summary>
		/// With CURRVERSION 28, a cutVer from 1 to 28 is passed on to stAttrInfo unchanged, while 0
		/// or anything above 28 becomes 28.
		/// </summary>
		public static readonly uint CURRVERSION = 28;
		public Int32 iAttrID;
		public WorldAttrInfo stAttrInfo;

		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer );

			// buffer and usedSize change only on success; after a failure the caller's values stay
			// as they were.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack (ref TdrWriteBuf destBuf, uint cutVer)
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
		

			// 写入数据iAttrID
			iRet = destBuf.writeInt32(iAttrID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			{
				// Uses the iAttrID just written as the selector, so the bytes that follow go with
				// the id a reader sees first.
				Int64 selector = iAttrID;
				iRet = stAttrInfo.pack (selector, ref destBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			return iRet;
		}


		public TdrError.ErrorType unpack(ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = unpack(ref srcBuf, cutVer );

			// usedSize is set even on failure, reporting how far the read buffer advanced.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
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

			// 读出数据iAttrID
			iRet = srcBuf.readInt32(ref iAttrID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			{
				// Must run after iAttrID is read, so the selector is the id just read rather than
				// a value left from earlier.
				Int64 selector = iAttrID;
				iRet = stAttrInfo.unpack (selector, ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType load (ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = load(ref srcBuf, cutVer );

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load (ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called before reading, and stAttrInfo is then read through its own
			// load with the id just read.
			srcBuf.disableEndian ();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// 读出数据iAttrID
			iRet = srcBuf.readInt32(ref iAttrID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}

			{
				Int64 selector = iAttrID;
				iRet = stAttrInfo.load (selector, ref srcBuf, cutVer);
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType visualize (ref string buffer, Int32 indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType	iRet = visualize(ref destBuf, indent, separator );

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize (ref TdrVisualBuf destBuf, Int32 indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// 可视化数据iAttrID	
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[iAttrID]", "{0:d}", iAttrID );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
				"[stAttrInfo]", true );
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
				return iRet;
			}
			
			{
				Int64 selector = iAttrID;
				// A negative indent is passed down unchanged; otherwise the nested info goes one
				// level deeper, e.g. 0 becomes 1.
				if( 0 > indent )
				{
					iRet = stAttrInfo.visualize(selector, ref destBuf, indent, separator);
				}
				else
				{
					iRet = stAttrInfo.visualize(selector, ref destBuf, (indent+1 ), separator);
				}
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, Int32 size, ref uint sizeInfo)
		{
			
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = getSizeInfo(srcBuf, ref sizeInfo );
			
			return iRet;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input without reading srcBuf.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		
	}
}
