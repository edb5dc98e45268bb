/*
 * Collects WLAN constants and a layer of static wrappers, each forwarding to a native WLAN
 * function held in a delegate field of this partial class. Each wrapper first tests its delegate.
 * When the delegate is null it returns 1, returns IntPtr.Zero for allocation, or does nothing for
 * freeing; otherwise it passes every argument through unchanged and returns the native result.
 * Results come back through ref parameters, which keep the caller's values when the delegate is
 * null, so callers should test the return value against ERROR_SUCCESS before reading them. Init
 * shows a fixed notice on the console or in a message box, depending on the OS check.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Security;
using wclCommon;

namespace tordeVo {
namespace Api {

internal static partial class Wlan {
#region Constants

	/// <summary>
	/// An SSID is counted in bytes, not characters, so a name encoded as multi-byte text can reach
	/// this 32-byte cap with fewer than 32 characters.
	/// </summary>
	public const byte DOT11_SSID_MAX_LENGTH = 32;

	/// <summary>
	/// Authentication algorithm identifiers, numbered upward from 1 to 11, with one value shared
	/// between two names further down.
	/// </summary>
	public const uint DOT11_AUTH_ALGORITHM_OPEN_SYSTEM = 1;
	public const uint DOT11_AUTH_ALGORITHM_SHARED_KEY = 2;
	public const uint DOT11_AUTH_ALGORITHM_WPA = 3;
	public const uint DOT11_AUTH_ALGORITHM_WPA_PSK = 4;
	public const uint DOT11_AUTH_ALGORITHM_WPA_NONE = 5;
	public const uint DOT11_AUTH_ALGORITHM_RSNA = 6;
	public const uint DOT11_AUTH_ALGORITHM_RSNA_PSK = 7;
	public const uint DOT11_AUTH_ALGORITHM_WPA3 = 8;
	/// <summary>
	/// Shares the value 8 with DOT11_AUTH_ALGORITHM_WPA3, so a received 8 cannot tell the two
	/// apart. A C# switch also cannot use both constants as case labels, because duplicate labels
	/// do not compile.
	/// </summary>
	public const uint DOT11_AUTH_ALGORITHM_WPA3_ENT_192 = 8;
	public const uint DOT11_AUTH_ALGORITHM_WPA3_SAE = 9;
	public const uint DOT11_AUTH_ALGORITHM_OWE = 10;
	public const uint DOT11_AUTH_ALGORITHM_WPA3_ENT = 11;

	/// <summary>
	/// The OI length range is 3 to 5 bytes inclusive; these are the two bounds.
	/// </summary>
	public const byte DOT11_OI_MAX_LENGTH = 5;
	public const byte DOT11_OI_MIN_LENGTH = 3;

	public const uint WLAN_API_VERSION_1_0 = 1;
	public const uint WLAN_API_VERSION_2_0 = 2;
	/// <summary>
	/// Resolves to 2 through the alias, so moving to another API version means editing this one
	/// line.
	/// </summary>
	public const uint WLAN_API_VERSION = WLAN_API_VERSION_2_0;

	public const ushort WLAN_MAX_NAME_LENGTH = 256;
	/// <summary>
	/// Profile flags are single bits. The connection-mode flags sit in the upper word and the rest
	/// in the lower word, so they combine with OR without clashing. For example, WLAN_PROFILE_USER
	/// | WLAN_PROFILE_CONNECTION_MODE_AUTO gives 0x00020002.
	/// </summary>
	public const uint WLAN_PROFILE_GROUP_POLICY = 0x00000001;
	public const uint WLAN_PROFILE_USER = 0x00000002;
	public const uint WLAN_PROFILE_GET_PLAINTEXT_KEY = 0x00000004;
	public const uint WLAN_PROFILE_CONNECTION_MODE_SET_BY_CLIENT = 0x00010000;
	public const uint WLAN_PROFILE_CONNECTION_MODE_AUTO = 0x00020000;

	public const uint WLAN_SET_EAPHOST_DATA_ALL_USERS = 0x00000001;

	/// <summary>
	/// Per-entry data limit of 240 bytes; the next constant caps the number of entries at 5.
	/// </summary>
	public const byte DOT11_PSD_IE_MAX_DATA_SIZE = 240;
	public const byte DOT11_PSD_IE_MAX_ENTRY_NUMBER = 5;

	#region Reason Codes

	/// <summary>
	/// Every reason-code group spans 0x10000 codes, and each base is its group number times that
	/// size. For example, PROFILE_BASE = 8 * 0x10000 = 0x80000, and a code's group is the code
	/// divided by 0x10000.
	/// </summary>
	private const uint L2_REASON_CODE_GROUP_SIZE = 0x10000;
	private const uint L2_REASON_CODE_GEN_BASE = (0x1 * L2_REASON_CODE_GROUP_SIZE);
	private const uint L2_REASON_CODE_DOT11_AC_BASE = (0x2 * L2_REASON_CODE_GROUP_SIZE);
	private const uint L2_REASON_CODE_DOT11_MSM_BASE = (0x3 * L2_REASON_CODE_GROUP_SIZE);
	private const uint L2_REASON_CODE_DOT11_SECURITY_BASE = (0x4 * L2_REASON_CODE_GROUP_SIZE);
	private const uint L2_REASON_CODE_ONEX_BASE = (0x5 * L2_REASON_CODE_GROUP_SIZE);
	private const uint L2_REASON_CODE_DOT3_AC_BASE = (0x6 * L2_REASON_CODE_GROUP_SIZE);
	private const uint L2_REASON_CODE_DOT3_MSM_BASE = (0x7 * L2_REASON_CODE_GROUP_SIZE);
	private const uint L2_REASON_CODE_PROFILE_BASE = (0x8 * L2_REASON_CODE_GROUP_SIZE);
	private const uint L2_REASON_CODE_IHV_BASE = (0x9 * L2_REASON_CODE_GROUP_SIZE);
	private const uint L2_REASON_CODE_WIMAX_BASE = (0xA * L2_REASON_CODE_GROUP_SIZE);
	private const uint L2_REASON_CODE_RESERVED_BASE = (0xB * L2_REASON_CODE_GROUP_SIZE);

	private const uint L2_REASON_CODE_SUCCESS = 0;
	/// <summary>
	/// GEN_BASE + 1 = 0x10000 + 1 = 0x10001, the first code in the general group.
	/// </summary>
	private const uint L2_REASON_CODE_UNKNOWN = (L2_REASON_CODE_GEN_BASE + 0x1);
	private const uint L2_REASON_CODE_PROFILE_MISSING = 1;

	#endregion

	#region Available Network List

	/// <summary>
	/// Status flags for an available network are distinct powers of two, from 1 to 256, so one
	/// value can hold several of them. Test each one with a bitwise AND rather than with equality.
	/// </summary>
	public const uint WLAN_AVAILABLE_NETWORK_CONNECTED = 1;
	public const uint WLAN_AVAILABLE_NETWORK_HAS_PROFILE = 2;
	public const uint WLAN_AVAILABLE_NETWORK_CONSOLE_USER_PROFILE = 4;

	public const uint WLAN_AVAILABLE_NETWORK_INTERWORKING_SUPPORTED = 8;
	public const uint WLAN_AVAILABLE_NETWORK_HOTSPOT2_ENABLED = 16;
	public const uint WLAN_AVAILABLE_NETWORK_ANQP_SUPPORTED = 32;
	public const uint WLAN_AVAILABLE_NETWORK_HOTSPOT2_DOMAIN = 64;
	public const uint WLAN_AVAILABLE_NETWORK_HOTSPOT2_ROAMING = 128;

	public const uint WLAN_AVAILABLE_NETWORK_AUTO_CONNECT_FAILED = 256;

	/// <summary>
	/// These are request flags for the dwFlags argument of WlanGetAvailableNetworkList. The values
	/// 1 and 2 repeat numbers used by the status flags above, but they belong to a different field
	/// and must not be mixed with them.
	/// </summary>
	public const uint WLAN_AVAILABLE_NETWORK_INCLUDE_ALL_ADHOC_PROFILES = 0x00000001;
	public const uint WLAN_AVAILABLE_NETWORK_INCLUDE_ALL_MANUAL_HIDDEN_PROFILES = 0x00000002;

	public const byte DOT11_RATE_SET_MAX_LENGTH = 126;

	public const byte WLAN_MAX_PHY_TYPE_NUMBER = 8;

	/// <summary>
	/// A HESSID is 6 bytes long, the same length as a BSSID.
	/// </summary>
	public const byte DOT11_HESSID_LENGTH = 6;

	#endregion

	#region Network List

	public const byte WLAN_MAX_PHY_INDEX = 64;

	/// <summary>
	/// Connection flags are distinct bits from 0x1 to 0x40, so any combination ORs into one value.
	/// </summary>
	public const uint WLAN_CONNECTION_HIDDEN_NETWORK = 0x00000001;
	public const uint WLAN_CONNECTION_ADHOC_JOIN_ONLY = 0x00000002;
	public const uint WLAN_CONNECTION_IGNORE_PRIVACY_BIT = 0x00000004;
	public const uint WLAN_CONNECTION_EAPOL_PASSTHROUGH = 0x00000008;
	public const uint WLAN_CONNECTION_PERSIST_DISCOVERY_PROFILE = 0x00000010;
	public const uint WLAN_CONNECTION_PERSIST_DISCOVERY_PROFILE_CONNECTION_MODE_AUTO = 0x00000020;
	public const uint WLAN_CONNECTION_PERSIST_DISCOVERY_PROFILE_OVERWRITE_EXISTING = 0x00000040;

	/// <summary>
	/// These values go into an NDIS object header. The type is a byte and the revisions are 1.
	/// </summary>
	public const byte NDIS_OBJECT_TYPE_DEFAULT = 0x80;
	public const uint NDIS_OBJECT_REVISION_1 = 1;
	public const byte DOT11_BSSID_LIST_REVISION_1 = 1;

	#endregion

	#region Notifications

	public const uint WLAN_CONNECTION_NOTIFICATION_ADHOC_NETWORK_FORMED = 0x00000001;
	public const uint WLAN_CONNECTION_NOTIFICATION_CONSOLE_USER_PROFILE = 0x00000004;

	#endregion
	#region Notification sources

	/// <summary>
	/// The L2 source bits are private; the WLAN_ aliases below are the names callers use. ALL =
	/// 0xFFFF covers every single source bit from 0x4 to 0x80, and NONE = 0 selects no source.
	/// </summary>
	private const uint L2_NOTIFICATION_SOURCE_NONE = 0x00000000;
	private const uint L2_NOTIFICATION_SOURCE_ALL = 0x0000FFFF;
	private const uint L2_NOTIFICATION_SOURCE_WLAN_ACM = 0x00000008;
	private const uint L2_NOTIFICATION_SOURCE_WLAN_MSM = 0x00000010;
	private const uint L2_NOTIFICATION_SOURCE_WLAN_SECURITY = 0x00000020;
	private const uint L2_NOTIFICATION_SOURCE_WLAN_IHV = 0x00000040;
	private const uint L2_NOTIFICATION_SOURCE_WLAN_HNWK = 0x00000080;
	private const uint L2_NOTIFICATION_SOURCE_ONEX = 0x00000004;

	public const uint WLAN_NOTIFICATION_SOURCE_NONE = L2_NOTIFICATION_SOURCE_NONE;
	public const uint WLAN_NOTIFICATION_SOURCE_ALL = L2_NOTIFICATION_SOURCE_ALL;
	/// <summary>
	/// Sources combine by OR. For example, WLAN_NOTIFICATION_SOURCE_ACM |
	/// WLAN_NOTIFICATION_SOURCE_MSM = 0x08 | 0x10 = 0x18 registers for both sources at once.
	/// </summary>
	public const uint WLAN_NOTIFICATION_SOURCE_ACM = L2_NOTIFICATION_SOURCE_WLAN_ACM;
	public const uint WLAN_NOTIFICATION_SOURCE_MSM = L2_NOTIFICATION_SOURCE_WLAN_MSM;
	public const uint WLAN_NOTIFICATION_SOURCE_SECURITY = L2_NOTIFICATION_SOURCE_WLAN_SECURITY;
	public const uint WLAN_NOTIFICATION_SOURCE_IHV = L2_NOTIFICATION_SOURCE_WLAN_IHV;
	public const uint WLAN_NOTIFICATION_SOURCE_HNWK = L2_NOTIFICATION_SOURCE_WLAN_HNWK;
	public const uint WLAN_NOTIFICATION_SOURCE_ONEX = L2_NOTIFICATION_SOURCE_ONEX;
	#endregion

	#region Notifications

	private const uint L2_NOTIFICATION_CODE_PUBLIC_BEGIN = 0;
	#endregion
	#region Access

	/// <summary>
	/// The masks nest bitwise: every bit of READ is in EXECUTE, and every bit of EXECUTE is in
	/// WRITE. For example, 0x70023 &amp; 0x20021 = 0x20021. Check a granted mask with (granted
	/// &amp; mask) == mask; a nonzero AND alone would also match the weaker masks.
	/// </summary>
	public const uint WLAN_READ_ACCESS = 0x00020001;
	public const uint WLAN_EXECUTE_ACCESS = 0x00020021;
	public const uint WLAN_WRITE_ACCESS = 0x00070023;

	#endregion
#endregion // Constants

#region API Call

	/// <summary>
	/// Each native function is looked up once, by GetFunctions when Load loads the WLAN library.
	/// A failed lookup leaves the delegate null, and its wrapper then reports failure without
	/// calling the native code.
	/// </summary>
	public static UInt32 WlanOpenHandle(UInt32 dwClientVersion, IntPtr pReserved,
		ref UInt32 pdwNegotiatedVersion, ref IntPtr phClientHandle)
	{
		// 1 is nonzero, so a caller that compares with ERROR_SUCCESS treats a missing function as
		// a failure. The ref outputs keep their incoming values in that case, so initialize the
		// handle to IntPtr.Zero before the call.
		if (_WlanOpenHandle == null)
			return 1;
		else
			return _WlanOpenHandle(dwClientVersion, pReserved,
				ref pdwNegotiatedVersion, ref phClientHandle);
	}

	/// <summary>
	/// Takes the handle produced by WlanOpenHandle. When the delegate is null, nothing is closed
	/// and 1 is returned.
	/// </summary>
	public static UInt32 WlanCloseHandle(IntPtr hClientHandle, IntPtr pReserved)
	{
		if (_WlanCloseHandle == null)
			return 1;
		else
			return _WlanCloseHandle(hClientHandle, pReserved);
	}
	
	/// <summary>
	/// ppInterfaceList receives a pointer to native memory allocated by the WLAN library. That
	/// memory is released with WlanFreeMemory, not with the Marshal free methods.
	/// </summary>
	public static UInt32 WlanEnumInterfaces(IntPtr hClientHandle, IntPtr pReserved,
		ref IntPtr ppInterfaceList)
	{
		if (_WlanEnumInterfaces == null)
			return 1;
		else
			return _WlanEnumInterfaces(hClientHandle, pReserved,
				ref ppInterfaceList);
	}
	
	/// <summary>
	/// dwDataSize is passed exactly as given, so it must match the number of bytes pData points to;
	/// the wrapper does not check it.
	/// </summary>
	public static UInt32 WlanSetAutoConfigParameter(IntPtr hClientHandle,
		WLAN_AUTOCONF_OPCODE OpCode, UInt32 dwDataSize,
		IntPtr pData, IntPtr pReserved)
	{
		if (_WlanSetAutoConfigParameter == null)
			return 1;
		else
			return _WlanSetAutoConfigParameter(hClientHandle,
				OpCode, dwDataSize,
				pData, pReserved);
	}
	
	/// <summary>
	/// Three results come back together: the data pointer, its size in bytes and its value type.
	/// All three are valid only when the call returns ERROR_SUCCESS.
	/// </summary>
	public static UInt32 WlanQueryAutoConfigParameter(IntPtr hClientHandle,
		WLAN_AUTOCONF_OPCODE OpCode, IntPtr pReserved,
		ref UInt32 pdwDataSize, ref IntPtr ppData,
		ref WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType)
	{
		if (_WlanQueryAutoConfigParameter == null)
			return 1;
		else
			return _WlanQueryAutoConfigParameter(hClientHandle,
				OpCode, pReserved,
				ref pdwDataSize, ref ppData,
				ref pWlanOpcodeValueType);
	}
	
	/// <summary>
	/// The interface Guid goes by value and selects the adapter. A Guid with no matching adapter is
	/// rejected by the native function, not by this wrapper.
	/// </summary>
	public static UInt32 WlanGetInterfaceCapability(IntPtr hClientHandle,
		Guid pInterfaceGuid, IntPtr pReserved,
		ref IntPtr ppCapability)
	{
		if (_WlanGetInterfaceCapability == null)
			return 1;
		else
			return _WlanGetInterfaceCapability(hClientHandle,
				pInterfaceGuid, pReserved,
				ref ppCapability);
	}
	
	/// <summary>
	/// As with the auto-config setter, the size and the data pointer must describe the same buffer.
	/// </summary>
	public static UInt32 WlanSetInterface(IntPtr hClientHandle,
		Guid pInterfaceGuid, WLAN_INTF_OPCODE OpCode, UInt32 dwDataSize,
		IntPtr pData, IntPtr pReserved)
	{
		if (_WlanSetInterface == null)
			return 1;
		else
			return _WlanSetInterface(hClientHandle,
				pInterfaceGuid, OpCode, dwDataSize,
				pData, pReserved);
	}
	
	public static UInt32 WlanQueryInterface(IntPtr hClientHandle,
		Guid pInterfaceGuid, WLAN_INTF_OPCODE OpCode, IntPtr pReserved,
		ref UInt32 pdwDataSize, ref IntPtr ppData,
		ref WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType)
	{
		if (_WlanQueryInterface == null)
			return 1;
		else
			return _WlanQueryInterface(hClientHandle,
				pInterfaceGuid, OpCode, pReserved,
				ref pdwDataSize, ref ppData,
				ref pWlanOpcodeValueType);
	}
	
	/// <summary>
	/// The input and output buffers each carry their own size. pdwBytesReturned reports how much of
	/// the output buffer was filled, and it is meaningful only on success.
	/// </summary>
	public static UInt32 WlanIhvControl(IntPtr hClientHandle,
		Guid pInterfaceGuid, WLAN_IHV_CONTROL_TYPE Type, UInt32 dwInBufferSize,
		IntPtr pInBuffer, UInt32 dwOutBufferSize, IntPtr pOutBuffer,
		ref UInt32 pdwBytesReturned)
	{
		if (_WlanIhvControl == null)
			return 1;
		else
			return _WlanIhvControl(hClientHandle,
				pInterfaceGuid, Type, dwInBufferSize,
				pInBuffer, dwOutBufferSize, pOutBuffer,
				ref pdwBytesReturned);
	}
	
	/// <summary>
	/// The SSID and IE arguments are raw pointers. IntPtr.Zero reaches the native call as a null
	/// pointer, and any non-null pointer must stay valid until the call returns.
	/// </summary>
	public static UInt32 WlanScan(IntPtr hClientHandle, Guid pInterfaceGuid,
		IntPtr pDot11Ssid, IntPtr pIeData, IntPtr pReserved)
	{
		if (_WlanScan == null)
			return 1;
		else
			return _WlanScan(hClientHandle, pInterfaceGuid,
				pDot11Ssid, pIeData, pReserved);
	}
	
	/// <summary>
	/// dwFlags takes the WLAN_AVAILABLE_NETWORK_INCLUDE_ALL_* request flags, not the per-network
	/// status flags.
	/// </summary>
	public static UInt32 WlanGetAvailableNetworkList(IntPtr hClientHandle, 
		Guid pInterfaceGuid, UInt32 dwFlags, IntPtr pReserved,
		ref IntPtr ppAvailableNetworkList)
	{
		if (_WlanGetAvailableNetworkList == null)
			return 1;
		else
			return _WlanGetAvailableNetworkList(hClientHandle, 
				pInterfaceGuid, dwFlags, pReserved,
				ref ppAvailableNetworkList);
	}
	
	/// <summary>
	/// Same arguments as WlanGetAvailableNetworkList. The returned list is likewise native memory
	/// for WlanFreeMemory.
	/// </summary>
	public static UInt32 WlanGetAvailableNetworkList2(IntPtr hClientHandle,
		Guid pInterfaceGuid, UInt32 dwFlags, IntPtr pReserved,
		ref IntPtr ppAvailableNetworkList)
	{
		if (_WlanGetAvailableNetworkList2 == null)
			return 1;
		else
			return _WlanGetAvailableNetworkList2(hClientHandle,
				pInterfaceGuid, dwFlags, pReserved,
				ref ppAvailableNetworkList);
	}
	
	/// <summary>
	/// The BSS list is filtered by the SSID pointer, the BSS type and the security flag.
	/// ppWlanBssList receives native memory.
	/// </summary>
	public static UInt32 WlanGetNetworkBssList(IntPtr hClientHandle,
		Guid pInterfaceGuid, IntPtr pDot11Ssid, DOT11_BSS_TYPE dot11BssType,
		bool bSecurityEnabled, IntPtr pReserved, ref IntPtr ppWlanBssList)
	{
		if (_WlanGetNetworkBssList == null)
			return 1;
		else
			return _WlanGetNetworkBssList(hClientHandle,
				pInterfaceGuid, pDot11Ssid, dot11BssType,
				bSecurityEnabled, pReserved, ref ppWlanBssList);
	}
	
	/// <summary>
	/// The parameter struct is passed by ref, so the native function reads the caller's own
	/// variable.
	/// </summary>
	public static UInt32 WlanConnect(IntPtr hClientHandle, Guid pInterfaceGuid,
		ref WLAN_CONNECTION_PARAMETERS pConnectionParameters, IntPtr pReserved)
	{
		if (_WlanConnect == null)
			return 1;
		else
			return _WlanConnect(hClientHandle, pInterfaceGuid,
				ref pConnectionParameters, pReserved);
	}
	
	/// <summary>
	/// This is the version 2 variant, taking the V2 parameter struct; the wrapper adds no behavior
	/// of its own.
	/// </summary>
	public static UInt32 WlanConnect2(IntPtr hClientHandle, Guid pInterfaceGuid,
		ref WLAN_CONNECTION_PARAMETERS_V2 pConnectionParameters, IntPtr pReserved)
	{
		if (_WlanConnect2 == null)
			return 1;
		else
			return _WlanConnect2(hClientHandle, pInterfaceGuid,
				ref pConnectionParameters, pReserved);
	}
	
	public static UInt32 WlanDisconnect(IntPtr hClientHandle, Guid pInterfaceGuid,
		IntPtr pReserved)
	{
		if (_WlanDisconnect == null)
			return 1;
		else
			return _WlanDisconnect(hClientHandle, pInterfaceGuid,
				pReserved);
	}
	
	/// <summary>
	/// Native code holds the callback delegate only as a function pointer, so the caller must keep
	/// a managed reference to it for as long as it is registered. Otherwise the garbage collector
	/// may collect it. pdwPrevNotifSource receives the sources registered before this call.
	/// </summary>
	public static UInt32 WlanRegisterNotification(IntPtr hClientHandle, 
		UInt32 dwNotifSource, bool bIgnoreDuplicate, 
		WLAN_NOTIFICATION_CALLBACK funcCallback, 
		IntPtr pCallbackContext, IntPtr pReserved, ref UInt32 pdwPrevNotifSource)
	{
		if (_WlanRegisterNotification == null)
			return 1;
		else
			return _WlanRegisterNotification(hClientHandle, 
				dwNotifSource, bIgnoreDuplicate, 
				funcCallback, 
				pCallbackContext, pReserved, ref pdwPrevNotifSource);
	}
	
	/// <summary>
	/// pdwFlags is passed by ref, so it can carry request flags such as
	/// WLAN_PROFILE_GET_PLAINTEXT_KEY in and receive the profile flags out. pstrProfileXml points
	/// to a native string that is released with WlanFreeMemory.
	/// </summary>
	public static UInt32 WlanGetProfile(IntPtr hClientHandle,
		Guid pInterfaceGuid, string strProfileName,
		IntPtr pReserved, ref IntPtr pstrProfileXml, ref UInt32 pdwFlags,
		ref UInt32 pdwGrantedAccess)
	{
		if (_WlanGetProfile == null)
			return 1;
		else
			return _WlanGetProfile(hClientHandle,
				pInterfaceGuid, strProfileName,
				pReserved, ref pstrProfileXml, ref pdwFlags,
				ref pdwGrantedAccess);
	}
	
	/// <summary>
	/// dwEapUserDataSize is not taken from the array length, so it must not exceed
	/// pbEapUserData.Length.
	/// </summary>
	public static UInt32 WlanSetProfileEapUserData(IntPtr hClientHandle,
		Guid pInterfaceGuid, string strProfileName,
		EAP_METHOD_TYPE eapType, UInt32 dwFlags, UInt32 dwEapUserDataSize,
		byte[] pbEapUserData, IntPtr	pReserved)
	{
		if (_WlanSetProfileEapUserData == null)
			return 1;
		else
			return _WlanSetProfileEapUserData(hClientHandle,
				pInterfaceGuid, strProfileName,
				eapType, dwFlags, dwEapUserDataSize,
				pbEapUserData, pReserved);
	}
	
	public static UInt32 WlanSetProfileEapXmlUserData(IntPtr hClientHandle,
		Guid pInterfaceGuid, string strProfileName,
		UInt32 dwFlags, string strEapXmlUserData, 
		IntPtr pReserved)
	{
		if (_WlanSetProfileEapXmlUserData == null)
			return 1;
		else
			return _WlanSetProfileEapXmlUserData(hClientHandle,
				pInterfaceGuid, strProfileName,
				dwFlags, strEapXmlUserData, 
				pReserved);
	}
	
	/// <summary>
	/// On failure, pdwReasonCode can explain why the profile was rejected; WlanReasonCodeToString
	/// turns it into text.
	/// </summary>
	public static UInt32 WlanSetProfile(IntPtr hClientHandle,
		Guid pInterfaceGuid, UInt32 dwFlags, string strProfileXml,
		string strAllUserProfileSecurity, bool bOverwrite, IntPtr pReserved,
		ref WLAN_REASON_CODE pdwReasonCode)
	{
		if (_WlanSetProfile == null)
			return 1;
		else
			return _WlanSetProfile(hClientHandle,
				pInterfaceGuid, dwFlags, strProfileXml,
				strAllUserProfileSecurity, bOverwrite, pReserved,
				ref pdwReasonCode);
	}
	
	/// <summary>
	/// The profile is identified by name on the given interface; the name is passed through
	/// unchanged.
	/// </summary>
	public static UInt32 WlanDeleteProfile(IntPtr hClientHandle, 
		Guid pInterfaceGuid, string strProfileName,
		IntPtr pReserved)
	{
		if (_WlanDeleteProfile == null)
			return 1;
		else
			return _WlanDeleteProfile(hClientHandle, 
				pInterfaceGuid, strProfileName,
				pReserved);
	}
	
	public static UInt32 WlanRenameProfile(IntPtr hClientHandle,
		Guid pInterfaceGuid, string strOldProfileName,
		string strNewProfileName, IntPtr pReserved)
	{
		if (_WlanRenameProfile == null)
			return 1;
		else
			return _WlanRenameProfile(hClientHandle,
				pInterfaceGuid, strOldProfileName,
				strNewProfileName, pReserved);
	}
	
	public static UInt32 WlanGetProfileList(IntPtr hClientHandle, 
		Guid pInterfaceGuid, IntPtr pReserved, ref IntPtr ppProfileList)
	{
		if (_WlanGetProfileList == null)
			return 1;
		else
			return _WlanGetProfileList(hClientHandle, 
				pInterfaceGuid, pReserved, ref ppProfileList);
	}
	
	/// <summary>
	/// dwItems is passed separately from the array, so it must equal strProfileNames.Length.
	/// </summary>
	public static UInt32 WlanSetProfileList(IntPtr hClientHandle, 
	   Guid pInterfaceGuid, UInt32 dwItems, 
		string[] strProfileNames, IntPtr pReserved)
	{
		if (_WlanSetProfileList == null)
			return 1;
		else
			return _WlanSetProfileList(hClientHandle, 
				pInterfaceGuid, dwItems, 
				strProfileNames, pReserved);
	}
	
	/// <summary>
	/// dwPosition is a zero-based place in the interface's profile order.
	/// </summary>
	public static UInt32 WlanSetProfilePosition(IntPtr hClientHandle,
		Guid pInterfaceGuid, string strProfileName,
		UInt32 dwPosition, IntPtr pReserved)
	{
		if (_WlanSetProfilePosition == null)
			return 1;
		else
			return _WlanSetProfilePosition(hClientHandle,
				pInterfaceGuid, strProfileName,
				dwPosition, pReserved);
	}
	
	/// <summary>
	/// pData and dwDataSize describe one caller-owned buffer and are passed straight through.
	/// </summary>
	public static UInt32 WlanSetProfileCustomUserData(IntPtr hClientHandle, 
		Guid pInterfaceGuid, string strProfileName,
		UInt32 dwDataSize, IntPtr pData, IntPtr pReserved)
	{
		if (_WlanSetProfileCustomUserData == null)
			return 1;
		else
			return _WlanSetProfileCustomUserData(hClientHandle, 
				pInterfaceGuid, strProfileName,
				dwDataSize, pData, pReserved);
	}
	
	/// <summary>
	/// On success, ppData receives native memory of pdwDataSize bytes, released with
	/// WlanFreeMemory.
	/// </summary>
	public static UInt32 WlanGetProfileCustomUserData(IntPtr hClientHandle, 
		Guid pInterfaceGuid, string strProfileName,
		IntPtr pReserved, ref UInt32 pdwDataSize, ref IntPtr ppData)
	{
		if (_WlanGetProfileCustomUserData == null)
			return 1;
		else
			return _WlanGetProfileCustomUserData(hClientHandle, 
				pInterfaceGuid, strProfileName,
				pReserved, ref pdwDataSize, ref ppData);
	}
	
	/// <summary>
	/// pNetworkList is a raw pointer to a caller-built list, and it is passed without checks.
	/// </summary>
	public static UInt32 WlanSetFilterList(IntPtr hClientHandle, 
		WLAN_FILTER_LIST_TYPE wlanFilterListType, IntPtr pNetworkList,
		IntPtr pReserved)
	{
		if (_WlanSetFilterList == null)
			return 1;
		else
			return _WlanSetFilterList(hClientHandle, 
				wlanFilterListType, pNetworkList,
				pReserved);
	}
	
	/// <summary>
	/// The filter list comes back through ppNetworkList as native memory.
	/// </summary>
	public static UInt32 WlanGetFilterList(IntPtr hClientHandle,
		WLAN_FILTER_LIST_TYPE wlanFilterListType, IntPtr pReserved,
		ref IntPtr ppNetworkList)
	{
		if (_WlanGetFilterList == null)
			return 1;
		else
			return _WlanGetFilterList(hClientHandle,
				wlanFilterListType, pReserved,
				ref ppNetworkList);
	}
	
	/// <summary>
	/// The list struct goes by ref, so the native function reads the caller's variable directly.
	/// </summary>
	public static UInt32 WlanSetPsdIEDataList(IntPtr hClientHandle, 
		string strFormat, ref WCL_WLAN_RAW_DATA_LIST pPsdIEDataList, IntPtr pReserved)
	{
		if (_WlanSetPsdIEDataList == null)
			return 1;
		else
			return _WlanSetPsdIEDataList(hClientHandle, 
				strFormat, ref pPsdIEDataList, pReserved);
	}
	
	/// <summary>
	/// Saves a temporary profile under strProfileName. bOverWrite decides whether an existing
	/// profile with that name may be replaced.
	/// </summary>
	public static UInt32 WlanSaveTemporaryProfile(IntPtr hClientHandle, 
		Guid pInterfaceGuid, string strProfileName, 
		string strAllUserProfileSecurity,
		UInt32 dwFlags, bool bOverWrite, 
		IntPtr pReserved)
	{
		if (_WlanSaveTemporaryProfile == null)
			return 1;
		else
			return _WlanSaveTemporaryProfile(hClientHandle, 
				pInterfaceGuid, strProfileName, 
				strAllUserProfileSecurity,
				dwFlags, bOverWrite, 
				pReserved);
	}
	
	/// <summary>
	/// dwIeDataSize must equal the byte length at pRawIeData. ppPsdIEDataList receives native
	/// memory on success.
	/// </summary>
	public static UInt32 WlanExtractPsdIEDataList(IntPtr hClientHandle, UInt32 dwIeDataSize,
		IntPtr pRawIeData, string strFormat, 
		IntPtr pReserved, ref IntPtr ppPsdIEDataList)
	{
		if (_WlanExtractPsdIEDataList == null)
			return 1;
		else
			return _WlanExtractPsdIEDataList(hClientHandle, dwIeDataSize,
				pRawIeData, strFormat, 
				pReserved, ref ppPsdIEDataList);
	}
	
	/// <summary>
	/// dwBufferSize is not derived from the StringBuilder, so give the builder at least that
	/// capacity before the call. When the delegate is null, the builder is left unchanged.
	/// </summary>
	public static UInt32 WlanReasonCodeToString(UInt32 dwReasonCode, UInt32 dwBufferSize,
		StringBuilder pStringBuffer, IntPtr pReserved)
	{
		if (_WlanReasonCodeToString == null)
			return 1;
		else
			return _WlanReasonCodeToString(dwReasonCode, dwBufferSize,
				pStringBuffer, pReserved);
	}
	
	/// <summary>
	/// A null delegate yields IntPtr.Zero, the same value a failed allocation gives. Check for zero
	/// before using the pointer.
	/// </summary>
	public static IntPtr WlanAllocateMemory(UInt32 dwMemorySize)
	{
		if (_WlanAllocateMemory == null)
			return IntPtr.Zero;
		else
			return _WlanAllocateMemory(dwMemorySize);
	}
	
	/// <summary>
	/// A null delegate makes this a silent no-op. The memory is then not freed, and no error is
	/// reported.
	/// </summary>
	public static void WlanFreeMemory(IntPtr pMemory)
	{
		if (_WlanFreeMemory != null)
			_WlanFreeMemory(pMemory);
	}

	/// <summary>
	/// Sends the modified security descriptor as an SDDL string for the chosen securable object.
	/// </summary>
	public static UInt32 WlanSetSecuritySettings(IntPtr hClientHandle,
		WLAN_SECURABLE_OBJECT SecurableObject, string strModifiedSDDL)
	{
		if (_WlanSetSecuritySettings == null)
			return 1;
		else
			return _WlanSetSecuritySettings(hClientHandle,
				SecurableObject, strModifiedSDDL);
	}

	/// <summary>
	/// pstrCurrentSDDL receives a native string pointer, and pdwGrantedAccess receives a mask to
	/// test against the WLAN_*_ACCESS constants.
	/// </summary>
	public static UInt32 WlanGetSecuritySettings(IntPtr hClientHandle,
		WLAN_SECURABLE_OBJECT SecurableObject, ref WLAN_OPCODE_VALUE_TYPE pValueType,
		ref IntPtr pstrCurrentSDDL, ref UInt32 pdwGrantedAccess)
	{
		if (_WlanGetSecuritySettings == null)
			return 1;
		else
			return _WlanGetSecuritySettings(hClientHandle,
				SecurableObject, ref pValueType,
				ref pstrCurrentSDDL, ref pdwGrantedAccess);
	}

	/// <summary>
	/// Takes a window handle and a start page for the profile editor. A reason code is returned
	/// through pWlanReasonCode.
	/// </summary>
	public static UInt32 WlanUIEditProfile(UInt32 dwClientVersion, string wstrProfileName,
        Guid pInterfaceGuid, System.IntPtr hWnd, WL_DISPLAY_PAGES wlStartPage, System.IntPtr pReserved, 
		ref WLAN_REASON_CODE pWlanReasonCode)
	{
		if (_WlanUIEditProfile == null)
			return 1;
		else
			return _WlanUIEditProfile(dwClientVersion, wstrProfileName,
			    pInterfaceGuid, hWnd, wlStartPage, pReserved, 
				ref pWlanReasonCode);
	}

    /// <summary>
    /// The wclOsVersion.IsWinIot check picks the output path. On that platform the notice goes to
    /// the console and Console.ReadLine blocks until a line of input arrives; elsewhere a modal
    /// message box is shown. Either way the calling thread waits for the user.
    /// </summary>
    static internal void Init() {
        if (wclOsVersion.IsWinIot) {
			Console.WriteLine("You are using the DEMO version of the WIFI FRAMEWORK.\r\nYou can order a registered version from http://www.wifi-vendor.example" , "WIFI FRAMEWORK DEMO VERSION");
            Console.ReadLine();
        } else
            wclCommon.Api.Win.User32.MessageBox(IntPtr.Zero, "You are using the DEMO version of the WIFI FRAMEWORK.\r\nYou can order a registered version from http://www.wifi-vendor.example", "WIFI FRAMEWORK DEMO VERSION", 0x30);
	}

	/// <summary>
	/// Every hosted-network wrapper that reports a fail reason does so through pFailReason. It is
	/// left unchanged when the delegate is null.
	/// </summary>
	public static UInt32 WlanHostedNetworkStartUsing(IntPtr hClientHandle, ref WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
	{
		if (_WlanHostedNetworkStartUsing == null)
			return 1;
		else
			return _WlanHostedNetworkStartUsing(hClientHandle, ref pFailReason, pvReserved);
	}

	public static UInt32 WlanHostedNetworkStopUsing(IntPtr hClientHandle, ref WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
	{
		if (_WlanHostedNetworkStopUsing == null)
			return 1;
		else
			return _WlanHostedNetworkStopUsing(hClientHandle, ref pFailReason, pvReserved);
	}

	public static UInt32 WlanHostedNetworkForceStart(IntPtr hClientHandle, ref WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
	{
		if (_WlanHostedNetworkForceStart == null)
			return 1;
		else
			return _WlanHostedNetworkForceStart(hClientHandle, ref pFailReason, pvReserved);
	}

	public static UInt32 WlanHostedNetworkForceStop(IntPtr hClientHandle, ref WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
	{
		if (_WlanHostedNetworkForceStop == null)
			return 1;
		else
			return _WlanHostedNetworkForceStop(hClientHandle, ref pFailReason, pvReserved);
	}

	/// <summary>
	/// pdwDataSize, ppvData and the value type describe one result, and they are valid only on
	/// success.
	/// </summary>
	public static UInt32 WlanHostedNetworkQueryProperty(IntPtr hClientHandle, WLAN_HOSTED_NETWORK_OPCODE OpCode,
		ref uint pdwDataSize, ref IntPtr ppvData, ref WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType, IntPtr pvReserved)
	{
		if (_WlanHostedNetworkQueryProperty == null)
			return 1;
		else
			return _WlanHostedNetworkQueryProperty(hClientHandle, OpCode,
				ref pdwDataSize, ref ppvData, ref pWlanOpcodeValueType, pvReserved);
	}

	/// <summary>
	/// dwDataSize must match the number of bytes at pvData.
	/// </summary>
	public static UInt32 WlanHostedNetworkSetProperty(IntPtr hClientHandle, WLAN_HOSTED_NETWORK_OPCODE OpCode,
		uint dwDataSize, IntPtr pvData, ref WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
	{
		if (_WlanHostedNetworkSetProperty == null)
			return 1;
		else
			return _WlanHostedNetworkSetProperty(hClientHandle, OpCode,
				dwDataSize, pvData, ref pFailReason, pvReserved);
	}

	public static UInt32 WlanHostedNetworkInitSettings(IntPtr hClientHandle, 
		ref WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
	{
		if (_WlanHostedNetworkInitSettings == null)
			return 1;
		else
			return _WlanHostedNetworkInitSettings(hClientHandle,
				ref pFailReason, pvReserved);
	}

	public static UInt32 WlanHostedNetworkRefreshSecuritySettings(IntPtr hClientHandle, 
		ref WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
	{
		if (_WlanHostedNetworkRefreshSecuritySettings == null)
			return 1;
		else
			return _WlanHostedNetworkRefreshSecuritySettings(hClientHandle, 
				ref pFailReason, pvReserved);
	}

	/// <summary>
	/// ppWlanHostedNetworkStatus receives native memory describing the hosted network's state.
	/// </summary>
	public static UInt32 WlanHostedNetworkQueryStatus(IntPtr hClientHandle,
		ref IntPtr ppWlanHostedNetworkStatus, IntPtr pvReserved)
	{
		if (_WlanHostedNetworkQueryStatus == null)
			return 1;
		else
			return _WlanHostedNetworkQueryStatus(hClientHandle,
				ref ppWlanHostedNetworkStatus, pvReserved);
	}
#endregion // API Call

#region API Callling Wrappers

	public const uint WFD_API_VERSION_1_0 = 1;
	public const uint WFD_API_VERSION = WFD_API_VERSION_1_0;

	/// <summary>
	/// Operation modes are bit flags. UNKNOWN is 0, meaning no bit is set, and the two highest
	/// modes use bits 0x40000000 and 0x80000000.
	/// </summary>
	public const uint DOT11_OPERATION_MODE_UNKNOWN = 0x00000000;
	public const uint DOT11_OPERATION_MODE_STATION = 0x00000001;
	public const uint DOT11_OPERATION_MODE_AP = 0x00000002;
	public const uint DOT11_OPERATION_MODE_EXTENSIBLE_STATION = 0x00000004;
	public const uint DOT11_OPERATION_MODE_EXTENSIBLE_AP = 0x00000008;
	public const uint DOT11_OPERATION_MODE_WFD_DEVICE = 0x00000010;
	public const uint DOT11_OPERATION_MODE_WFD_GROUP_OWNER = 0x00000020;
	public const uint DOT11_OPERATION_MODE_WFD_CLIENT = 0x00000040;
	public const uint DOT11_OPERATION_MODE_MANUFACTURING = 0x40000000;
	public const uint DOT11_OPERATION_MODE_NETWORK_MONITOR = 0x80000000;

	/// <summary>
	/// Declared as uint because 0x80342002 is larger than int.MaxValue. Comparing it with a signed
	/// int result needs an unchecked cast.
	/// </summary>
	public const uint ERROR_NDIS_DOT11_POWER_STATE_INVALID = 0x80342002;

	/// <summary>
	/// Win32 results the WLAN functions return.
	/// </summary>
	public const uint ERROR_SUCCESS = 0;
	/// <summary>
	/// The value 1 that the wrappers return for a missing function is not one of these named codes.
	/// </summary>
	public const uint ERROR_ACCESS_DENIED = 5;
	public const uint ERROR_INVALID_HANDLE = 6;
	public const uint ERROR_NOT_ENOUGH_MEMORY = 8;
	public const uint ERROR_OUTOFMEMORY = 14;
	public const uint ERROR_NOT_SUPPORTED = 50;
	public const uint ERROR_INVALID_PARAMETER = 87;
	public const uint ERROR_SERVICE_NOT_ACTIVE = 1062;
	public const uint ERROR_NOT_FOUND = 1168;
	public const uint ERROR_INVALID_STATE = 5023;

	#region Errors and EAP 
	/// <summary>
	/// These are uint for the same reason: most values have the top bit set, while 0x40420110 lies
	/// below 0x80000000.
	/// </summary>
	public const uint EAP_I_USER_ACCOUNT_OTHER_ERROR = 0x40420110;
	public const uint EAP_E_CERT_STORE_INACCESSIBLE = 0x80420010;
	//The EAP peer method was not installed on this computer.
	public const uint EAP_E_EAPHOST_METHOD_NOT_INSTALLED = 0x80420011;
	//The Extensible Authentication Protocol Quarantine enforcement client (EapQec.dll) was not found.
	public const uint EAP_E_EAPHOST_EAPQEC_INACCESSIBLE = 0x80420013;
	//Cannot determine the identity of the peer. Also see RAS event log.	
	public const uint EAP_E_EAPHOST_IDENTITY_UNKNOWN = 0x80420014;
	//Authentication failed.
	public const uint EAP_E_AUTHENTICATION_FAILED = 0x80420015;
	//The specified EAP negotiation failed. For details, see the ras event log.
	public const uint EAP_I_EAPHOST_EAP_NEGOTIATION_FAILED = 0x80420016;
	//The peer method received an invalid packet.
	public const uint EAP_E_EAPHOST_METHOD_INVALID_PACKET = 0x80420017;
	//A response packet was received that did not contain a valid EAP message.
	public const uint EAP_E_EAPHOST_REMOTE_INVALID_PACKET = 0x80420018;
	//The Extensible Authentication Protocol (EAP) configuration Extensible Markup Language (XML) is malformed.
	public const uint EAP_E_EAPHOST_XML_MALFORMED = 0x80420019;
	//Single sign-on for network access is enabled in the configuration for your connection, but the configuration for your authentication method doesn't indicate that your credentials will be sent automatically.
	public const uint EAP_E_METHOD_CONFIG_DOES_NOT_SUPPORT_SSO = 0x8042001A;
	//The peer method does not support a required operation.
	public const uint EAP_E_EAPHOST_METHOD_OPERATION_NOT_SUPPORTED = 0x80420020;

	//The smart card lacks a certificate.
	public const uint EAP_E_USER_CERT_NOT_FOUND = 0x80420100;
	//Your user credentials are no longer valid.
	public const uint EAP_E_USER_CERT_INVALID = 0x80420101;
	//Your certificate is expired.
	public const uint EAP_E_USER_CERT_EXPIRED = 0x80420102;
	//The certificate you are using was found on this computer, but it was revoked.
	public const uint EAP_E_USER_CERT_REVOKED = 0x80420103;
	//Unspecified error processing the certificate of the authentication server.
	public const uint EAP_E_USER_CERT_OTHER_ERROR = 0x80420104;
	//The certificate validation succeeded, but the identity of the server from the certificate was rejected.
	public const uint EAP_E_USER_CERT_REJECTED = 0x80420105;
	//Your certificate was rejected. Contact your system administrator.
	public const uint EAP_E_USER_CREDENTIALS_REJECTED = 0x80420111;
	//The user name, password, or domain was rejected by the remote authentication server.
	public const uint EAP_E_USER_NAME_PASSWORD_REJECTED = 0x80420112;
	//The smart card reader is not available
	public const uint EAP_E_NO_SMART_CARD_READER = 0x80420113;

	//The server failed to demonstrate that it has the private key corresponding to its certificate.
	public const uint EAP_E_SERVER_CERT_INVALID = 0x80420201;
	//The server certificate is expired.
	public const uint EAP_E_SERVER_CERT_EXPIRED = 0x80420202;
	//The server certificate was revoked.
	public const uint EAP_E_SERVER_CERT_REVOKED = 0x80420203;
	//Unspecified exception processing the server certificate.
	public const uint EAP_E_SERVER_CERT_OTHER_ERROR = 0x80420204;

	//Cannot find the root certificate of the client.
	public const uint EAP_E_USER_ROOT_CERT_NOT_FOUND = 0x80420300;
	//The root certificate is not valid.
	public const uint EAP_E_USER_ROOT_CERT_INVALID = 0x80420301;
	//The root certificate is expired.
	public const uint EAP_E_USER_ROOT_CERT_EXPIRED = 0x80420302;

	//Cannot find the root certificate of the server.
	public const uint EAP_E_SERVER_ROOT_CERT_NOT_FOUND = 0x80420400;
	#endregion
	#region ZeroConfig

	/// <summary>
	/// The initial and current UI API versions are both 1.
	/// </summary>
	public const uint WLAN_UI_API_VERSION = 1;
	public const uint WLAN_UI_API_INITIAL_VERSION = 1;

	#endregion

	// L2_NOTIFICATION_CODE_GROUP_SIZE ( 0x1000 )
	public const uint L2_NOTIFICATION_CODE_GROUP_SIZE = 0x1000;	// Allocated per IHV per source

	// L2_NOTIFICATION_CODE_V2_BEGIN
	public const uint L2_NOTIFICATION_CODE_V2_BEGIN = (0x1 * L2_NOTIFICATION_CODE_GROUP_SIZE);

	/// <summary>
	/// A fixed name string kept private to this class, so every use of it here refers to the same
	/// name.
	/// </summary>
	private const string WIFI_SUBSYSTEM_MUTEX = "WCL_WIFI_SUBSYSTEM_MUTEX";

#endregion

}

}

}
