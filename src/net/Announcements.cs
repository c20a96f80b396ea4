/*
 * Serializes a list of up to three Announcement records preceded by a one-byte count. Each entry
 * is delegated to Announcement's buffer-level pack, unpack, load or visualize using the same
 * TdrWriteBuf, TdrReadBuf or TdrVisualBuf, so the entries follow one another in a single stream.
 * pack, unpack and visualize process only the first bCnt entries, while load always reads all
 * three fixed slots regardless of bCnt. The byte[] overloads validate, wrap and delegate as in
 * Announcement, with the same usedSize rules: set only on success for pack, and set always for
 * unpack and load.
 */
using System;

namespace net
{
    public class Announcements : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        public Announcements()
        {
            // Three slots are preallocated, the maximum count that pack and unpack accept, so
            // unpack can reuse the existing entries instead of allocating.
            astAnnoucementList = new Announcement[3];
			for (int c = 0; c < 3; c++)
			{
				astAnnoucementList[c] = new Announcement();
			}

        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        //当前传闻条数
        public byte bCnt;
        //传闻数组
        public Announcement[] astAnnoucementList;

        /**   
        * @brief 为可选结构体和可变数组开辟空间  
        */
        public TdrError.ErrorType construct()
        {
            // There is nothing to allocate, so this always succeeds.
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
            // Same validation and success-only update of buffer and usedSize as Announcement.pack.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == error)
            {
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

            // Same clamp as Announcement: 0, or any value above 1, becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // The count is written before it is checked, so when a check below fails the
            // destination already holds this byte.
            error = destBuf.writeUInt8(bCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != error )
            {
            	return error;
            }

            // The count is capped at 3, the number of slots the constructor allocates.
            if (3 < bCnt)
            {
            	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // The array must hold at least bCnt entries; here a shorter array is an error, whereas
            // unpack would grow it.
            if (astAnnoucementList.Length < bCnt)
            {
            	return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only entries 0 to bCnt-1 are written, each in Announcement's length-prefixed layout.
            // For example, bCnt 2 with two 20-byte records gives 1 + 20 + 20 = 41 bytes. Slots
            // beyond bCnt are ignored.
            for (int i = 0; i < bCnt; ++i )
            {
                error = astAnnoucementList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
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
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType error = unpack(ref destBuf, cutVer);


            // usedSize is set even when unpacking fails.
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
            // The count comes first, and values above 3 are refused before any entry is read.
            error = srcBuf.readUInt8(ref bCnt);

            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
            	return error;
            }

            if (3 < bCnt)
            {
            	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            // If the array is too short, it is replaced by one holding exactly bCnt fresh entries,
            // discarding the old ones. Otherwise the existing entries are reused, and those past
            // bCnt keep their previous contents.
            if (astAnnoucementList.Length < bCnt)
			{
				astAnnoucementList = new Announcement[bCnt];
				for (int c = 0; c < bCnt; c++)
				{
					astAnnoucementList[c] = new Announcement();
				}

			}
            for (int i = 0; i < bCnt; ++i )
            {
                // Each entry reads from the shared srcBuf, so the next entry starts where the
                // previous one's time field ended. The first failing entry stops the loop, and
                // earlier entries have already been overwritten by then.
                error = astAnnoucementList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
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
            // The endian mode is switched before reading, as in Announcement.load; the nested
            // loads receive the same buffer.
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
            // bCnt is read here but is neither range-checked nor used to limit the loop below.
            error = srcBuf.readUInt8(ref bCnt);


            if (TdrError.ErrorType.TDR_NO_ERROR != error)
            {
            	return error;
            }
            // load needs all three slots, so a shorter array is replaced with three new entries.
            if (astAnnoucementList.Length < 3)
            {
                astAnnoucementList = new Announcement[3];
                for (int c = 0; c < 3; c++)
                {
                    astAnnoucementList[c] = new Announcement();
                }

            }
            // All three fixed 254-byte slots are read in the file layout whatever bCnt says, so
            // the full block is 1 + 3 × 254 = 763 bytes.
            for (int i = 0; i < 3; ++i )
            {
                error = astAnnoucementList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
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

              // The count prints as two hex digits, so 2 appears as 0x02.
              error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCnt]" , "0x{0:x2}" ,bCnt);
              if (TdrError.ErrorType.TDR_NO_ERROR != error )
              {
              	return error;
              }

            // This check runs after the count is printed, so the output for a count above 3 ends
            // with that line.
            if (3 < bCnt)
            {
            	return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < bCnt; ++i )
            {
                // Null entries are skipped without printing their index header.
                if (null == astAnnoucementList[i]) continue;

                // Prints a header carrying the entry's index before that entry's fields.
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAnnoucementList]",i,true);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }

                // A negative indent is passed through unchanged; otherwise the nested fields are
                // indented one level deeper than the list.
                if (0 > indent)
                {
                    error = astAnnoucementList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    error = astAnnoucementList[i].visualize(ref destBuf, indent+1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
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
            // As in Announcement, this always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves
            // sizeInfo as passed in.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
