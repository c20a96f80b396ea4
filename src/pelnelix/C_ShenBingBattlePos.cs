/*
 * Holds one battle-position row: a one-byte Pos followed by four int32 values, Attack, Defense,
 * Ohter and szDesc. The byte-array load rejects a null or empty buffer or a size beyond the array,
 * wraps the buffer in a TdrReadBuf and delegates to the reader overload. That overload reads the
 * five fields in that order and stops at the first failure.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	 public class C_ShenBingBattlePos : tsf4g_csharp_interface
	{

		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		//Pos
		public byte  Pos;

		//Attack
		public int  Attack;

		//Defense
		public int  Defense;

		//Ohter
		public int  Ohter;

		//szDesc
		public int  szDesc;

		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if(buffer == null || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();
			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			srcBuf.disableEndian();
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			if (BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}



			// Pos is read as one unsigned byte before Attack, so it is the only field whose read
			// is not 32 bits wide.
			iRet = srcBuf.readUInt8( ref Pos);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref Attack);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref Defense);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			// Ohter and szDesc are plain int32 fields, and szDesc is read with readInt32 like the
			// others.
			iRet = srcBuf.readInt32( ref Ohter);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			iRet = srcBuf.readInt32( ref szDesc);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			return iRet;
		}
	}
}
