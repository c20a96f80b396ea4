/*
 * Converts an NPC move notification to and from TDR buffers. The notification holds two 32-bit NPC
 * numbers, then a nested MonsterNpcMoveInfo, then an ActorMovePath. Each byte-array entry point
 * checks the array, wraps it in a TdrWriteBuf or TdrReadBuf, and passes it to the same-named
 * overload. That overload walks the fields in one fixed order and stops at the first non-success
 * code. pack, unpack and load must keep that order identical, because the reader takes fields back
 * purely by position; visualize renders the same fields as text.
 */
namespace net
{
	public class CSNotifyNpcMovePara : IPackable, IUnpackable, tsf4g_csharp_interface
	{
		public CSNotifyNpcMovePara ()
		{
			// Both nested objects are created here so that pack, unpack, load and visualize can
			// call into them directly, since none of those methods check them for null.
			m_stMonsterNpcMoveInfo = new MonsterNpcMoveInfo();
			m_stMonsterNpcMovePath = new ActorMovePath();
		}

		public static readonly uint BASEVERSION = 1;

		public static readonly uint CURRVERSION = 1;

		/// <summary>
		/// Does no work and reports success; the instance keeps whatever the constructor and later
		/// assignments set.
		/// </summary>
		public TdrError.ErrorType construct ()
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;


			return _ret;
		}

		public TdrError.ErrorType pack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			// Rejects a null or empty array, or a size larger than the array, before any buffer is
			// built.
			if ( null == buffer || 0 == buffer.GetLength(0) || size > buffer.GetLength(0) )
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrWriteBuf destBuf = new TdrWriteBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.pack(ref destBuf, cutVer);
			if( TdrError.ErrorType.TDR_NO_ERROR == iRet )
			{
				// buffer and usedSize are written back only on success; after a failure the
				// caller's values are unchanged even though destBuf may already hold some bytes.
				buffer = destBuf.getBeginPtr();
				usedSize = destBuf.getUsedSize();
			}

			return iRet;
		}

		public TdrError.ErrorType pack(ref TdrWriteBuf destBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// Zero or anything above CURRVERSION becomes CURRVERSION, so with both constants at 1
			// a request of 0 or 7 is packed as version 1; the normalized value is also handed to
			// the nested objects.
			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// Wire order is ID, number, move info, move path, and unpack and load read in exactly
			// this order.
			_ret = destBuf.writeUInt32(this.m_unNpcID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = destBuf.writeUInt32(this.m_unNpcNO);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = m_stMonsterNpcMoveInfo.pack(ref destBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = m_stMonsterNpcMovePath.pack(ref destBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			return _ret;
		}

		public TdrError.ErrorType unpack(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.unpack(ref srcBuf, cutVer);
			// usedSize is reported even when unpacking failed, showing how far reading got.
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType unpack(ref TdrReadBuf srcBuf, uint cutVer)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			// A failure partway leaves earlier fields already overwritten, so the object may end
			// up half filled.
			_ret = srcBuf.readUInt32(ref this.m_unNpcID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = srcBuf.readUInt32(ref this.m_unNpcNO);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = m_stMonsterNpcMoveInfo.unpack(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = m_stMonsterNpcMovePath.unpack(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			return _ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{
			if ( null == buffer || 0 == buffer.GetLength(0) ||  size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.load(ref srcBuf, cutVer);
			usedSize = srcBuf.getUsedSize();

			return iRet;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{
			// Unlike unpack, load calls disableEndian on the caller's reader before anything is
			// read. The reader is passed by reference, so the call's effect carries past this
			// method and into the nested load calls.
			srcBuf.disableEndian();

			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			if ( 0 == cutVer || CURRVERSION < cutVer)
			{
				cutVer = CURRVERSION;
			}

			if ( BASEVERSION > cutVer)
			{
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
			}

			_ret = srcBuf.readUInt32(ref this.m_unNpcID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = srcBuf.readUInt32(ref this.m_unNpcNO);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = m_stMonsterNpcMoveInfo.load(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			_ret = m_stMonsterNpcMovePath.load(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			return _ret;
		}

		public TdrError.ErrorType visualize(ref string buffer, int indent, char separator)
		{
			TdrVisualBuf destBuf = new TdrVisualBuf();
			TdrError.ErrorType iRet = this.visualize(ref destBuf, indent, separator);
			// The text is copied out even when visualize stops with an error, so buffer then holds
			// only the fields printed so far.
			buffer = destBuf.getVisualBuf();

			return iRet;
		}

		public TdrError.ErrorType visualize(ref TdrVisualBuf destBuf, int indent, char separator)
		{
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_unNpcID]"
			, "{0:d}",this.m_unNpcID);

			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_unNpcNO]"
			, "{0:d}",this.m_unNpcNO);

			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;
			// Each nested object gets a header line and then its own fields at indent plus one; a
			// negative indent is passed down unchanged instead of being increased.
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_stMonsterNpcMoveInfo]", true);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			if ( 0 > indent)
			{
				_ret = m_stMonsterNpcMoveInfo.visualize(ref destBuf, indent, separator);
			}
			else
			{
				_ret = m_stMonsterNpcMoveInfo.visualize(ref destBuf, indent+1, separator);
			}
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;
			_ret = TdrBufUtil.printVariable(ref destBuf, indent, separator, "[m_stMonsterNpcMovePath]", true);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			if ( 0 > indent)
			{
				_ret = m_stMonsterNpcMovePath.visualize(ref destBuf, indent, separator);
			}
			else
			{
				_ret = m_stMonsterNpcMovePath.visualize(ref destBuf, indent+1, separator);
			}
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR)
				return _ret;

			return _ret;
		}

		public TdrError.ErrorType getSizeInfo(byte[] buffer, int size, ref uint sizeInfo)
		{
			if (0 == buffer.GetLength(0) || size > buffer.GetLength(0))
				return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType iRet = this.getSizeInfo(srcBuf, ref sizeInfo);

			return iRet;
		}

		/// <summary>
		/// Always returns TDR_ERR_HAVE_NOT_SET_SIZEINFO and leaves sizeInfo untouched, so the
		/// byte-array overload above can only return that code or the invalid-buffer code.
		/// </summary>
		public TdrError.ErrorType getSizeInfo(TdrReadBuf srcBuf, ref uint sizeInfo)
		{
			return TdrError.ErrorType.TDR_ERR_HAVE_NOT_SET_SIZEINFO;
		}


		public uint m_unNpcID;
		public uint m_unNpcNO;
		public MonsterNpcMoveInfo m_stMonsterNpcMoveInfo;
		public ActorMovePath m_stMonsterNpcMovePath;
	}
}
