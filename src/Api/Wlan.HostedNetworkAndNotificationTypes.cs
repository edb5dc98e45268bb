using System;
using System.Runtime.InteropServices;

namespace tordeVo.Api
{
	/// <summary>
	/// Data structure and Win32 API commands for WinLan library.
	/// </summary>
	internal static partial class Wlan
	{
		

		/// <summary>
		/// Structure for WLAN_CONNECTION_PARAMETERS_V2
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_CONNECTION_PARAMETERS_V2
		{
			/// <summary>
			/// U4 fixes the enum at 4 bytes to match the native DWORD-sized field. Keeping the
			/// width explicit keeps the next pointer field at its native offset.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public WLAN_CONNECTION_MODE wlanConnectionMode;
			/// <summary>
			/// The string is marshalled as a pointer to a UTF-16 buffer that the marshaller creates
			/// for the duration of the call. The comment requires that this field never be null.
			/// </summary>
			[MarshalAs(UnmanagedType.LPWStr)]
			public string strProfile;// never null
			/// <summary>
			/// This is a raw pointer, so the caller owns any DOT11_SSID buffer placed here and must
			/// keep it allocated until the native call returns. Use IntPtr.Zero when there is no
			/// SSID.
			/// </summary>
			[MarshalAs(UnmanagedType.SysInt)]
			public IntPtr pDot11Ssid; // NULL when no value
			/// <summary>
			/// This follows the same ownership rule as pDot11Ssid. Any buffer the caller points to
			/// must outlive the call, and IntPtr.Zero means no value.
			/// </summary>
			[MarshalAs(UnmanagedType.SysInt)]
			public IntPtr pDot11Hessid; // NULL When no value
			/// <summary>
			/// The comment expects IntPtr.Zero here. A non-zero value must point to caller-owned
			/// memory that stays valid for the call.
			/// </summary>
			[MarshalAs(UnmanagedType.SysInt)]
			public IntPtr pDesiredBssidListT; // NULL
			/// <summary>
			/// This is a 4-byte BSS type that sits between the pointer fields. On 64-bit, padding
			/// follows it before the next pointer.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public DOT11_BSS_TYPE dot11BssType;
			/// <summary>
			/// Passed through as a raw 32-bit bitmask. No flag constants are defined in this file.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 dwFlags;
			/// <summary>
			/// The comment expects IntPtr.Zero here. A non-zero value is caller-owned memory and
			/// must stay valid for the duration of the call.
			/// </summary>
			[MarshalAs(UnmanagedType.SysInt)]
			public IntPtr pDot11AccessNetworkOptions; //NULL
		}
		
		/// <summary>
		/// List type identifier for Group Policy and User-Defined Filters
		/// </summary>
		public enum WLAN_FILTER_LIST_TYPE : uint
		{
			/// <summary>
			/// Group Policy Permit List; cannot be modified.
			/// </summary>
			wlan_filter_list_type_gp_permit,
			/// <summary>
			/// Group Policy Deny List; entries cannot be modified.
			/// </summary>
			wlan_filter_list_type_gp_deny,
			/// <summary>
			/// User-Defined Permit List.
			/// </summary>
			wlan_filter_list_type_user_permit,
			/// <summary>
			/// User-Defined Deny List.
			/// </summary>
			wlan_filter_list_type_user_deny
		}

		/// <summary>
		/// Structure for WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS
		{
			/// <summary>
			/// This struct is nested inline by value, so its full native size comes first. Changing
			/// DOT11_SSID's layout shifts dwMaxNumberOfPeers.
			/// </summary>
			public DOT11_SSID hostedNetworkSSID;
			/// <summary>
			/// This is a 4-byte count that follows the inline SSID struct.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 dwMaxNumberOfPeers;
		}
		
		/// <summary>
		/// Structure for WLAN_HOSTED_NETWORK_DATA_PEER_STATE_CHANGE
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_HOSTED_NETWORK_DATA_PEER_STATE_CHANGE_REC
		{
			/// <summary>
			/// This is an embedded struct with no MarshalAs attribute. The state record is laid out
			/// inline, so this field is not a 4-byte enum value despite its name.
			/// </summary>
			public WLAN_HOSTED_NETWORK_PEER_STATE OldState;
			/// <summary>
			/// This has the same inline layout as OldState. The reason field always follows two
			/// full peer-state records.
			/// </summary>
			public WLAN_HOSTED_NETWORK_PEER_STATE NewState;
			/// <summary>
			/// This is a 4-byte reason that follows the two inline peer-state records.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public WLAN_HOSTED_NETWORK_REASON PeerStateChangeReason;
		}
		
		/// <summary>
		/// Notification code indicating the hosted network state has changed.
		/// </summary>
		public enum WLAN_HOSTED_NETWORK_NOTIFICATION_CODE : uint
		{
			/// <summary>
			/// Indicates the hosted network state has changed.
			/// </summary>
			wlan_hosted_network_state_change = 4096,
			/// <summary>
			/// Indicates the hosted network station state has changed.
			/// </summary>
			wlan_hosted_network_peer_state_change = 4097,
			/// <summary>
			/// Indicates the radio state of the hosted network interface has changed.
			/// </summary>
			wlan_hosted_network_radio_state_change = 4098

		}

		/// <summary>
		/// Operation code used to query or set hosted network properties.
		/// </summary>

		public enum WLAN_HOSTED_NETWORK_OPCODE : uint
		{
			/// <summary>
			/// These values are implicit, starting at 0. Their order must match the native opcode
			/// numbering, so reordering them changes which property is queried or set.
			/// </summary>
			wlan_hosted_network_opcode_connection_settings,
			wlan_hosted_network_opcode_security_settings,
			wlan_hosted_network_opcode_station_profile,
			wlan_hosted_network_opcode_enable
		}

		/// <summary>
		/// Specifies the peer authentication state.
		/// </summary>

		public enum WLAN_HOSTED_NETWORK_PEER_AUTH_STATE : uint
		{
			/// <summary>
			/// Zero is the invalid state, so a default-initialised struct reads as not
			/// authenticated.
			/// </summary>
			wlan_hosted_network_peer_state_invalid,
			wlan_hosted_network_peer_state_authenticated

		}


		/// <summary>
		/// Structure for WLAN_HOSTED_NETWORK_PEER_STATE
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_HOSTED_NETWORK_PEER_STATE
		{
			/// <summary>
			/// The MAC address is embedded inline ahead of the 4-byte auth state. The native layout
			/// relies on this order.
			/// </summary>
			public DOT11_MAC_ADDRESS PeerMacAddress;
			/// <summary>
			/// This is a 4-byte enum placed after the MAC address. Padding after the MAC follows
			/// the default sequential packing.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public WLAN_HOSTED_NETWORK_PEER_AUTH_STATE PeerAuthState;
		}
		
		/// <summary>
		/// Structure for WLAN_HOSTED_NETWORK_RADIO_STATE
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_HOSTED_NETWORK_RADIO_STATE
		{
			/// <summary>
			/// Software and hardware radio state are reported separately. The radio is usable only
			/// when neither one reports off.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public DOT11_RADIO_STATE dot11SoftwareRadioState;
			/// <summary>
			/// The hardware state reflects a physical switch that software cannot override.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public DOT11_RADIO_STATE dot11HardwareRadioState;
		}
		
		/// <summary>
		/// Contains values indicating the reason for a WLAN_HOSTED_NETWORK_NOTIFICATION_CODE
		/// </summary>
		public enum WLAN_HOSTED_NETWORK_REASON : uint
		{
			/// <summary>
			/// The numbering is implicit and starts at 0 with success. Inserting a member anywhere
			/// shifts every reason after it and breaks decoding of native values.
			/// </summary>
			wlan_hosted_network_reason_success,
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
		
		/// <summary>
		/// Structure for WLAN_HOSTED_NETWORK_SECURITY_SETTINGS
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_HOSTED_NETWORK_SECURITY_SETTINGS
		{
			/// <summary>
			/// The enum is fixed at 4 bytes to match the native DWORD field.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public DOT11_AUTH_ALGORITHM dot11AuthAlgo;
			/// <summary>
			/// The enum is fixed at 4 bytes so the struct stays at 8 bytes in total.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public DOT11_CIPHER_ALGORITHM dot11CipherAlgo;
		}
		
		/// <summary>
		/// Contains values indicating the hosted network state.
		/// </summary>
		public enum WLAN_HOSTED_NETWORK_STATE : uint
		{
			/// <summary>
			/// Zero is the unavailable state, which is also what a zeroed state-change record reads
			/// as.
			/// </summary>
			wlan_hosted_network_unavailable,
			wlan_hosted_network_idle,
			wlan_hosted_network_active
		}
		
		/// <summary>
		/// Structure for WLAN_HOSTED_NETWORK_STATE_CHANGE
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_HOSTED_NETWORK_STATE_CHANGE_REC
		{
			/// <summary>
			/// Explicit 4-byte marshalling so that three enum fields make up a 12-byte record.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public WLAN_HOSTED_NETWORK_STATE OldState;
			/// <summary>
			/// Same 4-byte width as OldState.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public WLAN_HOSTED_NETWORK_STATE NewState;
			/// <summary>
			/// The reason is read from the third DWORD of the record.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public WLAN_HOSTED_NETWORK_REASON StateChangeReason;
		}
		
		/// <summary>
		/// Type of control for IHV requests.
		/// </summary>
		public enum WLAN_IHV_CONTROL_TYPE : uint
		{
			/// <summary>
			/// The implicit values start at 0. The order must match the native control-type
			/// numbering.
			/// </summary>
			wlan_ihv_control_type_service,
			wlan_ihv_control_type_driver
		}
		
		/// <summary>
		/// Structure for WLAN_INTERFACE_CAPABILITY
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_INTERFACE_CAPABILITY
		{
			/// <summary>
			/// This is a 4-byte interface type placed at the start of the capability struct.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public WLAN_INTERFACE_TYPE interfaceType;
			/// <summary>
			/// UnmanagedType.Bool marshals as a 4-byte Win32 BOOL, not as a 1-byte value. Changing
			/// it would shift every field that follows.
			/// </summary>
			[MarshalAs(UnmanagedType.Bool)]
			public bool bDot11DSupported;
			/// <summary>
			/// Upper bound on entries in a desired SSID list for this interface.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 dwMaxDesiredSsidListSize;
			/// <summary>
			/// Upper bound on entries in a desired BSSID list. pDesiredBssidListT above must not
			/// exceed it.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 dwMaxDesiredBssidListSize;
			/// <summary>
			/// This tells how many entries of dot11PhyTypes are valid, and so should never exceed
			/// 64.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 dwNumberOfSupportedPhys;
			/// <summary>
			/// Only the first dwNumberOfSupportedPhys of the 64 slots are filled. The array is
			/// always marshalled at the fixed size of 64, so the remaining entries are left over
			/// from the native buffer and must not be read as PHY types.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=64, ArraySubType=UnmanagedType.U4)]
			public DOT11_PHY_TYPE []dot11PhyTypes;
		}
		
		/// <summary>
		/// Structure for WLAN_INTERFACE_INFO
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct WLAN_INTERFACE_INFO
		{
			/// <summary>
			/// This is a 16-byte GUID placed at the start of the struct. It identifies the
			/// interface in other calls.
			/// </summary>
			public Guid InterfaceGuid;
			/// <summary>
			/// ByValTStr with SizeConst=256 together with CharSet.Unicode gives an inline buffer of
			/// 256 UTF-16 chars, which is 512 bytes. If the struct's CharSet is dropped, the field
			/// shrinks to 256 ANSI bytes and every field after it shifts.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
			public string strInterfaceDescription;
			/// <summary>
			/// This is a 4-byte state that follows the 512-byte description buffer.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public WLAN_INTERFACE_STATE isState;
		}
	
		/// <summary>
		/// Structure for WLAN_INTERFACE_STATE enum, contains values
		/// indicating the current state of an interface. 
		/// Applications can receive state change change notifications 
		/// to the WLAN_NOTIFICATION_CALLBACK callback function.
		/// </summary>
		public enum WLAN_INTERFACE_STATE : uint
		{
			/// <summary>
			/// Interface is not ready to operate.
			/// </summary>
			wlan_interface_state_not_ready,
			/// <summary>
			/// Interface is connected to a network. 
			/// Note that Windows XP Service Pack 2 does not support this state.
			/// </summary>
			wlan_interface_state_connected,
			/// <summary>
			/// First node in an ad hoc network. 
			/// No peer has connected.
			/// </summary>
			wlan_interface_state_ad_hoc_network_formed,
			/// <summary>
			/// Interface is disconnecting.
			/// </summary>
			wlan_interface_state_disconnecting,
			/// <summary>
			/// Interface is not connected.
			/// </summary>
			wlan_interface_state_disconnected,
			/// <summary>
			/// Attempting to associate with a network.
			/// </summary>
			wlan_interface_state_associating,
			/// <summary>
			/// Auto configuration is discovering settings for the network.
			/// </summary>
			wlan_interface_state_discovering,
			/// <summary>
			/// Interface is in the process of authenticating.
			/// </summary>
			wlan_interface_state_authenticating
		}
		
		/// <summary>
		/// Values indication WLAN Network Interface type
		/// </summary>
		public enum WLAN_INTERFACE_TYPE : uint
		{
			/// <summary>
			/// Zero is emulated 802.11. A zero-initialised capability struct therefore does not
			/// report invalid.
			/// </summary>
			wlan_interface_type_emulated_802_11,
			wlan_interface_type_native_802_11,
			wlan_interface_type_invalid
		}
		

		/// <summary>
		/// Structure for WLAN_INTF_OPCODE enum, contains values 
		/// indicating the type of data returned by WlanQueryInterface.
		/// </summary>
		public enum WLAN_INTF_OPCODE : uint
		{
			/// <summary>
			/// Start of the range of opcodes reserved for automatic configuration.
			/// </summary>
			wlan_intf_opcode_autoconf_start = 0x000000000,
			/// <summary>
			/// A BOOL that is TRUE if the Auto Configuration service is enabled or FALSE if not.
			/// </summary>
			wlan_intf_opcode_autoconf_enabled = 0x000000001,
			/// <summary>
			/// A BOOL that is TRUE if the Auto Configuration service performs background scans or FALSE if not.
			/// </summary>
			wlan_intf_opcode_background_scan_enabled = 0x000000002,
			/// <summary>
			/// Streaming media optimizations of the specified adapter; otherwise, FALSE.
			/// </summary>
			wlan_intf_opcode_media_streaming_mode = 0x000000003,
			/// <summary>
			/// A WLAN_RADIO_STATE structure that contains the cumulative state of the physical layers on the Wireless LAN adapter.
			/// </summary>
			wlan_intf_opcode_radio_state = 0x000000004,
			/// <summary>
			/// A DOT11_BSS_TYPE enumeration value that indicates the type of basic service set (BSS) used for the network with which the wireless LAN interface is associated. 
			/// If the interface is not associated with any BSS, the dot11_BSS_type_any value is returned.
			/// </summary>
			wlan_intf_opcode_bss_type = 0x000000005,
			/// <summary>
			/// A WLAN_INTERFACE_STATE enumeration value that indicates the current state of the wireless LAN interface.
			/// </summary>
			wlan_intf_opcode_interface_state = 0x000000006,
			/// <summary>
			/// A WLAN_CONNECTION_ATTRIBUTES enumeration value that indicates the current connection info.
			/// </summary>
			wlan_intf_opcode_current_connection = 0x000000007,
			/// <summary>
			/// A ULONG value that indicates the current channel number of the association, or 0 if not associated.
			/// </summary>
			wlan_intf_opcode_channel_number = 0x000000008,
			/// <summary>
			/// A WLAN_AUTH_CIPHER_PAIR_LIST structure that contains authentication and cipher algorithm pairs supported by infrastructure mode network on the interface.
			/// </summary>
			wlan_intf_opcode_supported_infrastructure_auth_cipher_pairs,
			/// <summary>
			/// A WLAN_AUTH_CIPHER_PAIR_LIST structure that contains authentication and cipher algorithm pairs supported by adhoc mode network on the interface.
			/// </summary>
			wlan_intf_opcode_supported_adhoc_auth_cipher_pairs,
			/// <summary>
			/// A DOT11_COUNTRY_OR_REGION_STRING_LIST structure that contains the list of countries/regions in which the interface can operate.
			/// </summary>
			wlan_intf_opcode_supported_country_or_region_string_list,
			/// <summary>
			/// This member has no explicit value, so it takes the next number in sequence after the
			/// preceding members. Inserting or removing any implicitly numbered opcode above
			/// wlan_intf_opcode_autoconf_end would renumber the members that follow it.
			/// </summary>
			wlan_intf_opcode_current_operation_mode,
			/// <summary>
			/// A BOOL that is TRUE if the driver supports safe mode or FALSE if not. 
			/// </summary>
			wlan_intf_opcode_supported_safe_mode,
			/// <summary>
			/// A BOOL that is TRUE if the driver is certified to support safe mode or FALSE if not.
			/// </summary>
			wlan_intf_opcode_certified_safe_mode,
			/// <summary>
			/// A BOOL value that returns TRUE if the driver supports hosted network, and FALSE otherwise.
			/// </summary>
			wlan_intf_opcode_hosted_network_capable,
			/// <summary>
			/// A BOOL value that returns TRUE if the driver supports management frame protection.
			/// </summary>
			wlan_intf_opcode_management_frame_protection_capable,
			/// <summary>
			/// Represents the interfaces that act as a secondary STA interface.
			/// </summary>
			wlan_intf_opcode_secondary_sta_interfaces,
			/// <summary>
			/// Synchronized connections of the secondary STA interfaces.
			/// </summary>
			wlan_intf_opcode_secondary_sta_synchronized_connections,
			/// <summary>
			/// End of the range of opcodes reserved for automatic configuration.
			/// </summary>
			wlan_intf_opcode_autoconf_end = 0x0fffffff,
			/// <summary>
			/// Start of the range of opcodes reserved for media specific module (MSM). 
			/// </summary>
			wlan_intf_opcode_msm_start = 0x10000100,
			/// <summary>
			/// A WLAN_STATISTICS structure that contains statistics information for the interface.
			/// </summary>
			wlan_intf_opcode_statistics = 0x10000101,
			/// <summary>
			/// A LONG value that contains the received signal strength indicator (RSSI).
			/// </summary>
			wlan_intf_opcode_rssi = 0x10000102,
			/// <summary>
			/// End of the range of opcodes reserved for media specific module (MSM).
			/// </summary>
			wlan_intf_opcode_msm_end = 0x1fffffff,
			/// <summary>
			/// Start of the range of opcodes reserved for security connections.
			/// </summary>
			wlan_intf_opcode_security_start = 0x20010000,
			/// <summary>
			/// End of the range of opcodes reserved for security connections.
			/// </summary>
			wlan_intf_opcode_security_end = 0x2fffffff,
			/// <summary>
			/// Start of the range of opcodes reserved for independent hardware vendors (IHV).
			/// </summary>
			wlan_intf_opcode_ihv_start = 0x30000000,
			/// <summary>
			/// End of the range of opcodes reserved for independent hardware vendors (IHV).
			/// </summary>
			wlan_intf_opcode_ihv_end = 0x3fffffff

		}

		/// <summary>
		/// Structure for WLAN_MAC_FRAME_STATISTICS
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_MAC_FRAME_STATISTICS
		{
			/// <summary>
			/// Every counter is an unsigned 64-bit value. The twelve of them make the struct 96
			/// bytes, with no padding.
			/// </summary>
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullTransmittedFrameCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullReceivedFrameCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullWEPExcludedCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullTKIPLocalMICFailures;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullTKIPReplays;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullTKIPICVErrorCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullCCMPReplays;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullCCMPDecryptErrors;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullWEPUndecryptableCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullWEPICVErrorCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullDecryptSuccessCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullDecryptFailureCount;
		}
		
		/// <summary>
		/// Structure for WLAN_MSM_NOTIFICATION_DATA
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct WLAN_MSM_NOTIFICATION_DATA
		{
			/// <summary>
			/// This is a 4-byte connection mode at offset 0 of the notification payload.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public WLAN_CONNECTION_MODE wlanConnectionMode;
			/// <summary>
			/// This is an inline buffer of 256 UTF-16 chars that depends on CharSet.Unicode on the
			/// struct. Changing the charset would move dot11Ssid and all the fields that follow it.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
			public string strProfileName;
			/// <summary>
			/// This is an inline SSID struct that follows the profile name buffer.
			/// </summary>
			public DOT11_SSID dot11Ssid;
			/// <summary>
			/// This is a 4-byte BSS type.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public DOT11_BSS_TYPE dot11BssType;
			/// <summary>
			/// This is an inline MAC address. Default sequential packing decides any padding before
			/// the BOOL fields.
			/// </summary>
			public DOT11_MAC_ADDRESS dot11MacAddr;
			/// <summary>
			/// This is a 4-byte Win32 BOOL. The three booleans together take 12 bytes before
			/// wlanReasonCode.
			/// </summary>
			[MarshalAs(UnmanagedType.Bool)]
			public bool bSecurityEnabled;
			/// <summary>
			/// This is set when the event concerns the first peer, as in ad hoc formation.
			/// </summary>
			[MarshalAs(UnmanagedType.Bool)]
			public bool bFirstPeer;
			/// <summary>
			/// This is set when the event concerns the last remaining peer.
			/// </summary>
			[MarshalAs(UnmanagedType.Bool)]
			public bool bLastPeer;
			/// <summary>
			/// This is a 4-byte reason code and the last field of the payload.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public WLAN_REASON_CODE wlanReasonCode;
		}
		
		/// <summary>
		/// Notification code identifier of the Auto Configuration Module.
		/// This notifications are returned by WLAN_NOTIFICATION_DATA
		/// </summary>
		public enum WLAN_NOTIFICATION_ACM : uint
		{
			/// <summary>
			/// Start of the range of notifications reserved for the Auto Configuration Module (ACM).
			/// </summary>
			wlan_notification_acm_start = 0,
			/// <summary>
			/// The Auto Configuration is Enabled.
			/// </summary>
			wlan_notification_acm_autoconf_enabled,
			/// <summary>
			/// The Auto Configuration is Disabled.
			/// </summary>
			wlan_notification_acm_autoconf_disabled,
			/// <summary>
			/// Background scan is enabled.
			/// </summary>
			wlan_notification_acm_background_scan_enabled,
			/// <summary>
			/// Background scan is disabled.
			/// </summary>
			wlan_notification_acm_background_scan_disabled,
			/// <summary>
			/// The Desired BSSId or Connection Mode has changed.
			/// </summary>
			wlan_notification_acm_bss_type_change,
			/// <summary>
			/// The power setting has changed.
			/// </summary>
			wlan_notification_acm_power_setting_change,
			/// <summary>
			/// A scan has finished after the scan request for networks with specific SSIDs.
			/// </summary>
			wlan_notification_acm_scan_complete,
			/// <summary>
			/// A scan has failed after the scan request for networks with specific SSIDs.
			/// </summary>
			wlan_notification_acm_scan_fail,
			/// <summary>
			/// The Auto Configuration Module is trying to connect to a Network.
			/// </summary>
			wlan_notification_acm_connection_start,
			/// <summary>
			/// The Auto Configuration Module has finished a connection attempt to a WLAN.
			/// </summary>
			wlan_notification_acm_connection_complete,
			/// <summary>
			/// The Auto Configuration Module has failed to connect.
			/// </summary>
			wlan_notification_acm_connection_attempt_fail,
			/// <summary>
			/// The list of filtered networks have been changed.
			/// </summary>
			wlan_notification_acm_filter_list_change,
			/// <summary>
			/// A new WLAN network adapter has been attached to the system.
			/// </summary>
			wlan_notification_acm_interface_arrival,
			/// <summary>
			/// A WLAN network adapter is removed from the system.
			/// </summary>
			wlan_notification_acm_interface_removal,
			/// <summary>
			/// A profile has been added or removed from the profile list.
			/// </summary>
			wlan_notification_acm_profile_change,
			/// <summary>
			/// The name of the connected profile has changed.
			/// </summary>
			wlan_notification_acm_profile_name_change,
			/// <summary>
			/// Association could not be completed using the set of available profiles.
			/// </summary>
			wlan_notification_acm_profiles_exhausted,
			/// <summary>
			/// The network is no longer available.
			/// </summary>
			wlan_notification_acm_network_not_available,
			/// <summary>
			/// The network is available.
			/// </summary>
			wlan_notification_acm_network_available,
			/// <summary>
			/// The interface has started disconnecting.
			/// </summary>
			wlan_notification_acm_disconnecting,
			/// <summary>
			/// The interface is not connected to any network.
			/// </summary>
			wlan_notification_acm_disconnected,
			/// <summary>
			/// The adhoc network formation state has changed.
			/// </summary>
			wlan_notification_acm_adhoc_network_state_change,
			/// <summary>
			/// A profile has been successfully unblocked.
			/// </summary>
			wlan_notification_acm_profile_unblocked,
			/// <summary>
			/// A "connected" standby event was triggered to change the screen power state. If pData is TRUE, the screen has been changed to the "on" state from the "off" state.
			/// </summary>
			wlan_notification_acm_screen_power_change,
			/// <summary>
			/// A profile has been successfully blocked. 
			/// Note that this notification will happen only if we are trying to connect to a profile and we fail because of the failure policy.
			/// </summary>
			wlan_notification_acm_profile_blocked,
			/// <summary>
			/// The wireless network neighborhood has changed.
			/// </summary>
			wlan_notification_acm_scan_list_refresh,
			/// <summary>
			/// The operational state of the wireless interface has changed.
			/// </summary>
			wlan_notification_acm_operational_state_change,
			/// <summary>
			/// End of the range of notifications reserved for the Auto Configuration Module (ACM). 
			/// </summary>
			wlan_notification_acm_end
		}
		
		/// <summary>
		/// Application-defined callback for notification
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		public delegate void WLAN_NOTIFICATION_CALLBACK([In, Out] ref WLAN_NOTIFICATION_DATA data, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr context);
		
		/// <summary>
		/// Structure for WLAN_NOTIFICATION_DATA
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_NOTIFICATION_DATA
		{
			/// <summary>
			/// WLAN_NOTIFICATION_SOURCE enum
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 NotificationSource;
			/// <summary>
			/// Specifies the message type received. 
			/// The value of this member can be one of the following.
			/// <list type="bullet">
			/// <item>WLAN_NOTIFICATION_ACM</item>
			/// <item>WLAN_NOTIFICATION_MSM</item>
			/// <item>WLAN_NOTIFICATION_SECURITY</item>
			/// <item>WLAN_NOTIFICATION_IHV</item>
			/// <item>Custom IHV notifications</item>
			/// </list>
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 NotificationCode;
			/// <summary>
			/// Specifies the GUID of the interface that issued this notification.
			/// </summary>
			public Guid InterfaceGuid;
			/// <summary>
			/// Specifies the size, in bytes, of the data buffer pointed to by pData. 
			/// The actual size of this data buffer, when it is allocated by the client, 
			/// must be dwDataSize bytes. 
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 dwDataSize;
			/// <summary>
			/// Specifies a pointer to the data buffer containing the data of interest. 
			/// The WLAN service is responsible for allocating and freeing this data buffer.
			/// Use the Marshal.Copy() method to read the value as needed. 
			/// </summary>
			[MarshalAs(UnmanagedType.SysInt)]
			public IntPtr pData;
		}
		
		/// <summary>
		/// Notification identifier indicating the wireless LAN network that it is connecting to.
		/// This notifications are returned by WLAN_NOTIFICATION_DATA.
		/// </summary>
		public enum WLAN_NOTIFICATION_MSM : uint
		{
			/// <summary>
			/// Start of the range of notifications reserved for a set of connections for a specific network interface.
			/// </summary>
			wlan_notification_msm_start = 0,
			/// <summary>
			/// The adapter is trying to associate to a Network.
			/// </summary>
			wlan_notification_msm_associating,
			/// <summary>
			/// The adapter has finished associating to a network.
			/// </summary>
			wlan_notification_msm_associated,
			/// <summary>
			/// The adapter has started authenticating.
			/// </summary>
			wlan_notification_msm_authenticating,
			/// <summary>
			/// The adapter has finished connecting to a network.
			/// </summary>
			wlan_notification_msm_connected,
			/// <summary>
			/// Card being prepared for roaming.
			/// </summary>
			wlan_notification_msm_roaming_start,
			/// <summary>
			/// Roaming has been finished.
			/// </summary>
			wlan_notification_msm_roaming_end,
			/// <summary>
			/// The software / hardware radio state has changed.
			/// </summary>
			wlan_notification_msm_radio_state_change,
			/// <summary>
			/// The signal quality has changed.
			/// </summary>
			wlan_notification_msm_signal_quality_change,
			/// <summary>
			/// The adapter has started disassociating from a network.
			/// </summary>
			wlan_notification_msm_disassociating,
			/// <summary>
			/// The adapter is not connected to any network.
			/// </summary>
			wlan_notification_msm_disconnected,
			/// <summary>
			/// A new peer is joining the BSSId.
			/// </summary>
			wlan_notification_msm_peer_join,
			/// <summary>
			/// A peer has departed the BSSId.
			/// </summary>
			wlan_notification_msm_peer_leave,
			/// <summary>
			/// The WLAN network adapter is removed from the system.
			/// </summary>
			wlan_notification_msm_adapter_removal,
			/// <summary>
			/// The adapter's operation mode has changed.
			/// </summary>
			wlan_notification_msm_adapter_operation_mode_change,
			/// <summary>
			/// Link quality is degraded.
			/// </summary>
			wlan_notification_msm_link_degraded,
			/// <summary>
			/// Link is improved.
			/// </summary>
			wlan_notification_msm_link_improved,
			/// <summary>
			/// End of the range of notifications reserved for a set of connections for a specific network interface.
			/// </summary>
			wlan_notification_msm_end
		}

		/// <summary>
		/// WLAN Notification Code send from the WLAN Security
		/// </summary>
		public enum WLAN_NOTIFICATION_SECURITY : uint
		{
			/// <summary>
			/// Start of the range of notifications reserved for authentication and cryptographic transformations on behalf of the association module.
			/// </summary>
			wlan_notification_security_start = 0,
			/// <summary>
			/// End of the range of notifications reserved for authentication and cryptographic transformations on behalf of the association module.
			/// </summary>
			wlan_notification_security_end = 1
		}

		/// <summary>
		/// Scope for the values identified by WLAN_OPCODE enum
		/// </summary>
		public enum WLAN_OPCODE_VALUE_TYPE : uint
		{
			/// <summary>
			/// Queries the value only
			/// </summary>
			wlan_opcode_value_type_query_only = 0,
			/// <summary>
			/// Group Policies sets the value
			/// </summary>
			wlan_opcode_value_type_set_by_group_policy,
			/// <summary>
			/// User sets the value
			/// </summary>
			wlan_opcode_value_type_set_by_user,
			/// <summary>
			/// Unknown value type
			/// </summary>
			wlan_opcode_value_type_invalid

		}
		
		/// <summary>
		/// Contains values indicating the operational state of the WLAN network adapter.
		/// </summary>
		public enum WLAN_OPERATIONAL_STATE : uint
		{
			/// <summary>
			/// Zero means unknown. The transitional going-off and going-on states come after the
			/// stable ones.
			/// </summary>
			wlan_operational_state_unknown,
			wlan_operational_state_off,
			wlan_operational_state_on,
			wlan_operational_state_going_off,
			wlan_operational_state_going_on
		}
		
		/// <summary>
		/// Structure for WLAN_PHY_FRAME_STATISTICS
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_PHY_FRAME_STATISTICS
		{
			
			/// <summary>
			/// Every counter is an unsigned 64-bit value. The eighteen of them make the struct 144
			/// bytes, and their order must match the native counter order.
			/// </summary>
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullTransmittedFrameCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullMulticastTransmittedFrameCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullFailedCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullRetryCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullMultipleRetryCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullMaxTXLifetimeExceededCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullTransmittedFragmentCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullRTSSuccessCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullRTSFailureCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullACKFailureCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullReceivedFrameCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullMulticastReceivedFrameCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullPromiscuousReceivedFrameCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullMaxRXLifetimeExceededCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullFrameDuplicateCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullReceivedFragmentCount;
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullPromiscuousReceivedFragmentCount;
			/// <summary>
			/// This is the last counter. Adding a field after it would desynchronise arrays of
			/// these records.
			/// </summary>
			[MarshalAs(UnmanagedType.U8)]
			public UInt64 ullFCSErrorCount;
		}
		
		/// <summary>
		/// Structure for WLAN_PHY_RADIO_STATE
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_PHY_RADIO_STATE
		{
			/// <summary>
			/// Specifies the physical layer for which the radio state is indicated.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 dwPhyIndex;
			/// <summary>
			/// This is per-PHY software state. dwPhyIndex above says which PHY the entry describes.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public DOT11_RADIO_STATE dot11SoftwareRadioState;
			/// <summary>
			/// This is per-PHY hardware state, kept separate from the software state.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public DOT11_RADIO_STATE dot11HardwareRadioState;
		}

		/// <summary>
		/// Identifier of the WLAN power setting.
		/// Wlan.h: typedef enum _WLAN_POWER_SETTING
		/// </summary>
		public enum WLAN_POWER_SETTING : uint
		{
			/// <summary>
			/// No power management. The wireless LAN adapter is set to a high-power state at all times.
			/// </summary>
			wlan_power_setting_no_saving,
			/// <summary>
			/// Low power save mode. 
			/// The wireless LAN adapter is set to a reduced power state, but the performance of the wireless LAN adapter is not affected.
			/// </summary>
			wlan_power_setting_low_saving,
			/// <summary>
			/// Medium power save mode. The wireless LAN adapter is set to a reduced power state, which may affect performance.
			/// </summary>
			wlan_power_setting_medium_saving,
			/// <summary>
			/// Maximum power save mode. The wireless LAN adapter is set to a reduced power state, which may significantly affect performance.
			/// </summary>
			wlan_power_setting_maximum_saving,
			/// <summary>
			/// This takes the value 4 implicitly and marks a setting outside the four saving
			/// levels.
			/// </summary>
			wlan_power_setting_invalid

		}

		/// <summary>
		/// Structure for WLAN_PROFILE_INFO
		/// </summary>
		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
		public struct WLAN_PROFILE_INFO
		{
			/// <summary>
			/// This is an inline name buffer of 256 UTF-16 chars. It relies on the struct's
			/// CharSet.Unicode so that dwFlags lands at the native offset.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst=256)]
			public string strProfileName;
			/// <summary>
			/// This holds raw profile flags as a 4-byte bitmask that follows the name buffer.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 dwFlags;
		}
		
		/// <summary>
		/// Structure for WLAN_RADIO_STATE
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_RADIO_STATE
		{
			/// <summary>
			/// This gives the number of valid PhyRadioState entries, from 0 to 64.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 dwNumberOfPhys;
			/// <summary>
			/// Only the first dwNumberOfPhys entries are meaningful. The array always marshals 64
			/// elements, so the struct's size stays fixed and matches the native layout whatever
			/// the PHY count is.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=64)]
			public WLAN_PHY_RADIO_STATE []PhyRadioState;
		}
		
		/// <summary>
		/// Structure for WLAN_RATE_SET
		/// </summary>
		[StructLayout(LayoutKind.Sequential)]
		public struct WLAN_RATE_SET
		{
			/// <summary>
			/// This is the length in bytes of the valid part of usRateSet, not an element count.
			/// </summary>
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 uRateSetLength;
			/// <summary>
			/// uRateSetLength counts bytes, not entries. For example, a length of 16 means 8 UInt16
			/// rates are valid. The array is sized at 126 so the managed layout matches the fixed
			/// native buffer.
			/// </summary>
			[MarshalAs(UnmanagedType.ByValArray, SizeConst=126, ArraySubType=UnmanagedType.U2)]
			public UInt16 []usRateSet;
		}
	}
}
