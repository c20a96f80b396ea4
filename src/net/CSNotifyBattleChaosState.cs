/*
 * Carries two one-byte fields and a signed 32-bit field, converting them to and from TDR buffers.
 * The byte[] overloads validate the array, wrap it in a TdrWriteBuf or TdrReadBuf, and call the
 * buffer overloads. Those clamp cutVer to version 1 and then process bType, bState and iPreMinute
 * in that fixed order, stopping at the first failing step. visualize turns the same fields into
 * text, and getSizeInfo reports that no size information is set.
 */
using System;

namespace net
{
	public class CSNotifyBattleChaosState : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		/// <summary>
		/// Printed in hex by visualize; a value of 10 shows as 0x0a.
		/// </summary>
		public byte bType;
		public byte bState;
		/// <summary>
		/// Written with writeInt32 and printed in decimal, unlike the two byte fields above it.
		/// </summary>
		public Int32 iPreMinute;

		public CSNotifyBattleChaosState()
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
			// buffer and usedSize are updated only when all three fields were written.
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
			

			// A cutVer of 0 or anything above 1 becomes 1 here, the only version this type has.
			if (cutVer == 0 || CSNotifyBattleChaosState.CURRVERSION< cutVer)
			{
				cutVer = CSNotifyBattleChaosState.CURRVERSION;
			}
			
			if (CSNotifyBattleChaosState.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// The order bType, bState, iPreMinute is the serialised layout; unpack and load read
			// the fields in the same order.
			iRet = destBuf.writeUInt8(bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeUInt8(bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = destBuf.writeInt32(iPreMinute);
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
			// Set even when a read fails partway, for example after bType succeeds but bState does
			// not.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		//unpack
		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, UInt32 cutVer)
		{
			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (cutVer == 0 || CSNotifyBattleChaosState.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyBattleChaosState.CURRVERSION;
			}
			
			if (CSNotifyBattleChaosState.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8( ref  bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8( ref  bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32( ref  iPreMinute);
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
			// This call is all that load adds before reading; otherwise it matches unpack step for
			// step.
			srcBuf.disableEndian();

			TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
			

			if (cutVer == 0 || CSNotifyBattleChaosState.CURRVERSION < cutVer)
			{
				cutVer = CSNotifyBattleChaosState.CURRVERSION;
			}
			
			if (CSNotifyBattleChaosState.BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			iRet = srcBuf.readUInt8( ref  bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readUInt8( ref  bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;

			iRet = srcBuf.readInt32( ref  iPreMinute);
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
			
			// 0x{0:x2} pads to two hex digits: bType 5 prints as 0x05 and 255 as 0xff.
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bType]", "0x{0:x2}", bType);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[bState]", "0x{0:x2}", bState);
			if (TdrError.ErrorType.TDR_NO_ERROR != iRet)
				return iRet;
			iRet = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[iPreMinute]", "{0:d}", iPreMinute);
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
			// Fixed error code; no message length can be obtained from this type.
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}
	}


}
