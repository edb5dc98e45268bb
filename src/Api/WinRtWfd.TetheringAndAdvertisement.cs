/*
 * Declares COM interop views of Windows Runtime interfaces for mobile hotspot (tethering)
 * management and for publishing Wi-Fi Direct advertisements, all nested in one partial static
 * class. With InterfaceIsIUnknown the runtime maps declaration order straight onto vtable slots
 * after IUnknown's three, so each interface repeats IInspectable's three methods first and then
 * its own in native order; moving or dropping a member shifts every later call into the wrong
 * slot. Every method keeps PreserveSig, so failures come back as HRESULT ints the caller must
 * check instead of as exceptions. The tethering async operation and its completion handler carry a
 * result read with GetResults. The Wi-Fi Direct publisher exposes an advertisement object plus
 * status events whose arguments report status and error.
 */
namespace tordeVo.Api
{
    using System;
    using System.Runtime.InteropServices;
    using System.Runtime.InteropServices.ComTypes;
    using System.Runtime.CompilerServices;

    using static wclCommon.Api.Win.Rt;

    internal static partial class WinRtWfd
    {
        /// <summary>
        /// Interface name: INetworkOperatorTetheringManagerStatics2
        /// GUID: 5B235412-35F0-49E7-9B08-16D278FBAA42
        /// </summary>
        [ComImport, Guid("5B235412-35F0-49E7-9B08-16D278FBAA42"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface INetworkOperatorTetheringManagerStatics2
        {
            // IInspectable Interface methods...
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
            [Out, MarshalAs(UnmanagedType.U4)]
            out uint iidCount,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            out Guid[] iids);

            /// <summary>
            /// Returns an HSTRING as a raw handle rather than a marshalled string, so the caller
            /// owns it and must free it with WindowsDeleteString after reading. It sits in the
            /// second IInspectable slot, right after GetIids, and that order must not change.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
            [Out, MarshalAs(UnmanagedType.SysInt)]
            out IntPtr className);

            /// <summary>
            /// TrustLevel travels as a 32-bit unsigned value, matching the enum size in the WinRT
            /// ABI. This slot closes the IInspectable block, so the first type-specific method
            /// occupies the very next vtable entry.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
            [Out, MarshalAs(UnmanagedType.U4)]
            out TrustLevel trust);

            /// <summary>
            /// Reports whether tethering is possible over the given connection profile. The int
            /// return is only the call's HRESULT, so a success code paired with a capability value
            /// other than enabled is a normal outcome, distinct from a failing HRESULT.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTetheringCapabilityFromConnectionProfile(
            [In, MarshalAs(UnmanagedType.Interface)]
            IConnectionProfile profile,
            [Out, MarshalAs(UnmanagedType.U4)]
            out TetheringCapability result);

            /// <summary>
            /// Creates a tethering manager bound to the given profile. When the HRESULT signals
            /// failure the out reference must not be used. On success the marshaller wraps the
            /// returned pointer in a runtime callable wrapper.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int CreateFromConnectionProfile(
            [In, MarshalAs(UnmanagedType.Interface)]
            IConnectionProfile profile,
            [Out, MarshalAs(UnmanagedType.Interface)]
            out INetworkOperatorTetheringManager ppManager);

        }

        /// <summary>
        /// Interface name: INetworkOperatorTetheringManagerStatics3
        /// GUID: 8FDAADB6-4AF9-4F21-9B58-D53E9F24231E
        /// </summary>
        [ComImport, Guid("8FDAADB6-4AF9-4F21-9B58-D53E9F24231E"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface INetworkOperatorTetheringManagerStatics3
        {
            // IInspectable Interface methods...
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
            [Out, MarshalAs(UnmanagedType.U4)]
            out uint iidCount,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            out Guid[] iids);

            /// <summary>
            /// Same IInspectable slot as in the Statics2 interface. Each ComImport interface must
            /// redeclare these members, because C# interface inheritance does not lay base members
            /// into a derived COM vtable.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
            [Out, MarshalAs(UnmanagedType.SysInt)]
            out IntPtr className);

            /// <summary>
            /// Last IInspectable slot for this interface; the adapter-aware factory method follows
            /// it directly.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
            [Out, MarshalAs(UnmanagedType.U4)]
            out TrustLevel trust);

            /// <summary>
            /// Variant of manager creation that also ties the manager to a specific network
            /// adapter. Profile and adapter are both passed as interface pointers in this order;
            /// swapping them in the declaration would hand each object to the wrong native
            /// parameter.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int CreateFromConnectionProfileWithTargetAdapter(
            [In, MarshalAs(UnmanagedType.Interface)]
            IConnectionProfile profile,
            [In, MarshalAs(UnmanagedType.Interface)]
            INetworkAdapter adapter,
            [Out, MarshalAs(UnmanagedType.Interface)]
            out INetworkOperatorTetheringManager ppManager);

        }

        /// <summary>
        /// Interface name: INetworkOperatorTetheringManagerStatics4
        /// GUID: b3b9f9d0-ebff-46a4-a847-d663d8b0977e
        /// </summary>
        [ComImport, Guid("b3b9f9d0-ebff-46a4-a847-d663d8b0977e"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface INetworkOperatorTetheringManagerStatics4
        {
            // IInspectable Interface methods...
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
            [Out, MarshalAs(UnmanagedType.U4)]
            out uint iidCount,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            out Guid[] iids);

            /// <summary>
            /// HSTRING handle owned by the caller, as in the other statics interfaces.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
            [Out, MarshalAs(UnmanagedType.SysInt)]
            out IntPtr className);

            /// <summary>
            /// Closes the IInspectable block; the five timeout methods below must keep their exact
            /// native order.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
            [Out, MarshalAs(UnmanagedType.U4)]
            out TrustLevel trust);

            /// <summary>
            /// A WinRT boolean is one byte, hence U1. Marshalling it as the default four-byte BOOL
            /// would read bytes the callee never writes. The result reflects whether the
            /// no-connections timeout is currently on.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int IsNoConnectionsTimeoutEnabled(
            [Out, MarshalAs(UnmanagedType.U1)]
            out bool result);

            /// <summary>
            /// Synchronous switch with no out value, so success or failure shows only in the
            /// returned HRESULT.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int EnableNoConnectionsTimeout();

            /// <summary>
            /// Asynchronous counterpart that hands back an IAsyncAction. The change is not known to
            /// be applied until that action completes, so the caller must wait for it or attach a
            /// completion handler before relying on the new state.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int EnableNoConnectionsTimeoutAsync(
            [Out, MarshalAs(UnmanagedType.Interface)]
            out IAsyncAction operation);

            /// <summary>
            /// Mirror of the enable call. The slot order enable, enable-async, disable,
            /// disable-async must match the native vtable exactly.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int DisableNoConnectionsTimeout();

            /// <summary>
            /// Asynchronous disable; as with the enable variant, completion of the returned action
            /// is what confirms the setting changed.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int DisableNoConnectionsTimeoutAsync(
            [Out, MarshalAs(UnmanagedType.Interface)]
            out IAsyncAction operation);
        }

        /// <summary>
        /// Interface name: INetworkOperatorTetheringOperationResult
        /// GUID: EBD203A1-01BA-476D-B4B3-BF3D12C8F80C
        /// </summary>
        [ComImport, Guid("EBD203A1-01BA-476D-B4B3-BF3D12C8F80C"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface INetworkOperatorTetheringOperationResult
        {
            // IInspectable Interface methods...
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
            [Out, MarshalAs(UnmanagedType.U4)]
            out uint iidCount,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            out Guid[] iids);

            /// <summary>
            /// Caller frees the returned HSTRING handle with WindowsDeleteString.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
            [Out, MarshalAs(UnmanagedType.SysInt)]
            out IntPtr className);

            /// <summary>
            /// End of the IInspectable block; the two result accessors follow.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
            [Out, MarshalAs(UnmanagedType.U4)]
            out TrustLevel trust);

            /// <summary>
            /// Operation status as a 32-bit enum. This object is normally obtained from the async
            /// operation's GetResults, so the status is read after completion.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Status(
            [Out, MarshalAs(UnmanagedType.U4)]
            out TetheringOperationStatus value);

            /// <summary>
            /// Extra error text as an HSTRING handle that the caller must free. In WinRT a null
            /// HSTRING stands for an empty string, so a zero handle is valid and means no message.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_AdditionalErrorMessage(
            [Out, MarshalAs(UnmanagedType.SysInt)]
            out IntPtr value);
        }

        /// <summary>
        /// Interface name: AsyncOperationCompletedHandler`1<NetworkOperatorTetheringOperationResult>
        /// GUID: a936b927-7537-59c6-89de-33f36a9725ab
        /// </summary>
        [ComImport, Guid("a936b927-7537-59c6-89de-33f36a9725ab"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface INetworkOperatorTetheringOperationResultAsyncOperationCompletedHandler
        {
            /// <summary>
            /// WinRT delegates derive from IUnknown only, so Invoke takes the first slot after
            /// IUnknown with no IInspectable methods before it. The operation calls it with itself
            /// and a terminal status, and the handler should call GetResults only when that status
            /// is Completed. The interface GUID is the one WinRT derives for this particular
            /// generic instantiation.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int Invoke(
            [In, MarshalAs(UnmanagedType.Interface)]
            INetworkOperatorTetheringOperationResultAsyncOperation asyncInfo,
            [In, MarshalAs(UnmanagedType.U4)]
            AsyncStatus status);
            
        }

        /// <summary>
        /// Interface name: IAsyncOperation`1<NetworkOperatorTetheringOperationResult>
        /// GUID: 601b30ed-9b7f-54b6-b61b-24a09bc56304
        /// </summary>
        [ComImport, Guid("601b30ed-9b7f-54b6-b61b-24a09bc56304"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface INetworkOperatorTetheringOperationResultAsyncOperation
        {
            // IInspectable Interface methods...
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
            [Out, MarshalAs(UnmanagedType.U4)]
            out uint iidCount,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            out Guid[] iids);

            /// <summary>
            /// Caller-owned HSTRING naming the runtime class behind the operation.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
            [Out, MarshalAs(UnmanagedType.SysInt)]
            out IntPtr className);

            /// <summary>
            /// Closes the IInspectable block; the Completed accessors and GetResults follow in
            /// native order.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
            [Out, MarshalAs(UnmanagedType.U4)]
            out TrustLevel trust);

            /// <summary>
            /// Attaches the completion handler. WinRT lets a completion handler be assigned once
            /// per operation, and if the operation has already finished, the handler is invoked
            /// right away. The handler object therefore has to be ready before this call.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_Completed(
            [In, MarshalAs(UnmanagedType.Interface)]
            INetworkOperatorTetheringOperationResultAsyncOperationCompletedHandler handler);

            /// <summary>
            /// Returns the handler currently assigned, or null if none has been set.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Completed(
            [Out, MarshalAs(UnmanagedType.Interface)]
            out INetworkOperatorTetheringOperationResultAsyncOperationCompletedHandler handler);

            /// <summary>
            /// Fetches the tethering result. It is valid once the operation has reached Completed;
            /// calling it earlier or after an error yields a failing HRESULT and no usable object.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetResults(
            [Out, MarshalAs(UnmanagedType.Interface)]
            out INetworkOperatorTetheringOperationResult results);

        }

        /// <summary>
        /// Interface name: IWiFiDirectAdvertisement
        /// GUID: ab511a2d-2a06-49a1-a584-61435c7905a6
        /// </summary>
        [ComImport, Guid("AB511A2D-2A06-49A1-A584-61435C7905A6"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectAdvertisement
        {
            // IInspectable Interface methods...
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
            [Out, MarshalAs(UnmanagedType.U4)]
            out uint iidCount,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            out Guid[] iids);

            /// <summary>
            /// Caller-owned HSTRING, freed with WindowsDeleteString.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
            [Out, MarshalAs(UnmanagedType.SysInt)]
            out IntPtr className);

            /// <summary>
            /// Closes the IInspectable block; the property accessors follow in get/put pairs.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
            [Out, MarshalAs(UnmanagedType.U4)]
            out TrustLevel trust);

            /// <summary>
            /// Returns the vector of custom information elements sent in the advertisement; edits
            /// to that vector change what is advertised.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_InformationElements(
            [Out, MarshalAs(UnmanagedType.Interface)]
            out IWiFiDirectInformationElementVector value);

            /// <summary>
            /// Replaces the information-element vector as a whole; it must stay directly after its
            /// getter.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_InformationElements(
            [In, MarshalAs(UnmanagedType.Interface)]
            IWiFiDirectInformationElementVector value);

            /// <summary>
            /// Listen-state discoverability as a 32-bit enum.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_ListenStateDiscoverability(
            [Out, MarshalAs(UnmanagedType.U4)]
            out WiFiDirectAdvertisementListenStateDiscoverability value);

            /// <summary>
            /// Sets discoverability; the enum is passed as a 32-bit unsigned value, matching the
            /// getter.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_ListenStateDiscoverability(
            [In, MarshalAs(UnmanagedType.U4)]
            WiFiDirectAdvertisementListenStateDiscoverability value);

            /// <summary>
            /// One-byte WinRT boolean, marshalled as U1 for the same reason as in the timeout
            /// query.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_IsAutonomousGroupOwnerEnabled(
            [Out, MarshalAs(UnmanagedType.U1)]
            out bool value);

            /// <summary>
            /// Turns autonomous group-owner mode on or off; the value is marshalled as U1 to match
            /// the getter's one-byte layout.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_IsAutonomousGroupOwnerEnabled(
            [In, MarshalAs(UnmanagedType.U1)]
            bool value);

            /// <summary>
            /// Getter only, with no setter slot, so legacy settings are changed by editing the
            /// returned object in place.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_LegacySettings(
            [Out, MarshalAs(UnmanagedType.Interface)]
            out IWiFiDirectLegacySettings value);

        }

        /// <summary>
        /// Interface name: IWiFiDirectAdvertisement2
        /// GUID: b759aa46-d816-491b-917a-b40d7dc403a2
        /// </summary>
        [ComImport, Guid("B759AA46-D816-491B-917A-B40D7DC403A2"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectAdvertisement2
        {
            // IInspectable Interface methods...
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
            [Out, MarshalAs(UnmanagedType.U4)]
            out uint iidCount,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            out Guid[] iids);

            /// <summary>
            /// Caller-owned HSTRING handle.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
            [Out, MarshalAs(UnmanagedType.SysInt)]
            out IntPtr className);

            /// <summary>
            /// Closes the IInspectable block for this second advertisement interface.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
            [Out, MarshalAs(UnmanagedType.U4)]
            out TrustLevel trust);

            /// <summary>
            /// Lives on a separate interface with its own IID, so it is reached by casting the
            /// advertisement wrapper, which triggers QueryInterface; a failed cast means the object
            /// lacks this interface. Returns the vector of supported configuration methods.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_SupportedConfigurationMethods(
            [Out, MarshalAs(UnmanagedType.Interface)]
            out IWiFiDirectConfigurationMethodVector value);
        }

        /// <summary>
        /// Interface name: IWiFiDirectAdvertisementPublisher
        /// GUID: b35a2d1a-9b1f-45d9-925a-694d66df68ef
        /// </summary>
        [ComImport, Guid("B35A2D1A-9B1F-45D9-925A-694D66DF68EF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectAdvertisementPublisher
        {
            // IInspectable Interface methods...
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
            [Out, MarshalAs(UnmanagedType.U4)]
            out uint iidCount,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            out Guid[] iids);

            /// <summary>
            /// Caller-owned HSTRING naming the publisher's runtime class.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
            [Out, MarshalAs(UnmanagedType.SysInt)]
            out IntPtr className);

            /// <summary>
            /// Closes the IInspectable block; publisher members follow in native order.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
            [Out, MarshalAs(UnmanagedType.U4)]
            out TrustLevel trust);

            /// <summary>
            /// Getter only: the advertisement belongs to the publisher, and its settings are
            /// changed through the returned object.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Advertisement(
            [Out, MarshalAs(UnmanagedType.Interface)]
            out IWiFiDirectAdvertisement value);

            /// <summary>
            /// Current publisher status as a 32-bit enum, readable at any time without waiting for
            /// an event.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Status(
            [Out, MarshalAs(UnmanagedType.U4)]
            out WiFiDirectAdvertisementPublisherStatus value);

            /// <summary>
            /// Registers a status handler. The returned token is the only way to unregister it, so
            /// the caller must keep it for remove_StatusChanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int add_StatusChanged(
            [In, MarshalAs(UnmanagedType.Interface)]
            IWiFiDirectAdvertisementPublisherStatusChangedEventHandler handler,
            out EventRegistrationToken token);

            /// <summary>
            /// Takes the token by value, matching the ABI; it must be the token returned by the
            /// matching add call.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int remove_StatusChanged(
            [In]
            EventRegistrationToken token);

            /// <summary>
            /// The HRESULT only reports whether the start request was accepted. Later state
            /// transitions appear through get_Status and StatusChanged.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int Start();

            /// <summary>
            /// Stop request; the resulting status change likewise arrives through the status
            /// property and events.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int Stop();
        }

        /// <summary>
        /// Interface name: IWiFiDirectAdvertisementPublisherStatusChangedEventArgs
        /// GUID: AAFDE53C-5481-46E6-90DD-32116518F192
        /// </summary>
        [ComImport, Guid("AAFDE53C-5481-46E6-90DD-32116518F192"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectAdvertisementPublisherStatusChangedEventArgs
        {
            // IInspectable Interface methods...
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids(
            [Out, MarshalAs(UnmanagedType.U4)]
            out uint iidCount,
            [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]
            out Guid[] iids);

            /// <summary>
            /// Caller-owned HSTRING handle.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName(
            [Out, MarshalAs(UnmanagedType.SysInt)]
            out IntPtr className);

            /// <summary>
            /// Closes the IInspectable block; the two event fields follow.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel(
            [Out, MarshalAs(UnmanagedType.U4)]
            out TrustLevel trust);

            /// <summary>
            /// Publisher status delivered with the event, as a 32-bit enum.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Status(
            [Out, MarshalAs(UnmanagedType.U4)]
            out WiFiDirectAdvertisementPublisherStatus value);

            /// <summary>
            /// Error code as a 32-bit enum, read together with the status to find the cause when
            /// that status reports a failure.
            /// </summary>
            [MethodImpl(MethodImplOptions.PreserveSig), PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Error(
            [Out, MarshalAs(UnmanagedType.U4)]
            out WiFiDirectError value);

        }
    }
}
