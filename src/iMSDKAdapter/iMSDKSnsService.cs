// Stand-in for the iMSDK social service: no social platform is reachable here, so nothing is shared and the friend list is empty.
using Apollo;

namespace iMSDKAdapter
{
    /// <summary>
    /// Every send path reports Fail and the friend query reports Success with an empty collection.
    /// Results go through ApolloUpdate.Post rather than being invoked directly.
    /// </summary>
    public class iMSDKSnsService : ApolloObject, IiMSDKSnsService
    {
        private static readonly iMSDKSnsService instance = new iMSDKSnsService();

        public static iMSDKSnsService Instance
        {
            get { return instance; }
        }

        /// <summary>
        /// Always returns true. initInfo is ignored, and the callback is never invoked.
        /// </summary>
        public bool Initialize(ApolloBufferBase initInfo, OnSnsDelegate callback = null)
        {
            return true;
        }

        public void Invite(ApolloBufferBase content, OnSnsDelegate callback)
        {
            NotShared(callback);
        }

        public void SendMessage(ApolloBufferBase content, OnSnsDelegate callback)
        {
            NotShared(callback);
        }

        public void Share(ApolloBufferBase content, OnSnsDelegate callback)
        {
            NotShared(callback);
        }

        /// <summary>
        /// The paging, type, channel and extraJson arguments are ignored. A null callback means
        /// nothing is posted.
        /// </summary>
        public void GetFriendList(string channel, OnGetFriendsDelegate callback, int page = 0, int pageSize = 0, int type = -1, string extraJson = null)
        {
            if (callback != null)
            {
                ApolloUpdate.Post(() => callback(ApolloResult.Success, new IMSDKRelationCollection()));
            }
        }

        /// <summary>
        /// Shared by Invite, SendMessage and Share. A null callback is skipped, otherwise Fail is
        /// posted with a null result.
        /// </summary>
        private static void NotShared(OnSnsDelegate callback)
        {
            if (callback != null)
            {
                ApolloUpdate.Post(() => callback(ApolloResult.Fail, null));
            }
        }
    }
}
