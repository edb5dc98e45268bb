/*
 * Defines the byte Ids that tag WiFi event messages and the immutable message classes that carry
 * each event's data. The Ids fall into contiguous groups: ACM events 1–27, hosted network 28–30,
 * MSM 31–46, 802.1X 47–48, sniffer 49, WiFi Direct 50–61 and IP 62. tordeVoBaseMessage hands its
 * Id to tordeVoCategoryMessage. tordeVoMessage adds the sending interface's Guid, and each sealed
 * class adds payload fields that are set once in its constructor and exposed through getters. The
 * sniffer frame and WiFi Direct messages skip the interface Guid and derive straight from
 * tordeVoBaseMessage.
 */
using System;
using wclCommon;

namespace tordeVo
{
    /// <summary>
    /// Abstract root for every message in this file, so every message carries exactly one of the
    /// byte Ids below and nothing else. Since the Ids are byte constants, any new group must still
    /// fit in 0–255.
    /// </summary>
    abstract class tordeVoBaseMessage : tordeVoCategoryMessage
    {
        /// <summary>
        /// Sits below ACM_BASE (1), so no class in this file is built with Id 0.
        /// </summary>
        public const byte WCL_MSG_ID_WIFI_BASE = 0;

        /// <summary>
        /// Each group has a _BASE equal to its first Id and a _MAX equal to its last. The next
        /// group's _BASE is the previous _MAX plus one, so no two groups overlap. A group test is
        /// inclusive on both ends: for ACM, 1 &lt;= Id &lt;= 27.
        /// </summary>
        public const byte WCL_MSG_ID_WIFI_ACM_BASE = 1;
        public const byte WCL_MSG_ID_WIFI_ACM_AUTOCONF_ENABLED = 1;
        public const byte WCL_MSG_ID_WIFI_ACM_AUTOCONF_DISABLED = 2;
        public const byte WCL_MSG_ID_WIFI_ACM_BACKGROUND_SCAN_ENABLED = 3;
        public const byte WCL_MSG_ID_WIFI_ACM_BACKGROUND_SCAN_DISABLED = 4;
        public const byte WCL_MSG_ID_WIFI_ACM_BSS_TYPE_CHANGE = 5;
        public const byte WCL_MSG_ID_WIFI_ACM_POWER_SETTING_CHANGE = 6;
        public const byte WCL_MSG_ID_WIFI_ACM_SCAN_COMPLETE = 7;
        public const byte WCL_MSG_ID_WIFI_ACM_SCAN_FAIL = 8;
        public const byte WCL_MSG_ID_WIFI_ACM_CONNECTION_START = 9;
        public const byte WCL_MSG_ID_WIFI_ACM_CONNECTION_COMPLETE = 10;
        public const byte WCL_MSG_ID_WIFI_ACM_CONNECTION_ATTEMPT_FAIL = 11;
        public const byte WCL_MSG_ID_WIFI_ACM_DISCONNECTING = 12;
        public const byte WCL_MSG_ID_WIFI_ACM_DISCONNECTED = 13;
        public const byte WCL_MSG_ID_WIFI_ACM_FILTER_LIST_CHANGE = 14;
        public const byte WCL_MSG_ID_WIFI_ACM_INTERFACE_ARRIVAL = 15;
        public const byte WCL_MSG_ID_WIFI_ACM_INTERFACE_REMOVAL = 16;
        public const byte WCL_MSG_ID_WIFI_ACM_PROFILE_CHANGE = 17;
        public const byte WCL_MSG_ID_WIFI_ACM_PROFILE_NAME_CHANGE = 18;
        public const byte WCL_MSG_ID_WIFI_ACM_PROFILES_EXHAUSTED = 19;
        public const byte WCL_MSG_ID_WIFI_ACM_NETWORK_NOT_AVAILABLE = 20;
        public const byte WCL_MSG_ID_WIFI_ACM_NETWORK_AVAILABLE = 21;
        public const byte WCL_MSG_ID_WIFI_ACM_ADHOC_NETWORK_STATE_CHANGE = 22;
        public const byte WCL_MSG_ID_WIFI_ACM_SCREEN_POWER_CHANGE = 23;
        public const byte WCL_MSG_ID_WIFI_ACM_PROFILE_UNBLOCKED = 24;
        public const byte WCL_MSG_ID_WIFI_ACM_PROFILE_BLOCKED = 25;
        public const byte WCL_MSG_ID_WIFI_ACM_SCAN_LIST_REFRESH = 26;
        public const byte WCL_MSG_ID_WIFI_ACM_OPERATIONLA_STATE_CHANGE = 27;
        /// <summary>
        /// Equal to the last ACM Id (27). A new ACM event would have to push every later group up
        /// by one to keep the ranges gap-free and unshared.
        /// </summary>
        public const byte WCL_MSG_ID_WIFI_ACM_MAX = 27;

        /// <summary>
        /// Starts directly after ACM_MAX (27). For example, Id 28 is a hosted network state change,
        /// not an ACM event.
        /// </summary>
        public const byte WCL_MSG_ID_WIFI_HOSTED_NETWORK_BASE = 28;
        public const byte WCL_MSG_ID_WIFI_HOSTED_NETWORK_STATE_CHANGED = 28;
        public const byte WCL_MSG_ID_WIFI_HOSTED_NETWORK_PEER_STATE_CHANGED = 29;
        public const byte WCL_MSG_ID_WIFI_HOSTED_NETWORK_RADIO_STATE_CHANGED = 30;
        public const byte WCL_MSG_ID_WIFI_HOSTED_NETWORK_MAX = 30;

        /// <summary>
        /// MSM group covers 31–46, the sixteen Ids from ASSOCIATING to LINK_IMPROVED.
        /// </summary>
        public const byte WCL_MSG_ID_WIFI_MSM_BASE = 31;
        public const byte WCL_MSG_ID_WIFI_MSM_ASSOCIATING = 31;
        public const byte WCL_MSG_ID_WIFI_MSM_ASSOCIATED = 32;
        public const byte WCL_MSG_ID_WIFI_MSM_AUTHENTICATING = 33;
        public const byte WCL_MSG_ID_WIFI_MSM_CONNECTED = 34;
        public const byte WCL_MSG_ID_WIFI_MSM_ROAMING_START = 35;
        public const byte WCL_MSG_ID_WIFI_MSM_ROAMING_END = 36;
        public const byte WCL_MSG_ID_WIFI_MSM_DISASSOCIATING = 37;
        public const byte WCL_MSG_ID_WIFI_MSM_DISCONNECTED = 38;
        public const byte WCL_MSG_ID_WIFI_MSM_PEER_JOIN = 39;
        public const byte WCL_MSG_ID_WIFI_MSM_PEER_LEAVE = 40;
        public const byte WCL_MSG_ID_WIFI_MSM_ADAPTER_REMOVAL = 41;
        public const byte WCL_MSG_ID_WIFI_MSM_RADIO_STATE_CHANGE = 42;
        public const byte WCL_MSG_ID_WIFI_MSM_SIGNAL_QUALITY_CHANGE = 43;
        public const byte WCL_MSG_ID_WIFI_MSM_ADAPTER_OPERATION_MODE_CHANGE = 44;
        public const byte WCL_MSG_ID_WIFI_MSM_LINK_DEGRADED = 45;
        public const byte WCL_MSG_ID_WIFI_MSM_LINK_IMPROVED = 46;
        public const byte WCL_MSG_ID_WIFI_MSM_MAX = 46;


        /// <summary>
        /// 802.1X group covers only 47–48.
        /// </summary>
        public const byte WCL_MSG_ID_WIFI_ONEX_BASE = 47;
        public const byte WCL_MSG_ID_WIFI_ONEX_AUTH_RESTARTED = 47;
        public const byte WCL_MSG_ID_WIFI_ONEX_AUTH_UPDATE = 48;
        public const byte WCL_MSG_ID_WIFI_ONEX_MAX = 48;


        /// <summary>
        /// A single-Id group: BASE, FRAME and MAX are all 49, so the inclusive range check matches
        /// only 49.
        /// </summary>
        public const byte WCL_MSG_ID_WIFI_SNIFF_BASE = 49;
        public const byte WCL_MSG_ID_WIFI_SNIFF_FRAME = 49;
        public const byte WCL_MSG_ID_WIFI_SNIFF_MAX = 49;

        /// <summary>
        /// WiFi Direct group covers 50–61. Its messages identify a device by a string rather than
        /// an interface Guid.
        /// </summary>
        public const byte WCL_MSG_ID_WIFI_DIRECT_BASE = 50;
        public const byte WCL_MSG_ID_WIFI_DIRECT_RADIO_REMOVED = 50;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DEVICE_CONNECT = 51;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DEVICE_CONNECTED = 52;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DEVICE_DISCONNECT = 53;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DEVICE_DISCONNECTED = 54;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_CONFIRM = 55;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_DISPLAY_PIN = 56;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_PROVIDE_PIN = 57;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DEVICE_GET_PAIRING_PARAMS = 58;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_COMPLETED = 59;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DEVICE_FOUND = 60;
        public const byte WCL_MSG_ID_WIFI_DIRECT_DISCOVERING_COMPLETED = 61;
        public const byte WCL_MSG_ID_WIFI_DIRECT_MAX = 61;


        /// <summary>
        /// Last group, again a single Id. 62 is the highest Id defined here.
        /// </summary>
        public const byte WCL_MSG_ID_WIFI_IP_BASE = 62;
        public const byte WCL_MSG_ID_WIFI_IP_CHANGED = 62;
        public const byte WCL_MSG_ID_WIFI_IP_MAX = 62;

        /// <summary>
        /// Older names of the WiFi Direct and IP Ids above, used by their message classes.
        /// </summary>
        public const byte WD_DEVICE_DISCONNECT_MESSAGE = WCL_MSG_ID_WIFI_DIRECT_DEVICE_DISCONNECT;
        public const byte WD_DEVICE_DISCONNECTED_MESSAGE = WCL_MSG_ID_WIFI_DIRECT_DEVICE_DISCONNECTED;
        public const byte WD_DEVICE_PAIR_CONFIRM_MESSAGE = WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_CONFIRM;
        public const byte WD_DEVICE_PAIR_DISPLAY_PIN_MESSAGE = WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_DISPLAY_PIN;
        public const byte WD_DEVICE_PAIR_PROVIDE_PIN_MESSAGE = WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_PROVIDE_PIN;
        public const byte WD_DEVICE_PAIR_PARAMS_MESSAGE = WCL_MSG_ID_WIFI_DIRECT_DEVICE_GET_PAIRING_PARAMS;
        public const byte WD_DEVICE_PAIR_COMPLETED_MESSAGE = WCL_MSG_ID_WIFI_DIRECT_DEVICE_PAIR_COMPLETED;
        public const byte WD_DEVICE_FOUND_MESSAGE = WCL_MSG_ID_WIFI_DIRECT_DEVICE_FOUND;
        public const byte WD_DISCOVERING_COMPLETED_MESSAGE = WCL_MSG_ID_WIFI_DIRECT_DISCOVERING_COMPLETED;
        /// <summary>
        /// These aliases are compile-time constants equal to the WCL_ values. WD_IP_CHANGED is 62,
        /// and WD_DEVICE_DISCONNECT_MESSAGE is 53, so both names compare equal when testing a
        /// message Id.
        /// </summary>
        public const byte WD_IP_CHANGED = WCL_MSG_ID_WIFI_IP_CHANGED;

        /// <summary>
        /// Passes the Id through unchanged. The class is abstract, so only subclasses reach this
        /// constructor, and each one either fixes its Id or takes it from its caller.
        /// </summary>
        public tordeVoBaseMessage(byte Id) : base(Id)
        {
        }
    }

    /// <summary>
    /// Not abstract, so it can be created directly with just an Id and an interface Guid, carrying
    /// an event whose only data is the interface it came from.
    /// </summary>
    class tordeVoMessage : tordeVoBaseMessage
    {
        /// <summary>
        /// Readonly and set only in the constructor, as is every payload field in this file except
        /// the sniffer buffer, so a message cannot change after it is created.
        /// </summary>
        private readonly Guid FIfaceId;

        public tordeVoMessage(byte Id, Guid IfaceId) : base(Id)
        {
            FIfaceId = IfaceId;
        }

        /// <summary>
        /// Specifies ID of the sender WiFi interface.
        /// </summary>
        public Guid IfaceId
        {
            get { return FIfaceId; }
        }
    }

    #region Messages
    //
    // Messages
    //
    sealed class tordeVoAcmBssTypeChangeMessage : tordeVoMessage
    {
        private readonly tordeVoBssType FBssType;

        /// <summary>
        /// The Id is fixed to ACM_BSS_TYPE_CHANGE (5). Callers supply only the interface and the
        /// new BSS type.
        /// </summary>
        public tordeVoAcmBssTypeChangeMessage(Guid IfaceId, tordeVoBssType BssType) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_BSS_TYPE_CHANGE, IfaceId)
        {
            FBssType = BssType;
        }

        /// <summary>
        /// Represents new BSS type.
        /// </summary>
        public tordeVoBssType BssType
        {
            get { return FBssType; }
        }

    }

    sealed class tordeVoAcmPowerSettingChangeMessage : tordeVoMessage
    {
        private readonly tordeVoPowerSetting FSetting;

        public tordeVoAcmPowerSettingChangeMessage(Guid IfaceId, tordeVoPowerSetting Setting) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_POWER_SETTING_CHANGE, IfaceId)
        {
            FSetting = Setting;
        }

        /// <summary>
        /// Represents new power setting value.
        /// </summary>
        public tordeVoPowerSetting Setting
        {
            get { return FSetting; }
        }
    }

    sealed class tordeVoAcmScanFailMessage : tordeVoMessage
    {
        /// <summary>
        /// Stored exactly as passed, with no range check. The meaning of each reason value is left
        /// to the code that reads it.
        /// </summary>
        private readonly int FReason;

        public tordeVoAcmScanFailMessage(Guid IfaceId, int Reason) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_SCAN_FAIL, IfaceId)
        {
            FReason = Reason;
        }

        /// <summary>
        /// Represents failed reason.
        /// </summary>
        public int Reason
        {
            get { return FReason; }
        }

    }

    /// <summary>
    /// Unlike most classes here, the Id comes from the caller. One class can therefore carry
    /// several ACM connection events that share the same data layout, and nothing in this class
    /// checks that the Id lies within 1–27.
    /// </summary>
    sealed class tordeVoAcmConnectionMessage : tordeVoMessage
    {
        private readonly tordeVoAcmConnectionEventData FData;

        public tordeVoAcmConnectionMessage(byte Id, Guid IfaceId, tordeVoAcmConnectionEventData Data) :
            base(Id, IfaceId)
        {
            FData = Data;
        }

        /// <summary>
        /// Represents connection event data.
        /// </summary>
        public tordeVoAcmConnectionEventData Data
        {
            get { return FData; }
        }

    }

    /// <summary>
    /// Carries both names so a receiver can match the old profile name it already knows and replace
    /// it. Both strings are stored as given, including null.
    /// </summary>
    sealed class tordeVoAcmProfileNameChangeMessage : tordeVoMessage
    {
        private readonly string FOldName;
        private readonly string FNewName;

        public tordeVoAcmProfileNameChangeMessage(
            Guid IfaceId, string OldName, string NewName) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_PROFILE_NAME_CHANGE, IfaceId)
        {
            FOldName = OldName;
            FNewName = NewName;
        }

        /// <summary>
        /// Represents old network name.
        /// </summary>
        public string OldName
        {
            get { return FOldName; }
        }

        /// <summary>
        /// Represents new network name.
        /// </summary>
        public string NewName
        {
            get { return FNewName; }
        }

    }

    sealed class tordeVoAcmAdHocNetworkStateChangeMessage : tordeVoMessage
    {
        private readonly tordeVoAdHocNetworkState FState;

        public tordeVoAcmAdHocNetworkStateChangeMessage(
            Guid IfaceId, tordeVoAdHocNetworkState State) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_ADHOC_NETWORK_STATE_CHANGE, IfaceId)
        {
            FState = State;
        }

        /// <summary>
        /// Represents new network state.
        /// </summary>
        public tordeVoAdHocNetworkState State
        {
            get { return FState; }
        }

    }

    sealed class tordeVoAcmScreenPowerChangeMessage : tordeVoMessage
    {
        private readonly bool FSwitchedOn;

        public tordeVoAcmScreenPowerChangeMessage(Guid IfaceId, bool SwitchedOn) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_ACM_SCREEN_POWER_CHANGE, IfaceId)
        {
            FSwitchedOn = SwitchedOn;
        }

        /// <summary>
        /// Indicates whether display has been switched on.
        /// </summary>
        public bool SwitchedOn
        {
            get { return FSwitchedOn; }
        }

    }

    sealed class tordeVoHostedNetworkStateChangeMessage : tordeVoMessage
    {
        private readonly tordeVoHostedNetworkState FOldState;
        private readonly tordeVoHostedNetworkState FNewState;
        /// <summary>
        /// Reason is a raw int stored as passed. OldState and NewState are not compared, so the two
        /// may be equal.
        /// </summary>
        private readonly int FReason;

        public tordeVoHostedNetworkStateChangeMessage(Guid IfaceId,
            tordeVoHostedNetworkState OldState, tordeVoHostedNetworkState NewState,
            int Reason) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_HOSTED_NETWORK_STATE_CHANGED, IfaceId)
        {
            FOldState = OldState;
            FNewState = NewState;
            FReason = Reason;
        }

        /// <summary>
        /// Represents old hosted network state.
        /// </summary>
        public tordeVoHostedNetworkState OldState
        {
            get { return FOldState; }
        }

        /// <summary>
        /// Represents new hosted network state.
        /// </summary>
        public tordeVoHostedNetworkState NewState
        {
            get { return FNewState; }
        }

        /// <summary>
        /// Represents reason of state change.
        /// </summary>
        public int Reason
        {
            get { return FReason; }
        }

    }

    sealed class tordeVoHostedNetworkPeerStateChangeMessage : tordeVoMessage
    {
        private readonly tordeVoHostedNetworkPeerState FOldState;
        private readonly tordeVoHostedNetworkPeerState FNewState;
        private readonly int FReason;

        public tordeVoHostedNetworkPeerStateChangeMessage(Guid IfaceId,
            tordeVoHostedNetworkPeerState OldState, tordeVoHostedNetworkPeerState NewState,
            int Reason) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_HOSTED_NETWORK_PEER_STATE_CHANGED, IfaceId)
        {
            FOldState = OldState;
            FNewState = NewState;
            FReason = Reason;
        }

        /// <summary>
        /// Represents old hosted network peer state.
        /// </summary>
        public tordeVoHostedNetworkPeerState OldState
        {
            get { return FOldState; }
        }

        /// <summary>
        /// Represents new hosted network peer state.
        /// </summary>
        public tordeVoHostedNetworkPeerState NewState
        {
            get { return FNewState; }
        }

        /// <summary>
        /// Represents reason of state change.
        /// </summary>
        public int Reason
        {
            get { return FReason; }
        }

    }

    sealed class tordeVoHostedNetworkRadioStateChangeMessage : tordeVoMessage
    {
        /// <summary>
        /// Keeps the software and hardware radio states apart, so a receiver can tell a switch set
        /// in software from one set by the hardware.
        /// </summary>
        private readonly tordeVoRadioState FSoftwareState;
        private readonly tordeVoRadioState FHardwareState;

        public tordeVoHostedNetworkRadioStateChangeMessage(Guid IfaceId,
            tordeVoRadioState SoftwareState, tordeVoRadioState HardwareState) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_HOSTED_NETWORK_RADIO_STATE_CHANGED,
                IfaceId)
        {
            FSoftwareState = SoftwareState;
            FHardwareState = HardwareState;
        }

        /// <summary>
        /// Represents software radio state.
        /// </summary>
        public tordeVoRadioState SoftwareState
        {
            get { return FSoftwareState; }
        }

        /// <summary>
        /// Represents hardware radio state.
        /// </summary>
        public tordeVoRadioState HardwareState
        {
            get { return FHardwareState; }
        }

    }

    /// <summary>
    /// Like the ACM connection class, the caller chooses the Id, so one class can serve several MSM
    /// connection events. No check ties the Id to the MSM range 31–46.
    /// </summary>
    sealed class tordeVoMsmConnectionMessage : tordeVoMessage
    {
        private readonly tordeVoMsmConnectionEventData FData;

        public tordeVoMsmConnectionMessage(byte Id, Guid IfaceId,
            tordeVoMsmConnectionEventData Data) : base(Id, IfaceId)
        {
            FData = Data;
        }

        /// <summary>
        /// Represents data related to connection.
        /// </summary>
        public tordeVoMsmConnectionEventData Data
        {
            get { return FData; }
        }

    }

    sealed class tordeVoMsmRadioStateChangeMessage : tordeVoMessage
    {
        private readonly tordeVoPhyRadioState FState;

        public tordeVoMsmRadioStateChangeMessage(Guid IfaceId, tordeVoPhyRadioState State) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_MSM_RADIO_STATE_CHANGE, IfaceId)
        {
            FState = State;
        }

        /// <summary>
        /// Specifies radio state for specified physical layer.
        /// </summary>
        public tordeVoPhyRadioState State
        {
            get { return FState; }
        }

    }

    /// <summary>
    /// The Id is fixed to MSM_SIGNAL_QUALITY_CHANGE (43).
    /// </summary>
    sealed class tordeVoMsmSignalQualityChangeMessage : tordeVoMessage
    {
        private readonly uint FQuality;

        public tordeVoMsmSignalQualityChangeMessage(Guid IfaceId, uint Quality) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_MSM_SIGNAL_QUALITY_CHANGE, IfaceId)
        {
            // Stored without clamping, so a value above 100 passes through unchanged despite the
            // documented 0–100 range.
            FQuality = Quality;
        }

        /// <summary>
        /// Represents new signal quality value. Value ranges from 0 (worst) to 100 (best).
        /// </summary>
        public uint Quality
        {
            get { return FQuality; }
        }

    }

    sealed class tordeVoMsmAdapterOperationModeChangeMessage : tordeVoMessage
    {
        private readonly tordeVoOperationMode FMode;

        public tordeVoMsmAdapterOperationModeChangeMessage(Guid IfaceId,
            tordeVoOperationMode Mode) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_MSM_ADAPTER_OPERATION_MODE_CHANGE,
                IfaceId)
        {
            FMode = Mode;
        }

        /// <summary>
        /// Represents new operation mode.
        /// </summary>
        public tordeVoOperationMode Mode
        {
            get { return FMode; }
        }

    }

    /// <summary>
    /// Has no payload: the Id (45) together with the interface Guid is the whole event.
    /// LinkImproved below works the same way with Id 46.
    /// </summary>
    sealed class tordeVoMsmLinkDegradedMessage : tordeVoMessage
    {

        public tordeVoMsmLinkDegradedMessage(Guid IfaceId) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_MSM_LINK_DEGRADED, IfaceId)
        {
        }

    }

    sealed class tordeVoMsmLinkImprovedMessage : tordeVoMessage
    {

        public tordeVoMsmLinkImprovedMessage(Guid IfaceId) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_MSM_LINK_IMPROVED, IfaceId)
        {
        }

    }

    sealed class tordeVoOnexAuthRestartedMessage : tordeVoMessage
    {
        /// <summary>
        /// Stored as given. The class applies no meaning or range to the reason value.
        /// </summary>
        private readonly int FReason;

        public tordeVoOnexAuthRestartedMessage(Guid IfaceId, int Reason) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_ONEX_AUTH_RESTARTED, IfaceId)
        {
            FReason = Reason;
        }

        /// <summary>
        /// Represents reason 802.1X reauthentication was restarted.
        /// </summary>
        public int Reason
        {
            get { return FReason; }
        }

    }

    sealed class tordeVoOnexAuthUpdateMessage : tordeVoMessage
    {
        private readonly tordeVoOneXStatusUpdate FState;

        public tordeVoOnexAuthUpdateMessage(Guid IfaceId, tordeVoOneXStatusUpdate State) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_ONEX_AUTH_UPDATE, IfaceId)
        {
            FState = State;
        }

        /// <summary>
        /// Represents state update has been received.
        /// </summary>
        public tordeVoOneXStatusUpdate State
        {
            get { return FState; }
        }

    }

    /// <summary>
    /// This message isn't tied to any interface, so it derives from tordeVoBaseMessage instead of
    /// tordeVoMessage.
    /// </summary>
    sealed class tordeVoSnifferFrameMessage : tordeVoBaseMessage
    {
        /// <summary>
        /// Not readonly, unlike the other payload fields, because Free clears it after
        /// construction.
        /// </summary>
        private byte[] FBuffer;

        /// <summary>
        /// Drops the reference to the frame data. After this, Buffer returns null. When Free is
        /// called is decided by the base class chain, not here.
        /// </summary>
        protected override void Free()
        {
            FBuffer = null;
        }

        /// <summary>
        /// The Id is fixed to SNIFF_FRAME (49). No interface Guid is stored.
        /// </summary>
        public tordeVoSnifferFrameMessage(byte[] Buffer) :
            base(tordeVoBaseMessage.WCL_MSG_ID_WIFI_SNIFF_FRAME)
        {
            // Null and empty input both end with FBuffer null, so readers only have to test for
            // null. For example, new byte[0] gives a null Buffer.
            FBuffer = null;
            // A non-empty array is kept by reference, not copied. Later writes to the caller's
            // array show through Buffer, for example changing byte 0 of a 3-byte frame after
            // construction.
            if ((Buffer != null) && (Buffer.Length > 0))
                FBuffer = Buffer;
        }

        /// <summary>
        /// Represents frame data.
        /// </summary>
        public byte[] Buffer
        {
            get { return FBuffer; }
        }

    }

    /// <summary>
    /// Has no payload and no device or interface Id: the Id alone (50) says the WiFi Direct radio
    /// went away. The constant is used unqualified because it is inherited.
    /// </summary>
    sealed class tordeVoDirectRadioRemovedMessage : tordeVoBaseMessage
    {

        public tordeVoDirectRadioRemovedMessage() : base(WCL_MSG_ID_WIFI_DIRECT_RADIO_REMOVED)
        {
        }

    }

    /// <summary>
    /// Shared base for WiFi Direct device events. It adds a string device Id, and subclasses add
    /// their own data and fix the Id.
    /// </summary>
    abstract class tordeVoDirectDeviceMessage : tordeVoBaseMessage
    {
        private readonly string FDevId;

        public tordeVoDirectDeviceMessage(byte Id, string DevId) : base(Id)
        {
            // DevId is stored as given, with no null or empty check.
            FDevId = DevId;
        }

        /// <summary>
        /// Specifies device ID.
        /// </summary>
        public string DevId
        {
            get { return FDevId; }
        }
    }

    /// <summary>
    /// The Id is fixed to DIRECT_DEVICE_CONNECT (51). It adds the device name next to the inherited
    /// DevId.
    /// </summary>
    sealed class tordeVoDirectDeviceConnectMessage : tordeVoDirectDeviceMessage
    {
        private readonly string FName;

        public tordeVoDirectDeviceConnectMessage(string DevId, string Name) : base(WCL_MSG_ID_WIFI_DIRECT_DEVICE_CONNECT, DevId)
        {
            FName = Name;
        }

        /// <summary>
        /// Specifies device name.
        /// </summary>
        public string Name
        {
            get { return FName; }
        }
    }
    
    sealed class tordeVoDirectDeviceConnectedMessage : tordeVoDirectDeviceMessage
    {
        private readonly int FError;

        /// <summary>
        /// The Id is fixed to DIRECT_DEVICE_CONNECTED (52). Error is a raw int stored unchanged,
        /// and this class does not interpret it.
        /// </summary>
        public tordeVoDirectDeviceConnectedMessage(string DevId, int Error) :
            base(WCL_MSG_ID_WIFI_DIRECT_DEVICE_CONNECTED, DevId)
        {
            FError = Error;
        }

        /// <summary>
        /// Specifies connection error.
        /// </summary>
        public int Error
        {
            get { return FError; }
        }
    }
    #endregion

}
