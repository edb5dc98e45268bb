/*
 * Plain data types and enums that describe wireless adapters and their events: adapter identity
 * and capabilities, IP settings, hosted network status and peers, 802.1X authentication state,
 * radio and PHY state, and sniffer frame metadata. The structs carry no behaviour and nest one
 * another, so one tordeVoOneXStatusUpdate holds a status, authentication parameters with a full
 * connection profile, and an EAP error together. Three enums are marked [Flags] and may be
 * combined with bitwise OR; the rest are single codes whose zero member is what a default value
 * holds.
 */
using System;
using System.Runtime.InteropServices;


namespace tordeVo {

    public struct tordeVoHostedNetworkConnectionSettings
    {
        public String Ssid;
        /// <summary>
        /// Unsigned, so a peer limit can never be negative; zero is the smallest value the field
        /// accepts.
        /// </summary>
        public UInt32 MaxNumberOfPeers;
    };

    // ---

    public enum tordeVoHostedNetworkPeerAuthState
    {
        /// <summary>
        /// asInvalid is value 0, so a default tordeVoHostedNetworkPeerState reports its peer as
        /// invalid rather than authenticated.
        /// </summary>
        asInvalid = 0,
        asAuthenticated = 1
    }

    public struct tordeVoHostedNetworkPeerState
    {
        public String Mac;
        public tordeVoHostedNetworkPeerAuthState AuthState;
    }

    // ---

    public enum tordeVoHostedNetworkState
    {
        /// <summary>
        /// hnUnavailable is 0, so a status that was never filled in reads as unavailable.
        /// </summary>
        hnUnavailable = 0,
        hnIdle = 1,
        hnActive = 2
    }

    public struct tordeVoHostedNetworkStatus
    {
        public tordeVoHostedNetworkState State;
        public Guid Id;
        public String BssId;
        public tordeVoPhy Phy;
        public UInt32 ChannelFrequency;
        /// <summary>
        /// An array reference: a default-constructed status has Peers null rather than empty, so
        /// check it before iterating.
        /// </summary>
        public tordeVoHostedNetworkPeerState[] Peers;
    }

    // ---

    public struct tordeVoInterfaceCapability
    {
        public tordeVoInterfaceType IfaceType;
        public bool Dot11dSupport;
        public UInt32 MaxDesiredSsidListSize;
        public UInt32 MaxDesiredBssidListSize;
        /// <summary>
        /// Flags value, so several PHY bits may be set at once; for example phyOfdm | phyHt is 0x10
        /// | 0x80 = 0x90.
        /// </summary>
        public tordeVoPhy SupportedPhys;
    }

    // ---

    public struct tordeVoInterfaceData
    {
        public Guid Id;
        public String Description;
        public bool Primary;
    }

    // ---

    public enum tordeVoInterfaceState
    {
        isNotReady = 0,
        isConnected = 1,
        isAdHocFormed = 2,
        isDisconnecting = 3,
        isDisconnected = 4,
        isAssociating = 5,
        isDiscovering = 6,
        isAuthenticating = 7
    }

    public enum tordeVoInterfaceType
    {
        itEmulated = 0,
        itNative = 1,
        itInvalid = 2
    }

    // ---

    public struct tordeVoIpSettings
    {
        /// <summary>
        /// Static is an independent flag; nothing here ties the string fields to it, and each
        /// string is null in a default value.
        /// </summary>
        public bool Static;
        public String Address;
        public String Mask;
        public String Gateway;
        public String Dns1;
        public String Dns2;
    }

    // ---

    public enum tordeVoIsolationState
    {
        /// <summary>
        /// The member name isUnknonw is used as it stands.
        /// </summary>
        isUnknonw = 0,
        isNotRestricted = 1,
        isInProbation = 2,
        isRestrictedAccess = 3,
        isInvalid = 4
    }

    // ---

    public struct tordeVoMsmConnectionEventData
    {
        public tordeVoConnectionMode ConnectionMode;
        public string ProfileName;
        public string Ssid;
        public tordeVoBssType BssType;
        public string Mac;
        public bool SecurityEnabled;
        public bool FirstPeer;
        public bool LastPeer;
        /// <summary>
        /// Reason is a plain int with no enum attached, so the type does not check its meaning.
        /// </summary>
        public int Reason;
    }

    // ---

    public enum tordeVoOneXAuthStatus
    {
        oxAuthNotStarted = 0,
        oxAuthInProgress = 1,
        oxAuthNoAuthenticatorFound = 2,
        oxAuthSuccess = 3,
        oxAuthFailure = 4,
        oxAuthInvalid = 5
    }

    // ---

    public enum tordeVoOneXAuthIdentity
    {
        oxAuthIdentityNone = 0,
        oxAuthIdentityMachine = 1,
        oxAuthIdentityUser = 2,
        oxAuthIdentityExplicitUser = 3,
        oxAuthIdentityGuest = 4,
        oxAuthIdentityInvalid = 5,
        oxAuthIdentityUnknown = 6
    }

    // ---

    public struct tordeVoOneXConnectionProfile
    {
        public tordeVoOneXSupplicantMode SupplicantMode;
        /// <summary>
        /// The type name is spelled tordeVoOnexXAuthMode and is used as it stands.
        /// </summary>
        public tordeVoOnexXAuthMode AuthMode;
        /// <summary>
        /// These periods and counts are unsigned, and the struct states no unit for any of them.
        /// </summary>
        public UInt32 HeldPeriod;
        public UInt32 AuthPeriod;
        public UInt32 StartPeriod;
        public UInt32 MaxStart;
        public UInt32 MaxAuthFailures;
        public UInt32 NetworkAuthTimeout;
        public UInt32 NetworkAuthWithUITimeout;
        public bool AllowLogonDialogs;
        public bool UserBasedVLan;
    }

    // ---

    public struct tordeVoOneXEapError
    {
        public int Error;
        public tordeVoEapMethodType MethodType;
        public int Reason;
        /// <summary>
        /// Each Guid is Guid.Empty in a default value, alongside null strings.
        /// </summary>
        public Guid RootCauseGuid;
        public Guid RepairGuid;
        public Guid HelpLinkGuid;
        public String RootCauseString;
        public String RepairString;
    }

    // ---

    public enum tordeVoOneXEapMethodBackendSupport
    {
        oxEapMethodBackendSupportUnknown = 0,
        oxEapMethodBackendSupported = 1,
        oxEapMethodBackendUnsupported = 2
    }

    // ---

    public struct tordeVoOneXStatus
    {
        public tordeVoOneXAuthStatus Status;
        public int Reason;
        public int Error;
    }

    // ---

    public struct tordeVoOneXStatusUpdate
    {
        public tordeVoOneXStatus Status;
        public tordeVoOneXEapMethodBackendSupport BackendSupport;
        public bool BackendEngaged;
        /// <summary>
        /// The type name tordeVoOnexXAuthParams is used as it stands.
        /// </summary>
        public tordeVoOnexXAuthParams AuthParams;
        public tordeVoOneXEapError EapError;
    }

    // ---

    public enum tordeVoOneXSupplicantMode
    {
        oxSupplicantModeInhibitTransmission = 0,
        oxSupplicantModeLearn = 1,
        oxSupplicantModeCompliant = 2,
        oxSupplicantModeInvalid = 3
    }

    // ---

    public enum tordeVoOnexXAuthMode
    {
        oxAuthModeMachineOrUser = 0,
        oxAuthModeMachineOnly = 1,
        oxAuthModeUserOnly = 2,
        oxAuthModeGuest = 3,
        oxAuthModeUnspecified = 4,
        oxAuthModeInvalid = 5
    }

    // ---

    public struct tordeVoOnexXAuthParams
    {
        public bool UpdatePending;
        public tordeVoOneXConnectionProfile Profile;
        public tordeVoOneXAuthIdentity AuthIdentity;
        public tordeVoIsolationState QuarantineState;
        /// <summary>
        /// The field name SessiondId is used as it stands.
        /// </summary>
        public UInt32 SessiondId;
        public String Identity;
        public String UserName;
        public String Domain;
    }

    // ---

    public enum tordeVoOperationMode
    {
        omUnknown = 0,
        omStation = 1,
        omAccessPoint = 2,
        omExtensibleStation = 3,
        omExtensibleAccessPoint = 4,
        omWiFiDirectDevice = 5,
        omWiFiDirectGroupOwner = 6,
        omWiFiDirectClient = 7,
        omManufacturing = 8,
        omNetworkMonitor = 9
    }

    // ---

    [Flags]
    public enum tordeVoPhy
    {
        /// <summary>
        /// Each member is its own bit and phyAny is 0x1 rather than zero, so a tordeVoPhy of 0
        /// matches no named member.
        /// </summary>
        phyAny = 0x00000001,
        phyFhss = 0x00000002,
        phyDsss = 0x00000004,
        phyIr = 0x00000008,
        phyOfdm = 0x00000010,
        phyHrDsss = 0x00000020,
        phyErp = 0x00000040,
        phyHt = 0x00000080,
        phyVht = 0x00000100,
        phyUnknown = 0x00000200
    }

    // ---

    public struct tordeVoPhyRadioState
    {
        public tordeVoPhy Phy;
        public tordeVoRadioState SoftwareState;
        public tordeVoRadioState HardwareState;
    }

    // ---

    public enum tordeVoPowerSetting
    {
        psNo = 0,
        psLow = 1,
        psMedium = 2,
        psMaximum = 3,
        psInvalid = 4
    }

    // ---

    public enum tordeVoProfileEditPage
    {
        epConnection = 0,
        epSecurity = 1,
        epAdvanced = 2
    }

    // ---

    [Flags]
    public enum tordeVoProfileFlag
    {
        /// <summary>
        /// Bits combine, e.g. pfUser | pfGetPlaintextKey is 0x2 | 0x4 = 0x6.
        /// </summary>
        pfGroupPolicy = 0x00000001,
        pfUser = 0x00000002,
        pfGetPlaintextKey = 0x00000004
    }

    // ---

    public enum tordeVoRadioState
    {
        rsUnknown = 0,
        rsOn = 1,
        rsOff = 2
    }

    // ---

    public struct tordeVoSecurityAttributes
    {
        public bool SecurityEnabled;
        public bool OneXEnabled;
        /// <summary>
        /// The field name AuthCiperPair is used as it stands.
        /// </summary>
        public tordeVoAuthCipherPair AuthCiperPair;
    }

    // ---

    public struct tordeVoSnifferFrameMetaData
    {
        public Byte Version;
        public tordeVoOperationMode Mode;
        public UInt32 Flags;
        public tordeVoSnifferPhy Phy;
        /// <summary>
        /// Channel is a Byte, so it spans 0 to 255, while Rssi is a signed Int32 and may be
        /// negative.
        /// </summary>
        public Byte Channel;
        public UInt32 Freq;
        public Int32 Rssi;
        public float Rate;
        public DateTime Timestamp;
    }

    // ---

    public enum tordeVoSnifferPhy
    {
        /// <summary>
        /// A default value is ph802_11a, since that member is 0; phUndefined is 4 and must be set
        /// explicitly.
        /// </summary>
        ph802_11a = 0,
        ph802_11b = 1,
        ph802_11g = 2,
        ph802_11n = 3,
        phUndefined = 4
    }

    // ---

    [Flags]
    public enum tordeVoTemporaryProfileFlag
    {
        /// <summary>
        /// tpfConnectionModeSetByClient | tpfConnectionModeAuto gives 0x2 | 0x4 = 0x6; the enum
        /// itself does not forbid any mix.
        /// </summary>
        tpfUser = 0x00000001,
        tpfConnectionModeSetByClient = 0x00000002,
        tpfConnectionModeAuto = 0x00000004
    }

    /// <summary>
    /// Names a saved profile; Flags may combine several tordeVoProfileFlag bits.
    /// </summary>
    public struct tordeVoProfileData
    {
        public String Name;
        public tordeVoProfileFlag Flags;
    }
}
