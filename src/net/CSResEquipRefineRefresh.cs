/*
 * Moves a seven-field record between its public fields and TDR buffers in declaration order: a
 * signed 32-bit result, an ItemPos, two CSEquipRefineAttr values, two unsigned 64-bit values and
 * an unsigned 32-bit value. The byte[] overloads check and wrap the caller's array, then defer to
 * the buffer overloads. Those overloads clamp cutVer and write or read each field in turn through
 * one shared buffer, handing the three nested structs the same cutVer. load repeats unpack's
 * sequence after disableEndian. visualize renders each field, printing nested structs under a
 * label one indent deeper.
 */
namespace net
{
    /// <summary>
    /// BASEVERSION and CURRVERSION are both 1, so every pack, unpack and load here runs with cutVer
    /// 1.
    /// </summary>
    public class CSResEquipRefineRefresh : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        //base version
        public static readonly uint BASEVERSION = 1;
        //current version
        public static readonly uint CURRVERSION = 1 ;

        /// <summary>
        /// Comes first in the layout as a signed 32-bit value, ahead of every nested struct.
        /// </summary>
        public int iResult;
        /// <summary>
        /// This and both attribute structs are allocated in the constructor and used without null
        /// checks, so nulling any of them makes pack, unpack, load and visualize throw.
        /// </summary>
        public ItemPos stEquipPos;
        /// <summary>
        /// Packed and read before stNewRefineAttr. The two fields share one type, so swapping their
        /// order on one side alone would still parse but put each value in the other field.
        /// </summary>
        public CSEquipRefineAttr stOldRefineAttr;
        public CSEquipRefineAttr stNewRefineAttr;
        /// <summary>
        /// The two unsigned 64-bit values follow stNewRefineAttr, ullOldFightPower first.
        /// </summary>
        public ulong ullOldFightPower;
        public ulong ullNewFightPower;
        /// <summary>
        /// Declared uint and carried through writeUInt32 and readUInt32 as the final field of the
        /// layout.
        /// </summary>
        public uint bBaoJi;
        //构造函数
        public CSResEquipRefineRefresh ()
        {
          // All three nested structs must exist before any pack or read call, because those paths
          // call into them directly. The scalars default to 0.
          stEquipPos = new ItemPos();
          stOldRefineAttr = new CSEquipRefineAttr();
          stNewRefineAttr = new CSEquipRefineAttr();
        }

        /// <summary>
        /// Leaves every field as it is and reports TDR_NO_ERROR.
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
          // A null array, a zero-length array, or a size larger than the array returns
          // TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written. For example, size 128
          // with a 100-byte array fails.
          if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }

          TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
          
          TdrError.ErrorType tRet = pack(ref destBuf, cutVer);
          if(TdrError.ErrorType.TDR_NO_ERROR == tRet)
          {
            // These assignments happen only after a successful pack. On failure, usedSize is left
            // as passed in and buffer is not reassigned.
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
          // A cutVer of 0 or above CURRVERSION becomes CURRVERSION. For example, with CURRVERSION
          // 1, cutVer 0 and cutVer 4 both become 1.
          if(0 == cutVer || CURRVERSION < cutVer)
          {
            cutVer = CURRVERSION;
          }
          // A clamped version under BASEVERSION returns TDR_ERR_CUTVER_TOO_SMALL, and nothing is
          // written.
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

          
          // iResult has already gone out ahead of this call, so every reader must take those 32
          // bits before the ItemPos data. Each nested pack receives the same destBuf and cutVer.
          tRet = stEquipPos.pack(ref destBuf, cutVer);
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          
          // Old attributes go before new ones, and the following unpack and load take them in that
          // same order.
          tRet = stOldRefineAttr.pack(ref destBuf, cutVer);
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          
          tRet = stNewRefineAttr.pack(ref destBuf, cutVer);
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          //原子类型，直接写入destBuf
            tRet = destBuf.writeUInt64(this.ullOldFightPower);
            
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          //原子类型，直接写入destBuf
            tRet = destBuf.writeUInt64(this.ullNewFightPower);
            
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          //原子类型，直接写入destBuf
            tRet = destBuf.writeUInt32(this.bBaoJi);
            
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          // Reaching here means all seven writes succeeded, so tRet is TDR_NO_ERROR.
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
            // Same rejection rules as pack: null, empty, or size past the array end.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType tRet = unpack(ref srcBuf, cutVer);
            // Set after both success and failure, so a failed unpack still reports
            // srcBuf.getUsedSize() at the point reading stopped.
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
            // The version is clamped the same way as in pack, so a packet packed with cutVer 0 and
            // read with cutVer 0 both use version 1.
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

            
            // The nested structs read directly into the existing stEquipPos, stOldRefineAttr and
            // stNewRefineAttr instances. A failure partway leaves iResult and earlier structs
            // updated, while the later fields keep their previous data.
            tRet  = stEquipPos.unpack(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            
            // Must read old before new to mirror pack.
            tRet  = stOldRefineAttr.unpack(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            
            tRet  = stNewRefineAttr.unpack(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readUInt64(ref this.ullOldFightPower);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readUInt64(ref this.ullNewFightPower);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readUInt32(ref this.bBaoJi);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            // All seven reads succeeded, so TDR_NO_ERROR is returned.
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
            // Validates like unpack's wrapper and, like it, writes usedSize even after a failed
            // load.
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

            // disableEndian was already called on srcBuf, so that change stays in place even when
            // this method returns TDR_ERR_CUTVER_TOO_SMALL.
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

            
            // Each nested load receives the srcBuf already switched by disableEndian, along with
            // the clamped cutVer, in the same order that unpack uses.
            tRet  = stEquipPos.load(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            
            tRet  = stOldRefineAttr.load(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            
            tRet  = stNewRefineAttr.load(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readUInt64(ref this.ullOldFightPower);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readUInt64(ref this.ullNewFightPower);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readUInt32(ref this.bBaoJi);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            // Every field loaded, so this is TDR_NO_ERROR.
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
          // A new TdrVisualBuf is used for each call, so earlier output never leaks into the
          // returned string.
          TdrVisualBuf visualBuf = new TdrVisualBuf();
          TdrError.ErrorType tRet = visualize(ref visualBuf, indent, separator);
          // Assigned even on error, so a failed call yields text only for the fields printed
          // before the failing one.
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
          // iResult prints first, at the caller's indent, formatted with "{0:d}". For example, a
          // result of -3 appears as -3.
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", this.iResult);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
                    
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipPos]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          // Negative indent is passed through unchanged, otherwise nested fields go one level
          // deeper. For example, indent 0 prints the ItemPos fields at 1, and indent -1 stays -1;
          // the same rule applies to both attribute structs below.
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

          // Each attribute struct gets its own label line from the bool overload of printVariable,
          // then its own visualize output, old before new.
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stOldRefineAttr]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          if(0 > indent)
          {
              tRet = stOldRefineAttr.visualize(ref destBuf, indent, separator);
          } 
          else
          {
              tRet = stOldRefineAttr.visualize(ref destBuf, (indent + 1), separator);
          }
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }

          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stNewRefineAttr]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          if(0 > indent)
          {
              tRet = stNewRefineAttr.visualize(ref destBuf, indent, separator);
          } 
          else
          {
              tRet = stNewRefineAttr.visualize(ref destBuf, (indent + 1), separator);
          }
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }

          // The two 64-bit values and bBaoJi print at the caller's indent, not the nested indent,
          // using "{0:d}".
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullOldFightPower]", "{0:d}", this.ullOldFightPower);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullNewFightPower]", "{0:d}", this.ullNewFightPower);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bBaoJi]", "{0:d}", this.bBaoJi);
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
            // An empty array or a size past its end is rejected. Other input reaches the overload
            // below, so the result is never TDR_NO_ERROR.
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
            // Ignores srcBuf, leaves sizeInfo untouched, and always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
