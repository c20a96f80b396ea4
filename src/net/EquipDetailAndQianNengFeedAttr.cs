/*
 * Converts an equipment-detail record to and from a versioned binary form and renders it as
 * indented text for inspection. QianNengFeedAttrData holds a one-byte count and a two-slot array
 * of AttrPairInfo, and EquipDetail embeds it with six other nested attribute objects and a run of
 * counters. In each class, pack writes the fields in a fixed order, and unpack and load read them
 * back in that same order. A cutVer argument is clamped to each class's CURRVERSION, and fields
 * introduced in a later version are written or read only when cutVer has reached that version;
 * unpack and load zero them otherwise. Every step returns the first non-success TdrError code it
 * meets, so a failed call leaves the buffer partly written or the object partly filled.
 */
using UnityEngine;

namespace net
{
    // 潜能前属性数据
    public class QianNengFeedAttrData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of leading astAttrList entries that pack, unpack and visualize process. pack,
        /// unpack and visualize reject values above 2, which matches the two slots the constructor
        /// allocates.
        /// </summary>
        public byte bAttrNum; /*强制解析以下结构体数量为2*/
        /// <summary>
        /// Holds two entries after construction. pack checks it against bAttrNum, unpack grows it
        /// when it is shorter than the count, and load grows it to 2 when shorter.
        /// </summary>
        public AttrPairInfo[] astAttrList;
        /// 潜能前属性额外保存到一个结构体里
        /// 防止因更新导致数据结构修改造成潜能数据的错乱

        public QianNengFeedAttrData()
        {
            // Both slots are filled up front, so load, which always reads two entries, and pack
            // with a count of 1 or 2 find objects rather than null references.
            astAttrList = new AttrPairInfo[2];
            for (int i = 0; i < 2; i++)
            {
                astAttrList[i] = new AttrPairInfo();
            }
        }

        /// <summary>
        /// With BASEVERSION and CURRVERSION both 1, every cutVer is clamped to 1. When EquipDetail
        /// passes its own cutVer (25 to 28) into this block, the nested calls work at version 1.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        /// <summary>
        /// Returns success and changes nothing, so bAttrNum and the array keep whatever values they
        /// already held. EquipDetail calls this in place of reading when a record predates the
        /// block.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize , uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array. A size smaller than
            // the array is accepted and limits how much TdrWriteBuf may write.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size);
            TdrError.ErrorType ret = pack(ref destBuf, cutVer);

            if (TdrError.ErrorType.TDR_NO_ERROR == ret)
            {
                // The caller's array and usedSize are replaced only when packing succeeded. On any
                // error both keep the values they had on entry.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return ret;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // Treats 0 as "current" and caps values that are too new. For example, 0 becomes 1 and
            // 28 becomes 1.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            // After the clamp above, cutVer is at least 1, so this branch can return only if
            // BASEVERSION is raised above the lowest value the clamp can produce.
            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The count goes out before it is validated. When one of the two checks below fails,
            // this byte is already in destBuf, but the wrapper still leaves the caller's buffer
            // and usedSize unchanged.
            ret = destBuf.writeUInt8(bAttrNum);
            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // A count of 3 or more is refused because the layout has room for at most two pairs.
            if( 2 < bAttrNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // This guards the loop below when the array has been replaced by a shorter one from
            // outside.
            if(astAttrList.Length < bAttrNum)
            {
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }

            // Writes only the first bAttrNum pairs, so the encoded size depends on the count. With
            // a count of 1, the block is the count byte plus one pair, and the second slot is left
            // out.
            for (int i = 0; i < bAttrNum; ++i)
            { 
                ret = astAttrList[i].pack(ref destBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            } 

            return ret;
        }


        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize , uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
            // usedSize is set even when unpacking failed, so the caller can see how many bytes
            // were consumed before the error.
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                   cutVer = CURRVERSION;
            }

		    if (BASEVERSION > cutVer)
		    {
			        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }

            // The count is read first, and it decides how many pairs follow in the stream.
            ret = srcBuf.readUInt8( ref bAttrNum);

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // This rejects the same out-of-range counts that pack refuses, before any pair is
            // read.
            if( 2 < bAttrNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // The array is reallocated only when it is shorter than the count, and then to exactly
            // that many fresh entries. Otherwise the existing objects are reused, and any slot at
            // or beyond the count keeps the data it had before this call.
            if (astAttrList.Length < bAttrNum)
            {
                astAttrList = new AttrPairInfo[bAttrNum]; 
                for (int i = 0 ; i < bAttrNum; ++i)
                {
                    astAttrList[i] = new AttrPairInfo();
                }
            } 

            // Pairs are filled in place, in slot order. A failure partway leaves the earlier slots
            // updated and the later ones unchanged.
            for (int i = 0; i < bAttrNum; ++i)
            { 
                ret = astAttrList[i].unpack(ref srcBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            } 

            return ret;
        }


        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize , uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return ret;
        }

        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The buffer is passed by ref, so the disableEndian setting applied here stays on it
            // after load returns. It also applies to the nested AttrPairInfo.load calls, which
            // read from the same buffer.
            srcBuf.disableEndian();

            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                   cutVer = CURRVERSION;
            }

		    if (BASEVERSION > cutVer)
		    {
			        return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
		    }
            // Unlike unpack, load does not range-check this count and does not use it to decide
            // how many pairs to read.
            ret = srcBuf.readUInt8(ref bAttrNum); 

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // Guarantees two slots because the loop below always loads exactly two entries.
            if (astAttrList.Length < 2)
            {
                astAttrList = new AttrPairInfo[2]; 
                for (int i = 0 ; i < 2; ++i)
                {
                    astAttrList[i] = new AttrPairInfo();
                }
            } 

            // Always two entries whatever bAttrNum says, so the block is a fixed size under load.
            // A count of 0 still consumes both pair records.
            for (int i = 0; i < 2; ++i)
            { 
                ret = astAttrList[i].load(ref srcBuf,cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            } 

            return ret;
        }

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh TdrVisualBuf is built on each call. Its text is copied into buffer even when
            // visualize stopped with an error, so a partial dump is still returned.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            {    
                // The count is printed as two hex digits, so a count of 2 appears as 0x02.
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttrNum]", "0x{0:x2}", bAttrNum);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            // The count line has already been written when this check fails, so the partial output
            // ends right after it.
            if (2 < bAttrNum )
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            for (int i = 0; i < bAttrNum; ++i)
            {
                // A null slot is skipped without output and does not stop the listing of later
                // slots.
                if (null == astAttrList[i])
                {
                    continue;
                }

                // Prints a header line for slot i before the pair's own fields are printed beneath
                // it.
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttrList]", i , true);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }

                // A negative indent is passed down unchanged, so nested output stays at the same
                // level. A non-negative indent is deepened by one for each nesting level.
                if (0 > indent)
                {
                    ret = astAttrList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    ret = astAttrList[i].visualize(ref destBuf, indent+1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            return ret;
        }


        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates only the length and size and then delegates. The overload below never
            // succeeds, so sizeInfo is never written.
            if (0 == buffer.GetLength(0) || size >  buffer.GetLength(0) )
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

    	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    	{
    		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched.
    		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    	}

    };

    //装备详细信息
    public class EquipDetail : IPackable, IUnpackable, tsf4g_csharp_interface
    { 
        /// <summary>
        /// The six nested attribute objects and dwFightPower are present at every version, in the
        /// order stBaseAttr, stRandAttr, stMingJiangAttr, dwFightPower, stAddStarAttr, stStoneAttr,
        /// stRefineAttr. pack, unpack and load must all keep this order.
        /// </summary>
        public EquipBaseAttr stBaseAttr; /*装备基础属性*/ 
        public EquipRandAttr stRandAttr; /*装备随机属性*/ 
        public EquipMingJiangAttr stMingJiangAttr; /*装备铭将*/
        /// <summary>
        /// A signed 32-bit value written between stMingJiangAttr and stAddStarAttr in every
        /// version.
        /// </summary>
        public int dwFightPower; /*装备战力*/ 
        public EquipAddStarAttr stAddStarAttr; /*星级的提升属性*/
        public EquipStoneAttr stStoneAttr; /*打造宝石属性*/
        public EquipRefineAttr stRefineAttr; /*洗练属性*/
        /// <summary>
        /// Serialized only from version 25 on. In older records it is left as it was, not read or
        /// zeroed.
        /// </summary>
        public QianNengFeedAttrData stQianNengFeedAttr; /* 潜能前数据 */
        /// <summary>
        /// A 32-bit value serialized from version 25 on. unpack and load set it to 0 for older
        /// records.
        /// </summary>
        public int iQianNengNakedFightPower; /*装备无潜能战力*/ 
        /// <summary>
        /// The five byte counters from here to bMJRefreshTimes were added at version 14. Each holds
        /// 0 to 255 and takes one byte on the wire.
        /// </summary>
        public byte bOpTimes; /*追加总次数*/ 
        public byte bComposeTimes; /*提品次数*/ 
        public byte bUpgradeTimes; /*强化总次数*/
        public byte bStarTimes;/*提星的次数*/
        public byte bMJRefreshTimes;/*重洗铭将次数*/
        /// <summary>
        /// Added at version 15 as a 32-bit value, separate from bStarTimes. Both are serialized
        /// independently, and nothing here keeps them in step.
        /// </summary>
        public int iStarTimes;/*提星的次数*/
        public int iResver;/*预留*/

        /// <summary>
        /// The four 32-bit counters from here down were added at version 28 and are the last fields
        /// in the layout. They are separate from the byte counters with similar names, which are
        /// still written alongside them.
        /// </summary>
        public int iOpTimes; /*追加总次数*/ 
        public int iComposeTimes; /*提品次数*/ 
        public int iUpgradeTimes; /*强化总次数*/ 
        public int iMJRefreshTimes;/*重洗铭将次数*/
        //类构造函数，初始化成员与嵌套类的实例 
        public EquipDetail() 
        { 
            // Every nested object is allocated here because pack, unpack, load and visualize call
            // into each of them without checking for null.
            stBaseAttr = new EquipBaseAttr();
            stRandAttr = new EquipRandAttr();
            stMingJiangAttr = new EquipMingJiangAttr();
            stAddStarAttr = new EquipAddStarAttr();
            stStoneAttr = new EquipStoneAttr();
            stRefineAttr = new EquipRefineAttr();
            stQianNengFeedAttr = new QianNengFeedAttrData();
        } 
        /// <summary>
        /// CURRVERSION equals the highest VERSION_ constant below. Adding a field means raising it,
        /// adding a constant and appending the field at the end of pack, unpack, load and visualize
        /// in the same position.
        /// </summary>
        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 28; 
        /// <summary>
        /// Each VERSION_ constant is the lowest cutVer at which its field appears in the stream.
        /// Below it, pack omits the field and unpack or load substitutes a default.
        /// </summary>
        public static readonly uint VERSION_stQianNengFeedAttr = 25; 
        public static readonly uint VERSION_iQianNengNakedFightPower = 25; 
        public static readonly uint VERSION_bOpTimes = 14; 
        public static readonly uint VERSION_bComposeTimes = 14; 
        public static readonly uint VERSION_bUpgradeTimes = 14; 
        public static readonly uint VERSION_bStarTimes = 14; 
        public static readonly uint VERSION_bMJRefreshTimes = 14;
        public static readonly uint VERSION_iStarTimes = 15; 
        public static readonly uint VERSION_iResver = 15; 
        public static readonly uint VERSION_iOpTimes = 28; 
        public static readonly uint VERSION_iComposeTimes = 28; 
        public static readonly uint VERSION_iUpgradeTimes = 28; 
        public static readonly uint VERSION_iMJRefreshTimes = 28;

        // 赋初值 
        public TdrError.ErrorType construct() 
        { 
            // Does nothing and reports success. It exists to satisfy the shared interface shape.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 
            return ret; 
        } 
         
        // 打包 
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize , uint cutVer) 
        { 
            // Same buffer preconditions as the other wrappers: non-null, non-empty, and size not
            // larger than the array.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) 
            { 
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            } 
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer,size); 
            TdrError.ErrorType ret = pack(ref destBuf, cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR == ret) 
            { 
                // Outputs are assigned only on success. After an error the caller's array
                // reference and usedSize are unchanged.
                buffer = destBuf.getBeginPtr(); 
                usedSize = destBuf.getUsedSize(); 
            } 
            return ret; 
        } 
         
        // 带版本的打包 
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer) 
        { 
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 
            // For example, 0 and 40 both become 28, while 20 stays 20, which leaves out the
            // version-25 and version-28 fields.
            if (0 == cutVer || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION; 
            } 
            // With BASEVERSION at 1 and the clamp above, cutVer is never below 1 here, so this
            // return does not fire under the current constants.
            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            } 
            // Each nested object receives the same cutVer and applies its own clamp to it. A
            // failure in any of them ends packing at that point.
            ret = stBaseAttr.pack(ref destBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 

            ret = stRandAttr.pack(ref destBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 

            ret = stMingJiangAttr.pack(ref destBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            }
            ret = destBuf.writeInt32(dwFightPower); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 

            ret = stAddStarAttr.pack(ref destBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 

            ret = stStoneAttr.pack(ref destBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 

            ret = stRefineAttr.pack(ref destBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            }

            // Records packed at cutVer 24 or lower omit the whole block. At 25 or higher, its
            // count byte and pairs follow stRefineAttr directly.
            if (VERSION_stQianNengFeedAttr <= cutVer) 
            { 
                // The cutVer passed here is 25 to 28, which QianNengFeedAttrData clamps down to
                // its own version 1.
                ret = stQianNengFeedAttr.pack(ref destBuf ,cutVer); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            }
            
            if (VERSION_iQianNengNakedFightPower <= cutVer) 
            { 
                ret = destBuf.writeInt32(iQianNengNakedFightPower); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            }

            // At cutVer 14, the five byte counters are written and everything from iStarTimes on
            // is left out. At cutVer 15, iStarTimes and iResver are added as well.
            if (VERSION_bOpTimes <= cutVer) 
            { 
                ret = destBuf.writeUInt8(bOpTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
             
            if (VERSION_bComposeTimes <= cutVer) 
            { 
                ret = destBuf.writeUInt8(bComposeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
             
            if (VERSION_bUpgradeTimes <= cutVer) 
            { 
                ret = destBuf.writeUInt8(bUpgradeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 

            if (VERSION_bStarTimes <= cutVer) 
            { 
                ret = destBuf.writeUInt8(bStarTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 

            if (VERSION_bMJRefreshTimes <= cutVer) 
            { 
                ret = destBuf.writeUInt8(bMJRefreshTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            }

            if (VERSION_iStarTimes <= cutVer) 
            { 
                ret = destBuf.writeInt32(iStarTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            }
            if (VERSION_iResver <= cutVer) 
            { 
                ret = destBuf.writeInt32(iResver); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
             
            // At cutVer 28, the tail after stRefineAttr is the potential block, then 4 + 5 + 6×4 =
            // 33 bytes of scalars, ending with iMJRefreshTimes.
            if (VERSION_iOpTimes <= cutVer) 
            { 
                ret = destBuf.writeInt32(iOpTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
             
            if (VERSION_iComposeTimes <= cutVer) 
            { 
                ret = destBuf.writeInt32(iComposeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
             
            if (VERSION_iUpgradeTimes <= cutVer) 
            { 
                ret = destBuf.writeInt32(iUpgradeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            }

            if (VERSION_iMJRefreshTimes <= cutVer)
            {
                ret = destBuf.writeInt32(iMJRefreshTimes);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // Reached only when every written field succeeded, so ret is TDR_NO_ERROR here.
            return ret; 
        }  
         
         
        // 解包 
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize , uint cutVer) 
        { 
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) 
            { 
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            } 
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size); 
            TdrError.ErrorType ret = unpack(ref srcBuf, cutVer); 
            // usedSize reflects the bytes consumed even after a failure, which shows where
            // decoding stopped.
            usedSize = srcBuf.getUsedSize(); 
            return ret; 
        } 
         
        // 带版本的解包 
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
        { 
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 
            // The same clamp as pack. A reader must use the cutVer the data was packed with, or
            // every later field is read from the wrong offset.
            if (0 == cutVer || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION; 
            } 
            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            } 
            // Reads in exactly the order pack writes. A reordering on either side shifts every
            // later field.
            ret = stBaseAttr.unpack(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 
             
            ret = stRandAttr.unpack(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 
             
            ret = stMingJiangAttr.unpack(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            }
            ret = srcBuf.readInt32( ref dwFightPower); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 
             
            ret = stAddStarAttr.unpack(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 
             
            ret = stStoneAttr.unpack(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 
             
            ret = stRefineAttr.unpack(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            }

			// 新加潜能属性
            if (VERSION_stQianNengFeedAttr <= cutVer) 
            { 
                // Reads the count byte and exactly that many pairs, and fails on a count above 2.
                ret = stQianNengFeedAttr.unpack(ref srcBuf ,cutVer); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else
            {
                // construct does nothing, so for records older than version 25 the block keeps
                // whatever values this object held before the call.
                ret = stQianNengFeedAttr.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            }
            
            if (VERSION_iQianNengNakedFightPower <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iQianNengNakedFightPower); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                // Older records carry no value here, so it is reset to 0 rather than left over
                // from a previous decode into the same object.
                iQianNengNakedFightPower = 0; 
            }

            if (VERSION_bOpTimes <= cutVer) 
            { 
                ret = srcBuf.readUInt8( ref bOpTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                // For records older than version 14, this counter and the four byte counters after
                // it are all reset to 0.
                bOpTimes = 0; 
            } 
             
            if (VERSION_bComposeTimes <= cutVer) 
            { 
                ret = srcBuf.readUInt8( ref bComposeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                bComposeTimes = 0; 
            } 
             
            if (VERSION_bUpgradeTimes <= cutVer) 
            { 
                ret = srcBuf.readUInt8( ref bUpgradeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                bUpgradeTimes = 0; 
            } 

            if (VERSION_bStarTimes <= cutVer) 
            { 
                ret = srcBuf.readUInt8( ref bStarTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                bStarTimes = 0; 
            } 

            if (VERSION_bMJRefreshTimes <= cutVer) 
            { 
                ret = srcBuf.readUInt8( ref bMJRefreshTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                bMJRefreshTimes = 0; 
            }

            if (VERSION_iStarTimes <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iStarTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                // Records at version 14 have the byte counters but not this field, so they decode
                // with iStarTimes at 0 and bStarTimes as stored.
                iStarTimes = 0; 
            }
            if (VERSION_iResver <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iResver); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                iResver = 0; 
            } 
             
            // Only version-28 data carries these four 32-bit counters. For anything older they are
            // reset to 0, so a version-27 record decodes with all four at zero.
            if (VERSION_iOpTimes <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iOpTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                iOpTimes = 0; 
            } 
             
            if (VERSION_iComposeTimes <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iComposeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                iComposeTimes = 0; 
            } 
             
            if (VERSION_iUpgradeTimes <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iUpgradeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                iUpgradeTimes = 0; 
            }
            if (VERSION_iMJRefreshTimes <= cutVer)
            {
                ret = srcBuf.readInt32(ref iMJRefreshTimes);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                iMJRefreshTimes = 0;
            }
            // TDR_NO_ERROR when every field was read; any failure returned earlier.
            return ret; 
        }  
         
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize , uint cutVer) 
        { 
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) ) 
            { 
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 
            } 
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size); 
            TdrError.ErrorType ret = load(ref srcBuf, cutVer); 
            // As with unpack, usedSize is reported whether or not load succeeded.
            usedSize = srcBuf.getUsedSize(); 
            return ret; 
        } 
         
        /// <summary>
        /// Follows the same field order and version gates as unpack. The differences are that
        /// nested objects use load and the buffer has disableEndian applied first.
        /// </summary>
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer) 
        { 
            // The buffer is passed by ref, so this setting applies to every nested load call below
            // and remains on the caller's buffer afterwards.
            srcBuf.disableEndian(); 
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR; 
            if (0 == cutVer || CURRVERSION < cutVer) 
            { 
                cutVer = CURRVERSION; 
            } 
            if (BASEVERSION > cutVer) 
            { 
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL; 
            } 
            ret = stBaseAttr.load(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 
             
            ret = stRandAttr.load(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 
             
            ret = stMingJiangAttr.load(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            }
            ret = srcBuf.readInt32( ref dwFightPower); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 
             
            ret = stAddStarAttr.load(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 
             
            ret = stStoneAttr.load(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            } 
             
            ret = stRefineAttr.load(ref srcBuf,cutVer); 
            if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
            { 
                return ret; 
            }
            
			// 新加潜能属性
            if (VERSION_stQianNengFeedAttr <= cutVer) 
            { 
                // Here the block is read through QianNengFeedAttrData.load, which takes the count
                // byte plus two pair records however small the count is. Its size therefore
                // differs from what pack produces for counts under 2.
                ret = stQianNengFeedAttr.load(ref srcBuf ,cutVer); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else
            {
                // Leaves the existing block contents in place for records older than version 25,
                // since construct changes nothing.
                ret = stQianNengFeedAttr.construct();
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            }
            
            if (VERSION_iQianNengNakedFightPower <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iQianNengNakedFightPower); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                // Older records have no such field, so it is reset to 0 rather than left from an
                // earlier load.
                iQianNengNakedFightPower = 0; 
            }
            
            if (VERSION_bOpTimes <= cutVer) 
            { 
                ret = srcBuf.readUInt8( ref bOpTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                bOpTimes = 0; 
            } 
             
            if (VERSION_bComposeTimes <= cutVer) 
            { 
                ret = srcBuf.readUInt8( ref bComposeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                bComposeTimes = 0; 
            } 
             
            if (VERSION_bUpgradeTimes <= cutVer) 
            { 
                ret = srcBuf.readUInt8( ref bUpgradeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                bUpgradeTimes = 0; 
            } 

            if (VERSION_bStarTimes <= cutVer) 
            { 
                ret = srcBuf.readUInt8( ref bStarTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                bStarTimes = 0; 
            } 

            if (VERSION_bMJRefreshTimes <= cutVer) 
            { 
                ret = srcBuf.readUInt8( ref bMJRefreshTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                bMJRefreshTimes = 0; 
            }

            if (VERSION_iStarTimes <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iStarTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                iStarTimes = 0; 
            }
            if (VERSION_iResver <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iResver); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                iResver = 0; 
            } 
             
            // The four version-28 counters are read last. For any older cutVer they are reset to
            // 0.
            if (VERSION_iOpTimes <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iOpTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                iOpTimes = 0; 
            } 
             
            if (VERSION_iComposeTimes <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iComposeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            } 
            else 
            { 
                iComposeTimes = 0; 
            } 
             
            if (VERSION_iUpgradeTimes <= cutVer) 
            { 
                ret = srcBuf.readInt32( ref iUpgradeTimes); 
                if (TdrError.ErrorType.TDR_NO_ERROR != ret) 
                { 
                    return ret; 
                } 
            }
            else 
            { 
                iUpgradeTimes = 0; 
            }

            if (VERSION_iMJRefreshTimes <= cutVer)
            {
                ret = srcBuf.readInt32(ref iMJRefreshTimes);
                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            else
            {
                iMJRefreshTimes = 0;
            }
            // TDR_NO_ERROR when every field was loaded.
            return ret; 
        }  

        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();
            return ret;
        }
        
        /// <summary>
        /// Prints every field regardless of version, since there is no cutVer here. Fields that
        /// unpack zeroed for older data appear with their zero or leftover values.
        /// </summary>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // The nested object's name is printed as a header line, and its own fields follow one
            // level deeper.
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stBaseAttr]" , true );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            // A negative indent is passed to the nested object unchanged. Otherwise the nested
            // lines are indented one level further than this header.
            if (0 > indent)
            {
                ret = stBaseAttr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stBaseAttr.visualize(ref destBuf, indent+1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRandAttr]" , true );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stRandAttr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stRandAttr.visualize(ref destBuf, indent+1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stMingJiangAttr]" , true );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stMingJiangAttr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stMingJiangAttr.visualize(ref destBuf, indent+1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
           
            {    
                // Scalars are printed in decimal on their own line at the current indent.
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwFightPower]", "{0:d}", dwFightPower );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAddStarAttr]" , true );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stAddStarAttr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stAddStarAttr.visualize(ref destBuf, indent+1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stStoneAttr]" , true );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stStoneAttr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stStoneAttr.visualize(ref destBuf, indent+1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stRefineAttr]" , true );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

            if (0 > indent)
            {
                ret = stRefineAttr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stRefineAttr.visualize(ref destBuf, indent+1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }

			// The potential block is always printed, even for data older than version 25, using
			// whatever the object currently holds.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stQianNengFeedAttr]" , true );

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            if (0 > indent)
            {
                // This call fails if bAttrNum is above 2, which stops the dump before
                // iQianNengNakedFightPower and the later counters.
                ret = stQianNengFeedAttr.visualize(ref destBuf, indent, separator);
            }
            else
            {
                ret = stQianNengFeedAttr.visualize(ref destBuf, indent+1, separator);
            }

            if (TdrError.ErrorType.TDR_NO_ERROR != ret)
            {
                return ret;
            }
            
            {    
                
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iQianNengNakedFightPower]", "{0:d}", iQianNengNakedFightPower );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {    
                // Byte counters are printed as decimal numbers, so 255 appears as 255 rather than
                // in hex as the nested count does.
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bOpTimes]", "{0:d}", bOpTimes );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            
            {    
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bComposeTimes]", "{0:d}", bComposeTimes );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            
            {    
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUpgradeTimes]", "{0:d}", bUpgradeTimes );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {    
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bStarTimes]", "{0:d}", bStarTimes );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {    
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bMJRefreshTimes]", "{0:d}", bMJRefreshTimes );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {    
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStarTimes]", "{0:d}", iStarTimes );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            {    
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResver]", "{0:d}", iResver );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            
            {    
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iOpTimes]", "{0:d}", iOpTimes );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            
            {    
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iComposeTimes]", "{0:d}", iComposeTimes );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            
            {    
                ret  = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iUpgradeTimes]", "{0:d}", iUpgradeTimes );

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }

            {
                ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMJRefreshTimes]", "{0:d}", iMJRefreshTimes);

                if (TdrError.ErrorType.TDR_NO_ERROR != ret)
                {
                    return ret;
                }
            }
            // TDR_NO_ERROR only when every line was printed.
            return ret;
        }

        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Checks only the length and size before delegating. The overload below never
            // succeeds, so sizeInfo is left unset.
            if (0 == buffer.GetLength(0) || size >  buffer.GetLength(0) )
                 return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo);
            return ret;
        }

    	public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
    	{
    		// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without touching sizeInfo, so no size
    		// can be read ahead from the stream.
    		return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
    	}
    };  
}
