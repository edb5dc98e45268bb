using System;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;

using wclCommon;

// The file includes declaration of WLAN API functions.
// The main source of reference here is the Vista, Windows 7 and Windows 8 SDK header files\libs.
// Also, the "Wireless Network (802.11) API Reference" documentation has been used. It contains the description of
// the items from the "wlanapi.h" header file.
// The last and most authorative source of information is MSDN site or other sites (for example a thorough article
// here http://www.pinvoke.net/default.aspx/wlanapi.wlanopenhandle).
//
// The DLL, containing exported entry points, is the "%systemroot%\system32\Wlanapi.dll". Use the Microsoft Dependency Walker
// program to investigate the DLL exported entry points.

namespace tordeVo
{
    internal static partial class wclWlan
    {
        #region Constants

        #region wlanapi.h SDK header - line #33
        /// <summary>
        /// Fixed byte arrays in the SSID structures are sized by this limit, so a longer SSID
        /// cannot be represented.
        /// </summary>
        public const byte DOT11_SSID_MAX_LENGTH = 32;                                   // maximum length of SSID
        #endregion

        #region wlanapi.h SDK header - line #151
        public const UInt32 DOT11_AUTH_ALGORITHM_OPEN_SYSTEM = 1;
        public const UInt32 DOT11_AUTH_ALGORITHM_SHARED_KEY = 2;
        public const UInt32 DOT11_AUTH_ALGORITHM_WPA = 3;
        public const UInt32 DOT11_AUTH_ALGORITHM_WPA_PSK = 4;
        public const UInt32 DOT11_AUTH_ALGORITHM_WPA_NONE = 5;
        public const UInt32 DOT11_AUTH_ALGORITHM_RSNA = 6;
        public const UInt32 DOT11_AUTH_ALGORITHM_RSNA_PSK = 7;
        #endregion

        #region wlanapi.h SDK header - line #169
        public const byte DOT11_OI_MAX_LENGTH = 5;
        public const byte DOT11_OI_MIN_LENGTH = 3;
        #endregion

        #region wlanapi.h SDK header - line #212
        public const UInt32 WLAN_API_VERSION_1_0 = 1;
        public const UInt32 WLAN_API_VERSION_2_0 = 2;
        /// <summary>
        /// This is the client version passed to WlanOpenHandle. It equals WLAN_API_VERSION_2_0, and
        /// the version actually negotiated comes back through pdwNegotiatedVersion.
        /// </summary>
        public const UInt32 WLAN_API_VERSION = 2;
        #endregion

        #region wlanapi.h SDK header - line #235
        public const UInt16 WLAN_MAX_NAME_LENGTH = 256;                                // maximum length of a WLAN profile name
        #endregion

        #region wlanapi.h SDK header - line #333
        /// <summary>
        /// These are bit flags, so a profile's flags value is tested with a bitwise AND and not
        /// with equality.
        /// </summary>
        public const UInt32 WLAN_PROFILE_GROUP_POLICY = 0x00000001;
        public const UInt32 WLAN_PROFILE_USER = 0x00000002;

        // Other flags for profiles - line #358
        public const UInt32 WLAN_PROFILE_GET_PLAINTEXT_KEY = 0x00000004;
        public const UInt32 WLAN_PROFILE_CONNECTION_MODE_SET_BY_CLIENT = 0x00010000;
        public const UInt32 WLAN_PROFILE_CONNECTION_MODE_AUTO = 0x00020000;
        #endregion

        #region wlanapi.h SDK header - line #496
        public const UInt32 WLAN_SET_EAPHOST_DATA_ALL_USERS = 0x00000001;                // set the EAP user data for all users of the profile
        #endregion

        #region wlanapi.h SDK header - line #1513
        public const byte DOT11_PSD_IE_MAX_DATA_SIZE = 240;                            // maximum size of opaque data in a PSD IE entry
        #endregion

        #region wlanapi.h SDK header - line #1527
        public const byte DOT11_PSD_IE_MAX_ENTRY_NUMBER = 5;                           // maximum number of entries in a PSDIE
        #endregion

        #region wlanapi.h SDK header - line #1717
        // Values for L2_REASON_CODE enumeration type
        private const UInt32 L2_REASON_CODE_GROUP_SIZE = 0x10000;
        /// <summary>
        /// Each reason-code group takes a 0x10000 slice, and base N is N * 0x10000. For example,
        /// the DOT11_MSM base is 3 * 0x10000 = 0x30000. Reordering the multipliers would move every
        /// code derived from them.
        /// </summary>
        private const UInt32 L2_REASON_CODE_GEN_BASE = L2_REASON_CODE_GROUP_SIZE;
        private const UInt32 L2_REASON_CODE_DOT11_AC_BASE = (2 * L2_REASON_CODE_GROUP_SIZE);
        private const UInt32 L2_REASON_CODE_DOT11_MSM_BASE = (3 * L2_REASON_CODE_GROUP_SIZE);
        private const UInt32 L2_REASON_CODE_DOT11_SECURITY_BASE = (4 * L2_REASON_CODE_GROUP_SIZE);
        private const UInt32 L2_REASON_CODE_ONEX_BASE = (5 * L2_REASON_CODE_GROUP_SIZE);
        private const UInt32 L2_REASON_CODE_DOT3_AC_BASE = (6 * L2_REASON_CODE_GROUP_SIZE);
        private const UInt32 L2_REASON_CODE_DOT3_MSM_BASE = (7 * L2_REASON_CODE_GROUP_SIZE);
        private const UInt32 L2_REASON_CODE_PROFILE_BASE = (8 * L2_REASON_CODE_GROUP_SIZE);
        private const UInt32 L2_REASON_CODE_IHV_BASE = (9 * L2_REASON_CODE_GROUP_SIZE);
        private const UInt32 L2_REASON_CODE_WIMAX_BASE = (10 * L2_REASON_CODE_GROUP_SIZE);
        private const UInt32 L2_REASON_CODE_SUCCESS = 0;
        /// <summary>
        /// This works out to 0x10000 + 1 = 0x10001, the first code in the general group.
        /// </summary>
        private const UInt32 L2_REASON_CODE_UNKNOWN = (L2_REASON_CODE_GEN_BASE + 1);
        /// <summary>
        /// This is 1 and not an offset from a group base, so it does not fall inside any of the
        /// group ranges above.
        /// </summary>
        private const UInt32 L2_REASON_CODE_PROFILE_MISSING = 1;
        #endregion

        #region wlanapi.h SDK header - line #1872
        // Values for dwFlags member of WLAN_AVAILABLE_NETWORK structure
        public const UInt32 WLAN_AVAILABLE_NETWORK_CONNECTED = 0x00000001;               // currently connected network (not used)
        /// <summary>
        /// These flags are bits of the dwFlags member of each available network entry. They are
        /// combined with OR, so test each one with a bitwise AND.
        /// </summary>
        public const UInt32 WLAN_AVAILABLE_NETWORK_HAS_PROFILE = 0x00000002;             // has profile
        public const UInt32 WLAN_AVAILABLE_NETWORK_CONSOLE_USER_PROFILE = 0x00000004;    // the profile is for console user
        public const UInt32 WLAN_AVAILABLE_NETWORK_INTERWORKING_SUPPORTED = 0x00000008;  // supports Interworking - since Windows 7
        public const UInt32 WLAN_AVAILABLE_NETWORK_HOTSPOT2_ENABLED = 0x00000010;        // Hotspot 2.0 enabled - since Windows 7
        public const UInt32 WLAN_AVAILABLE_NETWORK_ANQP_SUPPORTED = 0x00000020;          // ANQP supported - since Windows 8
        public const UInt32 WLAN_AVAILABLE_NETWORK_HOTSPOT2_DOMAIN = 0x00000040;         // HS2 domain - since Windows 8
        public const UInt32 WLAN_AVAILABLE_NETWORK_HOTSPOT2_ROAMING = 0x00000080;        // HS2 roaming - since Windows 8
        public const UInt32 WLAN_AVAILABLE_NETWORK_AUTO_CONNECT_FAILED = 0x00000100;     // auto connect failed - since Windows 8

        // Values for dwFlags parameter of WlanGetAvailableNetworkList function - line #1439
        public const UInt32 WLAN_AVAILABLE_NETWORK_INCLUDE_ALL_ADHOC_PROFILES = 0x00000001;
        public const UInt32 WLAN_AVAILABLE_NETWORK_INCLUDE_ALL_MANUAL_HIDDEN_PROFILES = 0x00000002;
        #endregion

        #region wlanapi.h SDK header - line #1930
        public const byte DOT11_RATE_SET_MAX_LENGTH = 126;                               // maximum rates in Dot11RateSet
        #endregion

        #region wlanapi.h SDK header - line #1334
        public const byte WLAN_MAX_PHY_TYPE_NUMBER = 8;                                // maximum number of PHY types supported by PHY on each interface
        #endregion

        #region wlanapi.h SDK header - line #70
        public const byte DOT11_HESSID_LENGTH = 6;
        #endregion

        #region wlanapi.h SDK header - line #1934
        public const byte WLAN_MAX_PHY_INDEX = 64;
        #endregion

        #region wlanapi.h SDK header - line #1980
        // Values for the dwFlags member of the WLAN_CONNECTION_PARAMETERS - line #2010
        public const UInt32 WLAN_CONNECTION_HIDDEN_NETWORK = 0x00000001;
        public const UInt32 WLAN_CONNECTION_ADHOC_JOIN_ONLY = 0x00000002;
        public const UInt32 WLAN_CONNECTION_IGNORE_PRIVACY_BIT = 0x00000004;
        public const UInt32 WLAN_CONNECTION_EAPOL_PASSTHROUGH = 0x00000008;

        // values for dwFlags member of WlanConnect2's dwFlags member (line #1281)
        public const UInt32 WLAN_CONNECTION_PERSIST_DISCOVERY_PROFILE = 0x00000010;
        public const UInt32 WLAN_CONNECTION_PERSIST_DISCOVERY_PROFILE_CONNECTION_MODE_AUTO = 0x00000020;
        public const UInt32 WLAN_CONNECTION_PERSIST_DISCOVERY_PROFILE_OVERWRITE_EXISTING = 0x00000040;
        #endregion

        #region wlanapi.h SDK header - line #2061
        /// <summary>
        /// These are NDIS object header values for a DOT11 BSSID list.
        /// </summary>
        public const byte NDIS_OBJECT_TYPE_DEFAULT = 0x80;
        public const UInt32 NDIS_OBJECT_REVISION_1 = 1;
        public const byte DOT11_BSSID_LIST_REVISION_1 = 1;
        #endregion

        #region wlanapi.h SDK header - line #2200
        // These two flags may be present in "connNotifData.dwFlags" member of "WLAN_CONNECTION_NOTIFICATION_DATA"
        public const UInt32 WLAN_CONNECTION_NOTIFICATION_ADHOC_NETWORK_FORMED = 0x00000001;  // Indicates that the adhoc network has been formed.
        public const UInt32 WLAN_CONNECTION_NOTIFICATION_CONSOLE_USER_PROFILE = 0x00000004;  // The profile is considered the current user profile
        #endregion

        #region wlanapi.h SDK header - line #2141
        // These flags are undocumented but existing in the L2NotificationSoruce enumeration
        private const UInt32 L2_NOTIFICATION_SOURCE_NONE = 0x0000;
        private const UInt32 L2_NOTIFICATION_SOURCE_ALL = 0xffff;
        private const UInt32 L2_NOTIFICATION_SOURCE_WLAN_ACM = 0x0008;
        private const UInt32 L2_NOTIFICATION_SOURCE_WLAN_MSM = 0x0010;
        private const UInt32 L2_NOTIFICATION_SOURCE_WLAN_SECURITY = 0x0020;
        private const UInt32 L2_NOTIFICATION_SOURCE_WLAN_IHV = 0x0040;
        private const UInt32 L2_NOTIFICATION_SOURCE_WLAN_HNWK = 0x0080;
        private const UInt32 L2_NOTIFICATION_SOURCE_ONEX = 0x0004;

        // Values for "dwNotifSource" parameter of "WlanRegisterNotification" function - line #1460
        public const UInt32 WLAN_NOTIFICATION_SOURCE_NONE = L2_NOTIFICATION_SOURCE_NONE;
        public const UInt32 WLAN_NOTIFICATION_SOURCE_ALL = L2_NOTIFICATION_SOURCE_ALL;
        public const UInt32 WLAN_NOTIFICATION_SOURCE_ACM = L2_NOTIFICATION_SOURCE_WLAN_ACM;
        public const UInt32 WLAN_NOTIFICATION_SOURCE_MSM = L2_NOTIFICATION_SOURCE_WLAN_MSM;
        public const UInt32 WLAN_NOTIFICATION_SOURCE_SECURITY = L2_NOTIFICATION_SOURCE_WLAN_SECURITY;
        public const UInt32 WLAN_NOTIFICATION_SOURCE_IHV = L2_NOTIFICATION_SOURCE_WLAN_IHV;
        public const UInt32 WLAN_NOTIFICATION_SOURCE_HNWK = L2_NOTIFICATION_SOURCE_WLAN_HNWK;
        public const UInt32 WLAN_NOTIFICATION_SOURCE_ONEX = L2_NOTIFICATION_SOURCE_ONEX;
        #endregion

        #region wlanapi.h SDK header - line #2166
        private const UInt32 L2_NOTIFICATION_CODE_PUBLIC_BEGIN = 0;
        #endregion

        #region wlanapi.h SDK header - line #2977
        // Values for WLAN_ACCESS_RIGHTS enumeration type
        public const UInt32 WLAN_READ_ACCESS = 0x00020001;
        public const UInt32 WLAN_EXECUTE_ACCESS = 0x00020021;
        public const UInt32 WLAN_WRITE_ACCESS = 0x00070023;
        #endregion

        #region wlanapi.h SDK header - line #3060
        public const UInt32 WFD_API_VERSION_1_0 = 1;
        public const UInt32 WFD_API_VERSION = 1;
        #endregion

        #region wlanapi.h SDK header - line #448
        /// <summary>
        /// These are bit values, so an operation-mode mask can hold more than one mode at once.
        /// </summary>
        public const UInt32 DOT11_OPERATION_MODE_UNKNOWN = 0x00000000;      // unknown
        public const UInt32 DOT11_OPERATION_MODE_STATION = 0x00000001;      // The NIC operates as an infrastructure station.
        public const UInt32 DOT11_OPERATION_MODE_AP = 0x00000002;           // The NIC operates as an infrastructure basic service set (BSS) access point (AP) that bridges to an Ethernet network.
        public const UInt32 DOT11_OPERATION_MODE_EXTENSIBLE_STATION = 0x00000004;   // The NIC operates as an extensible station that can switch from infrastructure to IBSS mode.
        public const UInt32 DOT11_OPERATION_MODE_EXTENSIBLE_AP = 0x00000008; // The NIC operates as an extensible AP that supports both an AP implementation (infrastructure mode) and a WFD group owner (IBSS mode).
        public const UInt32 DOT11_OPERATION_MODE_WFD_DEVICE = 0x00000010;   // The NIC operates as a WFD device that can switch between a client and a WFD group owner.
        public const UInt32 DOT11_OPERATION_MODE_WFD_GROUP_OWNER = 0x00000020;  // The NIC operates as a RalbeNo Direct group owner.
        public const UInt32 DOT11_OPERATION_MODE_WFD_CLIENT = 0x00000040;   // The NIC operates as a RalbeNo Direct client, or an AP client.
        public const UInt32 DOT11_OPERATION_MODE_MANUFACTURING = 0x40000000;    // The NIC operates in a manufacturing test mode.
        public const UInt32 DOT11_OPERATION_MODE_NETWORK_MONITOR = 0x80000000;  // The NIC operates as a network monitor.
        #endregion

        #region ndiswmi.h SDK header - line #3189
        public const UInt32 ERROR_NDIS_DOT11_POWER_STATE_INVALID = 0x80342002;
        #endregion

        #region Eaphosterror.h - line #23-121
        // Eapol sub-error codes
        public const UInt32 EAP_I_USER_ACCOUNT_OTHER_ERROR = 0x40420110;
        public const UInt32 EAP_E_CERT_STORE_INACCESSIBLE = 0x80420010;

        public const UInt32 EAP_E_EAPHOST_METHOD_NOT_INSTALLED = 0x80420011;

        public const UInt32 EAP_E_EAPHOST_EAPQEC_INACCESSIBLE = 0x80420013;

        public const UInt32 EAP_E_EAPHOST_IDENTITY_UNKNOWN = 0x80420014;

        public const UInt32 EAP_E_AUTHENTICATION_FAILED = 0x80420015;

        public const UInt32 EAP_I_EAPHOST_EAP_NEGOTIATION_FAILED = 0x80420016;

        public const UInt32 EAP_E_EAPHOST_METHOD_INVALID_PACKET = 0x80420017;

        public const UInt32 EAP_E_EAPHOST_REMOTE_INVALID_PACKET = 0x80420018;

        public const UInt32 EAP_E_EAPHOST_XML_MALFORMED = 0x80420019;

        public const UInt32 EAP_E_METHOD_CONFIG_DOES_NOT_SUPPORT_SSO = 0x8042001A;

        public const UInt32 EAP_E_EAPHOST_METHOD_OPERATION_NOT_SUPPORTED = 0x80420020;

        // Method-specific return codes
        public const UInt32 EAP_E_USER_CERT_NOT_FOUND = 0x80420100;
        public const UInt32 EAP_E_USER_CERT_INVALID = 0x80420101;
        public const UInt32 EAP_E_USER_CERT_EXPIRED = 0x80420102;
        public const UInt32 EAP_E_USER_CERT_REVOKED = 0x80420103;
        public const UInt32 EAP_E_USER_CERT_OTHER_ERROR = 0x80420104;
        public const UInt32 EAP_E_USER_CERT_REJECTED = 0x80420105;

        public const UInt32 EAP_E_USER_CREDENTIALS_REJECTED = 0x80420111;
        public const UInt32 EAP_E_USER_NAME_PASSWORD_REJECTED = 0x80420112;
        public const UInt32 EAP_E_NO_SMART_CARD_READER = 0x80420113;

        public const UInt32 EAP_E_SERVER_CERT_INVALID = 0x80420201;
        public const UInt32 EAP_E_SERVER_CERT_EXPIRED = 0x80420202;
        public const UInt32 EAP_E_SERVER_CERT_REVOKED = 0x80420203;
        public const UInt32 EAP_E_SERVER_CERT_OTHER_ERROR = 0x80420204;

        public const UInt32 EAP_E_USER_ROOT_CERT_NOT_FOUND = 0x80420300;
        public const UInt32 EAP_E_USER_ROOT_CERT_INVALID = 0x80420301;
        public const UInt32 EAP_E_USER_ROOT_CERT_EXPIRED = 0x80420302;

        public const UInt32 EAP_E_SERVER_ROOT_CERT_NOT_FOUND = 0x80420400;
        #endregion

        #region WlanUIApi.h SDK header - line #365
        public const UInt32 WLAN_UI_API_VERSION = 1;
        public const UInt32 WLAN_UI_API_INITIAL_VERSION = 1;
        #endregion

        // Values for L2_NOTIFICATION_CODE enumeration type
        private const UInt32 L2_NOTIFICATION_CODE_GROUP_SIZE = 0x1000;
        /// <summary>
        /// The V2 notification codes start one group above the public begin value: 0 + 0x1000 =
        /// 0x1000.
        /// </summary>
        private const UInt32 L2_NOTIFICATION_CODE_V2_BEGIN = (L2_NOTIFICATION_CODE_PUBLIC_BEGIN + L2_NOTIFICATION_CODE_GROUP_SIZE);

        /// <summary>
        /// This is the name of a named mutex. Every process that manages the WiFi subsystem must
        /// use exactly this string to share the same lock.
        /// </summary>
        private const string WCL_WIFI_SUBSYSTEM_MUTEX = "WCL_WIFI_SUBSYSTEM_MUTEX";      // mutex to synhronize WiFi subsystem management

        #endregion

        #region Entry points

        #region WlanOpenHandle()
        /// <summary>
        /// Every wrapper below follows the same pattern. When the matching native delegate is null,
        /// it returns 1 instead of calling into native code, and otherwise it returns the native
        /// result unchanged. A result of 0 is the only success value that callers should rely on.
        /// </summary>
        public static UInt32 WlanOpenHandle
        (
            UInt32 dwClientVersion,         // in
            IntPtr pReserved,               // in
            ref UInt32 pdwNegotiatedVersion,// in,out
            ref IntPtr phClientHandle       // in,out
        )
        {
            // When the entry point was not loaded, return 1 without touching the ref arguments, so
            // the negotiated version and the client handle keep whatever the caller put in them.
            // Callers must check for a non-zero result before using either value.
            if (_WlanOpenHandle == null) return 1;

            return _WlanOpenHandle(dwClientVersion, pReserved, ref pdwNegotiatedVersion, ref phClientHandle);
        }
        #endregion

        #region WlanCloseHandle()
        public static UInt32 WlanCloseHandle
        (
            IntPtr hClientHandle,           // in
            IntPtr pReserved                // in
        )
        {
            if (_WlanCloseHandle == null) return 1;

            return _WlanCloseHandle(hClientHandle, pReserved);
        }
        #endregion

        #region WlanEnumInterfaces()
        /// <summary>
        /// On success the list pointer points to native memory owned by the caller, which should be
        /// released with WlanFreeMemory.
        /// </summary>
        public static UInt32 WlanEnumInterfaces
        (
            IntPtr hClientHandle,           // in
            IntPtr pReserved,               // in
            ref IntPtr ppInterfaceList      // out
        )
        {
            if (_WlanEnumInterfaces == null) return 1;

            return _WlanEnumInterfaces(hClientHandle, pReserved, ref ppInterfaceList);
        }
        #endregion

        #region WlanSetAutoConfigParameter()
        public static UInt32 WlanSetAutoConfigParameter
        (
            IntPtr hClientHandle,           // in
            WLAN_AUTOCONF_OPCODE OpCode,    // in
            UInt32 dwDataSize,              // in
            IntPtr pData,                   // in
            IntPtr pReserved                // in
        )
        {
            if (_WlanSetAutoConfigParameter == null) return 1;

            return _WlanSetAutoConfigParameter(hClientHandle, OpCode, dwDataSize, pData, pReserved);
        }
        #endregion

        #region WlanQueryAutoConfigParameter()
        /// <summary>
        /// The returned data pointer refers to native memory sized by pdwDataSize. It is read
        /// according to the returned value type and then released with WlanFreeMemory.
        /// </summary>
        public static UInt32 WlanQueryAutoConfigParameter
        (
            IntPtr hClientHandle,           // in
            WLAN_AUTOCONF_OPCODE OpCode,    // in
            IntPtr pReserved,               // in
            ref UInt32 pdwDataSize,         // out
            ref IntPtr ppData,              // out
            ref WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType // out
        )
        {
            if (_WlanQueryAutoConfigParameter == null) return 1;

            return _WlanQueryAutoConfigParameter(hClientHandle, OpCode, pReserved, ref pdwDataSize, ref ppData, ref pWlanOpcodeValueType);
        }
        #endregion

        #region WlanGetInterfaceCapability()
        public static UInt32 WlanGetInterfaceCapability
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            IntPtr pReserved,               // in
            ref IntPtr ppCapability         // out
        )
        {
            if (_WlanGetInterfaceCapability == null) return 1;

            return _WlanGetInterfaceCapability(hClientHandle, pInterfaceGuid, pReserved, ref ppCapability);
        }
        #endregion

        #region WlanSetInterface()
        public static UInt32 WlanSetInterface
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            WLAN_INTF_OPCODE OpCode,        // in
            UInt32 dwDataSize,              // in
            IntPtr pData,                   // in
            IntPtr pReserved                // in
        )
        {
            if (_WlanSetInterface == null) return 1;

            return _WlanSetInterface(hClientHandle, pInterfaceGuid, OpCode, dwDataSize, pData, pReserved);
        }
        #endregion

        #region WlanQueryInterface()
        public static UInt32 WlanQueryInterface
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            WLAN_INTF_OPCODE OpCode,        // in
            IntPtr pReserved,               // in
            ref UInt32 pdwDataSize,         // out
            ref IntPtr ppData,              // out
            ref WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType // out
        )
        {
            if (_WlanQueryInterface == null) return 1;

            return _WlanQueryInterface(hClientHandle, pInterfaceGuid, OpCode, pReserved, ref pdwDataSize, ref ppData, ref pWlanOpcodeValueType);
        }
        #endregion

        #region WlanIhvControl()
        public static UInt32 WlanIhvControl
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            WLAN_IHV_CONTROL_TYPE Type,     // in
            UInt32 dwInBufferSize,          // in
            IntPtr pInBuffer,               // in
            UInt32 dwOutBufferSize,         // in
            IntPtr pOutBuffer,              // out
            ref UInt32 pdwBytesReturned     // out
        )
        {
            if (_WlanIhvControl == null) return 1;

            // The output buffer is written natively up to dwOutBufferSize bytes, and
            // pdwBytesReturned reports how much of it was filled.
            return _WlanIhvControl(hClientHandle, pInterfaceGuid, Type, dwInBufferSize, pInBuffer, dwOutBufferSize, pOutBuffer, ref
                pdwBytesReturned);
        }
        #endregion

        #region WlanScan()
        /// <summary>
        /// A zero SSID pointer and a zero IE pointer are both passed through unchanged.
        /// </summary>
        public static UInt32 WlanScan
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            IntPtr pDot11Ssid,              // in
            IntPtr pIeData,                 // in
            IntPtr pReserved                // in
        )
        {
            if (_WlanScan == null) return 1;

            return _WlanScan(hClientHandle, pInterfaceGuid, pDot11Ssid, pIeData, pReserved);
        }
        #endregion

        #region WlanGetAvailableNetworkList()
        public static UInt32 WlanGetAvailableNetworkList
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            UInt32 dwFlags,                 // in
            IntPtr pReserved,               // in
            ref IntPtr ppAvailableNetworkList // out
        )
        {
            if (_WlanGetAvailableNetworkList == null) return 1;

            return _WlanGetAvailableNetworkList(hClientHandle, pInterfaceGuid, dwFlags, pReserved, ref ppAvailableNetworkList);
        }
        #endregion

        #region WlanGetAvailableNetworkList2()
        public static UInt32 WlanGetAvailableNetworkList2
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            UInt32 dwFlags,                 // in
            IntPtr pReserved,               // in
            ref IntPtr ppAvailableNetworkList // out
        )
        {
            if (_WlanGetAvailableNetworkList2 == null) return 1;

            return _WlanGetAvailableNetworkList2(hClientHandle, pInterfaceGuid, dwFlags, pReserved, ref ppAvailableNetworkList);
        }
        #endregion

        #region WlanGetNetworkBssList()
        // list of BSS entries visible to the client
        public static UInt32 WlanGetNetworkBssList
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            IntPtr pDot11Ssid,              // in - optional, can be null
            DOT11_BSS_TYPE dot11BssType,    // in 
            Boolean bSecurityEnabled,       // in
            IntPtr pReserved,               // in
            ref IntPtr ppWlanBssList      // out (returns pointer to WlanBssList)
        )
        {
            if (_WlanGetNetworkBssList == null) return 1;

            return _WlanGetNetworkBssList(hClientHandle, pInterfaceGuid, pDot11Ssid, dot11BssType, bSecurityEnabled, pReserved,
                ref ppWlanBssList);
        }

        #endregion

        #region WlanConnect()
        /// <summary>
        /// The parameters structure is passed by reference, so its layout must match the native
        /// WLAN_CONNECTION_PARAMETERS exactly.
        /// </summary>
        public static UInt32 WlanConnect
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            ref WLAN_CONNECTION_PARAMETERS pConnectionParameters, // in
            IntPtr pReserved                // in, reserved: do not use it 
        )
        {
            if (_WlanConnect == null) return 1;

            return _WlanConnect(hClientHandle, pInterfaceGuid, ref pConnectionParameters, pReserved);
        }
        #endregion

        #region WlanConnect2()
        public static UInt32 WlanConnect2
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            ref WLAN_CONNECTION_PARAMETERS_V2 pConnectionParameters,    // in
            IntPtr pReserved                // in, reserved: do not use it 
        )
        {
            if (_WlanConnect2 == null) return 1;

            return _WlanConnect2(hClientHandle, pInterfaceGuid, ref pConnectionParameters, pReserved);
        }
        #endregion

        #region WlanDisconnect()
        public static UInt32 WlanDisconnect
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            IntPtr pReserved                // in
        )
        {
            if (_WlanDisconnect == null) return 1;

            return _WlanDisconnect(hClientHandle, pInterfaceGuid, pReserved);
        }
        #endregion

        #region WlanRegisterNotification()
        /// <summary>
        /// The callback delegate must stay referenced for as long as the registration lasts.
        /// Otherwise the garbage collector can collect it while native code still calls it.
        /// </summary>
        public static UInt32 WlanRegisterNotification
        (
            IntPtr hClientHandle,           // in
            UInt32 dwNotifSource,           // in
            Boolean bIgnoreDuplicate,       // in
            WLAN_NOTIFICATION_CALLBACK funcCallback, // in
            IntPtr pCallbackContext,        // in
            IntPtr pReserved,               // in - reserved: do not use it 
            ref UInt32 pdwPrevNotifSource   // out
        )
        {
            if (_WlanRegisterNotification == null) return 1;

            return _WlanRegisterNotification(hClientHandle, dwNotifSource, bIgnoreDuplicate, funcCallback, pCallbackContext,
                pReserved, ref pdwPrevNotifSource);
        }
        #endregion

        #region WlanGetProfile()
        /// <summary>
        /// The profile XML comes back as a native string pointer, which is released with
        /// WlanFreeMemory after it has been read. pdwFlags is both input and output, so set it
        /// before the call.
        /// </summary>
        public static UInt32 WlanGetProfile
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strProfileName, // in - profile name: obtained from WLAN_PROFILE_INFO structure
            IntPtr pReserved,               // in - reserved: do not use it
            ref IntPtr pstrProfileXml,      // out - profile XML representation
            ref UInt32 pdwFlags,            // in, out
            ref UInt32 pdwGrantedAccess     // out
        )
        {
            if (_WlanGetProfile == null) return 1;

            return _WlanGetProfile(hClientHandle, pInterfaceGuid, strProfileName, pReserved, ref pstrProfileXml, ref pdwFlags,
                ref pdwGrantedAccess);
        }
        #endregion

        #region WlanSetProfileEapUserData()
        public static UInt32 WlanSetProfileEapUserData
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strProfileName, // in
            EAP_METHOD_TYPE eapType,        // in
            UInt32 dwFlags,                 // in
            UInt32 dwEapUserDataSize,       // in
            [In][MarshalAs(UnmanagedType.LPArray)] Byte[] pbEapUserData, // in
            IntPtr pReserved                // in - reserved: do not use it
        )
        {
            if (_WlanSetProfileEapUserData == null) return 1;

            // dwEapUserDataSize is passed separately from the array, so it must not exceed the
            // array's length.
            return _WlanSetProfileEapUserData(hClientHandle, pInterfaceGuid, strProfileName, eapType, dwFlags, dwEapUserDataSize,
                pbEapUserData, pReserved);
        }
        #endregion

        #region WlanSetProfileEapXmlUserData()
        public static UInt32 WlanSetProfileEapXmlUserData
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strProfileName, // in
            UInt32 dwFlags,                 // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strEapXmlUserData, // in
            IntPtr pReserved                // in - reserved: do not use it
        )
        {
            if (_WlanSetProfileEapXmlUserData == null) return 1;

            return _WlanSetProfileEapXmlUserData(hClientHandle, pInterfaceGuid, strProfileName, dwFlags, strEapXmlUserData,
                pReserved);
        }
        #endregion

        #region WlanSetProfile()
        public static UInt32 WlanSetProfile
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            UInt32 dwFlags,                 // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strProfileXml, // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strAllUserProfileSecurity, // in - optional, can be null
            Boolean bOverwrite,             // in
            IntPtr pReserved,               // in - reserved: do not use it 
            ref WLAN_REASON_CODE pdwReasonCode // out
        )
        {
            if (_WlanSetProfile == null) return 1;

            // A null security string is marshaled as a null pointer. The reason code is filled in
            // only by the native call.
            return _WlanSetProfile(hClientHandle, pInterfaceGuid, dwFlags, strProfileXml, strAllUserProfileSecurity, bOverwrite,
                pReserved, ref pdwReasonCode);
        }
        #endregion

        #region WlanDeleteProfile()
        public static UInt32 WlanDeleteProfile
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strProfileName, // in
            IntPtr pReserved                // in - reserved: do not use it 
        )
        {
            if (_WlanDeleteProfile == null) return 1;

            return _WlanDeleteProfile(hClientHandle, pInterfaceGuid, strProfileName, pReserved);
        }
        #endregion

        #region WlanRenameProfile()
        public static UInt32 WlanRenameProfile
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strOldProfileName,         // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strNewProfileName,         // in
            IntPtr pReserved                // in - reserved: do not use it 
        )
        {
            if (_WlanRenameProfile == null) return 1;

            return _WlanRenameProfile(hClientHandle, pInterfaceGuid, strOldProfileName, strNewProfileName, pReserved);
        }
        #endregion

        #region WlanGetProfileList()
        public static UInt32 WlanGetProfileList
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            IntPtr pReserved,               // in - reserved: do not use it
            ref IntPtr ppProfileList        // out
        )
        {
            if (_WlanGetProfileList == null) return 1;

            return _WlanGetProfileList(hClientHandle, pInterfaceGuid, pReserved, ref ppProfileList);
        }
        #endregion

        #region WlanSetProfileList()
        /// <summary>
        /// dwItems must equal the number of names in the array, because the native side reads
        /// exactly that many.
        /// </summary>
        public static UInt32 WlanSetProfileList
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            UInt32 dwItems,                 // in
            [In][MarshalAs(UnmanagedType.LPArray)] string[] strProfileNames, // in - array of strings
            IntPtr pReserved                // in
        )
        {
            if (_WlanSetProfileList == null) return 1;

            return _WlanSetProfileList(hClientHandle, pInterfaceGuid, dwItems, strProfileNames, pReserved);
        }
        #endregion

        #region WlanSetProfilePosition()
        public static UInt32 WlanSetProfilePosition
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strProfileName,         // in
            UInt32 dwPosition,              // in
            IntPtr pReserved                // in - reserved: do not use it
        )
        {
            if (_WlanSetProfilePosition == null) return 1;

            return _WlanSetProfilePosition(hClientHandle, pInterfaceGuid, strProfileName, dwPosition, pReserved);
        }

        #endregion

        #region WlanSetProfileCustomUserData()
        public static UInt32 WlanSetProfileCustomUserData
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strProfileName, // in
            UInt32 dwDataSize,              // in
            IntPtr pData,                   // in
            IntPtr pReserved                // in
        )
        {
            if (_WlanSetProfileCustomUserData == null) return 1;

            return _WlanSetProfileCustomUserData(hClientHandle, pInterfaceGuid, strProfileName, dwDataSize, pData, pReserved);
        }
        #endregion

        #region WlanGetProfileCustomUserData()
        public static UInt32 WlanGetProfileCustomUserData
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strProfileName, // in - friendly profile name
            IntPtr pReserved,               // in
            ref UInt32 pdwDataSize,         // out
            ref IntPtr ppData               // out
        )
        {
            if (_WlanGetProfileCustomUserData == null) return 1;

            return _WlanGetProfileCustomUserData(hClientHandle, pInterfaceGuid, strProfileName, pReserved, ref pdwDataSize,
                ref ppData);
        }
        #endregion

        #region WlanSetFilterList()
        // enables/disables Good/Block security filtering; is in effect when the user connects to a WLAN
        // and session gets disconnected
        public static UInt32 WlanSetFilterList
        (
            IntPtr hClientHandle,           // in
            WLAN_FILTER_LIST_TYPE wlanFilterListType, // in
            IntPtr pNetworkList,            // in (points WLAN_FILTER_LIST structure) - optional, can be null
            IntPtr pReserved                // in 
        )
        {
            if (_WlanSetFilterList == null) return 1;

            return _WlanSetFilterList(hClientHandle, wlanFilterListType, pNetworkList, pReserved);
        }
        #endregion

        #region WlanGetFilterList()
        // access to the good/block security filtering configuration for a wireless network
        public static UInt32 WlanGetFilterList
        (
            IntPtr hClientHandle,           // in
            WLAN_FILTER_LIST_TYPE wlanFilterListType, // in
            IntPtr pReserved,               // in 
            ref IntPtr ppNetworkList        // out (returned as a pointer to WLAN_FILTER_LIST)
        )
        {
            if (_WlanGetFilterList == null) return 1;

            return _WlanGetFilterList(hClientHandle, wlanFilterListType, pReserved, ref ppNetworkList);
        }
        #endregion

        #region WlanSetPsdIEDataList()
        public static UInt32 WlanSetPsdIEDataList
        (
            IntPtr hClientHandle,           // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strFormat, // in - optional, can be null; represents the format of raw data "DOT11_PSD_IE_PARAMS"		
            ref WCL_WLAN_RAW_DATA_LIST pPsdIEDataList, // in	 
            IntPtr pReserved                // in - reserved: do not use it
        )
        {
            if (_WlanSetPsdIEDataList == null) return 1;

            return _WlanSetPsdIEDataList(hClientHandle, strFormat, ref pPsdIEDataList, pReserved);
        }
        #endregion

        #region WlanSaveTemporaryProfile()
        public static UInt32 WlanSaveTemporaryProfile
        (
            IntPtr hClientHandle,           // in
            Guid pInterfaceGuid,            // in
            [In][MarshalAs(UnmanagedType.LPWStr)] String strProfileName, // in
            [In][MarshalAs(UnmanagedType.LPWStr)] String strAllUserProfileSecurity, // in - optional, can be null
            UInt32 dwFlags,                 // in - user/group types only
            Boolean bOverWrite,             // in
            IntPtr pReserved                // in - reserved: do not use it
        )
        {
            if (_WlanSaveTemporaryProfile == null) return 1;

            return _WlanSaveTemporaryProfile(hClientHandle, pInterfaceGuid, strProfileName, strAllUserProfileSecurity, dwFlags,
                bOverWrite, pReserved);
        }
        #endregion

        #region WlanExtractPsdIEDataList()
        public static UInt32 WlanExtractPsdIEDataList
        (
            IntPtr hClientHandle,           // in
            UInt32 dwIeDataSize,            // in
            IntPtr pRawIeData,              // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string strFormat, // in - optional, can be null; the format of raw data "DOT11_PSD_IE_PARAMS"		
            IntPtr pReserved,               // in - reserved: do not use it
            ref IntPtr ppPsdIEDataList      // out 
        )
        {
            if (_WlanExtractPsdIEDataList == null) return 1;

            return _WlanExtractPsdIEDataList(hClientHandle, dwIeDataSize, pRawIeData, strFormat, pReserved, ref ppPsdIEDataList);
        }
        #endregion

        #region WlanReasonCodeToString()
        /// <summary>
        /// dwBufferSize must not exceed the StringBuilder's capacity, or the native write can run
        /// past the buffer.
        /// </summary>
        public static UInt32 WlanReasonCodeToString
        (
            UInt32 dwReasonCode,            // in
            UInt32 dwBufferSize,            // in
            [In][Out][MarshalAs(UnmanagedType.LPWStr)] StringBuilder pStringBuffer, // in, out
            IntPtr pReserved                // reserved: do not use it
        )
        {
            if (_WlanReasonCodeToString == null) return 1;

            return _WlanReasonCodeToString(dwReasonCode, dwBufferSize, pStringBuffer, pReserved);
        }
        #endregion

        #region WlanAllocateMemory()
        /// <summary>
        ///   This function allocates a memory block of at least a specified size.
        /// </summary>
        public static IntPtr WlanAllocateMemory
        (
            UInt32 dwMemorySize             // in
        )
        {
            // This returns IntPtr.Zero instead of an error code when the entry point was not
            // loaded. Callers must test the pointer before writing through it.
            if (_WlanAllocateMemory == null) return IntPtr.Zero;

            return _WlanAllocateMemory(dwMemorySize);
        }
        #endregion

        #region WlanFreeMemory()
        /// <summary>
        ///   This function frees a specified block of memory and returns it to the heap.
        /// </summary>
        public static void WlanFreeMemory
        (
            IntPtr pMemory                  // in
        )
        {
            // This does nothing when the entry point was not loaded, so passing a block that the
            // native allocator returned cannot fail here. Buffers returned through the ref IntPtr
            // outputs of the other wrappers are meant to be released through this method.
            if (_WlanFreeMemory != null)
                _WlanFreeMemory(pMemory);
        }
        #endregion

        #region WlanSetSecuritySettings
        public static UInt32 WlanSetSecuritySettings
        (
            IntPtr hClientHandle,           // in
            WLAN_SECURABLE_OBJECT SecurableObject, // in
            [In][MarshalAs(UnmanagedType.LPWStr)] String strModifiedSDDL // in: SDDL = Security Descriptor Definition Language
        )
        {
            if (_WlanSetSecuritySettings == null) return 1;

            return _WlanSetSecuritySettings(hClientHandle, SecurableObject, strModifiedSDDL);
        }
        #endregion

        #region WlanGetSecuritySettings()
        public static UInt32 WlanGetSecuritySettings
        (
            IntPtr hClientHandle,           // in
            WLAN_SECURABLE_OBJECT SecurableObject, // in
            ref WLAN_OPCODE_VALUE_TYPE pValueType, // out
            ref IntPtr pstrCurrentSDDL,     // out
            ref UInt32 pdwGrantedAccess     // out
        )
        {
            if (_WlanGetSecuritySettings == null) return 1;

            return _WlanGetSecuritySettings(hClientHandle, SecurableObject, ref pValueType, ref pstrCurrentSDDL,
                ref pdwGrantedAccess);
        }
        #endregion

        #region WlanUIEditProfile()
        public static UInt32 WlanUIEditProfile
        (
            UInt32 dwClientVersion,         // in
            [In][MarshalAs(UnmanagedType.LPWStr)] string wstrProfileName, // in
            Guid pInterfaceGuid,            // in
            IntPtr hWnd,                    // in
            WL_DISPLAY_PAGES wlStartPage,   // in
            IntPtr pReserved,               // reserved: do not use it
            ref WLAN_REASON_CODE pWlanReasonCode // out
        )
        {
            if (_WlanUIEditProfile == null) return 1;

            return _WlanUIEditProfile(dwClientVersion, wstrProfileName, pInterfaceGuid, hWnd, wlStartPage, pReserved,
                ref pWlanReasonCode);
        }
        #endregion

        #region WlanHostedNetworkStartUsing()
        /// <summary>
        /// pFailReason is set only when the native call actually runs. On the not-loaded path it
        /// keeps the caller's value.
        /// </summary>
        public static UInt32 WlanHostedNetworkStartUsing
        (
            IntPtr hClientHandle,           // in
            ref WLAN_HOSTED_NETWORK_REASON pFailReason, //out
            IntPtr pvReserved               // in
        )
        {
            if (_WlanHostedNetworkStartUsing == null) return 1;

            return _WlanHostedNetworkStartUsing(hClientHandle, ref pFailReason, pvReserved);
        }
        #endregion

        #region WlanHostedNetworkStopUsing()
        public static UInt32 WlanHostedNetworkStopUsing
        (
            IntPtr hClientHandle,           // in
            ref WLAN_HOSTED_NETWORK_REASON pFailReason, //out
            IntPtr pvReserved               // in
        )
        {
            if (_WlanHostedNetworkStopUsing == null) return 1;

            return _WlanHostedNetworkStopUsing(hClientHandle, ref pFailReason, pvReserved);
        }
        #endregion

        #region WlanHostedNetworkForceStart()
        public static UInt32 WlanHostedNetworkForceStart
        (
            IntPtr hClientHandle,           // in
            ref WLAN_HOSTED_NETWORK_REASON pFailReason, //out
            IntPtr pvReserved               // in
        )
        {
            if (_WlanHostedNetworkForceStart == null) return 1;

            return _WlanHostedNetworkForceStart(hClientHandle, ref pFailReason, pvReserved);
        }
        #endregion

        #region WlanHostedNetworkForceStop()
        public static UInt32 WlanHostedNetworkForceStop
        (
            IntPtr hClientHandle,           // in
            ref WLAN_HOSTED_NETWORK_REASON pFailReason, //out
            IntPtr pvReserved               // in
        )
        {
            if (_WlanHostedNetworkForceStop == null) return 1;

            return _WlanHostedNetworkForceStop(hClientHandle, ref pFailReason, pvReserved);
        }
        #endregion

        #region WlanHostedNetworkQueryProperty()
        /// <summary>
        /// The property data is native memory sized by pdwDataSize and is released with
        /// WlanFreeMemory.
        /// </summary>
        public static UInt32 WlanHostedNetworkQueryProperty
        (
            IntPtr hClientHandle,           // in
            WLAN_HOSTED_NETWORK_OPCODE OpCode,  // in
            ref UInt32 pdwDataSize,         // out
            ref IntPtr ppvData,             // out
            ref WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType, // out
            IntPtr pvReserved               // in
        )
        {
            if (_WlanHostedNetworkQueryProperty == null) return 1;

            return _WlanHostedNetworkQueryProperty(hClientHandle, OpCode, ref pdwDataSize, ref ppvData, ref pWlanOpcodeValueType,
                pvReserved);
        }
        #endregion

        #region WlanHostedNetworkSetProperty()
        public static UInt32 WlanHostedNetworkSetProperty
        (
            IntPtr hClientHandle,           // in
            WLAN_HOSTED_NETWORK_OPCODE OpCode,  // in
            UInt32 dwDataSize,              // in
            IntPtr pvData,                  // in
            ref WLAN_HOSTED_NETWORK_REASON pFailReason, //out
            IntPtr pvReserved               // in
        )
        {
            if (_WlanHostedNetworkSetProperty == null) return 1;

            return _WlanHostedNetworkSetProperty(hClientHandle, OpCode, dwDataSize, pvData, ref pFailReason, pvReserved);
        }
        #endregion

        #region WlanHostedNetworkInitSettings()
        public static UInt32 WlanHostedNetworkInitSettings
        (
            IntPtr hClientHandle,           // in
            ref WLAN_HOSTED_NETWORK_REASON pFailReason, //out
            IntPtr pvReserved               // in
        )
        {
            if (_WlanHostedNetworkInitSettings == null) return 1;

            return _WlanHostedNetworkInitSettings(hClientHandle, ref pFailReason, pvReserved);
        }
        #endregion

        #region WlanHostedNetworkRefreshSecuritySettings()
        public static UInt32 WlanHostedNetworkRefreshSecuritySettings
        (
            IntPtr hClientHandle,           // in
            ref WLAN_HOSTED_NETWORK_REASON pFailReason, //out
            IntPtr pvReserved               // in
        )
        {
            if (_WlanHostedNetworkRefreshSecuritySettings == null) return 1;

            return _WlanHostedNetworkRefreshSecuritySettings(hClientHandle, ref pFailReason, pvReserved);
        }
        #endregion

        #region WlanHostedNetworkQueryStatus()
        /// <summary>
        /// The status comes back in native memory that the caller releases with WlanFreeMemory.
        /// </summary>
        public static UInt32 WlanHostedNetworkQueryStatus
        (
            IntPtr hClientHandle,           // in
            ref IntPtr ppWlanHostedNetworkStatus, // out
            IntPtr pvReserved               // in
        )
        {
            if (_WlanHostedNetworkQueryStatus == null) return 1;

            return _WlanHostedNetworkQueryStatus(hClientHandle, ref ppWlanHostedNetworkStatus, pvReserved);
        }
        #endregion

        #region WlanHostedNetworkSetSecondaryKey()
        /// <summary>
        /// dwKeyLength is the byte length of the data at pucKeyData. The two Boolean values are
        /// marshaled as 4-byte Win32 BOOLs.
        /// </summary>
        public static UInt32 WlanHostedNetworkSetSecondaryKey
        (
            IntPtr hClientHandle,           // in
            UInt32 dwKeyLength,             // in
            IntPtr pucKeyData,              // in
            [In][MarshalAs(UnmanagedType.Bool)] Boolean bIsPassPhrase,  // in
            [In][MarshalAs(UnmanagedType.Bool)] Boolean bPersistent,    // in
            ref WLAN_HOSTED_NETWORK_REASON pFailReason, //out
            IntPtr pvReserved               // in
        )
        {
            if (_WlanHostedNetworkSetSecondaryKey == null) return 1;

            return _WlanHostedNetworkSetSecondaryKey(hClientHandle, dwKeyLength, pucKeyData, bIsPassPhrase, bPersistent,
                ref pFailReason, pvReserved);
        }
        #endregion

        #endregion

    }
}
