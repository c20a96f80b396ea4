/*
 * Moves three 32-bit integers and two nested objects, in a fixed order, between this object and
 * TDR byte buffers or indented text. The byte[] overloads check the array, wrap it in a
 * TdrWriteBuf or TdrReadBuf and call the buffer overloads, which clamp the version, handle the
 * three integers and then call the same-named method on stTreasureData and stFetchHist. pack,
 * unpack and load must list the fields in the same order or reads will misalign. load uses the
 * nested objects' load rather than unpack and calls disableEndian first.
 */
namespace net
{
	public class CSResGetKingTreasureInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{

		public CSResGetKingTreasureInfo ()
		{
			iStartTime=0;
			iEndTime=0;
			iSealLevel=0;
			// The nested objects are created here because every method calls into them directly;
			// setting either to null later would make pack, unpack, load and visualize throw a
			// NullReferenceException.
			stTreasureData=new ClientKingTreasureData ();
			stFetchHist=new ClientKingTreasureFetchHist ();
		}

		#region tsf4g_tdr_cs method

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Reports success without touching the fields or the nested objects.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}


		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, returns
			// TDR_ERR_INVALID_BUFFER_PARAMETER before any field is written.
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = pack(ref destBuf, cutVer);
			if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
			{
				// Outputs change only when the whole sequence, nested objects included, has
				// succeeded.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			return iRet;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// A cutVer of 0 or above CURRVERSION becomes CURRVERSION; with both at 1, inputs 0 and
			// 6 both become 1, and that clamped value is passed on to the nested objects.
			if (cutVer == 0 || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }

			// Each field returns on its first error, so a failure part-way leaves the earlier
			// fields already written to destBuf.
			iRet = destBuf.writeInt32(iStartTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(iEndTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = destBuf.writeInt32(iSealLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// The nested objects write themselves into the same buffer straight after the three
			// integers, so their bytes follow iSealLevel with nothing between.
			iRet = stTreasureData.pack(ref destBuf,cutVer);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = stFetchHist.pack(ref destBuf,cutVer);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpack failed.
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// Reads mirror pack: three integers, then stTreasureData, then stFetchHist, each
			// overwriting the existing field or object in place.
			if (cutVer == 0 || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
			iRet = srcBuf.readInt32(ref iStartTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iEndTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iSealLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// The nested unpack continues from wherever the three integer reads left srcBuf.
			iRet = stTreasureData.unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stFetchHist.unpack(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Called before any field or nested load runs; apart from this and the nested calls
			// being load, the sequence matches unpack.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (cutVer == 0 || CURRVERSION < cutVer) { cutVer = CURRVERSION; }
			if (BASEVERSION > cutVer) { return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; }
			iRet = srcBuf.readInt32(ref iStartTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iEndTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = srcBuf.readInt32(ref iSealLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stTreasureData.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = stFetchHist.load(ref srcBuf, cutVer);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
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


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEndTime]", "{0:d}", iEndTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iSealLevel]", "{0:d}", iSealLevel);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			// Each nested object gets a label line first and then prints its own fields beneath
			// it.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stTreasureData]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// A negative indent is passed through unchanged, while zero or more gains one level,
			// e.g. indent 2 prints the nested fields at 3 and -1 keeps them at -1.
			if (0 > indent)
			{
				iRet = stTreasureData.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stTreasureData.visualize(ref destBuf, indent + 1, separator);
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}

			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stFetchHist]", true);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			// Uses the same indent rule as stTreasureData.
			if (0 > indent)
			{
				iRet = stFetchHist.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stFetchHist.visualize(ref destBuf, indent + 1, separator);
			}
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}
			return iRet;
		}

		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
			return iRet;
		}
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO on every call and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
		#endregion


		/// <summary>
		/// The three integers go on the wire in this order, each as 32 bits, before the nested
		/// objects.
		/// </summary>
		public int iStartTime;
		public int iEndTime;
		public int iSealLevel;
		/// <summary>
		/// Packed and unpacked by its own methods with the clamped cutVer from this object.
		/// </summary>
		public ClientKingTreasureData stTreasureData;
		public ClientKingTreasureFetchHist stFetchHist;
	}
}
