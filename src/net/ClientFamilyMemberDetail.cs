/*
 * Encodes one family member record in three ways. pack and unpack use a TDR byte stream in which
 * the name carries a 4-byte length prefix; pack fills that prefix in after it has written the
 * string. load reads a fixed-width layout with a 48-byte name, after calling disableEndian on the
 * read buffer. visualize renders the fields as indented text. Each byte[] overload checks the
 * buffer, wraps it in a TdrWriteBuf or TdrReadBuf and delegates to the stream overload. All paths
 * handle the fields in the same order and end with the nested ClientFamilyMemberTitleInfo, called
 * with the same cutVer, so a change to one path needs the same change in the others.
 */
using System;

namespace net
{
// 家族成员信息（在家族管理界面显示的）
public class ClientFamilyMemberDetail: IPackable, IUnpackable, tsf4g_csharp_interface
{
    public ulong ullRoleID;		// 角色ID
    /// <summary>
    /// The name is a zero-terminated byte string. pack accepts at most 47 bytes before the
    /// terminator. unpack only grows the array, up to LENGTH_szRoleName. load replaces the array
    /// with one of exactly that size when it is shorter.
    /// </summary>
    public byte[] szRoleName;		// 角色昵称
    public byte bOnlineStat;		// 在线状态
    public int iLevel;		// 等级
    public byte bOfficialPos;		// 家族官职
    public int iContribution;		// 家族贡献
    public byte bGender;		// 性别
    public byte bJob;		// 职业
    public int iFightPower;		// 战力
    public int iLastLogoutTime;		// 角色在家族管理界面显示的时间（与客户端逻辑相关）
    public byte bBackflowFlag;		// 角色是否是回归玩家
    public byte bTaiChgOfficialPos;		// 家族职位等级（0表示没有官职职位）
    /// <summary>
    /// The constructor allocates this record, and pack, unpack, load and visualize call into it
    /// without a null check, so setting it to null makes them throw.
    /// </summary>
    public ClientFamilyMemberTitleInfo stFamilyTitleInfo;		// 家族成员荣誉信息

    public ClientFamilyMemberDetail()
    {
        // 48 matches LENGTH_szRoleName, the width load reads for the fixed-size name field.
        szRoleName = new byte[48];
        stFamilyTitleInfo = new ClientFamilyMemberTitleInfo();
    }

    // 最大支持的版本号
    public static readonly uint BASEVERSION = (uint)(1);
    /// <summary>
    /// pack, unpack and load clamp a cutVer of 0 or above CURRVERSION to CURRVERSION, then reject
    /// one below BASEVERSION. With both at 1, a cutVer of 0 or 7 is treated as 1.
    /// </summary>
    public static readonly uint CURRVERSION = (uint)(1);
	/// <summary>
	/// Capacity of the name field in bytes, terminator included. unpack uses it as the upper bound
	/// for a declared name size, and load uses it as the size of a replacement array.
	/// </summary>
	public static readonly uint LENGTH_szRoleName = (uint)(48);

    //成员初始化
    public TdrError.ErrorType construct()
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        return iRet;
    }
    
    // 将数据写入字节流
    // 参数：size: 缓冲区总长度 usedSize：缓冲区已用长度 cutver：版本号
    public TdrError.ErrorType pack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
    {
        // A null or empty buffer, or a size larger than the array, is rejected before anything is
        // written.
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
        if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
        {
            // buffer and usedSize are updated only on success; on failure the caller's usedSize
            // keeps its passed-in value.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
        }
        return iRet;    
    
    }
    
    // TdrWriteBuf
    public TdrError.ErrorType pack ( ref TdrWriteBuf destBuf, uint cutVer ) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        
        // 1) 检查版本号合法性
        if ( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 2) 写入本结构或联合所有成员
        
        iRet = destBuf.writeUInt64((ulong)ullRoleID);		// 角色ID
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
        // The name is length-prefixed. The 4-byte slot is reserved first because the byte count is
        // known only after the string is written. initSelectorSizePos1 marks where the counted
        // bytes begin.
        int iRefSizePos1 = destBuf.getUsedSize();
        iRet = destBuf.reserve(4);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
        int initSelectorSizePos1 = destBuf.getUsedSize();
            
        {
             int iLen  = TdrTypeUtil.cstrlen( szRoleName );

            // The limit leaves room for the terminator: 47 name bytes plus the zero fill the
            // 48-byte field. A length of 48 or more is rejected before any name byte is written.
            if ( iLen >= 48 )
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }

            iRet = destBuf.writeCString( szRoleName, (int)iLen );	// 角色昵称
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }

            // The terminator is written separately because only iLen bytes, which exclude the
            // zero, were passed to writeCString.
            iRet = destBuf.writeUInt8( (byte)(0)  );
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
            
        
        // For the name "abc", cstrlen gives 3, and three bytes plus the zero are written, so
        // reduceSizePos1 is 4.
        int reduceSizePos1 = destBuf.getUsedSize() - initSelectorSizePos1;
        // Writes the byte count of name plus terminator into the reserved slot at iRefSizePos1;
        // unpack reads this value back as stringtotalSize.
        iRet  = destBuf.writeUInt32((uint)reduceSizePos1, iRefSizePos1);
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        // The remaining fields follow in a fixed order: u8 online state, i32 level, u8 official
        // position, i32 contribution, u8 gender, u8 job, i32 fight power, i32 time, u8 flag, u8
        // position level. unpack and load read them in exactly this order.
        iRet = destBuf.writeUInt8((byte)bOnlineStat);		// 在线状态
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeInt32((int)iLevel);		// 等级
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeUInt8((byte)bOfficialPos);		// 家族官职
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeInt32((int)iContribution);		// 家族贡献
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeUInt8((byte)bGender);		// 性别
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeUInt8((byte)bJob);		// 职业
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeInt32((int)iFightPower);		// 战力
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeInt32((int)iLastLogoutTime);		// 角色在家族管理界面显示的时间（与客户端逻辑相关）
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeUInt8((byte)bBackflowFlag);		// 角色是否是回归玩家
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = destBuf.writeUInt8((byte)bTaiChgOfficialPos);		// 家族职位等级（0表示没有官职职位）
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        // The nested record is appended with the caller's cutVer, which it clamps against its own
        // version constants.
        iRet = stFamilyTitleInfo.pack(ref destBuf, cutVer);		// 家族成员荣誉信息
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
            
        return iRet;
    }
    
    // 从字节流中读取数据
    public TdrError.ErrorType unpack ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
        // usedSize is set even when unpacking fails, reporting how far the read buffer had
        // advanced.
        usedSize = srcBuf.getUsedSize();
        return iRet;    
    }
    
    public TdrError.ErrorType unpack ( ref TdrReadBuf srcBuf, uint cutVer ) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;	


        if ( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 2) 读出本结构或联合所有成员
        
        iRet = srcBuf.readUInt64(ref this.ullRoleID);		// 角色ID
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The name begins with the 4-byte size that pack filled in, and that size counts the
        // terminator.
        UInt32 stringtotalSize = 0; 
        iRet = srcBuf.readUInt32(ref stringtotalSize);
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }


        // The declared size must fit in the remaining input before the name is sized or read.
        if ((UInt32)srcBuf.getLeftSize() < stringtotalSize)
        {
            return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
        }


        // The array grows only when the declared size exceeds its current length, and only up to
        // LENGTH_szRoleName. A declared size of 60 returns TDR_ERR_STR_LEN_TOO_BIG; a smaller size
        // reuses the existing array.
        if (stringtotalSize > this.szRoleName.GetLength(0))
        {
            if (stringtotalSize <= LENGTH_szRoleName)
            {
                this.szRoleName = new byte[(int)stringtotalSize];
            }
            else
            {
                return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
            }
        }

        // A size of zero is rejected because even an empty name is sent as its single terminating
        // zero, and the check below indexes stringtotalSize-1.
        if (1 > stringtotalSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
        }

        iRet  = srcBuf.readCString(ref this.szRoleName, (int)stringtotalSize);	// 角色昵称
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

        // The last byte read must be the terminator that pack wrote.
        if (0 != szRoleName[stringtotalSize-1])
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }

        // The first zero must be the last byte. For a size of 4 holding 'a','b','c',0, cstrlen is
        // 3 and 3+1 matches. For 'a',0,'c',0 it is 1, so 2 differs from 4 and the read fails.
        int stringSize = TdrTypeUtil.cstrlen(szRoleName)+1;
        if ((UInt32)stringSize != stringtotalSize)
        {
            return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
        }
            
        // From here the fields mirror pack one to one; reordering either side shifts every later
        // field.
        iRet = srcBuf.readUInt8(ref this.bOnlineStat);		// 在线状态
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iLevel);		// 等级
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bOfficialPos);		// 家族官职
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iContribution);		// 家族贡献
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bGender);		// 性别
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bJob);		// 职业
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iFightPower);		// 战力
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iLastLogoutTime);		// 角色在家族管理界面显示的时间（与客户端逻辑相关）
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bBackflowFlag);		// 角色是否是回归玩家
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bTaiChgOfficialPos);		// 家族职位等级（0表示没有官职职位）
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        // The nested record is read last, matching its position in pack.
        iRet = stFamilyTitleInfo.unpack(ref srcBuf, cutVer);		// 家族成员荣誉信息
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
            
        return iRet;
    }

    /// <summary>
    /// This overload applies the same buffer validation as pack and unpack before delegating to the
    /// stream version of load.
    /// </summary>
    public TdrError.ErrorType load ( ref byte[] buffer, int size, ref int usedSize, uint cutVer ) 
    {
        if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
        usedSize = srcBuf.getUsedSize();
        return iRet;    
    }

    /// <summary>
    /// Reads the fixed-width layout: the same field order as unpack, but the name is a raw 48-byte
    /// block with no length prefix and no terminator checks.
    /// </summary>
    public TdrError.ErrorType load ( ref TdrReadBuf srcBuf, uint cutVer ) 
    {
        srcBuf.disableEndian();		// 关闭网络字节序
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;	


        if ( 0 == cutVer || CURRVERSION < cutVer )
        {
            cutVer = CURRVERSION;
        }
        
        if ( BASEVERSION > cutVer )
        {
            return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
        }

        // 2) 读出本结构或联合所有成员
        
        iRet = srcBuf.readUInt64(ref this.ullRoleID);		// 角色ID
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }

        // The name always consumes 48 bytes here, whatever its content, so every later field sits
        // at a fixed offset.
        int localSize1	= 48;

        // An array shorter than the field is replaced with a LENGTH_szRoleName array so the
        // 48-byte read fits.
        if (this.szRoleName.GetLength(0) < localSize1)
        {
            this.szRoleName = new byte[LENGTH_szRoleName];
        }
        iRet  = srcBuf.readCString(ref this.szRoleName, localSize1);	// 角色昵称
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bOnlineStat);		// 在线状态
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iLevel);		// 等级
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bOfficialPos);		// 家族官职
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iContribution);		// 家族贡献
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bGender);		// 性别
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bJob);		// 职业
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iFightPower);		// 战力
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readInt32(ref this.iLastLogoutTime);		// 角色在家族管理界面显示的时间（与客户端逻辑相关）
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bBackflowFlag);		// 角色是否是回归玩家
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = srcBuf.readUInt8(ref this.bTaiChgOfficialPos);		// 家族职位等级（0表示没有官职职位）
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        // The nested record is also read with load, so the fixed-width layout holds to the end.
        iRet = stFamilyTitleInfo.load(ref srcBuf, cutVer);		// 家族成员荣誉信息
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
            
        return iRet;
    }       
    
    // Visual化
    public TdrError.ErrorType visualize ( ref string buffer, int indent, char separator )
    {
        // The text is built in a fresh TdrVisualBuf, and buffer receives whatever was produced
        // even when iRet reports an error.
        TdrVisualBuf destBuf = new TdrVisualBuf();
        TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
        buffer = destBuf.getVisualBuf();
        return iRet;	
    }
    
    public TdrError.ErrorType visualize ( ref TdrVisualBuf destBuf, int indent, char separator) 
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Each scalar is printed under a bracketed field name with the {0:d} format, and the first
        // failing print ends the method with its error.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "ullRoleID" + "]", "{0:d}", new object[]{ullRoleID});		// 角色ID
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        

        {
            // The raw name bytes are passed to printString as they are.
            iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[" + "szRoleName" + "]", szRoleName);	// 角色昵称
            if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return iRet;
            }
        }
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bOnlineStat" + "]", "{0:d}", new object[]{bOnlineStat});		// 在线状态
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iLevel" + "]", "{0:d}", new object[]{iLevel});		// 等级
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bOfficialPos" + "]", "{0:d}", new object[]{bOfficialPos});		// 家族官职
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iContribution" + "]", "{0:d}", new object[]{iContribution});		// 家族贡献
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bGender" + "]", "{0:d}", new object[]{bGender});		// 性别
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bJob" + "]", "{0:d}", new object[]{bJob});		// 职业
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iFightPower" + "]", "{0:d}", new object[]{iFightPower});		// 战力
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "iLastLogoutTime" + "]", "{0:d}", new object[]{iLastLogoutTime});		// 角色在家族管理界面显示的时间（与客户端逻辑相关）
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bBackflowFlag" + "]", "{0:d}", new object[]{bBackflowFlag});		// 角色是否是回归玩家
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "bTaiChgOfficialPos" + "]", "{0:d}", new object[]{bTaiChgOfficialPos});		// 家族职位等级（0表示没有官职职位）
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        // Prints a header line for the nested record; its own fields follow below.
        iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[" + "stFamilyTitleInfo" + "]", true);		// 家族成员荣誉信息
        if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
        {
            return iRet;
        }
            
        // A negative indent is passed on unchanged. Otherwise the nested fields go one level
        // deeper, so indent 2 here gives indent 3 for the title info.
        if ( 0 > indent )
        {
            iRet = stFamilyTitleInfo.visualize(ref destBuf, indent, separator); // 家族成员荣誉信息
        }
        else
        {
            iRet = stFamilyTitleInfo.visualize(ref destBuf, indent + 1, separator); // 家族成员荣誉信息
        }
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }
            
        return iRet;
    }
 
    /// <summary>
    /// Checks the buffer length against size, then delegates to the overload below.
    /// </summary>
    public TdrError.ErrorType getSizeInfo (byte[] buffer, int size, ref uint sizeInfo) 
    {
        if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
        {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
        }
        TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
        TdrError.ErrorType iRet = getSizeInfo(srcBuf, ref sizeInfo);
        return iRet;
    }
    
    public TdrError.ErrorType getSizeInfo (TdrReadBuf srcBuf, ref uint sizeInfo) 
    {
        // Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without reading srcBuf or setting sizeInfo.
        return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    }
}
}
