// Stand-in for the iMSDK Midas pay service: it initialises, answers every purchase as not paid and has no recharge info.
using System.Collections.Generic;
using Apollo;

namespace iMSDKAdapter
{
    public class iMSDKPayService : ApolloObject, IiMSDKPayService
    {
        /// <summary>
        /// The single instance is created when the type is first initialised.
        /// </summary>
        private static readonly iMSDKPayService instance = new iMSDKPayService();

        public static iMSDKPayService Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// The answer to every purchase; only a test sets anything but "not paid".
        /// </summary>
        public static ApolloResult PayAnswer = ApolloResult.Fail;

        public event OnApolloPayMidasInitHandle MidasInitalizeEvent;
        public event ApolloPayEventHandler PayEvent;

        public bool Initialize(ApolloBufferBase registerInfo)
        {
            // The handler is read when the posted action runs, not when Initialize is called.
            ApolloUpdate.Post(() =>
            {
                if (MidasInitalizeEvent != null)
                {
                    MidasInitalizeEvent(new MidasPayResponseInfo());
                }
            });
            return true;
        }

        public bool Pay(ApolloBufferBase payInfo)
        {
            // PayAnswer is read now, so changing it later does not affect a pay already posted.
            MidasPayResponseInfo response = new MidasPayResponseInfo();
            response.Result = PayAnswer;
            ApolloUpdate.Post(() =>
            {
                if (PayEvent != null)
                {
                    PayEvent(response);
                }
            });
            // true only means the request was taken; the outcome arrives through PayEvent.
            return true;
        }

        public void ClearPayEvent()
        {
            PayEvent = null;
        }

        /// <summary>
        /// Actions still pending after this see null handlers and do nothing.
        /// </summary>
        public void Dipose()
        {
            ClearPayEvent();
            MidasInitalizeEvent = null;
        }

        public void GetProductInfo(string channel, List<string> productList, GetProductInfoCallBack callback)
        {
            ApolloUpdate.Post(() => callback(NoInfo()));
        }

        public void GetInfo(string type, MidasBasePayInfo info, GetInfoCallBack callback)
        {
            ApolloUpdate.Post(() => callback(NoInfo()));
        }

        private static Dictionary<string, object> NoInfo()
        {
            Dictionary<string, object> result = new Dictionary<string, object>();
            // The value is 1L, not 1, because unboxing to long needs a boxed long.
            result["ret"] = 1L;
            return result;
        }
    }
}
