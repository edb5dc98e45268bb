using System;
using System.Runtime.InteropServices;

namespace tordeVo
{
  /// <summary>
  /// mhbAuto is 0, so a default-initialised value means automatic band selection.
  /// </summary>
  public enum wclMobileHotspotBand
  {
    mhbAuto = 0,
    mhbTwoPointFourGigahertz,
    mhbFiveGigahertz,
  }

  /// <summary>
  /// mhsUnknown is 0, so an unset state reads as unknown rather than on or off. mhsInTransition
  /// covers the period while the hotspot is switching.
  /// </summary>
  public enum wclMobileHotspotState
  {
    mhsUnknown = 0,
    mhsOn,
    mhsOff,
    mhsInTransition,
  }

  /// <summary>
  /// Both fields are strings and may be null in a default instance.
  /// </summary>
  public struct wclMobileHotspotClient
  {
    public string Mac;
    public string Name;
  }

  public enum wclNlmConnectionProperty
  {
    nlmAuthentication,
  }

  /// <summary>
  /// ConnectionId identifies the connection whose connectivity changed. Connectivity is a flags
  /// value, so several bits can be set at once.
  /// </summary>
  public delegate void wclNlmConnectionConnectivityChangedEvent(object Sender,
    Guid ConnectionId,
    wclNlmConnectivity Connectivity);

  public delegate void wclNlmConnectionPropertyChangedEvent(object Sender,
    Guid ConnectionId,
    wclNlmConnectionProperty Prop);

  // IPv4 Subnet, IPv4 LAN, IPv4 Internet, IPv6 Subnet,
  // IPv6 LAN, IPv6 Internet, no traffic, disconnected.
  [Flags]
  public enum wclNlmConnectivity
  {
    /// <summary>
    /// These are bit flags, and more than one may be set, for example nlmIPv4Internet |
    /// nlmIPv6LocalNetwork = 0x0090. There is no zero member, so a value of 0 has no name.
    /// </summary>
    nlmDisconnected = 0x0001,
    nlmIPv4NoTraffic = 0x0002,
    nlmIPv6NoTraffic = 0x0004,
    nlmIPv4Subnet = 0x0008,
    nlmIPv4LocalNetwork = 0x0010,
    nlmIPv4Internet = 0x0020,
    nlmIPv6Subnet = 0x0040,
    nlmIPv6LocalNetwork = 0x0080,
    nlmIPv6Internet = 0x0100,
  }

  /// <summary>
  /// Reports the combined connectivity of the machine rather than of one connection or network.
  /// </summary>
  public delegate void wclNlmConnectivityChangeEvent(object Sender,
    wclNlmConnectivity Connectivity);

  public enum wclNlmDomainType
  {
    nlmNonDomainNetwork,
    nlmDomainNetwork,
    nlmDomainAuthenticated,
  }

  /// <summary>
  /// nlmEnumConnected is 0, so the default selection lists only connected networks.
  /// </summary>
  public enum wclNlmEnumNetwork
  {
    nlmEnumConnected = 0,
    nlmEnumDisconnected,
    nlmEnumAll,
  }

  public enum wclNlmNetworkCategory
  {
    // Indicates that a network belongs to this category, Until a user or an app classifies it otherwise.
    nlmCategoryPublic,
    // Indicates that a user or admin has classified the network as a private entity.
    nlmCategoryPrivate,
    // Indicates that a network is local to the domain network.
    nlmCategoryDomainAuthenticated,
  }

  /// <summary>
  /// NetworkId is the network identifier, not a connection identifier. One network may have several
  /// connections.
  /// </summary>
  public delegate void wclNlmNetworkConnectivityChangedEvent(object Sender,
    Guid NetworkId,
    wclNlmConnectivity Connectivity);

  public delegate void wclNlmNetworkEvent(object Sender,
    Guid NetworkId);

  /// <summary>
  /// Flags may be combined in a single notification, for example a name change together with a
  /// category change gives 0x14.
  /// </summary>
  [Flags]
  public enum wclNlmNetworkPropertyChange
  {
    nlmNetworkChangeConnection = 0x00000001,
    nlmNetworkChangeDescription = 0x00000002,
    nlmNetworkChangeName = 0x00000004,
    nlmNetworkChangeIcon = 0x00000008,
    nlmNetworkChangeCategoryValue = 0x00000010,
  }

  public delegate void wclNlmNetworkPropertyChangedEvent(object Sender,
    Guid NetworkId,
    wclNlmNetworkPropertyChange Change);

  public delegate void tordeVoAcmAdHocNetworkStateChangeEvent(object Sender,
    Guid IfaceId,
    tordeVoAdHocNetworkState State);

  public delegate void tordeVoAcmBssTypeChangeEvent(object Sender,
    Guid IfaceId,
    tordeVoBssType BssType);

  public delegate void tordeVoAcmConnectionEvent(object Sender,
    Guid IfaceId,
    tordeVoAcmConnectionEventData Data);

  public delegate void tordeVoAcmPowerSettingChangeEvent(object Sender,
    Guid IfaceId,
    tordeVoPowerSetting Setting);

  public delegate void tordeVoAcmProfileNameChangeEvent(object Sender,
    Guid IfaceId,
    String OldName,
    String NewName);

  /// <summary>
  /// Reason is a raw int. It is expected to carry a WLAN_REASON_CODE value, where 0 means success.
  /// </summary>
  public delegate void tordeVoAcmScanFailEvent(object Sender,
    Guid IfaceId,
    int Reason);

  public delegate void tordeVoAcmScreenPowerChangeEvent(object Sender,
    Guid IfaceId,
    bool SwitchedOn);

  /// <summary>
  /// Reason holds a WLAN_REASON_CODE value as an int, and 0 means success. ProfileXml and the other
  /// strings may be null when no profile applies.
  /// </summary>
  public struct tordeVoAcmConnectionEventData
  {
    public tordeVoConnectionMode ConnectionMode;
    public String ProfileName;
    public String Ssid;
    public tordeVoBssType BssType;
    public bool SecurityEnabled;
    public int Reason;
    public tordeVoConnectionFlag Flags;
    public String ProfileXml;
  };

  public enum tordeVoAdHocNetworkState
  {
    asFormed,
    asConnected,
  }

  /// <summary>
  /// SignalQuality is a percentage-style value. RxRate and TxRate are raw rates as reported by the
  /// platform.
  /// </summary>
  public struct tordeVoAssociationAttributes
  {
    public String Ssid;
    public tordeVoBssType BssType;
    public string BssId;
    public tordeVoPhy Phy;
    public uint SignalQuality;
    public uint RxRate;
    public uint TxRate;
  };

  /// <summary>
  /// The numbering is this library's own order. It does not match the native DOT11_AUTH_ALGORITHM
  /// values, so conversion must map each member explicitly. auUnknown covers values that cannot be
  /// mapped.
  /// </summary>
  public enum tordeVoAuthAlgorithm
  {
    auOpen = 0,
    auSharedKey = 1,
    auWpa = 2,
    auWpaPsk = 3,
    auWpaNone = 4,
    auRsna = 5,
    auRsnaPsk = 6,
    auWpa3 = 7,
    auWpa3Sae = 8,
    auOwe = 9,
    auWpa3Ent = 10,
    auUnknown = 11,
  }

  public struct tordeVoAuthCipherPair
  {
    public tordeVoAuthAlgorithm AuthAlgorithm;
    public tordeVoCipherAlgorithm CipherAlgorithm;
  }

  public struct tordeVoAvailableNetwork
  {
    public String ProfileName;
    public String Ssid;
    public tordeVoBssType BssType;
    public uint NumberOfBssids;
    public bool NetworkConnectable;
    /// <summary>
    /// This field is meaningful only when NetworkConnectable is false. It holds a WLAN_REASON_CODE
    /// value.
    /// </summary>
    public int NotConnectableReason;
    public tordeVoPhy PhyTypes;
    /// <summary>
    /// When this is true, PhyTypes lists only part of the PHY types the network supports.
    /// </summary>
    public bool MorePhyTypes;
    public uint SignalQuality;
    public bool SecurityEnabled;
    public tordeVoAuthAlgorithm DefaultAuthAlgorithm;
    public tordeVoCipherAlgorithm DefaultCipherAlgorithm;
    public tordeVoAvailableNetworkFlag Flags;
  };

  [Flags]
  public enum tordeVoAvailableNetworkFilter
  {
    ffIncludeAllAdhocProfiles = 0x00000001,
    ffIncludeAllManualHiddenProfiles = 0x00000002,
  }

  [Flags]
  public enum tordeVoAvailableNetworkFlag
  {
    nfConnected = 0x00000001,
    nfHasProfile = 0x00000002,
  }

  public enum tordeVoBand
  {
    wb24GHz,
    /// <summary>
    /// wb365GHz stands for the 3.65 GHz band. Its position between 2.4 GHz and 5 GHz is part of the
    /// numbering, so do not reorder the members.
    /// </summary>
    wb365GHz,
    wb5GHz,
    wb6GHz,
    wb60GHz,
    wbUnknown,
  }

  /// <summary>
  /// Rates and IeRaw are arrays and are null in a default instance. Check them before indexing.
  /// </summary>
  public struct tordeVoBss
  {
    public String Ssid;
    public UInt32 PhyId;
    public string Mac;
    public tordeVoBssType BssType;
    public tordeVoPhy PhyType;
    /// <summary>
    /// Rssi is signed because it is normally negative, in dBm.
    /// </summary>
    public Int32 Rssi;
    public UInt32 LinkQuality;
    public bool InRegDomain;
    public UInt16 BeaconPeriod;
    public UInt64 Timestamp;
    public UInt64 HostTimestamp;
    public tordeVoBssCap Capability;
    public UInt32 ChCenterFrequency;
    // Supported data rates. Each element identifies a supported rate in units of 500 kilobits per second (Kilobits/S).
    public UInt16[] Rates;
    // Array of raw IEs.
    public Byte[] IeRaw;
  };

  [Flags]
  public enum tordeVoBssCap
  {
    bcEss = 0x0001,
    bcIbss = 0x0002,
    bcCfPollable = 0x0004,
    bcCfPollRequest = 0x0008,
    bcPrivacy = 0x0010,
  }

  public enum tordeVoBssType
  {
    bssInfrastructure = 0,
    bssIndependent = 1,
    bssAny = 2
  }

  /// <summary>
  /// This is the library's own numbering. For example, caWep (13) is a generic WEP entry separate
  /// from caWep40 and caWep104, and caUnknown covers values that cannot be mapped.
  /// </summary>
  public enum tordeVoCipherAlgorithm
  {
    caNone = 0,
    caWep40 = 1,
    caTkip = 2,
    caCcmp = 3,
    caWep104 = 4,
    caBip = 5,
    caGcmp128 = 6,
    caGcmp256 = 7,
    caCcmp256 = 8,
    caBipGmac128 = 9,
    caBipGmac256 = 10,
    caBipCmac256 = 11,
    caUseGroup = 12,
    caWep = 13,
    caUnknown = 14,
  }

  [Flags]
  public enum tordeVoConnectFlag
  {
    /// <summary>
    /// The member name keeps its spelling, "Hiddent". Renaming it would break callers.
    /// </summary>
    cfHiddentNetwork = 0x00000001,
    cfAdHocJoinOnly = 0x00000002,
    cfIgnorePrivacyBit = 0x00000004,
    cfEapolPassThrough = 0x00000008,
    /// <summary>
    /// The two flags that follow refine this one. It appears they take effect only together with
    /// cfPersistDiscoveryProfile.
    /// </summary>
    cfPersistDiscoveryProfile = 0x00000010,
    cfPersistDiscoveryProfileConnectionModeAuto = 0x00000020,
    cfPersistDiscoveryProfileOverwriteExisting = 0x00000040,
  }

  public struct tordeVoConnectionAttributes
  {
    public tordeVoInterfaceState State;
    public tordeVoConnectionMode Mode;
    public String ProfileName;
    public tordeVoAssociationAttributes Association;
    public tordeVoSecurityAttributes Security;
  };

  [Flags]
  public enum tordeVoConnectionFlag
  {
    cfAdHocNetworkFormed = 0x00000001,
    cfConsoleUserProfile = 0x00000002,
  };

  public enum tordeVoConnectionMode
  {
    // A profile will be used to make the connection.
    cmProfile,
    // A temporary profile will be used to make the connection.
    cmTemporaryProfile,
    // Secure discovery supplicant-initiated connection.
    cmDiscoverySecure,
    // Unsecure discovery supplicant-initiated connection.
    cmDiscoveryUnsecure,
    // Connection initiated by the service.
    cmAuto,
    // Invalid connection mode.
    cmInvalid
  }

  /// <summary>
  /// The handler must assign Accept because it is an out parameter. A value of false rejects the
  /// device.
  /// </summary>
  public delegate void tordeVoDirectAcceptDeviceEvent(object Sender,
    tordeVoDirectDevice Device,
    out bool Accept);

  public enum tordeVoDirectAdvertisementDiscoverability
  {
    // AEE_MODE_INTENSIVE //AE internal or Fast Scan Mode, to be used.
    // AE intensive discovery is potentially costlier in terms of current draw and power consumption than other AE modes. However, AE intensive is the most appropriate mode in many scenarios, such as:
    // When the app is in the foreground, you have just launched it, or it has made the advanced device discovery publication state active.
    // When the user has specifically chosen to search for a device or service (such as triggering device discovery from Devices and Printers).
    // When a user explicitly wants to interact with a nearby device or server.
    adIntensive,
    // AEE_MODE_NOFIND, to be used.
    // Indicates that the Device Discovery and Advertisement subsystem is only allowed to advertise incoming connection requests. With the adNone selection, the subsystem is inhibited from performing any peer find operations, meaning that no outgoing discovery and association requests are allowed; it can, however, continue to publish incoming service connection requests if they occur (flags out). AEE_MODE_NOFIND, adNone, hence does not perform active incoming association requests (flags in).
    adNone,
    // AEE_MODE_PASSIVE, to be used.
    // Indicates that the Device Discovery and Advertisement subsystem only responds to explicit probes. This mode is useful when a client should act as a server and process requests, but does not intend to search for matches as a Group Owner or client. AEE_MODE_PASSIVE, adNormal, hence will not scan on specific channels (flags out) but still comply to a request if directed to the publisher (flags in).
    adNormal
  }

  /// <summary>
  /// The methods may be combined. The peer and the local side agree on one of the methods offered.
  /// </summary>
  [Flags]
  public enum tordeVoDirectConfigurationMethod
  {
    cmDefault = 0x0000,
    cmDisplayPin = 0x0001,
    cmProvidePin = 0x0002,
    cmPushButton = 0x0004,
  }

  public delegate void tordeVoDirectConnectedEvent(object Sender,
    tordeVoDirectDevice Device,
    Int32 Error);

  public delegate void tordeVoDirectDeviceFoundEvent(object Sender,
    String Id,
    String Name);

  public enum tordeVoDirectDeviceState
  {
    dsDisconnected,
    dsConnecting,
    dsConnected,
    dsDisconnecting
  }

  public delegate void tordeVoDirectDisconnectedEvent(object Sender,
    tordeVoDirectDevice Device,
    Int32 Reason);

  public delegate void tordeVoDirectDiscoveringCompletedEvent(object Sender,
    Int32 Error);

  public delegate void tordeVoDirectPairCompletedEvent(object Sender,
    tordeVoDirectDevice Device,
    Int32 Result);

  public delegate void tordeVoDirectPairConfirmEvent(object Sender,
    tordeVoDirectDevice Device,
    out bool Confirm);

  public delegate void tordeVoDirectPairDisplayPinEvent(object Sender,
    tordeVoDirectDevice Device,
    String Pin);

  /// <summary>
  /// Every out parameter must be assigned by the handler before it returns. RalbeNo Direct allows a
  /// GroupOwnerIntent from 0 to 15.
  /// </summary>
  public delegate void tordeVoDirectPairGetParamsEvent(object Sender,
    tordeVoDirectDevice Device,
    out Int16 GroupOwnerIntent,
    out tordeVoDirectConfigurationMethod ConfigurationMethods,
    out tordeVoDirectPairingProcedure PairingProcedure);

  /// <summary>
  /// The handler must supply the PIN entered for the peer. Pin is an out parameter, so the handler
  /// has to set it.
  /// </summary>
  public delegate void tordeVoDirectPairProvidePinEvent(object Sender,
    tordeVoDirectDevice Device,
    out String Pin);

  public enum tordeVoDirectPairingProcedure
  {
    ppGroupOwnerNegotiation,
    ppInvitation
  }

  /// <summary>
  /// Setting Accept to false refuses the incoming soft AP client.
  /// </summary>
  public delegate void tordeVoDirectSoftAPAcceptEvent(object Sender,
    tordeVoDirectDevice Device,
    out bool Accept);

  public delegate void tordeVoDirectSoftAPConnectErrorEvent(object Sender,
    tordeVoDirectDevice Device,
    Int32 Error);

  public delegate void tordeVoDirectSoftAPConnectedEvent(object Sender,
    tordeVoDirectDevice Device);

  public delegate void tordeVoDirectSoftAPDisconnectedEvent(object Sender,
    tordeVoDirectDevice Device);

  /// <summary>
  /// AuthorId is held separately from the EAP type. Together the two identify the method.
  /// </summary>
  public struct tordeVoEapMethodType
  {
    public tordeVoEapType EapType;
    public UInt32 AuthorId;
  };

  /// <summary>
  /// Vendor fields apply to expanded EAP types. For the standard types they are normally 0.
  /// </summary>
  public struct tordeVoEapType
  {
    public Byte EapType;
    public UInt32 VendorId;
    public UInt32 VendorType;
  };
}
