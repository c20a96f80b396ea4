/*
 * Deserializes members of the CSMsgBody message body from a TdrReadBuf, using one private static
 * loader per member, for message types from CSInitBreed through CSNotifyBiaoshiSilverCarHurted.
 * Each loader follows the same path. It makes sure the target member of obj exists, hands the
 * shared buffer and the cutVer value to that member's own load method, and passes the resulting
 * TdrError code straight back. Because srcBuf is passed by ref, the buffer state left by a
 * member's load is what the caller's next read sees. A loader touches only its own member, and the
 * other members of obj are left as they were.
 */
namespace net
{
public partial class CSMsgBody
{
    /// <summary>
    /// Loads the stCSInitBreed member. The result is exactly the TdrError value returned by
    /// CSInitBreed.load, with TDR_NO_ERROR meaning success.
    /// </summary>
    private static TdrError.ErrorType load_stCSInitBreed( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        // ret starts as TDR_NO_ERROR but is always overwritten by the load result before either
        // return, so this initial value never reaches the caller.
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Creates the member only when it is absent. A body reused for several messages keeps
        // passing the same CSInitBreed instance to load instead of getting a new one each time.
        if (obj.stCSInitBreed == null)
        {
            obj.stCSInitBreed = new CSInitBreed();
        }

        // cutVer is forwarded unchanged, and how a version affects what is read is decided inside
        // CSInitBreed.load. The buffer goes by ref, so any change load makes to srcBuf carries
        // back to the caller.
        ret = obj.stCSInitBreed.load(ref srcBuf, cutVer);

        // On failure the error is returned at once. The instance created above stays assigned to
        // obj.stCSInitBreed, holding whatever state load gave it before it stopped.
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        // Reached only when load succeeded, so the value returned here is TDR_NO_ERROR.
        return ret;
    }

    /// <summary>
    /// Applies the same steps as load_stCSInitBreed to stCSReqPutRide. It allocates a CSReqPutRide
    /// only if the field is null, then returns whatever its load reports.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqPutRide( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqPutRide == null)
        {
            obj.stCSReqPutRide = new CSReqPutRide();
        }

        ret = obj.stCSReqPutRide.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Fills stCSResPutRide through CSResPutRide.load. An error code from that call is passed back
    /// unchanged, and the partly loaded member remains on obj.
    /// </summary>
    private static TdrError.ErrorType load_stCSResPutRide( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResPutRide == null)
        {
            obj.stCSResPutRide = new CSResPutRide();
        }

        ret = obj.stCSResPutRide.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSSyncPutRide. When the field already holds an instance, that instance is reused and
    /// handed to load with the caller's buffer and cutVer.
    /// </summary>
    private static TdrError.ErrorType load_stCSSyncPutRide( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSSyncPutRide == null)
        {
            obj.stCSSyncPutRide = new CSSyncPutRide();
        }

        ret = obj.stCSSyncPutRide.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSReqBreedReady from srcBuf. Only this member is created or changed, and every other
    /// member of obj keeps its current value.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqBreedReady( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqBreedReady == null)
        {
            obj.stCSReqBreedReady = new CSReqBreedReady();
        }

        ret = obj.stCSReqBreedReady.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Populates stCSResBreedReady. A non-null field is never replaced here, so any other reference
    /// to that object sees the same instance that load was called on.
    /// </summary>
    private static TdrError.ErrorType load_stCSResBreedReady( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResBreedReady == null)
        {
            obj.stCSResBreedReady = new CSResBreedReady();
        }

        ret = obj.stCSResBreedReady.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqStartBreed via CSReqStartBreed.load and returns its TdrError result, which is
    /// TDR_NO_ERROR on success.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqStartBreed( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqStartBreed == null)
        {
            obj.stCSReqStartBreed = new CSReqStartBreed();
        }

        ret = obj.stCSReqStartBreed.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Handles stCSResStartBreed the same way: it creates the member lazily on null, then makes a
    /// single load call and returns any error immediately.
    /// </summary>
    private static TdrError.ErrorType load_stCSResStartBreed( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResStartBreed == null)
        {
            obj.stCSResStartBreed = new CSResStartBreed();
        }

        ret = obj.stCSResStartBreed.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqUseCrystal. cutVer goes through untouched, so any version-dependent reading
    /// happens inside CSReqUseCrystal.load.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqUseCrystal( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqUseCrystal == null)
        {
            obj.stCSReqUseCrystal = new CSReqUseCrystal();
        }

        ret = obj.stCSReqUseCrystal.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Fills stCSResUseCrystal. Because srcBuf is passed by ref, buffer changes made by
    /// CSResUseCrystal.load carry back to the caller.
    /// </summary>
    private static TdrError.ErrorType load_stCSResUseCrystal( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResUseCrystal == null)
        {
            obj.stCSResUseCrystal = new CSResUseCrystal();
        }

        ret = obj.stCSResUseCrystal.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSSyncUseCrystal, creating a CSSyncUseCrystal first if the field is null so that
    /// load is never called on a null reference.
    /// </summary>
    private static TdrError.ErrorType load_stCSSyncUseCrystal( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSSyncUseCrystal == null)
        {
            obj.stCSSyncUseCrystal = new CSSyncUseCrystal();
        }

        ret = obj.stCSSyncUseCrystal.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSReqEndBreed. The method makes no checks of its own beyond the null test, so any
    /// checking of the input is left to CSReqEndBreed.load.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqEndBreed( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqEndBreed == null)
        {
            obj.stCSReqEndBreed = new CSReqEndBreed();
        }

        ret = obj.stCSReqEndBreed.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSNotifyEndBreed and returns the error code of CSNotifyEndBreed.load as it is. Both
    /// return paths yield that same value.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifyEndBreed( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyEndBreed == null)
        {
            obj.stCSNotifyEndBreed = new CSNotifyEndBreed();
        }

        ret = obj.stCSNotifyEndBreed.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Populates stCSReqXiLianRide through CSReqXiLianRide.load, reusing an existing instance when
    /// one is already attached to obj.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqXiLianRide( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqXiLianRide == null)
        {
            obj.stCSReqXiLianRide = new CSReqXiLianRide();
        }

        ret = obj.stCSReqXiLianRide.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSResXiLianRide. If load fails, obj.stCSResXiLianRide still holds the instance that
    /// was passed to it, not null.
    /// </summary>
    private static TdrError.ErrorType load_stCSResXiLianRide( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResXiLianRide == null)
        {
            obj.stCSResXiLianRide = new CSResXiLianRide();
        }

        ret = obj.stCSResXiLianRide.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSNotifyEmperorStatus from the shared buffer with the caller's cutVer. Success is
    /// signalled by TDR_NO_ERROR.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifyEmperorStatus( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyEmperorStatus == null)
        {
            obj.stCSNotifyEmperorStatus = new CSNotifyEmperorStatus();
        }

        ret = obj.stCSNotifyEmperorStatus.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqBidEmperor, allocating a CSReqBidEmperor on first use and leaving the other
    /// members of obj untouched.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqBidEmperor( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqBidEmperor == null)
        {
            obj.stCSReqBidEmperor = new CSReqBidEmperor();
        }

        ret = obj.stCSReqBidEmperor.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Fills stCSReqSetYuXi via CSReqSetYuXi.load. The returned TdrError is exactly what that load
    /// produced.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqSetYuXi( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqSetYuXi == null)
        {
            obj.stCSReqSetYuXi = new CSReqSetYuXi();
        }

        ret = obj.stCSReqSetYuXi.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSNotifyEmpBattleStatus. A non-null field is loaded in place rather than swapped for
    /// a new object.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifyEmpBattleStatus( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyEmpBattleStatus == null)
        {
            obj.stCSNotifyEmpBattleStatus = new CSNotifyEmpBattleStatus();
        }

        ret = obj.stCSNotifyEmpBattleStatus.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSEmperorReqTaxRate. The buffer is shared by ref, so the caller continues from the
    /// state CSEmperorReqTaxRate.load leaves it in.
    /// </summary>
    private static TdrError.ErrorType load_stCSEmperorReqTaxRate( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSEmperorReqTaxRate == null)
        {
            obj.stCSEmperorReqTaxRate = new CSEmperorReqTaxRate();
        }

        ret = obj.stCSEmperorReqTaxRate.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSEmperorResTaxRate, creating it lazily. On an error the method stops and returns
    /// that code without further work.
    /// </summary>
    private static TdrError.ErrorType load_stCSEmperorResTaxRate( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSEmperorResTaxRate == null)
        {
            obj.stCSEmperorResTaxRate = new CSEmperorResTaxRate();
        }

        ret = obj.stCSEmperorResTaxRate.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Populates stCSEmperorReqModifyTaxRate through its own load, passing cutVer along unchanged.
    /// </summary>
    private static TdrError.ErrorType load_stCSEmperorReqModifyTaxRate( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSEmperorReqModifyTaxRate == null)
        {
            obj.stCSEmperorReqModifyTaxRate = new CSEmperorReqModifyTaxRate();
        }

        ret = obj.stCSEmperorReqModifyTaxRate.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqCheckBidEmperor. The null check guarantees an instance exists before load is
    /// called on it.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqCheckBidEmperor( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqCheckBidEmperor == null)
        {
            obj.stCSReqCheckBidEmperor = new CSReqCheckBidEmperor();
        }

        ret = obj.stCSReqCheckBidEmperor.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSResCheckBidEmperor and returns the result of CSResCheckBidEmperor.load, which is
    /// TDR_NO_ERROR when the read succeeds.
    /// </summary>
    private static TdrError.ErrorType load_stCSResCheckBidEmperor( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResCheckBidEmperor == null)
        {
            obj.stCSResCheckBidEmperor = new CSResCheckBidEmperor();
        }

        ret = obj.stCSResCheckBidEmperor.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSNotifySetYuXi, reusing any existing CSNotifySetYuXi so the field keeps the same
    /// object across repeated loads.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifySetYuXi( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifySetYuXi == null)
        {
            obj.stCSNotifySetYuXi = new CSNotifySetYuXi();
        }

        ret = obj.stCSNotifySetYuXi.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Fills stCSReqEmpEnterBattle. A failed load leaves the created instance in place on obj, with
    /// whatever state load gave it.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqEmpEnterBattle( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqEmpEnterBattle == null)
        {
            obj.stCSReqEmpEnterBattle = new CSReqEmpEnterBattle();
        }

        ret = obj.stCSReqEmpEnterBattle.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSNotifyCountryCarryStart from srcBuf. Only this one member is affected by the call.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifyCountryCarryStart( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyCountryCarryStart == null)
        {
            obj.stCSNotifyCountryCarryStart = new CSNotifyCountryCarryStart();
        }

        ret = obj.stCSNotifyCountryCarryStart.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSNotifyCountryCarryStop via CSNotifyCountryCarryStop.load and passes its error code
    /// straight through.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifyCountryCarryStop( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyCountryCarryStop == null)
        {
            obj.stCSNotifyCountryCarryStop = new CSNotifyCountryCarryStop();
        }

        ret = obj.stCSNotifyCountryCarryStop.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqGetCountryCarryInfo, creating the object only when the field is null.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqGetCountryCarryInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqGetCountryCarryInfo == null)
        {
            obj.stCSReqGetCountryCarryInfo = new CSReqGetCountryCarryInfo();
        }

        ret = obj.stCSReqGetCountryCarryInfo.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Populates stCSResGetCountryCarryInfo. How much of srcBuf is read, and how cutVer applies,
    /// are decided by its load method.
    /// </summary>
    private static TdrError.ErrorType load_stCSResGetCountryCarryInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResGetCountryCarryInfo == null)
        {
            obj.stCSResGetCountryCarryInfo = new CSResGetCountryCarryInfo();
        }

        ret = obj.stCSResGetCountryCarryInfo.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqApplySilverCar with the same lazy-create-then-load steps and returns the
    /// TdrError from load.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqApplySilverCar( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqApplySilverCar == null)
        {
            obj.stCSReqApplySilverCar = new CSReqApplySilverCar();
        }

        // The member is certain to be non-null at this point, because the block above assigned it
        // if it was missing.
        ret = obj.stCSReqApplySilverCar.load(ref srcBuf, cutVer);

        // Any code other than TDR_NO_ERROR ends the method here with that same code.
        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSResApplySilverCar. An existing instance is handed to load as it is, and is neither
    /// reset nor replaced here.
    /// </summary>
    private static TdrError.ErrorType load_stCSResApplySilverCar( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResApplySilverCar == null)
        {
            obj.stCSResApplySilverCar = new CSResApplySilverCar();
        }

        ret = obj.stCSResApplySilverCar.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqChangeSilverCar and returns at once if CSReqChangeSilverCar.load reports an
    /// error.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqChangeSilverCar( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqChangeSilverCar == null)
        {
            obj.stCSReqChangeSilverCar = new CSReqChangeSilverCar();
        }

        ret = obj.stCSReqChangeSilverCar.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Fills stCSResChangeSilverCar. The ref buffer lets the caller see any change load makes to
    /// srcBuf.
    /// </summary>
    private static TdrError.ErrorType load_stCSResChangeSilverCar( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResChangeSilverCar == null)
        {
            obj.stCSResChangeSilverCar = new CSResChangeSilverCar();
        }

        ret = obj.stCSResChangeSilverCar.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqTransToSilverCarOrgin, allocating a CSReqTransToSilverCarOrgin first when the
    /// field is null.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqTransToSilverCarOrgin( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqTransToSilverCarOrgin == null)
        {
            obj.stCSReqTransToSilverCarOrgin = new CSReqTransToSilverCarOrgin();
        }

        ret = obj.stCSReqTransToSilverCarOrgin.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSResTransToSilverCarOrgin. The result is the member's load error code, unchanged by
    /// this method.
    /// </summary>
    private static TdrError.ErrorType load_stCSResTransToSilverCarOrgin( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResTransToSilverCarOrgin == null)
        {
            obj.stCSResTransToSilverCarOrgin = new CSResTransToSilverCarOrgin();
        }

        ret = obj.stCSResTransToSilverCarOrgin.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSNotifyCountryCarryNextBeginTime with the caller's cutVer. No other member of obj
    /// is read or written.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifyCountryCarryNextBeginTime( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyCountryCarryNextBeginTime == null)
        {
            obj.stCSNotifyCountryCarryNextBeginTime = new CSNotifyCountryCarryNextBeginTime();
        }

        ret = obj.stCSNotifyCountryCarryNextBeginTime.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Populates stCSNotifyCanChangeSilverCar, reusing the existing object if there is one.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifyCanChangeSilverCar( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyCanChangeSilverCar == null)
        {
            obj.stCSNotifyCanChangeSilverCar = new CSNotifyCanChangeSilverCar();
        }

        ret = obj.stCSNotifyCanChangeSilverCar.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSNotifySilverCarApplyNumToday. On failure the member stays assigned rather than
    /// being set back to null.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifySilverCarApplyNumToday( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifySilverCarApplyNumToday == null)
        {
            obj.stCSNotifySilverCarApplyNumToday = new CSNotifySilverCarApplyNumToday();
        }

        ret = obj.stCSNotifySilverCarApplyNumToday.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSNotifySilverCarInfo via CSNotifySilverCarInfo.load and returns TDR_NO_ERROR only
    /// when that call does.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifySilverCarInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifySilverCarInfo == null)
        {
            obj.stCSNotifySilverCarInfo = new CSNotifySilverCarInfo();
        }

        ret = obj.stCSNotifySilverCarInfo.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqInsureSilverCar, creating it lazily so that load always has a target.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqInsureSilverCar( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqInsureSilverCar == null)
        {
            obj.stCSReqInsureSilverCar = new CSReqInsureSilverCar();
        }

        ret = obj.stCSReqInsureSilverCar.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Fills stCSResInsureSilverCar from the shared ref buffer and returns the member's own error
    /// code.
    /// </summary>
    private static TdrError.ErrorType load_stCSResInsureSilverCar( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResInsureSilverCar == null)
        {
            obj.stCSResInsureSilverCar = new CSResInsureSilverCar();
        }

        ret = obj.stCSResInsureSilverCar.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqSilverCarInfo, forwarding cutVer as received.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqSilverCarInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqSilverCarInfo == null)
        {
            obj.stCSReqSilverCarInfo = new CSReqSilverCarInfo();
        }

        ret = obj.stCSReqSilverCarInfo.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSNotifySilverCarReward. A non-null field is loaded in place.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifySilverCarReward( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifySilverCarReward == null)
        {
            obj.stCSNotifySilverCarReward = new CSNotifySilverCarReward();
        }

        ret = obj.stCSNotifySilverCarReward.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqGetKingBiaoJuTime and stops with its error code if CSReqGetKingBiaoJuTime.load
    /// fails.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqGetKingBiaoJuTime( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqGetKingBiaoJuTime == null)
        {
            obj.stCSReqGetKingBiaoJuTime = new CSReqGetKingBiaoJuTime();
        }

        ret = obj.stCSReqGetKingBiaoJuTime.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Populates stCSResGetKingBiaoJuTime, allocating it only when the field is null.
    /// </summary>
    private static TdrError.ErrorType load_stCSResGetKingBiaoJuTime( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResGetKingBiaoJuTime == null)
        {
            obj.stCSResGetKingBiaoJuTime = new CSResGetKingBiaoJuTime();
        }

        ret = obj.stCSResGetKingBiaoJuTime.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqSetKingBiaoJuTime. The buffer state left by its load is what the caller
    /// continues from.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqSetKingBiaoJuTime( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqSetKingBiaoJuTime == null)
        {
            obj.stCSReqSetKingBiaoJuTime = new CSReqSetKingBiaoJuTime();
        }

        ret = obj.stCSReqSetKingBiaoJuTime.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSResSetKingBiaoJuTime and returns whatever CSResSetKingBiaoJuTime.load reports.
    /// </summary>
    private static TdrError.ErrorType load_stCSResSetKingBiaoJuTime( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResSetKingBiaoJuTime == null)
        {
            obj.stCSResSetKingBiaoJuTime = new CSResSetKingBiaoJuTime();
        }

        ret = obj.stCSResSetKingBiaoJuTime.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqGetBiaoJuInfo. Only this member is created or modified.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqGetBiaoJuInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqGetBiaoJuInfo == null)
        {
            obj.stCSReqGetBiaoJuInfo = new CSReqGetBiaoJuInfo();
        }

        ret = obj.stCSReqGetBiaoJuInfo.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Fills stCSResGetBiaoJuInfo, reusing an existing instance and keeping it assigned even when
    /// load fails.
    /// </summary>
    private static TdrError.ErrorType load_stCSResGetBiaoJuInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResGetBiaoJuInfo == null)
        {
            obj.stCSResGetBiaoJuInfo = new CSResGetBiaoJuInfo();
        }

        ret = obj.stCSResGetBiaoJuInfo.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSReqOpenFamilyBiaoJu, creating it lazily and passing the result of load straight
    /// through.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqOpenFamilyBiaoJu( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqOpenFamilyBiaoJu == null)
        {
            obj.stCSReqOpenFamilyBiaoJu = new CSReqOpenFamilyBiaoJu();
        }

        ret = obj.stCSReqOpenFamilyBiaoJu.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSResOpenFamilyBiaoJu via its load, forwarding srcBuf by ref and cutVer unchanged.
    /// </summary>
    private static TdrError.ErrorType load_stCSResOpenFamilyBiaoJu( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResOpenFamilyBiaoJu == null)
        {
            obj.stCSResOpenFamilyBiaoJu = new CSResOpenFamilyBiaoJu();
        }

        ret = obj.stCSResOpenFamilyBiaoJu.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSNotifyBiaoshiInfo, creating a CSNotifyBiaoshiInfo first if the field is null.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifyBiaoshiInfo( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyBiaoshiInfo == null)
        {
            obj.stCSNotifyBiaoshiInfo = new CSNotifyBiaoshiInfo();
        }

        ret = obj.stCSNotifyBiaoshiInfo.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Populates stCSReqUseBiaoshiSkill and returns the TdrError from CSReqUseBiaoshiSkill.load.
    /// </summary>
    private static TdrError.ErrorType load_stCSReqUseBiaoshiSkill( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSReqUseBiaoshiSkill == null)
        {
            obj.stCSReqUseBiaoshiSkill = new CSReqUseBiaoshiSkill();
        }

        ret = obj.stCSReqUseBiaoshiSkill.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSResUseBiaoshiSkill. An error ends the method at once with that code.
    /// </summary>
    private static TdrError.ErrorType load_stCSResUseBiaoshiSkill( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSResUseBiaoshiSkill == null)
        {
            obj.stCSResUseBiaoshiSkill = new CSResUseBiaoshiSkill();
        }

        ret = obj.stCSResUseBiaoshiSkill.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Reads stCSNotifyNowCarryBiaoJuOpen, loading into the existing object when one is present.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifyNowCarryBiaoJuOpen( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        if (obj.stCSNotifyNowCarryBiaoJuOpen == null)
        {
            obj.stCSNotifyNowCarryBiaoJuOpen = new CSNotifyNowCarryBiaoJuOpen();
        }

        ret = obj.stCSNotifyNowCarryBiaoJuOpen.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        return ret;
    }

    /// <summary>
    /// Loads stCSNotifyBiaoshiSilverCarHurted with the same steps as every loader here: ensure the
    /// instance exists, call its load, and return the result.
    /// </summary>
    private static TdrError.ErrorType load_stCSNotifyBiaoshiSilverCarHurted( CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
    {
        TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

        // Skipping allocation for an existing member keeps the object identity stable when the
        // same body is loaded again.
        if (obj.stCSNotifyBiaoshiSilverCarHurted == null)
        {
            obj.stCSNotifyBiaoshiSilverCarHurted = new CSNotifyBiaoshiSilverCarHurted();
        }

        // The caller's buffer and cutVer go directly to the member's load, and this method does no
        // reading of its own.
        ret = obj.stCSNotifyBiaoshiSilverCarHurted.load(ref srcBuf, cutVer);

        if (ret != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return ret;
        }


        // Only a successful load reaches this return, so the caller receives TDR_NO_ERROR here.
        return ret;
    }
}
}
