/*
 * Converts one record between its public fields and TDR byte buffers, in a fixed order: an
 * ItemPos, an unsigned 64-bit value, then two signed 32-bit values. The byte[] overloads of pack,
 * unpack and load check the array, wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the
 * buffer overloads. Those overloads clamp the requested version, hand the shared buffer to ItemPos
 * and then handle the scalars. load reads the same layout as unpack, but first calls disableEndian
 * on the buffer. visualize renders the same fields as indented text, and getSizeInfo reports that
 * no size info is set.
 */
namespace net
{
    /// <summary>
    /// BASEVERSION and CURRVERSION bound the cutVer used by pack, unpack and load. Both are 1, so
    /// every call in this class ends up using version 1.
    /// </summary>
    public class CSReqEquipRefineRefresh : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        //base version
        public static readonly uint BASEVERSION = 1;
        //current version
        public static readonly uint CURRVERSION = 1 ;

        /// <summary>
        /// The constructor allocates this, and pack, unpack, load and visualize call into it
        /// without a null check. Setting it to null makes those calls throw a
        /// NullReferenceException.
        /// </summary>
        public ItemPos stEquipPos;
        /// <summary>
        /// It goes to the buffer directly after the ItemPos data, through writeUInt64, and comes
        /// back through readUInt64.
        /// </summary>
        public ulong ullEquipGID;
        /// <summary>
        /// It is written and read as a signed 32-bit value between ullEquipGID and iMaterialItemNo,
        /// so negative numbers are carried as they are.
        /// </summary>
        public int iRefreshLevelSlotID;
        /// <summary>
        /// This is the last field in the layout, so no other field follows its bytes.
        /// </summary>
        public int iMaterialItemNo;
        //构造函数
        public CSReqEquipRefineRefresh ()
        {
          // Allocating the nested ItemPos here lets the pack and read paths use stEquipPos on a
          // new instance. The scalar fields keep their default of 0 until they are set or read.
          stEquipPos = new ItemPos();
        }

        /// <summary>
        /// Returns TDR_NO_ERROR and touches no field: it neither resets the scalars nor replaces
        /// stEquipPos.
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
          // TDR_ERR_INVALID_BUFFER_PARAMETER before anything is written. For example, a 64-byte
          // array with size 100 fails here, while size 64 passes.
          if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }

          // The caller's array and size are wrapped once, and every write in the buffer overload
          // goes through this one TdrWriteBuf.
          TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
          
          TdrError.ErrorType tRet = pack(ref destBuf, cutVer);
          if(TdrError.ErrorType.TDR_NO_ERROR == tRet)
          {
            // buffer and usedSize are set only on success. After any error, usedSize keeps the
            // caller's value and buffer is not reassigned.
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
          // A cutVer of 0, or one above CURRVERSION, is replaced by CURRVERSION. With CURRVERSION
          // at 1, cutVer 0 becomes 1 and cutVer 7 also becomes 1.
          if(0 == cutVer || CURRVERSION < cutVer)
          {
            cutVer = CURRVERSION;
          }
          // If the clamped version is below BASEVERSION, this returns TDR_ERR_CUTVER_TOO_SMALL
          // before any byte is written.
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          
          // The order is stEquipPos (through its own pack, with the same cutVer), then
          // ullEquipGID, iRefreshLevelSlotID and iMaterialItemNo. unpack and load read in this
          // same order, so reordering only one side breaks the layout. The first failing step's
          // error is returned, and later fields are not written.
          tRet = stEquipPos.pack(ref destBuf, cutVer);
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          //原子类型，直接写入destBuf
            tRet = destBuf.writeUInt64(this.ullEquipGID);
            
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          //原子类型，直接写入destBuf
            tRet = destBuf.writeInt32(this.iRefreshLevelSlotID);
            
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          //原子类型，直接写入destBuf
            tRet = destBuf.writeInt32(this.iMaterialItemNo);
            
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          // Only reached when every write succeeded, so tRet is TDR_NO_ERROR here.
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
            // Uses the same null, empty and size-past-end checks as pack. A rejected call returns
            // before usedSize is touched.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType tRet = unpack(ref srcBuf, cutVer);
            // usedSize is set whether or not unpack succeeded. After an error it holds
            // srcBuf.getUsedSize() as it stood when reading stopped.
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
            if(0 == cutVer || CURRVERSION  < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            // Reads fill the public fields in place, in pack order. If a read fails partway, the
            // fields before it hold new values and those after it keep their old ones.
            tRet  = stEquipPos.unpack(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readUInt64(ref this.ullEquipGID);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readInt32(ref this.iRefreshLevelSlotID);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readInt32(ref this.iMaterialItemNo);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            // All four reads succeeded, so this returns TDR_NO_ERROR.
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
            // This wrapper validates like unpack's, and it also sets usedSize after a failed load.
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

            // disableEndian has already been called on srcBuf before this version check, so the
            // buffer stays in that mode even when TDR_ERR_CUTVER_TOO_SMALL is returned.
            TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;
            if(0 == cutVer || CURRVERSION  < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            // The same srcBuf, already switched by disableEndian, goes to stEquipPos.load. The
            // three scalars are then read in pack order.
            tRet  = stEquipPos.load(ref srcBuf, cutVer);
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readUInt64(ref this.ullEquipGID);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readInt32(ref this.iRefreshLevelSlotID);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            //原子类型，直接读取buffer
            tRet = srcBuf.readInt32(ref this.iMaterialItemNo);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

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
          // A new TdrVisualBuf is created on each call, so the string result never includes text
          // from earlier calls.
          TdrVisualBuf visualBuf = new TdrVisualBuf();
          TdrError.ErrorType tRet = visualize(ref visualBuf, indent, separator);
          // buffer is assigned even when visualize failed, so it can hold text for only the fields
          // printed before the error.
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
                    
          // A nested struct is shown as a label line through the bool overload of printVariable,
          // and its own visualize then writes its fields below that label.
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipPos]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          // A negative indent is passed to the nested struct unchanged; otherwise it goes one
          // level deeper. For example, indent 0 gives the ItemPos fields indent 1, indent 2 gives
          // 3, and indent -1 stays -1.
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

          // Scalars use the "{0:d}" format at the caller's indent, so an ullEquipGID of 42 prints
          // as 42 at the same level as the [stEquipPos] label.
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEquipGID]", "{0:d}", this.ullEquipGID);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iRefreshLevelSlotID]", "{0:d}", this.iRefreshLevelSlotID);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iMaterialItemNo]", "{0:d}", this.iMaterialItemNo);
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
            // Only an empty array or a size past its end is rejected here. Everything else goes to
            // the overload below, so the result is TDR_ERR_INVALID_BUFFER_PARAMETER or
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO, never TDR_NO_ERROR.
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
            // Reads nothing from srcBuf and leaves sizeInfo unchanged; every call returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
