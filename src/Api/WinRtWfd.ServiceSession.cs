/*
 * Declares managed views of native Windows Runtime Wi-Fi Direct service interfaces so that the
 * rest of the partial class can call them through COM interop. It also declares uint-backed enums
 * whose values cross that boundary as raw integers. Each ComImport interface is a vtable layout:
 * the runtime supplies the three IUnknown slots and then maps the declared methods in order, so
 * the methods must stay in declaration order. Every method uses PreserveSig, so a failure comes
 * back as an HRESULT int instead of an exception, and callers must check it before using any out
 * value. A typical flow obtains an object from a statics interface or an async operation, reads it
 * through the get_ methods, and registers handlers whose tokens are later used to remove them.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static wclCommon.Api.Win.Rt;

namespace tordeVo.Api
{
    internal static partial class WinRtWfd
    {
        /// <summary>
        /// Static factory surface for the service class. Its Guid must equal the native interface
        /// ID, because the runtime casts a COM object to this interface by calling QueryInterface
        /// with that value, and a mismatch makes the cast fail.
        /// </summary>
        [Guid("7DB40045-FD74-4688-B725-5DCE86ACF233")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IWiFiDirectServiceStatics
        {
            /// <summary>
            /// The first three methods fill the IInspectable slots that follow IUnknown in
            /// non-delegate WinRT interfaces. They are declared even when unused so that later
            /// methods land on the right vtable slot. SizeParamIndex = 0 tells the marshaler that
            /// iidCount holds the number of Guids to copy into the managed array.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            /// <summary>
            /// className comes back as a raw handle rather than a managed string, so the caller is
            /// responsible for reading it and releasing it.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
            /// <summary>
            /// serviceName must already be a native string handle created by the caller, and the
            /// selector is returned the same way, so the caller must release it.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetSelector([In] [MarshalAs(UnmanagedType.SysInt)] IntPtr serviceName, [MarshalAs(UnmanagedType.SysInt)] out IntPtr serviceSelector);
            /// <summary>
            /// Same contract as GetSelector, with an extra IBuffer filter argument; the returned
            /// handle has the same ownership.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetSelectorWithFilter([In] [MarshalAs(UnmanagedType.SysInt)] IntPtr serviceName, [In] [MarshalAs(UnmanagedType.Interface)] IBuffer serviceInfoFilter, [MarshalAs(UnmanagedType.SysInt)] out IntPtr serviceSelector);
            /// <summary>
            /// Starts an asynchronous lookup from a device ID handle. The result can be read only
            /// through the returned operation object once it completes.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int FromIdAsync([In] [MarshalAs(UnmanagedType.SysInt)] IntPtr deviceId, [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceAsyncOperation asyncOp);
        }

        /// <summary>
        /// Per-session object. After the IInspectable slots it exposes read-only properties,
        /// add/remove event pairs and socket registration calls, all in native vtable order.
        /// </summary>
        [Guid("81142163-E426-47CB-8640-E1B3588BF26F")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IWiFiDirectServiceSession
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
            /// <summary>
            /// The get_ prefix is the ABI name of a WinRT property getter. This interface declares
            /// no put_ methods, so every session property is read-only through this view.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_ServiceName([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
            /// <summary>
            /// The out enum is marshaled as a 32-bit unsigned value, so the native number is stored
            /// in the enum without conversion or range checking.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Status([MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceSessionStatus value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_ErrorStatus([MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceSessionErrorStatus value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_SessionId([MarshalAs(UnmanagedType.U4)] out UInt32 value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_AdvertisementId([MarshalAs(UnmanagedType.U4)] out UInt32 value);
            /// <summary>
            /// Both addresses are returned as raw pointer-sized values rather than managed strings
            /// or arrays, so the caller must interpret and manage them.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_ServiceAddress([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_SessionAddress([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
            /// <summary>
            /// Returns a COM vector view of endpoint pairs; the reference is wrapped in a runtime
            /// callable wrapper like the other interface results.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetConnectionEndpointPairs([MarshalAs(UnmanagedType.Interface)] out IEndpointPairVectorView value);
            /// <summary>
            /// The token returned here is the only way to unregister. Keep it and pass it to
            /// remove_SessionStatusChanged, otherwise the handler stays registered with the
            /// session.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int add_SessionStatusChanged([In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionEventHandler handler, out EventRegistrationToken token);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int remove_SessionStatusChanged([In] EventRegistrationToken token);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int AddStreamSocketListenerAsync([In] [MarshalAs(UnmanagedType.Interface)] IStreamSocketListener value, [MarshalAs(UnmanagedType.Interface)] out IAsyncAction result);
            /// <summary>
            /// Unlike AddStreamSocketListenerAsync, the socket is taken as a plain IInspectable, so
            /// the compiler cannot check what kind of object is passed.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int AddDatagramSocketAsync([In] [MarshalAs(UnmanagedType.Interface)] IInspectable value, [MarshalAs(UnmanagedType.Interface)] out IAsyncAction result);
            /// <summary>
            /// Same token contract as SessionStatusChanged: the token from add_RemotePortAdded is
            /// what remove_RemotePortAdded needs.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int add_RemotePortAdded([In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceRemotePortAddedEventHandler handler, out EventRegistrationToken token);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int remove_RemotePortAdded([In] EventRegistrationToken token);
        }

        /// <summary>
        /// Describes an incoming session request: the requesting device, its provisioning details
        /// and a raw session info buffer.
        /// </summary>
        [Guid("A0E27C8B-50CB-4A58-9BCF-E472B99FBA04")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IWiFiDirectServiceSessionRequest
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_DeviceInformation([MarshalAs(UnmanagedType.Interface)] out IDeviceInformation value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_ProvisioningInfo([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceProvisioningInfo value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_SessionInfo([MarshalAs(UnmanagedType.Interface)] out IBuffer value);
        }

        /// <summary>
        /// The event args hand out the request through a method named GetSessionRequest rather than
        /// a get_ property. Only the vtable position matters to the native caller, not the name.
        /// </summary>
        [Guid("74BDCC11-53D6-4999-B4F8-6C8ECC1771E7")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IWiFiDirectServiceSessionRequestedEventArgs
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetSessionRequest([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceSessionRequest value);
        }

        /// <summary>
        /// A delegate-style handler. It has no IInspectable slots, so Invoke sits directly after
        /// IUnknown. A managed class implementing this interface can be passed to native code,
        /// which calls back into it when an advertiser raises a session request.
        /// </summary>
        [Guid("cb98fd74-871d-5730-91fe-81ef947fe78f")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IWiFiDirectServiceSessionRequestedEventHandler
        {
            /// <summary>
            /// Because of PreserveSig, the int a managed implementation returns is the HRESULT the
            /// native event source receives.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int Invoke([In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceAdvertiser sender, [In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionRequestedEventArgs e);
        }

        [Guid("10c33301-e31c-5cce-b2a0-c1dc2d8d0e13")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IWiFiDirectServiceSessionEventHandler
        {
            /// <summary>
            /// The event payload is an untyped IInspectable; the session whose status changed
            /// arrives as sender.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int Invoke([In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSession sender, [In] [MarshalAs(UnmanagedType.Interface)] IInspectable e);
        }

        /// <summary>
        /// Typed async operation whose result is a session. After the IInspectable slots come the
        /// Completed setter, the Completed getter and GetResults, in that order.
        /// </summary>
        [Guid("c2da4e97-728b-5401-a9d9-3a0185450af2")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IWiFiDirectServiceSessionAsyncOperation
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
            /// <summary>
            /// WinRT allows the completion handler to be set only once; it is later invoked with
            /// this operation and its final AsyncStatus.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_Completed([In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionAsyncOperationCompletedHandler handler);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Completed([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceSessionAsyncOperationCompletedHandler handler);
            /// <summary>
            /// Results are available only after the operation has completed successfully. Otherwise
            /// the returned HRESULT reports the failure, and results must not be used.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetResults([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceSession results);
        }

        [Guid("b29de711-60b8-59da-8f4d-fc79d8ccd422")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IWiFiDirectServiceSessionAsyncOperationCompletedHandler
        {
            /// <summary>
            /// status tells whether the operation completed, failed or was canceled. GetResults on
            /// asyncInfo is meaningful only in the completed case.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int Invoke([In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionAsyncOperation asyncInfo, [In] [MarshalAs(UnmanagedType.U4)] AsyncStatus status);
        }

        /// <summary>
        /// Event args for a deferred session; they expose only the deferred session info buffer.
        /// </summary>
        [Guid("8DFC197F-1201-4F1F-B6F4-5DF1B7B9FB2E")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IWiFiDirectServiceSessionDeferredEventArgs
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_DeferredSessionInfo([MarshalAs(UnmanagedType.Interface)] out IBuffer value);
        }

        /// <summary>
        /// Handler for the deferred event. Like the other delegate interfaces it has only Invoke
        /// after IUnknown, and the sender is the service object.
        /// </summary>
        [Guid("fc3dfc2c-9cfa-5822-ba3f-ff3afb65777e")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        [ComImport]
        public interface IWiFiDirectServiceSessionDeferredEventHandler
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            [return: MarshalAs(UnmanagedType.I4)]
            int Invoke([In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectService sender, [In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionDeferredEventArgs e);
        }

        /// <summary>
        /// The enums below use uint backing and explicit values because they cross the interop
        /// boundary as raw 32-bit numbers. Changing a value or the backing type would misread what
        /// native code returns.
        /// </summary>
        public enum TetheringCapability : uint
        {
            TetheringCapability_Enabled = 0u,
            TetheringCapability_DisabledByGroupPolicy = 1u,
            TetheringCapability_DisabledByHardwareLimitation = 2u,
            TetheringCapability_DisabledByOperator = 3u,
            TetheringCapability_DisabledBySku = 4u,
            TetheringCapability_DisabledByRequiredAppNotInstalled = 5u,
            TetheringCapability_DisabledDueToUnknownCause = 6u,
            TetheringCapability_DisabledBySystemCapability = 7u,
        }

        /// <summary>
        /// Success is zero, so a zero result means the tethering operation succeeded and any
        /// nonzero value names a failure or a busy state.
        /// </summary>
        public enum TetheringOperationStatus : uint
        {
            TetheringOperationStatus_Success = 0u,
            TetheringOperationStatus_Unknown = 1u,
            TetheringOperationStatus_MobileBroadbandDeviceOff = 2u,
            TetheringOperationStatus_WiFiDeviceOff = 3u,
            TetheringOperationStatus_EntitlementCheckTimeout = 4u,
            TetheringOperationStatus_EntitlementCheckFailure = 5u,
            TetheringOperationStatus_OperationInProgress = 6u,
            TetheringOperationStatus_BluetoothDeviceOff = 7u,
            TetheringOperationStatus_NetworkLimitedConnectivity = 8u,
        }

        /// <summary>
        /// Unknown is zero, so a default-initialized variable of this type reads as Unknown rather
        /// than On or Off.
        /// </summary>
        public enum TetheringOperationalState : uint
        {
            TetheringOperationalState_Unknown = 0u,
            TetheringOperationalState_On = 1u,
            TetheringOperationalState_Off = 2u,
            TetheringOperationalState_InTransition = 3u,
        }

        /// <summary>
        /// Auto is zero, so leaving a band field at its default selects automatic band choice.
        /// </summary>
        public enum TetheringWiFiBand : uint
        {
            TetheringWiFiBand_Auto = 0u,
            TetheringWiFiBand_TwoPointFourGigahertz = 1u,
            TetheringWiFiBand_FiveGigahertz = 2u,
        }

        public enum WiFiDirectAdvertisementListenStateDiscoverability : uint
        {
            WiFiDirectAdvertisementListenStateDiscoverability_None = 0u,
            WiFiDirectAdvertisementListenStateDiscoverability_Normal = 1u,
            WiFiDirectAdvertisementListenStateDiscoverability_Intensive = 2u,
        }

        /// <summary>
        /// Created is zero, so a default value means a publisher that has not yet started.
        /// </summary>
        public enum WiFiDirectAdvertisementPublisherStatus : uint
        {
            WiFiDirectAdvertisementPublisherStatus_Created = 0u,
            WiFiDirectAdvertisementPublisherStatus_Started = 1u,
            WiFiDirectAdvertisementPublisherStatus_Stopped = 2u,
            WiFiDirectAdvertisementPublisherStatus_Aborted = 3u,
        }

        public enum WiFiDirectConfigurationMethod : uint
        {
            WiFiDirectConfigurationMethod_ProvidePin = 0u,
            WiFiDirectConfigurationMethod_DisplayPin = 1u,
            WiFiDirectConfigurationMethod_PushButton = 2u,
        }

        /// <summary>
        /// Disconnected is zero, which is also the value of a default-initialized field.
        /// </summary>
        public enum WiFiDirectConnectionStatus : uint
        {
            WiFiDirectConnectionStatus_Disconnected = 0u,
            WiFiDirectConnectionStatus_Connected = 1u,
        }

        public enum WiFiDirectDeviceSelectorType : uint
        {
            WiFiDirectDeviceSelectorType_DeviceInterface = 0u,
            WiFiDirectDeviceSelectorType_AssociationEndpoint = 1u,
        }

        /// <summary>
        /// Success is zero, so a zero error value read from native code means no error.
        /// </summary>
        public enum WiFiDirectError : uint
        {
            WiFiDirectError_Success = 0u,
            WiFiDirectError_RadioNotAvailable = 1u,
            WiFiDirectError_ResourceInUse = 2u,
        }

        public enum WiFiDirectPairingProcedure : uint
        {
            WiFiDirectPairingProcedure_GroupOwnerNegotiation = 0u,
            WiFiDirectPairingProcedure_Invitation = 1u,
        }

        /// <summary>
        /// Mirrors the publisher status numbering: Created 0, Started 1, Stopped 2, Aborted 3.
        /// </summary>
        public enum WiFiDirectServiceAdvertisementStatus : uint
        {
            WiFiDirectServiceAdvertisementStatus_Created = 0u,
            WiFiDirectServiceAdvertisementStatus_Started = 1u,
            WiFiDirectServiceAdvertisementStatus_Stopped = 2u,
            WiFiDirectServiceAdvertisementStatus_Aborted = 3u,
        }

        /// <summary>
        /// Default is zero, so an uninitialized field selects the default configuration method
        /// rather than either PIN mode.
        /// </summary>
        public enum WiFiDirectServiceConfigurationMethod : uint
        {
            WiFiDirectServiceConfigurationMethod_Default = 0u,
            WiFiDirectServiceConfigurationMethod_PinDisplay = 1u,
            WiFiDirectServiceConfigurationMethod_PinEntry = 2u,
        }
    }
}
