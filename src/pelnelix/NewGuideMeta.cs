/*
 * Holds one guide step and reads it from a binary buffer through the TDR reader. Plain fields are
 * read directly. The six embedded stGuideCondition records are each read by calling their own
 * buffer load on the same TdrReadBuf with the same cutVer, so all of them advance one shared read
 * position. The constructor creates every nested record, because load calls load on each of them
 * without allocating.
 */
using tsf4g_tdr_csharp;

namespace pelnelix
{
	[TdrTypeInfoAttribute(TdrMetaType.STRUCT)]
	public class NewGuideMeta : tsf4g_csharp_interface
	{
    public uint ID = 0;
    public uint GroupID = 0;
    public byte GroupIndex = 0;
    public byte bForce = 0;
    public byte bAuto = 0;
    public int AutoWaiting = 0;
    public int DelayShowTime = 0;
    /// <summary>
    /// Trigger, the two TriggerConditions and CancelCondition are each single stGuideCondition
    /// records. FinishConditions holds two more, so one step embeds six in all.
    /// </summary>
    public stGuideCondition Trigger;
    public stGuideCondition[] TriggerConditions;
    public ushort WidgetType = 0;
    public int WidgetParam = 0;
    public ushort HighLightType = 0;
    public int Text = 0;
    public stGuideCondition[] FinishConditions;
    public stGuideCondition CancelCondition;
    public ushort TriggerID = 0;
    public int AudioEvent = 0;
		public static readonly uint BASEVERSION = 1; 
		public static readonly uint CURRVERSION = 1; 

    public NewGuideMeta()
    {
      Trigger = new stGuideCondition();
      // Both arrays are created with two elements each, already constructed. The load loops use
      // the same count of 2 and index into them directly.
      TriggerConditions = new stGuideCondition[2]; for (int i = 0; i < 2; ++i) { TriggerConditions[i] = new stGuideCondition(); }
      FinishConditions = new stGuideCondition[2]; for (int i = 0; i < 2; ++i) { FinishConditions[i] = new stGuideCondition(); }
      CancelCondition = new stGuideCondition();
    }

		/// <summary>
		/// Returns TDR_NO_ERROR without resetting fields or nested conditions.
		/// </summary>
		public TdrError.ErrorType construct()
		{ 
			TdrError.ErrorType _ret  = TdrError.ErrorType.TDR_NO_ERROR;

			return _ret;
		}

		public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, uint cutVer)
		{ 
			if (buffer == null || buffer.GetLength(0) == 0 || (size > buffer.GetLength(0))) return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER; 

			TdrReadBuf srcBuf = new TdrReadBuf(ref buffer, size);
			TdrError.ErrorType ret = load(ref srcBuf, cutVer);
			// Covers everything read, including the bytes consumed by the nested condition
			// records.
			usedSize = srcBuf.getUsedSize();

			return  ret;
		}

		public TdrError.ErrorType load(ref TdrReadBuf srcBuf, uint cutVer)
		{ 
			srcBuf.disableEndian();
			TdrError.ErrorType _ret = TdrError.ErrorType.TDR_NO_ERROR;

			// The clamped cutVer, which is 1 here, is the value handed on to each nested condition
			// load.
			if ((cutVer == 0) || (CURRVERSION < cutVer))
				cutVer = CURRVERSION;

			if (BASEVERSION > cutVer)
				return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;

			_ret = srcBuf.readUInt32(ref ID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt32(ref GroupID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref GroupIndex);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref bForce);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt8(ref bAuto);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref AutoWaiting);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref DelayShowTime);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			// The nested load reads Trigger's own three fields from the current buffer position.
			// An error there ends this load at once.
			_ret = Trigger.load(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			// Reads exactly two conditions in a row. This count must match both the array size and
			// the buffer layout.
			for (int i = 0; i < 2; i++)
			{
				_ret = TriggerConditions[i].load(ref srcBuf, cutVer);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;
			}

			// WidgetType and HighLightType are 16-bit unsigned reads placed between 32-bit reads,
			// so their width affects where every later field starts.
			_ret = srcBuf.readUInt16(ref WidgetType);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref WidgetParam);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt16(ref HighLightType);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref Text);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			for (int i = 0; i < 2; i++)
			{
				_ret = FinishConditions[i].load(ref srcBuf, cutVer);
				if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;
			}

			// CancelCondition follows the two FinishConditions, and TriggerID and AudioEvent come
			// after it.
			_ret = CancelCondition.load(ref srcBuf, cutVer);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readUInt16(ref TriggerID);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			_ret = srcBuf.readInt32(ref AudioEvent);
			if (_ret != TdrError.ErrorType.TDR_NO_ERROR) return _ret;

			return  _ret;
		 }
	}
}
