/*
 * Decodes a 22-field record from a TDR read buffer, mixing 8-, 16- and 32-bit values. The
 * byte-array overload rejects bad arguments, wraps the array in a TdrReadBuf, runs the stream
 * overload and then reports the bytes used. The stream overload reads each field in declaration
 * order, so the field list here is the wire layout. The first failed read returns immediately,
 * leaving earlier fields overwritten and later ones unchanged.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
  public  class ClientRideRes : tsf4g_csharp_interface
    {
        public ushort RideID;
		public int RideName;
		public byte LimitLevel;
		public byte Color;
		public byte Race;
		public byte Generation;
		public int MeshPrefabName;
		public int SkinPath;
		public int MaterialPath;
		public int IconName;
		public uint TransferMedalID;
		public ushort Speed;
		public ushort StrengthLow;
		public ushort StrengthHigh;
		public ushort AgilityLow;
		public ushort AgilityHigh;
		public ushort IntelligenceLow;
		public ushort IntelligenceHigh;
		public ushort SpiritLow;
		public ushort SpiritHigh;
		public ushort PhysiqueLow;
		public ushort PhysiqueHigh;
        
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        
        /// <summary>
        /// Does nothing beyond returning TDR_NO_ERROR; no field is reset.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }
        
        public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
        {
            // Null, empty, or a size beyond the array length all yield
            // TDR_ERR_INVALID_BUFFER_PARAMETER before reading starts.
            if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
    
            TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );
            TdrError.ErrorType iRet = load( ref srcBuf, cutVer );
            // Filled in even when loading stops early. A complete record is 2 + 4 + 4 + 16 + 4 + 2
            // + 20 = 52 bytes, if each read takes its type's width.
            usedSize = srcBuf.getUsedSize();
            
            return iRet;
        }
        
        public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
        {
            // Byte-order conversion is disabled on the shared buffer before any field is read.
            srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
            // Either 0 or any version above CURRVERSION is replaced by CURRVERSION. For example, 0
            // becomes 1 and 9 becomes 1, so with BASEVERSION also 1 the too-small error below is
            // not returned.
            if ( 0 == cutVer || CURRVERSION < cutVer )
            {
                cutVer = CURRVERSION;
            }
    
            if ( BASEVERSION > cutVer )
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
    
            // Widths change from field to field: 16-bit, then 32-bit, then four single bytes, then
            // 32-bit values. Changing one field's type or position moves every field after it.
            iRet = srcBuf.readUInt16(ref RideID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref RideName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref LimitLevel);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref Color);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref Race);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt8(ref Generation);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref MeshPrefabName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref SkinPath);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref MaterialPath);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref IconName);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt32(ref TransferMedalID);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref Speed);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // The five attribute ranges arrive as Low/High pairs read one after the other. Values
            // are stored exactly as read, with no comparison between a Low and its High.
            iRet = srcBuf.readUInt16(ref StrengthLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref StrengthHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref AgilityLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref AgilityHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref IntelligenceLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref IntelligenceHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref SpiritLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref SpiritHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            iRet = srcBuf.readUInt16(ref PhysiqueLow);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
            // A failure here, as at any earlier read, returns after the preceding fields have
            // already been overwritten, so the object is left partly updated.
            iRet = srcBuf.readUInt16(ref PhysiqueHigh);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }
            
    
            return iRet;
        }
    }
}
