/*
 * Holds a value whose contents depend on a selector the caller supplies; its only member, iTest,
 * is present for selector 1. The selector is not stored, so each call must be given the same
 * selector the data was written with. construct, load and visualize first ask select for an entry
 * and hand the work to it if one is returned; pack and unpack go straight to the selector check.
 * The byte-array overloads check and wrap the array in a TDR buffer, then call the buffer
 * overloads, which clamp cutVer and read or write iTest.
 */
using System;

namespace net
{
	public class DialogAnswerExtraData
	{

		/// <summary>
		/// Oldest and newest cut versions accepted; a requested cutVer of 0 or above CURRVERSION is
		/// lowered to CURRVERSION before use.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		public Int32 iTest;

		public tsf4g_csharp_interface select(Int64 selector)
		{
			return null;
		}

		public TdrError.ErrorType construct (Int64 selector)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface union_entry = this.select( selector);
			if ( null != union_entry ) {
				return union_entry.construct();
			}


			// Only selector 1 maps to iTest; for any other selector nothing is reset and the call
			// still reports success.
			if (selector == 1 ) {
				iTest = 0;
			}

			return iRet;
		}


		public TdrError.ErrorType pack (Int64 selector, ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			// Rejects an empty array, or a size larger than the array, before any writing starts.
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(selector, ref destBuf, cutVer );

			// buffer and usedSize change only on success, so after a failure the caller's array
			// and count are left as they were.
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}


			return iRet;
		}

		public TdrError.ErrorType pack (Int64 selector, ref TdrWriteBuf destBuf, uint cutVer)
		{

			// Example: with CURRVERSION 1, a cutVer of 0 or of 5 becomes 1.
			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A selector other than 1 writes no bytes and returns TDR_NO_ERROR.
			if (selector == 1 ) {
				iRet = destBuf.writeInt32(iTest );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			

			

			return iRet;
		}


		public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = unpack(selector, ref srcBuf, cutVer );

			// usedSize is set even when unpacking fails, so it reports how far the read buffer got
			// before the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
		{

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (selector == 1 ) {
				iRet = srcBuf.readInt32(ref iTest );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			

			

			return iRet;
		}

		public TdrError.ErrorType load (Int64 selector, ref byte[] buffer, Int32 size, ref Int32 usedSize, uint cutVer)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType	iRet = load(selector, ref srcBuf, cutVer );

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load (Int64 selector, ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load calls disableEndian on the read buffer before reading iTest.
			srcBuf.disableEndian ();

			if (0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface union_entry = this.select( selector);
			if ( null != union_entry ) {
				return union_entry.load(ref srcBuf, cutVer);
			}



			if (selector == 1 ) {
				iRet = srcBuf.readInt32(ref iTest );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			

			

			return iRet;
		}

		public TdrError.ErrorType visualize (Int64 selector, ref string buffer, Int32 indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType	iRet = visualize(selector, ref destBuf, indent, separator );

			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize (Int64 selector, ref TdrVisualBuf destBuf, Int32 indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			tsf4g_csharp_interface union_entry = this.select( selector );
			if ( null != union_entry ) {
				return union_entry.visualize(ref destBuf, indent, separator);
			}


			// Adds one labelled line with iTest in decimal; other selectors add nothing to the
			// output.
			if (selector == 1 ) {
				iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator,
					"[iTest]", "{0:d}", iTest );
				if (TdrError.ErrorType.TDR_NO_ERROR != iRet) {
					return iRet;
				}
			}
			

			

			return iRet;
		}


	}
}
