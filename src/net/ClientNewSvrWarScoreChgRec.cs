/*
 * Serializes a record made of an int iTimeStamp, a byte bScoreChgType, and a
 * ClientNewSvrWarScoreChgBody whose layout is picked by bScoreChgType. pack, unpack, load and
 * visualize each handle the two scalar fields themselves. They then pass bScoreChgType, widened to
 * long, as the selector to the matching method on stScoreChgBody, so the type byte must hold its
 * final value before the body is processed. The byte[] overloads wrap the array in a Tdr buffer
 * and forward to the buffer overloads.
 */
namespace net
{
    #region global define
    #endregion
    #region struct
	/// <summary>
	/// tagClientNewSvrWarScoreChgRec
	/// <summary>
	/// <property>
	///   <column name="ColumnName"    value="iTimeStamp" />
	///   <column name="Reference"     value="64" />
	///   <column name="Descript"      value="时间戳" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="bScoreChgType" />
	///   <column name="Descript"      value="积分变动类型" />
	/// </property>
	/// <property>
	///   <column name="ColumnName"    value="stScoreChgBody" />
	///   <column name="Refer"         value="bScoreChgType" />
	/// </property>
	/// </summary>
	///		<entry cname="iTimeStamp" type="int" units="" default="" min="" max="" entry_name="" desc="时间戳" refer=""/>
	///		<entry cname="bScoreChgType" type="byte" units="" default="" min="" max="" entry_name="" desc="积分变动类型" refer=""/>
	///		<entry cname="stScoreChgBody" type="ClientNewSvrWarScoreChgBody" version="" select="bScoreChgType" defaultUnionSource=""/>
	public class ClientNewSvrWarScoreChgRec : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// The body is created up front so every method can call into it without a null check.
		/// </summary>
		public ClientNewSvrWarScoreChgRec ()
		{
			stScoreChgBody = new ClientNewSvrWarScoreChgBody();
		}
		
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;
        #region READ and WRITE
        /// <summary>
        /// Returns TDR_NO_ERROR without touching any field.
        /// </summary>
        public TdrError.ErrorType construct()
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
            return ret;
        }

        /// <summary>
        /// On success, buffer gets the array from getBeginPtr and usedSize gets the bytes written;
        /// on error usedSize is not assigned.
        /// </summary>
        public  TdrError.ErrorType pack(
       	ref byte[] buffer, 
		int size,
		ref  int usedSize,
		uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrWriteBuf destBuf = new TdrWriteBuf (ref buffer, size);
			
			TdrError.ErrorType ret = pack (ref destBuf, cutVer);
			
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}
			
			return ret;
		}

        public  TdrError.ErrorType pack(
		ref TdrWriteBuf destBuf, 		
		uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			// A cutVer of 0, or any value above CURRVERSION, becomes CURRVERSION, and that
			// normalized value is also what the body receives.
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = destBuf.writeInt32(iTimeStamp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			// The type byte is written before the body, so a reader has the selector before it
			// reaches the bytes the selector chooses.
			ret = destBuf.writeUInt8(bScoreChgType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				// The selector is the current bScoreChgType, so set it before calling pack; the
				// body's output follows it directly in destBuf.
				long selector = bScoreChgType;
				ret = stScoreChgBody.pack(selector, ref destBuf, cutVer);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			return ret;
		}
		#endregion 
        /// <summary>
        /// usedSize is assigned from srcBuf even when unpacking fails.
        /// </summary>
        public  TdrError.ErrorType unpack(
        ref byte[] buffer, 
		int size,
		ref int usedSize,
		uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0  || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType ret = unpack (ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

        public  TdrError.ErrorType unpack(
		ref TdrReadBuf srcBuf,  		
		uint cutVer)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readInt32(ref iTimeStamp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			// The type byte read here immediately chooses how the body is unpacked, so the
			// selector and body always come from the same record in the buffer.
			ret = srcBuf.readUInt8(ref bScoreChgType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				long selector = bScoreChgType;
				ret = stScoreChgBody.unpack(selector, ref srcBuf, cutVer);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			return ret;
		}
		


		public  TdrError.ErrorType load(
		ref byte[] buffer,
		int size,
		ref int usedSize, 
		uint cutVer)
		{
			if (buffer == null || buffer.GetLength(0) == 0 || size  > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
			
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType ret = load (ref srcBuf, cutVer);
			
			usedSize = srcBuf.getUsedSize();
			
			return ret;
		}

		public  TdrError.ErrorType load(
		ref TdrReadBuf srcBuf, 
		uint cutVer)
		{
			// Called on the caller's srcBuf before any read here, including the body's load, which
			// uses the same srcBuf.
			srcBuf.disableEndian();
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			if (cutVer == 0 || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}
			
			if (BASEVERSION > cutVer) 
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}
			
			ret = srcBuf.readInt32(ref iTimeStamp);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			ret = srcBuf.readUInt8(ref bScoreChgType);
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			{
				long selector = bScoreChgType;
				ret = stScoreChgBody.load(selector, ref srcBuf, cutVer);
			}
			if (ret != TdrError.ErrorType.TDR_NO_ERROR) 
			{
				return ret;
			}
			
			return ret;
		}

		/// <summary>
		/// buffer receives the rendered text even if visualize returns an error part way through.
		/// </summary>
		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf ();
			
			TdrError.ErrorType ret = visualize (ref destBuf, indent, separator);
			
			buffer = destBuf.getVisualBuf();
			
			return ret;
		}
		
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[iTimeStamp]", "{0:d}", iTimeStamp);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			ret = TdrBufUtil.printVariable (ref destBuf, indent, separator, "[bScoreChgType]", "0x{0:x2}", bScoreChgType);			
			if(ret !=  TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			// A header line for the body is printed first. The body is then indented one level
			// deeper, unless indent is negative, in which case the negative indent is passed
			// through unchanged.
			ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stScoreChgBody]", true);
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
				{
				long selector = bScoreChgType;
				if (0 > indent)
				{
					ret = stScoreChgBody.visualize(selector, ref destBuf, indent, separator);
				}
				else
				{
					ret = stScoreChgBody.visualize(selector, ref destBuf, indent + 1, separator);
				}
			}
			if(ret != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return ret;
			}
			
			
			return ret;
		}
		
		public TdrError.ErrorType getSizeInfo(
		byte[] buffer,
		int size,
		ref uint sizeInfo)
		{
			if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0)) 
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}
							
			TdrReadBuf srcBuf = new TdrReadBuf (ref buffer, size);
			
			TdrError.ErrorType ret = getSizeInfo (srcBuf, ref sizeInfo);

			return ret;
		}
		
		/// <summary>
		/// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and never writes sizeInfo.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo)
		{						return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
					}



        #region 成员变量定义
        public int iTimeStamp;					//时间戳
				public byte		bScoreChgType;					//积分变动类型
				/// <summary>
				/// Never null after construction; bScoreChgType chooses how it is packed, read and
				/// printed.
				/// </summary>
				public ClientNewSvrWarScoreChgBody		stScoreChgBody;
        #endregion
    }
    #endregion

}
