/*
 * Declares managed copies of native Windows WLAN structures, enumerations and function signatures,
 * so that data and calls can cross into the Native Wifi API with the same byte layout on both
 * sides. The structs rely on sequential field order, and explicit MarshalAs widths make each field
 * take the size of its native counterpart; fixed inline buffers use ByValTStr or ByValArray. Every
 * private delegate describes a stdcall function whose first argument is a client handle or a
 * client version and which returns a 32-bit status code. Across the delegates, strings go as
 * UTF-16 pointers and Guids are passed by pointer.
 */
using System;
using System.Runtime.InteropServices;

namespace tordeVo
{
  internal static partial class wclWlan
	{
    #region Structures

    /// <summary>
    /// No StructLayout attribute is given, but C# structs default to sequential layout, so the
    /// fields keep this order in memory.
    /// </summary>
    public struct WLAN_BSS_ENTRY
    {
      public DOT11_SSID dot11Ssid;
      [MarshalAs(UnmanagedType.U4)]
      public uint uPhyId;
      /// <summary>
      /// Sits directly after the 4-byte PHY id. Its position and size must match the native BSS
      /// entry exactly, or every later field is read from the wrong offset.
      /// </summary>
      public DOT11_MAC_ADDRESS dot11Bssid;
      [MarshalAs(UnmanagedType.U4)]
      public DOT11_BSS_TYPE dot11BssType;
      [MarshalAs(UnmanagedType.U4)]
      public DOT11_PHY_TYPE dot11BssPhyType;
      [MarshalAs(UnmanagedType.I4)]
      public int lRssi;
      [MarshalAs(UnmanagedType.U4)]
      public uint uLinkQuality;
      /// <summary>
      /// U1 marshals this as a one-byte boolean. The BOOL fields in the other structs use
      /// UnmanagedType.Bool, which is four bytes, so the two styles must not be swapped.
      /// </summary>
      [MarshalAs(UnmanagedType.U1)]
      public bool bInRegDomain;
      [MarshalAs(UnmanagedType.U2)]
      public ushort usBeaconPeriod;
      [MarshalAs(UnmanagedType.U8)]
      public UInt64 ullTimestamp;
      [MarshalAs(UnmanagedType.U8)]
      public UInt64 ullHostTimestamp;
      [MarshalAs(UnmanagedType.U2)]
      public ushort usCapabilityInformation;
      [MarshalAs(UnmanagedType.U4)]
      public uint ulChCenterFrequency;
      /// <summary>
      /// The rate set is embedded inline rather than referenced by pointer, so its full size adds
      /// to the size of this struct.
      /// </summary>
      public WLAN_RATE_SET wlanRateSet;
      /// <summary>
      /// The offset is measured from the start of this entry and locates its raw
      /// information-element bytes; ulIeSize gives how many bytes there are.
      /// </summary>
      [MarshalAs(UnmanagedType.U4)]
      public uint ulIeOffset;
      [MarshalAs(UnmanagedType.U4)]
      public uint ulIeSize;
    }

    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct WLAN_AVAILABLE_NETWORK
    {
      /// <summary>
      /// ByValTStr with CharSet.Unicode reserves 256 UTF-16 characters (512 bytes) inline. A longer
      /// name would not fit in the buffer.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
      public string strProfileName;
      public DOT11_SSID dot11Ssid;
      [MarshalAs(UnmanagedType.U4)]
      public DOT11_BSS_TYPE dot11BssType;
      [MarshalAs(UnmanagedType.U4)]
      public uint uNumberOfBssids;
      [MarshalAs(UnmanagedType.Bool)]
      public Boolean bNetworkConnectable;
      [MarshalAs(UnmanagedType.U4)]
      public WLAN_REASON_CODE wlanNotConnectableReason;
      /// <summary>
      /// Gives how many of the eight slots in dot11PhyTypes hold real values. If bMorePhyTypes is
      /// set, further types exist beyond the fixed array.
      /// </summary>
      [MarshalAs(UnmanagedType.U4)]
      public uint uNumberOfPhyTypes;
      /// <summary>
      /// The array is always marshaled as exactly 8 four-byte entries, 32 bytes in all, whatever
      /// uNumberOfPhyTypes says.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U4)]
      public DOT11_PHY_TYPE[] dot11PhyTypes;
      [MarshalAs(UnmanagedType.Bool)]
      public Boolean bMorePhyTypes;
      [MarshalAs(UnmanagedType.U4)]
      public uint wlanSignalQuality;
      [MarshalAs(UnmanagedType.Bool)]
      public Boolean bSecurityEnabled;
      [MarshalAs(UnmanagedType.U4)]
      public DOT11_AUTH_ALGORITHM dot11DefaultAuthAlgorithm;
      [MarshalAs(UnmanagedType.U4)]
      public DOT11_CIPHER_ALGORITHM dot11DefaultCipherAlgorithm;
      [MarshalAs(UnmanagedType.U4)]
      public uint dwFlags;
      [MarshalAs(UnmanagedType.U4)]
      public uint dwReserved;
    }

    /// <summary>
    /// Repeats the first version's layout field for field up to dwFlags, then inserts the
    /// access-network, HESSID and venue fields before dwReserved. The two structs therefore differ
    /// in size and cannot stand in for each other.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct WLAN_AVAILABLE_NETWORK_V2
    {
      [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
      public string strProfileName;
      public DOT11_SSID dot11Ssid;
      [MarshalAs(UnmanagedType.U4)]
      public DOT11_BSS_TYPE dot11BssType;
      [MarshalAs(UnmanagedType.U4)]
      public uint uNumberOfBssids;
      [MarshalAs(UnmanagedType.Bool)]
      public Boolean bNetworkConnectable;
      [MarshalAs(UnmanagedType.U4)]
      public WLAN_REASON_CODE wlanNotConnectableReason;
      [MarshalAs(UnmanagedType.U4)]
      public uint uNumberOfPhyTypes;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 8, ArraySubType = UnmanagedType.U4)]
      public DOT11_PHY_TYPE[] dot11PhyTypes;
      [MarshalAs(UnmanagedType.Bool)]
      public Boolean bMorePhyTypes;
      [MarshalAs(UnmanagedType.U4)]
      public uint wlanSignalQuality;
      [MarshalAs(UnmanagedType.Bool)]
      public Boolean bSecurityEnabled;
      [MarshalAs(UnmanagedType.U4)]
      public DOT11_AUTH_ALGORITHM dot11DefaultAuthAlgorithm;
      [MarshalAs(UnmanagedType.U4)]
      public DOT11_CIPHER_ALGORITHM dot11DefaultCipherAlgorithm;
      [MarshalAs(UnmanagedType.U4)]
      public uint dwFlags;
      public DOT11_ACCESSNETWORKOPTIONS AccessNetworkOptions;
      public DOT11_HESSID dot11HESSID;
      public DOT11_VENUEINFO VenueInfo;
      [MarshalAs(UnmanagedType.U4)]
      public uint dwReserved;
    }

    /// <summary>
    /// Describes the current association: the SSID, BSS type, BSSID and PHY, plus the signal
    /// quality and the receive and transmit rates.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
    public struct WLAN_ASSOCIATION_ATTRIBUTES
    {
      public DOT11_SSID dot11Ssid;
      [MarshalAs(UnmanagedType.U4)]
      public DOT11_BSS_TYPE dot11BssType;
      public DOT11_MAC_ADDRESS dot11Bssid;
      [MarshalAs(UnmanagedType.U4)]
      public DOT11_PHY_TYPE dot11PhyType;
      [MarshalAs(UnmanagedType.U4)]
      public uint uDot11PhyIndex;
      [MarshalAs(UnmanagedType.U4)]
      public uint wlanSignalQuality;
      [MarshalAs(UnmanagedType.U4)]
      public uint ulRxRate;
      [MarshalAs(UnmanagedType.U4)]
      public uint ulTxRate;
    }

    /// <summary>
    /// Fixed-size block of four 4-byte counters followed by 240 inline bytes, 256 bytes in total. A
    /// single offset/size pair describes where the payload sits within this block.
    /// </summary>
    public struct WCL_WLAN_RAW_DATA_LIST
    {
      [MarshalAs(UnmanagedType.U4)]
      public uint dwTotalSize;
      [MarshalAs(UnmanagedType.U4)]
      public uint dwNumberOfItems;
      [MarshalAs(UnmanagedType.U4)]
      public uint dwDataOffset;
      [MarshalAs(UnmanagedType.U4)]
      public uint dwDataSize;
      /// <summary>
      /// ByValArray always copies exactly 240 bytes. dwDataOffset and dwDataSize must point inside
      /// this span.
      /// </summary>
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 240, ArraySubType = UnmanagedType.U1)]
      public Byte[] Data;
    }

    /// <summary>
    /// Begins with an NDIS object header, followed by the entry counts and room for up to 255 MAC
    /// addresses inline. uNumOfEntries says how many of these slots are filled.
    /// </summary>
    public struct WCL_CONNECT_BSSID_LIST
    {
      public NDIS_OBJECT_HEADER Header;
      [MarshalAs(UnmanagedType.U4)]
      public uint uNumOfEntries;
      [MarshalAs(UnmanagedType.U4)]
      public uint uTotalNumOfEntries;
      [MarshalAs(UnmanagedType.ByValArray, SizeConst = 255)]
      public DOT11_MAC_ADDRESS[] BSSIDs;
    }

    /// <summary>
    /// Identifies a group by pairing the device's MAC address with the group's SSID.
    /// </summary>
    public struct WFD_GROUP_ID
    {
      public DOT11_MAC_ADDRESS DeviceAddress;
      public DOT11_SSID GroupSSID;
    }

    #endregion

    #region Enumerations

    /// <summary>
    /// The values 0, 1, 2, 4 and 5 are written out explicitly, so they reach native code unchanged;
    /// they are not consecutive.
    /// </summary>
    public enum WFD_ROLE_TYPE : uint
    {
      WFD_ROLE_TYPE_NONE = 0,
      WFD_ROLE_TYPE_DEVICE = 1,
      WFD_ROLE_TYPE_GROUP_OWNER = 2,
      WFD_ROLE_TYPE_CLIENT = 4,
      WFD_ROLE_TYPE_MAX = 5,
    }

    public enum WLAN_ADHOC_NETWORK_STATE : uint
    {
      wlan_adhoc_network_state_formed = 0,
      wlan_adhoc_network_state_connected = 1,
    }

    /// <summary>
    /// The start and end values bracket the real opcodes 1 through 6 and do not name a parameter
    /// themselves.
    /// </summary>
    public enum WLAN_AUTOCONF_OPCODE : uint
    {
      wlan_autoconf_opcode_start = 0,
      wlan_autoconf_opcode_show_denied_networks = 1,
      wlan_autoconf_opcode_power_setting = 2,
      wlan_autoconf_opcode_only_use_gp_profiles_for_allowed_networks = 3,
      wlan_autoconf_opcode_allow_explicit_creds = 4,
      wlan_autoconf_opcode_block_period = 5,
      wlan_autoconf_opcode_allow_virtual_station_extensibility = 6,
      wlan_autoconf_opcode_end = 7,
    }

    #endregion

    #region Callbacks

    /// <summary>
    /// Native code invokes this when a session open finishes, passing the session handle, the
    /// caller's context pointer, the interface Guid by value, and an error and reason code. The
    /// delegate instance must stay referenced for as long as native code may call it.
    /// </summary>
    [UnmanagedFunctionPointer(CallingConvention.StdCall)]
    public delegate void WFD_OPEN_SESSION_COMPLETE_CALLBACK([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hSessionHandle, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvContext, [In] Guid guidSessionInterface, [In, MarshalAs(UnmanagedType.U4)] uint dwError, [In, MarshalAs(UnmanagedType.U4)] uint dwReasonCode);

    #endregion

    #region UnmanagedFunctionPointer
    	  
		/// <summary>
		/// LPStruct passes the interface Guid as a pointer to a 16-byte GUID. The Bool overwrite
		/// flag is marshaled as a 4-byte BOOL.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSaveTemporaryProfile([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName, [In, MarshalAs(UnmanagedType.LPWStr)] string strAllUserProfileSecurity, [In, MarshalAs(UnmanagedType.U4)] uint dwFlags, [In, MarshalAs(UnmanagedType.Bool)] bool bOverWrite, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		/// <summary>
		/// The SSID, IE-data and reserved arguments are raw pointers, so IntPtr.Zero passes a null
		/// pointer to the native function.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanScan([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pDot11Ssid, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pIeData, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		/// <summary>
		/// pData points to a caller-owned buffer of dwDataSize bytes whose meaning depends on
		/// OpCode. The buffer must stay valid for the duration of the call.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetAutoConfigParameter([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.U4)] WLAN_AUTOCONF_OPCODE OpCode, [In, MarshalAs(UnmanagedType.U4)] uint dwDataSize, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pData, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		/// <summary>
		/// The network list travels as a raw pointer, so the caller builds and frees its unmanaged
		/// memory.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetFilterList([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.U4)] WLAN_FILTER_LIST_TYPE wlanFilterListType, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pNetworkList, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		/// <summary>
		/// Follows the same opcode, size and pointer pattern as the auto-configuration call, but
		/// applies to a single interface chosen by its Guid.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetInterface([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, [In, MarshalAs(UnmanagedType.U4)] WLAN_INTF_OPCODE OpCode, [In, MarshalAs(UnmanagedType.U4)] uint dwDataSize, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pData, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		/// <summary>
		/// The profile is passed as an XML string. On failure, the native side writes a reason code
		/// back through the ref argument, which is why it is marked In and Out.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetProfile([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, [In, MarshalAs(UnmanagedType.U4)] uint dwFlags, [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileXml, [In, MarshalAs(UnmanagedType.LPWStr)] string strAllUserProfileSecurity, [In, MarshalAs(UnmanagedType.Bool)] bool bOverwrite, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved, [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_REASON_CODE pdwReasonCode);
	
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetProfileCustomUserData([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName, [In, MarshalAs(UnmanagedType.U4)] uint dwDataSize, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pData, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		/// <summary>
		/// SizeParamIndex = 5 ties the byte array to the zero-based argument dwEapUserDataSize,
		/// which precedes it.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetProfileEapUserData([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName, [In] EAP_METHOD_TYPE eapType, [In, MarshalAs(UnmanagedType.U4)] uint dwFlags, [In, MarshalAs(UnmanagedType.U4)] uint dwEapUserDataSize, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U1, SizeParamIndex = 5)] Byte[] pbEapUserData, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetProfileEapXmlUserData([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName, [In, MarshalAs(UnmanagedType.U4)] uint dwFlags, [In, MarshalAs(UnmanagedType.LPWStr)] string strEapXmlUserData, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		/// <summary>
		/// SizeParamIndex = 2 ties the array of UTF-16 profile-name pointers to dwItems.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetProfileList([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, [In, MarshalAs(UnmanagedType.U4)] uint dwItems, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 2)] String[] strProfileNames, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetProfilePosition([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName, [In, MarshalAs(UnmanagedType.U4)] uint dwPosition, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		/// <summary>
		/// The ref argument hands native code a pointer to the 256-byte raw-data block described
		/// above, without copying it to a separately allocated buffer.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetPsdIEDataList([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.LPWStr)] string strFormat, [In] ref WCL_WLAN_RAW_DATA_LIST pPsdIEDataList, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
	
		/// <summary>
		/// Unlike the other setters, this signature has no reserved pointer argument, so adding one
		/// would break the stack layout of the stdcall call.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  private delegate uint PWlanSetSecuritySettings([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle, [In, MarshalAs(UnmanagedType.U4)] WLAN_SECURABLE_OBJECT SecurableObject, [In, MarshalAs(UnmanagedType.LPWStr)] string strModifiedSDDL);
    
		/// <summary>
		/// Takes a client version rather than a client handle, plus a window handle and a starting
		/// page. A reason code is written back through the final ref argument.
		/// </summary>
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
	  
    private delegate uint PWlanUIEditProfile([In, MarshalAs(UnmanagedType.U4)] uint dwClientVersion, [In, MarshalAs(UnmanagedType.LPWStr)] string wstrProfileName, [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hWnd, [In, MarshalAs(UnmanagedType.U4)] WL_DISPLAY_PAGES wlStartPage, [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved, [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_REASON_CODE pWlanReasonCode);	
    
    #endregion

  }
}
