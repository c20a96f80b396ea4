
/*
 * Holds three numeric fields and converts them between object form, a TDR byte buffer and readable
 * text. Each byte-array method checks its arguments, wraps the array in a TdrWriteBuf or
 * TdrReadBuf and passes it to the overload that takes that buffer, which does the field work.
 * Fields are written and read in one fixed order: iAssistantNo, then iAssistantStepNo, then
 * bActiveFlag, for 4 + 2 + 1 = 7 bytes. pack, unpack and load must keep that same order. Every
 * step returns a TdrError code and stops at the first failure, so fields after a failed one are
 * left untouched.
 */
namespace net
{
	public class CSLookAssistantNode : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSLookAssistantNode()
		{
		}

		/// <summary>
		/// Oldest and newest layout versions this type knows. Both are 1, so every cutVer that gets
		/// past the clamp below ends up as 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		public int iAssistantNo;
		public short iAssistantStepNo;
		public byte bActiveFlag;

		/// <summary>
		/// Sets nothing and always reports TDR_NO_ERROR, so the fields keep their C# defaults of
		/// zero.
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
			// Rejects a null or empty array and any size larger than the array. size is how many
			// bytes of buffer the writer may fill.
			if ( buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			// buffer and usedSize are updated only when packing succeeds; on failure the caller's
			// usedSize keeps its previous value.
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
			// A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION. For example,
			// both 0 and 5 become 1.
			if ( cutVer == 0 || CURRVERSION < cutVer )
				cutVer = CURRVERSION;

			if ( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = destBuf.writeInt32(iAssistantNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			iRet = destBuf.writeInt16(iAssistantStepNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			iRet = destBuf.writeUInt8(bActiveFlag);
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
			// usedSize is set even when unpacking fails, so it reports the bytes consumed up to
			// the point of failure.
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

			iRet = srcBuf.readInt32(ref iAssistantNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			iRet = srcBuf.readInt16(ref iAssistantStepNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			iRet = srcBuf.readUInt8(ref bActiveFlag);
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
			// load first turns off the read buffer's endian handling, which unpack leaves as it
			// is, and then reads the same 7 bytes in the same order.
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if (cutVer == 0 || CURRVERSION < cutVer)
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			iRet = srcBuf.readInt32(ref iAssistantNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			iRet = srcBuf.readInt16(ref iAssistantStepNo);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR) return iRet ;

			iRet = srcBuf.readUInt8(ref bActiveFlag);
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

			// Each field is printed as one decimal line, labelled with its name and laid out with
			// the given indent and separator.
			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iAssistantNo]", "{0:d}", iAssistantNo );
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				return iRet;

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[iAssistantStepNo]", "{0:d}", iAssistantStepNo );
			if ( iRet != TdrError.ErrorType.TDR_NO_ERROR )
				return iRet;

			iRet = TdrBufUtil.printVariable( ref destBuf, indent, separator, "[bActiveFlag]", "{0:d}", bActiveFlag );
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

		/// <summary>
		/// No size field is defined for this type, so this always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo unchanged. The byte-array overload
		/// only adds a buffer check before calling this.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
