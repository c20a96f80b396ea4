/*
 * Holds one buff record as seven public fields and converts it to and from a TDR byte stream and a
 * readable text dump. Each byte-array method checks the array and size, wraps them in a
 * TdrWriteBuf or TdrReadBuf, and hands off to the overload that takes that buffer. Those overloads
 * handle the fields in a fixed order: caster role ID, spell ID, buff time, then four single bytes.
 * pack, unpack and load first clamp cutVer into the supported range, and each stops at the first
 * failing field and returns that error code. Reading expects exactly the order pack writes, so
 * reordering a field in one method means reordering it in all of them.
 */
using System;


namespace net
{
	public class BuffDetail:IPackable,IUnpackable,tsf4g_csharp_interface
	{
		/// <summary>
		/// Lowest and highest version accepted for cutVer; both are 1, so every accepted call runs
		/// as version 1.
		/// </summary>
		public static readonly uint BASEVERSION = 1;
		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// These public fields are the payload; pack, unpack, load and visualize all walk them in
		/// this declaration order.
		/// </summary>
		public ulong ullCasterRoleID; /*施法者RoleID*/
		public uint dwSpellID; /*技能ID*/
		public long llBuffTime; /*BUFF服务器时间*/
		public byte bOfflineType; /*离线类型*/
		public byte bCatgory; /*BUFF的类型大类 */
		public byte bAttrType; /*monster_attribute_aram_type_t*/
		public byte bAttrSubType; /*属性类型具体数值类型, 由 monster_attribute_sub_type_t*/
		/// <summary>
		/// Sets no field and always returns TDR_NO_ERROR, so fields keep their C# default of zero
		/// until read or assigned.
		/// </summary>
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;



			return iRet;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// A null or empty array, or a size larger than the array, is rejected before anything
			// is written.
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType ret = pack(ref destBuf, cutVer);
			// buffer and usedSize are reassigned only when every field was written; on any error
			// usedSize keeps whatever the caller passed in.
			if (ret == TdrError.ErrorType.TDR_NO_ERROR)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return ret;
		}


		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			// cutVer 0 means the newest version, and anything above CURRVERSION is lowered to it;
			// for example, 0 and 7 both become 1 here.
			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			// A version below BASEVERSION is refused with TDR_ERR_CUTVER_TOO_SMALL before any
			// field is touched.
			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// One write per field in declaration order; an error returns at once, leaving the
			// earlier fields already in destBuf.
			iRet = (TdrError.ErrorType)destBuf.writeUInt64( ullCasterRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)destBuf.writeUInt32( dwSpellID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)destBuf.writeInt64( llBuffTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			// The four byte fields follow the 64-bit buff time, each written as one unsigned 8-bit
			// value.
			iRet = (TdrError.ErrorType)destBuf.writeUInt8( bOfflineType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)destBuf.writeUInt8( bCatgory);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)destBuf.writeUInt8( bAttrType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)destBuf.writeUInt8( bAttrSubType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			return iRet;
		}


		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer) 
		{
			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = unpack(ref srcBuf, cutVer);
			// usedSize is set even when unpacking fails, so it then reports how far reading got
			// before the failing field.
			usedSize = srcBuf.getUsedSize();

			return ret;
		}


		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer) 
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Reads go straight into the fields by ref, so after a mid-stream error the fields
			// before it hold new values and the rest keep their old ones.
			iRet = (TdrError.ErrorType)srcBuf.readUInt64( ref ullCasterRoleID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readUInt32( ref dwSpellID);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt64( ref llBuffTime);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readUInt8( ref bOfflineType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readUInt8( ref bCatgory);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readUInt8( ref bAttrType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readUInt8( ref bAttrSubType);
			if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			return iRet;
		}




		/// <summary>
		/// Same argument checks and usedSize reporting as the byte-array unpack, but reads through
		/// load.
		/// </summary>
		public TdrError.ErrorType load(ref Byte[] buffer, int size, ref int usedSize, uint cutVer)
		{

			if (null == buffer || buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return ret;
		}


		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// disableEndian is called on the caller's TdrReadBuf itself, so the change stays on
			// that buffer object after this method returns.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;


			if (0 == cutVer || cutVer > CURRVERSION)
			{
				cutVer = CURRVERSION;
			}

			if (cutVer < BASEVERSION)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Apart from the disableEndian call, these reads match unpack in order and width.
			iRet = (TdrError.ErrorType)srcBuf.readUInt64( ref ullCasterRoleID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readUInt32( ref dwSpellID);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readInt64( ref llBuffTime);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readUInt8( ref bOfflineType);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readUInt8( ref bCatgory);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readUInt8( ref bAttrType);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			iRet = (TdrError.ErrorType)srcBuf.readUInt8( ref bAttrSubType);
			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



			return iRet;
		}





		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator) 
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType ret = visualize(ref destBuf, indent, separator);

			// The text is copied out even when a field fails to print, so a failure leaves a
			// partial dump in buffer.
			buffer = destBuf.getVisualBuf();

			return ret;
		}


		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;

			 // Each field is printed under its bracketed name with the "{0:d}" decimal format, at
			 // the same indent and separator.
			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[ullCasterRoleID]" , "{0:d}", ullCasterRoleID);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[dwSpellID]" , "{0:d}", dwSpellID);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[llBuffTime]" , "{0:d}", llBuffTime);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[bOfflineType]" , "{0:d}", bOfflineType);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[bCatgory]" , "{0:d}", bCatgory);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[bAttrType]" , "{0:d}", bAttrType);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}


			 iRet = TdrBufUtil.printVariable(ref  destBuf, indent, separator, "[bAttrSubType]" , "{0:d}", bAttrSubType);

			if(iRet != TdrError.ErrorType.TDR_NO_ERROR)
			{
				return iRet;
			}



				return iRet;
			}


			/// <summary>
			/// After the length checks this only wraps the array to pass it on, so the result is
			/// TDR_ERR_HAVE_NOT_SET_SIZEINFO whenever the checks pass, and sizeInfo is never
			/// changed.
			/// </summary>
			public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo) {
				if (buffer.GetLength(0) == 0 || size > buffer.GetLength(0))
				{
					return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
				}

				TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

				TdrError.ErrorType ret = getSizeInfo(srcBuf, ref sizeInfo); 

				return ret;
			}

			public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo) 
			{
				// Reads nothing and leaves sizeInfo as it was; this type reports no size
				// information.
				return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
			}
		}



}
