/*
 * Defines the shop and consignment protocol limits and result codes, and the TDR wire codecs for a
 * product-info union and four shop messages. Each message class has byte-array entry points for
 * pack, unpack, load and visualize. These check the array, wrap it in a TdrWriteBuf, TdrReadBuf or
 * TdrVisualBuf, and hand off to an overload that works on that buffer. The buffer overloads first
 * settle cutVer and then write or read the fields one by one in declaration order, stopping at the
 * first error code. ProductBriefInfo never writes its selector into the stream, so the caller must
 * pass the same selector to every call on one value. Its unpack expects a length-prefixed string,
 * while load reads a fixed 64-byte field, so data written by pack can only be read back with
 * unpack.
 */
namespace net
{
    /// <summary>
    /// 宏定义
    /// </summary>
    public class MACROS_SHOP_MACRO
    {
        /// <summary>
        ///  4K一页一般的道具商店
        /// </summary>
        public const int MALL_ITEM_NUM_PER_PAGE = 6;
        /// <summary>
        ///  4K一页限时买卖的道具商店
        /// </summary>
        public const int MALL_TIME_LIMIT_ITEM_NUM_PER_PAGE = 4;

        /// <summary>
        /// 商城最大页签数
        /// </summary>
        public const int MAX_MALL_TAB_NUM = 10;
        /// <summary>
        /// 一次最多购买数量
        /// </summary>
        public const int MAX_BUY_COUNT_ONCE = 99;

        /// <summary>
        /// 全部商品的过滤器
        /// </summary>
        public const int CONSIGNMENT_FILTER_COLOR_ALL = 0;
        /// <summary>
        /// The prefix, category and subcategory filters use the same value 0 as the color filter to
        /// select all items.
        /// </summary>
        public const int CONSIGNMENT_FILTER_PREFIX_ALL = 0;
        public const int CONSIGNMENT_FILTER_CATEGORY_ALL = 0;
        public const int CONSIGNMENT_FILTER_SUBCATE_ALL = 0;

        /// <summary>
        /// 一页交易道具界面最多显示的交易道具数目
        /// </summary>
        public const int CONSIGNMENT_ITEM_NUM_PER_PAGE = 5;

        /// <summary>
        /// 每个角色的最大交易商品数
        /// </summary>
        public const int MAX_CONSIGNMENT_ITEM_EACH_ROLE = 20;

        /// <summary>
        /// 自己角色的其他商品数
        /// </summary>
        public const int MAX_OTHERS_CONSIGNMENT_ITEM_NUM = 10;

        /// <summary>
        /// 交易道具中包含的最大字符串长度
        /// </summary>
        public const int MAX_PRODUCT_BRIEF_INFO_LEN = 64;

        /// <summary>
        /// 自己角色的其他交易货币数
        /// </summary>
        public const int MAX_OTHERS_CONSIGNMENT_MONEY_NUM = 10;

        // 玩家商城购买结果

        /// <summary>
        /// 购买成功
        /// </summary>
        public const int ENM_SHOP_BUY_RESULT_SUCC = 0;
        /// <summary>
        /// 没有足够的钱购买
        /// </summary>
        public const int ENM_SHOP_BUY_RESULT_MONEY_NOT_ENOUGH = 1;
        /// <summary>
        /// 背包满了
        /// </summary>
        public const int ENM_SHOP_BUY_RESULT_BAG_SLOT_NOT_ENOUGH = 2;
        /// <summary>
        /// 购买的东西达到了购买上限
        /// </summary>
        public const int ENM_SHOP_BUY_RESULT_REACH_LIMIT = 3;
        /// <summary>
        /// 不在购买时间
        /// </summary>
        public const int ENM_SHOP_BUY_RESULT_NOT_IN_BUY_TIME = 4;
        /// <summary>
        /// 非法的购买请求
        /// </summary>
        public const int ENM_SHOP_BUY_RESULT_INVALID_REQ = 5;
        /// <summary>
        /// 购买失败
        /// </summary>
        public const int ENM_SHOP_BUY_RESULT_FAIL = 6;
        /// <summary>
        /// 消耗道具时不足
        /// </summary>
        public const int ENM_SHOP_BUY_RESULT_DEDUCT_ITEMS_FAIL = 7;

        /// <summary>
        /// 产品信息缓存
        /// </summary>
        public const int ENM_PRODUCT_BRIEF_INFO_TYPE_ID = 1;
        /// <summary>
        /// These are the ProductBriefInfo selector values: 1 picks the int32 iTextID arm and 2
        /// picks the szText string arm. With any other value, construct, pack, unpack, load and
        /// visualize touch nothing and return TDR_NO_ERROR.
        /// </summary>
        public const int ENM_PRODUCT_BRIEF_INFO_TYPE_STRING = 2;
    }

    /// <summary>
    /// 产品信息缓存
    /// </summary>
    public class ProductBriefInfo
    {
        /// <summary>
        /// iTextID is the arm used with selector 1. It travels as a 4-byte signed integer and is
        /// the only thing written or read for that selector.
        /// </summary>
        public int iTextID;		    /*商品名字的文本id*/
        /// <summary>
        /// szText is the arm used with selector 2 and holds a NUL-terminated byte string. pack
        /// accepts at most 63 bytes before the terminator, unpack accepts a length prefix of at
        /// most 64 that includes the terminator, and load always reads 64 bytes.
        /// </summary>
        public byte[] szText;/* host size = 64*/


        /// <summary>
        /// BASEVERSION and CURRVERSION bound the cutVer accepted by pack, unpack and load. With
        /// both at 1, every cutVer is normalised to 1 and passes the lower-bound check.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;
        /// <summary>
        /// LENGTH_szText is the largest array unpack will allocate for a prefixed string and the
        /// size load allocates when the current array is too small.
        /// </summary>
        public static readonly uint LENGTH_szText = 64;


        /// <summary>
        /// select returns null for every selector, so construct, load and visualize always go on to
        /// their own selector branches instead of delegating.
        /// </summary>
        public tsf4g_csharp_interface select(long selector)
        {
            return null;
        }

        /// <summary>
        /// construct resets only the chosen arm. Selector 1 zeroes iTextID. Selector 2 allocates a
        /// 64-byte szText only when none exists, so an existing array keeps its contents.
        /// </summary>
        public TdrError.ErrorType construct(long selector)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_csharp_interface selected = select(selector);
            if (selected != null)
            {
                return selected.construct();
            }
            if (selector == MACROS_SHOP_MACRO.ENM_PRODUCT_BRIEF_INFO_TYPE_ID)
            {
                iTextID = 0;
            }
            else if (selector == MACROS_SHOP_MACRO.ENM_PRODUCT_BRIEF_INFO_TYPE_STRING)
            {
                if (this.szText == null)
                {
                    this.szText = new byte[64];
                }
            }
            return ret;
        }
        /// <summary>
        /// This overload packs into a caller array. size is the number of bytes the writer may use,
        /// so it must not exceed the array length.
        /// </summary>
        public TdrError.ErrorType pack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // An empty array, or a size larger than the array, is rejected before any writer is
            // created.
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(selector, ref destBuf, cutVer);

            // buffer and usedSize are updated only on success. After a failure, usedSize keeps
            // whatever value the caller passed in.
            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }
        /// <summary>
        /// This overload writes the arm chosen by the selector and nothing else. The selector
        /// itself is not written, so the reader must already know it.
        /// </summary>
        public TdrError.ErrorType pack(long selector, ref TdrWriteBuf destBuf, uint cutVer)
        {
            // cutVer is normalised first. A cutVer of 0 becomes CURRVERSION, and so does any value
            // above it (for example 7 becomes 1). The check below then only fails for values under
            // BASEVERSION.
            if ((cutVer == 0) || (ProductBriefInfo.CURRVERSION < cutVer))
                cutVer = ProductBriefInfo.CURRVERSION;
            if (ProductBriefInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Selector 1 writes exactly 4 bytes.
            if (selector == MACROS_SHOP_MACRO.ENM_PRODUCT_BRIEF_INFO_TYPE_ID)
            {
                iRet = destBuf.writeInt32(this.iTextID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (selector == MACROS_SHOP_MACRO.ENM_PRODUCT_BRIEF_INFO_TYPE_STRING)
            {
                // A null szText makes pack fail with TDR_ERR_UNION_SELECTE_FIELD_IS_NULL before
                // any byte is written.
                if (this.szText == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                // The offset of the length prefix is saved here, and 4 bytes are reserved for it.
                // The real length is only known after the string and terminator are written, and
                // it is filled in at that saved offset.
                int stringLenUsedSize = destBuf.getUsedSize();
                iRet = destBuf.reserve(sizeof(uint));
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
                // nstrCurUsedSize marks where the string bytes start, just after the reserved
                // prefix. It is the base for the length computed later.
                int nstrCurUsedSize = destBuf.getUsedSize();

                // The string length is the C-string length of szText, so only the bytes before the
                // first NUL are sent.
                int nstrLen = TdrTypeUtil.cstrlen(szText);
                // The field is 64 bytes, so at most 63 characters plus the terminator fit. A
                // length of 64 or more is rejected after the prefix space is already reserved.
                if (nstrLen >= 64)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                }

                // Exactly nstrLen bytes are written here without a terminator. The terminator is
                // written in the next step.
                iRet = destBuf.writeCString(this.szText, nstrLen);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // An explicit NUL is appended, so the receiver's last-byte check in unpack sees 0.
                iRet = destBuf.writeUInt8((byte)0);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // uiLenUsed counts the string bytes plus the NUL but not the 4-byte prefix. For
                // example, if "abc" is packed with the prefix at offset p, the text starts at p+4
                // and ends at p+8, so uiLenUsed is 4 and the whole arm takes 8 bytes.
                int bakUsedSize = destBuf.getUsedSize();
                int uiLenUsed = bakUsedSize - nstrCurUsedSize;

                // Passing stringLenUsedSize makes this write overwrite the reserved slot instead
                // of appending. The buffer's end position stays after the terminator.
                iRet = destBuf.writeUInt32((uint)uiLenUsed, stringLenUsedSize);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }



            return iRet;

        }
        /// <summary>
        /// This overload unpacks from a caller array. Unlike pack, it sets usedSize even when
        /// unpacking fails, so usedSize shows how far reading got.
        /// </summary>
        public TdrError.ErrorType unpack(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }


            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(selector, ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// This overload reads exactly the layout pack writes for the same selector: a 4-byte int
        /// for selector 1, or a 4-byte length followed by that many string bytes for selector 2.
        /// </summary>
        public TdrError.ErrorType unpack(long selector, ref TdrReadBuf srcBuf, uint cutVer)
        {

            if ((cutVer == 0) || (ProductBriefInfo.CURRVERSION < cutVer))
                cutVer = ProductBriefInfo.CURRVERSION;
            if (ProductBriefInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            // Selector 1 consumes 4 bytes into iTextID.
            if (selector == MACROS_SHOP_MACRO.ENM_PRODUCT_BRIEF_INFO_TYPE_ID)
            {
                iRet = srcBuf.readInt32(ref this.iTextID);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (selector == MACROS_SHOP_MACRO.ENM_PRODUCT_BRIEF_INFO_TYPE_STRING)
            {

                // A default 64-byte array is allocated when szText is null, so the size checks
                // below always have an array to compare against.
                if (this.szText == null)
                {
                    this.szText = new byte[64];
                }
                uint nstrLenUsed = 0;
                // The prefix is the byte count of the string including its terminator, as computed
                // at the end of pack.
                iRet = srcBuf.readUInt32(ref nstrLenUsed);

                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // A prefix that claims more bytes than remain in the buffer is rejected before any
                // string byte is read.
                if (nstrLenUsed > srcBuf.getLeftSize())
                {
                    return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
                }

                // szText is reallocated only when the prefix is larger than the current array, and
                // only up to LENGTH_szText (64). A prefix of 65 or more fails. An array that is
                // already large enough is reused as it is.
                if (nstrLenUsed > this.szText.GetLength(0))
                {	//只能预留空间
                    if (nstrLenUsed <= LENGTH_szText)
                        szText = new byte[nstrLenUsed];
                    else
                    {
                        return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
                    }
                }
                // A prefix of 0 is rejected, because even an empty string carries its terminator.
                // This also keeps the index nstrLenUsed - 1 used below in range.
                if (1 > nstrLenUsed)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
                }

                // Exactly nstrLenUsed bytes are read into the start of szText.
                iRet = srcBuf.readCString(ref this.szText, (int)nstrLenUsed);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }

                // The last byte covered by the prefix must be the NUL that pack writes. Otherwise
                // the length and the data disagree.
                if (0 != this.szText[nstrLenUsed - 1])
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }

                // Here the string may not contain an embedded NUL. "abc\0" with prefix 4 gives 3 +
                // 1 = 4 and passes. "a\0c\0" with prefix 4 gives 1 + 1 = 2 and fails with
                // TDR_ERR_STR_LEN_CONFLICT.
                int readStringLen = TdrTypeUtil.cstrlen(this.szText) + 1;
                if (nstrLenUsed != readStringLen)
                {
                    return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
                }
            }


            return iRet;
        }
        /// <summary>
        /// This load overload takes a caller array. It checks the array like unpack does, and it
        /// also sets usedSize whether or not loading succeeds.
        /// </summary>
        public TdrError.ErrorType load(long selector, ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(selector, ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        /// <summary>
        /// This overload reads a fixed-size layout with no length prefix: 4 bytes for selector 1
        /// and always 64 bytes for selector 2, whatever the string inside.
        /// </summary>
        public TdrError.ErrorType load(long selector, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called on the reader before anything is read. unpack does not make
            // this call, which is one more way the two layouts differ.
            srcBuf.disableEndian();

            if ((cutVer == 0) || (ProductBriefInfo.CURRVERSION < cutVer))
                cutVer = ProductBriefInfo.CURRVERSION;
            if (ProductBriefInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Because select returns null, this branch is not taken, and reading goes on by
            // selector below.
            tsf4g_csharp_interface selected = select(selector);
            if (selected != null)
            {
                return selected.load(ref srcBuf, cutVer);
            }

            if (selector == MACROS_SHOP_MACRO.ENM_PRODUCT_BRIEF_INFO_TYPE_ID)
            {
                iRet = srcBuf.readInt32(ref this.iTextID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (selector == MACROS_SHOP_MACRO.ENM_PRODUCT_BRIEF_INFO_TYPE_STRING)
            {
                if (this.szText == null)
                {
                    this.szText = new byte[64];
                }

                // The read length is fixed at the 64-byte reserved size, so load consumes 64 bytes
                // even for a short string and does no terminator or length checks.
                int nreadLen = 64;				//按预留长度来读取
                // The array is grown to LENGTH_szText when it is shorter than the 64 bytes about
                // to be read, so readCString always has room.
                if (this.szText.GetLength(0) < nreadLen)
                {	//申请内存
                    szText = new byte[LENGTH_szText];
                }
                iRet = srcBuf.readCString(ref this.szText, nreadLen);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }


            return iRet;
        }
        /// <summary>
        /// This overload renders the value into a new TdrVisualBuf and stores the text in buffer.
        /// The text is stored even when rendering fails partway, so it may be partial.
        /// </summary>
        public TdrError.ErrorType visualize(long selector, ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(selector, ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return iRet;
        }
        /// <summary>
        /// This overload prints only the selected arm, with indent and separator passed through to
        /// the TdrBufUtil helpers.
        /// </summary>
        public TdrError.ErrorType visualize(long selector, ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            tsf4g_csharp_interface selected = select(selector);
            if (selected != null)
            {
                return selected.visualize(ref destBuf, indent, separator);
            }
            // iTextID is printed under the label "[iTextID]" using the decimal format "{0:d}".
            if (selector == MACROS_SHOP_MACRO.ENM_PRODUCT_BRIEF_INFO_TYPE_ID)
            {
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTextID]", "{0:d}", this.iTextID);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }
            else if (selector == MACROS_SHOP_MACRO.ENM_PRODUCT_BRIEF_INFO_TYPE_STRING)
            {
                // As in pack, a null szText with selector 2 is an error and nothing is printed.
                if (this.szText == null)
                {
                    return TdrError.ErrorType.TDR_ERR_UNION_SELECTE_FIELD_IS_NULL;
                }
                iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szText]", this.szText);
                if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return iRet;
                }
            }

            return iRet;

        }
    }

    /// <summary>
    /// 取消交易现金请求
    /// </summary>


    public class CSReqCancelConsignmentMoney : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        /// <summary>
        /// ullConsignmentGID is the only field of this request and travels as 8 unsigned bytes.
        /// </summary>
        public ulong ullConsignmentGID;/*商品GID*/

        /// <summary>
        /// The version pair works as in ProductBriefInfo: with both at 1, every cutVer becomes 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// construct leaves ullConsignmentGID unchanged and always returns TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        /// <summary>
        /// This overload checks the array like ProductBriefInfo.pack does, and also rejects a null
        /// array. buffer and usedSize are updated only on success.
        /// </summary>
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// The packed form is exactly 8 bytes: the GID and nothing else.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSReqCancelConsignmentMoney.CURRVERSION < cutVer))
                cutVer = CSReqCancelConsignmentMoney.CURRVERSION;
            if (CSReqCancelConsignmentMoney.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt64(ullConsignmentGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// usedSize is set whether or not unpacking succeeds. On success it is 8.
        /// </summary>
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// This overload reads the same 8 bytes pack writes, in the same order.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSReqCancelConsignmentMoney.CURRVERSION < cutVer))
                cutVer = CSReqCancelConsignmentMoney.CURRVERSION;
            if (CSReqCancelConsignmentMoney.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt64(ref ullConsignmentGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// This overload is the load counterpart of the array unpack overload. It runs the same
        /// checks and always sets usedSize.
        /// </summary>
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// load reads the same single 8-byte field but calls disableEndian first, as the
        /// ProductBriefInfo load overload does.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSReqCancelConsignmentMoney.CURRVERSION < cutVer))
                cutVer = CSReqCancelConsignmentMoney.CURRVERSION;
            if (CSReqCancelConsignmentMoney.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt64(ref ullConsignmentGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// The rendered text is assigned to buffer even when visualizing fails.
        /// </summary>
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// The GID is printed under the label "[ullConsignmentGID]" in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullConsignmentGID]", "{0:d}", this.ullConsignmentGID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// The array is checked first, so a bad array returns TDR_ERR_INVALID_BUFFER_PARAMETER. Any
        /// other call reaches the overload below, and sizeInfo is never set.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input and does not read
        /// srcBuf.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }


    /// <summary>
    /// 取消交易现金返回
    /// </summary>
    public class CSRspCancelConsignmentMoney : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        /// <summary>
        /// bResult travels as a single unsigned byte, so it holds 0 to 255, and the packed response
        /// is 1 byte long.
        /// </summary>
        public byte bResult;            /*结果,0为成功,其他为不成功*/

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// construct leaves bResult as it is and always reports success.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// This overload normalises cutVer as the other classes do, then writes only the 1-byte
        /// result.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSRspCancelConsignmentMoney.CURRVERSION < cutVer))
                cutVer = CSRspCancelConsignmentMoney.CURRVERSION;
            if (CSRspCancelConsignmentMoney.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeUInt8(bResult);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// This overload reads back the single byte pack wrote.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSRspCancelConsignmentMoney.CURRVERSION < cutVer))
                cutVer = CSRspCancelConsignmentMoney.CURRVERSION;
            if (CSRspCancelConsignmentMoney.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8(ref bResult);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// This overload calls disableEndian and then reads the same 1-byte field. For a single
        /// byte, byte order makes no difference.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSRspCancelConsignmentMoney.CURRVERSION < cutVer))
                cutVer = CSRspCancelConsignmentMoney.CURRVERSION;
            if (CSRspCancelConsignmentMoney.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readUInt8(ref bResult);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// bResult is printed under the label "[bResult]" in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bResult]", "{0:d}", this.bResult);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// The array check matches the other getSizeInfo overloads. A valid array always leads to
        /// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// 道具商城商品信息
    /// </summary>
    public class CSReqMallItemTabInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {

        /// <summary>
        /// iProductID is the only field of this request and travels as a 4-byte signed integer.
        /// </summary>
        public int iProductID;              /*商品ID*/

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// The packed request is 4 bytes.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSReqMallItemTabInfo.CURRVERSION < cutVer))
                cutVer = CSReqMallItemTabInfo.CURRVERSION;
            if (CSReqMallItemTabInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = destBuf.writeInt32(iProductID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// This overload reads the same 4-byte integer that pack writes.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSReqMallItemTabInfo.CURRVERSION < cutVer))
                cutVer = CSReqMallItemTabInfo.CURRVERSION;
            if (CSReqMallItemTabInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref iProductID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// This overload calls disableEndian and then reads the same 4-byte field.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSReqMallItemTabInfo.CURRVERSION < cutVer))
                cutVer = CSReqMallItemTabInfo.CURRVERSION;
            if (CSReqMallItemTabInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref iProductID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// iProductID is printed under the label "[iProductID]" in decimal.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProductID]", "{0:d}", this.iProductID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// Like the other getSizeInfo overloads, this one returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for
        /// every input.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }

    /// <summary>
    /// The response packs three fields in a fixed order: iProductID (4 bytes), iTabID (4 bytes),
    /// then bPageNO (1 byte), for 9 bytes in all. pack, unpack, load and visualize all keep that
    /// order.
    /// </summary>
    public class CSRspMallItemTabInfo : IPackable, IUnpackable, tsf4g_csharp_interface
    {


        public int iProductID;              /*商品ID*/
        /// <summary>
        /// iTabID is a 4-byte signed integer on the wire.
        /// </summary>
        public int iTabID;  /*页签id*/
        /// <summary>
        /// bPageNO is one unsigned byte, so page numbers run 0 to 255.
        /// </summary>
        public byte bPageNO;    /*页数*/

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);

            if (iRet == TdrError.ErrorType.TDR_NO_ERROR)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        /// <summary>
        /// If any field write fails, packing stops there. Fields after the failed one are not
        /// written, and the array overload then leaves buffer and usedSize untouched.
        /// </summary>
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSRspMallItemTabInfo.CURRVERSION < cutVer))
                cutVer = CSRspMallItemTabInfo.CURRVERSION;
            if (CSRspMallItemTabInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            // iProductID goes first, and unpack and load read it first.
            ret = destBuf.writeInt32(iProductID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = destBuf.writeInt32(iTabID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The 1-byte page number is written last. It ends the 9-byte message.
            ret = destBuf.writeUInt8(bPageNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// This overload reads the three fields in pack's order. If a read fails, the fields after
        /// it keep their earlier values.
        /// </summary>
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSRspMallItemTabInfo.CURRVERSION < cutVer))
                cutVer = CSRspMallItemTabInfo.CURRVERSION;
            if (CSRspMallItemTabInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref iProductID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iTabID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The final byte fills bPageNO. After a successful unpack, the array overload reports
            // a usedSize of 9.
            ret = srcBuf.readUInt8(ref bPageNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((buffer == null) || (buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }

        /// <summary>
        /// This overload calls disableEndian before reading the same 9-byte layout as unpack.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            srcBuf.disableEndian();
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if ((cutVer == 0) || (CSRspMallItemTabInfo.CURRVERSION < cutVer))
                cutVer = CSRspMallItemTabInfo.CURRVERSION;
            if (CSRspMallItemTabInfo.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }
            ret = srcBuf.readInt32(ref iProductID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = srcBuf.readInt32(ref iTabID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            // The page number is read last, just as pack writes it last.
            ret = srcBuf.readUInt8(ref bPageNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf visualBuf = new TdrVisualBuf();

            TdrError.ErrorType iRet = this.visualize(ref visualBuf, indent, separator);

            buffer = visualBuf.getVisualBuf();

            return iRet;
        }

        /// <summary>
        /// The three fields are printed in wire order, each in decimal under its bracketed name.
        /// Printing stops at the first error.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iProductID]", "{0:d}", this.iProductID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iTabID]", "{0:d}", this.iTabID);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPageNO]", "{0:d}", this.bPageNO);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }


            return ret;
        }

        /// <summary>
        /// The array is checked before delegating. An empty array, or a size larger than the array,
        /// returns TDR_ERR_INVALID_BUFFER_PARAMETER.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((buffer.GetLength(0) == 0) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet;
        }

        /// <summary>
        /// This overload returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every input, so sizeInfo is
        /// never filled in for this message.
        /// </summary>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }

    }


}
