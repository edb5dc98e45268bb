/*
 * Declares the managed shapes used to call Native Wifi (wlanapi) set and UI functions through
 * unmanaged function pointers. Each private stdcall delegate type only describes a call signature,
 * and its marshaling attributes fix every argument's native width and indirection. The structs,
 * enums and callback type mirror native WLAN data. A mismatch in argument order, width or In/Out
 * marking corrupts the call, and every struct relies on default sequential layout, so field order,
 * inline array sizes and bool widths together define the byte image native code sees.
 */
using System;
using System.Runtime.InteropServices;

namespace tordeVo.Api
{
    internal static partial class Wlan
    {
        /// <summary>
        /// The uint return is the native DWORD result. Settings go as an opaque pData block whose
        /// byte count the caller puts in dwDataSize, so opcode, size and buffer must agree, and the
        /// buffer must stay allocated until the call returns.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetAutoConfigParameter(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.U4)] WLAN_AUTOCONF_OPCODE OpCode, 
            [In, MarshalAs(UnmanagedType.U4)] uint dwDataSize, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pData, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
        /// <summary>
        /// pNetworkList is a raw pointer that the caller builds and frees; the marshaler passes it
        /// unchanged, including IntPtr.Zero.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetFilterList(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.U4)] WLAN_FILTER_LIST_TYPE wlanFilterListType, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pNetworkList, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
        /// <summary>
        /// MarshalAs LPStruct on a Guid makes the marshaler pass a pointer to a copy of the 16-byte
        /// GUID, matching a native GUID* argument; the same holds for every pInterfaceGuid below.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetInterface(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, 
            [In, MarshalAs(UnmanagedType.U4)] WLAN_INTF_OPCODE OpCode, 
            [In, MarshalAs(UnmanagedType.U4)] uint dwDataSize, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pData, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
        /// <summary>
        /// Both strings go out as null-terminated UTF-16 for the call's duration and bOverwrite
        /// goes as a 4-byte BOOL. pdwReasonCode is In/Out by ref, so the native side can write a
        /// 32-bit reason code back into the caller's variable.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetProfile(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, 
            [In, MarshalAs(UnmanagedType.U4)] uint dwFlags, 
            [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileXml, 
            [In, MarshalAs(UnmanagedType.LPWStr)] string strAllUserProfileSecurity, 
            [In, MarshalAs(UnmanagedType.Bool)] bool bOverwrite, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved, 
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_REASON_CODE pdwReasonCode);
        /// <summary>
        /// As in PWlanSetAutoConfigParameter, the payload is untyped and described only by
        /// dwDataSize, so a size larger than the block behind pData makes native code read past it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetProfileCustomUserData(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, 
            [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName, 
            [In, MarshalAs(UnmanagedType.U4)] uint dwDataSize, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pData, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
        /// <summary>
        /// SizeParamIndex is zero-based, so 5 names dwEapUserDataSize (0 handle, 1 GUID, 2 name, 3
        /// eapType, 4 dwFlags, 5 size). For an In-only array sent to native code the whole managed
        /// array is passed anyway, so the caller must set dwEapUserDataSize to
        /// pbEapUserData.Length, e.g. 12 for a 12-byte array.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetProfileEapUserData(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, 
            [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName, 
            [In] EAP_METHOD_TYPE eapType, 
            [In, MarshalAs(UnmanagedType.U4)] uint dwFlags, 
            [In, MarshalAs(UnmanagedType.U4)] uint dwEapUserDataSize, 
            [In, MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.U1, SizeParamIndex=5)] byte[] pbEapUserData, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
        /// <summary>
        /// Here the EAP user data is a UTF-16 XML string instead of a byte array, so no separate
        /// size argument is needed.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetProfileEapXmlUserData(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, 
            [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName, 
            [In, MarshalAs(UnmanagedType.U4)] uint dwFlags, 
            [In, MarshalAs(UnmanagedType.LPWStr)] string strEapXmlUserData, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
        /// <summary>
        /// SizeParamIndex 2 ties the array to dwItems, so dwItems should equal
        /// strProfileNames.Length. Each element becomes its own native UTF-16 string, and the array
        /// becomes a block of pointers to them.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetProfileList(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, 
            [In, MarshalAs(UnmanagedType.U4)] uint dwItems, 
            [In, MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPWStr, SizeParamIndex=2)] string[] strProfileNames, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
        /// <summary>
        /// dwPosition is unsigned 32-bit, so a negative int cast by a caller wraps to a large value
        /// rather than failing here.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetProfilePosition(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, 
            [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName, 
            [In, MarshalAs(UnmanagedType.U4)] uint dwPosition, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
        /// <summary>
        /// The list struct is passed by ref with [In] only, so it is copied to native memory for
        /// the call and not copied back. Its Data array must hold exactly 240 bytes to marshal.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetPsdIEDataList(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.LPWStr)] string strFormat, 
            [In] ref WCL_WLAN_RAW_DATA_LIST pPsdIEDataList, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
        /// <summary>
        /// No size argument: the descriptor text travels as one null-terminated UTF-16 string.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanSetSecuritySettings(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, 
            [In, MarshalAs(UnmanagedType.U4)] WLAN_SECURABLE_OBJECT SecurableObject, 
            [In, MarshalAs(UnmanagedType.LPWStr)] string strModifiedSDDL);
        /// <summary>
        /// Unlike the other delegates there is no client handle. dwClientVersion comes first and
        /// hWnd carries the owning window handle, and the reason code is written back through the
        /// ref argument.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanUIEditProfile(
            [In, MarshalAs(UnmanagedType.U4)] uint dwClientVersion, 
            [In, MarshalAs(UnmanagedType.LPWStr)] string wstrProfileName, 
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hWnd, 
            [In, MarshalAs(UnmanagedType.U4)] WL_DISPLAY_PAGES wlStartPage, 
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved, 
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_REASON_CODE pWlanReasonCode);

        /// <summary>
        /// A fixed-capacity inline list: BSSIDs always takes 255 DOT11_MAC_ADDRESS slots in the
        /// native image. ByValArray needs an exact length, so a managed array of any other size
        /// fails to marshal to native code.
        /// </summary>
        public struct WCL_CONNECT_BSSID_LIST
        {
            public NDIS_OBJECT_HEADER Header;
            [MarshalAs(UnmanagedType.U4)] public uint uNumOfEntries;
            [MarshalAs(UnmanagedType.U4)] public uint uTotalNumOfEntries;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=255)] public DOT11_MAC_ADDRESS[] BSSIDs;
        }

        /// <summary>
        /// Native size is four 32-bit fields (16 bytes) plus the 240-byte inline Data block, 256
        /// bytes in total. Data must be allocated with exactly 240 elements before marshaling, even
        /// when fewer are meaningful.
        /// </summary>
        public struct WCL_WLAN_RAW_DATA_LIST
        {
            [MarshalAs(UnmanagedType.U4)] public uint dwTotalSize;
            [MarshalAs(UnmanagedType.U4)] public uint dwNumberOfItems;
            [MarshalAs(UnmanagedType.U4)] public uint dwDataOffset;
            [MarshalAs(UnmanagedType.U4)] public uint dwDataSize;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=240, ArraySubType=UnmanagedType.U1)] public byte[] Data;
        }

        /// <summary>
        /// Both members are embedded by value, so the native size is their two layouts plus any
        /// alignment padding.
        /// </summary>
        public struct WFD_GROUP_ID
        {
            public DOT11_MAC_ADDRESS DeviceAddress;
            public DOT11_SSID GroupSSID;
        }

        /// <summary>
        /// Public so native code can be handed an instance. That instance must stay referenced by
        /// managed code until the last callback, or the garbage collector may collect it.
        /// guidSessionInterface arrives by value, not as a pointer.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void WFD_OPEN_SESSION_COMPLETE_CALLBACK(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hSessionHandle,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvContext,
            [In] Guid guidSessionInterface,
            [In, MarshalAs(UnmanagedType.U4)] uint dwError,
            [In, MarshalAs(UnmanagedType.U4)] uint dwReasonCode);

        /// <summary>
        /// Explicit values must stay exactly as written since native code compares against them;
        /// the uint base makes the enum marshal as 32 bits.
        /// </summary>
        public enum WFD_ROLE_TYPE : uint
        {
            WFD_ROLE_TYPE_NONE = 0,
            WFD_ROLE_TYPE_DEVICE = 1,
            WFD_ROLE_TYPE_GROUP_OWNER = 2,
            WFD_ROLE_TYPE_CLIENT = 4,
            WFD_ROLE_TYPE_MAX = 5,
        }

        /// <summary>
        /// Implicit values start at 0, so formed is 0 and connected is 1.
        /// </summary>
        public enum WLAN_ADHOC_NETWORK_STATE : uint
        {
            wlan_adhoc_network_state_formed,
            wlan_adhoc_network_state_connected,
        }

        /// <summary>
        /// Enum fields are forced to U4 so each takes 4 bytes, keeping every later offset in step
        /// with the native struct.
        /// </summary>
        public struct WLAN_ASSOCIATION_ATTRIBUTES
        {
            public DOT11_SSID dot11Ssid;
            [MarshalAs(UnmanagedType.U4)] public DOT11_BSS_TYPE dot11BssType;
            public DOT11_MAC_ADDRESS dot11Bssid;
            [MarshalAs(UnmanagedType.U4)] public DOT11_PHY_TYPE dot11PhyType;
            [MarshalAs(UnmanagedType.U4)] public uint uDot11PhyIndex;
            [MarshalAs(UnmanagedType.U4)] public uint wlanSignalQuality;
            [MarshalAs(UnmanagedType.U4)] public uint ulRxRate;
            [MarshalAs(UnmanagedType.U4)] public uint ulTxRate;
        }

        /// <summary>
        /// Values are implicit and sequential from 0, e.g. wlan_autoconf_opcode_block_period is 5
        /// and wlan_autoconf_opcode_end is 7. Inserting or reordering a member shifts every later
        /// opcode passed to PWlanSetAutoConfigParameter.
        /// </summary>
        public enum WLAN_AUTOCONF_OPCODE : uint
        {
            wlan_autoconf_opcode_start,
            wlan_autoconf_opcode_show_denied_networks,
            wlan_autoconf_opcode_power_setting,
            wlan_autoconf_opcode_only_use_gp_profiles_for_allowed_networks,
            wlan_autoconf_opcode_allow_explicit_creds,
            wlan_autoconf_opcode_block_period,
            wlan_autoconf_opcode_allow_virtual_station_extensibility,
            wlan_autoconf_opcode_end,
        }

        /// <summary>
        /// CharSet.Unicode makes the ByValTStr profile name an inline UTF-16 buffer rather than a
        /// pointer.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        public struct WLAN_AVAILABLE_NETWORK
        {
            /// <summary>
            /// SizeConst counts characters: 256 UTF-16 characters make 512 bytes inline, and the
            /// terminating null leaves at most 255 usable.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)] public string strProfileName;
            public DOT11_SSID dot11Ssid;
            [MarshalAs(UnmanagedType.U4)] public DOT11_BSS_TYPE dot11BssType;
            [MarshalAs(UnmanagedType.U4)] public uint uNumberOfBssids;
            /// <summary>
            /// UnmanagedType.Bool makes these flags 4-byte BOOLs, unlike the 1-byte bInRegDomain in
            /// WLAN_BSS_ENTRY.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)] public bool bNetworkConnectable;
            [MarshalAs(UnmanagedType.U4)] public WLAN_REASON_CODE wlanNotConnectableReason;
            [MarshalAs(UnmanagedType.U4)] public uint uNumberOfPhyTypes;
            /// <summary>
            /// Always 8 inline slots of 4 bytes each, 32 bytes in all.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=8, ArraySubType=UnmanagedType.U4)] public DOT11_PHY_TYPE[] dot11PhyTypes;
            [MarshalAs(UnmanagedType.Bool)] public bool bMorePhyTypes;
            [MarshalAs(UnmanagedType.U4)] public uint wlanSignalQuality;
            [MarshalAs(UnmanagedType.Bool)] public bool bSecurityEnabled;
            [MarshalAs(UnmanagedType.U4)] public DOT11_AUTH_ALGORITHM dot11DefaultAuthAlgorithm;
            [MarshalAs(UnmanagedType.U4)] public DOT11_CIPHER_ALGORITHM dot11DefaultCipherAlgorithm;
            [MarshalAs(UnmanagedType.U4)] public uint dwFlags;
            [MarshalAs(UnmanagedType.U4)] public uint dwReserved;
        }

        /// <summary>
        /// Matches WLAN_AVAILABLE_NETWORK through dwFlags, then adds three embedded structs before
        /// dwReserved. The element size therefore differs, and a native array of one version cannot
        /// be read with the other's stride.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        public struct WLAN_AVAILABLE_NETWORK_V2
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)] public string strProfileName;
            public DOT11_SSID dot11Ssid;
            [MarshalAs(UnmanagedType.U4)] public DOT11_BSS_TYPE dot11BssType;
            [MarshalAs(UnmanagedType.U4)] public uint uNumberOfBssids;
            [MarshalAs(UnmanagedType.Bool)] public bool bNetworkConnectable;
            [MarshalAs(UnmanagedType.U4)] public WLAN_REASON_CODE wlanNotConnectableReason;
            [MarshalAs(UnmanagedType.U4)] public uint uNumberOfPhyTypes;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst=8, ArraySubType=UnmanagedType.U4)] public DOT11_PHY_TYPE[] dot11PhyTypes;
            [MarshalAs(UnmanagedType.Bool)] public bool bMorePhyTypes;
            [MarshalAs(UnmanagedType.U4)] public uint wlanSignalQuality;
            [MarshalAs(UnmanagedType.Bool)] public bool bSecurityEnabled;
            [MarshalAs(UnmanagedType.U4)] public DOT11_AUTH_ALGORITHM dot11DefaultAuthAlgorithm;
            [MarshalAs(UnmanagedType.U4)] public DOT11_CIPHER_ALGORITHM dot11DefaultCipherAlgorithm;
            [MarshalAs(UnmanagedType.U4)] public uint dwFlags;
            public DOT11_ACCESSNETWORKOPTIONS AccessNetworkOptions;
            public DOT11_HESSID dot11HESSID;
            public DOT11_VENUEINFO VenueInfo;
            [MarshalAs(UnmanagedType.U4)] public uint dwReserved;
        }

        public struct WLAN_BSS_ENTRY
        {
            public DOT11_SSID dot11Ssid;
            [MarshalAs(UnmanagedType.U4)] public uint uPhyId;
            public DOT11_MAC_ADDRESS dot11Bssid;
            [MarshalAs(UnmanagedType.U4)] public DOT11_BSS_TYPE dot11BssType;
            [MarshalAs(UnmanagedType.U4)] public DOT11_PHY_TYPE dot11BssPhyType;
            /// <summary>
            /// The only signed field here (I4), so negative readings keep their sign.
            /// </summary>
            [MarshalAs(UnmanagedType.I4)] public int lRssi;
            [MarshalAs(UnmanagedType.U4)] public uint uLinkQuality;
            /// <summary>
            /// U1 marshals this bool as one byte, and the marshaler pads after it to align the
            /// following ushort and ulong fields. Switching to Bool (4 bytes) would shift every
            /// later field.
            /// </summary>
            [MarshalAs(UnmanagedType.U1)] public bool bInRegDomain;
            [MarshalAs(UnmanagedType.U2)] public ushort usBeaconPeriod;
            [MarshalAs(UnmanagedType.U8)] public ulong ullTimestamp;
            [MarshalAs(UnmanagedType.U8)] public ulong ullHostTimestamp;
            [MarshalAs(UnmanagedType.U2)] public ushort usCapabilityInformation;
            [MarshalAs(UnmanagedType.U4)] public uint ulChCenterFrequency;
            public WLAN_RATE_SET wlanRateSet;
            /// <summary>
            /// Plain numbers only; the struct itself holds no IE bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)] public uint ulIeOffset;
            [MarshalAs(UnmanagedType.U4)] public uint ulIeSize;
        }

        /// <summary>
        /// Nested structs are embedded by value, so the native image is two 4-byte enums, the
        /// 512-byte inline profile name, then the association and security blocks in that order.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet=CharSet.Unicode)]
        public struct WLAN_CONNECTION_ATTRIBUTES
        {
            [MarshalAs(UnmanagedType.U4)] public WLAN_INTERFACE_STATE isState;
            [MarshalAs(UnmanagedType.U4)] public WLAN_CONNECTION_MODE wlanConnectionMode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)] public string strProfileName;
            public WLAN_ASSOCIATION_ATTRIBUTES wlanAssociationAttributes;
            public WLAN_SECURITY_ATTRIBUTES wlanSecurityAttributes;
        }

        /// <summary>
        /// Implicit values run from wlan_connection_mode_profile = 0 to
        /// wlan_connection_mode_invalid = 5.
        /// </summary>
        public enum WLAN_CONNECTION_MODE : uint
        {
            wlan_connection_mode_profile,
            wlan_connection_mode_temporary_profile,
            wlan_connection_mode_discovery_secure,
            wlan_connection_mode_discovery_unsecure,
            wlan_connection_mode_auto,
            wlan_connection_mode_invalid,
        }

        /// <summary>
        /// strProfile becomes a pointer to a marshaler-made UTF-16 copy. pDot11Ssid and
        /// pDesiredBssidList are raw pointers the caller must allocate, fill and keep alive through
        /// the call, and IntPtr.Zero passes as null.
        /// </summary>
        public struct WLAN_CONNECTION_PARAMETERS
        {
            [MarshalAs(UnmanagedType.U4)] public WLAN_CONNECTION_MODE wlanConnectionMode;
            [MarshalAs(UnmanagedType.LPWStr)] public string strProfile;
            [MarshalAs(UnmanagedType.SysInt)] public IntPtr pDot11Ssid;
            [MarshalAs(UnmanagedType.SysInt)] public IntPtr pDesiredBssidList;
            [MarshalAs(UnmanagedType.U4)] public DOT11_BSS_TYPE dot11BssType;
            [MarshalAs(UnmanagedType.U4)] public uint dwFlags;
        }
    }
}
