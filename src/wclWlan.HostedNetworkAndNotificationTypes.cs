/*
 * Declares managed mirrors of unmanaged WLAN structures, enumerations and one callback signature,
 * all nested in a static partial class so the interop marshaler can pass them to and from native
 * code. Nothing here runs on its own. Layouts come from sequential field order plus MarshalAs
 * attributes. Those attributes fix enum fields at four unsigned bytes, BOOL fields at four bytes,
 * pointers at the platform word size, and fixed strings and arrays at a set inline length. Several
 * structs embed others inline, so changing a field's order, type or size shifts every later field
 * and every struct that embeds it. Enum numbers matter as much as names, because native code
 * exchanges raw values. Most enums number implicitly from zero, so inserting a member renumbers
 * all that follow.
 */
using System;
using System.Runtime.InteropServices;


namespace tordeVo
{

    /**
     * @exclude
     */
    static partial class wclWlan
    {
        /// <summary>
        /// CharSet.Unicode makes strProfileName an inline buffer of 256 UTF-16 characters (512
        /// bytes). Without it the marshaler would use 256 ANSI bytes, and every later field would
        /// sit at the wrong offset. The two attribute structs at the end are copied inline, not
        /// referenced by pointer, so their sizes count toward this struct's size.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_CONNECTION_ATTRIBUTES
        {
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_INTERFACE_STATE isState;
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_CONNECTION_MODE wlanConnectionMode;
            /// <summary>
            /// ByValTStr copies at most SizeConst minus one characters plus a terminator into
            /// native memory, so a profile name longer than 255 characters is cut off rather than
            /// rejected. When reading back, the string ends at the first null.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strProfileName;
            public WLAN_ASSOCIATION_ATTRIBUTES wlanAssociationAttributes;
            public WLAN_SECURITY_ATTRIBUTES wlanSecurityAttributes;
        }

        /// <summary>
        /// Implicit numbering runs from 0 for profile up to 5 for invalid. Native code exchanges
        /// these raw numbers, so members must not be reordered or inserted in the middle.
        /// </summary>
        public enum WLAN_CONNECTION_MODE : uint
        {
            wlan_connection_mode_profile = 0,
            wlan_connection_mode_temporary_profile,
            wlan_connection_mode_discovery_secure,
            wlan_connection_mode_discovery_unsecure,
            wlan_connection_mode_auto,
            wlan_connection_mode_invalid
        }

        /// <summary>
        /// There is no StructLayout attribute, but C# structs default to sequential layout, so the
        /// fields keep this order. On 64-bit the four-byte mode is padded to 8 before the profile
        /// pointer, giving 4+4+8+8+8+4+4 = 40 bytes. On 32-bit the six four-byte fields give 24
        /// bytes.
        /// </summary>
        public struct WLAN_CONNECTION_PARAMETERS
        {
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_CONNECTION_MODE wlanConnectionMode;
            /// <summary>
            /// LPWStr makes the native field a pointer to a separately allocated UTF-16 string,
            /// regardless of the struct's default ANSI CharSet. When the struct is passed directly
            /// in a P/Invoke call, the marshaler allocates and frees that string around the call.
            /// When it is written with Marshal.StructureToPtr, the string stays allocated until
            /// Marshal.DestroyStructure is called.
            /// </summary>
            [MarshalAs(UnmanagedType.LPWStr)]
            public string strProfile;
            /// <summary>
            /// The pointer fields hold raw addresses only. The caller must allocate the pointed-to
            /// memory, keep it alive for the whole native call and free it afterwards. IntPtr.Zero
            /// passes a null pointer.
            /// </summary>
            [MarshalAs(UnmanagedType.SysInt)]
            public IntPtr pDot11Ssid;
            [MarshalAs(UnmanagedType.SysInt)]
            public IntPtr pDesiredBssidList;
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_BSS_TYPE dot11BssType;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwFlags;
        }

        /// <summary>
        /// The leading fields match WLAN_CONNECTION_PARAMETERS, but pDot11Hessid is inserted after
        /// pDot11Ssid and pDot11AccessNetworkOptions is appended. Every offset after pDot11Ssid
        /// therefore differs, and the two structs are not interchangeable.
        /// </summary>
        public struct WLAN_CONNECTION_PARAMETERS_V2
        {
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_CONNECTION_MODE wlanConnectionMode;
            [MarshalAs(UnmanagedType.LPWStr)]
            public string strProfile;
            [MarshalAs(UnmanagedType.SysInt)]
            public IntPtr pDot11Ssid;
            [MarshalAs(UnmanagedType.SysInt)]
            public IntPtr pDot11Hessid;
            [MarshalAs(UnmanagedType.SysInt)]
            public IntPtr pDesiredBssidListT;
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_BSS_TYPE dot11BssType;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwFlags;
            [MarshalAs(UnmanagedType.SysInt)]
            public IntPtr pDot11AccessNetworkOptions;
        }

        /// <summary>
        /// Values run from 0 to 3 by implicit numbering, alternating permit and deny for the gp
        /// kind and then the user kind.
        /// </summary>
        public enum WLAN_FILTER_LIST_TYPE : uint
        {
            wlan_filter_list_type_gp_permit = 0,
            wlan_filter_list_type_gp_deny,
            wlan_filter_list_type_user_permit,
            wlan_filter_list_type_user_deny
        }

        /// <summary>
        /// DOT11_SSID is embedded inline ahead of the peer limit, so the offset of
        /// dwMaxNumberOfPeers depends on that struct's size.
        /// </summary>
        public struct WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS
        {
            public DOT11_SSID hostedNetworkSSID;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwMaxNumberOfPeers;
        }

        /// <summary>
        /// OldState and NewState are full WLAN_HOSTED_NETWORK_PEER_STATE records, each holding a
        /// MAC address and an authentication state. They sit back to back before the four-byte
        /// reason.
        /// </summary>
        public struct WLAN_HOSTED_NETWORK_DATA_PEER_STATE_CHANGE_REC
        {
            public WLAN_HOSTED_NETWORK_PEER_STATE OldState;
            public WLAN_HOSTED_NETWORK_PEER_STATE NewState;
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_HOSTED_NETWORK_REASON PeerStateChangeReason;
        }

        /// <summary>
        /// Unlike the other enums here, these members carry explicit values 0x1000 to 0x1002 (4096
        /// to 4098), so any new member needs its number written out.
        /// </summary>
        public enum WLAN_HOSTED_NETWORK_NOTIFICATION_CODE : uint
        {
            wlan_hosted_network_state_change = 0x00001000,
            wlan_hosted_network_peer_state_change = 0x00001001,
            wlan_hosted_network_radio_state_change = 0x00001002
        }

        /// <summary>
        /// Implicit values: connection settings 0, security settings 1, station profile 2, enable
        /// 3.
        /// </summary>
        public enum WLAN_HOSTED_NETWORK_OPCODE : uint
        {
            wlan_hosted_network_opcode_connection_settings = 0,
            wlan_hosted_network_opcode_security_settings,
            wlan_hosted_network_opcode_station_profile,
            wlan_hosted_network_opcode_enable
        }

        /// <summary>
        /// Only 0 (invalid) and 1 (authenticated) are named. Any other number read from native
        /// memory still converts to this enum without error, since C# enums accept any value of
        /// their underlying type.
        /// </summary>
        public enum WLAN_HOSTED_NETWORK_PEER_AUTH_STATE : uint
        {
            wlan_hosted_network_peer_state_invalid = 0,
            wlan_hosted_network_peer_state_authenticated
        }

        public struct WLAN_HOSTED_NETWORK_PEER_STATE
        {
            public DOT11_MAC_ADDRESS PeerMacAddress;
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_HOSTED_NETWORK_PEER_AUTH_STATE PeerAuthState;
        }

        /// <summary>
        /// The software state comes first, then the hardware state, each four bytes, for 8 bytes in
        /// all.
        /// </summary>
        public struct WLAN_HOSTED_NETWORK_RADIO_STATE
        {
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_RADIO_STATE dot11SoftwareRadioState;
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_RADIO_STATE dot11HardwareRadioState;
        }

        /// <summary>
        /// Implicit numbering runs from 0 (success) to 28 (service_available_on_virtual_station);
        /// for example, elevation_required is 5 and peer_arrived is 20. Because native code reports
        /// these numbers, a member added anywhere but the end shifts every later reason.
        /// </summary>
        public enum WLAN_HOSTED_NETWORK_REASON : uint
        {
            wlan_hosted_network_reason_success = 0,
            wlan_hosted_network_reason_unspecified,
            wlan_hosted_network_reason_bad_parameters,
            wlan_hosted_network_reason_service_shutting_down,
            wlan_hosted_network_reason_insufficient_resources,
            wlan_hosted_network_reason_elevation_required,
            wlan_hosted_network_reason_read_only,
            wlan_hosted_network_reason_persistence_failed,
            wlan_hosted_network_reason_crypt_error,
            wlan_hosted_network_reason_impersonation,
            wlan_hosted_network_reason_stop_before_start,
            wlan_hosted_network_reason_interface_available,
            wlan_hosted_network_reason_interface_unavailable,
            wlan_hosted_network_reason_miniport_stopped,
            wlan_hosted_network_reason_miniport_started,
            wlan_hosted_network_reason_incompatible_connection_started,
            wlan_hosted_network_reason_incompatible_connection_stopped,
            wlan_hosted_network_reason_user_action,
            wlan_hosted_network_reason_client_abort,
            wlan_hosted_network_reason_ap_start_failed,
            wlan_hosted_network_reason_peer_arrived,
            wlan_hosted_network_reason_peer_departed,
            wlan_hosted_network_reason_peer_timeout,
            wlan_hosted_network_reason_gp_denied,
            wlan_hosted_network_reason_service_unavailable,
            wlan_hosted_network_reason_device_change,
            wlan_hosted_network_reason_properties_change,
            wlan_hosted_network_reason_virtual_station_blocking_use,
            wlan_hosted_network_reason_service_available_on_virtual_station
        }

        public struct WLAN_HOSTED_NETWORK_SECURITY_SETTINGS
        {
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_AUTH_ALGORITHM dot11AuthAlgo;
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_CIPHER_ALGORITHM dot11CipherAlgo;
        }

        /// <summary>
        /// Values: unavailable 0, idle 1, active 2.
        /// </summary>
        public enum WLAN_HOSTED_NETWORK_STATE : uint
        {
            wlan_hosted_network_unavailable = 0,
            wlan_hosted_network_idle,
            wlan_hosted_network_active
        }

        /// <summary>
        /// Three consecutive four-byte values make 12 bytes, ordered old state, new state, reason.
        /// </summary>
        public struct WLAN_HOSTED_NETWORK_STATE_CHANGE_REC
        {
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_HOSTED_NETWORK_STATE OldState;
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_HOSTED_NETWORK_STATE NewState;
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_HOSTED_NETWORK_REASON StateChangeReason;
        }

        /// <summary>
        /// Values: service 0, driver 1.
        /// </summary>
        public enum WLAN_IHV_CONTROL_TYPE : uint
        {
            wlan_ihv_control_type_service = 0,
            wlan_ihv_control_type_driver
        }

        /// <summary>
        /// Five four-byte fields followed by 64 inline four-byte entries give 20 + 256 = 276 bytes.
        /// The bool uses the four-byte BOOL form, so it takes 4 bytes, not 1.
        /// </summary>
        public struct WLAN_INTERFACE_CAPABILITY
        {
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_INTERFACE_TYPE interfaceType;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bDot11DSupported;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwMaxDesiredSsidListSize;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwMaxDesiredBssidListSize;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwNumberOfSupportedPhys;
            /// <summary>
            /// ByValArray always yields a 64-element array when read from native memory, and
            /// dwNumberOfSupportedPhys is not used to size it. When writing to native memory, a
            /// managed array shorter than 64 makes the marshaler throw.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64, ArraySubType = UnmanagedType.U4)]
            public DOT11_PHY_TYPE[] dot11PhyTypes;
        }


        /// <summary>
        /// The layout is a 16-byte Guid, 512 bytes for 256 UTF-16 characters and a four-byte state,
        /// 532 bytes in all. CharSet.Unicode is what makes the description buffer two bytes per
        /// character.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_INTERFACE_INFO
        {
            public Guid InterfaceGuid;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strInterfaceDescription;
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_INTERFACE_STATE isState;
        }

        /// <summary>
        /// Values run from not_ready 0 through authenticating 7. Both WLAN_INTERFACE_INFO and
        /// WLAN_CONNECTION_ATTRIBUTES use this enum, so a change here alters both.
        /// </summary>
        public enum WLAN_INTERFACE_STATE : uint
        { 
            wlan_interface_state_not_ready = 0,
            wlan_interface_state_connected,
            wlan_interface_state_ad_hoc_network_formed,
            wlan_interface_state_disconnecting,
            wlan_interface_state_disconnected,
            wlan_interface_state_associating,
            wlan_interface_state_discovering,
            wlan_interface_state_authenticating
        }

        /// <summary>
        /// Values: emulated 0, native 1, invalid 2.
        /// </summary>
        public enum WLAN_INTERFACE_TYPE : uint
        { 
            wlan_interface_type_emulated_802_11 = 0,
            wlan_interface_type_native_802_11,
            wlan_interface_type_invalid
        }

        /// <summary>
        /// Opcodes fall into ranges bounded by start and end markers: autoconf 0 to 0x0fffffff, msm
        /// 0x10000100 to 0x1fffffff, security 0x20010000 to 0x2fffffff, ihv 0x30000000 to
        /// 0x3fffffff. A member without a value takes the previous one plus one, so
        /// autoconf_enabled is 1 and secondary_sta_synchronized_connections is 18.
        /// </summary>
        public enum WLAN_INTF_OPCODE : uint 
        {
            wlan_intf_opcode_autoconf_start = 0x000000000,
            wlan_intf_opcode_autoconf_enabled,
            wlan_intf_opcode_background_scan_enabled,
            wlan_intf_opcode_media_streaming_mode,
            wlan_intf_opcode_radio_state,
            wlan_intf_opcode_bss_type,
            wlan_intf_opcode_interface_state,
            wlan_intf_opcode_current_connection,
            wlan_intf_opcode_channel_number,
            wlan_intf_opcode_supported_infrastructure_auth_cipher_pairs,
            wlan_intf_opcode_supported_adhoc_auth_cipher_pairs,
            wlan_intf_opcode_supported_country_or_region_string_list,
            wlan_intf_opcode_current_operation_mode,
            wlan_intf_opcode_supported_safe_mode,
            wlan_intf_opcode_certified_safe_mode,
            wlan_intf_opcode_hosted_network_capable,
            wlan_intf_opcode_management_frame_protection_capable,
            wlan_intf_opcode_secondary_sta_interfaces,
            wlan_intf_opcode_secondary_sta_synchronized_connections,
            wlan_intf_opcode_autoconf_end = 0x0fffffff,

            /// <summary>
            /// statistics and rssi count up from this marker, becoming 0x10000101 and 0x10000102. A
            /// member placed before them would change both numbers.
            /// </summary>
            wlan_intf_opcode_msm_start = 0x10000100,
            wlan_intf_opcode_statistics,
            wlan_intf_opcode_rssi,
            wlan_intf_opcode_msm_end = 0x1fffffff,

            /// <summary>
            /// The security range declares only its bounds and names no opcodes inside it.
            /// </summary>
            wlan_intf_opcode_security_start = 0x20010000,
            wlan_intf_opcode_security_end = 0x2fffffff,

            wlan_intf_opcode_ihv_start = 0x30000000,
            wlan_intf_opcode_ihv_end = 0x3fffffff
        }

        /// <summary>
        /// Twelve eight-byte counters make 96 bytes with no padding. All fields share one type, so
        /// a swapped pair would marshal silently into the wrong counters.
        /// </summary>
        public struct WLAN_MAC_FRAME_STATISTICS
        {
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullTransmittedFrameCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullReceivedFrameCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullWEPExcludedCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullTKIPLocalMICFailures;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullTKIPReplays;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullTKIPICVErrorCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullCCMPReplays;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullCCMPDecryptErrors;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullWEPUndecryptableCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullWEPICVErrorCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullDecryptSuccessCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullDecryptFailureCount;
        }



        /// <summary>
        /// CharSet.Unicode again sizes strProfileName at 512 bytes, and each of the three bool
        /// flags takes four bytes. The reason code comes last, so its offset depends on the sizes
        /// of the embedded DOT11_SSID and DOT11_MAC_ADDRESS.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_MSM_NOTIFICATION_DATA
        {
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_CONNECTION_MODE wlanConnectionMode;
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strProfileName;
            public DOT11_SSID dot11Ssid;
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_BSS_TYPE dot11BssType;
            public DOT11_MAC_ADDRESS dot11MacAddr;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bSecurityEnabled;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bFirstPeer;
            [MarshalAs(UnmanagedType.Bool)]
            public bool bLastPeer;
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_REASON_CODE wlanReasonCode;
        }

        /// <summary>
        /// Implicit values run from start 0 to end 28; for example, scan_complete is 7,
        /// connection_complete is 10 and disconnected is 21. Inserting a member before the end
        /// shifts every later code.
        /// </summary>
        public enum WLAN_NOTIFICATION_ACM : uint
        {
            wlan_notification_acm_start = 0,
            wlan_notification_acm_autoconf_enabled,
            wlan_notification_acm_autoconf_disabled,
            wlan_notification_acm_background_scan_enabled,
            wlan_notification_acm_background_scan_disabled,
            wlan_notification_acm_bss_type_change,
            wlan_notification_acm_power_setting_change,
            wlan_notification_acm_scan_complete,
            wlan_notification_acm_scan_fail,
            wlan_notification_acm_connection_start,
            wlan_notification_acm_connection_complete,
            wlan_notification_acm_connection_attempt_fail,
            wlan_notification_acm_filter_list_change,
            wlan_notification_acm_interface_arrival,
            wlan_notification_acm_interface_removal,
            wlan_notification_acm_profile_change,
            wlan_notification_acm_profile_name_change,
            wlan_notification_acm_profiles_exhausted,
            wlan_notification_acm_network_not_available,
            wlan_notification_acm_network_available,
            wlan_notification_acm_disconnecting,
            wlan_notification_acm_disconnected,
            wlan_notification_acm_adhoc_network_state_change,
            wlan_notification_acm_profile_unblocked,
            wlan_notification_acm_screen_power_change,
            wlan_notification_acm_profile_blocked,
            wlan_notification_acm_scan_list_refresh,
            wlan_notification_acm_operational_state_change,
            wlan_notification_acm_end
        }

        /// <summary>
        /// The delegate is marshaled as a stdcall function pointer. Native code may call it after
        /// the registering call has returned, so the delegate instance must stay referenced from
        /// managed code while it is registered. Otherwise the garbage collector can reclaim it
        /// while native code still holds the pointer. data arrives by reference and changes may be
        /// copied back, and context is passed through as an opaque pointer-sized value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        public delegate void WLAN_NOTIFICATION_CALLBACK([In, Out]ref WLAN_NOTIFICATION_DATA data,
            [In, MarshalAs(UnmanagedType.SysInt)]IntPtr context);

        /// <summary>
        /// NotificationSource and NotificationCode are plain uint, so a code must be cast to one of
        /// the notification enums here before it is compared by name. pData is only the address of
        /// dwDataSize bytes whose layout this struct does not fix. Check that dwDataSize covers the
        /// target type's size before reading it with Marshal.PtrToStructure.
        /// </summary>
        public struct WLAN_NOTIFICATION_DATA
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint NotificationSource;
            [MarshalAs(UnmanagedType.U4)]
            public uint NotificationCode;
            public Guid InterfaceGuid;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwDataSize;
            [MarshalAs(UnmanagedType.SysInt)]
            public IntPtr pData;
        }

        /// <summary>
        /// Values run from start 0 through end 15; for example, connected is 4,
        /// signal_quality_change is 8 and disconnected is 10.
        /// </summary>
        public enum WLAN_NOTIFICATION_MSM : uint
        {
            wlan_notification_msm_start = 0,
            wlan_notification_msm_associating,
            wlan_notification_msm_associated,
            wlan_notification_msm_authenticating,
            wlan_notification_msm_connected,
            wlan_notification_msm_roaming_start,
            wlan_notification_msm_roaming_end,
            wlan_notification_msm_radio_state_change,
            wlan_notification_msm_signal_quality_change,
            wlan_notification_msm_disassociating,
            wlan_notification_msm_disconnected,
            wlan_notification_msm_peer_join,
            wlan_notification_msm_peer_leave,
            wlan_notification_msm_adapter_removal,
            wlan_notification_msm_adapter_operation_mode_change,
            wlan_notification_msm_end
        }

        /// <summary>
        /// Only two values exist: start 0 and end 1.
        /// </summary>
        public enum WLAN_NOTIFICATION_SECURITY : uint
        {
            wlan_notification_security_start = 0,
            wlan_notification_security_end
        }

        /// <summary>
        /// Values: query_only 0, set_by_group_policy 1, set_by_user 2, invalid 3.
        /// </summary>
        public enum WLAN_OPCODE_VALUE_TYPE : uint
        {
            wlan_opcode_value_type_query_only = 0,
            wlan_opcode_value_type_set_by_group_policy,
            wlan_opcode_value_type_set_by_user,
            wlan_opcode_value_type_invalid
        }

        /// <summary>
        /// Values: unknown 0, off 1, on 2, going_off 3, going_on 4.
        /// </summary>
        public enum WLAN_OPERATIONAL_STATE : uint
        {
            wlan_operational_state_unknown = 0,
            wlan_operational_state_off,
            wlan_operational_state_on,
            wlan_operational_state_going_off,
            wlan_operational_state_going_on
        }

        /// <summary>
        /// Eighteen eight-byte counters make 144 bytes. The order must match the native order
        /// exactly, because a swap between same-typed fields would go unnoticed.
        /// </summary>
        public struct WLAN_PHY_FRAME_STATISTICS
        {
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullTransmittedFrameCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullMulticastTransmittedFrameCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullFailedCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullRetryCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullMultipleRetryCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullMaxTXLifetimeExceededCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullTransmittedFragmentCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullRTSSuccessCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullRTSFailureCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullACKFailureCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullReceivedFrameCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullMulticastReceivedFrameCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullPromiscuousReceivedFrameCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullMaxRXLifetimeExceededCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullFrameDuplicateCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullReceivedFragmentCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullPromiscuousReceivedFragmentCount;
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullFCSErrorCount;
        }

        /// <summary>
        /// Three four-byte fields make 12 bytes, the element size that WLAN_RADIO_STATE repeats 64
        /// times.
        /// </summary>
        public struct WLAN_PHY_RADIO_STATE
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwPhyIndex;
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_RADIO_STATE dot11SoftwareRadioState;
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_RADIO_STATE dot11HardwareRadioState;
        }

        /// <summary>
        /// Values run from no_saving 0 to maximum_saving 3, with invalid as 4.
        /// </summary>
        public enum WLAN_POWER_SETTING : uint
        {
            wlan_power_setting_no_saving = 0,
            wlan_power_setting_low_saving,
            wlan_power_setting_medium_saving,
            wlan_power_setting_maximum_saving,
            wlan_power_setting_invalid
        }

        /// <summary>
        /// A 512-byte UTF-16 name buffer plus four-byte flags make 516 bytes. Names over 255
        /// characters are truncated when copied to native memory.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_PROFILE_INFO
        {
            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strProfileName;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwFlags;
        }

        /// <summary>
        /// A 4-byte count plus 64 inline 12-byte entries gives 4 + 768 = 772 bytes. As with
        /// dot11PhyTypes, the array always has 64 elements after marshaling, independent of
        /// dwNumberOfPhys.
        /// </summary>
        public struct WLAN_RADIO_STATE
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwNumberOfPhys;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 64)]
            public WLAN_PHY_RADIO_STATE[] PhyRadioState;
        }

        /// <summary>
        /// A 4-byte length plus 126 two-byte entries gives 4 + 252 = 256 bytes. The array length
        /// stays fixed at 126 whatever uRateSetLength holds.
        /// </summary>
        public struct WLAN_RATE_SET
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint uRateSetLength;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 126, ArraySubType = UnmanagedType.U2)]
            public ushort[] usRateSet;
        }
    }
 }
