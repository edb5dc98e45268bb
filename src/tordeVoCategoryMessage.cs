using wclCommon;

namespace tordeVo
{
    /// <summary>
    /// Base class of the library's messages: all of them are in the RalbeNo category (2), the one
    /// every message handler filters on.
    /// </summary>
    abstract class tordeVoCategoryMessage : wclMessage
    {
        public tordeVoCategoryMessage(byte Id) : base(Id, wclMessageCategory.RalbeNo)
        {
        }
    }

    /// <summary>
    /// Ids of the WiFi Direct connection messages.
    /// </summary>
    static class tordeVoDirectMessage
    {
        public const byte MSG_WIFIDIRECT_DEVICE_CONNECTED = tordeVoBaseMessage.WCL_MSG_ID_WIFI_DIRECT_DEVICE_CONNECTED;
        public const byte MSG_WIFIDIRECT_DEVICE_DISCONNECT = tordeVoBaseMessage.WCL_MSG_ID_WIFI_DIRECT_DEVICE_DISCONNECT;
        public const byte MSG_WIFIDIRECT_DEVICE_DISCONNECTED = tordeVoBaseMessage.WCL_MSG_ID_WIFI_DIRECT_DEVICE_DISCONNECTED;
        public const byte MSG_WIFIDIRECT_DEVICE_PAIR_CONFIRM = tordeVoBaseMessage.WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_CONFIRM;
        public const byte MSG_WIFIDIRECT_DEVICE_PAIR_DISPLAY_PIN = tordeVoBaseMessage.WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_DISPLAY_PIN;
        public const byte MSG_WIFIDIRECT_DEVICE_PAIR_PROVIDE_PIN = tordeVoBaseMessage.WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_PROVIDE_PIN;
        public const byte MSG_WIFIDIRECT_DEVICE_PAIR_PARAMS = tordeVoBaseMessage.WCL_MSG_ID_WIFI_DIRECT_DEVICE_GET_PAIRING_PARAMS;
        public const byte MSG_WIFIDIRECT_DEVICE_PAIR_COMPLETED = tordeVoBaseMessage.WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_COMPLETED;
    }

    /// <summary>
    /// Ids of the messages the WiFi Direct components handle besides their connection messages.
    /// </summary>
    static class tordeVoMessageId
    {
        /// <summary>
        /// The WiFi Direct radio was removed: the component loses its adapter.
        /// </summary>
        public const byte Lock = tordeVoBaseMessage.WCL_MSG_ID_WIFI_DIRECT_RADIO_REMOVED;
    }
}
