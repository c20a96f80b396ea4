/*
 * Decodes individual members of a CSMsgBody from a TdrReadBuf, with one static helper per member
 * field. Each helper follows the same path: if the field on obj is null it assigns a fresh
 * instance of that field's type. It then hands the caller's buffer and cutVer to that instance's
 * own load and returns the error code load produced. The helpers share no state and do not call
 * each other; the only object they touch is the obj passed in. Because allocation happens before
 * decoding, the field stays non-null after a call even when load fails, and an instance already
 * present is reused rather than replaced.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Fills obj.stCSReqAllCityWarCmd from srcBuf. Being static and private, it works only
        /// through the obj argument, and on return the field is never null, whatever error code
        /// comes back.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqAllCityWarCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // Starts as the success code, but the nested load overwrites it before anything reads
            // it.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        // Lazy allocation: an existing instance is kept and reloaded, so references taken to
	        // it earlier still point at the object being loaded.
	        if (obj.stCSReqAllCityWarCmd == null)
	        {
		        // Runs only on first use or after the field was cleared. The new object is stored
		        // before loading, so a failed load still leaves it attached to obj.
		        obj.stCSReqAllCityWarCmd = new CSReqAllCityWarCmd();
	        }

	        // The member type does the decoding itself. srcBuf is passed by ref, so the caller
	        // sees whatever state the nested load leaves the buffer in. cutVer is forwarded
	        // without any check here.
	        ret = obj.stCSReqAllCityWarCmd.load(ref srcBuf, cutVer);
	        // This branch and the final return both yield the nested load's code, so callers get
	        // that code unchanged on success and on failure alike.
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            // Reached only with TDR_NO_ERROR, since any other code already left through the branch
            // above.
            return ret;
        }

        /// <summary>
        /// Same sequence for obj.stCSReqPlayerCityWarCmd: allocate a CSReqPlayerCityWarCmd if the
        /// field is null, then let it read itself from srcBuf using cutVer.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqPlayerCityWarCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSReqPlayerCityWarCmd == null)
	        {
		        obj.stCSReqPlayerCityWarCmd = new CSReqPlayerCityWarCmd();
	        }

	        ret = obj.stCSReqPlayerCityWarCmd.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyCityWarCmd. A non-null field is not replaced, so calling this twice
        /// on the same obj decodes into one CSNotifyCityWarCmd object both times.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyCityWarCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSNotifyCityWarCmd == null)
	        {
		        obj.stCSNotifyCityWarCmd = new CSNotifyCityWarCmd();
	        }

	        ret = obj.stCSNotifyCityWarCmd.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqCWMemberList. The returned code is whatever CSReqCWMemberList.load
        /// reports, with no translation added here.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqCWMemberList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSReqCWMemberList == null)
	        {
		        obj.stCSReqCWMemberList = new CSReqCWMemberList();
	        }

	        ret = obj.stCSReqCWMemberList.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Targets the field spelled CSResCWMemberList, which has no st prefix unlike its
        /// neighbours. The flow is the same null check, allocation and delegated load.
        /// </summary>
        static private TdrError.ErrorType load_CSResCWMemberList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.CSResCWMemberList == null)
	        {
		        obj.CSResCWMemberList = new CSResCWMemberList();
	        }

	        ret = obj.CSResCWMemberList.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyDoorLeftTime. Example: with the field null on entry, a new
        /// CSNotifyDoorLeftTime is assigned and its load runs, and the field stays set even if that
        /// load returns an error.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyDoorLeftTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSNotifyDoorLeftTime == null)
	        {
		        obj.stCSNotifyDoorLeftTime = new CSNotifyDoorLeftTime();
	        }

	        ret = obj.stCSNotifyDoorLeftTime.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSForecastCityWar. How much of srcBuf is consumed and how cutVer is used are
        /// decided entirely inside CSForecastCityWar.load.
        /// </summary>
        static private TdrError.ErrorType load_stCSForecastCityWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSForecastCityWar == null)
	        {
		        obj.stCSForecastCityWar = new CSForecastCityWar();
	        }

	        ret = obj.stCSForecastCityWar.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSEndForecastCityWar with the shared pattern; nothing else on obj is read or
        /// written.
        /// </summary>
        static private TdrError.ErrorType load_stCSEndForecastCityWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSEndForecastCityWar == null)
	        {
		        obj.stCSEndForecastCityWar = new CSEndForecastCityWar();
	        }

	        ret = obj.stCSEndForecastCityWar.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqCityWarTouKao, allocating a CSReqCityWarTouKao first when the field is
        /// null so the load call never runs on a null reference.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqCityWarTouKao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSReqCityWarTouKao == null)
	        {
		        obj.stCSReqCityWarTouKao = new CSReqCityWarTouKao();
	        }

	        ret = obj.stCSReqCityWarTouKao.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqCityWarTouKaoList. The field holds a CSReqCityWarTouKaoList, so
        /// changing that type means changing both the assignment in the null check and the load
        /// call below.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqCityWarTouKaoList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSReqCityWarTouKaoList == null)
	        {
		        obj.stCSReqCityWarTouKaoList = new CSReqCityWarTouKaoList();
	        }

	        ret = obj.stCSReqCityWarTouKaoList.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResCityWarTouKaoList into a new or existing CSResCityWarTouKaoList and
        /// passes its error code straight back.
        /// </summary>
        static private TdrError.ErrorType load_stCSResCityWarTouKaoList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSResCityWarTouKaoList == null)
	        {
		        obj.stCSResCityWarTouKaoList = new CSResCityWarTouKaoList();
	        }

	        ret = obj.stCSResCityWarTouKaoList.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqCityWarPermitTouKao. srcBuf goes by ref, so the caller continues from
        /// whatever buffer state the nested load leaves behind.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqCityWarPermitTouKao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSReqCityWarPermitTouKao == null)
	        {
		        obj.stCSReqCityWarPermitTouKao = new CSReqCityWarPermitTouKao();
	        }

	        ret = obj.stCSReqCityWarPermitTouKao.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqGiveUpCity. On a failed load the allocated CSReqGiveUpCity remains on
        /// obj, so callers must judge by the returned code, not by whether the field is null.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqGiveUpCity(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSReqGiveUpCity == null)
	        {
		        obj.stCSReqGiveUpCity = new CSReqGiveUpCity();
	        }

	        ret = obj.stCSReqGiveUpCity.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResCityWarTouKao with the shared allocate-then-load sequence and returns
        /// the nested code unchanged.
        /// </summary>
        static private TdrError.ErrorType load_stCSResCityWarTouKao(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSResCityWarTouKao == null)
	        {
		        obj.stCSResCityWarTouKao = new CSResCityWarTouKao();
	        }

	        ret = obj.stCSResCityWarTouKao.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResAllCityWarCmd. Each call creates at most one object, and none when the
        /// field is already populated.
        /// </summary>
        static private TdrError.ErrorType load_stCSResAllCityWarCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSResAllCityWarCmd == null)
	        {
		        obj.stCSResAllCityWarCmd = new CSResAllCityWarCmd();
	        }

	        ret = obj.stCSResAllCityWarCmd.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResPlayerCityWarCmd. The error check below returns the same value as the
        /// final return, so success and failure both exit with the nested load's code.
        /// </summary>
        static private TdrError.ErrorType load_stCSResPlayerCityWarCmd(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSResPlayerCityWarCmd == null)
	        {
		        obj.stCSResPlayerCityWarCmd = new CSResPlayerCityWarCmd();
	        }

	        ret = obj.stCSResPlayerCityWarCmd.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSApplyForecastCityWar, creating a CSApplyForecastCityWar only when the
        /// field is null.
        /// </summary>
        static private TdrError.ErrorType load_stCSApplyForecastCityWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSApplyForecastCityWar == null)
	        {
		        obj.stCSApplyForecastCityWar = new CSApplyForecastCityWar();
	        }

	        ret = obj.stCSApplyForecastCityWar.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqCheckBidCityWar. cutVer passes through unchanged, so any use of it
        /// happens inside CSReqCheckBidCityWar.load.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqCheckBidCityWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSReqCheckBidCityWar == null)
	        {
		        obj.stCSReqCheckBidCityWar = new CSReqCheckBidCityWar();
	        }

	        ret = obj.stCSReqCheckBidCityWar.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResCheckBidCityWar into a reused or newly created CSResCheckBidCityWar.
        /// </summary>
        static private TdrError.ErrorType load_stCSResCheckBidCityWar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSResCheckBidCityWar == null)
	        {
		        obj.stCSResCheckBidCityWar = new CSResCheckBidCityWar();
	        }

	        ret = obj.stCSResCheckBidCityWar.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyCityWarIntro using the same null check, allocation and delegated
        /// load as the helpers above.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyCityWarIntro(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSNotifyCityWarIntro == null)
	        {
		        obj.stCSNotifyCityWarIntro = new CSNotifyCityWarIntro();
	        }

	        ret = obj.stCSNotifyCityWarIntro.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqTransferCityWarBid. Example: when the field already holds an instance,
        /// no allocation happens and load runs on that same object.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqTransferCityWarBid(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqTransferCityWarBid == null)
            {
                obj.stCSReqTransferCityWarBid = new CSReqTransferCityWarBid();
            }

            ret = obj.stCSReqTransferCityWarBid.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqQiangWangInfo, allocating a CSReqQiangWangInfo on first use.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqQiangWangInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSReqQiangWangInfo == null)
	        {
		        obj.stCSReqQiangWangInfo = new CSReqQiangWangInfo();
	        }

	        ret = obj.stCSReqQiangWangInfo.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResQiangWangInfo and returns whatever TdrError code its load yields, as
        /// is.
        /// </summary>
        static private TdrError.ErrorType load_stCSResQiangWangInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

	        if (obj.stCSResQiangWangInfo == null)
	        {
		        obj.stCSResQiangWangInfo = new CSResQiangWangInfo();
	        }

	        ret = obj.stCSResQiangWangInfo.load(ref srcBuf, cutVer);
	        if(ret != TdrError.ErrorType.TDR_NO_ERROR)
	        {
		        return ret;
	        }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqElephantInfo, the first of the Elephant-named helpers, all of which
        /// follow the identical sequence.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqElephantInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqElephantInfo == null)
            {
                obj.stCSReqElephantInfo = new CSReqElephantInfo();
            }

            ret = obj.stCSReqElephantInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyElephantInfo. The instance is attached to obj before load, so it is
        /// reachable even if decoding stops early.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyElephantInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyElephantInfo == null)
            {
                obj.stCSNotifyElephantInfo = new CSNotifyElephantInfo();
            }

            ret = obj.stCSNotifyElephantInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqDriveElephant into a new or existing CSReqDriveElephant.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqDriveElephant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqDriveElephant == null)
            {
                obj.stCSReqDriveElephant = new CSReqDriveElephant();
            }

            ret = obj.stCSReqDriveElephant.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResDriveElephant. Nothing is reset beforehand, so a reused instance is
        /// handed to load as it stands.
        /// </summary>
        static private TdrError.ErrorType load_stCSResDriveElephant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResDriveElephant == null)
            {
                obj.stCSResDriveElephant = new CSResDriveElephant();
            }

            ret = obj.stCSResDriveElephant.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqUnDriveElephant with the shared null check and delegated load.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqUnDriveElephant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqUnDriveElephant == null)
            {
                obj.stCSReqUnDriveElephant = new CSReqUnDriveElephant();
            }

            ret = obj.stCSReqUnDriveElephant.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResUnDriveElephant and returns the nested load's code.
        /// </summary>
        static private TdrError.ErrorType load_stCSResUnDriveElephant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResUnDriveElephant == null)
            {
                obj.stCSResUnDriveElephant = new CSResUnDriveElephant();
            }

            ret = obj.stCSResUnDriveElephant.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Loads obj.stCSNotifyElephantDriveInfo, allocating a CSNotifyElephantDriveInfo when the
        /// field is null.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyElephantDriveInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyElephantDriveInfo == null)
            {
                obj.stCSNotifyElephantDriveInfo = new CSNotifyElephantDriveInfo();
            }

            ret = obj.stCSNotifyElephantDriveInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Loads obj.stCSReqApplyElephant. The buffer and cutVer are the caller's own and are
        /// forwarded without change.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqApplyElephant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqApplyElephant == null)
            {
                obj.stCSReqApplyElephant = new CSReqApplyElephant();
            }

            ret = obj.stCSReqApplyElephant.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResApplyElephant into a reused or fresh CSResApplyElephant.
        /// </summary>
        static private TdrError.ErrorType load_stCSResApplyElephant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResApplyElephant == null)
            {
                obj.stCSResApplyElephant = new CSResApplyElephant();
            }

            ret = obj.stCSResApplyElephant.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }


        /// <summary>
        /// Loads obj.stCSReqGetBetElephantInfo. After the call the field is non-null regardless of
        /// the returned code.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqGetBetElephantInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetBetElephantInfo == null)
            {
                obj.stCSReqGetBetElephantInfo = new CSReqGetBetElephantInfo();
            }

            ret = obj.stCSReqGetBetElephantInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResGetBetElephantInfo using the same allocate-then-load steps.
        /// </summary>
        static private TdrError.ErrorType load_stCSResGetBetElephantInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResGetBetElephantInfo == null)
            {
                obj.stCSResGetBetElephantInfo = new CSResGetBetElephantInfo();
            }

            ret = obj.stCSResGetBetElephantInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqBetElephant, creating the object only on first use.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqBetElephant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqBetElephant == null)
            {
                obj.stCSReqBetElephant = new CSReqBetElephant();
            }

            ret = obj.stCSReqBetElephant.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResBetElephant and returns TDR_NO_ERROR only if CSResBetElephant.load did.
        /// </summary>
        static private TdrError.ErrorType load_stCSResBetElephant(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResBetElephant == null)
            {
                obj.stCSResBetElephant = new CSResBetElephant();
            }

            ret = obj.stCSResBetElephant.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqGetEggAwardInfo; this and the next three helpers cover the Egg-named
        /// fields.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqGetEggAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqGetEggAwardInfo == null)
            {
                obj.stCSReqGetEggAwardInfo = new CSReqGetEggAwardInfo();
            }

            ret = obj.stCSReqGetEggAwardInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSRspGetEggAwardInfo. The field and the type both use the Rsp spelling, and
        /// the two must match exactly.
        /// </summary>
        static private TdrError.ErrorType load_stCSRspGetEggAwardInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSRspGetEggAwardInfo == null)
            {
                obj.stCSRspGetEggAwardInfo = new CSRspGetEggAwardInfo();
            }

            ret = obj.stCSRspGetEggAwardInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqOpenEgg into a new or existing CSReqOpenEgg.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqOpenEgg(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqOpenEgg == null)
            {
                obj.stCSReqOpenEgg = new CSReqOpenEgg();
            }

            ret = obj.stCSReqOpenEgg.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSRspOpenEgg and returns the nested code unchanged.
        /// </summary>
        static private TdrError.ErrorType load_stCSRspOpenEgg(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSRspOpenEgg == null)
            {
                obj.stCSRspOpenEgg = new CSRspOpenEgg();
            }

            ret = obj.stCSRspOpenEgg.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqOpenPWorld. From here to the end, every helper fills a PWorld-named
        /// field.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqOpenPWorld(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqOpenPWorld == null)
            {
                obj.stCSReqOpenPWorld = new CSReqOpenPWorld();
            }

            ret = obj.stCSReqOpenPWorld.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResOpenPWorld with the shared null check and delegated load.
        /// </summary>
        static private TdrError.ErrorType load_stCSResOpenPWorld(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResOpenPWorld == null)
            {
                obj.stCSResOpenPWorld = new CSResOpenPWorld();
            }

            ret = obj.stCSResOpenPWorld.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyPWorldOpen. An existing instance is reused, so earlier references to
        /// it still point at the loaded object.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyPWorldOpen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyPWorldOpen == null)
            {
                obj.stCSNotifyPWorldOpen = new CSNotifyPWorldOpen();
            }

            ret = obj.stCSNotifyPWorldOpen.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqEnterPWorld, allocating a CSReqEnterPWorld when the field is null.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqEnterPWorld(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqEnterPWorld == null)
            {
                obj.stCSReqEnterPWorld = new CSReqEnterPWorld();
            }

            ret = obj.stCSReqEnterPWorld.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqLeavePWorld and hands back its load result.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqLeavePWorld(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqLeavePWorld == null)
            {
                obj.stCSReqLeavePWorld = new CSReqLeavePWorld();
            }

            ret = obj.stCSReqLeavePWorld.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyPWorldLeftSec. The field is set before decoding, so a failure still
        /// leaves an object in place.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyPWorldLeftSec(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyPWorldLeftSec == null)
            {
                obj.stCSNotifyPWorldLeftSec = new CSNotifyPWorldLeftSec();
            }

            ret = obj.stCSNotifyPWorldLeftSec.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqSaodangPWorldLevel into a reused or fresh CSReqSaodangPWorldLevel.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqSaodangPWorldLevel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqSaodangPWorldLevel == null)
            {
                obj.stCSReqSaodangPWorldLevel = new CSReqSaodangPWorldLevel();
            }

            ret = obj.stCSReqSaodangPWorldLevel.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResSaodangPWorldLevel with the same allocate-then-load steps.
        /// </summary>
        static private TdrError.ErrorType load_stCSResSaodangPWorldLevel(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResSaodangPWorldLevel == null)
            {
                obj.stCSResSaodangPWorldLevel = new CSResSaodangPWorldLevel();
            }

            ret = obj.stCSResSaodangPWorldLevel.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyPWorldConversationTrrigerID. The Trriger spelling belongs to both
        /// the field and the type, and it has to be kept as it is.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyPWorldConversationTrrigerID(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyPWorldConversationTrrigerID == null)
            {
                obj.stCSNotifyPWorldConversationTrrigerID = new CSNotifyPWorldConversationTrrigerID();
            }

            ret = obj.stCSNotifyPWorldConversationTrrigerID.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyPWorldEventInfo, creating it on first use.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyPWorldEventInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyPWorldEventInfo == null)
            {
                obj.stCSNotifyPWorldEventInfo = new CSNotifyPWorldEventInfo();
            }

            ret = obj.stCSNotifyPWorldEventInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyPWorldIndicatePos and returns the code from its load.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyPWorldIndicatePos(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyPWorldIndicatePos == null)
            {
                obj.stCSNotifyPWorldIndicatePos = new CSNotifyPWorldIndicatePos();
            }

            ret = obj.stCSNotifyPWorldIndicatePos.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyPWorldStatisticsInfo; srcBuf is shared by ref with the nested load.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyPWorldStatisticsInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyPWorldStatisticsInfo == null)
            {
                obj.stCSNotifyPWorldStatisticsInfo = new CSNotifyPWorldStatisticsInfo();
            }

            ret = obj.stCSNotifyPWorldStatisticsInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqChooseFamousPWorld into a new or existing instance.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqChooseFamousPWorld(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqChooseFamousPWorld == null)
            {
                obj.stCSReqChooseFamousPWorld = new CSReqChooseFamousPWorld();
            }

            ret = obj.stCSReqChooseFamousPWorld.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResChooseFamousPWorld with the shared allocate-then-load sequence.
        /// </summary>
        static private TdrError.ErrorType load_stCSResChooseFamousPWorld(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResChooseFamousPWorld == null)
            {
                obj.stCSResChooseFamousPWorld = new CSResChooseFamousPWorld();
            }

            ret = obj.stCSResChooseFamousPWorld.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSNotifyPWorldPowerInfo; no other field of obj is touched.
        /// </summary>
        static private TdrError.ErrorType load_stCSNotifyPWorldPowerInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSNotifyPWorldPowerInfo == null)
            {
                obj.stCSNotifyPWorldPowerInfo = new CSNotifyPWorldPowerInfo();
            }

            ret = obj.stCSNotifyPWorldPowerInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqStoryPWorldInfo, allocating a CSReqStoryPWorldInfo if the field is
        /// null.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqStoryPWorldInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqStoryPWorldInfo == null)
            {
                obj.stCSReqStoryPWorldInfo = new CSReqStoryPWorldInfo();
            }

            ret = obj.stCSReqStoryPWorldInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSResStoryPWorldINfo. The capital N in INfo is part of both the field and
        /// type names, unlike the helper just above.
        /// </summary>
        static private TdrError.ErrorType load_stCSResStoryPWorldINfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSResStoryPWorldINfo == null)
            {
                obj.stCSResStoryPWorldINfo = new CSResStoryPWorldINfo();
            }

            ret = obj.stCSResStoryPWorldINfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Loads obj.stCSReqPWorldCntInfo, the last helper here. It follows the same steps and
        /// returns the nested load's code.
        /// </summary>
        static private TdrError.ErrorType load_stCSReqPWorldCntInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (obj.stCSReqPWorldCntInfo == null)
            {
                obj.stCSReqPWorldCntInfo = new CSReqPWorldCntInfo();
            }

            ret = obj.stCSReqPWorldCntInfo.load(ref srcBuf, cutVer);
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
    }
}
