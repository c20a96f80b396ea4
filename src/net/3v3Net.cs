/*
 * Defines four records that turn their public fields into bytes and back through a shared TDR
 * buffer layer: a pair of 32-bit counters, a 64-bit identifier with a nested
 * Battle3v3TeamBriefBattleData, one member's brief info with a length-prefixed name, and a counted
 * list of up to three such members. Each record offers pack to write, unpack to read that same
 * layout, load to read a fixed-width layout, and visualize to render fields as text. The
 * byte-array overloads only validate the array, wrap it in a read or write buffer and delegate to
 * the buffer overload. Nested records get the parent's buffer, so fields must be read in exactly
 * the order they were written. Every method returns a TdrError.ErrorType and stops at the first
 * non-success code, leaving earlier fields already written or read.
 */
namespace net {
    using System;

    #region CSNotifyBattle3v3CountDown
    /// <summary>
    /// Carries two signed 32-bit counters that always occupy 8 bytes on the wire, iPrepareLeftTime
    /// first. Neither field has variable length, so the unpack and load layouts are the same.
    /// </summary>
    public class CSNotifyBattle3v3CountDown : IPackable, IUnpackable, tsf4g_csharp_interface {
    public  int iPrepareLeftTime;
    public  int iBattleLeftTime;

        public CSNotifyBattle3v3CountDown() {
        }
        /// <summary>
        /// The version pair bounds cutVer: each method turns 0, or anything above CURRVERSION, into
        /// CURRVERSION, then rejects values below BASEVERSION. With both constants at 1, every
        /// input ends as 1, so the too-small error cannot occur while they stay equal.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// Changes no field and always reports success; the record keeps whatever values it already
        /// holds.
        /// </summary>
        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        /// <summary>
        /// Rejects a null or empty array, or a size larger than the array, before creating a
        /// writer. The caller's buffer and usedSize are only assigned when packing succeeds, so on
        /// failure usedSize keeps its previous value.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();

            }

            return iRet;
        }
        /// <summary>
        /// Writes at the current position of a caller-owned writer, which is how a parent record
        /// packs this one inline after its own fields.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            // This write order defines the wire layout, and unpack and load read in the same
            // order; if the first write fails, the second field is never attempted.
            iRet = destBuf.writeInt32(iPrepareLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt32(iBattleLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            return iRet;
        }            

        /// <summary>
        /// Unlike pack, usedSize is assigned whether or not unpacking succeeded, so after a failure
        /// it reports how far the reader got before stopping.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = unpack(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// Reads from the reader's current position and advances it, so a parent can call this
        /// between its own fields.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            iRet = srcBuf.readInt32(ref iPrepareLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBattleLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            return iRet;
	
        } // unpack
        
        /// <summary>
        /// Same validation and usedSize reporting as unpack, but delegates to the fixed-width load
        /// path.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = load(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();

            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            
            // disableEndian is called on the reader before any field is read; the same reader
            // object is what nested loads receive.
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            iRet = srcBuf.readInt32(ref iPrepareLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt32(ref iBattleLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            return iRet;
        }        

        /// <summary>
        /// Renders into a fresh text buffer and returns its text even when rendering stopped on an
        /// error, so the string may hold only the fields printed before the failure.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize( ref visualBuf, indent, separator );
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            // Each integer is printed with the {0:d} format under its bracketed field name, one
            // call per field in declaration order.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPrepareLeftTime]", "{0:d}", this.iPrepareLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }            

            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleLeftTime]", "{0:d}", this.iBattleLeftTime);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }            
            
            
            return iRet;
        }

        /// <summary>
        /// Checks the array length against size, wraps the array in a reader and defers to the
        /// reader overload, so the result is the not-set error whenever the length check passes.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo( readBuf, ref sizeInfo );

            return iRet;
        }

        /// <summary>
        /// No size field is defined for this record, so this always returns
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    #endregion CSNotifyBattle3v3CountDown


    #region CSUpdateBattle3v3TeamBriefBattleInfo
    /// <summary>
    /// Pairs an unsigned 64-bit identifier with a nested Battle3v3TeamBriefBattleData record,
    /// written and read in that order.
    /// </summary>
    public class CSUpdateBattle3v3TeamBriefBattleInfo : IPackable, IUnpackable, tsf4g_csharp_interface {
    public  UInt64 ullBattleTeamGID;
    public  Battle3v3TeamBriefBattleData stBattle3v3TeamBriefBattleData;

        /// <summary>
        /// The nested record is allocated here, and no method of this class replaces it afterwards,
        /// so every method can call into it directly.
        /// </summary>
        public CSUpdateBattle3v3TeamBriefBattleInfo() {
            stBattle3v3TeamBriefBattleData = new Battle3v3TeamBriefBattleData();
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();

            }

            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            // The identifier's 8 bytes come first; the nested record then continues in the same
            // writer and receives the already adjusted cutVer, not the caller's original value.
            iRet = destBuf.writeUInt64(ullBattleTeamGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = stBattle3v3TeamBriefBattleData.pack(ref destBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            return iRet;
        }            

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = unpack(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            // Mirrors pack: the identifier, then the nested record read from the same reader
            // position.
            iRet = srcBuf.readUInt64(ref ullBattleTeamGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = stBattle3v3TeamBriefBattleData.unpack(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            return iRet;
	
        } // unpack
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = load(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();

            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            iRet = srcBuf.readUInt64(ref ullBattleTeamGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            // The fixed-width path recurses with load, so the nested record is read in its own
            // load layout rather than its unpack layout.
            iRet = stBattle3v3TeamBriefBattleData.load(ref srcBuf, cutVer);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            return iRet;
        }        

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize( ref visualBuf, indent, separator );
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBattleTeamGID]", "{0:d}", this.ullBattleTeamGID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }            

            
            // A header line naming the nested record is printed before the nested record renders
            // its own fields.
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBattle3v3TeamBriefBattleData]", true);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
             
            // A negative indent is passed through unchanged; otherwise the nested fields go one
            // level deeper, so indent 2 renders the child at 3.
            if (0 > indent) {
                iRet = this.stBattle3v3TeamBriefBattleData.visualize( ref destBuf, indent, separator);
            } else {
                iRet = this.stBattle3v3TeamBriefBattleData.visualize( ref destBuf, indent + 1, separator);
            }            
            
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }
            
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo( readBuf, ref sizeInfo );

            return iRet;
        }

        /// <summary>
        /// No size field is defined here either, so this always returns the not-set error and never
        /// writes sizeInfo.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    #endregion CSUpdateBattle3v3TeamBriefBattleInfo


    #region TeamMemberBriefInfoForClient
    /// <summary>
    /// Describes one member: an unsigned 64-bit id, a name held as a zero-terminated byte array, a
    /// signed 32-bit type and two signed 64-bit values. pack and unpack carry the name as a 4-byte
    /// length followed by exactly that many bytes, while load reads a fixed 48-byte name slot with
    /// no prefix. The two read paths therefore accept different byte layouts for the same record.
    /// </summary>
    public class TeamMemberBriefInfoForClient : IPackable, IUnpackable, tsf4g_csharp_interface {
    public  UInt64 ullRoleID;
    public  Byte[] szRoleName;
    public  int iCharacterType;
    public  Int64 llMaxHp;
    public  Int64 llCurHp;

        public TeamMemberBriefInfoForClient() {
        // The 48 zeroed bytes make a new record's name empty, and an empty name packs as a length
        // of 1 holding just the terminator.
        szRoleName = new Byte[48];
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
        /// <summary>
        /// Upper bound for the name array: unpack refuses a declared length above it, and load
        /// always reads this many bytes.
        /// </summary>
        public static readonly UInt32 LENGTH_szRoleName = 48;

        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();

            }

            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            iRet = destBuf.writeUInt64(ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            // Remembers where the length prefix belongs and reserves its 4 bytes now, because the
            // length is only known after the string has been written.
            int leftBufUsedBeforePack = destBuf.getUsedSize();

            iRet = destBuf.reserve(4);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	
            int stringLen; 
            int strUsedBeforePack;
            strUsedBeforePack = destBuf.getUsedSize();
            // cstrlen counts the bytes before the first zero. At most 47 are allowed, so the name
            // plus its terminator stays within 48 bytes.
            stringLen = TdrTypeUtil.cstrlen(szRoleName);
            if (stringLen >= 48) 
	        {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
	        }
	
            // Only the counted bytes are written, followed by one zero byte, so anything in the
            // array after the first zero never reaches the wire.
            iRet = destBuf.writeCString(szRoleName, stringLen); ;
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	
            iRet = destBuf.writeUInt8(0);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	
            // The length is measured from the writer itself, so it includes the terminator. For
            // the name "Abc", 3 bytes plus 0 are written, giving 4, which goes back into the slot
            // reserved at leftBufUsedBeforePack.
            stringLen = destBuf.getUsedSize() - strUsedBeforePack;
            iRet = destBuf.writeUInt32((UInt32)stringLen, leftBufUsedBeforePack);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	
            // The fixed-size fields follow the string: iCharacterType in 4 bytes, then llMaxHp and
            // llCurHp in 8 bytes each.
            iRet = destBuf.writeInt32(iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt64(llMaxHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = destBuf.writeInt64(llCurHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            return iRet;
        }            

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = unpack(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            iRet = srcBuf.readUInt64(ref ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            UInt32 size = 0;
            // The 4-byte prefix written by pack, which counts the terminator as well.
            iRet = srcBuf.readUInt32(ref size);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	
            // A declared length longer than the bytes still unread fails before anything is copied
            // into the name.
            if ((Int32)size > srcBuf.getLeftSize()) 
	        {
		        return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
	        }
	
            // The name array only grows, and never beyond LENGTH_szRoleName. An array that is
            // already large enough is reused, so bytes past the newly read terminator keep
            // whatever an earlier read left there.
            if (szRoleName.GetLength(0) < (Int32)size)
            {
                if (size <= LENGTH_szRoleName)
                {
                    szRoleName = new Byte[size];
                }
                else
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
            }
            
            // A zero length is refused, since even an empty name carries its terminator byte.
            if (1 > size) 
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
	        }
	
            iRet = srcBuf.readCString(ref szRoleName, (int)size);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	
            // The last of the declared bytes must be the terminator.
            if (0 != szRoleName[size - 1]) 
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }
	
            // No earlier byte may be zero either. For a size of 4, the bytes 'A','b','c',0 pass
            // because cstrlen gives 3 and 3 + 1 = 4, while 'A',0,'c',0 gives 1 + 1 = 2 and fails.
            int actualSize = TdrTypeUtil.cstrlen(szRoleName) + 1;
            if (size != actualSize) 
	        {
		        return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
	        }
            
            // The remaining fields are read in the same order pack wrote them.
            iRet = srcBuf.readInt32(ref iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt64(ref llMaxHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt64(ref llCurHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            return iRet;
	
        } // unpack
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = load(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();

            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            iRet = srcBuf.readUInt64(ref ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            // The fixed layout always gives the name 48 bytes with no length prefix, whatever the
            // name's actual length.
            int stringLen = 48;
            // If an earlier unpack left the array shorter, it is replaced with a full 48-byte
            // array, because readCString is asked for 48 bytes.
            if (this.szRoleName.GetLength(0) < stringLen)
	        {
		        this.szRoleName = new Byte[LENGTH_szRoleName];
        	}

            // Unlike unpack, no terminator or length-consistency check is applied to the loaded
            // name.
            iRet = srcBuf.readCString(ref szRoleName, stringLen);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
	
            iRet = srcBuf.readInt32(ref iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt64(ref llMaxHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            iRet = srcBuf.readInt64(ref llCurHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            return iRet;
        }        

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize( ref visualBuf, indent, separator );
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullRoleID]", "{0:d}", this.ullRoleID);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }            

            
            // The name goes through printString rather than printVariable because it is a byte
            // array, not a number.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]", this.szRoleName);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }            

            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCharacterType]", "{0:d}", this.iCharacterType);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }            

            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llMaxHp]", "{0:d}", this.llMaxHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }            

            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llCurHp]", "{0:d}", this.llCurHp);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }            
            
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo( readBuf, ref sizeInfo );

            return iRet;
        }

        /// <summary>
        /// No size field is defined, so this always returns the not-set error.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    #endregion TeamMemberBriefInfoForClient


    #region CSNotify3v3TeamMemberBriefInfo
    /// <summary>
    /// Holds a signed 16-bit count and a member array sized for three. pack, unpack and visualize
    /// touch only the first nTeamMemberCnt entries, while load always reads three.
    /// </summary>
    public class CSNotify3v3TeamMemberBriefInfo : IPackable, IUnpackable, tsf4g_csharp_interface {
    public  Int16 nTeamMemberCnt;
    public  TeamMemberBriefInfoForClient[] astTeamMemberBriefInfo;

        public CSNotify3v3TeamMemberBriefInfo() {
        // All three slots are filled at construction, so pack and load can index them without
        // allocating.
        astTeamMemberBriefInfo = new TeamMemberBriefInfoForClient[3];
            for (int i = 0; i < 3; ++i) {
            astTeamMemberBriefInfo[i] = new TeamMemberBriefInfoForClient();
        }
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public TdrError.ErrorType construct() {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf writeBuf = new TdrWriteBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = pack(ref writeBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet) {
                buffer = writeBuf.getBeginPtr();
                usedSize = writeBuf.getUsedSize();

            }

            return iRet;
        }
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            // The count goes into the writer before the range checks below run.
            iRet = destBuf.writeInt16(nTeamMemberCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            // Valid counts are 0 to 3, and the array must hold at least that many entries; a count
            // of 0 writes only the 2-byte count.
            if (0 > nTeamMemberCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }
	
            if ((3) < nTeamMemberCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }
	
            if (astTeamMemberBriefInfo.Length < nTeamMemberCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
	        }

	        // Members are written back to back with no separator, so a reader needs the count to
	        // know where the list ends.
	        for (int i = 0; i < (int)nTeamMemberCnt; ++i)
            {
                iRet = astTeamMemberBriefInfo[i].pack(ref destBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
                {
                    return iRet;
                }
                
            }
            
            return iRet;
        }            

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = unpack(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();

            return iRet;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            // The same 0-to-3 range check as pack, applied right after the count is read.
            iRet = srcBuf.readInt16(ref nTeamMemberCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            if (0 > nTeamMemberCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }
	
            if ((3) < nTeamMemberCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }
	
            // The array is replaced only when it is shorter than the count. With a count of 2 and
            // an array of 3, the third entry keeps its old contents; a replacement holds exactly
            // nTeamMemberCnt new entries.
            if (this.astTeamMemberBriefInfo.Length < nTeamMemberCnt)
	        {
		        this.astTeamMemberBriefInfo = new TeamMemberBriefInfoForClient[(int)nTeamMemberCnt];
                for (int i = 0; i < (int)nTeamMemberCnt; ++i)
                {
                    this.astTeamMemberBriefInfo[i] = new TeamMemberBriefInfoForClient();
                }
	        }

	        // Each member reads its own variable-length record from the shared reader, so a
	        // failure in member i leaves the count and the members before i already updated.
	        for (int i = 0; i < (int)nTeamMemberCnt; ++i)
            {
                iRet = astTeamMemberBriefInfo[i].unpack(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
                {
                    return iRet;
                }
                
            }

	        return iRet;
        } // unpack
        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType iRet = load(ref readBuf, cutVer);
            usedSize = readBuf.getUsedSize();

            return iRet;
        }
        
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer) {
            
            srcBuf.disableEndian();

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            
            
            if (cutVer == 0 || CURRVERSION < cutVer) {
                cutVer = CURRVERSION;
            }
            
            if (BASEVERSION > cutVer)
	        {
		        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
	
            // In the fixed layout the count is taken as stored, and three member slots always
            // follow it.
            iRet = srcBuf.readInt16(ref nTeamMemberCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
            {
                return iRet;
            }
            
            // Restores a three-entry array if an earlier unpack shrank it, so the loop below can
            // index all three slots.
            if (this.astTeamMemberBriefInfo.Length < 3)
	        {
		        this.astTeamMemberBriefInfo = new TeamMemberBriefInfoForClient[3];
                for (int i = 0; i < 3; ++i)
                {
                    this.astTeamMemberBriefInfo[i] = new TeamMemberBriefInfoForClient();

                }
	        }
	
	        // Each slot is read in the member's fixed-width load layout, one after another from
	        // the same reader.
	        for (int i = 0; i < 3; ++i)
            {
                iRet = astTeamMemberBriefInfo[i].load(ref srcBuf, cutVer);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) 
                {
                    return iRet;
                }
                
            }
            
            return iRet;
        }        

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) {
            TdrVisualBuf visualBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = visualize( ref visualBuf, indent, separator );
            buffer = visualBuf.getVisualBuf();
            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator) {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[nTeamMemberCnt]", "{0:d}", this.nTeamMemberCnt);
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                return iRet;
            }            

            
            // visualize repeats the range check, so with an out-of-range count only the count line
            // is printed before the error is returned.
            if (0 > nTeamMemberCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
	        }
	
            if ((3) < nTeamMemberCnt)
	        {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
	        }

	        for (int i = 0; i < (int)nTeamMemberCnt; ++i)
            {
                // Null entries within the count are skipped without printing anything for them.
                if (this.astTeamMemberBriefInfo[i] == null)
                {
                    continue;
                }

     	        // Each member gets a header carrying its index i, then its fields one indent level
     	        // deeper unless indent is negative.
     	        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astTeamMemberBriefInfo]", i, true);
    	        if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
      	            return iRet;
                }

                if (0 > indent) {
                    iRet = this.astTeamMemberBriefInfo[i].visualize( ref destBuf, indent, separator);
                } else {
                    iRet = this.astTeamMemberBriefInfo[i].visualize( ref destBuf, indent + 1, separator);
                }            
                
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR) {
                    return iRet;
                }
                
            }
            
            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo) {
            if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf readBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = getSizeInfo( readBuf, ref sizeInfo );

            return iRet;
        }

        /// <summary>
        /// No size field is defined, so this always returns the not-set error and leaves sizeInfo
        /// unchanged.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo) {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
    #endregion CSNotify3v3TeamMemberBriefInfo
}
