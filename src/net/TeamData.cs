/*
 * Holds a team's 64-bit ID and two 32-bit values, and converts them to and from a TDR byte stream
 * and a text dump. The byte-array methods check the array and size, wrap them in a TdrWriteBuf or
 * TdrReadBuf, and delegate to the buffer overloads. Those overloads clamp cutVer, then process
 * team ID, join time and activity ID in that fixed order, returning on the first error. Reads rely
 * on the exact order and widths that pack writes.
 */
using System;

namespace net
{
	public class TeamData:IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// Both versions are 1, so every accepted cutVer runs as version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Serialized as unsigned 64-bit, followed by the two signed 32-bit fields, in declaration
		/// order.
		/// </summary>
		public ulong ullTeamID; /* 队伍ID */
		public int iJoinAutoPoolTm; /* 时间 */
		public int iAutoPoolActID; /* 自动匹配活动ID */
		/// <summary>
		/// Only returns TDR_NO_ERROR; fields stay at zero until assigned or read.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size beyond the array's length, is refused before any
			// writing.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			// buffer and usedSize change only when all three fields were written successfully.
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

			// For example, cutVer 0 or 9 becomes 1 before the BASEVERSION check.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// A failed write returns at once, leaving any earlier fields already in destBuf.
			iRet = (TdrError.ErrorType)destBuf.writeUInt64( ullTeamID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)destBuf.writeInt32( iJoinAutoPoolTm);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)destBuf.writeInt32( iAutoPoolActID);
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
			// usedSize reflects bytes read even after a failed unpack.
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

			// Each read fills its field by ref, so a failure partway leaves earlier fields updated
			// and later ones untouched.
			iRet = (TdrError.ErrorType)srcBuf.readUInt64( ref ullTeamID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref iJoinAutoPoolTm);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref iAutoPoolActID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			return iRet;
		}




		/// <summary>
		/// Shares the argument checks and usedSize reporting of the byte-array unpack, but reads
		/// via load.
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
			// This call alters the caller's TdrReadBuf, and the alteration persists after return;
			// the field reads below mirror unpack.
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

			iRet = (TdrError.ErrorType)srcBuf.readUInt64( ref ullTeamID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref iJoinAutoPoolTm);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt32( ref iAutoPoolActID);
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

			// The dump text is returned in buffer even when printing stopped early on an error.
			buffer = destBuf.getVisualBuf();

			return ret;
		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			 // Fields are printed in declaration order, each under its bracketed name in decimal
			 // format.
			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[ullTeamID]" , "{0:d}", ullTeamID);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iJoinAutoPoolTm]" , "{0:d}", iJoinAutoPoolTm);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[iAutoPoolActID]" , "{0:d}", iAutoPoolActID);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



				return iRet;
			}


			/// <summary>
			/// When the length checks pass, the result is always TDR_ERR_HAVE_NOT_SET_SIZEINFO, and
			/// sizeInfo keeps its value.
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
				// Reads nothing; this type provides no size information.
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}



}
