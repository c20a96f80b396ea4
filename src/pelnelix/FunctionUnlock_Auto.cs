/*
 * Reads function-unlock and tab-unlock configuration records from a binary buffer. Both record
 * types embed two FuncUnlockConditionInfo entries, each a Type/Value pair of Int32 values, loaded
 * in place from the shared TdrReadBuf with the settled cutVer. The constructors fill the condition
 * slots so that load can call each entry without a null check. Any failed read returns its error
 * at once.
 */
namespace pelnelix
{
    using System;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// A single unlock condition: two Int32 values, Type then Value.
    /// </summary>
    public class FuncUnlockConditionInfo: tsf4g_csharp_interface
    {
        public FuncUnlockConditionInfo()
        {
        }

        public Int32 Type;
        public Int32 Value;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return (tdr_error);
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType tdr_error = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return (tdr_error);
        }

       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           srcBuf.disableEndian();
           TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
	        // cutVer 0, or any value above 1, is treated as 1 before the reads.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            tdr_error = srcBuf.readInt32(ref Type);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref Value);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            return (tdr_error);
       }
    }

    /// <summary>
    /// An ID, two Int32 fields whose names begin with sz but are read as plain Int32 values, and
    /// two conditions.
    /// </summary>
    public class FunctionUnlock: tsf4g_csharp_interface
    {
        public FunctionUnlock()
        {
            // Two slots, matching the two nested loads in load. Replacing the array with a shorter
            // one would make load index past its end.
            Conditions = new FuncUnlockConditionInfo[2];
            for (int i = 0;i < 2;i++)
            {
                Conditions[i] = new FuncUnlockConditionInfo();
            }
        }

        public Int32 ID;
        public Int32 szFunctionName;
        public Int32 szFunctionDes;
        public FuncUnlockConditionInfo[] Conditions;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return (tdr_error);
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType tdr_error = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return (tdr_error);
        }

       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           srcBuf.disableEndian();
           TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            tdr_error = srcBuf.readInt32(ref ID);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            // szFunctionName is read with readInt32, so the stream holds a 32-bit number here, not
            // text.
            tdr_error = srcBuf.readInt32(ref szFunctionName);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref szFunctionDes);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            // Exactly two conditions follow szFunctionDes in the stream. Each one consumes a Type
            // and then a Value from the same reader.
            for (int i0 = 0; i0 < 2; i0++)
            {

                tdr_error = Conditions[i0].load(ref srcBuf,cutVer);
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
            }

            return (tdr_error);
       }
    }

    /// <summary>
    /// An ID, a name field, two conditions and an EntryID. EntryID comes after the conditions both
    /// in the declaration and in the stream.
    /// </summary>
    public class TabUnlock: tsf4g_csharp_interface
    {
        public TabUnlock()
        {
            Conditions = new FuncUnlockConditionInfo[2];
            for (int i = 0;i < 2;i++)
            {
                Conditions[i] = new FuncUnlockConditionInfo();
            }
        }

        public Int32 ID;
        public Int32 szFunctionName;
        public FuncUnlockConditionInfo[] Conditions;
        public Int32 EntryID;

        /// <summary>
        /// A constant taken from ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_LEVEL. load does not read or
        /// check it.
        /// </summary>
        public const Int32 TAB_UNLOCK_TYPE_LEVEL = (Int32)ENM_FUNCUNLOCK_CDNTYPE.FUNCUNLOCK_LEVEL;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        public  TdrError.ErrorType construct()
        {
            TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
            return (tdr_error);
        }

        public TdrError.ErrorType load(ref byte[] buffer, int size, ref int usedSize, UInt32 cutVer)
        {
            if ((null == buffer) || (0 == buffer.GetLength(0)) || (size > buffer.GetLength(0)))
            {
                return TdrError.ErrorType.TDR_ERR_INVALID_BUFFER_PARAMETER;
            }

            TdrReadBuf srcBuf = new TdrReadBuf(ref buffer,size);

            TdrError.ErrorType tdr_error = load(ref srcBuf,cutVer);
            usedSize = srcBuf.getUsedSize();
            
            return (tdr_error);
        }

       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           srcBuf.disableEndian();
           TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            tdr_error = srcBuf.readInt32(ref ID);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref szFunctionName);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            // These two condition reads sit between szFunctionName and EntryID, so EntryID's bytes
            // start only after both nested records have been consumed.
            for (int i0 = 0; i0 < 2; i0++)
            {

                tdr_error = Conditions[i0].load(ref srcBuf,cutVer);
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
            }
            // If a condition load failed above, this read never happens and EntryID keeps its
            // previous value.
            tdr_error = srcBuf.readInt32(ref EntryID);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            return (tdr_error);
       }
    }
}
