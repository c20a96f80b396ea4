/*
 * Serializes a single signed 16-bit growth value to and from a Tdr stream and prints it in
 * decimal. Every pack, unpack and load moves exactly two bytes, and with base and current version
 * both 1, cutVer only passes through the usual normalization.
 */
namespace net
{
	/// <summary>
	/// Has no nested members, so construct and the constructor have nothing to set up.
	/// </summary>
	public class FamilyTreeInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public FamilyTreeInfo ()
		{
		}

		public static readonly uint BASEVERSION=1;
		public static readonly uint CURRVERSION=1;

		/// <summary>
		/// Signed 16-bit, so growth ranges from -32768 to 32767 and takes two bytes on the wire.
		/// </summary>
		public short iGrowth;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			return ret;
		}

		/// <summary>
		/// Invalid arrays are rejected before any write; buffer and usedSize change only when pack
		/// succeeds.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf tempWriteBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType ret = pack(ref tempWriteBuf, cutVer);

			if(ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = tempWriteBuf.getBeginPtr();
				usedSize = tempWriteBuf.getUsedSize();
			}
			return ret;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0, or any value above 1, becomes 1.
			if(cutVer == 0 || CURRVERSION< cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = destBuf.writeInt16(iGrowth);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);

			ret = unpack(ref tempReadBuf, cutVer);

			// usedSize is filled in even when the read fails.
			usedSize = tempReadBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if(cutVer == 0 || CURRVERSION< cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt16(ref iGrowth);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			TdrReadBuf tempReadBuf = new TdrReadBuf(ref buffer, size);

			ret = load(ref tempReadBuf, cutVer);

			usedSize = tempReadBuf.getUsedSize();

			return ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Disables byte-order conversion, so the two bytes are read in the stored order rather
			// than converted as unpack may do.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			if(cutVer == 0 || CURRVERSION< cutVer)
			{
				cutVer = CURRVERSION;
			}

			if (BASEVERSION> cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			ret = srcBuf.readInt16(ref iGrowth);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf tempVisualBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref tempVisualBuf, indent, separator);
			buffer = tempVisualBuf.getVisualBuf();
			return ret;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Printed in decimal, unlike the hex bytes of FamilyBuildingData.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iGrowth]", "{0:d}", iGrowth);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}

			return ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if(buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;		
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
			return ret;
		}

		/// <summary>
		/// Always reports that no size information is defined and leaves sizeInfo untouched.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}

	}
}
