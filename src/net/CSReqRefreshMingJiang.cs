/*
 * Converts a three-field record to and from TDR buffers in a fixed order: an ItemPos, an unsigned
 * 64-bit value, then an unsigned 32-bit value. The byte[] overloads validate the array, wrap it in
 * a TdrWriteBuf or TdrReadBuf, and call the buffer overloads. Those overloads clamp cutVer and
 * pass the same buffer on to ItemPos before the two scalars. load walks the same layout as unpack
 * after calling disableEndian, and visualize prints the fields as indented text.
 */
namespace net
{
    /// <summary>
    /// Both version constants are 1, so the cutVer used by pack, unpack and load is always 1 after
    /// clamping.
    /// </summary>
    public class CSReqRefreshMingJiang : IPackable, IUnpackable, tsf4g_csharp_interface
    {
        //base version
        public static readonly uint BASEVERSION = 1;
        //current version
        public static readonly uint CURRVERSION = 1 ;

        /// <summary>
        /// Created in the constructor and dereferenced without a check by every pack, read and
        /// visualize path, so a null value makes them throw.
        /// </summary>
        public ItemPos stEquipPos;
        /// <summary>
        /// It is written with writeUInt64 straight after the ItemPos data and read back with
        /// readUInt64 at the same position.
        /// </summary>
        public ulong ullEquipGID;
        /// <summary>
        /// It is an unsigned 32-bit value written with writeUInt32 as the final field. Values above
        /// int.MaxValue, such as 3000000000, survive the round trip unchanged.
        /// </summary>
        public uint dwMaterialItemNo;
        //构造函数
        public CSReqRefreshMingJiang ()
        {
          // Only the nested ItemPos needs allocation; ullEquipGID and dwMaterialItemNo start at 0.
          stEquipPos = new ItemPos();
        }

        /// <summary>
        /// Returns TDR_NO_ERROR without reinitialising anything, so existing field values remain.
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
          // A null array, an empty array, or a size larger than the array returns
          // TDR_ERR_INVALID_BUFFER_PARAMETER before any write. For example, size 20 on a 16-byte
          // array is rejected.
          if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
          {
            return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
          }

          TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
          
          TdrError.ErrorType tRet = pack(ref destBuf, cutVer);
          if(TdrError.ErrorType.TDR_NO_ERROR == tRet)
          {
            // Only a fully successful pack updates buffer and usedSize. A failure leaves usedSize
            // as the caller passed it.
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
          // cutVer 0 means "use CURRVERSION", and anything above CURRVERSION is lowered to it. For
          // example, 0 and 3 both become 1.
          if(0 == cutVer || CURRVERSION < cutVer)
          {
            cutVer = CURRVERSION;
          }
          // If the clamped value is below BASEVERSION, TDR_ERR_CUTVER_TOO_SMALL is returned and
          // nothing is written.
          if(BASEVERSION > cutVer)
          {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
          }

          
          // stEquipPos packs first with the same cutVer and shared destBuf, followed by
          // ullEquipGID and then dwMaterialItemNo. unpack and load expect exactly this order. Each
          // step stops the method on its first error, so later fields are not written.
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
            tRet = destBuf.writeUInt32(this.dwMaterialItemNo);
            
          //判断是否打包成功
          if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
          {
              return tRet;
          }

          // Every write succeeded by this point, so the result is TDR_NO_ERROR.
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
            // Rejects the same inputs as pack: null, empty, or size beyond the array.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType tRet = unpack(ref srcBuf, cutVer);
            // usedSize is assigned after both success and failure. After a failed read it reflects
            // how far srcBuf got.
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

            
            // Fields are overwritten in place, in pack order. When a read fails, earlier fields
            // already hold the new data and later ones still hold whatever they had before.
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
            tRet = srcBuf.readUInt32(ref this.dwMaterialItemNo);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            // All reads succeeded, so TDR_NO_ERROR is returned.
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
            // Validation and usedSize reporting match the unpack wrapper, including on failure.
            if(null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

            TdrError.ErrorType tRet = load(ref srcBuf, cutVer);
            // As with unpack, usedSize is written even when load returned an error.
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

            TdrError.ErrorType tRet = TdrError.ErrorType.TDR_NO_ERROR;
            // disableEndian on srcBuf runs before this clamp, so it takes effect even if the
            // version check fails.
            if(0 == cutVer || CURRVERSION  < cutVer)
            {
                cutVer = CURRVERSION;
            }
            if(BASEVERSION > cutVer)
            {
              return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
            }

            
            // The buffer switched by disableEndian is passed to stEquipPos.load, and then the two
            // scalars are read in the same order pack wrote them.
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
            tRet = srcBuf.readUInt32(ref this.dwMaterialItemNo);
            
            //判断是否解包成功
            if (tRet != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tRet;
            }

            // Every field was read, so this is TDR_NO_ERROR.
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
          // A new TdrVisualBuf is used for each call, so the returned string covers only this
          // object.
          TdrVisualBuf visualBuf = new TdrVisualBuf();
          TdrError.ErrorType tRet = visualize(ref visualBuf, indent, separator);
          // Assigned regardless of the result, so on failure the string contains only the lines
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
                    
          // The nested ItemPos gets a label line from the bool overload of printVariable, and its
          // fields are then written by its own visualize.
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stEquipPos]", true);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          // A negative indent is forwarded as it is; otherwise ItemPos gets one more level. For
          // example, indent 1 prints its fields at 2, while indent -2 stays -2.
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

          // Scalars print at the caller's indent with the "{0:d}" format, so a dwMaterialItemNo of
          // 15 appears as 15.
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullEquipGID]", "{0:d}", this.ullEquipGID);
          if (TdrError.ErrorType.TDR_NO_ERROR != tRet)
          {
              return tRet;
          }
          tRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[dwMaterialItemNo]", "{0:d}", this.dwMaterialItemNo);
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
            // An empty array or a size past its end gives TDR_ERR_INVALID_BUFFER_PARAMETER. Any
            // other input reaches the overload below, so TDR_NO_ERROR is never returned.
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
            // Does not read srcBuf or assign sizeInfo, and always returns
            // TDR_ERR_HAVE_NOT_SET_SIZEINFO.
            return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
        }
    }
}
