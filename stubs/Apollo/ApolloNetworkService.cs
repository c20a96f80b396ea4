// Stand-in for the Apollo SDK's network-state service: this machine is taken as always reachable over Wi-Fi.
namespace Apollo
{
    public enum NetworkState
    {
        NotReachable = 0,
        ReachableViaWWAN = 1,
        ReachableViaWiFi = 2
    }

    public static class ApolloNetworkState
    {
        public const NetworkState NET_INVALID = NetworkState.NotReachable;
    }

    public delegate void NetworkStateChanged(NetworkState state);

    public class ApolloNetworkService
    {
        private static readonly ApolloNetworkService s_Instance = new ApolloNetworkService();

        public static ApolloNetworkService Instance
        {
            get { return s_Instance; }
        }

        /// <summary>
        /// The state never changes here, so the event is never raised.
        /// </summary>
        public event NetworkStateChanged NetworkChangedEvent
        {
            add { }
            remove { }
        }

        public NetworkState GetNetworkState()
        {
            return NetworkState.ReachableViaWiFi;
        }
    }
}
