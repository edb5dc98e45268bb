/*
 * Declares COM interop views of the Windows Runtime Wi-Fi Direct types so managed code can call
 * them directly through their vtables. A caller gets a device selector or starts FromIdAsync on a
 * statics interface, attaches a completion handler to the returned async operation, and calls
 * GetResults once the handler reports a status to obtain an IWiFiDirectDevice. The device gives
 * its status, id and endpoint pairs and raises a status-changed event. The remaining interfaces
 * carry incoming connection requests and let a caller walk and edit information elements. Every
 * method returns its HRESULT as an int, and HSTRINGs travel as raw IntPtr handles.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using static wclCommon.Api.Win.Rt;

namespace tordeVo.Api
{
	internal static partial class WinRtWfd
	{
		/// <summary>
		/// InterfaceIsIUnknown makes the runtime place the first declared method right after the
		/// three IUnknown slots, so the three IInspectable methods are declared first and in this
		/// order to keep every later slot aligned with the native vtable.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("E86CB57C-3AAC-4851-A792-482AAF931B04"), ComImport]
		public interface IWiFiDirectDeviceStatics
		{
			/// <summary>
			/// PreserveSig hands the raw HRESULT back to the caller instead of throwing, so each
			/// call site must check for a negative result itself.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
			/// <summary>
			/// The out handle is an HSTRING that the caller owns and must release after reading it.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetDeviceSelector([MarshalAs(UnmanagedType.SysInt)] out IntPtr deviceSelector);
			/// <summary>
			/// deviceId is an HSTRING handle borrowed for the call. The result only starts the
			/// lookup, and the device is read later from the operation's GetResults.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int FromIdAsync([In, MarshalAs(UnmanagedType.SysInt)] IntPtr deviceId, [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectDeviceAsyncOperation asyncOp);
		}

		/// <summary>
		/// A second statics interface with its own IID, reached by QueryInterface on the same
		/// activation factory. Its overloads take a selector type and connection parameters.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("1A953E49-B103-437E-9226-AB67971342F9"), ComImport]
		public interface IWiFiDirectDeviceStatics2
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
			/// <summary>
			/// Enums cross as 32-bit values, which is why they are marshaled as U4.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetDeviceSelector([In, MarshalAs(UnmanagedType.U4)] WiFiDirectDeviceSelectorType type, [MarshalAs(UnmanagedType.SysInt)] out IntPtr result);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int FromIdAsync([In, MarshalAs(UnmanagedType.SysInt)] IntPtr deviceId, [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectConnectionParameters connectionParameters, [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectDeviceAsyncOperation result);
		}

		/// <summary>
		/// Slot order after the IInspectable methods follows the native property-getter and event
		/// pattern: get_, add_, remove_.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("72DEAAA8-72EB-4DAE-8A28-8513355D2777"), ComImport]
		public interface IWiFiDirectDevice
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int get_ConnectionStatus([MarshalAs(UnmanagedType.U4)] out WiFiDirectConnectionStatus value);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int get_DeviceId([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
			/// <summary>
			/// The returned token is the only way to unregister the handler later, so it must be
			/// stored until remove_ConnectionStatusChanged is called.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int add_ConnectionStatusChanged([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectDeviceEventHandler handler, out EventRegistrationToken token);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int remove_ConnectionStatusChanged([In] EventRegistrationToken token);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetConnectionEndpointPairs([MarshalAs(UnmanagedType.Interface)] out IEndpointPairVectorView value);
		}		

		/// <summary>
		/// Async operation whose result is a Wi-Fi Direct device. Its status is reported through
		/// the completed handler rather than polled here.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("dad01b61-a82d-566c-ba82-224c11500669"), ComImport]
		public interface IWiFiDirectDeviceAsyncOperation
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
			/// <summary>
			/// The handler may be invoked on a thread other than the caller's, so any state it
			/// touches needs to be shared safely.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int put_Completed([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectDeviceAsyncOperationCompletedHandler handler);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int get_Completed([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectDeviceAsyncOperationCompletedHandler handler);
			/// <summary>
			/// Valid only after the completed handler has reported a completed status, and yields
			/// the connected device.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetResults([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectDevice results);
		}

		/// <summary>
		/// Delegate interfaces derive from IUnknown alone, so Invoke sits directly after the
		/// IUnknown slots and there are no IInspectable methods.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("d34abe17-fb19-57be-bc41-0eb83dea151c"), ComImport]
		public interface IWiFiDirectDeviceAsyncOperationCompletedHandler
		{
			/// <summary>
			/// Implemented on the managed side and called by the runtime when the operation
			/// finishes, with status telling completion, cancellation or error apart.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int Invoke([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectDeviceAsyncOperation asyncInfo, [In, MarshalAs(UnmanagedType.U4)] AsyncStatus status);
		}

		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("9208929a-2a3c-50ad-aa08-a0a986edbabe"), ComImport]
		public interface IWiFiDirectDeviceEventHandler
		{
			/// <summary>
			/// The second argument is an untyped inspectable that the handler can ignore; the new
			/// status is read back from sender.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int Invoke([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectDevice sender, [In, MarshalAs(UnmanagedType.Interface)] IInspectable e);
		}

		/// <summary>
		/// Describes one incoming connection attempt, giving access only to the device information
		/// of the peer.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("8EB99605-914F-49C3-A614-D18DC5B19B43"), ComImport]
		public interface IWiFiDirectConnectionRequest
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int get_DeviceInformation([MarshalAs(UnmanagedType.Interface)] out IDeviceInformation value);
		}

		/// <summary>
		/// Event arguments for an incoming request. The request object comes from a method call,
		/// not a property getter.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F99D20BE-D38D-484F-8215-E7B65ABF244C"), ComImport]
		public interface IWiFiDirectConnectionRequestedEventArgs
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetConnectionRequest([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectConnectionRequest result);
		}

		/// <summary>
		/// Handler type for the listener's connection-requested event; sender is the listener that
		/// raised it.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("d04b0403-1fe2-532f-8e47-4823a14e624f"), ComImport]
		public interface IWiFiDirectConnectionRequestedEventHandler
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int Invoke([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectConnectionListener sender, [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectConnectionRequestedEventArgs e);
		}

		/// <summary>
		/// Collection of information elements that can only be walked through an iterator obtained
		/// from First.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("19c1ca4e-9561-5253-96d9-dbaf28d47d89"), ComImport]
		public interface IWiFiDirectInformationElementIterable
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int First([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectInformationElementIterator first);
		}
		
		/// <summary>
		/// The iterator starts positioned on the first item if any; HasCurrent is false for an
		/// empty collection.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("cf806026-c915-553e-af3c-8da43871b693"), ComImport]
		public interface IWiFiDirectInformationElementIterator
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int get_Current([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectInformationElement current);
			/// <summary>
			/// A Windows Runtime boolean is one byte. U1 prevents the default four-byte BOOL
			/// marshaling, which would read neighbouring memory.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int get_HasCurrent([MarshalAs(UnmanagedType.U1)] out Boolean hasCurrent);
			/// <summary>
			/// Advances and reports in the same call whether a new current item exists, so a loop
			/// can stop on its result.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int MoveNext([MarshalAs(UnmanagedType.U1)] out Boolean hasCurrent);
			/// <summary>
			/// The caller allocates an array of capacity slots, and the callee fills up to capacity
			/// of them and sets actual. For example, with capacity 8 and 3 remaining elements,
			/// actual comes back as 3 and slots 3 to 7 stay unset.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetMany([In, MarshalAs(UnmanagedType.U4)] UInt32 capacity, [In, Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0, ArraySubType = UnmanagedType.Interface)] IWiFiDirectInformationElement[] items, [MarshalAs(UnmanagedType.U4)] out UInt32 actual);
		}

		/// <summary>
		/// A vendor-specific element made of an OUI buffer, a one-byte OUI type and a value buffer,
		/// each with a getter and a setter.
		/// </summary>
		[InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("AFFB72D6-76BB-497E-AC8B-DC72838BC309"), ComImport]
		public interface IWiFiDirectInformationElement
		{
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
			/// <summary>
			/// Buffers cross as IBuffer interfaces, so reading the bytes needs a further call on
			/// the returned buffer.
			/// </summary>
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int get_Oui([MarshalAs(UnmanagedType.Interface)] out IBuffer value);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int put_Oui([In, MarshalAs(UnmanagedType.Interface)] IBuffer value);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int get_OuiType([MarshalAs(UnmanagedType.U1)] out Byte value);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int put_OuiType([In, MarshalAs(UnmanagedType.U1)] Byte value);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int get_Value([MarshalAs(UnmanagedType.Interface)] out IBuffer value);
			[MethodImpl(MethodImplOptions.PreserveSig)]
			int put_Value([In, MarshalAs(UnmanagedType.Interface)] IBuffer value);
		}
	}
}
