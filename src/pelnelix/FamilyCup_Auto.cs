/*
 * Reads family-cup award configuration records from a binary buffer. Each class reads its scalar
 * fields in declared order, then a fixed-size array of FamilyCupGoodsAwardConf elements. Each
 * element is loaded from the same TdrReadBuf with the already settled cutVer, so every element
 * continues where the previous read stopped. The constructors fill every array slot, because load
 * calls each element directly. The first error from any read, scalar or nested, ends the load and
 * is returned unchanged.
 */
namespace pelnelix
{
    using System;
    using System.IO;
    using tsf4g_tdr_csharp;

    /// <summary>
    /// One record: match type, match result, position and a money ID, followed by four goods
    /// awards.
    /// </summary>
    public class FamilyCupSingleAwardConf: tsf4g_csharp_interface
    {
        public FamilyCupSingleAwardConf()
        {
            // All four slots get an instance here. load indexes slots 0 to 3 with no null check,
            // so the array must keep at least four non-null entries.
            GoodsAward = new FamilyCupGoodsAwardConf[4];
            for (int i = 0;i < 4;i++)
            {
                GoodsAward[i] = new FamilyCupGoodsAwardConf();
            }
        }

        public byte MatchType;
        public byte MatchResult;
        public byte Position;
        public Int32 MoneyID;
        public FamilyCupGoodsAwardConf[] GoodsAward;

        public static readonly UInt32 BASEVERSION = 1;
        public static readonly UInt32 CURRVERSION = 1;

        /// <summary>
        /// construct resets nothing and only reports success. Field values are left as they are.
        /// </summary>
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
            // Reported even after a failed load, so it reflects the bytes consumed up to the
            // failure.
            usedSize = srcBuf.getUsedSize();
            
            return (tdr_error);
        }

       public TdrError.ErrorType load(ref TdrReadBuf srcBuf, UInt32 cutVer)
       {
           srcBuf.disableEndian();
           TdrError.ErrorType tdr_error = TdrError.ErrorType.TDR_NO_ERROR;
	        // cutVer 0 or any value above CURRVERSION becomes 1. The nested loads below receive
	        // this settled value, not the caller's original one.
	        if (0 == cutVer || CURRVERSION < cutVer)
	        {
		        cutVer = CURRVERSION;
	        }

	        if (BASEVERSION > cutVer)
	        {
                return TdrError.ErrorType.TDR_ERR_CUTVER_TOO_SMALL;
	        }
            tdr_error = srcBuf.readUInt8(ref MatchType);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readUInt8(ref MatchResult);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readUInt8(ref Position);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref MoneyID);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            // The count 4 is fixed in code rather than read from the stream, so exactly four
            // nested records follow MoneyID. Whatever an element's own load consumes moves the
            // shared reader forward for the next one.
            for (int i0 = 0; i0 < 4; i0++)
            {

                tdr_error = GoodsAward[i0].load(ref srcBuf,cutVer);
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
            }

            return (tdr_error);
       }
    }

    /// <summary>
    /// A rank-based record: rank, position, an entry count and a money ID, followed by six goods
    /// awards.
    /// </summary>
    public class FamilyCupRankAwardConf: tsf4g_csharp_interface
    {
        public FamilyCupRankAwardConf()
        {
            // Six slots are allocated here, matching the six nested loads in load below.
            GoodsAward = new FamilyCupGoodsAwardConf[6];
            for (int i = 0;i < 6;i++)
            {
                GoodsAward[i] = new FamilyCupGoodsAwardConf();
            }
        }

        public Int32 Rank;
        public byte Position;
        public Int32 EnterTimes;
        public Int32 MoneyID;
        public FamilyCupGoodsAwardConf[] GoodsAward;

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
            tdr_error = srcBuf.readInt32(ref Rank);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            // Position is read as a single byte between two Int32 fields, so the stream layout
            // follows this exact order and width.
            tdr_error = srcBuf.readUInt8(ref Position);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref EnterTimes);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref MoneyID);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            // Six nested records are read after MoneyID. A failure in element 3, for example,
            // leaves elements 0 to 2 freshly loaded and elements 3 to 5 stale.
            for (int i0 = 0; i0 < 6; i0++)
            {

                tdr_error = GoodsAward[i0].load(ref srcBuf,cutVer);
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
            }

            return (tdr_error);
       }
    }

    /// <summary>
    /// An ID followed by four goods awards.
    /// </summary>
    public class FamilyCupBossAwardConf: tsf4g_csharp_interface
    {
        public FamilyCupBossAwardConf()
        {
            GoodsAward = new FamilyCupGoodsAwardConf[4];
            for (int i = 0;i < 4;i++)
            {
                GoodsAward[i] = new FamilyCupGoodsAwardConf();
            }
        }

        public Int32 ID;
        public FamilyCupGoodsAwardConf[] GoodsAward;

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

            // The reader's position after ID is where the first nested record starts, because
            // nothing else is read in between.
            for (int i0 = 0; i0 < 4; i0++)
            {

                tdr_error = GoodsAward[i0].load(ref srcBuf,cutVer);
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
            }

            return (tdr_error);
       }
    }

    /// <summary>
    /// Has the same layout as the single-award record, except that the fourth field is AwardDes (an
    /// Int32) instead of MoneyID.
    /// </summary>
    public class ClientFamilyCupGroupAwardConf: tsf4g_csharp_interface
    {
        public ClientFamilyCupGroupAwardConf()
        {
            GoodsAward = new FamilyCupGoodsAwardConf[4];
            for (int i = 0;i < 4;i++)
            {
                GoodsAward[i] = new FamilyCupGoodsAwardConf();
            }
        }

        public byte MatchType;
        public byte MatchResult;
        public byte Position;
        public Int32 AwardDes;
        public FamilyCupGoodsAwardConf[] GoodsAward;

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
            tdr_error = srcBuf.readUInt8(ref MatchType);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readUInt8(ref MatchResult);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readUInt8(ref Position);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            // AwardDes is read with the same Int32 width as MoneyID in the single-award record, so
            // the two records have the same layout.
            tdr_error = srcBuf.readInt32(ref AwardDes);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            for (int i0 = 0; i0 < 4; i0++)
            {

                tdr_error = GoodsAward[i0].load(ref srcBuf,cutVer);
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
            }

            return (tdr_error);
       }
    }

    /// <summary>
    /// Rank, position, AwardDes and battleCount, followed by six nested award records held in
    /// items.
    /// </summary>
    public class ClientFamilyCupRankAwardConf: tsf4g_csharp_interface
    {
        public ClientFamilyCupRankAwardConf()
        {
            items = new FamilyCupGoodsAwardConf[6];
            for (int i = 0;i < 6;i++)
            {
                items[i] = new FamilyCupGoodsAwardConf();
            }
        }

        public Int32 Rank;
        public byte Position;
        public Int32 AwardDes;
        /// <summary>
        /// A single byte, read just before the nested records.
        /// </summary>
        public byte battleCount;
        public FamilyCupGoodsAwardConf[] items;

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
            tdr_error = srcBuf.readInt32(ref Rank);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readUInt8(ref Position);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readInt32(ref AwardDes);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }
            tdr_error = srcBuf.readUInt8(ref battleCount);
            if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return tdr_error;
            }

            // The loop always reads six records. battleCount is not consulted here, so a value
            // such as 2 still leads to six nested loads.
            for (int i0 = 0; i0 < 6; i0++)
            {

                tdr_error = items[i0].load(ref srcBuf,cutVer);
                if (tdr_error != TdrError.ErrorType.TDR_NO_ERROR)
                {
                    return tdr_error;
                }
            }

            return (tdr_error);
       }
    }
}
