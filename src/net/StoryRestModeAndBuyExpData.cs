/*
 * Converts three flat player-state records (story progress, rest-mode experience, and a per-node
 * buy-exp record) between their public fields and TDR read and write buffers, and renders them as
 * text. In each class, the byte[] overloads of pack, unpack, load and getSizeInfo check the array
 * and size, wrap the array in a TdrWriteBuf or TdrReadBuf, and delegate to the buffer overload.
 * That overload clamps cutVer, then writes or reads the fields one by one in a fixed order and
 * stops at the first nonzero code. A reader must use the same field order and the same effective
 * cutVer as the writer, or every later field lands at the wrong offset. The classes share no
 * state, and each instance owns its fields.
 */
namespace net
{
    /// <summary>
    /// 玩家剧情信息
    /// </summary>
    public class StoryData:IPackable, IUnpackable, tsf4g_csharp_interface
    {
            /// <summary>
            /// BASEVERSION and CURRVERSION bound the cutVer range for pack, unpack and load. A
            /// cutVer of 0, or any value above 8, is treated as 8, and a value from 1 to 8 is kept
            /// as given.
            /// </summary>
            public static readonly uint 	BASEVERSION = 1;
        public static readonly uint 	CURRVERSION = 8;

        /// <summary>
        /// Each VERSION_ constant is the lowest effective cutVer whose layout contains that field.
        /// At cutVer 4 to 7, iLastSuccFinishedQTESeq is present and iFinishSeqCount is not; at
        /// cutVer 8 both are present. Adding a field means adding a constant here, a gated write in
        /// pack, gated reads with a zero default in unpack and load, and raising CURRVERSION.
        /// </summary>
        public static readonly uint 	VERSION_iLastSuccFinishedQTESeq = 4;
        /// <summary>
        /// This equals CURRVERSION, so iFinishSeqCount is part of the layout only at the full
        /// version, which is also what a cutVer of 0 becomes after clamping.
        /// </summary>
        public static readonly uint 	VERSION_iFinishSeqCount = 8;

        /// <summary>
        /// Returns TDR_NO_ERROR without assigning any field, so the instance keeps its current
        /// values, or the C# default of zero for a new object.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
                return terrRet;
        }


        /**
        * @brief 打包函数
        *
        * @param buffer: 目标存储区
        * @param size: 目标存储区的大小
        * @param usedSize: 输出参数，实际打包长度
        * @param cutver: 按此版本以下进行截断打包，0表示不截断
        * @return 打包成功与否的错误码
        */                    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Rejects a null or empty array and a size larger than the array. A size of 0 on a
            // non-empty array passes this check.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            // The write buffer is built over the caller's array with size as its bound. The buffer
            // overload of pack does all the field writing through it.
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
									
            TdrError.ErrorType terrRet = pack(ref destBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == terrRet)
            {
                // buffer and usedSize are overwritten only on success: buffer is taken back from
                // getBeginPtr, and usedSize comes from the write buffer. On an error both keep the
                // caller's values, so usedSize is meaningful only after a zero return.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return terrRet;
        }

        /**
        * @brief 打包函数
        *
        * @param buffer: 目标存储区
        * @param cutver: 按此版本以下进行截断打包，0表示不截断
        * @return 打包成功与否的错误码
        */                    
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
                        TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Normalises cutVer before any write, because the version gates below compare against
            // it. For example, cutVer 0 becomes 8, cutVer 9 becomes 8, and cutVer 5 stays 5.
            if ((0 == cutVer) || (StoryData.CURRVERSION < cutVer))
            {
                cutVer = StoryData.CURRVERSION;
            }
            else if (StoryData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The write order is bPlayState, iStoryID, iStartTime, then the gated fields. unpack
            // and load read in exactly this sequence, so moving a write here without moving the
            // matching reads shifts every later field. Each failed write returns at once, and the
            // fields before it have already been written.
            terrRet = destBuf.writeUInt8(bPlayState);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeInt32(iStoryID);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeInt32(iStartTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // Written only when the effective cutVer is at least 4. For example, cutVer 5 writes
            // this value but skips iFinishSeqCount, so the record carries four values instead of
            // five.
            if (StoryData.VERSION_iLastSuccFinishedQTESeq <= cutVer)
            {
                terrRet = destBuf.writeInt32(iLastSuccFinishedQTESeq);
                if (0 != terrRet)
                {
                    return terrRet;
                }
            }

            // Only the full layout writes this last field: an explicit cutVer of 8, or any cutVer
            // that clamps to 8.
            if (StoryData.VERSION_iFinishSeqCount <= cutVer)
            {
                terrRet = destBuf.writeInt32(iFinishSeqCount);
                if (0 != terrRet)
                {
                    return terrRet;
                }
            }


            // Reaching this line means every attempted write returned a zero code, and that code
            // is returned.
            return terrRet;
        }

        /**
        * @brief 解包函数
        *
        * @param buffer: 源数据区
        * @param size: 源数据区的大小
        * @param usedSize: 输出参数，实际解包长度
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Applies the same array and size check as the pack wrapper. On failure, usedSize is
            // left unchanged.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
						
            // Unpacking fills this instance's fields directly, so on success the object holds the
            // decoded record. There is no separate result object.
            TdrError.ErrorType terrRet = unpack(ref srcBuf, cutVer);
            
            // Unlike the pack wrapper, this sets usedSize whether or not unpacking succeeded.
            // After an error, it reflects the read buffer's state at the point where reading
            // stopped.
            usedSize = srcBuf.getUsedSize();
            
            return terrRet;
	}


        /**
        * @brief 解包函数
        *
        * @param buffer: 源数据区
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
                        TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Applies the same clamp as pack, and the caller must pass the cutVer the data was
            // packed with. For example, data packed at cutVer 5 holds four values; unpacking it
            // with cutVer 0 (clamped to 8) would also try to read iFinishSeqCount from whatever
            // bytes follow.
            if ((0 == cutVer) || (StoryData.CURRVERSION < cutVer))
            {
                cutVer = StoryData.CURRVERSION;
            }
            else if (StoryData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads mirror pack's order exactly. On a nonzero code the method returns immediately,
            // and fields read so far keep their new values while the rest keep their old ones.
            terrRet = srcBuf.readUInt8(ref bPlayState);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readInt32(ref iStoryID);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readInt32(ref iStartTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            if (StoryData.VERSION_iLastSuccFinishedQTESeq <= cutVer)
            {
                terrRet = srcBuf.readInt32(ref iLastSuccFinishedQTESeq);
                if (0 != terrRet)
                {
                    return terrRet;
                }
            }
            else
            {
                // A field absent from the chosen version is set to 0 rather than left alone. For
                // example, unpacking at cutVer 3 always yields 0 here, whatever the instance held
                // before.
                iLastSuccFinishedQTESeq = 0;
            }

            if (StoryData.VERSION_iFinishSeqCount <= cutVer)
            {
                terrRet = srcBuf.readInt32(ref iFinishSeqCount);
                if (0 != terrRet)
                {
                    return terrRet;
                }
            }
            else
            {
                // Likewise zeroed for any effective cutVer below 8. For example, cutVer 5 reads
                // iLastSuccFinishedQTESeq but leaves this field at 0.
                iFinishSeqCount = 0;
            }


            return terrRet;
	}


        /**
        * @brief 读时跨语言结构体内存布局统一接口
        *
        * @param buffer: 源数据区
        * @param size: 源数据区的大小
        * @param usedSize: 输出参数，实际解包长度
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Applies the same validation as the unpack wrapper and the same rule that usedSize is
            // set even after an error, but delegates to load instead of unpack.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
						
            TdrError.ErrorType terrRet = load(ref srcBuf, cutVer);    
            
            usedSize = srcBuf.getUsedSize();
            
            return terrRet;
	}


        /**
        * @brief 读时跨语言结构体内存布局统一接口
        *
        * @param buffer: 源数据区
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // This call is the only difference from unpack: disableEndian is invoked on the read
            // buffer before any field is read. This method makes no call to undo it before
            // returning.
            srcBuf.disableEndian();
            
                        TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (StoryData.CURRVERSION < cutVer))
            {
                cutVer = StoryData.CURRVERSION;
            }
            else if (StoryData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // From here the body matches unpack field for field, including the zero defaults for
            // the version-gated fields. Any layout change has to be made in both places.
            terrRet = srcBuf.readUInt8(ref bPlayState);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readInt32(ref iStoryID);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readInt32(ref iStartTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            if (StoryData.VERSION_iLastSuccFinishedQTESeq <= cutVer)
            {
                terrRet = srcBuf.readInt32(ref iLastSuccFinishedQTESeq);
                if (0 != terrRet)
                {
                    // A failure on this read returns before iFinishSeqCount is touched, so that
                    // field keeps whatever value it had.
                    return terrRet;
                }
            }
            else
            {
                iLastSuccFinishedQTESeq = 0;
            }

            if (StoryData.VERSION_iFinishSeqCount <= cutVer)
            {
                terrRet = srcBuf.readInt32(ref iFinishSeqCount);
                if (0 != terrRet)
                {
                    return terrRet;
                }
            }
            else
            {
                // Zeroed for any effective cutVer below 8, exactly as in unpack.
                iFinishSeqCount = 0;
            }


            return terrRet;

	}
        
        /**
        * @brief 可视化打印接口
        *
        * @param buffer: 目的缓冲
        * @param indent: 缩进距离
        * @param separator: 变量之间的分隔符
        */        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // A fresh visual buffer is used on every call. Its text is copied into buffer even
            // when visualize fails partway, so the string then holds only the fields printed
            // before the error.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terrRet = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            
            return terrRet;
        }

        /**
        * @brief 可视化打印接口
        *
        * @param buffer: tdr可视化缓冲
        * @param indent: 缩进距离
        * @param separator: 变量之间的分隔符
        */                    
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            // bPlayState is the only field printed in two-digit hex; the format 0x{0:x2} turns a
            // value of 10 into 0x0a. The other fields use {0:d} and print in decimal.
            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bPlayState]", "0x{0:x2}", bPlayState);

            if (0 != terrRet)
            {
                return terrRet;
            }

            // Each print returns on a nonzero code, so the text never contains a field after the
            // one that failed.
            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStoryID]", "{0:d}", iStoryID);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iStartTime]", "{0:d}", iStartTime);

            if (0 != terrRet)
            {
                return terrRet;
            }

            // Version-gated fields are printed regardless of cutVer. After unpacking at a low
            // version, they appear with the 0 that unpack assigned.
            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iLastSuccFinishedQTESeq]", "{0:d}", iLastSuccFinishedQTESeq);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iFinishSeqCount]", "{0:d}", iFinishSeqCount);

            if (0 != terrRet)
            {
                return terrRet;
            }


            return terrRet;
	}

        /**
        * @brief 获取打印缓冲所需大小，非函数功能部分
        *
        * @param buffer: 存储区
        * @param size: 存储区大小
        * @param sizeInfo: 输出参数，打印需要的缓冲区大小
        */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Validates the array the same way as pack. The overload it delegates to returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO in every case, so this method never reports success
            // and never changes sizeInfo.
            if ((null == buffer) || (0 == buffer.GetLength(0)) ||
                (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            // Any valid array reaches this call, so the result is decided entirely by the overload
            // below.
            TdrError.ErrorType terrRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return terrRet;
        }

        /**
        * @brief 获取打印缓冲所需大小，非函数功能部分
        *
        * @param buffer: 存储区
        * @param size: 存储区大小
        * @param sizeInfo: 输出参数，打印需要的缓冲区大小
        */
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {	
            // Returns this code without reading srcBuf or assigning sizeInfo, so the caller's
            // sizeInfo keeps its earlier value.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
        
        // @brief 玩家剧情状态
        public byte bPlayState;
        // @brief 起始的剧情ID
        public int iStoryID;
        // @brief 剧情开始时间
        public int iStartTime;
        // @brief 保存上次结束时，成功完成的Seq
        // @attribute 元数据，可能是无效值，存在特殊情况，不用做主判断依据
        public int iLastSuccFinishedQTESeq;
        // @brief 当前Seq的完成数量
        // @attribute 元数据，存在特殊情况，不用做主判断依据
        public int iFinishSeqCount;
    }


    /// <summary>
    /// 玩家推图时的经验数据
    /// </summary>
    public class RestModeData:IPackable, IUnpackable, tsf4g_csharp_interface
    {
                /// <summary>
                /// BASEVERSION and CURRVERSION are both 1, so the layout has a single version.
                /// Every cutVer acts as 1, and none of the fields is version-gated.
                /// </summary>
                public static readonly uint 	BASEVERSION = 1;
        public static readonly uint 	CURRVERSION = 1;

        /// <summary>
        /// Like StoryData.construct, this leaves every field untouched and only returns
        /// TDR_NO_ERROR.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
                return terrRet;
        }


        /**
        * @brief 打包函数
        *
        * @param buffer: 目标存储区
        * @param size: 目标存储区的大小
        * @param usedSize: 输出参数，实际打包长度
        * @param cutver: 按此版本以下进行截断打包，0表示不截断
        * @return 打包成功与否的错误码
        */                    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // This wrapper has the same contract as StoryData's: validate, wrap, delegate, and
            // publish buffer and usedSize only on success.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
									
            TdrError.ErrorType terrRet = pack(ref destBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == terrRet)
            {
                // On an error this assignment is skipped, so the caller's array reference and
                // usedSize stay as they were.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return terrRet;
        }

        /**
        * @brief 打包函数
        *
        * @param buffer: 目标存储区
        * @param cutver: 按此版本以下进行截断打包，0表示不截断
        * @return 打包成功与否的错误码
        */                    
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
                        TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;

            // With CURRVERSION at 1, a cutVer of 0, 1 or anything larger behaves as 1. The value
            // is not consulted after this point, because every field below is written
            // unconditionally.
            if ((0 == cutVer) || (RestModeData.CURRVERSION < cutVer))
            {
                cutVer = RestModeData.CURRVERSION;
            }
            else if (RestModeData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Eight values go out in this order: a byte flag, a signed 32-bit level, two unsigned
            // 64-bit experience totals, then four unsigned 32-bit values. unpack and load read the
            // same sequence with the matching readUInt8, readInt32, readUInt64 and readUInt32
            // calls.
            terrRet = destBuf.writeUInt8(bIsInRestMode);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeInt32(iEnterLevel);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // The two experience totals use writeUInt64 and are read back with readUInt64.
            // Changing either side to a 32-bit call would shift every field after them.
            terrRet = destBuf.writeUInt64(ullAlreadyExp);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeUInt64(ullTodayAlreadyExp);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // The four trailing dw fields are uint and use writeUInt32, matched by readUInt32 in
            // unpack and load.
            terrRet = destBuf.writeUInt32(dwTodayAddExpSec);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeUInt32(dwLastTickTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeUInt32(dwNotifyExpTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeUInt32(dwLastEnterTime);
            if (0 != terrRet)
            {
                return terrRet;
            }


            // Reaching this line means all eight writes returned zero.
            return terrRet;
        }

        /**
        * @brief 解包函数
        *
        * @param buffer: 源数据区
        * @param size: 源数据区的大小
        * @param usedSize: 输出参数，实际解包长度
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
						
            TdrError.ErrorType terrRet = unpack(ref srcBuf, cutVer);
            
            // usedSize is assigned whatever unpack returned, matching the StoryData wrapper.
            usedSize = srcBuf.getUsedSize();
            
            return terrRet;
	}


        /**
        * @brief 解包函数
        *
        * @param buffer: 源数据区
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
                        TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;

            // The clamp has no effect on which fields are read, because every read below is
            // unconditional.
            if ((0 == cutVer) || (RestModeData.CURRVERSION < cutVer))
            {
                cutVer = RestModeData.CURRVERSION;
            }
            else if (RestModeData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // No field here is version-gated, so, unlike StoryData, nothing is reset to 0. A
            // failed read leaves the later fields with their earlier values.
            terrRet = srcBuf.readUInt8(ref bIsInRestMode);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readInt32(ref iEnterLevel);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // ullAlreadyExp is read as an unsigned 64-bit value, the width pack writes it with.
            terrRet = srcBuf.readUInt64(ref ullAlreadyExp);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt64(ref ullTodayAlreadyExp);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwTodayAddExpSec);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwLastTickTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwNotifyExpTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // The last read. If it fails, dwLastEnterTime keeps its old value while all earlier
            // fields are already updated.
            terrRet = srcBuf.readUInt32(ref dwLastEnterTime);
            if (0 != terrRet)
            {
                return terrRet;
            }


            return terrRet;
	}


        /**
        * @brief 读时跨语言结构体内存布局统一接口
        *
        * @param buffer: 源数据区
        * @param size: 源数据区的大小
        * @param usedSize: 输出参数，实际解包长度
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
						
            // Delegates to load, which differs from unpack only in calling disableEndian on the
            // read buffer first.
            TdrError.ErrorType terrRet = load(ref srcBuf, cutVer);    
            
            usedSize = srcBuf.getUsedSize();
            
            return terrRet;
	}


        /**
        * @brief 读时跨语言结构体内存布局统一接口
        *
        * @param buffer: 源数据区
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // As in StoryData.load, disableEndian is called on srcBuf before any field is read and
            // is not undone here. The rest of the method repeats unpack field for field.
            srcBuf.disableEndian();
            
                        TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (RestModeData.CURRVERSION < cutVer))
            {
                cutVer = RestModeData.CURRVERSION;
            }
            else if (RestModeData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The read order must stay identical to pack and unpack: the flag, the level, the two
            // 64-bit totals, then the four 32-bit values.
            terrRet = srcBuf.readUInt8(ref bIsInRestMode);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readInt32(ref iEnterLevel);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt64(ref ullAlreadyExp);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt64(ref ullTodayAlreadyExp);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwTodayAddExpSec);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwLastTickTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwNotifyExpTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwLastEnterTime);
            if (0 != terrRet)
            {
                return terrRet;
            }


            return terrRet;

	}
        
        /**
        * @brief 可视化打印接口
        *
        * @param buffer: 目的缓冲
        * @param indent: 缩进距离
        * @param separator: 变量之间的分隔符
        */        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // Copies the visual text into buffer whether or not printing finished, so a failure
            // leaves a partial listing.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terrRet = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            
            return terrRet;
        }

        /**
        * @brief 可视化打印接口
        *
        * @param buffer: tdr可视化缓冲
        * @param indent: 缩进距离
        * @param separator: 变量之间的分隔符
        */                    
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            // Every field, including the byte flag bIsInRestMode, is printed in decimal with
            // {0:d}. A flag of 1 therefore shows as 1, not in hex as StoryData prints bPlayState.
            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bIsInRestMode]", "{0:d}", bIsInRestMode);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iEnterLevel]", "{0:d}", iEnterLevel);

            if (0 != terrRet)
            {
                return terrRet;
            }

            // The 64-bit experience totals are passed as ulong, so {0:d} prints their full
            // unsigned value.
            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullAlreadyExp]", "{0:d}", ullAlreadyExp);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullTodayAlreadyExp]", "{0:d}", ullTodayAlreadyExp);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTodayAddExpSec]", "{0:d}", dwTodayAddExpSec);

            if (0 != terrRet)
            {
                return terrRet;
            }

            // The dw time fields are printed as raw unsigned integers. No date conversion is
            // applied here.
            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastTickTime]", "{0:d}", dwLastTickTime);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNotifyExpTime]", "{0:d}", dwNotifyExpTime);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwLastEnterTime]", "{0:d}", dwLastEnterTime);

            if (0 != terrRet)
            {
                return terrRet;
            }


            return terrRet;
	}

        /**
        * @brief 获取打印缓冲所需大小，非函数功能部分
        *
        * @param buffer: 存储区
        * @param size: 存储区大小
        * @param sizeInfo: 输出参数，打印需要的缓冲区大小
        */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // As in StoryData, the result is either the invalid-buffer code or
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            if ((null == buffer) || (0 == buffer.GetLength(0)) ||
                (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType terrRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return terrRet;
        }

        /**
        * @brief 获取打印缓冲所需大小，非函数功能部分
        *
        * @param buffer: 存储区
        * @param size: 存储区大小
        * @param sizeInfo: 输出参数，打印需要的缓冲区大小
        */
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {	
            // Returns this code without touching srcBuf or sizeInfo.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
        
        // @brief 玩家是否在休息状态
        public byte bIsInRestMode;
        // @brief 进入推图前，玩家等级
        public int iEnterLevel;
        // @brief 推图生效期间，玩家已获取的经验总数
        public ulong ullAlreadyExp;
        // @brief 今日推图获得的总经验
        public ulong ullTodayAlreadyExp;
        // @brief 玩家推图时，每秒获取的经验值
        public uint dwTodayAddExpSec;
        // @brief 上次tick的时间
        public uint dwLastTickTime;
        // @brief 通知推图经验的时间
        public uint dwNotifyExpTime;
        // @brief 最近一次进入推图的时间
        public uint dwLastEnterTime;
    }

    /// <summary>
    /// 玩家攻打怪物(1RM副本)的情况
    /// </summary>
    public class OneBuyExpNodeData:IPackable, IUnpackable, tsf4g_csharp_interface
    {
                /// <summary>
                /// This class also has a single version, so all eleven fields are always present in
                /// the layout and cutVer only needs to pass the clamp.
                /// </summary>
                public static readonly uint 	BASEVERSION = 1;
        public static readonly uint 	CURRVERSION = 1;

        /// <summary>
        /// Returns TDR_NO_ERROR and leaves all eleven fields untouched.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
                return terrRet;
        }


        /**
        * @brief 打包函数
        *
        * @param buffer: 目标存储区
        * @param size: 目标存储区的大小
        * @param usedSize: 输出参数，实际打包长度
        * @param cutver: 按此版本以下进行截断打包，0表示不截断
        * @return 打包成功与否的错误码
        */                    
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            // Applies the usual array and size validation. On failure, neither buffer nor usedSize
            // is changed.
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
									
            TdrError.ErrorType terrRet = pack(ref destBuf, cutVer);
            
            if (TdrError.ErrorType.TDR_NO_ERROR == terrRet)
            {
                // The array reference is replaced from getBeginPtr only after a successful pack,
                // together with usedSize.
                buffer = destBuf.getBeginPtr();
                usedSize = destBuf.getUsedSize();
            }
            
            return terrRet;
        }

        /**
        * @brief 打包函数
        *
        * @param buffer: 目标存储区
        * @param cutver: 按此版本以下进行截断打包，0表示不截断
        * @return 打包成功与否的错误码
        */                    
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
        {
                        TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;

            // With BASEVERSION and CURRVERSION both 1, every cutVer behaves as 1.
            if ((0 == cutVer) || (OneBuyExpNodeData.CURRVERSION < cutVer))
            {
                cutVer = OneBuyExpNodeData.CURRVERSION;
            }
            else if (OneBuyExpNodeData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // The layout order is two unsigned 32-bit counts, two byte flags, two unsigned 32-bit
            // values, a byte currency type, two signed 32-bit amounts, an unsigned 64-bit value
            // and a final byte flag. Because the byte fields are interleaved rather than grouped,
            // any reordering must be repeated in unpack, load and visualize.
            terrRet = destBuf.writeUInt32(dwTodayReleasedCount);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeUInt32(dwTodayPayCompleteCount);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // The two byte flags sit between the counts and dwReleaseTime. Their one-byte writes
            // must be matched by readUInt8 at the same position when reading.
            terrRet = destBuf.writeUInt8(bCanRollBackCompleteCount);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeUInt8(bHasReleased);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeUInt32(dwReleaseTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = destBuf.writeUInt32(dwNeedTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // bCompleteMoneyType comes directly before the amount it describes, iCompleteMoney.
            terrRet = destBuf.writeUInt8(bCompleteMoneyType);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // The two money amounts are int and use writeInt32, so negative values are written as
            // signed, while the counts and times before them use writeUInt32.
            terrRet = destBuf.writeInt32(iCompleteMoney);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // iCompleteBaseMoney is written unconditionally, like every other field here, even
            // though its declaration comment carries no version tag.
            terrRet = destBuf.writeInt32(iCompleteBaseMoney);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // ullCompleteExp is the only 64-bit value in this record and is matched by readUInt64
            // in unpack and load.
            terrRet = destBuf.writeUInt64(ullCompleteExp);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // bFirstNotifyed is the last value written, so a failure here returns after all ten
            // earlier fields are in the buffer.
            terrRet = destBuf.writeUInt8(bFirstNotifyed);
            if (0 != terrRet)
            {
                return terrRet;
            }


            return terrRet;
        }

        /**
        * @brief 解包函数
        *
        * @param buffer: 源数据区
        * @param size: 源数据区的大小
        * @param usedSize: 输出参数，实际解包长度
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
						
            TdrError.ErrorType terrRet = unpack(ref srcBuf, cutVer);
            
            // usedSize is set from the read buffer whether or not unpacking succeeded.
            usedSize = srcBuf.getUsedSize();
            
            return terrRet;
	}


        /**
        * @brief 解包函数
        *
        * @param buffer: 源数据区
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
        {
                        TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;

            // Any cutVer acts as 1 here, and the reads below do not consult it.
            if ((0 == cutVer) || (OneBuyExpNodeData.CURRVERSION < cutVer))
            {
                cutVer = OneBuyExpNodeData.CURRVERSION;
            }
            else if (OneBuyExpNodeData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Reads follow pack's order exactly. On the first nonzero code the method returns, and
            // fields not yet reached keep their previous values.
            terrRet = srcBuf.readUInt32(ref dwTodayReleasedCount);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwTodayPayCompleteCount);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // The single-byte flags must be read at this position with readUInt8. A wider read
            // would absorb the start of dwReleaseTime.
            terrRet = srcBuf.readUInt8(ref bCanRollBackCompleteCount);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt8(ref bHasReleased);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwReleaseTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwNeedTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt8(ref bCompleteMoneyType);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // The amounts are read as signed 32-bit values, matching writeInt32 in pack.
            terrRet = srcBuf.readInt32(ref iCompleteMoney);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readInt32(ref iCompleteBaseMoney);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // ullCompleteExp must use readUInt64 to match the 64-bit write. The single byte
            // bFirstNotifyed follows it.
            terrRet = srcBuf.readUInt64(ref ullCompleteExp);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt8(ref bFirstNotifyed);
            if (0 != terrRet)
            {
                return terrRet;
            }


            return terrRet;
	}


        /**
        * @brief 读时跨语言结构体内存布局统一接口
        *
        * @param buffer: 源数据区
        * @param size: 源数据区的大小
        * @param usedSize: 输出参数，实际解包长度
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
        {
            if (null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
        
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
						
            // Delegates to load. usedSize below is assigned even when load fails.
            TdrError.ErrorType terrRet = load(ref srcBuf, cutVer);    
            
            usedSize = srcBuf.getUsedSize();
            
            return terrRet;
	}


        /**
        * @brief 读时跨语言结构体内存布局统一接口
        *
        * @param buffer: 源数据区
        * @param cutver: 按此版本以下进行截断解包，0表示不截断
        */                    
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
        {
            // disableEndian is called before any read, just as in the other two load methods.
            // After that, this method reads the same eleven fields in the same order as unpack.
            srcBuf.disableEndian();
            
                        TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;

            if ((0 == cutVer) || (OneBuyExpNodeData.CURRVERSION < cutVer))
            {
                cutVer = OneBuyExpNodeData.CURRVERSION;
            }
            else if (OneBuyExpNodeData.BASEVERSION > cutVer)
            {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            // Any layout change must be mirrored between this body and unpack, since the two read
            // the same fields independently.
            terrRet = srcBuf.readUInt32(ref dwTodayReleasedCount);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwTodayPayCompleteCount);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt8(ref bCanRollBackCompleteCount);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt8(ref bHasReleased);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwReleaseTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt32(ref dwNeedTime);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt8(ref bCompleteMoneyType);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readInt32(ref iCompleteMoney);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readInt32(ref iCompleteBaseMoney);
            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = srcBuf.readUInt64(ref ullCompleteExp);
            if (0 != terrRet)
            {
                return terrRet;
            }

            // The final read. Once it succeeds, every field of the instance reflects the buffer's
            // contents.
            terrRet = srcBuf.readUInt8(ref bFirstNotifyed);
            if (0 != terrRet)
            {
                return terrRet;
            }


            return terrRet;

	}
        
        /**
        * @brief 可视化打印接口
        *
        * @param buffer: 目的缓冲
        * @param indent: 缩进距离
        * @param separator: 变量之间的分隔符
        */        
        public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
        {
            // The visual text is copied out even after a failed print, so the string may hold only
            // a prefix of the fields.
            TdrVisualBuf destBuf = new TdrVisualBuf();
            TdrError.ErrorType terrRet = visualize(ref destBuf, indent, separator);
            
            buffer = destBuf.getVisualBuf();
            
            return terrRet;
        }

        /**
        * @brief 可视化打印接口
        *
        * @param buffer: tdr可视化缓冲
        * @param indent: 缩进距离
        * @param separator: 变量之间的分隔符
        */                    
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
        {   
            TdrError.ErrorType terrRet = TdrError.ErrorType.TDR_NO_ERROR;
			
            // Fields print in the same order as the binary layout, each in decimal via {0:d},
            // including the byte flags and the currency type.
            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTodayReleasedCount]", "{0:d}", dwTodayReleasedCount);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwTodayPayCompleteCount]", "{0:d}", dwTodayPayCompleteCount);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCanRollBackCompleteCount]", "{0:d}", bCanRollBackCompleteCount);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bHasReleased]", "{0:d}", bHasReleased);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwReleaseTime]", "{0:d}", dwReleaseTime);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwNeedTime]", "{0:d}", dwNeedTime);

            if (0 != terrRet)
            {
                return terrRet;
            }

            // bCompleteMoneyType prints as its raw number. No mapping to a currency name is
            // applied.
            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCompleteMoneyType]", "{0:d}", bCompleteMoneyType);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompleteMoney]", "{0:d}", iCompleteMoney);

            if (0 != terrRet)
            {
                return terrRet;
            }

            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iCompleteBaseMoney]", "{0:d}", iCompleteBaseMoney);

            if (0 != terrRet)
            {
                return terrRet;
            }

            // The 64-bit ullCompleteExp is passed as ulong, so its full unsigned value is printed.
            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullCompleteExp]", "{0:d}", ullCompleteExp);

            if (0 != terrRet)
            {
                return terrRet;
            }

            // The last print. A failure here still returns after all earlier fields have been
            // appended to destBuf.
            terrRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bFirstNotifyed]", "{0:d}", bFirstNotifyed);

            if (0 != terrRet)
            {
                return terrRet;
            }


            return terrRet;
	}

        /**
        * @brief 获取打印缓冲所需大小，非函数功能部分
        *
        * @param buffer: 存储区
        * @param size: 存储区大小
        * @param sizeInfo: 输出参数，打印需要的缓冲区大小
        */
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects a null or empty array, or a size beyond its length, before delegating.
            // Otherwise the result comes from the overload below.
            if ((null == buffer) || (0 == buffer.GetLength(0)) ||
                (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }
            
            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
            
            TdrError.ErrorType terrRet = getSizeInfo(srcBuf, ref sizeInfo);
            
            return terrRet;
        }

        /**
        * @brief 获取打印缓冲所需大小，非函数功能部分
        *
        * @param buffer: 存储区
        * @param size: 存储区大小
        * @param sizeInfo: 输出参数，打印需要的缓冲区大小
        */
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {	
            // Returns this code without reading srcBuf or assigning sizeInfo, so no buffer-size
            // figure is ever produced for this record.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
	}
        
        // @brief 当日已经解放的次数 v1
        public uint dwTodayReleasedCount;
        // @brief 当日已经付费完成的次数 v1
        public uint dwTodayPayCompleteCount;
        // @brief 付费完成的次数是否可以回滚 v1
        public byte bCanRollBackCompleteCount;
        // @brief 是否已经解放 v1
        public byte bHasReleased;
        // @brief 解放时间 v1
        public uint dwReleaseTime;
        // @brief 解放后需要的随机时间  v1
        public uint dwNeedTime;
        // @brief 完成的钱的货币类型 v1
        public byte bCompleteMoneyType;
        // @brief 完成的钱 v1
        public int iCompleteMoney;
        // @brief 完成时当前的基础钱
        public int iCompleteBaseMoney;
        // @brief 完成的经验 v1
        public ulong ullCompleteExp;
        // @brief 之前是否已经通知过 v1
        public byte bFirstNotifyed;
    }
}
