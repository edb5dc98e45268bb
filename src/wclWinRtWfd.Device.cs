/*
 * Declares COM import interfaces through which managed code calls the Windows Runtime Wi-Fi Direct
 * types directly, without projection. Each interface is declared as IUnknown-based, so the three
 * IInspectable methods are repeated at the top by hand, and the order of members must match the
 * native vtable exactly. A device is reached by calling FromIdAsync on a statics interface,
 * attaching a completion handler to the returned async operation, and reading the device from
 * GetResults once the handler reports completion. Incoming connections arrive through the
 * requested-event handler, whose arguments lead to the request and its device information.
 * Information elements are read through the iterable/iterator pair.
 */
using System;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using wclCommon.wclWinRT;

namespace tordeVo
{
    internal static partial class wclWinRtWfd
    {
        #region WiFiDirectConnectionRequest Class

		/// <summary>
		/// Represents a pending inbound connection; its only own member exposes the device
		/// information of the peer asking to connect.
		/// </summary>
		[Guid("8EB99605-914F-49C3-A614-D18DC5B19B43"),
         ComImport,
         InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IWiFiDirectConnectionRequest
		{
            /// <summary>
            /// Every method is PreserveSig, so failures come back as the returned HRESULT instead
            /// of raising an exception, and callers must check it before using any out value.
            /// </summary>
            [PreserveSig]
            int GetIids(
                [Out, MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            
            /// <summary>
            /// The runtime class name comes back as a raw string handle in an IntPtr; the
            /// marshaller does not convert or release it, so the caller owns that handle.
            /// </summary>
            [PreserveSig]
            int GetRuntimeClassName([Out,MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

         	/// <summary>
         	/// Occupies the first slot after the three IInspectable methods; moving it would make
         	/// calls land on the wrong native function.
         	/// </summary>
         	[PreserveSig]
            int get_DeviceInformation([MarshalAs(UnmanagedType.Interface)] out IDeviceInformation value);
		}

        #endregion WiFiDirectConnectionRequest Class

        #region WiFiDirectConnectionRequestedEventArgs Class

        /// <summary>
        /// Event arguments handed to the connection-requested handler. GetConnectionRequest is the
        /// path from the event to IWiFiDirectConnectionRequest and then to the peer's device
        /// information.
        /// </summary>
        [Guid("F99D20BE-D38D-484F-8215-E7B65ABF244C"),
         ComImport,
         InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IWiFiDirectConnectionRequestedEventArgs
		{
            [PreserveSig]
            int GetIids(
                [Out, MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            int GetRuntimeClassName([Out,MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

			/// <summary>
			/// The native getter is called directly, so this result is an interface pointer that is
			/// only usable when the HRESULT signals success.
			/// </summary>
			[PreserveSig]
            int GetConnectionRequest([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectConnectionRequest result);
		}

        #endregion WiFiDirectConnectionRequestedEventArgs Class

        #region WiFiDirectConnectionRequestedEventHandler Class

        /// <summary>
        /// Plain delegate interface with no IInspectable methods: its vtable is IUnknown followed
        /// by Invoke alone, which is why only Invoke is declared.
        /// </summary>
        [Guid("d04b0403-1fe2-532f-8e47-4823a14e624f"),
         ComImport,
         InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IWiFiDirectConnectionRequestedEventHandler
        {
            /// <summary>
            /// A managed object implementing this interface is passed to native code as the
            /// callback. Its Invoke returns an HRESULT back to the caller of the event.
            /// </summary>
            [PreserveSig]
            int Invoke(
                [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectConnectionListener sender,
                [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectConnectionRequestedEventArgs e);
		}

        #endregion WiFiDirectConnectionRequestedEventHandler Class

        #region WiFiDirectDevice Class

        /// <summary>
        /// Represents a connected or connecting Wi-Fi Direct device obtained from GetResults on the
        /// async operation.
        /// </summary>
        [Guid("72DEAAA8-72EB-4DAE-8A28-8513355D2777"),
        ComImport,
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IWiFiDirectDevice
		{
            [PreserveSig]
            int GetIids(
                [Out, MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            
            [PreserveSig]
            int GetRuntimeClassName([Out,MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

         	/// <summary>
         	/// The status enum is marshalled as a 32-bit unsigned value, matching the native enum
         	/// width.
         	/// </summary>
         	[PreserveSig]
            int get_ConnectionStatus([MarshalAs(UnmanagedType.U4)] out WiFiDirectConnectionStatus value);

         	/// <summary>
         	/// The device identifier arrives as a string handle in an IntPtr that the caller must
         	/// release.
         	/// </summary>
         	[PreserveSig]
            int get_DeviceId([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);

            /// <summary>
            /// Registering a handler yields a token. That same token is the only way to unregister
            /// through remove_ConnectionStatusChanged, so it has to be kept for as long as the
            /// handler stays attached.
            /// </summary>
            [PreserveSig]
            int add_ConnectionStatusChanged(
                [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectDeviceEventHandler handler,
                [Out] out EventRegistrationToken token);

            /// <summary>
            /// Takes the token by value, so passing a token that was never returned by
            /// add_ConnectionStatusChanged does not detach any handler.
            /// </summary>
            [PreserveSig]
            int remove_ConnectionStatusChanged([In] EventRegistrationToken token);

         	/// <summary>
         	/// Returns a read-only vector of endpoint pairs describing the network endpoints of the
         	/// connection.
         	/// </summary>
         	[PreserveSig]
            int GetConnectionEndpointPairs([MarshalAs(UnmanagedType.Interface)] out IEndpointPairVectorView value);
        }
		#endregion WiFiDirectDevice Class

        #region WiFiDirectDeviceStatics Class

        /// <summary>
        /// Activation-factory statics that supply the device selector and the asynchronous
        /// open-by-id call.
        /// </summary>
        [Guid("E86CB57C-3AAC-4851-A792-482AAF931B04"),
        ComImport,
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IWiFiDirectDeviceStatics
		{
            [PreserveSig]
            int GetIids(
                [Out, MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            
            [PreserveSig]
            int GetRuntimeClassName([Out,MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

         	/// <summary>
         	/// The selector is returned as a caller-owned string handle.
         	/// </summary>
         	[PreserveSig]
            int GetDeviceSelector([MarshalAs(UnmanagedType.SysInt)] out IntPtr deviceSelector);

         	/// <summary>
         	/// The device id goes in as a string handle the caller created. The call returns an
         	/// async operation immediately, not the device; the device is only available after
         	/// completion through GetResults.
         	/// </summary>
         	[PreserveSig]
            int FromIdAsync([In,MarshalAs(UnmanagedType.SysInt)] IntPtr deviceId, [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectDeviceAsyncOperation asyncOp);
		}
        #endregion WiFiDirectDeviceStatics Class

        #region WiFiDirectDeviceStatics2 Class

        /// <summary>
        /// A second statics interface that adds a selector type and connection parameters to the
        /// same two operations. Its GUID differs, so it must be queried separately from
        /// IWiFiDirectDeviceStatics.
        /// </summary>
        [Guid("1A953E49-B103-437E-9226-AB67971342F9"),
        ComImport,
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IWiFiDirectDeviceStatics2
		{
            [PreserveSig]
            int GetIids(
                [Out, MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            
            [PreserveSig]
            int GetRuntimeClassName([Out,MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// The selector type enum is passed as a 32-bit unsigned value to fix its width across
            /// the boundary.
            /// </summary>
            [PreserveSig]
            int GetDeviceSelector([In,MarshalAs(UnmanagedType.U4)] WiFiDirectDeviceSelectorType type,
                                  [MarshalAs(UnmanagedType.SysInt)] out IntPtr result);

            /// <summary>
            /// Same pattern as the first FromIdAsync, but with connection parameters passed as an
            /// interface pointer; the result is again an async operation, not a device.
            /// </summary>
            [PreserveSig]
            int FromIdAsync([In, MarshalAs(UnmanagedType.SysInt)] IntPtr deviceId,
                            [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectConnectionParameters connectionParameters,
                            [Out, MarshalAs(UnmanagedType.Interface)] out IWiFiDirectDeviceAsyncOperation result);
		}

		#endregion WiFiDirectDeviceStatics2 Class

        #region WiFiDirectDeviceAsyncOperation Class

        /// <summary>
        /// Async operation yielding IWiFiDirectDevice. The caller assigns a completion handler,
        /// waits for Invoke, and only then calls GetResults.
        /// </summary>
        [Guid("dad01b61-a82d-566c-ba82-224c11500669"),
		ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectDeviceAsyncOperation
		{
            [PreserveSig]
            int GetIids(
                [Out, MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            
            [PreserveSig]
            int GetRuntimeClassName([Out,MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

			/// <summary>
			/// A completion handler can be set only once per operation; the handler's Invoke then
			/// receives this same operation and its final status.
			/// </summary>
			[PreserveSig]
            int put_Completed([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectDeviceAsyncOperationCompletedHandler handler);

         	[PreserveSig]
            int get_Completed([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectDeviceAsyncOperationCompletedHandler handler);

         	/// <summary>
         	/// Meaningful only after the operation has completed successfully; called earlier or
         	/// after a failure, it returns an error HRESULT instead of a device.
         	/// </summary>
         	[PreserveSig]
            int GetResults([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectDevice results);
		}
		#endregion WiFiDirectDeviceAsyncOperation Class

        #region WiFiDirectDeviceAsyncOperationCompletedHandler Class

        /// <summary>
        /// Callback implemented in managed code and passed to put_Completed; its vtable is IUnknown
        /// plus Invoke.
        /// </summary>
        [Guid("d34abe17-fb19-57be-bc41-0eb83dea151c"),
		ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IWiFiDirectDeviceAsyncOperationCompletedHandler
		{
		    /// <summary>
		    /// The status distinguishes completion, cancellation and error, so GetResults should
		    /// only be called on asyncInfo when the status says completed.
		    /// </summary>
		    [PreserveSig]
            int Invoke(
                [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectDeviceAsyncOperation asyncInfo,
                [In, MarshalAs(UnmanagedType.U4)] AsyncStatus status);
		}

		#endregion WiFiDirectDeviceAsyncOperationCompletedHandler Class

        #region WiFiDirectDeviceEventHandler Class

        /// <summary>
        /// Handler type for ConnectionStatusChanged. The argument is a bare IInspectable because
        /// the event carries no typed payload, so the new state has to be read from the sender.
        /// </summary>
        [Guid("9208929a-2a3c-50ad-aa08-a0a986edbabe"),
		ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IWiFiDirectDeviceEventHandler
		{
			/// <summary>
			/// To see the new status, call get_ConnectionStatus on the sender.
			/// </summary>
			[PreserveSig]
            int Invoke(
				[In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectDevice sender,
				[In, MarshalAs(UnmanagedType.Interface)] IInspectable e);
        }
        
		#endregion WiFiDirectDeviceEventHandler Class

        #region WiFiDirectInformationElement Class

        /// <summary>
        /// A vendor information element made of an OUI buffer, a one-byte OUI type and a value
        /// buffer. Each field has paired get and put slots in vtable order.
        /// </summary>
        [Guid("AFFB72D6-76BB-497E-AC8B-DC72838BC309"),
        ComImport,
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectInformationElement
        {
            [PreserveSig]
            int GetIids(
                [Out, MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            
            [PreserveSig]
            int GetRuntimeClassName([Out,MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

         	/// <summary>
         	/// The buffers are exchanged as IBuffer interface pointers, not managed arrays, so
         	/// reading the bytes requires going through IBuffer.
         	/// </summary>
         	[PreserveSig]
            int get_Oui([MarshalAs(UnmanagedType.Interface)] out IBuffer value);

         	[PreserveSig]
            int put_Oui([In, MarshalAs(UnmanagedType.Interface)] IBuffer value);

         	/// <summary>
         	/// The type is a single unsigned byte, marshalled as U1 so its size matches the native
         	/// field.
         	/// </summary>
         	[PreserveSig]
            int get_OuiType([MarshalAs(UnmanagedType.U1)] out byte value);

         	[PreserveSig]
            int put_OuiType([In, MarshalAs(UnmanagedType.U1)] byte value);

         	[PreserveSig]
            int get_Value([MarshalAs(UnmanagedType.Interface)] out IBuffer value);

         	[PreserveSig]
            int put_Value([In, MarshalAs(UnmanagedType.Interface)] IBuffer value);
        }

		#endregion WiFiDirectInformationElement Class

        #region WiFiDirectInformationElementIterable Class

        /// <summary>
        /// An iterable collection of information elements; its only own method, First, starts the
        /// iteration.
        /// </summary>
        [Guid("19c1ca4e-9561-5253-96d9-dbaf28d47d89"),
		ComImport, InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
		public interface IWiFiDirectInformationElementIterable
		{
            [PreserveSig]
            int GetIids(
                [Out, MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            
            [PreserveSig]
            int GetRuntimeClassName([Out,MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Returns a new iterator positioned at the first element. For an empty collection,
            /// get_HasCurrent on that iterator reports false.
            /// </summary>
            [PreserveSig]
            int First([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectInformationElementIterator first);
		}

        #endregion WiFiDirectInformationElementIterable Class

        #region WiFiDirectInformationElementIterator Class

        /// <summary>
        /// Iterator over information elements. Read HasCurrent first, then Current, and use
        /// MoveNext to advance.
        /// </summary>
        [Guid("cf806026-c915-553e-af3c-8da43871b693"),
        ComImport,
        InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectInformationElementIterator
        {
            [PreserveSig]
            int GetIids(
                [Out, MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
            
            [PreserveSig]
            int GetRuntimeClassName([Out,MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

         	[PreserveSig]
            int get_Current([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectInformationElement current);

         	/// <summary>
         	/// The bool is marshalled as one byte to match the native boolean; the default
         	/// four-byte marshalling would read the wrong width.
         	/// </summary>
         	[PreserveSig]
            int get_HasCurrent([MarshalAs(UnmanagedType.U1)] out bool hasCurrent);

         	/// <summary>
         	/// Advances and reports whether an element exists at the new position; after it returns
         	/// false, get_Current is not valid.
         	/// </summary>
         	[PreserveSig]
            int MoveNext([MarshalAs(UnmanagedType.U1)] out bool hasCurrent);

         	/// <summary>
         	/// Fills at most capacity slots of items, starting at the current position, and writes
         	/// the number actually filled to actual. For example, with a capacity of 4 and 3
         	/// elements left, actual is 3 and the fourth slot is left untouched.
         	/// </summary>
         	[PreserveSig]
            int GetMany(
                [In,MarshalAs(UnmanagedType.U4)] UInt32 capacity,
                [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 0)] IWiFiDirectInformationElement[] items,
                [Out, MarshalAs(UnmanagedType.U4)] out UInt32 actual);
        }

		#endregion WiFiDirectInformationElementIterator Class
    }
}
