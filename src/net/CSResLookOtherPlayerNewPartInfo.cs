
/*
 * Carries two 64-bit unsigned identifiers and moves them between object form, a TDR byte buffer
 * and text. The byte-array entry points validate the array, wrap it in a TdrWriteBuf or TdrReadBuf
 * and delegate to the buffer overloads. Those overloads handle ullRoleID first and
 * ullBattle3v3TeamGID second, 8 + 8 = 16 bytes in all. pack, unpack and load must keep that order
 * to stay compatible with one another. Each method returns a TdrError code and stops at the first
 * failing write, read or print.
 */
namespace net
{
	public class CSResLookOtherPlayerNewPartInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSResLookOtherPlayerNewPartInfo()
		{
		}

		/// <summary>
		/// Both layout versions are 1. cutVer is clamped toward CURRVERSION before it is compared
		/// with BASEVERSION.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public ulong ullRoleID;
		public ulong ullBattle3v3TeamGID;

		/// <summary>
		/// Does no work and always returns TDR_NO_ERROR, so both identifiers stay 0 until they are
		/// set or read.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			return iRet;
		}

		/// <summary>
		/// s->network
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// size must not exceed the array length. With a 20-byte array, size 16 passes but size
			// 24 is rejected before anything is written.
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// Only a successful pack hands back the buffer and the number of bytes written. A
			// failure leaves buffer and usedSize as the caller passed them.
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet; 
		}

		/// <summary>
		/// s->network
		/// </summary>
		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// A cutVer of 0 means the newest version, and any value above 1 is cut down to 1.
			if ( cutVer == 0 || CURRVERSION < cutVer )
				cutVer = CURRVERSION;

			if ( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = destBuf.writeUInt64(ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			iRet = destBuf.writeUInt64(ullBattle3v3TeamGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			return iRet;
		}

		/// <summary>
		/// network->s
		/// </summary>
		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// Set from the read buffer whatever unpack returned, so a buffer shorter than 16 bytes
			// still reports how far reading got.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		/// <summary>
		/// network->s
		/// </summary>
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			iRet = srcBuf.readUInt64(ref ullBattle3v3TeamGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet; 
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// load reads the same two fields in the same order as unpack, but first disables
			// endian handling on the read buffer.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readUInt64(ref ullRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			iRet = srcBuf.readUInt64(ref ullBattle3v3TeamGID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			return iRet;
		}

		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();

			return iRet ;
		}

		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// The format {0:d} prints each 64-bit value in decimal on its own labelled line.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", ullRoleID );
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				return iRet;

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[ullBattle3v3TeamGID]", "{0:d}", ullBattle3v3TeamGID );
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if ( buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);

			return iRet ;
		}

		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged, since
			// this type defines no size field.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
