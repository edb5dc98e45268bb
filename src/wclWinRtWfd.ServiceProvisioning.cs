/*
 * Declares the COM vtable layouts that let managed code call Windows Runtime objects for Wi-Fi
 * Direct service provisioning. The types cover a collection of configuration-method enum values
 * (as an iterator, a mutable vector and a read-only view), the provisioning info result, the
 * asynchronous operation that yields it with its completion callback, and the arguments and
 * handler for an event whose sender is a service session. Each interface is declared
 * IUnknown-based and lists the three IInspectable methods first, so the runtime's QueryInterface,
 * AddRef and Release fill the first slots and every later method lands on the slot the native
 * object expects. All methods use PreserveSig, so failures come back as an HRESULT int the caller
 * must test instead of as exceptions. The signatures chain together: put_Completed takes the
 * completed handler, its Invoke receives the operation and a status, GetResults then returns the
 * provisioning info, and the vector's GetView returns the view type.
 */
namespace tordeVo
{
	internal static partial class wclWinRtWfd
	{
		#region franework internal

		/// <summary>
		/// Forward-only cursor over WiFiDirectServiceConfigurationMethod values. The Guid is the
		/// identity the native object must answer in QueryInterface, and the declaration order is
		/// the vtable order, so changing either sends calls to the wrong function or fails the
		/// cast.
		/// </summary>
		[System.Runtime.InteropServices.ComImport]
		[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
		[System.Runtime.InteropServices.Guid("19889f5e-49ae-5e31-b059-083f9f1532c3")]
		public interface IWiFiDirectServiceConfigurationMethodIterator
		{
			/// <summary>
			/// First IInspectable slot. The marshaller sizes the returned Guid array from iidCount
			/// through SizeParamIndex = 0, so an iidCount of 3 produces a managed array of exactly
			/// three entries. Under COM rules the native buffer is task-allocated and released by
			/// the marshaller once copied.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetIids(
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out uint iidCount,
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] out System.Guid[] iids);

			//get_runtimeclassname
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetRuntimeClassName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)] out System.IntPtr className);

			/// <summary>
			/// Closes the IInspectable block. The enum is marshalled as an unsigned 32-bit value to
			/// match the native width; the iterator members begin in the next slot.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetTrustLevel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out wclCommon.wclWinRT.TrustLevel trust);

			/// <summary>
			/// Reads the element under the cursor as a 32-bit value. It is only meaningful while
			/// get_HasCurrent reports true. Past the end the native iterator returns a failure
			/// HRESULT instead of a value, and PreserveSig leaves that code for the caller to
			/// check.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int get_Current([System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U4)] out wclWinRtWfd.WiFiDirectServiceConfigurationMethod current);

			/// <summary>
			/// The bool is marshalled as U1 because the WinRT boolean is one byte wide. The default
			/// four-byte BOOL marshalling would read bytes the callee never wrote.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int get_HasCurrent([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] out bool hasCurrent);

			/// <summary>
			/// Advances the cursor and reports through hasCurrent whether it now rests on an
			/// element. A loop therefore reads get_Current, calls MoveNext, and stops once the out
			/// value is false. For a two-item collection, HasCurrent starts true, the first
			/// MoveNext gives true, and the second gives false.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int MoveNext([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] out bool hasCurrent);

			// This one is for compatibility with IEnumerator interface,
			// and is not required for us.
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetMany
			(
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]  uint capacity,

				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.Out]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U4, SizeParamIndex = 0)]
				wclWinRtWfd.WiFiDirectServiceConfigurationMethod[] items,

				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]  out uint actual
			);
		};

		/// <summary>
		/// Mutable list of configuration-method values. Its slots follow the WinRT vector layout:
		/// the read members, then GetView, IndexOf, the mutators, GetMany and ReplaceAll. Inserting
		/// or reordering a declaration shifts every later call onto the wrong native function.
		/// </summary>
		[System.Runtime.InteropServices.ComImport]
		[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
		[System.Runtime.InteropServices.Guid("f6a6f91c-0579-565d-be07-4538a55690be")]
		public interface IWiFiDirectServiceConfigurationMethodVector
		{
			/// <summary>
			/// Same IInspectable prologue as the other interfaces here. It must stay directly after
			/// the IUnknown slots for the offsets of the collection members to line up.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetIids(
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]  out uint iidCount,
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)]  out System.Guid[] iids);

			//get_runtimeclassname
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetRuntimeClassName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)] out System.IntPtr className);

			/// <summary>
			/// Last IInspectable slot of the vector; the trust level is a 32-bit enum, and GetAt
			/// follows it in the next slot.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetTrustLevel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out wclCommon.wclWinRT.TrustLevel trust);

			/// <summary>
			/// Reads the element at a zero-based index. An index equal to or above get_Size yields
			/// a failure HRESULT, and the out item must then be ignored, so loops should be bounded
			/// by the size first.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetAt([System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U4)] uint index,
				[System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U4)] out wclWinRtWfd.WiFiDirectServiceConfigurationMethod item);

			/// <summary>
			/// Element count as an unsigned 32-bit value. Valid indexes run from 0 to size minus 1;
			/// a size of zero means GetAt and GetMany have nothing to return.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int get_Size([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out uint size);

			/// <summary>
			/// Returns a read-only view typed as the VectorView interface declared below. The
			/// marshaller wraps the native pointer in its own runtime callable wrapper, which holds
			/// a reference separate from this vector's wrapper.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetView([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)] out wclWinRtWfd.IWiFiDirectServiceConfigurationMethodVectorView view);

			/// <summary>
			/// Searches for a value. The found flag says whether it exists, and when found is false
			/// the index carries no position and must be ignored. For example, in [A, B, B] a
			/// search for B gives found true and index 1, the first match.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int IndexOf([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] wclWinRtWfd.WiFiDirectServiceConfigurationMethod item, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out uint index, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] out bool found);

			/// <summary>
			/// Overwrites the element at index without changing the size. The index must be below
			/// get_Size, or the call reports a failure HRESULT.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int SetAt([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint index, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] wclWinRtWfd.WiFiDirectServiceConfigurationMethod item);

			/// <summary>
			/// Shifts the element at index and every later one up by one, growing the size by one.
			/// An index equal to the current size behaves like Append. For [A, B], InsertAt(1, C)
			/// gives [A, C, B].
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int InsertAt([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint index, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] wclWinRtWfd.WiFiDirectServiceConfigurationMethod item);

			/// <summary>
			/// Removes the element at index and shifts later ones down by one. A forward walk that
			/// removes an item must therefore re-read the same index instead of advancing.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int RemoveAt([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint index);

			/// <summary>
			/// Adds the value after the last element; the size grows by one.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int Append([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] wclWinRtWfd.WiFiDirectServiceConfigurationMethod item);

			/// <summary>
			/// Drops the last element. On an empty vector the native object reports a failure
			/// HRESULT instead of doing nothing.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int RemoveAtEnd();

			/// <summary>
			/// Empties the vector, after which get_Size reports zero.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int Clear();

			/// <summary>
			/// Bulk copy from startIndex into a caller-allocated array. SizeParamIndex = 1 points
			/// at capacity, so the marshaller passes capacity elements in and copies that many
			/// back, while actual tells how many were really written. With five elements,
			/// startIndex 3 and capacity 4, actual is 2 and only the first two array entries are
			/// meaningful.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetMany
			(
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]  uint startIndex,
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]  uint capacity,
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.Out]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U4, SizeParamIndex = 1)]
				wclWinRtWfd.WiFiDirectServiceConfigurationMethod[] items,

				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]  out uint actual);

			/// <summary>
			/// Replaces the whole contents with the first count entries of value. The count sets
			/// the native array length through SizeParamIndex = 0, so it must not exceed
			/// value.Length. Passing count 0 leaves the vector empty.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int ReplaceAll([System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] uint count, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U4, SizeParamIndex = 0)] wclWinRtWfd.WiFiDirectServiceConfigurationMethod[] value);
		};


		/// <summary>
		/// Read-only counterpart of the vector, which its GetView returns. It exposes only the
		/// query members, in the same relative order as the vector's read members. Its Guid is
		/// separate from the vector's, so a view cannot be cast to the mutable interface.
		/// </summary>
		[System.Runtime.InteropServices.ComImport]
		[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
		[System.Runtime.InteropServices.Guid("dc710fe1-7f04-515b-8ac1-1c5d3c0d2b28")]
		public interface IWiFiDirectServiceConfigurationMethodVectorView
		{
			/// <summary>
			/// IInspectable prologue of the view; it has to precede GetAt so the slot offsets match
			/// the native object.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetIids([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out uint iidCount, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] out System.Guid[] iids);

			//get_runtimeclassname
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetRuntimeClassName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)] out System.IntPtr className);

			/// <summary>
			/// Ends the prologue; the trust level comes back as a 32-bit enum value.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetTrustLevel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out wclCommon.wclWinRT.TrustLevel trust);

			/// <summary>
			/// Zero-based read. The same bounds as the vector apply: an index at or above get_Size
			/// returns a failure HRESULT.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetAt([System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U4)] uint index,
				[System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U4)] out wclWinRtWfd.WiFiDirectServiceConfigurationMethod item);

			/// <summary>
			/// Number of elements in the view, as an unsigned 32-bit count.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int get_Size([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out uint size);

			/// <summary>
			/// Same lookup rule as the vector: the index is only a position when found is true, and
			/// it names the first match.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int IndexOf([System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U4)] wclWinRtWfd.WiFiDirectServiceConfigurationMethod item,
				[System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U4)] out uint index,
				[System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1)] out bool found);


			/// <summary>
			/// Copies up to capacity elements starting at startIndex, with SizeParamIndex = 1 tying
			/// the array length to capacity. The actual count can be smaller than capacity near the
			/// end and is zero when startIndex equals the size.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetMany
			(
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]  uint startIndex,
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]  uint capacity,
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.Out]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.U4, SizeParamIndex = 1)]
				wclWinRtWfd.WiFiDirectServiceConfigurationMethod[] items,

				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)]  out uint actual);
		};



		/// <summary>
		/// Result object of the provisioning operation. After the IInspectable prologue it exposes
		/// two read-only properties.
		/// </summary>
		[System.Runtime.InteropServices.ComImport]
		[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
		[System.Runtime.InteropServices.Guid("8BDB7CFE-97D9-45A2-8E99-DB50910FB6A6")]
		public interface IWiFiDirectServiceProvisioningInfo
		{
			/// <summary>
			/// IInspectable prologue; the Guid array is sized from iidCount.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetIids(
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out uint iidCount,
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] out System.Guid[] iids);

			//get_runtimeclassname
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetRuntimeClassName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)] out System.IntPtr className);

			/// <summary>
			/// Closes the prologue before the two property getters.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetTrustLevel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out wclCommon.wclWinRT.TrustLevel trust);

			/// <summary>
			/// Configuration method selected for this provisioning, marshalled as a 32-bit enum
			/// value of the same type the collections above carry.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int get_SelectedConfigurationMethod([System.Runtime.InteropServices.MarshalAs(
					System.Runtime.InteropServices.UnmanagedType.U4)] out wclWinRtWfd.WiFiDirectServiceConfigurationMethod value);

			/// <summary>
			/// One-byte WinRT boolean reporting whether group formation is needed. U1 marshalling
			/// keeps the read to the single byte the callee writes.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int get_IsGroupFormationNeeded([System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U1)] out bool value);
		};


		/// <summary>
		/// Typed asynchronous operation whose result is IWiFiDirectServiceProvisioningInfo. The
		/// caller registers a completion handler through put_Completed, waits for its Invoke, and
		/// then calls GetResults.
		/// </summary>
		[System.Runtime.InteropServices.ComImport]
		[System.Runtime.InteropServices.InterfaceType(
			System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
		[System.Runtime.InteropServices.Guid("d7fa4dc4-4730-506e-bff0-801eb4a831a8")]
		public interface IWiFiDirectServiceProvisioningInfoAsyncOperation
		{
			/// <summary>
			/// IInspectable prologue of the operation object.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetIids(
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out uint iidCount,
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] out System.Guid[] iids);

			//get_runtimeclassname
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetRuntimeClassName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)] out System.IntPtr className);

			/// <summary>
			/// Ends the prologue. The completion slots follow, with put_Completed before
			/// get_Completed as the native layout requires.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetTrustLevel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out wclCommon.wclWinRT.TrustLevel trust);

			// WiFiDirectServiceProvisioningInfoAsyncOperation
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int put_Completed(
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
				wclWinRtWfd.IWiFiDirectServiceProvisioningInfoAsyncOperationCompletedHandler handler);

			/// <summary>
			/// Reads back the handler currently registered through put_Completed, as a wrapper
			/// around the native object.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int get_Completed(
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
				out wclWinRtWfd.IWiFiDirectServiceProvisioningInfoAsyncOperationCompletedHandler handler);

			/// <summary>
			/// Hands over the provisioning info. It is only meaningful once the handler has
			/// reported the Completed status; for an error or canceled status the native call
			/// returns a failure HRESULT, and results must not be used.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetResults(
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
				out wclWinRtWfd.IWiFiDirectServiceProvisioningInfo results);
		};


		/// <summary>
		/// Callback the runtime calls when the operation finishes. Managed code implements this
		/// interface and passes an instance to put_Completed. The runtime queries the object for
		/// this Guid, so it must match for the registration to succeed.
		/// </summary>
		[System.Runtime.InteropServices.ComImport]
		[System.Runtime.InteropServices.Guid("94cb9568-040a-5186-a3c9-52680ee17984")]
		[System.Runtime.InteropServices.InterfaceType (
			System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
		public interface IWiFiDirectServiceProvisioningInfoAsyncOperationCompletedHandler
		{
			/// <summary>
			/// Receives the finished operation and its AsyncStatus, marshalled as a 32-bit value.
			/// The status decides the next step: only Completed leads to a usable GetResults. The
			/// returned int goes back to the runtime as an HRESULT, with 0 meaning the callback
			/// succeeded.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl (System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int Invoke (
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.Interface)]
				wclWinRtWfd.IWiFiDirectServiceProvisioningInfoAsyncOperation asyncInfo,
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(
					System.Runtime.InteropServices.UnmanagedType.U4)]
				wclCommon.wclWinRT.AsyncStatus status
			);
		};


		/// <summary>
		/// Event arguments carrying a read-only set of endpoint pairs and an IP protocol value.
		/// </summary>
		[System.Runtime.InteropServices.ComImport]
		[System.Runtime.InteropServices.InterfaceType(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
		[System.Runtime.InteropServices.Guid("D4CEBAC1-3FD3-4F0E-B7BD-782906F44411")]
		public interface IWiFiDirectServiceRemotePortAddedEventArgs
		{
			/// <summary>
			/// IInspectable prologue of the event arguments.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetIids(
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out uint iidCount,
				[System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, SizeParamIndex = 0)] out System.Guid[] iids);

			//get_runtimeclassname
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetRuntimeClassName([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.SysInt)] out System.IntPtr className);

			/// <summary>
			/// Ends the prologue; the two getters start in the next slot.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int GetTrustLevel([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U4)] out wclCommon.wclWinRT.TrustLevel trust);

			/// <summary>
			/// Returns the endpoint pairs as a vector view interface declared in the shared WinRT
			/// helpers, marshalled as an interface pointer and wrapped for managed use.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int get_EndpointPairs([System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.Interface)] out wclCommon.wclWinRT.IEndpointPairVectorView value);

			/// <summary>
			/// IP protocol of the added port, marshalled as a 32-bit enum value.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int get_Protocol([System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.U4)] out wclWinRtWfd.WiFiDirectServiceIPProtocol value);
		};


		/// <summary>
		/// Typed event delegate whose sender is a service session and whose second argument is the
		/// event args above. Managed code implements it so the runtime can call back into it when
		/// the event is raised.
		/// </summary>
		[System.Runtime.InteropServices.ComImport]
		[System.Runtime.InteropServices.InterfaceType(
			System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIUnknown)]
		[System.Runtime.InteropServices.Guid("8326a337-3c19-57a7-80ec-cca2ea62ef12")]
		public interface IWiFiDirectServiceRemotePortAddedEventHandler
		{
			/// <summary>
			/// Called by the runtime with the sending session and the arguments. The int result is
			/// returned to the runtime as an HRESULT, so 0 reports that the handler ran
			/// successfully.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.PreserveSig)]
			[return: System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.I4)]
			int Invoke(
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.Interface)]
				wclWinRtWfd.IWiFiDirectServiceSession sender,
				[System.Runtime.InteropServices.In]
				[System.Runtime.InteropServices.MarshalAs(
				System.Runtime.InteropServices.UnmanagedType.Interface)]
				wclWinRtWfd.IWiFiDirectServiceRemotePortAddedEventArgs e);
		};

		#endregion
	}
}
