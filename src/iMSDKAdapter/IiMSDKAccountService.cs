/*
 * Account service extension that adds channel binding, reported through a callback with account
 * info, and a login check.
 */
using UnityEngine;
using MiniJSON;
using Apollo;

namespace iMSDKAdapter
{
    public delegate void AccountBindDelegate(ApolloResult result, ApolloAccountInfo responseInfo);

    public interface IiMSDKAccountService : IApolloAccountService
    {
        void BindChannel(ApolloBufferBase info, AccountBindDelegate callBack);

        bool IsLogin();
    }
}
