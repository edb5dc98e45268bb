/*
 * Declares COM interop bindings for the Windows Network List Manager: constants, enums,
 * fixed-layout structs and interface definitions whose member order mirrors the native vtables. A
 * caller can create NetworkListManagerClass and use it as INetworkListManager. From there,
 * GetNetworks or GetNetworkConnections yields IEnumNetworks or IEnumNetworkConnections, which hand
 * out INetwork and INetworkConnection objects that point back at each other. Cost queries go
 * through INetworkCostManager and INetworkConnectionCost and fill NLM_DATAPLAN_STATUS, while the
 * interfaces named Events give the callback shapes a sink implements to receive change notices.
 * Every method keeps PreserveSig, so it returns the HRESULT as an int instead of throwing, and
 * callers must check that result before trusting any out value.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;

namespace tordeVo.Api
{
	/// <summary>
	///   https://msdn.microsoft.com/en-us/library/windows/desktop/aa366905%28v=vs.85%29.aspx
	/// </summary>
	internal static class Nlm
	{
		/// <summary>
		/// Upper bound on the number of entries in the destination list passed to
		/// INetworkCostManager.SetDestinationAddresses.
		/// </summary>
		private const uint NLM_MAX_ADDRESS_LIST_SIZE = 10;
		/// <summary>
		/// All-ones value (uint.MaxValue) that a data plan field holds when its value is unknown;
		/// compare fields such as DataLimitInMegabytes against it before using them as numbers.
		/// </summary>
		private const uint NLM_UNKNOWN_DATAPLAN_STATUS = 0xFFFFFFFF;

		/// <summary>
		/// A count of characters, not bytes, for the inline profile name in
		/// NLM_SIMULATED_PROFILE_INFO; under CharSet.Unicode that is 512 bytes.
		/// </summary>
		private const UInt16 MAX_PROFILENAME_LENGTH = 256;

		/// <summary>
		/// Two 32-bit halves of one 64-bit count of 100-nanosecond ticks; rebuild it as
		/// ((ulong)dwHighDateTime &lt;&lt; 32) | dwLowDateTime, so high 1 and low 5 give
		/// 4294967301. Keeping two uints means the struct needs only 4-byte alignment inside the
		/// Pack = 4 structs that embed it.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct _FILETIME
		{
			[MarshalAs(UnmanagedType.U4)]
			public uint dwLowDateTime;
			[MarshalAs(UnmanagedType.U4)]
			public uint dwHighDateTime;
		}

		/// <summary>
		/// Fixed 128-byte buffer holding a socket address; Pack = 1 with the inline ByValArray
		/// keeps the native size at exactly 128 bytes, so data must hold 128 elements whenever the
		/// struct is marshaled in.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 1)]
		public struct NLM_SOCKADDR
		{
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 128, ArraySubType = UnmanagedType.U1)]
			public byte[] data;
		}

		/// <summary>
		/// ALL is the bitwise OR of the other two: 0x01 | 0x02 = 0x03.
		/// </summary>
		public enum NLM_ENUM_NETWORK : uint
		{
			NLM_ENUM_NETWORK_CONNECTED    = 0x01,
			NLM_ENUM_NETWORK_DISCONNECTED = 0x02,
			NLM_ENUM_NETWORK_ALL          = 0x03
		}

		/// <summary>
		/// Passed to INetwork.SetCategory and read back by GetCategory as a plain 32-bit value.
		/// </summary>
		public enum NLM_NETWORK_CATEGORY : uint
		{
			NLM_NETWORK_CATEGORY_PUBLIC               = 0x00,
			NLM_NETWORK_CATEGORY_PRIVATE              = 0x01,
			NLM_NETWORK_CATEGORY_DOMAIN_AUTHENTICATED = 0x02
		}

		public enum NLM_NETWORK_CLASS : uint
		{
			NLM_NETWORK_IDENTIFYING  = 0x00000001,
			NLM_NETWORK_IDENTIFIED   = 0x00000002,
			NLM_NETWORK_UNIDENTIFIED = 0x00000003
		}

		public enum NLM_DOMAIN_TYPE : uint
		{
			NLM_DOMAIN_TYPE_NON_DOMAIN_NETWORK       = 0x00000000,
			NLM_DOMAIN_TYPE_DOMAIN_NETWORK           = 0x00000001,
			NLM_DOMAIN_TYPE_DOMAIN_AUTHENTICATED     = 0x00000002
		}

		/// <summary>
		/// Bit flags that combine, with DISCONNECTED being the absence of every bit. For example,
		/// IPV4_INTERNET | IPV6_LOCALNETWORK is 0x40 | 0x200 = 0x240, so test one flag with (value
		/// &amp; flag) != 0 rather than with equality.
		/// </summary>
		public enum NLM_CONNECTIVITY : uint
		{
			NLM_CONNECTIVITY_DISCONNECTED        = 0,
			NLM_CONNECTIVITY_IPV4_NOTRAFFIC      = 0x00000001,
			NLM_CONNECTIVITY_IPV6_NOTRAFFIC      = 0x00000002,
			NLM_CONNECTIVITY_IPV4_SUBNET         = 0x00000010,
			NLM_CONNECTIVITY_IPV4_LOCALNETWORK   = 0x00000020,
			NLM_CONNECTIVITY_IPV4_INTERNET       = 0x00000040,
			NLM_CONNECTIVITY_IPV6_SUBNET         = 0x00000100,
			NLM_CONNECTIVITY_IPV6_LOCALNETWORK   = 0x00000200,
			NLM_CONNECTIVITY_IPV6_INTERNET       = 0x00000400
		}

		/// <summary>
		/// Separate bits that may be set together, e.g. PROXIED | CORPORATE = 0x06.
		/// </summary>
		public enum NLM_INTERNET_CONNECTIVITY : uint
		{
			NLM_INTERNET_CONNECTIVITY_WEBHIJACK  = 0x00000001,
			NLM_INTERNET_CONNECTIVITY_PROXIED    = 0x00000002,
			NLM_INTERNET_CONNECTIVITY_CORPORATE  = 0x00000004
		}

		/// <summary>
		/// The low values name the cost type and the values from 0x00010000 up are flags added on
		/// top, so GetCost can report VARIABLE | ROAMING as 0x00040004; mask the value before
		/// comparing it with a single member.
		/// </summary>
		public enum NLM_CONNECTION_COST : uint
		{
			NLM_CONNECTION_COST_UNKNOWN              = 0x00000000,
			NLM_CONNECTION_COST_UNRESTRICTED         = 0x00000001,
			NLM_CONNECTION_COST_FIXED                = 0x00000002,
			NLM_CONNECTION_COST_VARIABLE             = 0x00000004,
			NLM_CONNECTION_COST_OVERDATALIMIT        = 0x00010000,
			NLM_CONNECTION_COST_CONGESTED            = 0x00020000,
			NLM_CONNECTION_COST_ROAMING              = 0x00040000,
			NLM_CONNECTION_COST_APPROACHINGDATALIMIT = 0x00080000
		}

		/// <summary>
		/// Pack = 4 places the 4-byte UsageInMegabytes directly before the 8-byte FILETIME with no
		/// gap, 12 bytes in all.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct NLM_USAGE_DATA
		{
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 UsageInMegabytes;
			public _FILETIME LastSyncTime;
		}

		/// <summary>
		/// With Pack = 4 and every field 4-byte aligned, the layout has no padding: 16 (Guid) + 12
		/// (usage) + 3×4 + 8 (FILETIME) + 4 + 4 = 56 bytes. That size must match what the native
		/// side writes through the out parameter.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4)]
		public struct NLM_DATAPLAN_STATUS
		{
			public Guid InterfaceGuid;
			public NLM_USAGE_DATA UsageData;
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 DataLimitInMegabytes;
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 InboundBandwidthInKbps;
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 OutboundBandwidthInKbps;
			public _FILETIME NextBillingCycle;
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 MaxTransferSizeInMegabytes;
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 Reserved;
		}

		/// <summary>
		/// CharSet.Unicode makes ProfileName an inline 256-character UTF-16 array of 512 bytes,
		/// followed by three 4-byte values for a total of 524. The marshaler truncates a longer
		/// name so that a terminator still fits.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 4, CharSet = CharSet.Unicode)]
		public struct NLM_SIMULATED_PROFILE_INFO
		{
			[MarshalAs(UnmanagedType.ByValTStr, SizeConst = MAX_PROFILENAME_LENGTH)]
			public string ProfileName;
			[MarshalAs(UnmanagedType.U4)]
			public NLM_CONNECTION_COST cost;
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 UsageInMegabytes;
			[MarshalAs(UnmanagedType.U4)]
			public UInt32 DataLimitInMegabytes;
		}

		/// <summary>
		/// These flags may arrive combined, e.g. NAME | ICON = 12.
		/// </summary>
		public enum NLM_NETWORK_PROPERTY_CHANGE : uint
		{
			NLM_NETWORK_PROPERTY_CHANGE_CONNECTION     = 1,
			NLM_NETWORK_PROPERTY_CHANGE_DESCRIPTION    = 2,
			NLM_NETWORK_PROPERTY_CHANGE_NAME           = 4,
			NLM_NETWORK_PROPERTY_CHANGE_ICON           = 8,
			NLM_NETWORK_PROPERTY_CHANGE_CATEGORY_VALUE = 16
		}

		public enum NLM_CONNECTION_PROPERTY_CHANGE : uint
		{
			NLM_CONNECTION_PROPERTY_CHANGE_AUTHENTICATION = 1
		}

		/// <summary>
		/// In every ComImport interface here, the method order is the vtable slot order. Calls bind
		/// by slot, not by name, so reordering, inserting or removing a member would invoke a
		/// different native method. GetCost yields a raw uint to be read as NLM_CONNECTION_COST
		/// flags.
		/// </summary>
		[ComImport]
		[Guid("DCB0000a-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface INetworkConnectionCost
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetCost([MarshalAs(UnmanagedType.U4)] out uint pCost);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetDataPlanStatus(out NLM_DATAPLAN_STATUS pDataPlanStatus);
		}

		/// <summary>
		/// Declared dual, so the IDispatch slots come before these members; get__NewEnum is the
		/// automation-style enumerator entry.
		/// </summary>
		[ComImport]
		[Guid("DCB00003-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsDual)]
		public interface IEnumNetworks
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int get__NewEnum([MarshalAs(UnmanagedType.Interface)] out IEnumVARIANT ppEnumVar);
			/// <summary>
			/// rgelt is a single out reference, so pass celt = 1. Following the COM enumerator
			/// convention, the method returns 0 when it filled the request and 1 when fewer items
			/// remained, with pceltFetched giving the count, so loop until the result is not 0 or
			/// pceltFetched is 0.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int Next(
				[In][MarshalAs(UnmanagedType.U4)] UInt32 celt,
				[MarshalAs(UnmanagedType.Interface)] out INetwork rgelt,
				[In][Out][MarshalAs(UnmanagedType.U4)] ref UInt32 pceltFetched);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int Skip(
				[In][MarshalAs(UnmanagedType.U4)] UInt32 celt);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int Reset();
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int Clone(
				[MarshalAs(UnmanagedType.Interface)] out IEnumNetworks ppEnumNetwork);
		}

		[ComImport]
		[Guid("DCB00006-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsDual)]
		public interface IEnumNetworkConnections
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int get__NewEnum([MarshalAs(UnmanagedType.Interface)] out IEnumVARIANT ppEnumVar);
			/// <summary>
			/// Same contract as IEnumNetworks.Next, yielding INetworkConnection objects one at a
			/// time.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int Next(
				[In][MarshalAs(UnmanagedType.U4)] UInt32 celt,
				[MarshalAs(UnmanagedType.Interface)] out INetworkConnection rgelt,
				[In][Out][MarshalAs(UnmanagedType.U4)] ref UInt32 pceltFetched);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int Skip(
				[In][MarshalAs(UnmanagedType.U4)] UInt32 celt);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int Reset();
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int Clone(
				[MarshalAs(UnmanagedType.Interface)] out IEnumNetworkConnections ppEnumNetwork);
		}

		/// <summary>
		/// Callback shape: an implementing class receives newCost as raw NLM_CONNECTION_COST bits
		/// for the connection named by connectionId, and its int result goes back to the caller as
		/// an HRESULT.
		/// </summary>
		[ComImport]
		[Guid("DCB0000b-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface INetworkConnectionCostEvents
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int ConnectionCostChanged(
				[In] Guid connectionId,
				[In][MarshalAs(UnmanagedType.U4)] uint newCost);
			/// <summary>
			/// Carries only the Guid; the new figures have to be read again through
			/// GetDataPlanStatus.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int ConnectionDataPlanStatusChanged(
				[In] Guid connectionId);
		}

		[ComImport]
		[Guid("DCB00007-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface INetworkConnectionEvents
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int NetworkConnectionConnectivityChanged(
				[In] Guid connectionId,
				[In][MarshalAs(UnmanagedType.U4)] NLM_CONNECTIVITY newConnectivity);
			/// <summary>
			/// Reports which connection property changed as NLM_CONNECTION_PROPERTY_CHANGE bits.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int NetworkConnectionPropertyChanged(
				[In] Guid connectionId,
				[In][MarshalAs(UnmanagedType.U4)] NLM_CONNECTION_PROPERTY_CHANGE flags);
		}

		[ComImport]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		[Guid("DCB00008-570F-4A9B-8D69-199FDBA5723B")]
		public interface INetworkCostManager
		{
			/// <summary>
			/// pDestIPAddr selects the destination whose route is priced; with [In] ref the
			/// 128-byte buffer is copied in and not written back.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetCost(
				[MarshalAs(UnmanagedType.U4)] out uint pCost,
				[In] ref NLM_SOCKADDR pDestIPAddr);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetDataPlanStatus(
				out NLM_DATAPLAN_STATUS pDataPlanStatus,
				[In] ref NLM_SOCKADDR pDestIPAddr);

			/// <summary>
			/// length counts the address entries and bAppend, marshaled as VARIANT_BOOL, chooses
			/// between adding to or replacing the current list; NLM_MAX_ADDRESS_LIST_SIZE is the
			/// limit.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int SetDestinationAddresses(
				[In][MarshalAs(UnmanagedType.U4)] uint length,
				[In] ref NLM_SOCKADDR pDestIPAddrList,
				[In][MarshalAs(UnmanagedType.VariantBool)] bool bAppend);
		}

		/// <summary>
		/// Sink shape for per-destination cost notices; the destination arrives as the same
		/// 128-byte NLM_SOCKADDR buffer.
		/// </summary>
		[ComImport]
		[Guid("DCB00009-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface INetworkCostManagerEvents
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int CostChanged(
				[In][MarshalAs(UnmanagedType.U4)] uint newCost,
				[In] ref NLM_SOCKADDR pDestAddr);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int DataPlanStatusChanged(
				[In] ref NLM_SOCKADDR pDestAddr);
		}

		[ComImport]
		[Guid("DCB00002-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsDual)]
		public interface INetwork
		{
			/// <summary>
			/// BStr out parameters are freed by the marshaler after it copies them into a managed
			/// string.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetName(
				[MarshalAs(UnmanagedType.BStr)] out String pszNetworkName);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int SetName(
				[In][MarshalAs(UnmanagedType.BStr)] String szNetworkNewName);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetDescription(
				[MarshalAs(UnmanagedType.BStr)] out String pszDescription);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int SetDescription(
				[In][MarshalAs(UnmanagedType.BStr)] String szDescription);

			/// <summary>
			/// This Guid is the key that INetworkListManager.GetNetwork and the INetworkEvents
			/// callbacks use.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetNetworkId(
				out Guid pgdGuidNetworkId);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetDomainType(
				[MarshalAs(UnmanagedType.U4)] out NLM_DOMAIN_TYPE pNetworkType);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetNetworkConnections(
				[MarshalAs(UnmanagedType.Interface)] out IEnumNetworkConnections ppEnumNetworkConnection);

			/// <summary>
			/// The four outs are the low and high halves of two FILETIME values, time created and
			/// then time connected, combined the same way as _FILETIME.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetTimeCreatedAndConnected(
				[MarshalAs(UnmanagedType.U4)] out uint pdwLowDateTimeCreated,
				[MarshalAs(UnmanagedType.U4)] out uint pdwHighDateTimeCreated,
				[MarshalAs(UnmanagedType.U4)] out uint pdwLowDateTimeConnected,
				[MarshalAs(UnmanagedType.U4)] out uint pdwHighDateTimeConnected);

			/// <summary>
			/// VariantBool maps the native VARIANT_BOOL (-1 for true, 0 for false) onto bool.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int get_IsConnectedToInternet(
				[MarshalAs(UnmanagedType.VariantBool)] out bool pbIsConnected);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int get_IsConnected(
				[MarshalAs(UnmanagedType.VariantBool)] out bool pbIsConnected);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetConnectivity(
				[MarshalAs(UnmanagedType.U4)] out NLM_CONNECTIVITY pConnectivity);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetCategory(
				[MarshalAs(UnmanagedType.U4)] out NLM_NETWORK_CATEGORY pCategory);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int SetCategory(
				[In][MarshalAs(UnmanagedType.U4)] NLM_NETWORK_CATEGORY NewCategory);
		}

		/// <summary>
		/// GetNetwork returns the network this connection belongs to, the reverse of
		/// INetwork.GetNetworkConnections.
		/// </summary>
		[ComImport]
		[Guid("DCB00005-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsDual)]
		public interface INetworkConnection
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetNetwork(
				[MarshalAs(UnmanagedType.Interface)] out INetwork ppNetwork);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int get_IsConnectedToInternet(
				[MarshalAs(UnmanagedType.VariantBool)] out bool pbIsConnected);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int get_IsConnected(
				[MarshalAs(UnmanagedType.VariantBool)] out bool pbIsConnected);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetConnectivity(
				[MarshalAs(UnmanagedType.U4)] out NLM_CONNECTIVITY pConnectivity);

			/// <summary>
			/// The connection Guid matches the connectionId received in INetworkConnectionEvents
			/// and INetworkConnectionCostEvents, and can be passed to
			/// INetworkListManager.GetNetworkConnection.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetConnectionId(
				out Guid pgdConnectionId);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetAdapterId(
				out Guid pgdAdapterId);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetDomainType(
				[MarshalAs(UnmanagedType.U4)] out NLM_DOMAIN_TYPE pDomainType);
		}

		/// <summary>
		/// networkId matches the Guid from INetwork.GetNetworkId, so a sink can look the network up
		/// again with INetworkListManager.GetNetwork.
		/// </summary>
		[ComImport]
		[Guid("DCB00004-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface INetworkEvents
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int NetworkAdded(
				[In] Guid networkId);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int NetworkDeleted(
				[In] Guid networkId);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int NetworkConnectivityChanged(
				[In] Guid networkId,
				[In][MarshalAs(UnmanagedType.U4)] NLM_CONNECTIVITY newConnectivity);

			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int NetworkPropertyChanged(
				[In] Guid networkId,
				[In][MarshalAs(UnmanagedType.U4)] NLM_NETWORK_PROPERTY_CHANGE flags);
		}

		/// <summary>
		///   The Network List Manager COM class of Windows; creating it gives its INetworkListManager.
		/// </summary>
		[ComImport]
		[Guid("DCB00C01-570F-4A9B-8D69-199FDBA5723B")]
		[ClassInterface(ClassInterfaceType.None)]
		public class NetworkListManagerClass
		{
		}

		/// <summary>
		/// Entry point: GetNetworks takes an NLM_ENUM_NETWORK filter, GetNetwork and
		/// GetNetworkConnection look up by Guid, and the connectivity getters summarise all
		/// networks together.
		/// </summary>
		[ComImport]
		[Guid("DCB00000-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsDual)]
		public interface INetworkListManager
		{
			// INetworkListManager methods
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetNetworks (
				[In][MarshalAs(UnmanagedType.U4)] NLM_ENUM_NETWORK Flags,
				[MarshalAs(UnmanagedType.Interface)] out IEnumNetworks ppEnumNetwork);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetNetwork(
				[In] Guid gdNetworkId,
				[MarshalAs(UnmanagedType.Interface)] out INetwork ppNetwork);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetNetworkConnections(
				[MarshalAs(UnmanagedType.Interface)] out IEnumNetworkConnections ppEnum);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetNetworkConnection(
				[In] Guid gdNetworkConnectionId,
				[MarshalAs(UnmanagedType.Interface)] out INetworkConnection ppNetworkConnection);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int get_IsConnectedToInternet(
				[MarshalAs(UnmanagedType.VariantBool)] out bool pbIsConnected);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int get_IsConnected(
				[MarshalAs(UnmanagedType.VariantBool)] out bool pbIsConnected);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int GetConnectivity(
				[MarshalAs(UnmanagedType.U4)] out NLM_CONNECTIVITY pConnectivity);
			/// <summary>
			/// The profile struct is passed by reference and copied in only;
			/// ClearSimulatedProfileInfo removes what this call set.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int SetSimulatedProfileInfo(
				[In] ref NLM_SIMULATED_PROFILE_INFO pSimulatedInfo);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int ClearSimulatedProfileInfo();
		}

		/// <summary>
		/// The sink receives the combined NLM_CONNECTIVITY bits for all networks, so test
		/// individual flags rather than the whole value.
		/// </summary>
		[ComImport]
		[Guid("DCB00001-570F-4A9B-8D69-199FDBA5723B")]
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface INetworkListManagerEvents
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			[return: MarshalAs(UnmanagedType.I4)]
			int ConnectivityChanged([In][MarshalAs(UnmanagedType.U4)] NLM_CONNECTIVITY newConnectivity);
		}
	}
}
