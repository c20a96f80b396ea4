/*
 * Decodes one message body member at a time: each private static method takes a CSMsgBody, makes
 * sure one nested message field on it holds an object, and has that object read itself from the
 * shared TdrReadBuf under the given cut version. The methods share no state with each other beyond
 * the CSMsgBody passed in, and each writes exactly one field, leaving every other field as it was.
 * A field that already holds an object is reused, so decoding into the same body twice refills the
 * existing instance instead of allocating a new one. Every method returns the TdrError.ErrorType
 * from the nested unpack, where TDR_NO_ERROR means the nested read reported success.
 */
using tsf4g_tdr_csharp;
 namespace net
{
 public partial class CSMsgBody 
{
 /// <summary>
 /// Fills obj.stCSEmperorResTaxRate from srcBuf. The caller must pass a non-null obj, because the
 /// field is read first and a null obj would throw before any decoding.
 /// </summary>
 private static TdrError.ErrorType unpack_stCSEmperorResTaxRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    // A new instance is allocated only when the field is empty. An instance left from an earlier
    // decode is kept and refilled.
    if (obj.stCSEmperorResTaxRate == null) {
        obj.stCSEmperorResTaxRate = new CSEmperorResTaxRate();
    }
    // The nested unpack receives the same cutVer, so the version limit also applies to the child's
    // own fields.
    _error = obj.stCSEmperorResTaxRate.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   // Execution reaches this line only when the nested result equals TDR_NO_ERROR, so this return
   // reports success.
   return _error;
}
/// <summary>
/// Applies the same ensure-then-unpack steps to stCSReqModifyTaxRate, and returns the child's
/// status unchanged.
/// </summary>
private static TdrError.ErrorType unpack_stCSEmperorReqModifyTaxRate(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSEmperorReqModifyTaxRate == null) {
        obj.stCSEmperorReqModifyTaxRate = new CSEmperorReqModifyTaxRate();
    }
    // srcBuf is passed on by ref, so the caller sees whatever buffer reference the nested unpack
    // leaves in it.
    _error = obj.stCSEmperorReqModifyTaxRate.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqCheckBidEmperor.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqCheckBidEmperor(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    // This step must come before the unpack call, because calling unpack through a null field
    // would throw NullReferenceException instead of returning an error code.
    if (obj.stCSReqCheckBidEmperor == null) {
        obj.stCSReqCheckBidEmperor = new CSReqCheckBidEmperor();
    }
    _error = obj.stCSReqCheckBidEmperor.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResCheckBidEmperor. On success the result is TDR_NO_ERROR; otherwise it is the same
/// non-success code the child's unpack produced.
/// </summary>
private static TdrError.ErrorType unpack_stCSResCheckBidEmperor(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResCheckBidEmperor == null) {
        obj.stCSResCheckBidEmperor = new CSResCheckBidEmperor();
    }
    _error = obj.stCSResCheckBidEmperor.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Reads the stCSNotifySetYuXi member. Only this field of obj is written, so other members of the
/// body keep their earlier contents.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifySetYuXi(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifySetYuXi == null) {
        obj.stCSNotifySetYuXi = new CSNotifySetYuXi();
    }
    _error = obj.stCSNotifySetYuXi.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqEmpEnterBattle.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqEmpEnterBattle(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqEmpEnterBattle == null) {
        // The new instance is stored on obj before unpack runs, so obj keeps it even when the
        // following unpack fails partway.
        obj.stCSReqEmpEnterBattle = new CSReqEmpEnterBattle();
    }
    _error = obj.stCSReqEmpEnterBattle.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSNotifyCountryCarryStart under cutVer. A repeated decode into the same body reuses
/// the object created the first time.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifyCountryCarryStart(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifyCountryCarryStart == null) {
        obj.stCSNotifyCountryCarryStart = new CSNotifyCountryCarryStart();
    }
    _error = obj.stCSNotifyCountryCarryStart.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Works like the start notice above, but for stCSNotifyCountryCarryStop. Neither method clears the
/// other's field, so both can hold objects on one body at the same time.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifyCountryCarryStop(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifyCountryCarryStop == null) {
        obj.stCSNotifyCountryCarryStop = new CSNotifyCountryCarryStop();
    }
    _error = obj.stCSNotifyCountryCarryStop.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills the request field stCSReqGetCountryCarryInfo. The matching reply field is filled by the
/// next method, and the two fields never share an instance.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqGetCountryCarryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqGetCountryCarryInfo == null) {
        obj.stCSReqGetCountryCarryInfo = new CSReqGetCountryCarryInfo();
    }
    _error = obj.stCSReqGetCountryCarryInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResGetCountryCarryInfo. Trace: the first call on a fresh body creates one instance;
/// a second call finds it non-null and unpacks into it again, so there is still only one instance.
/// </summary>
private static TdrError.ErrorType unpack_stCSResGetCountryCarryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResGetCountryCarryInfo == null) {
        obj.stCSResGetCountryCarryInfo = new CSResGetCountryCarryInfo();
    }
    _error = obj.stCSResGetCountryCarryInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqApplySilverCar through its own unpack, giving it the same buffer and cut version
/// this method received.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqApplySilverCar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqApplySilverCar == null) {
        obj.stCSReqApplySilverCar = new CSReqApplySilverCar();
    }
    _error = obj.stCSReqApplySilverCar.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes the reply field stCSResApplySilverCar. A failing child code goes straight back to the
/// caller, with no retry or cleanup of the half-read object.
/// </summary>
private static TdrError.ErrorType unpack_stCSResApplySilverCar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResApplySilverCar == null) {
        obj.stCSResApplySilverCar = new CSResApplySilverCar();
    }
    _error = obj.stCSResApplySilverCar.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqChangeSilverCar. As in every method here, obj itself is never replaced; only its
/// field may gain a new object.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqChangeSilverCar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqChangeSilverCar == null) {
        obj.stCSReqChangeSilverCar = new CSReqChangeSilverCar();
    }
    _error = obj.stCSReqChangeSilverCar.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResChangeSilverCar, creating it on first use and returning the child's status.
/// </summary>
private static TdrError.ErrorType unpack_stCSResChangeSilverCar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResChangeSilverCar == null) {
        obj.stCSResChangeSilverCar = new CSResChangeSilverCar();
    }
    _error = obj.stCSResChangeSilverCar.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqTransToSilverCarOrgin.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqTransToSilverCarOrgin(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqTransToSilverCarOrgin == null) {
        obj.stCSReqTransToSilverCarOrgin = new CSReqTransToSilverCarOrgin();
    }
    // How many bytes the child consumes is decided entirely inside its unpack. This method adds no
    // length checks of its own.
    _error = obj.stCSReqTransToSilverCarOrgin.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResTransToSilverCarOrgin, following the same null-check, unpack and status-return
/// order as the request above.
/// </summary>
private static TdrError.ErrorType unpack_stCSResTransToSilverCarOrgin(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResTransToSilverCarOrgin == null) {
        obj.stCSResTransToSilverCarOrgin = new CSResTransToSilverCarOrgin();
    }
    _error = obj.stCSResTransToSilverCarOrgin.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSNotifyCountryCarryNextBeginTime from srcBuf under cutVer.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifyCountryCarryNextBeginTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifyCountryCarryNextBeginTime == null) {
        obj.stCSNotifyCountryCarryNextBeginTime = new CSNotifyCountryCarryNextBeginTime();
    }
    // Any failure here surfaces only as the returned code. Nothing is logged or thrown by this
    // method.
    _error = obj.stCSNotifyCountryCarryNextBeginTime.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSNotifyCanChangeSilverCar, allocating it only if the field is still null.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifyCanChangeSilverCar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifyCanChangeSilverCar == null) {
        obj.stCSNotifyCanChangeSilverCar = new CSNotifyCanChangeSilverCar();
    }
    _error = obj.stCSNotifyCanChangeSilverCar.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSNotifySilverCarApplyNumToday. Any value already in the existing instance stays until
/// the child's unpack writes over it.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifySilverCarApplyNumToday(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifySilverCarApplyNumToday == null) {
        obj.stCSNotifySilverCarApplyNumToday = new CSNotifySilverCarApplyNumToday();
    }
    _error = obj.stCSNotifySilverCarApplyNumToday.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSNotifySilverCarInfo and returns the nested status unchanged.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifySilverCarInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifySilverCarInfo == null) {
        obj.stCSNotifySilverCarInfo = new CSNotifySilverCarInfo();
    }
    _error = obj.stCSNotifySilverCarInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqInsureSilverCar. The reply to it is read by the next method into a separate field.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqInsureSilverCar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqInsureSilverCar == null) {
        obj.stCSReqInsureSilverCar = new CSReqInsureSilverCar();
    }
    _error = obj.stCSReqInsureSilverCar.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResInsureSilverCar, creating the object on first use.
/// </summary>
private static TdrError.ErrorType unpack_stCSResInsureSilverCar(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResInsureSilverCar == null) {
        obj.stCSResInsureSilverCar = new CSResInsureSilverCar();
    }
    // Because this method returns the nested status directly, callers can tell only success or the
    // child's own code; no extra code is added here.
    _error = obj.stCSResInsureSilverCar.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqSilverCarInfo, reusing any instance already on obj.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqSilverCarInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqSilverCarInfo == null) {
        obj.stCSReqSilverCarInfo = new CSReqSilverCarInfo();
    }
    _error = obj.stCSReqSilverCarInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSNotifySilverCarReward. This field is written only by this method within this partial
/// class.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifySilverCarReward(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifySilverCarReward == null) {
        obj.stCSNotifySilverCarReward = new CSNotifySilverCarReward();
    }
    _error = obj.stCSNotifySilverCarReward.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqGetKingBiaoJuTime under the caller's cutVer.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqGetKingBiaoJuTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqGetKingBiaoJuTime == null) {
        obj.stCSReqGetKingBiaoJuTime = new CSReqGetKingBiaoJuTime();
    }
    _error = obj.stCSReqGetKingBiaoJuTime.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResGetKingBiaoJuTime. Its request counterpart in the method above is left untouched.
/// </summary>
private static TdrError.ErrorType unpack_stCSResGetKingBiaoJuTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResGetKingBiaoJuTime == null) {
        obj.stCSResGetKingBiaoJuTime = new CSResGetKingBiaoJuTime();
    }
    _error = obj.stCSResGetKingBiaoJuTime.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqSetKingBiaoJuTime, allocating it only when the field is null.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqSetKingBiaoJuTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqSetKingBiaoJuTime == null) {
        obj.stCSReqSetKingBiaoJuTime = new CSReqSetKingBiaoJuTime();
    }
    _error = obj.stCSReqSetKingBiaoJuTime.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResSetKingBiaoJuTime and passes back whatever status its unpack reports.
/// </summary>
private static TdrError.ErrorType unpack_stCSResSetKingBiaoJuTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResSetKingBiaoJuTime == null) {
        obj.stCSResSetKingBiaoJuTime = new CSResSetKingBiaoJuTime();
    }
    _error = obj.stCSResSetKingBiaoJuTime.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqGetBiaoJuInfo from the shared buffer.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqGetBiaoJuInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqGetBiaoJuInfo == null) {
        obj.stCSReqGetBiaoJuInfo = new CSReqGetBiaoJuInfo();
    }
    _error = obj.stCSReqGetBiaoJuInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResGetBiaoJuInfo.
/// </summary>
private static TdrError.ErrorType unpack_stCSResGetBiaoJuInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResGetBiaoJuInfo == null) {
        obj.stCSResGetBiaoJuInfo = new CSResGetBiaoJuInfo();
    }
    // The child reads from the same srcBuf passed down the call chain, so its reads continue from
    // wherever earlier reads on that buffer stopped.
    _error = obj.stCSResGetBiaoJuInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqOpenFamilyBiaoJu, creating the instance on first use.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqOpenFamilyBiaoJu(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqOpenFamilyBiaoJu == null) {
        obj.stCSReqOpenFamilyBiaoJu = new CSReqOpenFamilyBiaoJu();
    }
    _error = obj.stCSReqOpenFamilyBiaoJu.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResOpenFamilyBiaoJu and returns its unpack status unchanged.
/// </summary>
private static TdrError.ErrorType unpack_stCSResOpenFamilyBiaoJu(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResOpenFamilyBiaoJu == null) {
        obj.stCSResOpenFamilyBiaoJu = new CSResOpenFamilyBiaoJu();
    }
    _error = obj.stCSResOpenFamilyBiaoJu.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSNotifyBiaoshiInfo, keeping any instance already attached to obj.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifyBiaoshiInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifyBiaoshiInfo == null) {
        obj.stCSNotifyBiaoshiInfo = new CSNotifyBiaoshiInfo();
    }
    _error = obj.stCSNotifyBiaoshiInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqUseBiaoshiSkill.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqUseBiaoshiSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqUseBiaoshiSkill == null) {
        obj.stCSReqUseBiaoshiSkill = new CSReqUseBiaoshiSkill();
    }
    _error = obj.stCSReqUseBiaoshiSkill.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResUseBiaoshiSkill. On TDR_NO_ERROR the field holds the freshly read reply; on any
/// other code its contents are whatever the child managed to write.
/// </summary>
private static TdrError.ErrorType unpack_stCSResUseBiaoshiSkill(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResUseBiaoshiSkill == null) {
        obj.stCSResUseBiaoshiSkill = new CSResUseBiaoshiSkill();
    }
    _error = obj.stCSResUseBiaoshiSkill.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSNotifyNowCarryBiaoJuOpen from srcBuf under cutVer.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifyNowCarryBiaoJuOpen(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifyNowCarryBiaoJuOpen == null) {
        obj.stCSNotifyNowCarryBiaoJuOpen = new CSNotifyNowCarryBiaoJuOpen();
    }
    _error = obj.stCSNotifyNowCarryBiaoJuOpen.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSNotifyBiaoshiSilverCarHurted, creating it if the field is empty.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifyBiaoshiSilverCarHurted(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifyBiaoshiSilverCarHurted == null) {
        obj.stCSNotifyBiaoshiSilverCarHurted = new CSNotifyBiaoshiSilverCarHurted();
    }
    _error = obj.stCSNotifyBiaoshiSilverCarHurted.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqGetGuaJiMultiExpTime.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqGetGuaJiMultiExpTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqGetGuaJiMultiExpTime == null) {
        obj.stCSReqGetGuaJiMultiExpTime = new CSReqGetGuaJiMultiExpTime();
    }
    _error = obj.stCSReqGetGuaJiMultiExpTime.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResGetGuaJiMultiExpTime and returns the nested status.
/// </summary>
private static TdrError.ErrorType unpack_stCSResGetGuaJiMultiExpTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResGetGuaJiMultiExpTime == null) {
        obj.stCSResGetGuaJiMultiExpTime = new CSResGetGuaJiMultiExpTime();
    }
    _error = obj.stCSResGetGuaJiMultiExpTime.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// The field here is stNotifyMultiExpRemainTime, without the CS prefix, yet it holds a
/// CSNotifyMultiExpRemainTime. Renaming either side means changing every reference in this method.
/// </summary>
private static TdrError.ErrorType unpack_stNotifyMultiExpRemainTime(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stNotifyMultiExpRemainTime == null) {
        obj.stNotifyMultiExpRemainTime = new CSNotifyMultiExpRemainTime();
    }
    _error = obj.stNotifyMultiExpRemainTime.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stReqEnterGuaJiMap, a field named without the CS prefix that holds a CSReqEnterGuaJiMap.
/// </summary>
private static TdrError.ErrorType unpack_stReqEnterGuaJiMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stReqEnterGuaJiMap == null) {
        obj.stReqEnterGuaJiMap = new CSReqEnterGuaJiMap();
    }
    _error = obj.stReqEnterGuaJiMap.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stReqLeaveGuaJiMap, creating a CSReqLeaveGuaJiMap on first use.
/// </summary>
private static TdrError.ErrorType unpack_stReqLeaveGuaJiMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stReqLeaveGuaJiMap == null) {
        obj.stReqLeaveGuaJiMap = new CSReqLeaveGuaJiMap();
    }
    _error = obj.stReqLeaveGuaJiMap.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes the reply field stResLeaveGuaJiMap, which is separate from the request field filled by
/// the method above.
/// </summary>
private static TdrError.ErrorType unpack_stResLeaveGuaJiMap(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stResLeaveGuaJiMap == null) {
        obj.stResLeaveGuaJiMap = new CSResLeaveGuaJiMap();
    }
    _error = obj.stResLeaveGuaJiMap.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stReqGetDuoShuCountryInfo, keeping an existing instance if there is one.
/// </summary>
private static TdrError.ErrorType unpack_stReqGetDuoShuCountryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stReqGetDuoShuCountryInfo == null) {
        obj.stReqGetDuoShuCountryInfo = new CSReqGetDuoShuCountryInfo();
    }
    _error = obj.stReqGetDuoShuCountryInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stResGetDuoShuCountryInfo and returns the child's status.
/// </summary>
private static TdrError.ErrorType unpack_stResGetDuoShuCountryInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stResGetDuoShuCountryInfo == null) {
        obj.stResGetDuoShuCountryInfo = new CSResGetDuoShuCountryInfo();
    }
    _error = obj.stResGetDuoShuCountryInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stReqGetSpaInfo, allocating a CSReqGetSpaInfo only when needed.
/// </summary>
private static TdrError.ErrorType unpack_stReqGetSpaInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stReqGetSpaInfo == null) {
        obj.stReqGetSpaInfo = new CSReqGetSpaInfo();
    }
    _error = obj.stReqGetSpaInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stReqLeaveSpa. In this file the spa fields appear only as requests; no reply field is
/// decoded here.
/// </summary>
private static TdrError.ErrorType unpack_stReqLeaveSpa(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stReqLeaveSpa == null) {
        obj.stReqLeaveSpa = new CSReqLeaveSpa();
    }
    _error = obj.stReqLeaveSpa.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqGetActitivyPointInfo, whose field and type names are spelled as they stand and must
/// match exactly.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqGetActitivyPointInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqGetActitivyPointInfo == null) {
        obj.stCSReqGetActitivyPointInfo = new CSReqGetActitivyPointInfo();
    }
    _error = obj.stCSReqGetActitivyPointInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResGetActivityPointInfo. Its spelling differs from the request field above, so the
/// two names are not interchangeable.
/// </summary>
private static TdrError.ErrorType unpack_stCSResGetActivityPointInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResGetActivityPointInfo == null) {
        obj.stCSResGetActivityPointInfo = new CSResGetActivityPointInfo();
    }
    _error = obj.stCSResGetActivityPointInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqGetActivityPointGift.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqGetActivityPointGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqGetActivityPointGift == null) {
        obj.stCSReqGetActivityPointGift = new CSReqGetActivityPointGift();
    }
    _error = obj.stCSReqGetActivityPointGift.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResGetActivityPointGift, creating it on first use and returning its unpack status.
/// </summary>
private static TdrError.ErrorType unpack_stCSResGetActivityPointGift(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResGetActivityPointGift == null) {
        obj.stCSResGetActivityPointGift = new CSResGetActivityPointGift();
    }
    _error = obj.stCSResGetActivityPointGift.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSNotifyDuoShuData from srcBuf under cutVer.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifyDuoShuData(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifyDuoShuData == null) {
        obj.stCSNotifyDuoShuData = new CSNotifyDuoShuData();
    }
    _error = obj.stCSNotifyDuoShuData.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSNotifyDuoShuOver. This field is independent of stCSNotifyDuoShuData, so both can be
/// set on one body.
/// </summary>
private static TdrError.ErrorType unpack_stCSNotifyDuoShuOver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSNotifyDuoShuOver == null) {
        obj.stCSNotifyDuoShuOver = new CSNotifyDuoShuOver();
    }
    _error = obj.stCSNotifyDuoShuOver.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Fills stCSReqGetAllActkillInfo, reusing any instance already present.
/// </summary>
private static TdrError.ErrorType unpack_stCSReqGetAllActkillInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSReqGetAllActkillInfo == null) {
        obj.stCSReqGetAllActkillInfo = new CSReqGetAllActkillInfo();
    }
    _error = obj.stCSReqGetAllActkillInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   return _error;
}
/// <summary>
/// Decodes stCSResGetAllActkillInfo, the last member handled here, by the same ensure-then-unpack
/// steps.
/// </summary>
private static TdrError.ErrorType unpack_stCSResGetAllActkillInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer) {
    TdrError.ErrorType _error = TdrError.ErrorType.TDR_NO_ERROR;
    if (obj.stCSResGetAllActkillInfo == null) {
        obj.stCSResGetAllActkillInfo = new CSResGetAllActkillInfo();
    }
    _error = obj.stCSResGetAllActkillInfo.unpack(ref srcBuf, cutVer);
       if (_error != TdrError.ErrorType.TDR_NO_ERROR) {
           return _error;
       }
   // At this point the nested unpack reported TDR_NO_ERROR, so the field now holds the decoded
   // reply.
   return _error;
}
}
}
