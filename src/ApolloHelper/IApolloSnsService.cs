// Stand-in for the Apollo helper kit's social service interface and its relation callback, as ApolloSnsService implements them.
namespace ApolloHelper
{
    public delegate void OnRelationNotifyHandle(ApolloRelation relation);

    public interface IApolloSnsService
    {
        event iMSDKAdapter.OnSnsDelegate onShareEvent;

        event OnRelationNotifyHandle onRelationEvent;

        bool QueryMyInfo(Apollo.ApolloPlatform platform);

        bool QueryGameFriendsInfo(Apollo.ApolloPlatform platform);

        bool SendMessage(iMSDKAdapter.IMSDKSnsContent content);
    }
}
