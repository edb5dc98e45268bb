/*
 * Declares managed COM views of Windows Runtime interfaces for network information and
 * mobile-hotspot tethering, plus the runtime class names used to reach those classes. Each
 * interface is typed as IUnknown-based and lists IInspectable's three methods first, then its own
 * methods in vtable order, so the CLR finds every method by slot position alone. Every method
 * keeps its raw HRESULT, so callers must check the returned int themselves. A typical path runs
 * from the tethering statics to a manager, then to its access-point configuration, its client list
 * and each client, with the configuration cast to its second interface for band settings.
 */
using System;
using System.Runtime.InteropServices;
using wclCommon.Api;
using static wclCommon.Api.Win.Rt;

namespace tordeVo.Api
{
    #region Runtime class names

    internal static partial class WinRtWfd
    {
        /// <summary>
        /// Activation resolves a class by this exact text, so a single wrong character makes
        /// activation fail at run time rather than at compile time.
        /// </summary>
        public const string WiFiDirectAdvertisementPublisherName =
            @"Windows.Devices.WiFiDirect.WiFiDirectAdvertisementPublisher";
        /// <summary>
        /// These strings are converted to HSTRINGs when used, so they stay plain constants here.
        /// </summary>
        public const string WiFiDirectConnectionListenerName =
            @"Windows.Devices.WiFiDirect.WiFiDirectConnectionListener";
        public const string WiFiDirectDeviceName =
            @"Windows.Devices.WiFiDirect.WiFiDirectDevice";
        public const string WiFiDirectInformationElementName =
            @"Windows.Devices.WiFiDirect.WiFiDirectInformationElement";
        public const string WiFiDirectConnectionParametersName =
            @"Windows.Devices.WiFiDirect.WiFiDirectConnectionParameters";
        /// <summary>
        /// The class whose statics object gives the tethering manager.
        /// </summary>
        public const string NetworkOperatorTetheringManagerName =
            @"Windows.Networking.NetworkOperators.NetworkOperatorTetheringManager";
        /// <summary>
        /// The class whose statics object gives connection profiles and host names.
        /// </summary>
        public const string NetworkInformationName =
            @"Windows.Networking.Connectivity.NetworkInformation";
    }

    #endregion

    #region Interfaces

    #region Common

    internal static partial class WinRtWfd
    {
        /// <summary>
        /// InterfaceIsIUnknown makes the CLR supply only the three IUnknown slots, so the
        /// IInspectable methods below must be declared by hand. The Guid is the IID passed to
        /// QueryInterface; a wrong value makes the cast fail.
        /// </summary>
        [ComImport]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [Guid("5074F851-950D-4165-9C15-365619481EEA")]
        public interface INetworkInformationStatics
        {
            // IInspectable
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
                [MarshalAs(UnmanagedType.U4)] out uint iidCount,
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
                out Guid[] iids
            );

            /// <summary>
            /// The returned HSTRING belongs to the caller, who must release it with
            /// WindowsDeleteString or the string leaks.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr className
            );

            /// <summary>
            /// TrustLevel is a 32-bit enum on the native side, hence the U4 marshaling.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
                [MarshalAs(UnmanagedType.U4)] out TrustLevel trust
            );

            // INetworkInformationStatics
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetConnectionProfiles(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr value
            );

            /// <summary>
            /// Typed as an interface, so the marshaler wraps the returned pointer in a runtime
            /// callable wrapper; the value can be null when no profile has internet access.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetInternetConnectionProfile(
                [MarshalAs(UnmanagedType.Interface)] out IConnectionProfile value
            );

            /// <summary>
            /// Returned as a raw pointer to a vector view; the caller must Release it and read it
            /// through its own interface.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetLanIdentifiers(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr value
            );

            /// <summary>
            /// Like the other IntPtr outputs, this pointer carries one reference that the caller
            /// owns.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetHostNames(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr value
            );

            /// <summary>
            /// The uri is a raw pointer to a Windows Runtime Uri object that the caller keeps
            /// owning; the result is an untyped async operation pointer.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetProxyConfigurationAsync(
                [In, MarshalAs(UnmanagedType.SysInt)] IntPtr uri,
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr value
            );

            /// <summary>
            /// sortOptions is passed as a plain 32-bit flag value; destinationList is a raw
            /// iterable pointer.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetSortedEndpointPairs(
                [In, MarshalAs(UnmanagedType.SysInt)] IntPtr destinationList,
                [In, MarshalAs(UnmanagedType.U4)] uint sortOptions,
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr value
            );

            /// <summary>
            /// The handler is a raw delegate pointer; the token written here is the only way to
            /// unregister, so it must be kept.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int add_NetworkStatusChanged(
                [In, MarshalAs(UnmanagedType.SysInt)] IntPtr networkStatusHandler,
                out EventRegistrationToken eventCookie
            );

            /// <summary>
            /// Takes the token by value; passing one that was never registered gives a failing
            /// HRESULT instead of an exception, due to PreserveSig.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int remove_NetworkStatusChanged(
                [In] EventRegistrationToken eventCookie
            );
        }
    }

    #endregion

    #region NetworkOperatorTetheringAccessPointConfiguration

    internal static partial class WinRtWfd
    {
        /// <summary>
        /// Slot order here must exactly match the native interface: each getter comes before its
        /// setter, and inserting or reordering a method would call the wrong native function.
        /// </summary>
        [ComImport]
        [Guid("0BCC0284-412E-403D-ACC6-B757E34774A4")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface INetworkOperatorTetheringAccessPointConfiguration
        {
            // IInspectable
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
                [MarshalAs(UnmanagedType.U4)] out uint iidCount,
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
                out Guid[] iids
            );

            /// <summary>
            /// Every IntPtr here is an HSTRING handle, not a managed string, so creating and
            /// freeing it is the caller's task.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr className
            );

            /// <summary>
            /// Kept only to fill the IInspectable slot so later methods land in the right place.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
                [MarshalAs(UnmanagedType.U4)] out TrustLevel trust
            );

            // INetworkOperatorTetheringAccessPointConfiguration
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Ssid(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr value
            );

            /// <summary>
            /// The callee does not take ownership of the passed HSTRING, so the caller frees it
            /// after the call returns.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_Ssid(
                [In, MarshalAs(UnmanagedType.SysInt)] IntPtr value
            );

            /// <summary>
            /// Returns a new HSTRING owned by the caller.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Passphrase(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr value
            );

            /// <summary>
            /// Same ownership rule as put_Ssid: the caller still frees the handle.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_Passphrase(
                [In, MarshalAs(UnmanagedType.SysInt)] IntPtr value
            );
        }
    }

    #endregion

    #region NetworkOperatorTetheringAccessPointConfiguration2

    internal static partial class WinRtWfd
    {
        /// <summary>
        /// A separate interface on the same configuration object, reached by casting an
        /// INetworkOperatorTetheringAccessPointConfiguration instance; the cast fails where the
        /// system lacks it.
        /// </summary>
        [ComImport]
        [Guid("b1809142-7238-59a0-928b-74ab46fd64b6")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface INetworkOperatorTetheringAccessPointConfiguration2
        {
            // IInspectable
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
                [MarshalAs(UnmanagedType.U4)] out uint iidCount,
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
                out Guid[] iids
            );

            /// <summary>
            /// Repeats the IInspectable slots because each WinRT interface has its own vtable that
            /// begins with them.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr className
            );

            /// <summary>
            /// Keeps slot position for the band methods below.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
                [MarshalAs(UnmanagedType.U4)] out TrustLevel trust
            );

            // INetworkOperatorTetheringAccessPointConfiguration2
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int IsBandSupported(
                [In, MarshalAs(UnmanagedType.U4)] TetheringWiFiBand band,
                [MarshalAs(UnmanagedType.U1)] out bool result
            );

            /// <summary>
            /// The asynchronous form of the band check; the operation's result must be read only
            /// after it completes.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int IsBandSupportedAsync(
                [In, MarshalAs(UnmanagedType.U4)] TetheringWiFiBand band,
                [MarshalAs(UnmanagedType.Interface)] out IBooleanAsyncOperation operation
            );

            /// <summary>
            /// The band enum is 32 bits wide natively, so U4 marshaling keeps the value intact.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Band(
                [MarshalAs(UnmanagedType.U4)] out TetheringWiFiBand value
            );

            /// <summary>
            /// Only sets the stored value; it takes effect when the configuration is passed to
            /// ConfigureAccessPointAsync.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_Band(
                [In, MarshalAs(UnmanagedType.U4)] TetheringWiFiBand value
            );
        }
    }

    #endregion

    #region INetworkOperatorTetheringClient

    internal static partial class WinRtWfd
    {
        /// <summary>
        /// One connected client, returned as an element of
        /// INetworkOperatorTetheringClientVectorView.
        /// </summary>
        [ComImport]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [Guid("709D254C-595F-4847-BB30-646935542918")]
        public interface INetworkOperatorTetheringClient
        {
            // IInspectable
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
                [MarshalAs(UnmanagedType.U4)] out uint iidCount,
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
                out Guid[] iids
            );

            /// <summary>
            /// Caller releases the returned class-name HSTRING.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr className
            );

            /// <summary>
            /// Fills the slot ahead of get_MacAddress so the client getters line up.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
                [MarshalAs(UnmanagedType.U4)] out TrustLevel trust
            );

            // INetworkOperatorTetheringClient
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_MacAddress(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr value
            );

            /// <summary>
            /// Host names come back as a typed vector view wrapped by the marshaler.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_HostNames(
                [MarshalAs(UnmanagedType.Interface)] out IHostNameVectorView value
            );
        }
    }

    #endregion

    #region INetworkOperatorTetheringClientManager

    internal static partial class WinRtWfd
    {
        /// <summary>
        /// A second interface on the tethering manager object; the client list is reached by
        /// casting the manager to it.
        /// </summary>
        [ComImport]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [Guid("91B14016-8DCA-4225-BBED-EEF8B8D718D7")]
        public interface INetworkOperatorTetheringClientManager
        {
            // IInspectable
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
                [MarshalAs(UnmanagedType.U4)] out uint iidCount,
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
                out Guid[] iids
            );

            /// <summary>
            /// Same IInspectable layout as the other interfaces.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr className
            );

            /// <summary>
            /// Keeps GetTetheringClients in the seventh slot.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
                [MarshalAs(UnmanagedType.U4)] out TrustLevel trust
            );

            // INetworkOperatorTetheringClientManager
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTetheringClients(
                [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringClientVectorView value
            );
        }
    }

    #endregion

    #region INetworkOperatorTetheringClientVectorView

    internal static partial class WinRtWfd
    {
        /// <summary>
        /// The IID of a parameterized interface is bound to its element type, so this GUID is valid
        /// only for a vector view of tethering clients.
        /// </summary>
        [ComImport]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [Guid("e21d6797-4ef6-553f-b7f9-5ed74bcebd7e")]
        public interface INetworkOperatorTetheringClientVectorView
        {
            // IInspectable
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
                [MarshalAs(UnmanagedType.U4)] out uint iidCount,
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
                out Guid[] iids
            );

            /// <summary>
            /// Caller frees the returned HSTRING.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr className
            );

            /// <summary>
            /// Fills the last IInspectable slot before the vector methods.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
                [MarshalAs(UnmanagedType.U4)] out TrustLevel trust
            );

            // IVectorView<NetworkOperatorTetheringClient>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetAt(
                [In, MarshalAs(UnmanagedType.U4)] uint index,
                [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringClient item
            );

            /// <summary>
            /// Valid indexes for GetAt run from 0 to size minus 1; an index outside that range
            /// yields a failing HRESULT.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Size(
                [MarshalAs(UnmanagedType.U4)] out uint size
            );

            /// <summary>
            /// U1 is needed because the Windows Runtime boolean is one byte, while default bool
            /// marshaling uses four bytes; when found is false, index has no meaning.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int IndexOf(
                [In, MarshalAs(UnmanagedType.Interface)] INetworkOperatorTetheringClient item,
                [MarshalAs(UnmanagedType.U4)] out uint index,
                [MarshalAs(UnmanagedType.U1)] out bool found
            );

            /// <summary>
            /// Fills up to capacity raw pointers starting at startIndex and reports the count in
            /// actual, e.g. size 5, start 3, capacity 4 gives actual 2; each filled pointer carries
            /// a reference the caller must Release.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetMany(
                [In, MarshalAs(UnmanagedType.U4)] uint startIndex,
                [In, MarshalAs(UnmanagedType.U4)] uint capacity,
                [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.SysInt, SizeParamIndex = 1)]
                IntPtr[] items,
                [MarshalAs(UnmanagedType.U4)] out uint actual
            );
        }
    }

    #endregion

    #region INetworkOperatorTetheringManager

    internal static partial class WinRtWfd
    {
        /// <summary>
        /// The manager through which hotspot state is read and tethering is started or stopped.
        /// </summary>
        [ComImport]
        [Guid("D45A8DA0-0E86-4D98-8BA4-DD70D4B764D3")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface INetworkOperatorTetheringManager
        {
            // IInspectable
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
                [MarshalAs(UnmanagedType.U4)] out uint iidCount,
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
                out Guid[] iids
            );

            /// <summary>
            /// Caller frees the returned HSTRING.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr className
            );

            /// <summary>
            /// Keeps the manager methods in their native slot order.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
                [MarshalAs(UnmanagedType.U4)] out TrustLevel trust
            );

            // INetworkOperatorTetheringManager
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_MaxClientCount(
                [MarshalAs(UnmanagedType.U4)] out uint value
            );

            /// <summary>
            /// Paired with get_MaxClientCount to tell how many more clients can join.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_ClientCount(
                [MarshalAs(UnmanagedType.U4)] out uint value
            );

            /// <summary>
            /// Returns the 32-bit operational state enum, which tells whether tethering is
            /// currently running.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_TetheringOperationalState(
                [MarshalAs(UnmanagedType.U4)] out TetheringOperationalState value
            );

            /// <summary>
            /// Returns the live configuration object; edits to it change the hotspot only after it
            /// is passed to ConfigureAccessPointAsync.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetCurrentAccessPointConfiguration(
                [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringAccessPointConfiguration
                    configuration
            );

            /// <summary>
            /// Completes asynchronously; StartTetheringAsync should wait until this action finishes
            /// so the new settings apply.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int ConfigureAccessPointAsync(
                [In, MarshalAs(UnmanagedType.Interface)] INetworkOperatorTetheringAccessPointConfiguration
                    configuration,
                [MarshalAs(UnmanagedType.Interface)] out IAsyncAction asyncInfo
            );

            /// <summary>
            /// The operation's result reports success or failure of the start, separate from the
            /// HRESULT of this call.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int StartTetheringAsync(
                [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringOperationResultAsyncOperation
                    asyncInfo
            );

            /// <summary>
            /// Mirrors StartTetheringAsync and returns the same kind of operation.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int StopTetheringAsync(
                [MarshalAs(UnmanagedType.Interface)] out INetworkOperatorTetheringOperationResultAsyncOperation
                    asyncInfo
            );
        }
    }

    #endregion

    #region INetworkOperatorTetheringManagerStatics

    internal static partial class WinRtWfd
    {
        /// <summary>
        /// Obtained as the activation factory of NetworkOperatorTetheringManagerName, not by
        /// creating an instance.
        /// </summary>
        [ComImport]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [Guid("3EBCBACC-F8C3-405C-9964-70A1EEABE194")]
        public interface INetworkOperatorTetheringManagerStatics
        {
            // IInspectable
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
                [MarshalAs(UnmanagedType.U4)] out uint iidCount,
                [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
                out Guid[] iids
            );

            /// <summary>
            /// Caller frees the returned HSTRING.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
                [MarshalAs(UnmanagedType.SysInt)] out IntPtr className
            );

            /// <summary>
            /// Keeps the two statics methods in their native slots.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
                [MarshalAs(UnmanagedType.U4)] out TrustLevel trust
            );

            // INetworkOperatorTetheringManagerStatics
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTetheringCapability(
                [In, MarshalAs(UnmanagedType.SysInt)] IntPtr networkAccountId,
                [MarshalAs(UnmanagedType.U4)] out TetheringCapability value
            );

            /// <summary>
            /// The account id is an HSTRING the caller creates and frees; the manager comes back as
            /// a wrapped interface when the call succeeds.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int CreateFromNetworkAccountId(
                [In, MarshalAs(UnmanagedType.SysInt)] IntPtr networkAccountId,
                [MarshalAs(UnmanagedType.Interface)] out
                INetworkOperatorTetheringManager ppManager
            );
        }
    }

    #endregion

    #endregion
}
