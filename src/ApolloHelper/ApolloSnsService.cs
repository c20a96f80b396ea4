/*
 * A single shared instance passes share requests to the SNS service registered with IApollo,
 * together with the share callbacks subscribed at that moment. The query methods do no work and
 * report success.
 */
using Apollo;
using System.Runtime.CompilerServices;

namespace ApolloHelper
{
    //----- 社交服务回调处理 --------------

    internal class ApolloSnsService : IApolloSnsService
    {
        /// <summary>
        /// The private constructor makes Instance the only object.
        /// </summary>
        private ApolloSnsService() { }

        public static readonly ApolloSnsService Instance = new ApolloSnsService();

        #region events

        public event iMSDKAdapter.OnSnsDelegate onShareEvent
        {
            // Synchronized on an instance accessor locks the instance, so concurrent add and
            // remove can't lose a subscriber.
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                onShareEventImpl += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                onShareEventImpl -= value;
            }
        }

        public event OnRelationNotifyHandle onRelationEvent
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add
            {
                onRelationEventImpl += value;
            }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                onRelationEventImpl -= value;
            }
        }

        #endregion

        #region 特性

        public bool QueryMyInfo(ApolloPlatform platform)
        {
            return true;
        }

        public bool QueryGameFriendsInfo(ApolloPlatform platform)
        {
            return true;
        }

        public bool SendMessage(iMSDKAdapter.IMSDKSnsContent content)
        {
            var service = Apollo.IApollo.Instance.GetService(ApolloServiceType.SNS) as iMSDKAdapter.IiMSDKSnsService;
            // Delegates are immutable, so handlers added after this call are not told about this
            // send.
            service.SendMessage(content, onShareEventImpl);
            return true;
        }

        #endregion

        private iMSDKAdapter.OnSnsDelegate onShareEventImpl;

        private OnRelationNotifyHandle onRelationEventImpl;
    }
}
