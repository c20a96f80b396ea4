/*
 * Defines three message classes that convert to and from byte arrays through TdrWriteBuf and
 * TdrReadBuf: a request holding one unsigned 64-bit team id, a response wrapping a
 * ClientBattle3v3TeamInfo, and a request holding a world id and a team id. Each class follows the
 * same path: the byte[] overloads check the array and size, wrap them in a writer or reader, and
 * delegate to the buffer overloads. Those overloads clamp cutVer and then handle fields in
 * declaration order, returning the first non-success code at once so later fields are left
 * untouched. visualize renders the same fields as text through TdrBufUtil.printVariable.
 */
using System;

namespace net
{
	/// <summary>
	/// Request with a single field, so its serialised form is that one unsigned 64-bit id and
	/// nothing else.
	/// </summary>
	public class CSLookOtherBattle3v3TeamReq : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ulong ullBattleTeamGID;

		public CSLookOtherBattle3v3TeamReq()
		{
		}

		/// <summary>
		/// Both versions are 1, so after the clamp in pack, unpack and load, a cutVer of 0, 1 or 7
		/// all end up as 1.
		/// </summary>
		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		/// <summary>
		/// Byte-array entry point: it validates the caller's array, wraps it with size in a
		/// TdrWriteBuf and delegates to the buffer overload below.
		/// </summary>
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			// Rejects a null or zero-length array, and a size larger than the array (for example
			// size 16 with an 8-element array), before anything is written.
			if (buffer == null || (buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				// buffer and usedSize are written back only on success; on any error the caller's
				// reference and count keep their earlier values.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}


			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			// A cutVer of 0, or one above CURRVERSION, is treated as CURRVERSION, so 0 and 9 both
			// pack as version 1.
			if (cutVer == 0 || CSLookOtherBattle3v3TeamReq.CURRVERSION< cutVer)
			{
				cutVer = CSLookOtherBattle3v3TeamReq.CURRVERSION;
			}
			
			// Rejects a cut version older than the oldest version this type supports.
			if (CSLookOtherBattle3v3TeamReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The id is the only field; unpack and load must read the same type at the same
			// position to get it back.
			iRet = destBuf.writeUInt64(ullBattleTeamGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || (buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is assigned even when unpack fails, unlike pack, which leaves it unchanged
			// on error.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		//unpack
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (cutVer == 0 || CSLookOtherBattle3v3TeamReq.CURRVERSION < cutVer)
			{
				cutVer = CSLookOtherBattle3v3TeamReq.CURRVERSION;
			}
			
			if (CSLookOtherBattle3v3TeamReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64( ref  ullBattleTeamGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || (buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		/// <summary>
		/// Same clamp and field order as unpack; the only difference is the disableEndian call on
		/// the reader before any field is read.
		/// </summary>
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (cutVer == 0 || CSLookOtherBattle3v3TeamReq.CURRVERSION < cutVer)
			{
				cutVer = CSLookOtherBattle3v3TeamReq.CURRVERSION;
			}
			
			if (CSLookOtherBattle3v3TeamReq.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt64( ref  ullBattleTeamGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		//visualize
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			// {0:d} prints the id as a plain decimal number, for example 42 as "42".
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBattleTeamGID]", "{0:d}", ullBattleTeamGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}

		//get_sizeinfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			// Checks length and size like the other overloads, then defers to the reader overload,
			// whose result does not depend on the buffer contents.
			if ((buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}


		//get_sizeinfo
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Returns TDR_ERR_HAVE_NOT_SET_SIZEINFO whatever the input and leaves sizeInfo
			// unchanged, so neither overload produces a size.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	/// <summary>
	/// Response that serialises nothing of its own; every operation forwards to the nested team
	/// info object with the clamped cutVer.
	/// </summary>
	public class CSLookOtherBattle3v3TeamRes : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public ClientBattle3v3TeamInfo stClientBattle3v3TeamInfo;

		public CSLookOtherBattle3v3TeamRes()
		{
			// Created here because pack, unpack, load and visualize call methods on this field
			// without a null check; setting it to null makes those calls throw
			// NullReferenceException.
			stClientBattle3v3TeamInfo = new ClientBattle3v3TeamInfo();
		}

		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || (buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}


			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (cutVer == 0 || CSLookOtherBattle3v3TeamRes.CURRVERSION< cutVer)
			{
				cutVer = CSLookOtherBattle3v3TeamRes.CURRVERSION;
			}
			
			if (CSLookOtherBattle3v3TeamRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Passes the already clamped cutVer, so the nested struct receives 1 even when the
			// caller passed 0.
			iRet = stClientBattle3v3TeamInfo.pack(ref destBuf, cutVer);

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;


			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || (buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		//unpack
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (cutVer == 0 || CSLookOtherBattle3v3TeamRes.CURRVERSION < cutVer)
			{
				cutVer = CSLookOtherBattle3v3TeamRes.CURRVERSION;
			}
			
			if (CSLookOtherBattle3v3TeamRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Reads into the object created by the constructor; the field keeps the same reference
			// after unpacking.
			iRet = stClientBattle3v3TeamInfo.unpack(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || (buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (cutVer == 0 || CSLookOtherBattle3v3TeamRes.CURRVERSION < cutVer)
			{
				cutVer = CSLookOtherBattle3v3TeamRes.CURRVERSION;
			}
			
			if (CSLookOtherBattle3v3TeamRes.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The nested load receives the same reader after disableEndian has been called on it.
			iRet = stClientBattle3v3TeamInfo.load(ref srcBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		//visualize
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			// Writes the label for the nested struct first; its own fields follow below it.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[stClientBattle3v3TeamInfo]", true);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			
			// A negative indent is passed through unchanged, and a non-negative one grows by one
			// for the nested fields: indent 2 becomes 3, while -1 stays -1.
			if (0 > indent)
			{
				iRet = stClientBattle3v3TeamInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				iRet = stClientBattle3v3TeamInfo.visualize(ref destBuf, indent+1, separator);
			}

			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}

		//get_sizeinfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if ((buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}


		//get_sizeinfo
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}

	/// <summary>
	/// Request with two fields, the world id and then the team id, written and read in that order
	/// by every serialisation path.
	/// </summary>
	public class CSReqEnterKuaFu3v3Battle : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public Int32 iWorldID;
		public ulong ullBattle3v3TeamGID;

		public CSReqEnterKuaFu3v3Battle()
		{
		}

		public static readonly UInt32 BASEVERSION = 1;
		public static readonly UInt32 CURRVERSION = 1;
		
		public TdrError.ErrorType construct()
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			return iRet;
		}
		
		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || (buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if (TdrError.ErrorType.TDR_NO_ERROR == iRet)
			{
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}


			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (cutVer == 0 || CSReqEnterKuaFu3v3Battle.CURRVERSION< cutVer)
			{
				cutVer = CSReqEnterKuaFu3v3Battle.CURRVERSION;
			}
			
			if (CSReqEnterKuaFu3v3Battle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// iWorldID goes first; if this write fails, the team id is never written.
			iRet = destBuf.writeInt32(iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt64(ullBattle3v3TeamGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || (buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		//unpack
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (cutVer == 0 || CSReqEnterKuaFu3v3Battle.CURRVERSION < cutVer)
			{
				cutVer = CSReqEnterKuaFu3v3Battle.CURRVERSION;
			}
			
			if (CSReqEnterKuaFu3v3Battle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The order must mirror pack; reading the 64-bit id first would put both values in the
			// wrong fields.
			iRet = srcBuf.readInt32( ref  iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt64( ref  ullBattle3v3TeamGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
		{
			if (buffer == null || (buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}
		
		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (cutVer == 0 || CSReqEnterKuaFu3v3Battle.CURRVERSION < cutVer)
			{
				cutVer = CSReqEnterKuaFu3v3Battle.CURRVERSION;
			}
			
			if (CSReqEnterKuaFu3v3Battle.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readInt32( ref  iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt64( ref  ullBattle3v3TeamGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			return iRet;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			buffer = destBuf.getVisualBuf();
			return iRet;
		}

		//visualize
		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			
			// Both values print in decimal; a failure while printing the first skips the second.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iWorldID]", "{0:d}", iWorldID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[ullBattle3v3TeamGID]", "{0:d}", ullBattle3v3TeamGID);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			return iRet;
		}

		//get_sizeinfo
		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref UInt32 sizeInfo)
		{
			if ((buffer.GetLength(0)) == 0 || size > buffer.GetLength(0))
			{
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
			}

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);

			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}


		//get_sizeinfo
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref UInt32 sizeInfo)
		{
			// Same constant result as every other getSizeInfo in this file: no size information is
			// produced.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}
}
