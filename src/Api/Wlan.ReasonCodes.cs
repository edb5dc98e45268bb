using System;
using System.Runtime.InteropServices;
using System.Linq;
using System.Security.Principal;

using wclCommon;

namespace tordeVo.Api
{
  internal static partial class Wlan
  {
    /// <summary>
    /// Reason codes are split into blocks of WLAN_REASON_CODE_RANGE_SIZE (0x10000). Each block's
    /// lower half holds configuration or profile failures and its upper half, from the CONNECT_BASE
    /// value, holds connection-time failures. A code's block and half can be found from its value
    /// alone.
    /// </summary>
    public enum WLAN_REASON_CODE : uint
    {
      /// <summary>
      /// Zero is the only success value. Every failure code is nonzero, so callers can test against
      /// this value before looking up a reason.
      /// </summary>
      WLAN_REASON_CODE_SUCCESS = 0,

      // general codes
      WLAN_REASON_CODE_UNKNOWN = WLAN_REASON_CODE_RANGE_SIZE + 1,
      /// <summary>
      /// Every block base below is derived from this size. Changing it moves every code in the enum
      /// and breaks the match with the numbers the native service reports.
      /// </summary>
      WLAN_REASON_CODE_RANGE_SIZE = 0x00010000,
      /// <summary>
      /// WLAN_REASON_CODE_BASE is the anchor for the MSM, MSMSEC and reserved blocks. The AC block
      /// starts at the same value, so AC codes and blocks computed as BASE + 0 * RANGE_SIZE would
      /// overlap.
      /// </summary>
      WLAN_REASON_CODE_BASE = 0x00020000,
      WLAN_REASON_CODE_AC_BASE = 0x00020000,
      /// <summary>
      /// The midpoint of the AC block: 0x20000 + 0x10000 / 2 = 0x28000. Connection failures such as
      /// NOT_VISIBLE (0x28002) sit above it, and compatibility codes sit below it.
      /// </summary>
      WLAN_REASON_CODE_AC_CONNECT_BASE = (WLAN_REASON_CODE_AC_BASE + WLAN_REASON_CODE_RANGE_SIZE / 2),
      /// <summary>
      /// The last value of the AC block is 0x2FFFF. Any AC code must fall between AC_BASE and this
      /// value.
      /// </summary>
      WLAN_REASON_CODE_AC_END = (WLAN_REASON_CODE_AC_BASE + WLAN_REASON_CODE_RANGE_SIZE - 1),

      /// <summary>
      /// The profile block is placed by an absolute value, not derived from WLAN_REASON_CODE_BASE.
      /// It starts at 0x80000, which is the same value as the reserved block (BASE + 9 * RANGE_SIZE
      /// = 0x20000 + 0x90000 = 0xB0000 is not equal; reserved ends at 0xBFFFF). Do not renumber it
      /// relative to BASE.
      /// </summary>
      WLAN_REASON_CODE_PROFILE_BASE = 0x00080000,
      /// <summary>
      /// 0x80000 + 0x8000 = 0x88000. The profile block has no connect-time codes defined above this
      /// point.
      /// </summary>
      WLAN_REASON_CODE_PROFILE_CONNECT_BASE = (WLAN_REASON_CODE_PROFILE_BASE + WLAN_REASON_CODE_RANGE_SIZE / 2),
      /// <summary>
      /// The profile block ends at 0x8FFFF.
      /// </summary>
      WLAN_REASON_CODE_PROFILE_END = (WLAN_REASON_CODE_PROFILE_BASE + WLAN_REASON_CODE_RANGE_SIZE - 1),

      /// <summary>
      /// The MSM block is the first block after BASE: 0x20000 + 1 * 0x10000 = 0x30000. Its
      /// connect-time half starts at 0x38000.
      /// </summary>
      WLAN_REASON_CODE_MSM_BASE = (WLAN_REASON_CODE_BASE + 1 * WLAN_REASON_CODE_RANGE_SIZE),
      WLAN_REASON_CODE_MSM_CONNECT_BASE = (WLAN_REASON_CODE_MSM_BASE + WLAN_REASON_CODE_RANGE_SIZE / 2),
      WLAN_REASON_CODE_MSM_END = (WLAN_REASON_CODE_MSM_BASE + WLAN_REASON_CODE_RANGE_SIZE - 1),

      /// <summary>
      /// The MSMSEC block is 0x20000 + 2 * 0x10000 = 0x40000, ending at 0x4FFFF. MSMSEC_MIN and
      /// MSMSEC_MAX below reuse these bounds for range checks.
      /// </summary>
      WLAN_REASON_CODE_MSMSEC_BASE = (WLAN_REASON_CODE_BASE + 2 * WLAN_REASON_CODE_RANGE_SIZE),
      WLAN_REASON_CODE_MSMSEC_CONNECT_BASE = (WLAN_REASON_CODE_MSMSEC_BASE + WLAN_REASON_CODE_RANGE_SIZE / 2),
      WLAN_REASON_CODE_MSMSEC_END = (WLAN_REASON_CODE_MSMSEC_BASE + WLAN_REASON_CODE_RANGE_SIZE - 1),

      /// <summary>
      /// Reserved range from 0x20000 + 9 * 0x10000 = 0xB0000 through 0xBFFFF inclusive. No named
      /// code is assigned inside it.
      /// </summary>
      WLAN_REASON_CODE_RESERVED_BASE = (WLAN_REASON_CODE_BASE + 9 * WLAN_REASON_CODE_RANGE_SIZE),
      WLAN_REASON_CODE_RESERVED_END = (WLAN_REASON_CODE_BASE + 10 * WLAN_REASON_CODE_RANGE_SIZE - 1),

      // Authentication Control Codes

      // The network is not compatible for the current configuration
      WLAN_REASON_CODE_NETWORK_NOT_COMPATIBLE = WLAN_REASON_CODE_AC_BASE + 1,
      // The profile is not compatible for the current configuration
      WLAN_REASON_CODE_PROFILE_NOT_COMPATIBLE = WLAN_REASON_CODE_AC_BASE + 2,

      // Connection Failure Status Codes

      // Automatic connection is not allowed under the current configuration
      WLAN_REASON_CODE_NO_AUTO_CONNECTION = WLAN_REASON_CODE_AC_CONNECT_BASE + 1,
      // The WLAN device did not see the SSID during the scan operation.
      WLAN_REASON_CODE_NOT_VISIBLE = WLAN_REASON_CODE_AC_CONNECT_BASE + 2,
      // Connection is not allowed by Group Policy.
      WLAN_REASON_CODE_GP_DENIED = WLAN_REASON_CODE_AC_CONNECT_BASE + 3,
      // The user rejects the connection.
      WLAN_REASON_CODE_USER_DENIED = WLAN_REASON_CODE_AC_CONNECT_BASE + 4,
      // The BSS type is not allowed for a connection.
      WLAN_REASON_CODE_BSS_TYPE_NOT_ALLOWED = WLAN_REASON_CODE_AC_CONNECT_BASE + 5,
      // The network is on a blocked list
      WLAN_REASON_CODE_IN_FAILED_LIST = WLAN_REASON_CODE_AC_CONNECT_BASE + 6,
      // The network is on a temporary block list
      WLAN_REASON_CODE_IN_BLOCKED_LIST = WLAN_REASON_CODE_AC_CONNECT_BASE + 7,
      // Too many SSIDs are present in the connection request.
      WLAN_REASON_CODE_SSID_LIST_TOO_LONG = WLAN_REASON_CODE_AC_CONNECT_BASE + 8,
      // An internal operation in the connect path failed.
      WLAN_REASON_CODE_CONNECT_CALL_FAIL = WLAN_REASON_CODE_AC_CONNECT_BASE + 9,
      // An internal operation in the scan path failed.
      WLAN_REASON_CODE_SCAN_CALL_FAIL = WLAN_REASON_CODE_AC_CONNECT_BASE + 10,
      // The network is not available for connection
      WLAN_REASON_CODE_NETWORK_NOT_AVAILABLE = WLAN_REASON_CODE_AC_CONNECT_BASE + 11,
      // The profile is changed or deleted after the request is initiated.
      WLAN_REASON_CODE_PROFILE_CHANGED_OR_DELETED = WLAN_REASON_CODE_AC_CONNECT_BASE + 12,
      // There is a key mismatch between the input key and the existing key.
      WLAN_REASON_CODE_KEY_MISMATCH = WLAN_REASON_CODE_AC_CONNECT_BASE + 13,
      // The user does not respond to the prompt for credentials.
      WLAN_REASON_CODE_USER_NOT_RESPOND = WLAN_REASON_CODE_AC_CONNECT_BASE + 14,
      // The hosted network policy does not allow the client to connect to a Wireless Hosted Network.
      WLAN_REASON_CODE_AP_PROFILE_NOT_ALLOWED_FOR_CLIENT = WLAN_REASON_CODE_AC_CONNECT_BASE + 15,
      // The hosted network policy does not allow an administrator to set a profile on a Wireless Hosted Network.
      WLAN_REASON_CODE_AP_PROFILE_NOT_ALLOWED = WLAN_REASON_CODE_AC_CONNECT_BASE + 16,
      // You cannot connect to a hotspot 2.0 profile, because it is denied.
      WLAN_REASON_CODE_HOTSPOT2_PROFILE_DENIED = WLAN_REASON_CODE_AC_CONNECT_BASE + 17,

      // Profile Failure Status Codes

      // The profile is invalid because the schema version is not supported.
      WLAN_REASON_CODE_INVALID_PROFILE_SCHEMA = WLAN_REASON_CODE_PROFILE_BASE + 1,
      // The profile is missing.
      WLAN_REASON_CODE_PROFILE_MISSING = WLAN_REASON_CODE_PROFILE_BASE + 2,
      // The SSID in the profile is invalid.
      WLAN_REASON_CODE_INVALID_PROFILE_NAME = WLAN_REASON_CODE_PROFILE_BASE + 3,
      // The connection type in the profile is invalid.
      WLAN_REASON_CODE_INVALID_PROFILE_TYPE = WLAN_REASON_CODE_PROFILE_BASE + 4,
      // The physical type in the profile is invalid.
      WLAN_REASON_CODE_INVALID_PHY_TYPE = WLAN_REASON_CODE_PROFILE_BASE + 5,
      // The profile does not contain a valid security section.
      WLAN_REASON_CODE_MSM_SECURITY_MISSING = WLAN_REASON_CODE_PROFILE_BASE + 6,
      // IHV security is not supported.
      WLAN_REASON_CODE_IHV_SECURITY_NOT_SUPPORTED = WLAN_REASON_CODE_PROFILE_BASE + 7,
      // There is an identical IHV OUI value in the OneXProfile element.
      WLAN_REASON_CODE_IHV_OUI_MISMATCH = WLAN_REASON_CODE_PROFILE_BASE + 8,
      // The OneXProfile element does not contain an IHV OUI value element.
      WLAN_REASON_CODE_IHV_OUI_MISSING = WLAN_REASON_CODE_PROFILE_BASE + 9,
      // There is IHV settings information in the profile.
      WLAN_REASON_CODE_IHV_SETTINGS_MISSING = WLAN_REASON_CODE_PROFILE_BASE + 10,
      // The security element conflicts with the connectionType element in the profile.
      WLAN_REASON_CODE_CONFLICT_SECURITY = WLAN_REASON_CODE_PROFILE_BASE + 11,
      // The MSMSecurity element is missing if you specify an authentication of WPA, WPA2, or WPA3 and the authentication mode is manual.
      WLAN_REASON_CODE_SECURITY_MISSING = WLAN_REASON_CODE_PROFILE_BASE + 12,
      // The value of the dot11BSSType element is invalid.
      WLAN_REASON_CODE_INVALID_BSS_TYPE = WLAN_REASON_CODE_PROFILE_BASE + 13,
      // The value of the ConnectionMode element is invalid. You cannot connect to an ad hoc network while WCM_CONNECTION_MODE is set to wlan_connection_mode_auto.
      WLAN_REASON_CODE_INVALID_ADHOC_CONNECTION_MODE = WLAN_REASON_CODE_PROFILE_BASE + 14,
      // The profile has nonbroadcast ad hoc settings.
      WLAN_REASON_CODE_NON_BROADCAST_SET_FOR_ADHOC = WLAN_REASON_CODE_PROFILE_BASE + 15,
      // The profile has autoswitch fields set during an ad hoc connection.
      WLAN_REASON_CODE_AUTO_SWITCH_SET_FOR_ADHOC = WLAN_REASON_CODE_PROFILE_BASE + 16,
      // The profile has autoswitch fields set during a manual connection.
      WLAN_REASON_CODE_AUTO_SWITCH_SET_FOR_MANUAL_CONNECTION = WLAN_REASON_CODE_PROFILE_BASE + 17,
      // The profile has IHV 802.1X OneX settings.
      WLAN_REASON_CODE_IHV_SECURITY_ONEX_MISSING = WLAN_REASON_CODE_PROFILE_BASE + 18,
      // The profile has an invalid SSID.
      WLAN_REASON_CODE_PROFILE_SSID_INVALID = WLAN_REASON_CODE_PROFILE_BASE + 19,
      // The profile has too many SSIDs.
      WLAN_REASON_CODE_TOO_MANY_SSID = WLAN_REASON_CODE_PROFILE_BASE + 20,
      // IHV connect and disconnect are not supported.
      WLAN_REASON_CODE_IHV_CONNECTIVITY_NOT_SUPPORTED = WLAN_REASON_CODE_PROFILE_BASE + 21,
      // The value of MaxNumberOfPeers in the AdHocNetwork element is invalid.
      WLAN_REASON_CODE_BAD_MAX_NUMBER_OF_CLIENTS_FOR_AP = WLAN_REASON_CODE_PROFILE_BASE + 22,
      // The channel number is invalid.
      WLAN_REASON_CODE_INVALID_CHANNEL = WLAN_REASON_CODE_PROFILE_BASE + 23,
      // A Hosted Network Profile is not allowed when the setting is OperationModeSettings element.
      WLAN_REASON_CODE_OPERATION_MODE_NOT_SUPPORTED = WLAN_REASON_CODE_PROFILE_BASE + 24,
      // Auto AP profile is not allowed.
      WLAN_REASON_CODE_AUTO_AP_PROFILE_NOT_ALLOWED = WLAN_REASON_CODE_PROFILE_BASE + 25,
      // Profile cannot have AutoConnection is set to TRUE.
      WLAN_REASON_CODE_AUTO_CONNECTION_NOT_ALLOWED = WLAN_REASON_CODE_PROFILE_BASE + 26,
      // Profile cannot have Hotspot2.0 Profile Settings.
      WLAN_REASON_CODE_HOTSPOT2_PROFILE_NOT_ALLOWED = WLAN_REASON_CODE_PROFILE_BASE + 27,

      // MSM Failure Status Codes

      // The IHV security handler (QC, ARUBA) set unsupported security to the service.
      WLAN_REASON_CODE_UNSUPPORTED_SECURITY_SET_BY_OS = WLAN_REASON_CODE_MSM_BASE + 1,
      // The IHV security DLL (in user mode) set unsupported security attributes to the service.
      WLAN_REASON_CODE_UNSUPPORTED_SECURITY_SET = WLAN_REASON_CODE_MSM_BASE + 2,
      // BSS type does not match the requested type in the profile.
      WLAN_REASON_CODE_BSS_TYPE_UNMATCH = WLAN_REASON_CODE_MSM_BASE + 3,
      // PHY type does not match the requested type in the profile.
      WLAN_REASON_CODE_PHY_TYPE_UNMATCH = WLAN_REASON_CODE_MSM_BASE + 4,
      // User's datarate setting and NIC's datarate setting do not match.
      WLAN_REASON_CODE_DATARATE_UNMATCH = WLAN_REASON_CODE_MSM_BASE + 5,

      // MSM Connection Failure Status Codes

      // The user cancelled the connection request.
      WLAN_REASON_CODE_USER_CANCELLED = WLAN_REASON_CODE_MSM_CONNECT_BASE + 1,
      // The 802.11 authentication failed.
      WLAN_REASON_CODE_ASSOCIATION_FAILURE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 2,
      // The 802.11 authentication did not complete before the timeout.
      WLAN_REASON_CODE_ASSOCIATION_TIMEOUT = WLAN_REASON_CODE_MSM_CONNECT_BASE + 3,
      // The 802.11 security check failed prior to 802.11 authentication.
      WLAN_REASON_CODE_PRE_SECURITY_FAILURE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 4,
      // The 802.11 security algorithm for this network cannot be started.
      WLAN_REASON_CODE_START_SECURITY_FAILURE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 5,
      // The 802.11 security failed after association completed.
      WLAN_REASON_CODE_SECURITY_FAILURE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 6,
      // The 802.11 security algorithm failed to complete before the timeout.
      WLAN_REASON_CODE_SECURITY_TIMEOUT = WLAN_REASON_CODE_MSM_CONNECT_BASE + 7,
      // The roam operation failed.
      WLAN_REASON_CODE_ROAMING_FAILURE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 8,
      // The 802.11 security check failed after roaming to a new access point.
      WLAN_REASON_CODE_ROAMING_SECURITY_FAILURE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 9,
      // The 802.11 security start or completion failed after the 802.11 ad hoc network was formed by the wireless node.
      WLAN_REASON_CODE_ADHOC_SECURITY_FAILURE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 10,
      // Connection failed because the NIC was disconnected.
      WLAN_REASON_CODE_DRIVER_DISCONNECTED = WLAN_REASON_CODE_MSM_CONNECT_BASE + 11,
      // The 802.11 network connection failed due to WDI_STATUS_xxx other than _SUCCESS and DISCONNECTXX.
      WLAN_REASON_CODE_DRIVER_OPERATION_FAILURE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 12,
      // IHV DoConnect handler fails after the NIC is associated to the SSID and any enabled encryption is successfully handled. This is before DHCP and IP address assignment.
      WLAN_REASON_CODE_IHV_NOT_AVAILABLE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 13,
      // IHV DoConnect handler fails after the NIC is associated to the SSID and any enabled encryption is successfully handled. This is before DHCP and IP address assignment.
      WLAN_REASON_CODE_IHV_NOT_RESPONDING = WLAN_REASON_CODE_MSM_CONNECT_BASE + 14,
      // The profile has connect and disconnect timeouts set, and the NIC sends down more than one successive disconnect attempt from after the DriverConnecting State is set and disconnect is successfully set.
      WLAN_REASON_CODE_DISCONNECT_TIMEOUT = WLAN_REASON_CODE_MSM_CONNECT_BASE + 15,
      // A connection failed due to some unseen failures.
      WLAN_REASON_CODE_INTERNAL_FAILURE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 16,
      // The Windows SSDP service is not running.
      WLAN_REASON_CODE_UI_REQUEST_TIMEOUT = WLAN_REASON_CODE_MSM_CONNECT_BASE + 17,
      // Too many security handshake attempts have failed.
      WLAN_REASON_CODE_TOO_MANY_SECURITY_ATTEMPTS = WLAN_REASON_CODE_MSM_CONNECT_BASE + 18,
      // Fail to create and start a hosted network s operation might fail if a Group Policy setting disables hotspot support.
      WLAN_REASON_CODE_AP_STARTING_FAILURE = WLAN_REASON_CODE_MSM_CONNECT_BASE + 19,
      // There is no Visible BSSID in the hotspot 2.0 connection.
      WLAN_REASON_CODE_NO_VISIBLE_AP = WLAN_REASON_CODE_MSM_CONNECT_BASE + 20,

      // MSMSEC Profile Failure Status Codes

      WLAN_REASON_CODE_MSMSEC_MIN = WLAN_REASON_CODE_MSMSEC_BASE + 0,
      // The 4-way handshake encounters a wrong key index between AP and client.
      WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_KEY_INDEX = WLAN_REASON_CODE_MSMSEC_BASE + 1,
      // The 4-way handshake encounters a PSK and it is not specified in the profile but the access point requires a PSK.
      WLAN_REASON_CODE_MSMSEC_PROFILE_PSK_PRESENT = WLAN_REASON_CODE_MSMSEC_BASE + 2,
      // The 4-way handshake encounters wrong key length between AP and client.
      WLAN_REASON_CODE_MSMSEC_PROFILE_KEY_LENGTH = WLAN_REASON_CODE_MSMSEC_BASE + 3,
      // The 4-way handshake encounters wrong PSK length between AP and client.
      WLAN_REASON_CODE_MSMSEC_PROFILE_PSK_LENGTH = WLAN_REASON_CODE_MSMSEC_BASE + 4,
      // The 4-way handshake did not find appropriate authentication and cipher pairs in RSN information element in the beacon frame.
      WLAN_REASON_CODE_MSMSEC_PROFILE_NO_AUTH_CIPHER_SPECIFIED = WLAN_REASON_CODE_MSMSEC_BASE + 5,
      // The 4-way handshake encounters more than two pairs of authentication and cipher in the RSN information element in the beacon frame. Windows does not support more than two pairs of authentication and cipher in the profile.
      WLAN_REASON_CODE_MSMSEC_PROFILE_TOO_MANY_AUTH_CIPHER_SPECIFIED = WLAN_REASON_CODE_MSMSEC_BASE + 6,
      // The 4-way handshake encounters two identical pairs of authentication and cipher in the RSN information element in the beacon frame.
      WLAN_REASON_CODE_MSMSEC_PROFILE_DUPLICATE_AUTH_CIPHER = WLAN_REASON_CODE_MSMSEC_BASE + 7,
      // The 4-way handshake encounters raw data failure (for example, wrong order in the pair wise key ID list).
      WLAN_REASON_CODE_MSMSEC_PROFILE_RAWDATA_INVALID = WLAN_REASON_CODE_MSMSEC_BASE + 8,
      // The pair of authentication and cipher is not supported by the profile.
      WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_AUTH_CIPHER = WLAN_REASON_CODE_MSMSEC_BASE + 9,
      // IEEE 802.1X is disabled.
      WLAN_REASON_CODE_MSMSEC_PROFILE_ONEX_DISABLED = WLAN_REASON_CODE_MSMSEC_BASE + 10,
      // IEEE 802.1X is enabled.
      WLAN_REASON_CODE_MSMSEC_PROFILE_ONEX_ENABLED = WLAN_REASON_CODE_MSMSEC_BASE + 11,
      // The profile specifies an invalid PMKCacheMode value.
      WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PMKCACHE_MODE = WLAN_REASON_CODE_MSMSEC_BASE + 12,
      // The profile specifies an invalid PMKCacheSize value.
      WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PMKCACHE_SIZE = WLAN_REASON_CODE_MSMSEC_BASE + 13,
      // The profile specifies an invalid PMKCacheTTL value.
      WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PMKCACHE_TTL = WLAN_REASON_CODE_MSMSEC_BASE + 14,
      // The profile specifies an invalid PreAuthMode value.
      WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PREAUTH_MODE = WLAN_REASON_CODE_MSMSEC_BASE + 15,
      // The profile specifies an invalid PreAuthThrottle value.
      WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_PREAUTH_THROTTLE = WLAN_REASON_CODE_MSMSEC_BASE + 16,
      // The PreAuthMode value is set to True, but the PMKCacheMode value is set to False.
      WLAN_REASON_CODE_MSMSEC_PROFILE_PREAUTH_ONLY_ENABLED = WLAN_REASON_CODE_MSMSEC_BASE + 17,

      // MSMSEC network capability mismatch codes

      // The capability does not match between profile and the network.
      WLAN_REASON_CODE_MSMSEC_CAPABILITY_NETWORK = WLAN_REASON_CODE_MSMSEC_BASE + 18,
      // The capability does not match between profile and the network interface card (NIC).
      WLAN_REASON_CODE_MSMSEC_CAPABILITY_NIC = WLAN_REASON_CODE_MSMSEC_BASE + 19,
      // The capability does not match between profile and service. Usually this is not possible.
      WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE = WLAN_REASON_CODE_MSMSEC_BASE + 20,
      // The capability does not match because no discoverable AP IE is present.
      WLAN_REASON_CODE_MSMSEC_CAPABILITY_DISCOVERY = WLAN_REASON_CODE_MSMSEC_BASE + 21,
      // The passphrase contains an unmapped character.
      WLAN_REASON_CODE_MSMSEC_PROFILE_PASSPHRASE_CHAR = WLAN_REASON_CODE_MSMSEC_BASE + 22,
      // The key material contains unmapped character.
      WLAN_REASON_CODE_MSMSEC_PROFILE_KEYMATERIAL_CHAR = WLAN_REASON_CODE_MSMSEC_BASE + 23,
      // The pairwise key type is incorrect.
      WLAN_REASON_CODE_MSMSEC_PROFILE_WRONG_KEYTYPE = WLAN_REASON_CODE_MSMSEC_BASE + 24,
      // The IBSS network includes both 802.11b (slow) and 802.11g (faster) wireless nodes which can affect the overall network performance.
      WLAN_REASON_CODE_MSMSEC_MIXED_CELL = WLAN_REASON_CODE_MSMSEC_BASE + 25,
      // There was an error in the current authentication timers.
      WLAN_REASON_CODE_MSMSEC_PROFILE_AUTH_TIMERS_INVALID = WLAN_REASON_CODE_MSMSEC_BASE + 26,
      // The profile specifies an invalid GroupKeyInterval value.
      WLAN_REASON_CODE_MSMSEC_PROFILE_INVALID_GKEY_INTV = WLAN_REASON_CODE_MSMSEC_BASE + 27,
      // A TKIP-only network is being joined using profile intended as a fallback to AES.
      WLAN_REASON_CODE_MSMSEC_TRANSITION_NETWORK = WLAN_REASON_CODE_MSMSEC_BASE + 28,
      // Illegal character in a hexadecimal profile.
      WLAN_REASON_CODE_MSMSEC_PROFILE_KEY_UNMAPPED_CHAR = WLAN_REASON_CODE_MSMSEC_BASE + 29,
      // Capability mismatch between profile and NIC due to authentication.
      WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_AUTH = WLAN_REASON_CODE_MSMSEC_BASE + 30,
      // Capability mismatch between profile and NIC due to cipher.
      WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_CIPHER = WLAN_REASON_CODE_MSMSEC_BASE + 31,
      // The profile is marked as safe mode, but Windows is in normal mode.
      WLAN_REASON_CODE_MSMSEC_PROFILE_SAFE_MODE = WLAN_REASON_CODE_MSMSEC_BASE + 32,
      // The wireless NIC (In tuple NIC/Network) does not support safe mode.
      WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_SAFE_MODE_NIC = WLAN_REASON_CODE_MSMSEC_BASE + 33,
      // The wireless network (In tuple NIC/Network) does not support safe mode.
      WLAN_REASON_CODE_MSMSEC_CAPABILITY_PROFILE_SAFE_MODE_NW = WLAN_REASON_CODE_MSMSEC_BASE + 34,
      // The authentication of the profile is not supported by the NIC.
      WLAN_REASON_CODE_MSMSEC_PROFILE_UNSUPPORTED_AUTH = WLAN_REASON_CODE_MSMSEC_BASE + 35,
      // The cipher of the profile is not supported by the NIC.
      WLAN_REASON_CODE_MSMSEC_PROFILE_UNSUPPORTED_CIPHER = WLAN_REASON_CODE_MSMSEC_BASE + 36,
      // Indicates that the capability is mismatched due to management frame protection.
      WLAN_REASON_CODE_MSMSEC_CAPABILITY_MFP_NW_NIC = WLAN_REASON_CODE_MSMSEC_BASE + 37,


      // MSMSEC Connection Failure Status Codes

      // A user interface is required to authenticate and the platform cannot present the user interface because no user is logged on or because the process that should present the UI is not running.
      WLAN_REASON_CODE_MSMSEC_UI_REQUEST_FAILURE = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 1,
      // The authentication algorithm did not start before the timeout.
      WLAN_REASON_CODE_MSMSEC_AUTH_START_TIMEOUT = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 2,
      // The authentication algorithm did not complete before the timeout.
      WLAN_REASON_CODE_MSMSEC_AUTH_SUCCESS_TIMEOUT = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 3,
      // The key exchange algorithm did not start before the timeout.
      WLAN_REASON_CODE_MSMSEC_KEY_START_TIMEOUT = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 4,
      // The key exchange algorithm did not complete before the timeout.
      WLAN_REASON_CODE_MSMSEC_KEY_SUCCESS_TIMEOUT = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 5,
      // The 4-way handshake message 3 (M3) is malformed because the key data is missing.
      WLAN_REASON_CODE_MSMSEC_M3_MISSING_KEY_DATA = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 6,
      // The M3 is malformed because the authentication and cipher pair information elements (IEs) are missing.
      WLAN_REASON_CODE_MSMSEC_M3_MISSING_IE = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 7,
      // The M3 is malformed because the group key is missing.
      WLAN_REASON_CODE_MSMSEC_M3_MISSING_GRP_KEY = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 8,
      // The IEs in the M3 do not match the IEs in the original or probe beacon.
      WLAN_REASON_CODE_MSMSEC_PR_IE_MATCHING = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 9,
      // The IEs in the original beacon or probe response do not match the IEs in the probe beacon. This is probably an indication of a man-in-the-middle cyberattack.
      WLAN_REASON_CODE_MSMSEC_SEC_IE_MATCHING = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 10,
      // The client and access point (AP) do not have a common authentication and cipher pair.
      WLAN_REASON_CODE_MSMSEC_NO_PAIRWISE_KEY = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 11,
      // The group key handshake message 1 (G1) is malformed because the key data is missing.
      WLAN_REASON_CODE_MSMSEC_G1_MISSING_KEY_DATA = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 12,
      // The G1 is malformed because the group key is missing.
      WLAN_REASON_CODE_MSMSEC_G1_MISSING_GRP_KEY = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 13,
      // The peer determined that the message was not encrypted correctly. This can occur if the access point requires TKIP.
      WLAN_REASON_CODE_MSMSEC_PEER_INDICATED_INSECURE = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 14,
      // The client does not support the specified authentication algorithm.
      WLAN_REASON_CODE_MSMSEC_NO_AUTHENTICATOR = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 15,
      // A network interface controller (NIC) error occurred during key programming.
      WLAN_REASON_CODE_MSMSEC_NIC_FAILURE = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 16,
      // Obsolete, to be removed.
      WLAN_REASON_CODE_MSMSEC_CANCELLED = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 17,
      // One of the key buffers is of invalid length for the cipher.
      WLAN_REASON_CODE_MSMSEC_KEY_FORMAT = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 18,
      // Indicates a downgrade attack has occurred, or the authenticating access point (AP) is configured incorrectly.
      WLAN_REASON_CODE_MSMSEC_DOWNGRADE_DETECTED = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 19,
      // Indicates that the cause of the authentication failure might be an invalid pre-shared key (PSK).
      WLAN_REASON_CODE_MSMSEC_PSK_MISMATCH_SUSPECTED = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 20,
      // Indicates that a forced failure occurred.
      WLAN_REASON_CODE_MSMSEC_FORCED_FAILURE = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 21,
      // The M3 is malformed because the M3 packet contained multiple Robust Security Network Element (RSNE) IEs.
      WLAN_REASON_CODE_MSMSEC_M3_TOO_MANY_RSNIE = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 22,
      // The 4-way handshake message 2 (M2) is malformed because key data is missing.
      WLAN_REASON_CODE_MSMSEC_M2_MISSING_KEY_DATA = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 23,
      // The M2 is malformed because the IEs are missing.
      WLAN_REASON_CODE_MSMSEC_M2_MISSING_IE = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 24,
      // Authentication is accomplished outside of 802.11 framework by an external entity, for example, Windows Connect Now (WCN).
      WLAN_REASON_CODE_MSMSEC_AUTH_WCN_COMPLETED = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 25,
      // M3 is malformed because the group key is missing in the key exchange.
      WLAN_REASON_CODE_MSMSEC_M3_MISSING_MGMT_GRP_KEY = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 26,
      // G1 is malformed because the group key is missing in the key exchange.
      WLAN_REASON_CODE_MSMSEC_G1_MISSING_MGMT_GRP_KEY = WLAN_REASON_CODE_MSMSEC_CONNECT_BASE + 27,

      /// <summary>
      /// MSMSEC_MAX is an alias of MSMSEC_END (0x4FFFF), not a real reason. Together with
      /// MSMSEC_MIN (0x40000) it bounds the MSMSEC block for an inclusive range test. Because
      /// several members share values, Enum.ToString returns only one of the names for them.
      /// </summary>
      WLAN_REASON_CODE_MSMSEC_MAX = WLAN_REASON_CODE_MSMSEC_END,
    }

    /// <summary>
    /// These values select the object whose access permissions are read or set. They must stay
    /// numbered consecutively from zero to match the native enumeration.
    /// </summary>
    public enum WLAN_SECURABLE_OBJECT : uint
    {
      wlan_secure_permit_list = 0,
      wlan_secure_deny_list = 1,
      wlan_secure_ac_enabled = 2,
      wlan_secure_bc_scan_enabled = 3,
      wlan_secure_bss_type = 4,
      wlan_secure_show_denied = 5,
      wlan_secure_interface_properties = 6,
      wlan_secure_ihv_control = 7,
      wlan_secure_all_user_profiles_order = 8,
      wlan_secure_add_new_all_user_profiles = 9,
      wlan_secure_add_new_per_user_profiles = 10,
      wlan_secure_media_streaming_mode_enabled = 11,
      wlan_secure_current_operation_mode = 12,
      wlan_secure_get_plaintext_key = 13,
      wlan_secure_hosted_network_elevated_access = 14,
      wlan_secure_virtual_station_extensibility = 15,
      wlan_secure_wfd_elevated_access = 16,
      /// <summary>
      /// WLAN_SECURABLE_OBJECT_COUNT is the number of real objects (0 through 16). It is not a
      /// valid object itself. A new object must be inserted before it and the count raised.
      /// </summary>
      WLAN_SECURABLE_OBJECT_COUNT = 17
    }

    /// <summary>
    /// The layout must match the native structure field for field. Each Bool is marshalled as a
    /// 4-byte BOOL, and the two algorithm enums are marshalled as 4-byte unsigned values, so the
    /// size is 16 bytes. CharSet has no effect because there are no string fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Ansi)]
    public struct WLAN_SECURITY_ATTRIBUTES
    {
      [MarshalAs(UnmanagedType.Bool)] public bool bSecurityEnabled;
      [MarshalAs(UnmanagedType.Bool)] public bool bOneXEnabled;
      [MarshalAs(UnmanagedType.U4)] public DOT11_AUTH_ALGORITHM dot11AuthAlgorithm;
      [MarshalAs(UnmanagedType.U4)] public DOT11_CIPHER_ALGORITHM dot11CipherAlgorithm;
    }

    /// <summary>
    /// The numeric values index pages of the wireless connection UI and are passed to native code
    /// as uint. Keep 0, 1 and 2 fixed.
    /// </summary>
    public enum WL_DISPLAY_PAGES : uint
    {
      // Main connection page - that's the one with all the SSID listed.
      WLConnectionPage = 0,
      // Security page that is displayed when you click on Advanced button from the main page.
      // For ad-hoc networks WZC will assume that the user has to enter a WEP key. The affects of this
      // setting should discussed because it doesn’t affects infrastructure networks and it might be an obvious
      // bu omission which should be addressed.
      WLSecurityPage = 1,
      // Advanced page, this page is very similar to the UI presented by HotSpot and DoN. It includes
      // (on WinXP GB) three options:
      // “Connect to any available network”
      // “Connect to this network” (with editable field – SSID)
      // “Connect to non-preferred network” (with editable Field)
      WLAdvPage = 2,
    }
  }
}
