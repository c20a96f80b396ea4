/*
 * Holds one clothing entry and reads it from a binary buffer through the TDR reader. The raw-array
 * load checks its arguments, wraps them in a TdrReadBuf and forwards to the buffer load. That load
 * reads six 32-bit values in a fixed order and returns the first error it meets.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	[TdrTypeInfoAttribute(TdrMetaType.STRUCT)]
	public class ClientSavageClothesInfo : tsf4g_csharp_interface
	{
    public uint QualityID = 0;
    public int ManEquipID = 0;
    public int WomanEquipID = 0;
    public int RideEquipID = 0;
    public int Price = 0;
    public int CurrencyType = 0;
		public static readonly uint BASEVERSION = 1; 
		public static readonly uint CURRVERSION = 1; 

		public TdrError.ErrorType construct()
		{ 
			TdrError.ErrorType _ret  = TdrError.ErrorType.TDR_NO_ERROR;

			return _ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			// A size of 0 passes this check as long as the array itself is not empty.
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return  ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{ 
			srcBuf.disableEndian();
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer is clamped to CURRVERSION (1) when it is 0 or larger.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			// QualityID is read as unsigned 32-bit. ManEquipID through CurrencyType are signed
			// 32-bit values, and this order is the layout in the buffer.
			_ret = srcBuf.readUInt32(ref QualityID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref ManEquipID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref WomanEquipID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref RideEquipID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref Price);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref CurrencyType);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			return  _ret;
		 }
	}
}
