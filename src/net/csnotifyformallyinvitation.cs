/*
 * Holds a one-byte country ID and a zero-terminated letter of up to 201 bytes, and converts them
 * to and from the TDR binary form. The overloads that take a byte array check it against size,
 * wrap it in a TdrWriteBuf or TdrReadBuf, and pass it to the overload that does the field work.
 * pack and unpack share one layout: the ID byte, a 4-byte length prefix, then the string bytes and
 * their terminator. load reads the ID and then a fixed 201-byte string slot with no prefix.
 * visualize renders both fields as text.
 */
namespace net
{
	using System;
	public class CSNotifyFormAllyInvitation : IPackable, IUnpackable, tsf4g_csharp_interface
	{
	
		public byte		bCountryID;	 /*  外交国家ID  */
		/// <summary>
		/// Zero-terminated byte string. pack accepts at most 200 bytes before the terminator.
		/// unpack may replace this array with a larger one, up to 201 bytes, when the incoming
		/// prefix exceeds its current length.
		/// </summary>
		public byte[]	szAllyLetter = new byte[201];	 /*  联盟宣言  */
	
	    /*
		 * 获取类CSNotifyFormAllyInvitation版本信息
		 *
		 * @return 类CSNotifyFormAllyInvitation基础版本
		 */		
		public static readonly uint BASEVERSION = 1;
		
		/*
		 * 获取类CSNotifyFormAllyInvitation当前版本
		 *
		 * @return 类CSNotifyFormAllyInvitation当前版本
		 */		
		public static readonly uint CURRVERSION = 1;
		/// <summary>
		/// Upper bound used in two places: unpack's check on the length prefix and the fixed width
		/// that load reads. It equals the initial size of szAllyLetter.
		/// </summary>
		public static readonly uint LENGTH_szAllyLetter = 201;


		/// <summary>
		/// Returns TDR_NO_ERROR and leaves both fields as they are.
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

			// buffer and usedSize are written back only when packing succeeds. On any error the
			// caller's values stay untouched.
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
			// A cutVer of 0, or one above CURRVERSION, is clamped to CURRVERSION. With both
			// versions at 1, every input ends as 1, so the BASEVERSION check below cannot fail
			// while these constants stay as they are.
			if( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;

			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
			iRet = destBuf.writeUInt8( bCountryID );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			
			// The length prefix is not known until the string has been written. Its offset is
			// therefore remembered and 4 bytes are reserved; the real value is written at that
			// offset afterwards.
			int iPkvarlenLenOff_szAllyLetter = destBuf.getUsedSize();
			iRet = destBuf.reserve( 4 );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;
			
			int iPkvarlenPosBegin_szAllyLetter = destBuf.getUsedSize();

    		// cstrlen gives the length without the terminator. A result of 201 or more would make
    		// the prefix exceed the 201-byte limit that unpack enforces, so packing stops with
    		// TDR_ERR_STR_LEN_TOO_BIG.
    		int iStrlenCst_szAllyLetter = TdrTypeUtil.cstrlen( szAllyLetter );
    		if( 201 <= iStrlenCst_szAllyLetter )
    		{
    		    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    		}
    		
    	   
    		iRet = destBuf.writeCString( szAllyLetter, iStrlenCst_szAllyLetter );
    		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    			return iRet;
    
    		// This single zero is counted in the prefix, and it is the last byte that unpack
    		// requires to be zero.
    		iRet = destBuf.writeUInt8( 0 );
    		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    			return iRet;


	 		// Worked example: for the letter "hello", 5 string bytes plus the terminator give a
	 		// prefix of 6. The message then uses 1 + 4 + 6 = 11 bytes.
	 		int iPkvarlenPackLenvar_szAllyLetter = destBuf.getUsedSize() - iPkvarlenPosBegin_szAllyLetter;
	
			iRet = destBuf.writeUInt32((uint)iPkvarlenPackLenvar_szAllyLetter, iPkvarlenLenOff_szAllyLetter);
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

			// usedSize is reported even when unpacking fails, so it shows how far reading got
			// before the error.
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

		
			iRet = srcBuf.readUInt8( ref bCountryID );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;


			UInt32 iPkvarlenPackLenvar_szAllyLetter = 0;
			iRet = srcBuf.readUInt32( ref iPkvarlenPackLenvar_szAllyLetter );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;
			
  			// The prefix must fit in what is left of srcBuf. For example, a prefix of 6 with only
  			// 4 bytes remaining fails here, before anything is copied.
  			if( (Int32)iPkvarlenPackLenvar_szAllyLetter > srcBuf.getLeftSize() )
  			{	
  				return TdrError.ErrorType.TDR_ERR_SHORT_BUF_FOR_READ;
  			}
  
    		// Within unpack the array only grows. A longer prefix up to LENGTH_szAllyLetter gets a
    		// new array of exactly that size, a larger prefix is refused, and a shorter one reuses
    		// the current array.
    		if( (Int32)iPkvarlenPackLenvar_szAllyLetter > szAllyLetter.GetLength(0) )
    		{
    			if( (Int32)iPkvarlenPackLenvar_szAllyLetter <= LENGTH_szAllyLetter )
    			{
    				 szAllyLetter = new byte[(Int32)iPkvarlenPackLenvar_szAllyLetter];
    			}
    			else
    			{
    				return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_BIG;
    			}
    		}
    
    		// A prefix of 0 cannot hold even the terminator, so it is rejected before the string
    		// is read.
    		if( 1 > iPkvarlenPackLenvar_szAllyLetter )
    		{
    		    return TdrError.ErrorType.TDR_ERR_STR_LEN_TOO_SMALL;
    		}
    
    	 	iRet = srcBuf.readCString( ref szAllyLetter, (Int32)iPkvarlenPackLenvar_szAllyLetter );
    		if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
    			return iRet;
    
    		// 下面判断pack的字符串是否符合要求, 以免造成结构被踩 
    		if( 0 != szAllyLetter [iPkvarlenPackLenvar_szAllyLetter-1] ) //最后一个字符如果不为0, 则越界报错 
    		{    	
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    		}
    		
    		// With 1 added for the terminator, this must equal the prefix, which rules out a zero
    		// inside the string. For example, prefix 4 with bytes 'a', 'b', 0, 0 gives 2 + 1 = 3
    		// and fails.
    		int iStrLenAfterUnpackszAllyLetter = TdrTypeUtil.cstrlen( szAllyLetter ) + 1;
    		if( iPkvarlenPackLenvar_szAllyLetter != iStrLenAfterUnpackszAllyLetter )//计算长度不一致 
    		{
    			return TdrError.ErrorType.TDR_ERR_STR_LEN_CONFLICT;
    		}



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
			// disableEndian is called before any field is read, so every read in this method
			// happens after the switch.
			srcBuf.disableEndian();
			
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			if( 0 == cutVer || CURRVERSION < cutVer )
				cutVer = CURRVERSION;

			if( BASEVERSION > cutVer )
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

		
			iRet = srcBuf.readUInt8( ref bCountryID );
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;

			

    		// load ignores any length prefix and always reads LENGTH_szAllyLetter bytes. The
    		// source must therefore hold the string in a fixed 201-byte slot right after the ID
    		// byte. A shorter array is replaced first so that the read fits.
    		Int32 iLoadlen = (Int32)LENGTH_szAllyLetter;
    		if( szAllyLetter.GetLength(0) < iLoadlen)
    		{
    			szAllyLetter = new byte[ LENGTH_szAllyLetter ];
    		}
            iRet = srcBuf.readCString( ref szAllyLetter, iLoadlen );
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

			// buffer receives whatever text was produced, even when a field failed to print,
			// because it is assigned without checking iRet.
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

		    
			// The ID prints as two hex digits; for example, 12 shows as 0x0c.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bCountryID]", "0x{0:x2}", bCountryID);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;


		    
			iRet = TdrBufUtil.printString(ref destBuf, indent, separator, "[szAllyLetter]", szAllyLetter);
			if( TdrError.ErrorType.TDR_NO_ERROR != iRet )
				return iRet;


		  	return iRet;
		}



		public TdrError.ErrorType getSizeInfo( byte[] buffer, int size, ref uint sizeInfo )
		{
			// Only checks that size fits the array, then forwards. The forwarded overload never
			// reads srcBuf.
			if( 0 == buffer.GetLength(0) || size > buffer.GetLength( 0 ) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf( ref buffer, size );

			TdrError.ErrorType iRet = getSizeInfo( srcBuf, ref sizeInfo );

			return iRet;
		}


		public TdrError.ErrorType getSizeInfo( TdrReadBuf srcBuf, ref uint sizeInfo )
		{
			

			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO for any input and leaves sizeInfo unchanged.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	

	}
}
