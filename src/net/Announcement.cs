/*
 * Serializes one announcement record to and from TDR buffers in two binary layouts, and renders it
 * as text. The record holds an official ID byte, two zero-terminated byte strings and a 32-bit
 * time. pack and unpack use the network layout, where each string is preceded by a 4-byte length
 * that counts its terminator. load reads a fixed-width layout with no length prefixes, using
 * 48-byte and 201-byte string slots. Each byte[] overload validates the array, wraps it in a
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf and delegates to the buffer overload, which
 * Announcements calls directly for nested records. Every method handles the fields in the same
 * order: bOfficialID, szRoleName, szAnnouncement, iAnnounceTime.
 */
using System;

namespace net
{
    /// <summary>
    /// unpack and load may replace the string arrays with new ones, so an array reference taken
    /// before such a call may no longer be the field's array afterwards.
    /// </summary>
    public class Announcement : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public Announcement()
        {
             // Allocated at the full slot size, so a name of up to 47 bytes plus its zero
             // terminator fits; pack refuses names of 48 or more bytes before the terminator.
             szRoleName = new byte[(48)];
             // Same rule for the announcement text: at most 200 bytes before the terminator, 201
             // with it.
             szAnnouncement = new byte[(201)];
        }
        /// <summary>
        /// Both are 1, so the cutVer clamp in every method turns any requested version into 1.
        /// </summary>
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        //姓名 UTF8编码 可成长数组
        public static readonly UInt32 LENGTH_szRoleName = 48;
        /// <summary>
        /// unpack only ever replaces this with a larger array, up to LENGTH_szRoleName bytes, and
        /// never shrinks it, so bytes past the terminator may be left over from earlier data.
        /// </summary>
        public Byte[] szRoleName;

        //传闻
        public static readonly UInt32 LENGTH_szAnnouncement = 201;
        /// <summary>
        /// Grows under the same rule as szRoleName, capped at LENGTH_szAnnouncement.
        /// </summary>
        public Byte[] szAnnouncement;
        //职位ID
        public byte bOfficialID;
        //传闻事件发生事件 秒为单位
        public int iAnnounceTime;

        /**   
        * @brief 为可选结构体和可变数组开辟空间  
        */
        public TdrError.ErrorType construct()
        {
            // The record has no optional members or variable arrays, so there is nothing to
            // allocate and this always succeeds.
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;
            return error;
        }

        /** 
        * @brief 将基本类型变量实际占用的字节数和结构体的大小格式化打包到缓冲区中
        * @warning 不能使用指向消息起始偏移指针i进行打包，必须使用msg本身的指针；
        *          如果传入的结构体中有变长数组的话，只会取[0,Count)为有效数据打包；
        *          所有元素都必须进入打包区
        * @param [in,out] buffer 传入一个缓冲区，传出新的缓冲区，必须比传入的大；修改的仅仅是指针，可能会带来问题；只等于最前端的起始位置
        * @param [in] size 传入缓冲区（打包区）的大小
        * @param [in,out] usedSize 打包成功有效数据的大小，以函数调用成功为条件，累加到usedSize中，在后续没有对该参数的处理的前提下，
        *             例子:        
        *                      TdrError::ErrorType err = TdrError::TDR_NO_ERROR;
        *                      int used = 0, tmpSize = 0;
        *                      tmpSize = used;
        *                      err = as.ClassToNet(buffer, 4096, tmpSize);
        *                      used += tmpSize;
        *                      tmpSize = used;
        *                      err = as.ClassToNet(buffer, 4096, tmpSize);
        *                      used += tmpSize;
        *                      例如:
        *                           usedSize=0;
        * @param [in] cutVer 截断版本号, 必须在[BASEVERSION, CURRVERSION]中；传小于BASEVERSION的值无效，默认用CURRVERSION；
        * @return 返回错误码 TdrError::ErrorType
        * 
        * @see TdrError::ErrorType 异常情况见ErrorType的定义
        */
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Rejects a null or empty array, or a size claiming more bytes than the array holds;
            // usedSize is left untouched on this path.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == error)
            {
                // buffer and usedSize are updated only on success, so after a failure usedSize
                // keeps the caller's value even if some fields were already written to destBuf.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            return error;
        }
        /** 
        * @brief 封包函数 
        * 
        * @param destBuf 目标缓冲区
        * @param cutVer 主协议版本
        * 
        * @return 错误编号
        */
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            // 0 means use the current version, and anything newer than CURRVERSION is clamped
            // down; for example, cutVer 0 and cutVer 7 both become 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            // With BASEVERSION equal to CURRVERSION the clamp leaves only 1, so this branch takes
            // effect only if BASEVERSION is raised above 1.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = destBuf.writeUInt8(bOfficialID);
            if (TdrError.ErrorType.TDR_NO_ERROR != error )
            {
            	return error;
            }

            {
                // Each string is framed by a 4-byte length. The code remembers where the length
                // goes, reserves it, writes the string and its terminator, then writes the
                // measured byte count back at the remembered offset. For example, "Bob" gives 3
                // bytes plus the zero, so the prefix holds 4 and the field takes 8 bytes.
                int i_bodylen__ = destBuf.getUsedSize();
                error = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
                int adjpos__ = destBuf.getUsedSize();
                // The length sent is cstrlen of the array, not the array's size.
                int iStrLength_szRoleName = TdrTypeUtil.cstrlen(szRoleName);
                // Lengths of 48 or more are refused, so the string plus terminator never exceeds
                // LENGTH_szRoleName, the most that unpack will accept.
                if (iStrLength_szRoleName >= 48)
                {
                	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                error = destBuf.writeCString(szRoleName, iStrLength_szRoleName);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
                // The terminator is written explicitly and counted in the length, because unpack
                // requires the last byte of the field to be zero.
                error = destBuf.writeUInt8( 0);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }


                // The length is measured from just after the reserved 4 bytes, so it covers the
                // string and terminator but not the prefix itself.
                int iBodyLen__ = destBuf.getUsedSize() - adjpos__;
                error = destBuf.writeUInt32((UInt32)iBodyLen__, i_bodylen__);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
            {
                // Same framing for the announcement text, capped at 200 bytes before the
                // terminator to match LENGTH_szAnnouncement. For a whole record, ID 1 byte plus
                // "Bob" 8 bytes plus "Hi" 7 bytes plus time 4 bytes gives 20 bytes.
                int i_bodylen__ = destBuf.getUsedSize();
                error = destBuf.reserve(4);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
                int adjpos__ = destBuf.getUsedSize();
                int iStrLength_szAnnouncement = TdrTypeUtil.cstrlen(szAnnouncement);
                if (iStrLength_szAnnouncement >= 201)
                {
                	return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }
                error = destBuf.writeCString(szAnnouncement, iStrLength_szAnnouncement);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
                error = destBuf.writeUInt8( 0);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }


                int iBodyLen__ = destBuf.getUsedSize() - adjpos__;
                error = destBuf.writeUInt32((UInt32)iBodyLen__, i_bodylen__);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
            }
            // Written last; unpack and load also read it last.
            error = destBuf.writeInt32(iAnnounceTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != error )
            {
            	return error;
            }

            return error;
        }

        /**   
        * @brief 从缓冲区中按字段名逐个拷贝 
        * 适用于同语言之间的调用或不同语言之间的调用
        * @warning 在使用之前先要分配到4096；可用GetsizeInfo先计算；需判断传出使用的长度>0；传入的usedSize必须赋值为0
        * @param [in] buffer 传入一个缓冲区
        * @param [in] size 传入缓冲区（打包区）的大小
        * @param [in,out] usedSize 拷贝成功有效数据的大小，以函数调用成功为条件
        *             例如:
        *                           usedSize=0;
        * @param [in] cutVer 截断版本号, 必须在[BASEVERSION, CURRVERSION]中；传小于BASEVERSION的值无效，默认用CURRVERSION；
        * @return 返回错误码 TdrError::ErrorType
        * 
        * @see TdrError::ErrorType 异常情况见ErrorType的定义
        */
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Same validation as pack.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType error = unpack(ref destBuf, cutVer);


            // Unlike pack, usedSize is set even when unpacking fails, reporting the bytes consumed
            // up to that point.
            usedSize = destBuf.getUsedSize();

            return error;
        }
        /** 
        * @brief 解包函数 
        * 
        * @param srcBuf 源缓冲区
        * @param cutVer 主协议版本
        * 
        * @return 错误编号
        */
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = srcBuf.readUInt8(ref bOfficialID);

            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
            	return error;
            }

            {
                UInt32 byRefStrLen = 0;
                // The 4-byte prefix is the byte count of the string including its terminator,
                // exactly as pack writes it.
                error = srcBuf.readUInt32(ref byRefStrLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }

                // A length larger than the remaining input is rejected before any allocation, so
                // the prefix cannot size the array beyond what is actually present.
                if (byRefStrLen > srcBuf.getLeftSize())
                {
                    return  TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                // The array only grows, and only up to LENGTH_szRoleName (48); a prefix of 60, for
                // example, is refused as too long even if the input holds 60 bytes.
                if (byRefStrLen >szRoleName.GetLength(0))
                {
                   if(byRefStrLen <= LENGTH_szRoleName)
                   {
                       szRoleName = new Byte[byRefStrLen];
                   }
                   else
                   {
                       return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                   }
                }
                // A zero length leaves no room for the terminator and is refused.
                if (1 > byRefStrLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                error = srcBuf.readCString(ref szRoleName, (int)byRefStrLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
                // The last byte read must be the terminator; for example, a length of 4 must have
                // a zero at index 3.
                if (szRoleName[byRefStrLen - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                // This also requires the first zero to be that last byte. "Bob\0" with length 4
                // passes, while "B\0b\0" gives cstrlen 1, and 1 + 1 = 2 does not match 4, so it is
                // refused.
                int nStrLen_szRoleName = TdrTypeUtil.cstrlen(szRoleName) + 1;
                if ((UInt32)nStrLen_szRoleName != byRefStrLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

            }
            {
                UInt32 byRefStrLen = 0;
                error = srcBuf.readUInt32(ref byRefStrLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }

                if (byRefStrLen > srcBuf.getLeftSize())
                {
                    return  TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }
                // Same checks for the announcement text, with a 201-byte ceiling.
                if (byRefStrLen >szAnnouncement.GetLength(0))
                {
                   if(byRefStrLen <= LENGTH_szAnnouncement)
                   {
                       szAnnouncement = new Byte[byRefStrLen];
                   }
                   else
                   {
                       return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                   }
                }
                if (1 > byRefStrLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }
                error = srcBuf.readCString(ref szAnnouncement, (int)byRefStrLen);
                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                    return error;
                }
                if (szAnnouncement[byRefStrLen - 1] != 0)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
                int nStrLen_szAnnouncement = TdrTypeUtil.cstrlen(szAnnouncement) + 1;
                if ((UInt32)nStrLen_szAnnouncement != byRefStrLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

            }
            error = srcBuf.readInt32(ref iAnnounceTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
            	return error;
            }

            return error;
        }
        /**   
        * @brief 从文件中按字段名逐个拷贝 
        * 
        * 适用于运行过程中load文件(可能不同语言之间)
        * @warning 不能从pkg文件直接load,没有头数据；在使用之前先要分配到4096；可用GetsizeInfo先计算；需判断传出使用的长度>0；传入的usedSize必须赋值为0
        * @param [in] buffer 传入一个缓冲区
        * @param [in] size 传入缓冲区（打包区）的大小
        * @param [in,out] usedSize 拷贝成功有效数据的大小，以函数调用成功为条件
        *             例如:
        *                           usedSize=0;
        * @param [in] cutVer 截断版本号, 必须在[BASEVERSION, CURRVERSION]中；传小于BASEVERSION的值无效，默认用CURRVERSION；
        * @return 返回错误码 TdrError::ErrorType
        * 
        * @see TdrError::ErrorType 异常情况见ErrorType的定义
        */
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType error = load(ref destBuf, cutVer);


            // As with unpack, usedSize is set whether or not loading succeeded.
            usedSize = destBuf.getUsedSize();

            return error;
        }
        /** 
        * @brief load函数 
        * 
        * @param srcBuf 源缓冲区
        * @param cutVer 主协议版本
        * 
        * @return 错误编号
        */
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // The source buffer's endian mode is switched off before the first read, which unpack
            // does not do.
            srcBuf.disableEndian();

            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            error = srcBuf.readUInt8(ref bOfficialID);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }
            {
                // The file layout stores the name in a fixed 48-byte slot with no length prefix,
                // so exactly that many bytes are read whatever the string's length. A full record
                // is 1 + 48 + 201 + 4 = 254 bytes.
                int iRefStrLen = 48;
                // An array shorter than the slot, such as one assigned by a caller, is replaced by
                // a full-size array before reading.
                if (szRoleName.GetLength(0) < iRefStrLen)
                {
                    szRoleName = new Byte[LENGTH_szRoleName];
                }
                error = srcBuf.readCString(ref szRoleName,  iRefStrLen);



                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                	return error;
                }
            }
            {
                // Same treatment for the 201-byte announcement slot; unlike unpack, no terminator
                // or length consistency is checked here.
                int iRefStrLen = 201;
                if (szAnnouncement.GetLength(0) < iRefStrLen)
                {
                    szAnnouncement = new Byte[LENGTH_szAnnouncement];
                }
                error = srcBuf.readCString(ref szAnnouncement,  iRefStrLen);



                if (TdrError.ErrorType.TDR_NO_ERROR != error)
                {
                	return error;
                }
            }
            error = srcBuf.readInt32(ref iAnnounceTime);
            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
                return error;
            }

            return error;
        }

        /**
        * @brief 将结构体转换为可视化的json格式的字符串
        * @warning 调用之前应当检查字符串长度的有效性
        *
        * @param buffer 存储可视化字符串的buffer
        * @param indent 由于json格式自带层次感，indent - 1用于标识json字符串的头
        * @param separator 字符串形式:空间字符|单空格符形式的某个字符空格符|连字符|下划线
        *
        * @return 错误编号 TdrError::ErrorType
        *
        * @see TdrError::ErrorType 异常情况见ErrorType的定义
        */
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // buffer receives whatever text was produced, even when an error stops the output
            // partway through the fields.
            TdrVisualBuf tvb = new TdrVisualBuf();
            TdrError.ErrorType error = visualize(ref tvb, indent, separator);
            
            buffer = tvb.getVisualBuf();
            
            return error;
        }
        /** 
        * @brief 转换为json格式的字符 
        * 
        * @param destBuf 目标缓冲区
        * @param indent 层次，只用于层次标识,比如显示几个空格等
        * @param separator 间隔符
        * 
        * @return 错误编号
        */
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

              // "0x{0:x2}" prints the byte as two hex digits, so ID 5 appears as 0x05; the time
              // below prints as plain decimal.
              error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOfficialID]" , "0x{0:x2}" ,bOfficialID);
              if (TdrError.ErrorType.TDR_NO_ERROR != error )
              {
              	return error;
              }

              // printString is given the whole array, and where the text stops is left to
              // TdrBufUtil.
              error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szRoleName]" , szRoleName );
              if (TdrError.ErrorType.TDR_NO_ERROR != error )
              {
                return error;
              }

              error = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAnnouncement]" , szAnnouncement );
              if (TdrError.ErrorType.TDR_NO_ERROR != error )
              {
                return error;
              }

              error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iAnnounceTime]" , "{0:d}" ,iAnnounceTime);
              if (TdrError.ErrorType.TDR_NO_ERROR != error )
              {
              	return error;
              }


            return error;
        }

        public TdrError.ErrorType getSizeInfo(Byte[] buffer, int size, ref UInt32 sizeInfo)
        {
            // The buffer is checked and wrapped, but the call below always returns the not-set
            // error.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType error = getSizeInfo(srcBuf, ref sizeInfo);


            return error;
        }
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
        {
            // This record defines no size-info field, so the method always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo as passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
