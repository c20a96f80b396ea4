/*
 * Holds one legion's base record and converts it between fields and bytes in three ways. pack
 * writes the fields in declaration order, with a 4-byte length prefix before each text field that
 * counts the string plus its zero terminator; unpack reads that same layout back and checks every
 * prefix against the bytes left, the array limit and the terminator actually found. load reads a
 * different, fixed-width layout in which each text field takes its full array size with no prefix,
 * and it switches off byte-order conversion on the reader first. visualize prints every field as
 * labelled text. Each byte[] overload only checks the buffer and wraps it in a reader or writer
 * before calling its stream overload, and every path stops at the first non-success code, so
 * fields handled before the failure are already written or overwritten.
 */
namespace net
{
    using System;
         
    // / <summary>
    // / 本文件为TDR自动生成的C#类型描述代码文件。
    // / 描述： Legion家族的基本信息
    // / </summary>
    public class ClientLegionBaseInfo : IPackable, IUnpackable, tsf4g_csharp_interface			
    {
        /// <summary>
        /// Lowest version accepted once cutVer has been normalized; with both constants at 1, every
        /// cutVer (0, 1 or anything larger) becomes 1, so the TDR_ERR_CUTVER_TOO_SMALL branch
        /// cannot be reached.
        /// </summary>
        public static readonly uint BASEVERSION = 1;

        /// <summary>
        /// Version substituted when the caller passes 0 or a cutVer newer than this type knows.
        /// </summary>
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// First field in all three layouts; written and read as 8 bytes with no prefix.
        /// </summary>
        public UInt64 ullLegionGID;
        /// <summary>
        /// The methods below use the literal 32 rather than this constant, so changing the size
        /// means changing the constructor, the pack and unpack limits and the load width together.
        /// </summary>
        public static readonly uint LENGTH_szLegionName = 32;
        /// <summary>
        /// Zero-terminated bytes; pack accepts at most 31 bytes before the terminator because the
        /// terminator must also fit in the 32-byte array.
        /// </summary>
        public byte[] szLegionName; //size:32
        public static readonly uint LENGTH_szLegionMasterName = 48;
        /// <summary>
        /// Same scheme as szLegionName with a 48-byte array, so at most 47 bytes of text.
        /// </summary>
        public byte[] szLegionMasterName; //size:48
        public UInt64 ullMasterFamilyGID;
        public byte bRecruitState;
        public static readonly uint LENGTH_szFlagName = 8;
        /// <summary>
        /// Only 8 bytes, so pack accepts at most 7 bytes of text here.
        /// </summary>
        public byte[] szFlagName; //size:8
        public byte bFlagColor;
        /// <summary>
        /// Largest text field; pack accepts at most 127 bytes of text.
        /// </summary>
        public static readonly uint LENGTH_szDeclaration = 128;
        public byte[] szDeclaration; //size:128
        public UInt64 ullForceLegionID;
        public static readonly uint LENGTH_szForceName = 32;
        public byte[] szForceName; //size:32
        public static readonly uint LENGTH_szForceMasterName = 48;
        public byte[] szForceMasterName; //size:48
        public byte bSelfPos;
        /// <summary>
        /// The only signed 32-bit field; packed with writeInt32 and read back with readInt32.
        /// </summary>
        public int iTreasuryLevel;
        public byte bHasSgzEntry;

        /// <summary>
        /// Allocates every text array at its full size, so pack always has an array to measure and
        /// load can read the full width into it; all-zero arrays pack as empty strings with a
        /// length prefix of 1.
        /// </summary>
        public ClientLegionBaseInfo()
        {
            szLegionName = new byte[32];
            szLegionMasterName = new byte[48];
            szFlagName = new byte[8];
            szDeclaration = new byte[128];
            szForceName = new byte[32];
            szForceMasterName = new byte[48];
        }

        /// <summary>
        /// Returns success without touching any field, so it does not reset a reused instance.
        /// </summary>
        public TdrError.ErrorType construct() { 
       TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
       return ret;
   }
        
        /// <summary>
        /// Rejects a null or empty array and a size larger than the array; usedSize and buffer are
        /// only updated when packing succeeds, so on failure the caller's usedSize is left as it
        /// was.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {		
            if ((buffer == null)|| buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            TdrWriteBuf srcBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType ret = pack(ref srcBuf,cutVer);
            if (ret == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = srcBuf.getBeginPtr();
                usedSize = srcBuf.getUsedSize(); 
            }
            return ret;
            
         }
        
        /// <summary>
        /// Writes fields in declaration order; every text field goes through the same reserve,
        /// measure, write, terminate and patch sequence.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {		
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
            // A cutVer of 0 means "current", and a newer cutVer than this type knows is clamped
            // down rather than rejected.
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
		
            ret = destBuf.writeUInt64(ullLegionGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            // The string length is only known after the string is written, so the position of the
            // prefix is remembered here and 4 bytes are reserved to be filled in later.
            int iIndexForVstr0 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);//field for vstr size
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Start of the string bytes; the prefix is measured from here, so it excludes its own
            // 4 bytes.
            int iUsedSizeForVstr0 = destBuf.getUsedSize();

            int iStrLenForszLegionName = TdrTypeUtil.cstrlen(szLegionName);
            // A length of 32 or more is refused before anything of the string is written, since no
            // room would remain for the terminator; the 4 reserved bytes are already in the writer
            // at that point.
            if (iStrLenForszLegionName >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szLegionName, iStrLenForszLegionName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The terminator is written explicitly rather than copied from the array, so the
            // packed string always ends in exactly one zero byte, which unpack requires.
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Example: text "abc" writes 3 bytes plus the zero byte, so the prefix is 4; an empty
            // string gives 1.
            int iVstrLenForszLegionName = destBuf.getUsedSize() - iUsedSizeForVstr0;
            // Overwrites the reserved slot at the remembered index instead of appending, which is
            // why the index had to be taken before reserve.
            ret = destBuf.writeUInt32((UInt32)iVstrLenForszLegionName, iIndexForVstr0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            // Same sequence for the master name, with a limit of 47 bytes of text.
            int iIndexForVstr1 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);//field for vstr size
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int iUsedSizeForVstr1 = destBuf.getUsedSize();

            int iStrLenForszLegionMasterName = TdrTypeUtil.cstrlen(szLegionMasterName);
            if (iStrLenForszLegionMasterName >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szLegionMasterName, iStrLenForszLegionMasterName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int iVstrLenForszLegionMasterName = destBuf.getUsedSize() - iUsedSizeForVstr1;
            ret = destBuf.writeUInt32((UInt32)iVstrLenForszLegionMasterName, iIndexForVstr1);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            // Fixed-width fields between the strings are written directly with no prefix.
            ret = destBuf.writeUInt64(ullMasterFamilyGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            ret = destBuf.writeUInt8(bRecruitState);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            // Same prefix sequence for the flag name; a text length of 8 or more is refused.
            int iIndexForVstr2 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);//field for vstr size
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int iUsedSizeForVstr2 = destBuf.getUsedSize();

            int iStrLenForszFlagName = TdrTypeUtil.cstrlen(szFlagName);
            if (iStrLenForszFlagName >= 8)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szFlagName, iStrLenForszFlagName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int iVstrLenForszFlagName = destBuf.getUsedSize() - iUsedSizeForVstr2;
            ret = destBuf.writeUInt32((UInt32)iVstrLenForszFlagName, iIndexForVstr2);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt8(bFlagColor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            // Same prefix sequence for the declaration; a text length of 128 or more is refused.
            int iIndexForVstr3 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);//field for vstr size
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int iUsedSizeForVstr3 = destBuf.getUsedSize();

            int iStrLenForszDeclaration = TdrTypeUtil.cstrlen(szDeclaration);
            if (iStrLenForszDeclaration >= 128)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szDeclaration, iStrLenForszDeclaration);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int iVstrLenForszDeclaration = destBuf.getUsedSize() - iUsedSizeForVstr3;
            ret = destBuf.writeUInt32((UInt32)iVstrLenForszDeclaration, iIndexForVstr3);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt64(ullForceLegionID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            // Same prefix sequence for the force name, limit 31 bytes of text.
            int iIndexForVstr4 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);//field for vstr size
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int iUsedSizeForVstr4 = destBuf.getUsedSize();

            int iStrLenForszForceName = TdrTypeUtil.cstrlen(szForceName);
            if (iStrLenForszForceName >= 32)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szForceName, iStrLenForszForceName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int iVstrLenForszForceName = destBuf.getUsedSize() - iUsedSizeForVstr4;
            ret = destBuf.writeUInt32((UInt32)iVstrLenForszForceName, iIndexForVstr4);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            // Same prefix sequence for the force master name, limit 47 bytes of text.
            int iIndexForVstr5 = destBuf.getUsedSize();
            ret = destBuf.reserve(4);//field for vstr size
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            int iUsedSizeForVstr5 = destBuf.getUsedSize();

            int iStrLenForszForceMasterName = TdrTypeUtil.cstrlen(szForceMasterName);
            if (iStrLenForszForceMasterName >= 48)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            ret = destBuf.writeCString(szForceMasterName, iStrLenForszForceMasterName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeUInt8(0);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            int iVstrLenForszForceMasterName = destBuf.getUsedSize() - iUsedSizeForVstr5;
            ret = destBuf.writeUInt32((UInt32)iVstrLenForszForceMasterName, iIndexForVstr5);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            ret = destBuf.writeUInt8(bSelfPos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            ret = destBuf.writeInt32(iTreasuryLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            ret = destBuf.writeUInt8(bHasSgzEntry);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
		
            // Reaching here means every write returned success.
            return ret;

        }
        
        /// <summary>
        /// Unlike pack, usedSize is set whether or not decoding succeeded, so after a failure it
        /// shows how far the reader had advanced.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {		
            if ((buffer == null)|| buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
         }
        
        /// <summary>
        /// Reads the layout written by pack, in the same order, validating each text prefix before
        /// and after the string is copied in.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {		
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
		
            ret = srcBuf.readUInt64(ref ullLegionGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            UInt32 iVstrLenForszLegionName = 0;
            // The prefix read here is the string length including its terminator, as computed by
            // pack.
            ret = srcBuf.readUInt32(ref iVstrLenForszLegionName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // Refuses a prefix that claims more bytes than remain before attempting the string
            // read.
            if ((int)iVstrLenForszLegionName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            // The array is only replaced when the prefix exceeds its current length, and then only
            // up to 32; a prefix of 40 gives TDR_ERR_STR_LEN_TOO_BIG, while a prefix of 4 reuses
            // the existing 32-byte array.
            if ((int)iVstrLenForszLegionName > szLegionName.GetLength(0))
            {
		        if ((int)iVstrLenForszLegionName <= 32)
                    szLegionName = new byte[(int)iVstrLenForszLegionName];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
	        // A prefix of 0 is refused because a valid string carries at least its terminator; it
	        // also keeps the index len-1 below from becoming -1.
	        if (1u > iVstrLenForszLegionName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            // Copies exactly prefix-many bytes into the start of the array; bytes beyond that keep
            // whatever the array held before.
            ret = srcBuf.readCString(ref szLegionName, (int)iVstrLenForszLegionName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The last byte copied must be the terminator that pack wrote.
            if (szLegionName[(int)iVstrLenForszLegionName-1] != (byte)0)
	        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // The prefix must equal the measured string length plus one, matching how pack
            // computed it; any mismatch fails with TDR_ERR_STR_LEN_CONFLICT.
            int iCStrLenForszLegionName = TdrTypeUtil.cstrlen(szLegionName) + 1;
	        if (iVstrLenForszLegionName != iCStrLenForszLegionName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Same checks for the master name, with the array limit 48.
            UInt32 iVstrLenForszLegionMasterName = 0;
            ret = srcBuf.readUInt32(ref iVstrLenForszLegionMasterName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if ((int)iVstrLenForszLegionMasterName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iVstrLenForszLegionMasterName > szLegionMasterName.GetLength(0))
            {
		        if ((int)iVstrLenForszLegionMasterName <= 48)
                    szLegionMasterName = new byte[(int)iVstrLenForszLegionMasterName];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
	        if (1u > iVstrLenForszLegionMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szLegionMasterName, (int)iVstrLenForszLegionMasterName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (szLegionMasterName[(int)iVstrLenForszLegionMasterName-1] != (byte)0)
	        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCStrLenForszLegionMasterName = TdrTypeUtil.cstrlen(szLegionMasterName) + 1;
	        if (iVstrLenForszLegionMasterName != iCStrLenForszLegionMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            // Fixed-width fields are read directly with no length checks beyond what the reader
            // does.
            ret = srcBuf.readUInt64(ref ullMasterFamilyGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            ret = srcBuf.readUInt8(ref bRecruitState);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            // Same checks for the flag name, with the array limit 8.
            UInt32 iVstrLenForszFlagName = 0;
            ret = srcBuf.readUInt32(ref iVstrLenForszFlagName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if ((int)iVstrLenForszFlagName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iVstrLenForszFlagName > szFlagName.GetLength(0))
            {
		        if ((int)iVstrLenForszFlagName <= 8)
                    szFlagName = new byte[(int)iVstrLenForszFlagName];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
	        if (1u > iVstrLenForszFlagName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szFlagName, (int)iVstrLenForszFlagName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (szFlagName[(int)iVstrLenForszFlagName-1] != (byte)0)
	        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCStrLenForszFlagName = TdrTypeUtil.cstrlen(szFlagName) + 1;
	        if (iVstrLenForszFlagName != iCStrLenForszFlagName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            ret = srcBuf.readUInt8(ref bFlagColor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            // Same checks for the declaration, with the array limit 128.
            UInt32 iVstrLenForszDeclaration = 0;
            ret = srcBuf.readUInt32(ref iVstrLenForszDeclaration);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if ((int)iVstrLenForszDeclaration > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iVstrLenForszDeclaration > szDeclaration.GetLength(0))
            {
		        if ((int)iVstrLenForszDeclaration <= 128)
                    szDeclaration = new byte[(int)iVstrLenForszDeclaration];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
	        if (1u > iVstrLenForszDeclaration)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szDeclaration, (int)iVstrLenForszDeclaration);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (szDeclaration[(int)iVstrLenForszDeclaration-1] != (byte)0)
	        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCStrLenForszDeclaration = TdrTypeUtil.cstrlen(szDeclaration) + 1;
	        if (iVstrLenForszDeclaration != iCStrLenForszDeclaration)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            ret = srcBuf.readUInt64(ref ullForceLegionID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            // Same checks for the force name, with the array limit 32.
            UInt32 iVstrLenForszForceName = 0;
            ret = srcBuf.readUInt32(ref iVstrLenForszForceName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if ((int)iVstrLenForszForceName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iVstrLenForszForceName > szForceName.GetLength(0))
            {
		        if ((int)iVstrLenForszForceName <= 32)
                    szForceName = new byte[(int)iVstrLenForszForceName];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
	        if (1u > iVstrLenForszForceName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szForceName, (int)iVstrLenForszForceName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (szForceName[(int)iVstrLenForszForceName-1] != (byte)0)
	        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCStrLenForszForceName = TdrTypeUtil.cstrlen(szForceName) + 1;
	        if (iVstrLenForszForceName != iCStrLenForszForceName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            // Same checks for the force master name, with the array limit 48.
            UInt32 iVstrLenForszForceMasterName = 0;
            ret = srcBuf.readUInt32(ref iVstrLenForszForceMasterName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if ((int)iVstrLenForszForceMasterName > srcBuf.getLeftSize())
            {
                return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
            }
            if ((int)iVstrLenForszForceMasterName > szForceMasterName.GetLength(0))
            {
		        if ((int)iVstrLenForszForceMasterName <= 48)
                    szForceMasterName = new byte[(int)iVstrLenForszForceMasterName];
                else
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
	        if (1u > iVstrLenForszForceMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
            }
            ret = srcBuf.readCString(ref szForceMasterName, (int)iVstrLenForszForceMasterName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            if (szForceMasterName[(int)iVstrLenForszForceMasterName-1] != (byte)0)
	        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }
            int iCStrLenForszForceMasterName = TdrTypeUtil.cstrlen(szForceMasterName) + 1;
	        if (iVstrLenForszForceMasterName != iCStrLenForszForceMasterName)
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
            }

            ret = srcBuf.readUInt8(ref bSelfPos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            // Signed read, matching the writeInt32 used in pack.
            ret = srcBuf.readInt32(ref iTreasuryLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            ret = srcBuf.readUInt8(ref bHasSgzEntry);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
		
            // Reaching here means every field was read and every text prefix was consistent.
            return ret;

        }
        
        /// <summary>
        /// Same buffer checks as unpack; usedSize is also set on failure.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer,int size, ref int usedSize, uint cutVer)
        {		
            if ((buffer == null)|| buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }
        
        /// <summary>
        /// Reads a fixed-width layout: each text field takes exactly its array size, so a full
        /// record is 8+32+48+8+1+8+1+128+8+32+48+1+4+1 = 328 bytes.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {	
       // Switched before any field is read, whereas pack and unpack leave the reader's byte-order
       // setting as it is.
       srcBuf.disableEndian();	
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
		
            if ((0 == cutVer) || (CURRVERSION < cutVer))
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            }
		
            ret = srcBuf.readUInt64(ref ullLegionGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

      
            {
                // No prefix and no terminator check here: exactly 32 bytes are read, and the array
                // is regrown to 32 only if a caller has replaced it with a shorter one.
                int num = 32;
                if (szLegionName.GetLength(0) < num)
                {
                    szLegionName = new byte[32];
	        }
                ret = srcBuf.readCString(ref szLegionName, num);
                if (ret  != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

      
            {
                // Fixed 48-byte read for the master name.
                int num = 48;
                if (szLegionMasterName.GetLength(0) < num)
                {
                    szLegionMasterName = new byte[48];
	        }
                ret = srcBuf.readCString(ref szLegionMasterName, num);
                if (ret  != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

            ret = srcBuf.readUInt64(ref ullMasterFamilyGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

            ret = srcBuf.readUInt8(ref bRecruitState);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

      
            {
                // Fixed 8-byte read for the flag name.
                int num = 8;
                if (szFlagName.GetLength(0) < num)
                {
                    szFlagName = new byte[8];
	        }
                ret = srcBuf.readCString(ref szFlagName, num);
                if (ret  != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

            ret = srcBuf.readUInt8(ref bFlagColor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

      
            {
                // Fixed 128-byte read for the declaration.
                int num = 128;
                if (szDeclaration.GetLength(0) < num)
                {
                    szDeclaration = new byte[128];
	        }
                ret = srcBuf.readCString(ref szDeclaration, num);
                if (ret  != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

            ret = srcBuf.readUInt64(ref ullForceLegionID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

      
            {
                // Fixed 32-byte read for the force name.
                int num = 32;
                if (szForceName.GetLength(0) < num)
                {
                    szForceName = new byte[32];
	        }
                ret = srcBuf.readCString(ref szForceName, num);
                if (ret  != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

      
            {
                // Fixed 48-byte read for the force master name.
                int num = 48;
                if (szForceMasterName.GetLength(0) < num)
                {
                    szForceMasterName = new byte[48];
	        }
                ret = srcBuf.readCString(ref szForceMasterName, num);
                if (ret  != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return ret;
                }

            }

            ret = srcBuf.readUInt8(ref bSelfPos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            ret = srcBuf.readInt32(ref iTreasuryLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
            ret = srcBuf.readUInt8(ref bHasSgzEntry);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	
		
            // Reaching here means all 328 bytes of fields were read.
            return ret;

        }
    

        /// <summary>
        /// The text collected so far is copied into buffer even when a print fails, so a partial
        /// dump is still returned.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref visualBuf, indent, separator);
            buffer = visualBuf.getVisualBuf();
            return ret;
        }

        /// <summary>
        /// Prints each field on its own entry in declaration order, integers with the "{0:d}"
        /// format and byte arrays through printString, stopping at the first failed print.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator )  
        {      
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullLegionGID]", "{0:d}",ullLegionGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

			
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionName]", szLegionName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szLegionMasterName]", szLegionMasterName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullMasterFamilyGID]", "{0:d}",ullMasterFamilyGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bRecruitState]", "{0:d}",bRecruitState);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

			
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szFlagName]", szFlagName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFlagColor]", "{0:d}",bFlagColor);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

			
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szDeclaration]", szDeclaration);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullForceLegionID]", "{0:d}",ullForceLegionID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

			
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szForceName]", szForceName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            ret = TdrBufUtil.printString(ref destBuf, indent, separator, "[szForceMasterName]", szForceMasterName);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
			
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSelfPos]", "{0:d}",bSelfPos);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTreasuryLevel]", "{0:d}",iTreasuryLevel);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasSgzEntry]", "{0:d}",bHasSgzEntry);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret; 
            }
	

		

            return ret;
         } 

       /// <summary>
       /// Checks the buffer as the other wrappers do, except that a null array is not tested first.
       /// </summary>
       public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) 
        {
            if ((buffer.GetLength(0) == 0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }
        /// <summary>
        /// Always reports TDR_ERR_HAVE_NOT_SET_SIZEINFO and never writes sizeInfo, so no size can
        /// be taken from a buffer for this type.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }
}
