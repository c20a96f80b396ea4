using System;

namespace net
{
    /// <summary>
    /// A union whose active member is chosen by a selector that is kept outside the object: 2 picks
    /// iOccupyMap and 14 picks bCountryID. Any other selector packs, unpacks and prints nothing and
    /// still reports success, so the same selector must be given on both sides.
    /// </summary>
    public class CSDetailExtraData 
    {
        public CSDetailExtraData()
        {
        }
        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;
		/**   
        * @brief 通过选择器选择联合体中当前使用哪个值  
        */
        public tsf4g_csharp_interface select(Int64 selector)
        {
            // No selector maps to a nested struct, so every branch below that uses select falls
            // through to the plain fields.
            return null;
        }

        //空岛占领图,使用HUANGZHOU_COUNTRIES，
        public Int32 iOccupyMap;

        //国家ID 使用HUANGZHOU_COUNTRIES，
        public byte bCountryID;
        /**   
        * @brief 为可选结构体和可变数组开辟空间  
        */
        public TdrError.ErrorType construct(Int64 selector)
        {
        	TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            tsf4g_csharp_interface ni = select(selector);
            if (null != ni)
            {
                return ni.construct();
            }

            // Only the member picked by the selector is reset; the other member keeps its value.
            if (2 == selector)
            {
                iOccupyMap = 0;

            }
            if (14 == selector)
            {
                bCountryID = 0;

            }
        	return iRet;
        }

        /** 
        * @brief 将基本类型变量实际占用的字节数和结构体的大小格式化打包到缓冲区中
        * @warning 不能使用指向消息起始偏移指针i进行打包，必须使用msg本身的指针；
        *          如果传入的结构体中有变长数组的话，只会取[0,Count)为有效数据打包；
        *          所有元素都必须进入打包区
        * @param [in] selector 选择器
        * @param [in,out] buffer 传入一个缓冲区，传出新的缓冲区，必须比传入的大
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
        public TdrError.ErrorType pack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            // Unlike the other wrappers, this one does not check buffer for null, so a null buffer
            // throws here instead of returning an error code.
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType error = pack(selector, ref destBuf, cutVer);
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
        * @param selector 选择器
        * @param cutVer 主协议版本
        * 
        * @return 错误编号
        */
        public TdrError.ErrorType pack(Int64 selector, ref TdrWriteBuf destBuf, UInt32 cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            // For selector 2 four bytes go on the wire, for selector 14 one byte, and for any
            // other selector zero bytes.
            if (2 == selector )
            {
                error = destBuf.writeInt32( iOccupyMap);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
            }
            else if (14 == selector )
            {
                error = destBuf.writeUInt8( bCountryID);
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
        * @param [in] selector 选择器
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
        public TdrError.ErrorType unpack(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType error = unpack(selector, ref destBuf, cutVer);


            usedSize = destBuf.getUsedSize();

            return error;
        }
        /** 
        * @brief 解包函数 
        * 
        * @param srcBuf 源缓冲区
        * @param selector 选择器
        * @param cutVer 主协议版本
        * 
        * @return 错误编号
        */
        public TdrError.ErrorType unpack(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            // The member is read using the selector that is passed in here, which must be the same
            // one used to pack; with a mismatched selector the bytes are read into the wrong
            // member or left in the stream.
            if (2 == selector )
            {
                error = srcBuf.readInt32(ref iOccupyMap);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
            }
            else if (14 == selector )
            {
                error = srcBuf.readUInt8(ref bCountryID);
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
        * @param [in] selector 选择器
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
        public TdrError.ErrorType load(Int64 selector, ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf destBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType error = load(selector, ref destBuf, cutVer);


            usedSize = destBuf.getUsedSize();

            return error;
        }
        /** 
        * @brief load函数 
        * 
        * @param srcBuf 源缓冲区
        * @param selector 选择器
        * @param cutVer 主协议版本
        * 
        * @return 错误编号
        */
        public TdrError.ErrorType load(Int64 selector, ref TdrReadBuf srcBuf, UInt32 cutVer)
        {
            // File data is read in host byte order, and this setting stays on the caller's srcBuf
            // after the call.
            srcBuf.disableEndian();

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            tsf4g_csharp_interface ni = select(selector);
            if (null != ni)
            {
                return ni.load(ref srcBuf, cutVer);
            }

            if (2 == selector )
            {
                error = srcBuf.readInt32(ref iOccupyMap);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
            }
            else if (14 == selector )
            {
                error = srcBuf.readUInt8(ref bCountryID);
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
        * @param selector 选择器
        * @param buffer 存储可视化字符串的buffer
        * @param indent 由于json格式自带层次感，indent - 1用于标识json字符串的头
        * @param separator 字符串形式:空间字符|单空格符形式的某个字符空格符|连字符|下划线
        *
        * @return 错误编号 TdrError::ErrorType
        *
        * @see TdrError::ErrorType 异常情况见ErrorType的定义
        */
        public TdrError.ErrorType visualize(Int64 selector, ref string buffer, int indent, char separator)
        {
            TdrVisualBuf tvb = new TdrVisualBuf();
            TdrError.ErrorType error = visualize(selector, ref tvb, indent, separator);
            
            buffer = tvb.getVisualBuf();
            
            return error;
        }
        /** 
        * @brief 转换为json格式的字符 
        * 
        * @param selector 选择器
        * @param destBuf 目标缓冲区
        * @param indent 层次，只用于层次标识,比如显示几个空格等
        * @param separator 间隔符
        * 
        * @return 错误编号
        */
        public TdrError.ErrorType visualize(Int64 selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
        	TdrError.ErrorType error = TdrError.ErrorType.TDR_NO_ERROR;

            tsf4g_csharp_interface ni = select(selector);
            if (null != ni)
            {
                return ni.visualize(ref destBuf, indent, separator);
            }

            if (2 == selector )
            {
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOccupyMap]" , "{0:d}" , iOccupyMap);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
            }
            else if (14 == selector )
            {
                // The country ID is printed as two hex digits and the map as a signed decimal,
                // matching the formats used for bytes and ints in the other messages.
                error = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]" , "0x{0:x2}" , bCountryID);
                if (TdrError.ErrorType.TDR_NO_ERROR != error )
                {
                	return error;
                }
            }
            return error;
        }
    }
}
