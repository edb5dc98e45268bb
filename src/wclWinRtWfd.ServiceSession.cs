/*
 * Declares managed views of the Windows Runtime Wi-Fi Direct service session interfaces and their
 * numeric enums, so the library can call the native objects through COM interop. Each object
 * interface is imported as an IUnknown-based COM interface whose first three methods restate
 * IInspectable, so every declaration mirrors the native vtable slot by slot. A session comes
 * either from the async operation's GetResults or from a session request raised on an advertiser.
 * Status changes and remote port additions come back through the handler interfaces declared here.
 * Every method returns the raw HRESULT as an int rather than throwing.
 */
using System;
using System.Runtime.InteropServices;

using wclCommon;
using wclCommon.wclWinRT;

namespace tordeVo
{
  internal static partial class wclWinRtWfd
  {
    /// <summary>
    /// The runtime supplies the three IUnknown slots, so the declared methods start at IInspectable
    /// and must keep this exact order. Inserting, removing or reordering any member shifts every
    /// later call onto the wrong native function.
    /// </summary>
    [Guid("81142163-e426-47cb-8640-e1b3588bf26f")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWiFiDirectServiceSession
    {
      #region IInspectable

      /// <summary>
      /// With PreserveSig a failure arrives as a negative HRESULT in the return value and no
      /// exception is thrown, so callers must check it before using the out values.
      /// SizeParamIndex=0 tells the marshaler that iidCount gives the length of the returned array.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetIids([MarshalAs(UnmanagedType.U4)] out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] out Guid[] iids);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

      #endregion

      #region IWiFiDirectServiceSession

      /// <summary>
      /// String properties come back as raw HSTRING handles marshaled as pointer-sized integers.
      /// The caller converts each one to a managed string and must release the handle afterwards.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_ServiceName([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);

      /// <summary>
      /// Enum outputs are marshaled as 32-bit unsigned values, which is why the enums below use
      /// uint as their underlying type.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_Status([MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceSessionStatus value);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_ErrorStatus([MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceSessionErrorStatus value);

      /// <summary>
      /// SessionId and AdvertisementId are plain 32-bit numbers read directly from the native
      /// session.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_SessionId([MarshalAs(UnmanagedType.U4)] out uint value);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_AdvertisementId([MarshalAs(UnmanagedType.U4)] out uint value);

      /// <summary>
      /// Addresses are also returned as HSTRING handles rather than as structured address objects.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_ServiceAddress([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_SessionAddress([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);

      /// <summary>
      /// Returns a read-only vector view of endpoint pairs for the session's connections; the
      /// view's own methods belong to that interface.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetConnectionEndpointPairs([MarshalAs(UnmanagedType.Interface)] out IEndpointPairVectorView value);

      /// <summary>
      /// Registration returns an EventRegistrationToken that must be kept, because
      /// remove_SessionStatusChanged can only detach the handler when given that same token back.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int add_SessionStatusChanged([In()] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionEventHandler handler, out EventRegistrationToken token);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int remove_SessionStatusChanged([In()] EventRegistrationToken token);

      /// <summary>
      /// Starting to listen on a stream socket is asynchronous: the returned IAsyncAction completes
      /// later, and its outcome has to be read from that action.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int AddStreamSocketListenerAsync([In()] [MarshalAs(UnmanagedType.Interface)] IStreamSocketListener value, [MarshalAs(UnmanagedType.Interface)] out IAsyncAction result);

      /// <summary>
      /// The datagram socket is passed as a bare IInspectable rather than a typed socket interface,
      /// so whatever object reaches this call is handed to the runtime unchanged.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int AddDatagramSocketAsync([In()] [MarshalAs(UnmanagedType.Interface)] IInspectable value, [MarshalAs(UnmanagedType.Interface)] out IAsyncAction result);

      /// <summary>
      /// Follows the same token pattern as the status event: the token from add_RemotePortAdded is
      /// the only way to unregister through remove_RemotePortAdded.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int add_RemotePortAdded([In()] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceRemotePortAddedEventHandler handler, out EventRegistrationToken token);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int remove_RemotePortAdded([In()] EventRegistrationToken token);

      #endregion
    }

    /// <summary>
    /// Async operation whose result is a session. The caller assigns a completion handler and, once
    /// it fires with a completed status, reads the session with GetResults.
    /// </summary>
    [Guid("c2da4e97-728b-5401-a9d9-3a0185450af2")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWiFiDirectServiceSessionAsyncOperation
    {
      #region IInspectable

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetIids([MarshalAs(UnmanagedType.U4)] out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] out Guid[] iids);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

      #endregion

      #region IWiFiDirectServiceSessionAsyncOperation

      /// <summary>
      /// In the Windows Runtime async pattern, the completed handler may be assigned only once per
      /// operation.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int put_Completed([In()] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionAsyncOperationCompletedHandler handler);

      /// <summary>
      /// Reads back the handler assigned through put_Completed.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_Completed([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceSessionAsyncOperationCompletedHandler handler);

      /// <summary>
      /// Meaningful only after the operation has completed successfully. Called earlier, or after
      /// an error, it returns a failing HRESULT instead of a session.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetResults([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceSession results);

      #endregion
    }

    /// <summary>
    /// Delegate interface without IInspectable methods: its single Invoke follows IUnknown
    /// directly, matching how runtime delegates are laid out. It receives the finished operation
    /// together with its final AsyncStatus.
    /// </summary>
    [Guid("b29de711-60b8-59da-8f4d-fc79d8ccd422")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWiFiDirectServiceSessionAsyncOperationCompletedHandler
    {
      // Methods
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Invoke([In()] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionAsyncOperation asyncInfo, [In()] [MarshalAs(UnmanagedType.U4)] AsyncStatus status);
    }

    /// <summary>
    /// Event data that carries the deferred session information as a raw buffer.
    /// </summary>
    [Guid("8dfc197f-1201-4f1f-b6f4-5df1b7b9fb2e")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWiFiDirectServiceSessionDeferredEventArgs
    {
      #region IInspectable

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetIids([MarshalAs(UnmanagedType.U4)] out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] out Guid[] iids);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

      #endregion

      #region IWiFiDirectServiceSessionDeferredEventArgs

      /// <summary>
      /// The buffer holds raw bytes, and the caller is left to interpret them.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_DeferredSessionInfo([MarshalAs(UnmanagedType.Interface)] out IBuffer value);

      #endregion
    }

    /// <summary>
    /// Handler whose sender is the service object rather than a session.
    /// </summary>
    [Guid("fc3dfc2c-9cfa-5822-ba3f-ff3afb65777e")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWiFiDirectServiceSessionDeferredEventHandler
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Invoke([In()] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectService sender, [In()] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionDeferredEventArgs e);
    }

    /// <summary>
    /// The status-changed argument is an untyped IInspectable, so the new status has to be read
    /// back from the sender through get_Status.
    /// </summary>
    [Guid("10c33301-e31c-5cce-b2a0-c1dc2d8d0e13")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWiFiDirectServiceSessionEventHandler
    {
      // Methods
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Invoke([In()] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSession sender, [In()] [MarshalAs(UnmanagedType.Interface)] IInspectable e);
    }

    /// <summary>
    /// Describes an incoming session request: the requesting device, the provisioning details
    /// needed to act on it, and session information supplied by the peer.
    /// </summary>
    [Guid("a0e27c8b-50cb-4a58-9bcf-e472b99fba04")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWiFiDirectServiceSessionRequest
    {
      #region IInspectable

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetIids([MarshalAs(UnmanagedType.U4)] out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] out Guid[] iids);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

      #endregion

      #region IWiFiDirectServiceSessionRequest

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_DeviceInformation([MarshalAs(UnmanagedType.Interface)] out IDeviceInformation value);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_ProvisioningInfo([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceProvisioningInfo value);

      /// <summary>
      /// Session information arrives as an IBuffer whose contents this code does not interpret.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int get_SessionInfo([MarshalAs(UnmanagedType.Interface)] out IBuffer value);

      #endregion
    }

    /// <summary>
    /// The request itself is fetched through the GetSessionRequest method rather than exposed as a
    /// property.
    /// </summary>
    [Guid("74bdcc11-53d6-4999-b4f8-6c8ecc1771e7")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWiFiDirectServiceSessionRequestedEventArgs
    {
      #region IInspectable

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetIids([MarshalAs(UnmanagedType.U4)] out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] out Guid[] iids);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

      #endregion

      #region IWiFiDirectServiceSessionRequestedEventArgs

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetSessionRequest([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceSessionRequest value);

      #endregion
    }

    /// <summary>
    /// Raised on an advertiser when a remote device asks to open a session; the advertiser arrives
    /// as sender.
    /// </summary>
    [Guid("cb98fd74-871d-5730-91fe-81ef947fe78f")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWiFiDirectServiceSessionRequestedEventHandler
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int Invoke([In()] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceAdvertiser sender, [In()] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionRequestedEventArgs e);
    }

    /// <summary>
    /// Activation-factory statics for building device selectors and opening a service by device id.
    /// </summary>
    [Guid("7db40045-fd74-4688-b725-5dce86acf233")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    [ComImport()]
    public interface IWiFiDirectServiceStatics
    {
      #region IInspectable

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetIids([MarshalAs(UnmanagedType.U4)] out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex=0)] out Guid[] iids);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

      #endregion

      #region IWiFiDirectServiceStatics

      /// <summary>
      /// serviceName is an HSTRING handle supplied by the caller. The resulting selector is a new
      /// HSTRING for device enumeration, which the caller must release.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetSelector([In()] [MarshalAs(UnmanagedType.SysInt)] IntPtr serviceName, [MarshalAs(UnmanagedType.SysInt)] out IntPtr serviceSelector);

      /// <summary>
      /// Works like GetSelector but narrows the matches with a service information buffer.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int GetSelectorWithFilter([In()] [MarshalAs(UnmanagedType.SysInt)] IntPtr serviceName, [In()] [MarshalAs(UnmanagedType.Interface)] IBuffer serviceInfoFilter, [MarshalAs(UnmanagedType.SysInt)] out IntPtr serviceSelector);

      /// <summary>
      /// Opening a service is asynchronous; the returned operation yields the service object once
      /// it completes.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      int FromIdAsync([In()] [MarshalAs(UnmanagedType.SysInt)] IntPtr deviceId, [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceAsyncOperation asyncOp);

      #endregion
    }

    #region Enum WiFiDirectAdvertisementListenStateDiscoverability

    /// <summary>
    /// Enum values cross the interop boundary as raw uint numbers, so each member's explicit value
    /// must stay equal to the native constant. Renaming a member is harmless, but renumbering one
    /// breaks the mapping.
    /// </summary>
    public enum WiFiDirectAdvertisementListenStateDiscoverability : uint
    {
      WiFiDirectAdvertisementListenStateDiscoverability_None = 0,
      WiFiDirectAdvertisementListenStateDiscoverability_Normal = 1,
      WiFiDirectAdvertisementListenStateDiscoverability_Intensive = 2
    }

    #endregion

    #region Enum WiFiDirectAdvertisementPublisherStatus

    /// <summary>
    /// Lifecycle of an advertisement publisher: Created, then Started, then either Stopped or
    /// Aborted.
    /// </summary>
    public enum WiFiDirectAdvertisementPublisherStatus : uint
    {
      WiFiDirectAdvertisementPublisherStatus_Created = 0,
      WiFiDirectAdvertisementPublisherStatus_Started = 1,
      WiFiDirectAdvertisementPublisherStatus_Stopped = 2,
      WiFiDirectAdvertisementPublisherStatus_Aborted = 3
    }

    #endregion

    #region Enum WiFiDirectConfigurationMethod

    /// <summary>
    /// Numbering differs from WiFiDirectServiceConfigurationMethod, so converting between the two
    /// by casting mixes up methods. For example, 0 is ProvidePin here but Default there.
    /// </summary>
    public enum WiFiDirectConfigurationMethod : uint
    {
      WiFiDirectConfigurationMethod_ProvidePin = 0,
      WiFiDirectConfigurationMethod_DisplayPin = 1,
      WiFiDirectConfigurationMethod_PushButton = 2
    }

    #endregion

    #region Enum WiFiDirectConnectionStatus

    public enum WiFiDirectConnectionStatus : uint
    {
      WiFiDirectConnectionStatus_Disconnected = 0,
      WiFiDirectConnectionStatus_Connected = 1
    }

    #endregion

    #region Enum WiFiDirectDeviceSelectorType

    public enum WiFiDirectDeviceSelectorType : uint
    {
      WiFiDirectDeviceSelectorType_DeviceInterface = 0,
      WiFiDirectDeviceSelectorType_AssociationEndpoint = 1
    }

    #endregion

    #region Enum WiFiDirectError

    /// <summary>
    /// Zero means success; every nonzero value names a failure cause.
    /// </summary>
    public enum WiFiDirectError : uint
    {
      WiFiDirectError_Success = 0,
      WiFiDirectError_RadioNotAvailable = 1,
      WiFiDirectError_ResourceInUse = 2
    }

    #endregion

    #region Enum WiFiDirectPairingProcedure

    public enum WiFiDirectPairingProcedure : uint
    {
      WiFiDirectPairingProcedure_GroupOwnerNegotiation = 0,
      WiFiDirectPairingProcedure_Invitation = 1
    }

    #endregion

    #region Enum WiFiDirectServiceAdvertisementStatus

    /// <summary>
    /// Mirrors the publisher status numbering, with the same four states at the same values.
    /// </summary>
    public enum WiFiDirectServiceAdvertisementStatus : uint
    {
      WiFiDirectServiceAdvertisementStatus_Created = 0,
      WiFiDirectServiceAdvertisementStatus_Started = 1,
      WiFiDirectServiceAdvertisementStatus_Stopped = 2,
      WiFiDirectServiceAdvertisementStatus_Aborted = 3
    }

    #endregion

    #region Enum WiFiDirectServiceConfigurationMethod

    public enum WiFiDirectServiceConfigurationMethod : uint
    {
      WiFiDirectServiceConfigurationMethod_Default = 0,
      WiFiDirectServiceConfigurationMethod_PinDisplay = 1,
      WiFiDirectServiceConfigurationMethod_PinEntry = 2
    }

    #endregion

    #region Enum TetheringCapability

    /// <summary>
    /// Only value 0 means tethering is available; each other member gives a reason it is disabled.
    /// </summary>
    public enum TetheringCapability : uint
    {
      TetheringCapability_Enabled = 0,
      TetheringCapability_DisabledByGroupPolicy = 1,
      TetheringCapability_DisabledByHardwareLimitation = 2,
      TetheringCapability_DisabledByOperator = 3,
      TetheringCapability_DisabledBySku = 4,
      TetheringCapability_DisabledByRequiredAppNotInstalled = 5,
      TetheringCapability_DisabledDueToUnknownCause = 6,
      TetheringCapability_DisabledBySystemCapability = 7
    }

    #endregion

    #region Enum TetheringOperationStatus

    /// <summary>
    /// Result codes of tethering operations, with 0 as success.
    /// </summary>
    public enum TetheringOperationStatus : uint
    {
      TetheringOperationStatus_Success = 0,
      TetheringOperationStatus_Unknown = 1,
      TetheringOperationStatus_MobileBroadbandDeviceOff = 2,
      TetheringOperationStatus_WiFiDeviceOff = 3,
      TetheringOperationStatus_EntitlementCheckTimeout = 4,
      TetheringOperationStatus_EntitlementCheckFailure = 5,
      TetheringOperationStatus_OperationInProgress = 6,
      TetheringOperationStatus_BluetoothDeviceOff = 7,
      TetheringOperationStatus_NetworkLimitedConnectivity = 8
    }

    #endregion

    #region Enum TetheringOperationalState

    /// <summary>
    /// Besides on and off, this includes an unknown state and a transitional state.
    /// </summary>
    public enum TetheringOperationalState : uint
    {
      TetheringOperationalState_Unknown = 0,
      TetheringOperationalState_On = 1,
      TetheringOperationalState_Off = 2,
      TetheringOperationalState_InTransition = 3
    }

    #endregion

    #region Enum TetheringWiFiBand

    /// <summary>
    /// Band choice for tethering, where 0 is Auto.
    /// </summary>
    public enum TetheringWiFiBand : uint
    {
      TetheringWiFiBand_Auto = 0,
      TetheringWiFiBand_TwoPointFourGigahertz = 1,
      TetheringWiFiBand_FiveGigahertz = 2
    }

    #endregion
  }
}
