/*
 * Converts a five-field record to and from TDR buffers in declaration order: a signed 32-bit
 * result, an unsigned 8-bit value, a CSEquipMingJiangAttr, an ItemPos and a signed 64-bit value.
 * The byte[] overloads reject bad arrays, wrap them in a TdrWriteBuf or TdrReadBuf, and call the
 * buffer overloads. Those overloads clamp cutVer and process each field in turn through the shared
 * buffer, passing cutVer into both nested structs. load repeats unpack's order after disableEndian
 * is called, and visualize prints every field with nested structs indented one level.
 */
namespace net
{
    /// <summary>
    /// Both version constants are 1, so every version-aware call here is clamped to 1.
    /// </summary>
    public class CSResRefreshMingJiang : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        //base version
        public static readonly uint BASEVERSION = 1;
        //current version
        public static readonly uint CURRVERSION = 1 ;

        /// <summary>
        /// Written and read first as a signed 32-bit value, before bSucc.
        /// </summary>
        public int iResult;
        /// <summary>
        /// A byte carried through writeUInt8 and readUInt8, so it holds 0 to 255 and takes one slot
        /// straight after iResult.
        /// </summary>
        public byte bSucc;
        /// <summary>
        /// stAttr and stEquipPos are allocated in the constructor and used without null checks, so
        /// setting either to null makes pack, unpack, load and visualize throw. stAttr precedes
        /// stEquipPos in the layout.
        /// </summary>
        public CSEquipMingJiangAttr stAttr;
        public ItemPos stEquipPos;
        /// <summary>
        /// Signed 64-bit via writeInt64 and readInt64, so negative values round-trip, and it is the
        /// last field read.
        /// </summary>
        public long llFightPower;
        //构造函数
        public CSResRefreshMingJiang ()
        {
          // Both nested structs are created up front because every serialization path calls into
          // them. iResult, bSucc and llFightPower start at 0.
          stAttr = new CSEquipMingJiangAttr();
          stEquipPos = new ItemPos();
        }

        /// <summary>
        /// Does nothing beyond returning TDR_NO_ERROR, so no field is reset.
        /// </summary>
        public TdrError.ErrorType construct()
        {
          TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;
          return tRet;
        }

        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="destBuf">发送Buffer</param>
        /// <param name="size">发送大小</param>
        /// <param name="usedSize">实际发送大小</param>
        /// <param name="cutVer">选择的协议版本，默认为0</param>      
        public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
          // A null array, an empty array, or a size above the array length returns
          // TDR_ERR_INVALID_BUFFER_PARAMETER with nothing written. For example, size 40 on a
          // 32-byte array fails.
          if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }

          TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
          
          TdrError.ErrorType tRet = pack(ref destBuf, cutVer);
          if(TdrError.ErrorType.TDR_NO_ERROR == tRet)
          {
            // Reached only after pack succeeded. On error, buffer is not reassigned and usedSize
            // keeps the caller's value.
            buffer = destBuf.getBeginPtr();
            usedSize = destBuf.getUsedSize();
          }

          return tRet;
        }
          
        /// <summary>
        /// 打包
        /// </summary>
        /// <param name="destBuf">发送TdrBuff/param>
        /// <param name="cutVer">选择的协议版本，默认为0</param>  
        public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer = 0)
        {
          TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;
          // cutVer 0, or any value over CURRVERSION, is set to CURRVERSION. For example, 0 becomes
          // 1 and 9 becomes 1.
          if(0 == cutVer || CURRVERSION < cutVer)
          {
            cutVer = CURRVERSION;
          }
          // A clamped cutVer below BASEVERSION returns TDR_ERR_CUTVER_TOO_SMALL before any write.
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          //原子类型，直接写入destBuf
            tRet = destBuf.writeInt32(this.iResult);
            
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          //原子类型，直接写入destBuf
            tRet = destBuf.writeUInt8(this.bSucc);
            
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          
          // By this point iResult and bSucc are already in destBuf. stAttr then packs with the
          // shared buffer and cutVer, followed by stEquipPos and llFightPower; unpack and load
          // must match this sequence.
          tRet = stAttr.pack(ref destBuf, cutVer);
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          
          // ItemPos follows the attribute struct here. Readers that expect it elsewhere would
          // misparse every later byte.
          tRet = stEquipPos.pack(ref destBuf, cutVer);
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          //原子类型，直接写入destBuf
            tRet = destBuf.writeInt64(this.llFightPower);
            
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          // All five writes succeeded, so tRet is TDR_NO_ERROR.
          return tRet;
        }

        /// <summary>
        /// 解包
        /// </summary>
        /// <param name="buffer">接收到的BUFFER,存放的是网络字节序</param>
        /// <param name="size">接收到的buffer大小</param>
        /// <param name="usedSize">实际接收到的大小</param>
        /// <param name="cutVer">选择的协议版本，默认为0</param>        
        public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
            // The same null, empty and size checks as pack, returning before usedSize is assigned.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType tRet = unpack(ref srcBuf, cutVer);
            // Assigned after success or failure, so a failed unpack reports srcBuf.getUsedSize()
            // as it stood when reading stopped.
            usedSize = srcBuf.getUsedSize();
            return tRet;

        }
            
        /// <summary>
        /// 解包
        /// </summary>
        /// <param name="buffer">接收到的BUFFER,存放的是网络字节序</param>
        /// <param name="cutVer">选择的协议版本，默认为0</param>    
        public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer = 0)
        {
            TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;
            // The same clamp as pack, so both sides agree on version 1 whatever cutVer is passed.
            if(0 == cutVer || CURRVERSION  < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readInt32(ref this.iResult);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readUInt8(ref this.bSucc);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            
            // Fields are overwritten in place in pack order. If stAttr fails, iResult and bSucc
            // already hold the new values, while stEquipPos and llFightPower keep their old ones.
            tRet  = stAttr.unpack(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            
            tRet  = stEquipPos.unpack(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readInt64(ref this.llFightPower);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            // Every read succeeded, so the method returns TDR_NO_ERROR.
            return tRet;
        }

        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="buffer">接收到的BUFFER,存放的是本机字节序</param>
        /// <param name="size">接收到的buffer大小</param>
        /// <param name="usedSize">实际接收到的大小</param>
        /// <param name="cutVer">选择的协议版本，默认为0</param>        
        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer = 0)
        {
            // Validation matches the unpack wrapper, and usedSize is likewise set even after a
            // failed load.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType tRet = load(ref srcBuf, cutVer);
            usedSize = srcBuf.getUsedSize();
            return tRet;

        }
            
        /// <summary>
        /// 加载
        /// </summary>
        /// <param name="buffer">接收到的BUFFER,存放的是本机字节序</param>
        /// <param name="cutVer">选择的协议版本，默认为0</param>    
        public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer = 0)
        {
            //关闭字节序
            srcBuf.disableEndian();

            // srcBuf has already had disableEndian called, even on the path that returns
            // TDR_ERR_CUTVER_TOO_SMALL.
            TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION  < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readInt32(ref this.iResult);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readUInt8(ref this.bSucc);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            
            // Both nested loads get the srcBuf after disableEndian, in the same order as unpack:
            // stAttr before stEquipPos.
            tRet  = stAttr.load(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            
            tRet  = stEquipPos.load(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readInt64(ref this.llFightPower);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            // All fields loaded, so this is TDR_NO_ERROR.
            return tRet;
        }

        /// <summary>
        /// 可视化
        /// </summary>
        /// <param name="buffer">可视化数据</param>
        /// <param name="indent">缩进</param>
        /// <param name="separator">字段分隔符</param>
        public TdrError.ErrorType visualize(ref string buffer, int indent=0, char separator ='\0')
        {
          // A new TdrVisualBuf is created per call, so the string holds only this object's fields.
          TdrVisualBuf visualBuf = new TdrVisualBuf();
          TdrError.ErrorType tRet = visualize(ref visualBuf, indent, separator);
          // Set even when visualize failed, so after an error the string covers only the fields
          // printed before it.
          buffer = visualBuf.getVisualBuf();
          return tRet;
        }
           

        /// <summary>
        /// 可视化
        /// </summary>
        /// <param name="destBuf">可视化数据</param>
        /// <param name="indent">缩进</param>
        /// <param name="separator">字段分隔符</param>
        public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent=0, char separator ='\0')
        {
          TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;
          // The two leading scalars print at the caller's indent with "{0:d}". For example, bSucc
          // 1 prints as 1 and iResult -2 as -2.
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bSucc]", "{0:d}", this.bSucc);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
                    
          // stAttr gets a label line from the bool overload of printVariable before its own
          // visualize output.
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stAttr]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          // A negative indent passes through unchanged; otherwise nested fields go one level
          // deeper. For example, indent 3 prints stAttr's fields at 4, and indent -1 stays -1;
          // stEquipPos follows the same rule.
          if(0 > indent)
          {
              tRet = stAttr.visualize(ref destBuf, indent, separator);
          } 
          else
          {
              tRet = stAttr.visualize(ref destBuf, (indent + 1), separator);
          }
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }

          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipPos]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          if(0 > indent)
          {
              tRet = stEquipPos.visualize(ref destBuf, indent, separator);
          } 
          else
          {
              tRet = stEquipPos.visualize(ref destBuf, (indent + 1), separator);
          }
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }

          // llFightPower prints back at the caller's indent after the nested ItemPos output,
          // formatted with "{0:d}".
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[llFightPower]", "{0:d}", this.llFightPower);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
            
          return tRet;
        }

        /// <summary>
        /// 取得版本信息对应的sizeInfo
        /// </summary>
        /// <param name="buffer">原始协议数据</param>
        /// <param name="size">原始协议数据长度</param>
        /// <param name="sizeinfo">SizeInfo值</param>
        public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
        {
            // Rejects only an empty array or a size past its end. Anything else is forwarded to
            // the overload below, so TDR_NO_ERROR never comes back.
            if( 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType tRet = getSizeInfo(srcBuf, ref sizeInfo);
            return tRet;
        }

        /// <summary>
        /// 取得版本信息对应的sizeInfo
        /// </summary>
        /// <param name="srcBuf">原始协议数据</param>
        /// <param name="size">原始协议数据长度</param>
        /// <param name="sizeinfo">SizeInfo值</param>
        public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
        {
            // No data is read and sizeInfo is not assigned; the result is always
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
