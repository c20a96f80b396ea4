/*
 * Holds a count and a fixed pool of 100 PWorldBattleRecordNode objects, and serialises them as the
 * count followed by the nodes, each node handling its own fields. pack and unpack keep the count
 * within 0 to 100 and process only the first count nodes. load reads the count without checking it
 * and always processes all 100 nodes. The constructor fills the whole array, so every path can
 * index nodes without allocating. visualize prints the count and then each counted node one indent
 * level deeper.
 */
namespace net
{
    public class PWorldBattleRecordData : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        /// <summary>
        /// Number of leading entries in astBattleRecordList that pack, unpack and visualize use.
        /// For pack to succeed it must lie in 0 to 100 and not exceed the array length.
        /// </summary>
        public int iBattleRecordCnt;
        public PWorldBattleRecordNode[] astBattleRecordList;
        public PWorldBattleRecordData()
        {
            // Pre-allocating all 100 nodes lets unpack and load overwrite existing objects in
            // place, and means pack meets no null element for any count up to 100.
            this.astBattleRecordList = new PWorldBattleRecordNode[100];
            for (int i = 0; i < 100; i++)
            {
                this.astBattleRecordList[i] = new PWorldBattleRecordNode();
            }
        }

        public static readonly uint BASEVERSION = 1;
        public static readonly uint CURRVERSION = 1;

        #region IAtomType implement
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
            return iRet;
        }

        // cutver 裁剪版本
        // buffer 二进制流
        // size 二进制流大小
        // usedSize  真实大小
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
            if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
            {
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }

            return iRet;
        }

        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // cutVer is normalized here once and then passed unchanged to every node, so the nodes
            // are packed at the same version as this container.
            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iBattleRecordCnt
            iRet = destBuf.writeInt32(this.iBattleRecordCnt);
            // The count goes into the stream ahead of the nodes because unpack reads it first to
            // learn how many node records follow.
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // astBattleRecordList
            if (0 > this.iBattleRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // For example, a count of 3 writes the count and then nodes 0, 1 and 2. A count of -1
            // returns TDR_ERR_MINUS_REFER_VALUE and 101 returns TDR_ERR_REFER_SURPASS_COUNT, in
            // both cases before any node is written.
            if (100 < this.iBattleRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // 检查实际长度是否比桩长
            if (this.astBattleRecordList.Length < this.iBattleRecordCnt)
            {
                // If a caller has replaced the array with a shorter one, pack returns an error
                // here instead of indexing past its end. unpack reallocates in the same situation.
                return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
            }
            // Only the first iBattleRecordCnt nodes are packed, so the stream length grows with
            // the count and later nodes are left out.
            for (int i = 0; i < this.iBattleRecordCnt; i++)
            {
                iRet = this.astBattleRecordList[i].pack(ref destBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }  

            return iRet;
        }

        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
        	if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        	{
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // iBattleRecordCnt
            iRet = srcBuf.readInt32(ref this.iBattleRecordCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // astBattleRecordList
            if (0 > this.iBattleRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // Uses the same 0 to 100 bounds as pack. A negative or oversized count from the stream
            // is rejected only after it has already been stored in iBattleRecordCnt.
            if (100 < this.iBattleRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }

            // 检查实际长度是否比桩长
            if (this.astBattleRecordList.Length < this.iBattleRecordCnt)
            {
                // Reached only when the array is shorter than the count. The array is then
                // replaced by exactly count new nodes; for example, length 2 with count 5 gives 5
                // fresh nodes and drops the old ones.
                this.astBattleRecordList = new PWorldBattleRecordNode[this.iBattleRecordCnt];
                for (int i = 0; i < this.iBattleRecordCnt; i++)
                {
                    this.astBattleRecordList[i] = new PWorldBattleRecordNode();
                }
            }
            // Existing nodes are overwritten in place. Slots past the count keep whatever they
            // held before, so after unpacking a smaller count they still carry older data.
            for (int i = 0; i < this.iBattleRecordCnt; i++)
            {
                iRet = this.astBattleRecordList[i].unpack(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }  

            return iRet;
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
        	if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
        	{
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);
            TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();

            return iRet;
        }
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
        	// Called on the shared srcBuf before the count and all the nodes are read from it.
        	srcBuf.disableEndian();
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            if (0 == cutVer || CURRVERSION < cutVer)
            {
                cutVer = CURRVERSION;
            }

            if (BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }


            // iBattleRecordCnt
            iRet = srcBuf.readInt32(ref this.iBattleRecordCnt);
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // astBattleRecordList
            // 检查数组元素是否比桩长
            if (this.astBattleRecordList.Length < 100)
            {
                // Makes sure at least 100 nodes exist, because the loop below loads a fixed 100
                // whatever the count says.
                this.astBattleRecordList = new PWorldBattleRecordNode[100];
                for (int i = 0; i < 100; i++)
                {
                    this.astBattleRecordList[i] = new PWorldBattleRecordNode();
                }
            }
            // Unlike unpack, load neither range-checks iBattleRecordCnt nor stops at it. The
            // layout it reads is the count followed by exactly 100 node records, so a count of 3
            // still consumes 100 of them.
            for (int i = 0; i < 100; i++)
            {
                iRet = this.astBattleRecordList[i].load(ref srcBuf, cutVer);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }  

            return iRet;
        }    
        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
            buffer = destBuf.getVisualBuf();

            return iRet;
        }

        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {
            TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

            // 打印iBattleRecordCnt
            iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iBattleRecordCnt]", 
                                            "{0:d}", new object[]{ this.iBattleRecordCnt});
            if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
            {
                return iRet;
            }

            // 打印PWorldBattleRecordNode
            if (0 > this.iBattleRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_MINUS_REFER_VALUE;
            }

            // Applies the same bounds as pack. An out-of-range count returns an error after the
            // count line has already been printed.
            if (100 < this.iBattleRecordCnt)
            {
                return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
            }
            for (int i = 0; i < this.iBattleRecordCnt; i++)
            {
                // A null slot is skipped, so its index is missing from the output instead of
                // causing a failure. The loop expects the array to be at least count long.
                if (null == this.astBattleRecordList[i])
                {
                    continue;
                }
                iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, 
                                            "[astBattleRecordList]", 
                                             i, true);
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
                // A negative indent is passed through unchanged, while a non-negative one goes one
                // level deeper. For example, indent 2 prints a node's fields at 3, under its
                // [astBattleRecordList] index line.
                if (0 > indent)
                {
                    iRet = this.astBattleRecordList[i].visualize(ref destBuf, indent, separator);
                }
                else
                {
                    iRet = this.astBattleRecordList[i].visualize(ref destBuf, indent + 1, separator);
                }
                if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
                {
                    return iRet;
                }
            }

            return iRet;
        }        
        
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            if ((0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

            return iRet; 
        }

        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO without setting sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }        
        
        #endregion
    }
}
