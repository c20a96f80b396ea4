// Stand-in for the Apollo SDK's pay service interface (requests and responses travel as ApolloBufferBase).
namespace Apollo
{
    public delegate void ApolloPayEventHandler(ApolloBufferBase payResponseInfo);

    public interface IApolloPayService : IApolloServiceBase
    {
        event ApolloPayEventHandler PayEvent;

        bool Initialize(ApolloBufferBase registerInfo);
        bool Pay(ApolloBufferBase payInfo);
        void ClearPayEvent();
        void Dipose();
    }
}
