/*
 * Reads the nested structures of a CSMsgBody from a TdrReadBuf, with one static loader per field,
 * and every loader has the same signature (CSMsgBody, ref TdrReadBuf, uint) returning
 * TdrError.ErrorType. Each loader checks its own field of obj and creates that field's object with
 * its parameterless constructor if the field is null. It then passes the buffer and cutVer to that
 * object's own load method. Because the buffer travels by ref, whatever the nested load leaves in
 * the caller's srcBuf variable carries back to the caller. Each loader touches only its own field
 * and returns the nested load's error code unchanged.
 */
namespace net
{
    public partial class CSMsgBody
    {
        /// <summary>
        /// Example of the shared flow: with obj.stCSResOpenShop null, a new CSResOpenShop is
        /// created and its load runs; if that returns TDR_NO_ERROR, this method returns
        /// TDR_NO_ERROR and the field is now filled. A second call skips creation and loads into
        /// the same instance.
        /// </summary>
        private static TdrError.ErrorType load_stCSResOpenShop(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            // The load result below overwrites this starting value before anything reads it, so
            // this value never reaches the caller on its own.
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResOpenShop)
            {
                obj.stCSResOpenShop = new CSResOpenShop();
            }
            ret = obj.stCSResOpenShop.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// obj is dereferenced with no null check, so a null obj throws NullReferenceException here
        /// instead of producing an error code.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetShopTabPage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetShopTabPage)
            {
                obj.stCSReqGetShopTabPage = new CSReqGetShopTabPage();
            }
            // The field must be non-null before this call, and the creation step above guarantees
            // that; without it, the first body that has not yet held this structure would throw
            // here.
            ret = obj.stCSReqGetShopTabPage.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Only stCSResGetShopTabPage is read or written here; the other fields of obj stay as they
        /// were, whatever they hold.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetShopTabPage(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetShopTabPage)
            {
                obj.stCSResGetShopTabPage = new CSResGetShopTabPage();
            }
            ret = obj.stCSResGetShopTabPage.load(ref srcBuf, cutVer);

            // This branch and the fall-through return the same ret, so the caller receives exactly
            // the code that CSResGetShopTabPage.load produced.
            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// cutVer is forwarded unchanged; this method applies no version logic of its own and
        /// leaves any such handling to CSReqShopBuy.load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqShopBuy(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            // An existing instance is kept and loaded into again rather than replaced, so repeated
            // loads of the same CSMsgBody reuse one CSReqShopBuy object.
            if (null == obj.stCSReqShopBuy)
            {
                obj.stCSReqShopBuy = new CSReqShopBuy();
            }
            ret = obj.stCSReqShopBuy.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The field is assigned before the nested load runs, so if CSResShopBuy.load fails the
        /// field still holds the object, and a null check alone cannot tell a failed load from a
        /// good one.
        /// </summary>
        private static TdrError.ErrorType load_stCSResShopBuy(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResShopBuy)
            {
                obj.stCSResShopBuy = new CSResShopBuy();
            }
            ret = obj.stCSResShopBuy.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// srcBuf is taken by ref and passed on by ref, so any change the nested load makes to the
        /// variable itself is visible to whoever called this method.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetConsignmentAddInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetConsignmentAddInfo)
            {
                obj.stCSReqGetConsignmentAddInfo = new CSReqGetConsignmentAddInfo();
            }
            ret = obj.stCSReqGetConsignmentAddInfo.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Compiles only while CSResGetConsignmentAddInfo has an accessible parameterless
        /// constructor and a load(ref TdrReadBuf, uint) that returns TdrError.ErrorType; changing
        /// either breaks this method.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetConsignmentAddInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetConsignmentAddInfo)
            {
                obj.stCSResGetConsignmentAddInfo = new CSResGetConsignmentAddInfo();
            }
            ret = obj.stCSResGetConsignmentAddInfo.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Same shape as its neighbours: allocate on null, load, return the code. Its static
        /// signature lets any delegate that takes (CSMsgBody, ref TdrReadBuf, uint) and returns
        /// TdrError.ErrorType hold it.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqAddConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqAddConsignmentItem)
            {
                obj.stCSReqAddConsignmentItem = new CSReqAddConsignmentItem();
            }
            ret = obj.stCSReqAddConsignmentItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// A non-success code from CSResAddConsignmentItem.load leaves this method at once, with no
        /// cleanup or reset of the field afterwards.
        /// </summary>
        private static TdrError.ErrorType load_stCSResAddConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResAddConsignmentItem)
            {
                obj.stCSResAddConsignmentItem = new CSResAddConsignmentItem();
            }
            ret = obj.stCSResAddConsignmentItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// When obj.stCSReqFilterConsignmentList is already set, the creation branch is skipped and
        /// the nested load writes into the existing object.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqFilterConsignmentList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqFilterConsignmentList)
            {
                obj.stCSReqFilterConsignmentList = new CSReqFilterConsignmentList();
            }
            ret = obj.stCSReqFilterConsignmentList.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Precondition: obj must not be null. Nothing here checks it, so a null argument fails
        /// with NullReferenceException at the field access.
        /// </summary>
        private static TdrError.ErrorType load_stCSResFilterConsignmentList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResFilterConsignmentList)
            {
                obj.stCSResFilterConsignmentList = new CSResFilterConsignmentList();
            }
            // Example: if CSResFilterConsignmentList.load returns some error code E, ret becomes
            // E, the branch below returns E, and the new or existing object stays in the field.
            ret = obj.stCSResFilterConsignmentList.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// This structure has its own field and its own lazily created object, and it shares no
        /// state with the loader that follows.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBuyConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqBuyConsignmentItem)
            {
                obj.stCSReqBuyConsignmentItem = new CSReqBuyConsignmentItem();
            }
            ret = obj.stCSReqBuyConsignmentItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Nothing here checks the loaded contents. Any checks live inside
        /// CSResBuyConsignmentItem.load, and its result is the only outcome this method reports.
        /// </summary>
        private static TdrError.ErrorType load_stCSResBuyConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResBuyConsignmentItem)
            {
                obj.stCSResBuyConsignmentItem = new CSResBuyConsignmentItem();
            }
            ret = obj.stCSResBuyConsignmentItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// obj keeps the created CSReqRoleConsignmentItem after return, so as long as nothing
        /// resets the field, the allocation happens once per CSMsgBody instance, not once per call.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqRoleConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqRoleConsignmentItem)
            {
                obj.stCSReqRoleConsignmentItem = new CSReqRoleConsignmentItem();
            }
            ret = obj.stCSReqRoleConsignmentItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The null test is written constant-first (null == field) and behaves the same as field ==
        /// null.
        /// </summary>
        private static TdrError.ErrorType load_stCSResRoleConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResRoleConsignmentItem)
            {
                obj.stCSResRoleConsignmentItem = new CSResRoleConsignmentItem();
            }
            // The returned code depends only on CSResRoleConsignmentItem.load; this method adds no
            // codes of its own.
            ret = obj.stCSResRoleConsignmentItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// There is no try/catch here, so if the nested load throws instead of returning a code,
        /// the exception leaves this method unchanged with the field already assigned.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqCancelConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqCancelConsignmentItem)
            {
                obj.stCSReqCancelConsignmentItem = new CSReqCancelConsignmentItem();
            }
            ret = obj.stCSReqCancelConsignmentItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Returns TDR_NO_ERROR exactly when CSResCancelConsignmentItem.load does, so callers can
        /// run these loaders in sequence and stop at the first non-success code.
        /// </summary>
        private static TdrError.ErrorType load_stCSResCancelConsignmentItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResCancelConsignmentItem)
            {
                obj.stCSResCancelConsignmentItem = new CSResCancelConsignmentItem();
            }
            ret = obj.stCSResCancelConsignmentItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// cutVer reaches CSReqBuyBackItemInfo.load untouched, and that call is the only place this
        /// method uses the value.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBuyBackItemInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqBuyBackItemInfo)
            {
                obj.stCSReqBuyBackItemInfo = new CSReqBuyBackItemInfo();
            }
            ret = obj.stCSReqBuyBackItemInfo.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Follows the create-if-null, load, return pattern under a Notify name; the code treats it
        /// no differently from the Req and Res loaders.
        /// </summary>
        private static TdrError.ErrorType load_stCSNotifyBuyBackItemInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSNotifyBuyBackItemInfo)
            {
                obj.stCSNotifyBuyBackItemInfo = new CSNotifyBuyBackItemInfo();
            }
            ret = obj.stCSNotifyBuyBackItemInfo.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The first load into a fresh CSMsgBody takes the creation branch; later loads into the
        /// same body go straight to the nested load call.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqSellItemToBindSilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSellItemToBindSilver)
            {
                obj.stCSReqSellItemToBindSilver = new CSReqSellItemToBindSilver();
            }
            ret = obj.stCSReqSellItemToBindSilver.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Because the object is reused, the nested load writes over an instance that may still
        /// hold values from an earlier load of this body.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBuyBackItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqBuyBackItem)
            {
                obj.stCSReqBuyBackItem = new CSReqBuyBackItem();
            }
            ret = obj.stCSReqBuyBackItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The error check below needs no else branch because success falls through to the same
        /// return. Work meant to run only after a successful load belongs between the check and the
        /// final return.
        /// </summary>
        private static TdrError.ErrorType load_stCSResSellItemToBindSilver(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResSellItemToBindSilver)
            {
                obj.stCSResSellItemToBindSilver = new CSResSellItemToBindSilver();
            }
            ret = obj.stCSResSellItemToBindSilver.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Because srcBuf is passed by ref at both levels, any change CSResBuyBackItem.load makes
        /// to it stays in the caller's variable.
        /// </summary>
        private static TdrError.ErrorType load_stCSResBuyBackItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResBuyBackItem)
            {
                obj.stCSResBuyBackItem = new CSResBuyBackItem();
            }
            ret = obj.stCSResBuyBackItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Keep the allocation ahead of the load call; reversing them would call load on a null
        /// field the first time this structure appears.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqInstantBuyItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqInstantBuyItem)
            {
                obj.stCSReqInstantBuyItem = new CSReqInstantBuyItem();
            }
            ret = obj.stCSReqInstantBuyItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Example: a first call creates CSReqGetMallItemPrice and the nested load returns
        /// TDR_NO_ERROR. The error check is then skipped and TDR_NO_ERROR is returned.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetMallItemPrice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetMallItemPrice)
            {
                obj.stCSReqGetMallItemPrice = new CSReqGetMallItemPrice();
            }
            ret = obj.stCSReqGetMallItemPrice.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The field type is CSRspGetMallItemPrice, spelled with Rsp where many neighbours use Res;
        /// the loader follows the same steps whatever the prefix.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspGetMallItemPrice(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspGetMallItemPrice)
            {
                obj.stCSRspGetMallItemPrice = new CSRspGetMallItemPrice();
            }
            ret = obj.stCSRspGetMallItemPrice.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// obj arrives as a parameter instead of through this, so the method is static and itself
        /// keeps no state outside obj and srcBuf.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqOpenExchangeTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqOpenExchangeTag)
            {
                obj.stCSReqOpenExchangeTag = new CSReqOpenExchangeTag();
            }
            ret = obj.stCSReqOpenExchangeTag.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// An error from CSResOpenExchangeTag.load is passed upward, not handled, retried or logged
        /// here.
        /// </summary>
        private static TdrError.ErrorType load_stCSResOpenExchangeTag(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResOpenExchangeTag)
            {
                obj.stCSResOpenExchangeTag = new CSResOpenExchangeTag();
            }
            ret = obj.stCSResOpenExchangeTag.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// If other code set obj.stCSReqExchangeItem before this call, that exact instance is the
        /// one loaded into.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqExchangeItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqExchangeItem)
            {
                obj.stCSReqExchangeItem = new CSReqExchangeItem();
            }
            ret = obj.stCSReqExchangeItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// When the nested load fails, the method returns the failure code and the
        /// CSResExchangeItem object stays attached to obj, so the caller can inspect or discard it.
        /// </summary>
        private static TdrError.ErrorType load_stCSResExchangeItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResExchangeItem)
            {
                obj.stCSResExchangeItem = new CSResExchangeItem();
            }
            ret = obj.stCSResExchangeItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// This method directly changes only the reference in obj.stCSReqCheckIfCanExchange; the
        /// object's contents change only through its own load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqCheckIfCanExchange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqCheckIfCanExchange)
            {
                obj.stCSReqCheckIfCanExchange = new CSReqCheckIfCanExchange();
            }
            ret = obj.stCSReqCheckIfCanExchange.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Each call makes at most one allocation, and none when the field is already populated.
        /// </summary>
        private static TdrError.ErrorType load_stCSResCheckIfCanExchange(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResCheckIfCanExchange)
            {
                obj.stCSResCheckIfCanExchange = new CSResCheckIfCanExchange();
            }
            ret = obj.stCSResCheckIfCanExchange.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// obj is dereferenced right after ret is declared, so a null obj throws before any use of
        /// the buffer.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqSearchConsignmentName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqSearchConsignmentName)
            {
                obj.stCSReqSearchConsignmentName = new CSReqSearchConsignmentName();
            }
            ret = obj.stCSReqSearchConsignmentName.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The returned code is the method's only result; it writes no flag or status field on obj.
        /// </summary>
        private static TdrError.ErrorType load_stCSResSearchConsignmentName(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResSearchConsignmentName)
            {
                obj.stCSResSearchConsignmentName = new CSResSearchConsignmentName();
            }
            ret = obj.stCSResSearchConsignmentName.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The ref parameter srcBuf is forwarded as ref, not copied into a local, so the caller and
        /// both calls share a single variable.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetAllConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetAllConsignment)
            {
                obj.stCSReqGetAllConsignment = new CSReqGetAllConsignment();
            }
            ret = obj.stCSReqGetAllConsignment.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// To add work after loading CSResGetAllConsignment, place it before the final return; code
        /// inside the error branch runs only on failure.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetAllConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetAllConsignment)
            {
                obj.stCSResGetAllConsignment = new CSResGetAllConsignment();
            }
            ret = obj.stCSResGetAllConsignment.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// This loader has the same signature as its neighbours, including cutVer of type uint, so
        /// one call site can invoke any of these loaders with the same arguments.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetMoneyConsignmentAddInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetMoneyConsignmentAddInfo)
            {
                obj.stCSReqGetMoneyConsignmentAddInfo = new CSReqGetMoneyConsignmentAddInfo();
            }
            ret = obj.stCSReqGetMoneyConsignmentAddInfo.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// obj owns the created CSRspGetMoneyConsignmentAddInfo through its field; this method
        /// keeps no other reference once it returns.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspGetMoneyConsignmentAddInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspGetMoneyConsignmentAddInfo)
            {
                obj.stCSRspGetMoneyConsignmentAddInfo = new CSRspGetMoneyConsignmentAddInfo();
            }
            ret = obj.stCSRspGetMoneyConsignmentAddInfo.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Example: on a second call with the field already set, no object is created; if
        /// CSReqAddConsignmentMoney.load returns TDR_NO_ERROR, TDR_NO_ERROR comes back.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqAddConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqAddConsignmentMoney)
            {
                obj.stCSReqAddConsignmentMoney = new CSReqAddConsignmentMoney();
            }
            ret = obj.stCSReqAddConsignmentMoney.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// A null obj is not detected. A null srcBuf is handed to the nested load as is, and that
        /// load decides what happens next.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspAddConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspAddConsignmentMoney)
            {
                obj.stCSRspAddConsignmentMoney = new CSRspAddConsignmentMoney();
            }
            ret = obj.stCSRspAddConsignmentMoney.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The null check guards only the field, not the buffer or the version; any further input
        /// checking is left to CSReqFilterMoneyConsignment.load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqFilterMoneyConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqFilterMoneyConsignment)
            {
                obj.stCSReqFilterMoneyConsignment = new CSReqFilterMoneyConsignment();
            }
            ret = obj.stCSReqFilterMoneyConsignment.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// This method itself never assigns null to the field, even on error; it only ever stores a
        /// newly created object there.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspFilterMoneyConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspFilterMoneyConsignment)
            {
                obj.stCSRspFilterMoneyConsignment = new CSRspFilterMoneyConsignment();
            }
            ret = obj.stCSRspFilterMoneyConsignment.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// ret holds only this one nested result; the method does not combine codes from several
        /// fields.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBuyMoneyConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqBuyMoneyConsignment)
            {
                obj.stCSReqBuyMoneyConsignment = new CSReqBuyMoneyConsignment();
            }
            ret = obj.stCSReqBuyMoneyConsignment.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// CSRspBuyMoneyConsignment.load receives cutVer exactly as the caller gave it, with no
        /// conversion or clamping.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspBuyMoneyConsignment(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspBuyMoneyConsignment)
            {
                obj.stCSRspBuyMoneyConsignment = new CSRspBuyMoneyConsignment();
            }
            ret = obj.stCSRspBuyMoneyConsignment.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Creation depends only on the field being null, with no type or version test, so whatever
        /// instance is present is reused.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqRoleConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqRoleConsignmentMoney)
            {
                obj.stCSReqRoleConsignmentMoney = new CSReqRoleConsignmentMoney();
            }
            ret = obj.stCSReqRoleConsignmentMoney.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The result of CSRspRoleConsignmentMoney.load goes into ret before the check, so every
        /// return path hands back that result.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspRoleConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspRoleConsignmentMoney)
            {
                obj.stCSRspRoleConsignmentMoney = new CSRspRoleConsignmentMoney();
            }
            ret = obj.stCSRspRoleConsignmentMoney.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Calling this twice on one body with the same buffer variable runs two nested loads into
        /// the same instance, each starting from srcBuf as the previous call left it.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqCancelConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqCancelConsignmentMoney)
            {
                obj.stCSReqCancelConsignmentMoney = new CSReqCancelConsignmentMoney();
            }
            ret = obj.stCSReqCancelConsignmentMoney.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// No steps follow the error check, so a failure from the nested load skips nothing but the
        /// final return.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspCancelConsignmentMoney(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspCancelConsignmentMoney)
            {
                obj.stCSRspCancelConsignmentMoney = new CSRspCancelConsignmentMoney();
            }
            ret = obj.stCSRspCancelConsignmentMoney.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Created on first use like the others; the field is left holding the object whether
        /// CSRspInstantBuyItem.load succeeds or not.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspInstantBuyItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspInstantBuyItem)
            {
                obj.stCSRspInstantBuyItem = new CSRspInstantBuyItem();
            }
            ret = obj.stCSRspInstantBuyItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The object is built with its parameterless constructor, so any state it needs before
        /// load must come from that constructor, not from this method.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqMallItemTabInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqMallItemTabInfo)
            {
                obj.stCSReqMallItemTabInfo = new CSReqMallItemTabInfo();
            }
            ret = obj.stCSReqMallItemTabInfo.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Example: if CSRspMallItemTabInfo.load returns a non-success code on the first call, obj
        /// keeps the new object and the caller gets that code back.
        /// </summary>
        private static TdrError.ErrorType load_stCSRspMallItemTabInfo(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSRspMallItemTabInfo)
            {
                obj.stCSRspMallItemTabInfo = new CSRspMallItemTabInfo();
            }
            ret = obj.stCSRspMallItemTabInfo.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Thanks to lazy creation, a CSMsgBody that never loads this structure never allocates a
        /// CSReqGetVirDressList.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetVirDressList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetVirDressList)
            {
                obj.stCSReqGetVirDressList = new CSReqGetVirDressList();
            }
            ret = obj.stCSReqGetVirDressList.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The early-return branch and the final return hand back the same variable, so the nested
        /// load alone decides the method's outcome.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetVirDressList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetVirDressList)
            {
                obj.stCSResGetVirDressList = new CSResGetVirDressList();
            }
            ret = obj.stCSResGetVirDressList.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Nothing is read from srcBuf directly here; all reading for this structure happens inside
        /// CSReqGetDressItemList.load.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqGetDressItemList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqGetDressItemList)
            {
                obj.stCSReqGetDressItemList = new CSReqGetDressItemList();
            }
            ret = obj.stCSReqGetDressItemList.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// The method is private, so only code within CSMsgBody, across all its partial parts, can
        /// reach it.
        /// </summary>
        private static TdrError.ErrorType load_stCSResGetDressItemList(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResGetDressItemList)
            {
                obj.stCSResGetDressItemList = new CSResGetDressItemList();
            }
            ret = obj.stCSResGetDressItemList.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// If a different object is placed in this field before the call, that object is the one
        /// loaded into; the method does not replace it.
        /// </summary>
        private static TdrError.ErrorType load_stCSReqBuyDressItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSReqBuyDressItem)
            {
                obj.stCSReqBuyDressItem = new CSReqBuyDressItem();
            }
            // This call dereferences the field, so it must stay after the null check that fills
            // it.
            ret = obj.stCSReqBuyDressItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }

        /// <summary>
        /// Like the rest, it returns TDR_NO_ERROR only when CSResBuyDressItem.load reports success,
        /// and otherwise returns that load's code.
        /// </summary>
        private static TdrError.ErrorType load_stCSResBuyDressItem(CSMsgBody obj, ref TdrReadBuf srcBuf, uint cutVer)
        {
            TdrError.ErrorType ret = TdrError.ErrorType.TDR_NO_ERROR;

            if (null == obj.stCSResBuyDressItem)
            {
                obj.stCSResBuyDressItem = new CSResBuyDressItem();
            }
            ret = obj.stCSResBuyDressItem.load(ref srcBuf, cutVer);

            if (ret != TdrError.ErrorType.TDR_NO_ERROR)
            {
                return ret;
            }

            return ret;
        }
    }
}
