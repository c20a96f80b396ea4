/*
 * Gives CSMsgBody one static helper per message-body member. Each helper makes sure that member
 * holds an object, then asks the object to initialise itself through its own construct() call.
 * Every helper takes the same path: it tests the field on the passed-in body for null, allocates a
 * fresh instance of the field's declared type only when the field is null, calls construct() on
 * whatever instance the field now holds, and hands the resulting TdrError.ErrorType back
 * unchanged. Each helper reads and writes only the one field of obj named after it, and none calls
 * another helper. The helpers are private static members of the partial class, so only code inside
 * CSMsgBody can reach them.
 */
namespace net 
{
public  partial class CSMsgBody
{
    /// <summary>
    /// Needs a non-null obj, since reading obj.stCSReqCancelConsignmentItem on a null reference
    /// throws NullReferenceException before any error code exists.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqCancelConsignmentItem(CSMsgBody obj)
    {
        // Set to TDR_NO_ERROR here but always overwritten by the child's result below, so this
        // starting value never reaches the caller on its own.
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // An instance already in the field is kept, not replaced, so construct() runs on whatever
        // object a caller may have stored there earlier.
        if (obj.stCSReqCancelConsignmentItem == null)
        {
            obj.stCSReqCancelConsignmentItem = new CSReqCancelConsignmentItem();
        }
        // Trace with the field null: a new object is made, its construct() reports, say,
        // TDR_NO_ERROR, and that same value is what this method returns.
        iRet = obj.stCSReqCancelConsignmentItem.construct();
        // The early return and the final return hand back the same iRet, so the caller always sees
        // exactly the child's code.
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The field is assigned before construct() runs, so when construct() reports an error the new
    /// CSResCancelConsignmentItem still stays in obj.
    /// </summary>
    static TdrError.ErrorType construct_stCSResCancelConsignmentItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResCancelConsignmentItem == null)
        {
            obj.stCSResCancelConsignmentItem = new CSResCancelConsignmentItem();
        }
        iRet = obj.stCSResCancelConsignmentItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// There is no rollback on failure: a CSReqBuyBackItemInfo created here remains in obj even if
    /// its construct() returns an error code.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqBuyBackItemInfo(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqBuyBackItemInfo == null)
        {
            obj.stCSReqBuyBackItemInfo = new CSReqBuyBackItemInfo();
        }
        iRet = obj.stCSReqBuyBackItemInfo.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Keeps no state of its own; a second call finds the field set and simply re-runs construct()
    /// on the instance from the first call.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyBuyBackItemInfo(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyBuyBackItemInfo == null)
        {
            obj.stCSNotifyBuyBackItemInfo = new CSNotifyBuyBackItemInfo();
        }
        iRet = obj.stCSNotifyBuyBackItemInfo.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The only code this can return is the one CSReqSellItemToBindSilver.construct() produced; it
    /// adds no error values of its own.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqSellItemToBindSilver(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqSellItemToBindSilver == null)
        {
            // Built with the parameterless constructor; nothing from obj is passed into the new
            // member.
            obj.stCSReqSellItemToBindSilver = new CSReqSellItemToBindSilver();
        }
        iRet = obj.stCSReqSellItemToBindSilver.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Touches only obj.stCSReqBuyBackItem; no other member of obj is read or written here.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqBuyBackItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqBuyBackItem == null)
        {
            obj.stCSReqBuyBackItem = new CSReqBuyBackItem();
        }
        iRet = obj.stCSReqBuyBackItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The result is TDR_NO_ERROR exactly when the child's construct() reports TDR_NO_ERROR; any
    /// other child code is passed through unchanged.
    /// </summary>
    static TdrError.ErrorType construct_stCSResSellItemToBindSilver(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResSellItemToBindSilver == null)
        {
            obj.stCSResSellItemToBindSilver = new CSResSellItemToBindSilver();
        }
        iRet = obj.stCSResSellItemToBindSilver.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// With obj.stCSResBuyBackItem already set, the allocation is skipped and only construct()
    /// runs, so reusing a body does not allocate a new member.
    /// </summary>
    static TdrError.ErrorType construct_stCSResBuyBackItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResBuyBackItem == null)
        {
            obj.stCSResBuyBackItem = new CSResBuyBackItem();
        }
        iRet = obj.stCSResBuyBackItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// A null obj is not handled: the field access throws before CSReqInstantBuyItem is ever
    /// created.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqInstantBuyItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqInstantBuyItem == null)
        {
            obj.stCSReqInstantBuyItem = new CSReqInstantBuyItem();
        }
        iRet = obj.stCSReqInstantBuyItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Allocates CSReqGetMallItemPrice if it is missing, then returns what its construct() reports.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetMallItemPrice(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetMallItemPrice == null)
        {
            obj.stCSReqGetMallItemPrice = new CSReqGetMallItemPrice();
        }
        iRet = obj.stCSReqGetMallItemPrice.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Leaves obj.stCSRspGetMallItemPrice non-null on every normal return, whether the child
    /// reported success or not.
    /// </summary>
    static TdrError.ErrorType construct_stCSRspGetMallItemPrice(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspGetMallItemPrice == null)
        {
            obj.stCSRspGetMallItemPrice = new CSRspGetMallItemPrice();
        }
        iRet = obj.stCSRspGetMallItemPrice.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// An error from CSReqOpenExchangeTag.construct() is not logged or converted here; the caller
    /// has to inspect the returned value.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqOpenExchangeTag(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqOpenExchangeTag == null)
        {
            obj.stCSReqOpenExchangeTag = new CSReqOpenExchangeTag();
        }
        iRet = obj.stCSReqOpenExchangeTag.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Mutates obj in place and returns only a status code; the constructed member is reached
    /// through obj.stCSResOpenExchangeTag afterwards.
    /// </summary>
    static TdrError.ErrorType construct_stCSResOpenExchangeTag(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResOpenExchangeTag == null)
        {
            obj.stCSResOpenExchangeTag = new CSResOpenExchangeTag();
        }
        iRet = obj.stCSResOpenExchangeTag.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Private static, so it can only be reached from code inside CSMsgBody, which passes the body
    /// to act on as obj.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqExchangeItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        // Checking for null first lets this helper be called on a body that was built empty as
        // well as on one already populated.
        if (obj.stCSReqExchangeItem == null)
        {
            obj.stCSReqExchangeItem = new CSReqExchangeItem();
        }
        iRet = obj.stCSReqExchangeItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Example: with the field null and construct() returning a non-success code, the body ends up
    /// holding a new CSResExchangeItem and the method returns that code.
    /// </summary>
    static TdrError.ErrorType construct_stCSResExchangeItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResExchangeItem == null)
        {
            obj.stCSResExchangeItem = new CSResExchangeItem();
        }
        iRet = obj.stCSResExchangeItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Nothing here depends on whether the other members of obj are set; only
    /// obj.stCSReqCheckIfCanExchange is examined.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqCheckIfCanExchange(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqCheckIfCanExchange == null)
        {
            obj.stCSReqCheckIfCanExchange = new CSReqCheckIfCanExchange();
        }
        iRet = obj.stCSReqCheckIfCanExchange.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Creates CSResCheckIfCanExchange only when it is absent, then always delegates initialisation
    /// to that instance's construct().
    /// </summary>
    static TdrError.ErrorType construct_stCSResCheckIfCanExchange(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResCheckIfCanExchange == null)
        {
            obj.stCSResCheckIfCanExchange = new CSResCheckIfCanExchange();
        }
        iRet = obj.stCSResCheckIfCanExchange.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Duplicate calls do not re-allocate: only the first call with a null field creates
    /// CSReqSearchConsignmentName.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqSearchConsignmentName(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqSearchConsignmentName == null)
        {
            obj.stCSReqSearchConsignmentName = new CSReqSearchConsignmentName();
        }
        iRet = obj.stCSReqSearchConsignmentName.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// An exception thrown by the child's construct() is not caught here and propagates to the
    /// caller, with the new instance already stored.
    /// </summary>
    static TdrError.ErrorType construct_stCSResSearchConsignmentName(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResSearchConsignmentName == null)
        {
            obj.stCSResSearchConsignmentName = new CSResSearchConsignmentName();
        }
        iRet = obj.stCSResSearchConsignmentName.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Ensures obj.stCSReqGetAllConsignment exists, then reports the outcome of its construct().
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetAllConsignment(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetAllConsignment == null)
        {
            obj.stCSReqGetAllConsignment = new CSReqGetAllConsignment();
        }
        iRet = obj.stCSReqGetAllConsignment.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The returned code comes straight from CSResGetAllConsignment.construct(); TDR_NO_ERROR means
    /// that child reported success.
    /// </summary>
    static TdrError.ErrorType construct_stCSResGetAllConsignment(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetAllConsignment == null)
        {
            obj.stCSResGetAllConsignment = new CSResGetAllConsignment();
        }
        iRet = obj.stCSResGetAllConsignment.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Creates CSReqGetMoneyConsignmentAddInfo on demand; an instance supplied earlier by the
    /// caller is reused as is.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetMoneyConsignmentAddInfo(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetMoneyConsignmentAddInfo == null)
        {
            obj.stCSReqGetMoneyConsignmentAddInfo = new CSReqGetMoneyConsignmentAddInfo();
        }
        iRet = obj.stCSReqGetMoneyConsignmentAddInfo.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The caller decides what to do on failure; this helper only forwards the code from
    /// CSRspGetMoneyConsignmentAddInfo.construct().
    /// </summary>
    static TdrError.ErrorType construct_stCSRspGetMoneyConsignmentAddInfo(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspGetMoneyConsignmentAddInfo == null)
        {
            obj.stCSRspGetMoneyConsignmentAddInfo = new CSRspGetMoneyConsignmentAddInfo();
        }
        iRet = obj.stCSRspGetMoneyConsignmentAddInfo.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// obj must not be null, because the first statement that uses it dereferences it to read
    /// stCSReqAddConsignmentMoney.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqAddConsignmentMoney(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqAddConsignmentMoney == null)
        {
            obj.stCSReqAddConsignmentMoney = new CSReqAddConsignmentMoney();
        }
        iRet = obj.stCSReqAddConsignmentMoney.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// After a normal return, obj.stCSRspAddConsignmentMoney refers to the instance that
    /// construct() was run on.
    /// </summary>
    static TdrError.ErrorType construct_stCSRspAddConsignmentMoney(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspAddConsignmentMoney == null)
        {
            obj.stCSRspAddConsignmentMoney = new CSRspAddConsignmentMoney();
        }
        iRet = obj.stCSRspAddConsignmentMoney.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// For a body whose field is already set, this reduces to a single construct() call on
    /// CSReqFilterMoneyConsignment.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqFilterMoneyConsignment(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFilterMoneyConsignment == null)
        {
            obj.stCSReqFilterMoneyConsignment = new CSReqFilterMoneyConsignment();
        }
        iRet = obj.stCSReqFilterMoneyConsignment.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Returns the child's TdrError.ErrorType unaltered, so success here is TDR_NO_ERROR and
    /// nothing else.
    /// </summary>
    static TdrError.ErrorType construct_stCSRspFilterMoneyConsignment(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspFilterMoneyConsignment == null)
        {
            obj.stCSRspFilterMoneyConsignment = new CSRspFilterMoneyConsignment();
        }
        iRet = obj.stCSRspFilterMoneyConsignment.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Allocation happens at most once per body for this member, because later calls find the field
    /// non-null.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqBuyMoneyConsignment(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqBuyMoneyConsignment == null)
        {
            obj.stCSReqBuyMoneyConsignment = new CSReqBuyMoneyConsignment();
        }
        iRet = obj.stCSReqBuyMoneyConsignment.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// A failure in CSRspBuyMoneyConsignment.construct() reaches the caller as the returned code,
    /// which this helper passes on without changing it.
    /// </summary>
    static TdrError.ErrorType construct_stCSRspBuyMoneyConsignment(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspBuyMoneyConsignment == null)
        {
            obj.stCSRspBuyMoneyConsignment = new CSRspBuyMoneyConsignment();
        }
        iRet = obj.stCSRspBuyMoneyConsignment.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Works on one field only, obj.stCSReqRoleConsignmentMoney, and leaves every other member of
    /// the body untouched.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqRoleConsignmentMoney(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqRoleConsignmentMoney == null)
        {
            obj.stCSReqRoleConsignmentMoney = new CSReqRoleConsignmentMoney();
        }
        iRet = obj.stCSReqRoleConsignmentMoney.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The new CSRspRoleConsignmentMoney is stored before construct() runs, so even a failed
    /// construct() leaves the field set.
    /// </summary>
    static TdrError.ErrorType construct_stCSRspRoleConsignmentMoney(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspRoleConsignmentMoney == null)
        {
            obj.stCSRspRoleConsignmentMoney = new CSRspRoleConsignmentMoney();
        }
        iRet = obj.stCSRspRoleConsignmentMoney.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The initial TDR_NO_ERROR in iRet is always replaced by the assignment from construct()
    /// below.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqCancelConsignmentMoney(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqCancelConsignmentMoney == null)
        {
            obj.stCSReqCancelConsignmentMoney = new CSReqCancelConsignmentMoney();
        }
        iRet = obj.stCSReqCancelConsignmentMoney.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Applies the same create-if-null-then-construct sequence as its request counterpart, here to
    /// obj.stCSRspCancelConsignmentMoney.
    /// </summary>
    static TdrError.ErrorType construct_stCSRspCancelConsignmentMoney(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspCancelConsignmentMoney == null)
        {
            obj.stCSRspCancelConsignmentMoney = new CSRspCancelConsignmentMoney();
        }
        iRet = obj.stCSRspCancelConsignmentMoney.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Pairs with construct_stCSReqInstantBuyItem above; the two touch different fields and can be
    /// called in either order.
    /// </summary>
    static TdrError.ErrorType construct_stCSRspInstantBuyItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspInstantBuyItem == null)
        {
            obj.stCSRspInstantBuyItem = new CSRspInstantBuyItem();
        }
        iRet = obj.stCSRspInstantBuyItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// If the caller already assigned a CSReqMallItemTabInfo, that object is constructed in place
    /// instead of being discarded.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqMallItemTabInfo(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqMallItemTabInfo == null)
        {
            obj.stCSReqMallItemTabInfo = new CSReqMallItemTabInfo();
        }
        iRet = obj.stCSReqMallItemTabInfo.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The error path and the success path both return iRet; the if only makes the failure exit
    /// explicit.
    /// </summary>
    static TdrError.ErrorType construct_stCSRspMallItemTabInfo(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSRspMallItemTabInfo == null)
        {
            obj.stCSRspMallItemTabInfo = new CSRspMallItemTabInfo();
        }
        iRet = obj.stCSRspMallItemTabInfo.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// A null body throws NullReferenceException at the null check; a null field is the case this
    /// method handles.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetVirDressList(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetVirDressList == null)
        {
            obj.stCSReqGetVirDressList = new CSReqGetVirDressList();
        }
        iRet = obj.stCSReqGetVirDressList.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Ensures obj.stCSResGetVirDressList exists and returns the status its construct() reports,
    /// with no extra validation.
    /// </summary>
    static TdrError.ErrorType construct_stCSResGetVirDressList(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetVirDressList == null)
        {
            obj.stCSResGetVirDressList = new CSResGetVirDressList();
        }
        iRet = obj.stCSResGetVirDressList.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Example: a second call on the same body skips the new, runs construct() again on the
    /// existing CSReqGetDressItemList, and returns that run's code.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetDressItemList(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetDressItemList == null)
        {
            obj.stCSReqGetDressItemList = new CSReqGetDressItemList();
        }
        iRet = obj.stCSReqGetDressItemList.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Nothing is returned besides the status; callers read the member back from
    /// obj.stCSResGetDressItemList.
    /// </summary>
    static TdrError.ErrorType construct_stCSResGetDressItemList(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetDressItemList == null)
        {
            obj.stCSResGetDressItemList = new CSResGetDressItemList();
        }
        iRet = obj.stCSResGetDressItemList.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The member is created with its parameterless constructor, and its own construct() then
    /// carries out any further initialisation.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqBuyDressItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqBuyDressItem == null)
        {
            obj.stCSReqBuyDressItem = new CSReqBuyDressItem();
        }
        iRet = obj.stCSReqBuyDressItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Failure is reported only through the return value; the field is not reset to null when
    /// construct() fails.
    /// </summary>
    static TdrError.ErrorType construct_stCSResBuyDressItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResBuyDressItem == null)
        {
            obj.stCSResBuyDressItem = new CSResBuyDressItem();
        }
        iRet = obj.stCSResBuyDressItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Handles obj.stCSNotifyCanLvlupDressItem the same way the request and response helpers handle
    /// theirs: create if null, then construct.
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyCanLvlupDressItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyCanLvlupDressItem == null)
        {
            obj.stCSNotifyCanLvlupDressItem = new CSNotifyCanLvlupDressItem();
        }
        iRet = obj.stCSNotifyCanLvlupDressItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Returns TDR_NO_ERROR only when CSReqIxdefenUpDressItem.construct() does; any other value is
    /// the child's own.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqIxdefenUpDressItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqIxdefenUpDressItem == null)
        {
            obj.stCSReqIxdefenUpDressItem = new CSReqIxdefenUpDressItem();
        }
        iRet = obj.stCSReqIxdefenUpDressItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Reusing a populated body leaves the same CSResIxdefenUpDressItem object in place; only its
    /// construct() is repeated.
    /// </summary>
    static TdrError.ErrorType construct_stCSResIxdefenUpDressItem(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResIxdefenUpDressItem == null)
        {
            obj.stCSResIxdefenUpDressItem = new CSResIxdefenUpDressItem();
        }
        iRet = obj.stCSResIxdefenUpDressItem.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// No argument besides obj is needed, because the member's type is fixed by the field and built
    /// with new.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqDressWardrobeAttr(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqDressWardrobeAttr == null)
        {
            obj.stCSReqDressWardrobeAttr = new CSReqDressWardrobeAttr();
        }
        iRet = obj.stCSReqDressWardrobeAttr.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The field assignment precedes construct(), so an exception from construct() still leaves the
    /// new CSResDressWardrobeAttr stored in obj.
    /// </summary>
    static TdrError.ErrorType construct_stCSResDressWardrobeAttr(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResDressWardrobeAttr == null)
        {
            obj.stCSResDressWardrobeAttr = new CSResDressWardrobeAttr();
        }
        iRet = obj.stCSResDressWardrobeAttr.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The status flows one way, from CSReqUsedDressItemList.construct() to iRet to the caller, and
    /// no branch changes it.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqUsedDressItemList(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqUsedDressItemList == null)
        {
            obj.stCSReqUsedDressItemList = new CSReqUsedDressItemList();
        }
        iRet = obj.stCSReqUsedDressItemList.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Because allocation is guarded, this helper never overwrites obj.stCSResUsedDressItemList
    /// once it holds an object.
    /// </summary>
    static TdrError.ErrorType construct_stCSResUsedDressItemList(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResUsedDressItemList == null)
        {
            obj.stCSResUsedDressItemList = new CSResUsedDressItemList();
        }
        iRet = obj.stCSResUsedDressItemList.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Acts only on obj.stCSReqMilitaryLevelUp; the helper below handles the matching response
    /// member separately.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqMilitaryLevelUp(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqMilitaryLevelUp == null)
        {
            obj.stCSReqMilitaryLevelUp = new CSReqMilitaryLevelUp();
        }
        iRet = obj.stCSReqMilitaryLevelUp.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Example: with the field already set and construct() returning TDR_NO_ERROR, nothing is
    /// allocated and the result is TDR_NO_ERROR.
    /// </summary>
    static TdrError.ErrorType construct_stCSResMilitaryLevelUp(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResMilitaryLevelUp == null)
        {
            obj.stCSResMilitaryLevelUp = new CSResMilitaryLevelUp();
        }
        iRet = obj.stCSResMilitaryLevelUp.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Needs obj to be non-null; otherwise the very first field read throws.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetMilitaryAward(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetMilitaryAward == null)
        {
            obj.stCSReqGetMilitaryAward = new CSReqGetMilitaryAward();
        }
        iRet = obj.stCSReqGetMilitaryAward.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// After a normal return, obj.stCSResGetMilitaryAward holds the instance whose construct()
    /// status is being returned.
    /// </summary>
    static TdrError.ErrorType construct_stCSResGetMilitaryAward(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetMilitaryAward == null)
        {
            obj.stCSResGetMilitaryAward = new CSResGetMilitaryAward();
        }
        iRet = obj.stCSResGetMilitaryAward.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Adds no checks of its own beyond the null test; any further checks are left to
    /// CSReqGetMilitaryAwardStatus.construct().
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetMilitaryAwardStatus(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetMilitaryAwardStatus == null)
        {
            obj.stCSReqGetMilitaryAwardStatus = new CSReqGetMilitaryAwardStatus();
        }
        iRet = obj.stCSReqGetMilitaryAwardStatus.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// On a non-success code the early return exits with that code, which is the same value the
    /// final return would give.
    /// </summary>
    static TdrError.ErrorType construct_stCSResGetMilitaryAwardStatus(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetMilitaryAwardStatus == null)
        {
            obj.stCSResGetMilitaryAwardStatus = new CSResGetMilitaryAwardStatus();
        }
        iRet = obj.stCSResGetMilitaryAwardStatus.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Creates CSReqBurnMilitaryArmMerit only when it is missing and reports its construct()
    /// result, leaving other fields of obj as they were.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqBurnMilitaryArmMerit(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqBurnMilitaryArmMerit == null)
        {
            obj.stCSReqBurnMilitaryArmMerit = new CSReqBurnMilitaryArmMerit();
        }
        iRet = obj.stCSReqBurnMilitaryArmMerit.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// A failed construct() is not retried; the code from the single call is returned at once.
    /// </summary>
    static TdrError.ErrorType construct_stCSResBurnMilitaryArmMerit(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResBurnMilitaryArmMerit == null)
        {
            obj.stCSResBurnMilitaryArmMerit = new CSResBurnMilitaryArmMerit();
        }
        iRet = obj.stCSResBurnMilitaryArmMerit.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Repeated calls re-run construct() on the same CSReqGetArmMeritThreshold rather than building
    /// a new one.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetArmMeritThreshold(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetArmMeritThreshold == null)
        {
            obj.stCSReqGetArmMeritThreshold = new CSReqGetArmMeritThreshold();
        }
        iRet = obj.stCSReqGetArmMeritThreshold.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The return value is the child's status, and the new or existing CSResGetArmMeritThreshold
    /// stays attached to obj either way.
    /// </summary>
    static TdrError.ErrorType construct_stCSResGetArmMeritThreshold(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetArmMeritThreshold == null)
        {
            obj.stCSResGetArmMeritThreshold = new CSResGetArmMeritThreshold();
        }
        iRet = obj.stCSResGetArmMeritThreshold.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Follows the same order as every helper here: null test, optional allocation, then
    /// construct(), so construct() never runs before the field is set.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqGetMilitaryData(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqGetMilitaryData == null)
        {
            obj.stCSReqGetMilitaryData = new CSReqGetMilitaryData();
        }
        iRet = obj.stCSReqGetMilitaryData.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Nothing is cached outside obj; besides its return value, the helper's only effect is on
    /// obj.stCSResGetMilitaryData.
    /// </summary>
    static TdrError.ErrorType construct_stCSResGetMilitaryData(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResGetMilitaryData == null)
        {
            obj.stCSResGetMilitaryData = new CSResGetMilitaryData();
        }
        iRet = obj.stCSResGetMilitaryData.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// A body with obj.stCSReqPlayStory already set keeps that object, and only construct() is
    /// applied to it.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqPlayStory(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqPlayStory == null)
        {
            obj.stCSReqPlayStory = new CSReqPlayStory();
        }
        iRet = obj.stCSReqPlayStory.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// The notify member is treated like the request and response members: allocated if null, then
    /// initialised through its construct().
    /// </summary>
    static TdrError.ErrorType construct_stCSNotifyPlayStory(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSNotifyPlayStory == null)
        {
            obj.stCSNotifyPlayStory = new CSNotifyPlayStory();
        }
        iRet = obj.stCSNotifyPlayStory.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Returns the CSReqFinishQteAward.construct() code unchanged, so a caller can compare it
    /// directly against TDR_NO_ERROR.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqFinishQteAward(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqFinishQteAward == null)
        {
            obj.stCSReqFinishQteAward = new CSReqFinishQteAward();
        }
        iRet = obj.stCSReqFinishQteAward.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Exceptions from construct() are not caught here, and the newly assigned CSResFinishQteAward
    /// remains in obj when one is thrown.
    /// </summary>
    static TdrError.ErrorType construct_stCSResFinishQteAward(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSResFinishQteAward == null)
        {
            obj.stCSResFinishQteAward = new CSResFinishQteAward();
        }
        iRet = obj.stCSResFinishQteAward.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Touches only obj.stCSReqEnterRestMode; calling it does not create or construct the exit-mode
    /// member handled below.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqEnterRestMode(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqEnterRestMode == null)
        {
            obj.stCSReqEnterRestMode = new CSReqEnterRestMode();
        }
        iRet = obj.stCSReqEnterRestMode.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }
    /// <summary>
    /// Mirrors the enter helper above for obj.stCSReqExitRestMode: allocate if null, construct, and
    /// return the child's status.
    /// </summary>
    static TdrError.ErrorType construct_stCSReqExitRestMode(CSMsgBody obj)
    {
        TdrError.ErrorType iRet = TdrError.ErrorType.TDR_NO_ERROR;
        if (obj.stCSReqExitRestMode == null)
        {
            obj.stCSReqExitRestMode = new CSReqExitRestMode();
        }
        iRet = obj.stCSReqExitRestMode.construct();
        if (iRet != TdrError.ErrorType.TDR_NO_ERROR)
        {
            return iRet;
        }

    return iRet;
    }

}
}
