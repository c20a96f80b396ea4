/*
 * Holds the four 32-bit integers of a damage-or-recovery-over-time effect and converts them to and
 * from a TDR byte stream and a text dump. The byte-array methods check the array and size, wrap
 * them in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overloads, which clamp cutVer
 * and then handle cycle, count, HP and MP in that order. Every method returns the first
 * non-success code it meets, so partial output or partial field updates are possible on failure.
 */
using System;


namespace net
{
	public class BuffDotEffect:IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so any cutVer that passes the clamp runs as version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// All four fields travel as signed 32-bit values in this declaration order, which every
		/// pack, unpack, load and visualize path follows.
		/// </summary>
		public int iDotCycle; /*DOT间隔周期*/
		public int iDotCount; /*dot次数*/
		public int llDotHP; /*DOT生命恢复*/
		public int llDotMp; /*DOT魔法恢复*/
		/// <summary>
		/// Does nothing beyond returning TDR_NO_ERROR; fields start at zero.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size past the array's end, with
			// TDR_ERR_INVALID_BUFFER_PARAMETER.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			// Only a fully successful pack updates buffer and usedSize; after an error both are
			// left as the caller supplied them.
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

			// For example, cutVer 0 or 3 is clamped to CURRVERSION, which is 1.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Each write that fails returns immediately, so destBuf may already hold the earlier
			// fields.
			iRet = (TdrError.ErrorType)destBuf.writeInt32( iDotCycle);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)destBuf.writeInt32( iDotCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)destBuf.writeInt32( llDotHP);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)destBuf.writeInt32( llDotMp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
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
			// usedSize is filled in whether or not unpacking succeeded.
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

			// Reads by ref into the fields in the same order pack writes them; a failure leaves
			// earlier fields updated and later ones unchanged.
			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref iDotCycle);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref iDotCount);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref llDotHP);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref llDotMp);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			return iRet;
		}




		/// <summary>
		/// Same checks and usedSize handling as the byte-array unpack, routed through load.
		/// </summary>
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


		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// The disableEndian call changes the passed-in TdrReadBuf, and that change outlasts
			// this call; the reads that follow mirror unpack.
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

			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref iDotCycle);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref iDotCount);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref llDotHP);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref llDotMp);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			return iRet;
		}





		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

			// Whatever text was produced is returned in buffer, even if printing stopped on an
			// error.
			buffer = destBuf.getVisualBuf();

			return ret;
		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			 // Every field is printed under its bracketed name in decimal format; the first
			 // failing print ends the dump.
			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iDotCycle]" , "{0:d}", iDotCycle);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iDotCount]" , "{0:d}", iDotCount);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[llDotHP]" , "{0:d}", llDotHP);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[llDotMp]" , "{0:d}", llDotMp);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



				return iRet;
			}


			/// <summary>
			/// Once the length checks pass, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, and
			/// sizeInfo is not touched.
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
				// Reports that this type sets no size information; nothing is read.
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}



}
