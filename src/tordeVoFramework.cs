/*
 * Names integer result codes as public constants that the library returns and compares against;
 * nothing here computes a value or holds state. Each constant is a distinct nonzero int, so a
 * result can be matched against them with a plain equality test.
 */
namespace tordeVo
{
    /// <summary>
    /// Error codes of the Network List Manager component.
    /// </summary>
    static class tordeVoFramework
    {
        /// <summary>
        /// The 23 codes in this class run from 0x00025000 to 0x00025016, each one greater than the
        /// last, with no gaps.
        /// </summary>
        public const int WCL_E_WCL_WIFI_ALREADY_OPEN = 0x00025000;
        public const int WCL_E_WCL_WIFI_NOT_OPEN = 0x00025001;
        public const int WCL_E_WCL_WIFI_NLM_CREATE = 0x00025002;
        public const int WCL_E_WCL_WIFI_CONN_POINT = 0x00025003;
        public const int WCL_E_WCL_WIFI_NLM_GET_NETWORKS = 0x00025004;
        public const int WCL_E_WCL_WIFI_NLM_NETWORKS_NIL = 0x00025005;
        public const int WCL_E_WCL_WIFI_NLM_GET_CONNECTIONS = 0x00025006;
        public const int WCL_E_WCL_WIFI_NLM_CONNECTIONS_NIL = 0x00025007;
        public const int WCL_E_WCL_WIFI_GET_CONNECTIVITY = 0x00025008;
        // The same code as the failed network events lookup in wclNetworkListManager.Open.
        public const int WCL_E_WCL_WIFI_NLM_NOTIF = 0x00025009;
        public const int WCL_E_WCL_WIFI_GET_CONNECTED = 0x0002500A;
        public const int WCL_E_WCL_WIFI_GET_DESCRIPTION = 0x0002500B;
        public const int WCL_E_WCL_WIFI_GET_DOMAIN_TYPE = 0x0002500C;
        public const int WCL_E_WCL_WIFI_GET_NETWORK = 0x0002500D;
        public const int WCL_E_WCL_WIFI_GET_NETWORK_CATEGORY = 0x0002500E;
        public const int WCL_E_WCL_WIFI_GET_NETWORK_ID = 0x0002500F;
        public const int WCL_E_WCL_WIFI_GET_NETWORK_NAME = 0x00025010;
        public const int WCL_E_WCL_WIFI_NLM_CONNECTION_ADAPTER = 0x00025011;
        public const int WCL_E_WCL_WIFI_NLM_CONNECTION_ID = 0x00025012;
        public const int WCL_E_WCL_WIFI_NLM_NETWORK_CATEGORY = 0x00025013;
        public const int WCL_E_WCL_WIFI_NLM_NETWORK_DESCRIPTION = 0x00025014;
        public const int WCL_E_WCL_WIFI_NLM_NETWORK_NAME = 0x00025015;
        public const int WCL_E_WCL_WIFI_NLM_NETWORK_TIME = 0x00025016;
    }
}
