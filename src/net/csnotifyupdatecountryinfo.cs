/*
 * Carries a country ID, a count, up to 10 attribute pairs and an update-reason byte, and converts
 * them to and from the TDR binary form. Each element is a CountryBaseAttrPair that packs, unpacks,
 * loads and prints itself through the same buffer, so the stream order is ID, count, pairs,
 * reason. pack and unpack move only the first bAttrNum pairs, while load always reads all 10
 * slots, so the two layouts differ in size. The overloads that take a byte array wrap it and
 * forward to the buffer-based ones.
 */
namespace net
{
	public class CSNotifyUpdateCountryInfo : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		public byte		bCountryID;	 /*  外交国家ID  */
		/// <summary>
		/// Number of leading astAttrList entries that pack, unpack and visualize use. Those three
		/// refuse values above 10; load stores whatever byte it reads.
		/// </summary>
		public byte	    bAttrNum;	 /* 国家属性个数  可以为0 */
		public CountryBaseAttrPair[]	astAttrList;	 /*  国家属性信息  */
		/// <summary>
		/// Comes after the pairs, so for pack and unpack its offset in the stream depends on
		/// bAttrNum.
		/// </summary>
		public byte	    bUpdateReason;
	
		/// <summary>
		/// Fills all 10 slots with fresh pairs, so pack and visualize can index up to bAttrNum
		/// without allocating.
		/// </summary>
		public CSNotifyUpdateCountryInfo ()
		{
			astAttrList = new CountryBaseAttrPair[10];
			
				for ( int i = 0; i < 10; i++ )
			{
				astAttrList[i] = new CountryBaseAttrPair();
			}
		}
	
		 /*
		 * 获取类CSNotifyUpdateCountryInfo版本信息
		 *
		 * @return 类CSNotifyUpdateCountryInfo基础版本
		 */		
		public static readonly uint BASEVERSION = 1;
		
		/*
		 * 获取类CSNotifyUpdateCountryInfo当前版本
		 *
		 * @return 类CSNotifyUpdateCountryInfo当前版本
		 */		
		public static readonly uint CURRVERSION = 1;


		/// <summary>
		/// Returns TDR_NO_ERROR without touching any field; the constructor has already created the
		/// pairs.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			return iRet;
		}


		/* 
		 * 根据宏 CONST指定的主、元数据信息将内存中的数据打包成二进制码流
		 *
		 * @param buffer 打包完成后存放二进制码流的缓冲区
		 * @param size 打包缓冲buffer的长度（以字节为单位） 
		 * @param usedSize 打包占用掉打包缓冲buffer的长度（以字节为单位）
		 * @param cutVer  打包时依据metalib的版本减元数据截取 0：完整打包 不为0时需大于等于BASEVERION
		 * 
		 * @return 打包流程中产生的错误码，成功返回 TDR_NO_ERROR
		 */
		public TdrError.ErrorType pack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack( ref destBuf, cutVer);

			// The caller's buffer and usedSize change only on success. A failed pack leaves both
			// as they were.
			if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}
		
		/* 
		 * 根据宏 CONST指定的主、元数据信息将内存中的数据打包成二进制码流
		 *
		 * @param destBuf 打包流的内存buffer
		 * @param cutVer  打包时依据metalib的版本减元数据描述截取,其取值范围为:
		 *                0: 打包所有字段
		 *                不为0：需要大于等于TDR基础版本
		 *
		 * @return 打包流程中产生的错误码，成功返回 TDR_NO_ERROR
		 */
		public TdrError.ErrorType pack( ref TdrWriteBuf destBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			// cutVer is clamped to CURRVERSION when it is 0 or too large. Because both versions
			// are 1, the following BASEVERSION test cannot trigger with these constants.
			if( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;

			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
			iRet = destBuf.writeUInt8( bCountryID );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			
			iRet = destBuf.writeUInt8( bAttrNum );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			// The count byte is already in destBuf when this check runs. A value above 10
			// therefore fails after that byte is written, and the byte[] overload then leaves
			// usedSize unchanged.
			if( 10 < bAttrNum )
		    {
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }
		    	
			// Covers an astAttrList that was replaced by a shorter array. For example, 4 entries
			// with bAttrNum 6 return TDR_ERR_VAR_ARRAY_CONFLICT instead of indexing past the end.
			if (astAttrList.Length < bAttrNum)
			{
			    return TdrError.ErrorType.TDR_ERR_VAR_ARRAY_CONFLICT;
			}				
    		// Only the first bAttrNum pairs are written. With bAttrNum 3 the stream holds the ID,
    		// the count, three packed pairs and then bUpdateReason; slots 3 to 9 are not sent.
    		for ( int i = 0; i < bAttrNum; i++ )
    		{
    			iRet = astAttrList[i].pack( ref destBuf, cutVer );
    
    			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    				return iRet;
    	  	}


		
			iRet = destBuf.writeUInt8( bUpdateReason );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;



			return iRet;
		}

	  
		/* 
		 * 根据宏 CONST指定的主、元数据信息将二进制码流解包成内存对象
		 *
		 * @param buffer 存放待解包的二进制数据缓冲区
		 * @param size 解包缓冲buffer的长度（以字节为单位） 
		 * @param usedSize 解包占用掉解包缓冲buffer的长度（以字节为单位）
		 * @param cutVer   解包时依据metalib的版本减描述截取 0：完整解包
		 *                 不为0时需大于等于BASEVERION
		 *
		 * @return 解包流程中产生的错误码，成功返回 TDR_NO_ERROR
		 */		
		public TdrError.ErrorType unpack( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength( 0 ) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			TdrError.ErrorType iRet = unpack( ref srcBuf, cutVer );

			// usedSize is set whether or not unpacking succeeded.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}


		/* 
		 * 根据宏 CONST指定的主、元数据信息将二进制码流解包成内存对象
		 *
		 * @param srcBuf 存放待解包的二进制数据缓冲区
		 * @param cutVer 解包时依据metalib的版本减元数据截取:
		 *               0：版本截取关闭，解包所有数据节点 
		 *               不为0时需大于等于BASEVERSION
		 *
		 * @return 解包流程中产生的错误码，成功返回 TDR_NO_ERROR
		 */
		public TdrError.ErrorType unpack( ref TdrReadBuf srcBuf, uint cutVer )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;

			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
			iRet = srcBuf.readUInt8( ref bCountryID );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			
			iRet = srcBuf.readUInt8( ref bAttrNum );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			// The same limit of 10 as in pack. It is checked before any pair is allocated or read.
			if( 10 < bAttrNum )
			{
		        return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
		    }			
		    
			// When the array is too short it is replaced by exactly bAttrNum fresh pairs, and the
			// old entries are dropped. It never shrinks here, so slots at or past bAttrNum keep
			// whatever they held before.
			if (astAttrList.Length < bAttrNum)
			{
				astAttrList = new CountryBaseAttrPair[bAttrNum];
		
				for ( int j = 0; j < bAttrNum; j++ )
				{
					astAttrList[j] = new CountryBaseAttrPair();
				}
			}
			    	
    		for ( int i = 0; i < bAttrNum; i++ )
    		{
    			// The already clamped cutVer is passed on, so each pair is read with the same
    			// version.
    			iRet = astAttrList[i].unpack( ref srcBuf, cutVer );
    
    			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    				return iRet;
    	  	}


		
			iRet = srcBuf.readUInt8( ref bUpdateReason );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;



			return iRet;
		}

	
	

		/* 
		 * 根据宏 CONST指定的主、元数据信息将共享内存中的数据加载到内存中
		 *
		 * @param buffer 共享内存首地址
		 * @param size 加载缓冲buffer的长度（以字节为单位） 
		 * @param usedSize 加载占用掉加载缓冲buffer的长度（以字节为单位）
		 * @param cutVer   加载时依据metalib的版本减元数据截取 0：完整加载
		 *                 不为0时需大于等于BASEVERION
		 *
		 * @return 加载流程中产生的错误码，成功返回 TDR_NO_ERROR
		 */		
		public TdrError.ErrorType load( ref byte[] buffer, int size, ref int usedSize, uint cutVer )
		{
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength( 0 ) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			TdrError.ErrorType iRet = load( ref srcBuf, cutVer );

			usedSize = srcBuf.getUsedSize();

			return iRet;
		}


		/* 
		 * 根据宏 CONST指定的主、元数据信息将共享内存中的数据加载到内存中
		 *
		 * @param srcBuf 共享内存首地址
		 * @param cutVer 加载时依据metalib的版本减元数据截取:
		 *               0：版本截取关闭，加载所有数据节点 
		 *               不为0时需大于等于BASEVERSION
		 *
		 * @return 加载流程中产生的错误码，成功返回 TDR_NO_ERROR
		 */
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			// disableEndian runs before the first read, so every field, including the nested pairs
			// read through srcBuf, is read after the switch.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;

			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
			iRet = srcBuf.readUInt8( ref bCountryID );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			
			// Unlike in unpack, the count is not checked against 10 here, and it does not limit
			// the loop below.
			iRet = srcBuf.readUInt8( ref bAttrNum );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

				
			// Makes sure all 10 slots exist, because load reads every slot whatever bAttrNum says.
			// For example, with bAttrNum 2 it still loads 10 pairs before bUpdateReason.
			if (astAttrList.Length < 10)
			{
				astAttrList = new CountryBaseAttrPair[10];
		
				for ( int j = 0; j < 10; j++ )
				{
					astAttrList[j] = new CountryBaseAttrPair();
				}
			}
			    	
    		for ( int i = 0; i < 10; i++ )
    		{
    			iRet = astAttrList[i].load( ref srcBuf, cutVer );
    
    			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    				return iRet;
    	  	}


		
			iRet = srcBuf.readUInt8( ref bUpdateReason );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;



			return iRet;
		}

	  
		/* 
		 * 将内存对象按照可视化的格式打印到字符串缓冲区
		 *
		 * @param buffer 输出缓冲区地址
		 * @param indent 打印格式化参数，参考TDR_DEF_VISUAL_INDENT
		 * @param separator 打印格式化参数，参考TDR_DEF_VISUAL_SEPARATOR
		 *
		 * @return 解包流程中产生的错误码，成功返回 TDR_NO_ERROR
		 */		
		public TdrError.ErrorType visualize( ref string buffer, int indent, char separator )
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();

			TdrError.ErrorType iRet = visualize( ref destBuf, indent, separator );

			// The text produced so far is returned even if visualizing stopped on an error.
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		/* 
		 * 将内存对象按照可视化的格式打印到字符串缓冲区
		 *
		 * @param destBuf 字符串缓冲区
		 * @param indent 打印格式化参数，参考TDR_DEF_VISUAL_INDENT
		 * @param separator 打印格式化参数，参考TDR_DEF_VISUAL_SEPARATOR
		 *
		 * @return 解包流程中产生的错误码，成功返回 TDR_NO_ERROR
		 */
		public TdrError.ErrorType visualize( ref TdrVisualBuf destBuf, int indent, char separator )
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

		    
			// Byte fields print as two hex digits; for example, 10 becomes 0x0a.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bAttrNum]", "0x{0:x2}", bAttrNum);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

				    
		
			// The limit is checked only after the ID and count have been printed. On failure the
			// output already holds those two entries.
			if( 10 < bAttrNum )
			{
				return TdrError.ErrorType.TDR_ERR_REFER_SURPASS_COUNT;
			}
				    
		
			
    		for ( int i = 0; i < bAttrNum; i++ )
    		{
    			// Null slots are skipped without output, so the printed indices can have gaps.
    			if( null == astAttrList[i] )
     				continue;
     			
     			// Prints a header for element i before the element's own fields.
     			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[astAttrList]", i, true);
    			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    				return iRet;
    			
    
    			// A negative indent is passed to the pairs unchanged. Otherwise the nested pairs
    			// get one more level of indent than this object's fields.
    			if( 0 > indent )
    				iRet = astAttrList[i].visualize( ref destBuf, indent, separator );
    			else
    				iRet = astAttrList[i].visualize( ref destBuf, indent + 1, separator);
    				
    			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    				return iRet;
    	  	}


		    
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bUpdateReason]", "0x{0:x2}", bUpdateReason);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;



		  	return iRet;
		}



		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			// Checks only that size fits within the array before forwarding.
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength( 0 ) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );

			return iRet;
		}


		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			

			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for every call and never writes sizeInfo.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	

	}
}
