/*
 * Declares COM interop for Windows Runtime networking: runtime class name strings, plus interfaces
 * for NetworkInformation statics and the tethering (mobile hotspot) types. The tethering types
 * chain together. The manager statics turn a network account id into a manager. The manager reads
 * the client counts, reads and sets the access point configuration, and starts or stops tethering
 * through async operations. A client manager returns a vector view whose items are tethering
 * clients with a MAC address and host names. All calls return HRESULTs, and strings and several
 * results move as raw handles.
 */
using System;
using System.Runtime.InteropServices;

using wclCommon.wclWinRT;

namespace tordeVo {
    internal static partial class wclWinRtWfd {

      // Runtime class names
      // -------------------------------------------------------------------------

      public const string WiFiDirectAdvertisementPublisherName = "Windows.Devices.WiFiDirect.WiFiDirectAdvertisementPublisher";
      /// <summary>
      /// Each constant is a full runtime class name, and the runtime matches it as an exact string.
      /// A wrong name therefore shows up only as a failure at run time, not at compile time.
      /// </summary>
      public const string WiFiDirectConnectionListenerName = "Windows.Devices.WiFiDirect.WiFiDirectConnectionListener";
      public const string WiFiDirectDeviceName = "Windows.Devices.WiFiDirect.WiFiDirectDevice";
      public const string WiFiDirectInformationElementName = "Windows.Devices.WiFiDirect.WiFiDirectInformationElement";
      public const string WiFiDirectConnectionParametersName = "Windows.Devices.WiFiDirect.WiFiDirectConnectionParameters";
      public const string NetworkOperatorTetheringManagerName = "Windows.Networking.NetworkOperators.NetworkOperatorTetheringManager";
      public const string NetworkInformationName = "Windows.Networking.Connectivity.NetworkInformation";

      // Interfaces
      // -------------------------------------------------------------------------

      [ComImport]
      [Guid("5074F851-950D-4165-9C15-365619481EEA")]
      [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
      public interface INetworkInformationStatics {
        /// <summary>
        /// The first three methods fill the IInspectable slots that follow IUnknown. Because the
        /// interface is declared IUnknown-based, listing them by hand keeps every later method at
        /// its native vtable slot. For that reason no method in any interface here may be
        /// reordered, removed or inserted. PreserveSig returns the HRESULT as Int32 instead of
        /// throwing, so each caller must check it.
        /// </summary>
        [PreserveSig]
        Int32 GetIids(out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
        /// <summary>
        /// The out value is an HSTRING handle that the caller owns and must free after use.
        /// </summary>
        [PreserveSig]
        Int32 GetRuntimeClassName(out IntPtr className);
        [PreserveSig]
        Int32 GetTrustLevel(out wclCommon.wclWinRT.TrustLevel trust);
        /// <summary>
        /// The result comes back as a bare pointer, so no runtime callable wrapper manages its
        /// reference count; the receiver must release it.
        /// </summary>
        [PreserveSig]
        Int32 GetConnectionProfiles(out IntPtr value);
        /// <summary>
        /// Unlike the IntPtr outputs, this result is marshalled into a managed interface wrapper.
        /// </summary>
        [PreserveSig]
        Int32 GetInternetConnectionProfile([MarshalAs(UnmanagedType.Interface)] out wclCommon.wclWinRT.IConnectionProfile value);
        [PreserveSig]
        Int32 GetLanIdentifiers(out IntPtr value);
        [PreserveSig]
        Int32 GetHostNames(out IntPtr value);
        /// <summary>
        /// Both the uri and the returned async operation cross as raw pointers with no managed
        /// wrapper.
        /// </summary>
        [PreserveSig]
        Int32 GetProxyConfigurationAsync([In]IntPtr uri, out IntPtr value);
        [PreserveSig]
        Int32 GetSortedEndpointPairs([In]IntPtr destinationList, [In]UInt32 sortOptions, out IntPtr value);
        /// <summary>
        /// The returned token is the only way to unregister. Without it, the handler stays
        /// registered until remove_NetworkStatusChanged gets that same token.
        /// </summary>
        [PreserveSig]
        Int32 add_NetworkStatusChanged([In]IntPtr networkStatusHandler, out EventRegistrationToken eventCookie);
        [PreserveSig]
        Int32 remove_NetworkStatusChanged([In]EventRegistrationToken eventCookie);
      }

      /// <summary>
      /// The SSID and passphrase are HSTRING handles. A get_ call hands a new handle to the caller
      /// to free, and a put_ call only reads the caller's handle.
      /// </summary>
      [ComImport]
      [Guid("0BCC0284-412E-403D-ACC6-B757E34774A4")]
      [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
      public interface INetworkOperatorTetheringAccessPointConfiguration {
        [PreserveSig]
        Int32 GetIids(out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
        [PreserveSig]
        Int32 GetRuntimeClassName(out IntPtr className);
        [PreserveSig]
        Int32 GetTrustLevel(out wclCommon.wclWinRT.TrustLevel trust);
        [PreserveSig]
        Int32 get_Ssid(out IntPtr value);
        [PreserveSig]
        Int32 put_Ssid([In] IntPtr value);
        [PreserveSig]
        Int32 get_Passphrase(out IntPtr value);
        [PreserveSig]
        Int32 put_Passphrase([In] IntPtr value);
      }

      [ComImport]
      [Guid("b1809142-7238-59a0-928b-74ab46fd64b6")]
      [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
      public interface INetworkOperatorTetheringAccessPointConfiguration2 {
        [PreserveSig]
        Int32 GetIids(out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
        [PreserveSig]
        Int32 GetRuntimeClassName(out IntPtr className);
        [PreserveSig]
        Int32 GetTrustLevel(out wclCommon.wclWinRT.TrustLevel trust);
        /// <summary>
        /// U1 matches the one-byte WinRT boolean. Default Boolean marshalling would read a
        /// four-byte BOOL instead.
        /// </summary>
        [PreserveSig]
        Int32 IsBandSupported([In]TetheringWiFiBand band, [MarshalAs(UnmanagedType.U1)] out Boolean result);
        /// <summary>
        /// This is the async twin of IsBandSupported; its operation delivers the same answer when
        /// it completes.
        /// </summary>
        [PreserveSig]
        Int32 IsBandSupportedAsync([In]TetheringWiFiBand band, [MarshalAs(UnmanagedType.Interface)] out wclCommon.wclWinRT.IBooleanAsyncOperation operation);
        /// <summary>
        /// The band enum is passed by value as its underlying integer.
        /// </summary>
        [PreserveSig]
        Int32 get_Band(out TetheringWiFiBand value);
        [PreserveSig]
        Int32 put_Band([In]TetheringWiFiBand value);
      }

      [ComImport]
      [Guid("709D254C-595F-4847-BB30-646935542918")]
      [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
      public interface INetworkOperatorTetheringClient {
        [PreserveSig]
        Int32 GetIids(out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
        [PreserveSig]
        Int32 GetRuntimeClassName(out IntPtr className);
        [PreserveSig]
        Int32 GetTrustLevel(out wclCommon.wclWinRT.TrustLevel trust);
        /// <summary>
        /// The MAC address comes back as an HSTRING handle that the caller must free.
        /// </summary>
        [PreserveSig]
        Int32 get_MacAddress(out IntPtr value);
        [PreserveSig]
        Int32 get_HostNames(
            [MarshalAs(UnmanagedType.Interface)] out IHostNameVectorView value
        );
      }

      [ComImport]
      [Guid("91B14016-8DCA-4225-BBED-EEF8B8D718D7")]
      [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
      public interface INetworkOperatorTetheringClientManager {
        [PreserveSig]
        Int32 GetIids(out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
        [PreserveSig]
        Int32 GetRuntimeClassName(out IntPtr className);
        [PreserveSig]
        Int32 GetTrustLevel(out wclCommon.wclWinRT.TrustLevel trust);
        /// <summary>
        /// The client list comes back as a read-only vector view, not as a managed collection.
        /// </summary>
        [PreserveSig]
        Int32 GetTetheringClients(
            [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringClientVectorView value
        );
      }

      [ComImport]
      [Guid("e21d6797-4ef6-553f-b7f9-5ed74bcebd7e")]
      [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
      public interface INetworkOperatorTetheringClientVectorView {
        [PreserveSig]
        Int32 GetIids(out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
        [PreserveSig]
        Int32 GetRuntimeClassName(out IntPtr className);
        [PreserveSig]
        Int32 GetTrustLevel(out wclCommon.wclWinRT.TrustLevel trust);
        /// <summary>
        /// Valid indexes run from 0 to size minus 1. For example, with get_Size reporting 3,
        /// indexes 0, 1 and 2 work, and index 3 returns a failure HRESULT.
        /// </summary>
        [PreserveSig]
        Int32 GetAt(
            [In] [MarshalAs(UnmanagedType.U4)] UInt32 index,
            [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringClient item);
        [PreserveSig]
        Int32 get_Size(
            [MarshalAs(UnmanagedType.U4)] out UInt32 size
        );
        /// <summary>
        /// The index output means something only when found is true.
        /// </summary>
        [PreserveSig]
        Int32 IndexOf(
            [In] [MarshalAs(UnmanagedType.Interface)] INetworkOperatorTetheringClient item,
            [MarshalAs(UnmanagedType.U4)] out UInt32 index,
            [MarshalAs(UnmanagedType.U1)] out Boolean found);
        /// <summary>
        /// This copies up to capacity entries, starting at startIndex, into items and reports the
        /// count in actual. Each copied entry is a raw interface pointer that carries a reference,
        /// which the caller must release.
        /// </summary>
        [PreserveSig]
        Int32 GetMany(
            [In] [MarshalAs(UnmanagedType.U4)] UInt32 startIndex,
            [In] [MarshalAs(UnmanagedType.U4)] UInt32 capacity,
            [In] [Out] [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysInt, SizeParamIndex = 1)] IntPtr[] items,
            [MarshalAs(UnmanagedType.U4)] out UInt32 actual);
      }

      [ComImport]
      [Guid("D45A8DA0-0E86-4D98-8BA4-DD70D4B764D3")]
      [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
      public interface INetworkOperatorTetheringManager {
        [PreserveSig]
        Int32 GetIids(out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
        [PreserveSig]
        Int32 GetRuntimeClassName(out IntPtr className);
        [PreserveSig]
        Int32 GetTrustLevel(out wclCommon.wclWinRT.TrustLevel trust);
        [PreserveSig]
        Int32 get_MaxClientCount(
            [MarshalAs(UnmanagedType.U4)] out UInt32 value
        );
        [PreserveSig]
        Int32 get_ClientCount(
            [MarshalAs(UnmanagedType.U4)] out UInt32 value
        );
        /// <summary>
        /// The state enum is marshalled as a four-byte unsigned value.
        /// </summary>
        [PreserveSig]
        Int32 get_TetheringOperationalState(
            [MarshalAs(UnmanagedType.U4)] out TetheringOperationalState value
        );
        /// <summary>
        /// This returns a configuration object of the same type that ConfigureAccessPointAsync
        /// accepts.
        /// </summary>
        [PreserveSig]
        Int32 GetCurrentAccessPointConfiguration(
            [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringAccessPointConfiguration configuration
        );
        /// <summary>
        /// A success HRESULT means only that the action was created. Whether the configuration
        /// applied is known only when asyncInfo completes.
        /// </summary>
        [PreserveSig]
        Int32 ConfigureAccessPointAsync(
            [In] [MarshalAs(UnmanagedType.Interface)] INetworkOperatorTetheringAccessPointConfiguration configuration,
            [MarshalAs(UnmanagedType.Interface)] out IAsyncAction asyncInfo
        );
        /// <summary>
        /// The tethering result arrives when the async operation completes. The HRESULT of this
        /// call tells only whether the operation was issued.
        /// </summary>
        [PreserveSig]
        Int32 StartTetheringAsync(
            [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringOperationResultAsyncOperation asyncInfo
        );
        [PreserveSig]
        Int32 StopTetheringAsync(
            [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringOperationResultAsyncOperation asyncInfo
        );
      }

      [ComImport]
      [Guid("3EBCBACC-F8C3-405C-9964-70A1EEABE194")]
      [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
      public interface INetworkOperatorTetheringManagerStatics {
        [PreserveSig]
        Int32 GetIids(out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
        [PreserveSig]
        Int32 GetRuntimeClassName(out IntPtr className);
        [PreserveSig]
        Int32 GetTrustLevel(out wclCommon.wclWinRT.TrustLevel trust);
        /// <summary>
        /// The account id HSTRING is only read during the call, and the caller keeps ownership of
        /// it.
        /// </summary>
        [PreserveSig]
        Int32 GetTetheringCapability(
            [In] IntPtr networkAccountId, // HSTRING
            [MarshalAs(UnmanagedType.U4)] out TetheringCapability value
        );
        /// <summary>
        /// The manager is returned already wrapped as a managed interface, ready for the calls
        /// declared above.
        /// </summary>
        [PreserveSig]
        Int32 CreateFromNetworkAccountId(
            [In] IntPtr networkAccountId, // HSTRING
            [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringManager ppManager
        );
      }
    }

}
