namespace net
{
	using System;
	/// <summary>
	/// Reply to an alliance request. Wire layout is a fixed 5 bytes: a signed 4-byte result, then
	/// the 1-byte country ID.
	/// </summary>
	public class CSResFormAlly : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		public Int32	iResult;	 /*  创建外交部结果 < 0 表示错误  */
		public byte		bCountryID;	 /*  外交国家ID  */
	
	    /*
		 * 获取类CSResFormAlly版本信息
		 *
		 * @return 类CSResFormAlly基础版本
		 */		
		public static readonly uint BASEVERSION = 1;
		
		/*
		 * 获取类CSResFormAlly当前版本
		 *
		 * @return 类CSResFormAlly当前版本
		 */		
		public static readonly uint CURRVERSION = 1;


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
			// size must not exceed the array length. The buffer must hold at least 5 bytes for
			// pack to succeed.
			if( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = pack( ref destBuf, cutVer);

			// buffer and usedSize change only on success, so the caller's values survive a failed
			// pack.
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
			// A cutVer of 0, or one newer than this class, means the current version. Anything
			// below BASEVERSION is rejected.
			if( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;

			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
			// iResult is written signed, so negative error codes keep their sign across the wire.
			iRet = destBuf.writeInt32( iResult );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			
			iRet = destBuf.writeUInt8( bCountryID );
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

			// usedSize is set even when unpack fails, so it shows how many bytes were read before
			// the error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}


		/* 
		 * 根据宏 CONST指定的主、元数据信息将二进制码流解包成内存对象
		 *
		 * @param srcBuf 存放待解包的二进制数据缓冲区
		 * @param cutVer 解包时依据metalib的版本减元数据截取:
		 *               0：版本截取关闭，解包所有数据节点 
		 *               不为0时需大于等于BASEVERION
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

		
			// Fields are read in the same order pack writes them. Changing either order breaks the
			// other side.
			iRet = srcBuf.readInt32( ref iResult );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			
			iRet = srcBuf.readUInt8( ref bCountryID );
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
		 *               不为0时需大于等于BASEVERION
		 *
		 * @return 加载流程中产生的错误码，成功返回 TDR_NO_ERROR
		 */
		public TdrError.ErrorType load( ref TdrReadBuf srcBuf, uint cutVer )
		{
			// Shared-memory data is read in host byte order, unlike unpack.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;

			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
			iRet = srcBuf.readInt32( ref iResult );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			
			iRet = srcBuf.readUInt8( ref bCountryID );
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

		    
			// The result prints in decimal so negative codes show their sign. The ID prints as two
			// hex digits.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iResult]", "{0:d}", iResult);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;


		    
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;



		  	return iRet;
		}



		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength( 0 ) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );

			return iRet;
		}


		/// <summary>
		/// No size-info field is defined for this message, so this overload always returns
		/// TDR_ERR_HAVE_NOT_SET_SIZEINFO.
		/// </summary>
		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			

			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	

	}
}
