/*
 * Declares COM interop views of the Windows Runtime types used in Wi-Fi Direct service
 * provisioning: a growable vector of configuration methods, its read-only view and its iterator;
 * the provisioning info result, with the async operation that yields it and that operation's
 * completion handler; and the remote-port-added event arguments with their handler. Every
 * interface is marked as IUnknown-based, so each lists the three IInspectable methods itself,
 * before its own members, in native vtable order. Reordering, inserting or dropping any member
 * shifts every later slot and makes calls land on the wrong native function. Each method keeps
 * PreserveSig, so callers get the raw HRESULT as an int and must check it instead of catching
 * exceptions.
 */
using System;
using System.Runtime.InteropServices;
using wclCommon.Api.Win;
using static wclCommon.Api.Win.Rt;
using PWIFIDIRECT_SERVICE_CONFIGURATION_METHOD = System.IntPtr;
using PGUID_IWiFiDirectServiceProvisioningInfo = System.IntPtr;
using System.Security.Permissions;
#pragma warning disable IDE1006 // Naming Styles

namespace tordeVo.Api
{
    internal static partial class WinRtWfd
    {
        #region IWiFiDirectServiceConfigurationMethodIterator

        // IWiFiDirectServiceConfigurationMethodIterator
        [ComImport]
        [Guid("19889f5e-49ae-5e31-b059-083f9f1532c3")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectServiceConfigurationMethodIterator
        {
            /// <summary>
            /// These first three slots stand in for IInspectable. GetIids fills iidCount first, and
            /// the marshaller uses it through SizeParamIndex 0 to size the returned Guid array.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            /// <summary>
            /// The class name comes back as a raw string handle in an IntPtr and is not converted
            /// to a managed string here.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Reads the element at the iterator's current position. It is only meaningful while
            /// get_Current's companion get_HasCurrent reports true.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Current([MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceConfigurationMethod current);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_HasCurrent([MarshalAs(UnmanagedType.U1)] out bool hasCurrent);

            /// <summary>
            /// Advances one element and reports through hasCurrent whether the new position holds
            /// an element. It reports false once the end is passed.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int MoveNext([MarshalAs(UnmanagedType.U1)] out bool hasCurrent);

            /// <summary>
            /// The caller allocates items with room for at least capacity entries. Each enum value
            /// travels as a 4-byte unsigned integer. The native side fills entries from the current
            /// position onward and reports in actual how many were written. Entries past actual are
            /// left unchanged.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetMany([MarshalAs(UnmanagedType.U4), In]uint capacity, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 0), In, Out]WiFiDirectServiceConfigurationMethod[] items, [MarshalAs(UnmanagedType.U4)] out uint actual);

        }

        #endregion

        #region IWiFiDirectServiceConfigurationMethodVector 

        // IWiFiDirectServiceConfigurationMethodVector
        [ComImport]
        [Guid("f6a6f91c-0579-565d-be07-4538a55690be")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectServiceConfigurationMethodVector
        {
            /// <summary>
            /// Same IInspectable prefix as the iterator. It must stay ahead of the vector members
            /// so their slots line up.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Valid indexes run from 0 to size minus 1, where size is what get_Size reports. An
            /// index outside that range gives a failing HRESULT, and item is not meaningful then.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetAt([MarshalAs(UnmanagedType.U4), In]uint index, [MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceConfigurationMethod item);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Size([MarshalAs(UnmanagedType.U4)] out uint size);

            /// <summary>
            /// Returns the read-only interface declared further down, which offers lookup and bulk
            /// reads but no mutation.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetView([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceConfigurationMethodVectorView view);

            /// <summary>
            /// index is meaningful only when found is true. Searching for a value that is absent
            /// gives found false, and index should then be ignored.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int IndexOf([MarshalAs(UnmanagedType.U4), In]WiFiDirectServiceConfigurationMethod item, [MarshalAs(UnmanagedType.U4)] out uint index, [MarshalAs(UnmanagedType.U1)] out bool found);

            /// <summary>
            /// Overwrites an existing element, so index must be below the current size. Use
            /// InsertAt or Append to grow the vector.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int SetAt([MarshalAs(UnmanagedType.U4), In]uint index, [MarshalAs(UnmanagedType.U4), In]WiFiDirectServiceConfigurationMethod item);

            /// <summary>
            /// index may equal the current size, which appends. Otherwise the element at index and
            /// every later one shift up by one position.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int InsertAt([MarshalAs(UnmanagedType.U4), In]uint index, [MarshalAs(UnmanagedType.U4), In]WiFiDirectServiceConfigurationMethod item);

            /// <summary>
            /// Every element after index shifts down by one, so indexes held from earlier reads
            /// become stale.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int RemoveAt([MarshalAs(UnmanagedType.U4), In]uint index);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int Append([MarshalAs(UnmanagedType.U4), In]WiFiDirectServiceConfigurationMethod item);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int RemoveAtEnd();

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int Clear();

            /// <summary>
            /// Copies a run starting at startIndex into items, with the array length taken from
            /// capacity. For example, startIndex 2 and capacity 4 on a vector of size 5 copies
            /// elements 2, 3 and 4 into items[0..2] and sets actual to 3.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetMany([MarshalAs(UnmanagedType.U4), In]uint startIndex, [MarshalAs(UnmanagedType.U4), In]uint capacity, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 1), In, Out]WiFiDirectServiceConfigurationMethod[] items, [MarshalAs(UnmanagedType.U4)] out uint actual);

            /// <summary>
            /// count tells the marshaller through SizeParamIndex 0 how many entries of value to
            /// pass. Afterwards the vector holds exactly those entries in order.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int ReplaceAll([MarshalAs(UnmanagedType.U4), In]uint count, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 0), In]WiFiDirectServiceConfigurationMethod[] value);
        }

        #endregion

        #region IWiFiDirectServiceConfigurationMethodVectorView

        // IWiFiDirectServiceConfigurationMethodVectorView
        [ComImport]
        [Guid("dc710fe1-7f04-515b-8ac1-1c5d3c0d2b28")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectServiceConfigurationMethodVectorView
        {
            /// <summary>
            /// IInspectable prefix again. The view repeats the vector's read members in the same
            /// relative order but omits every mutating slot.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Same bounds rule as the vector: index must be below the size that get_Size reports.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetAt([MarshalAs(UnmanagedType.U4), In]uint index, [MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceConfigurationMethod item);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Size([MarshalAs(UnmanagedType.U4)] out uint size);

            /// <summary>
            /// As with the vector, index carries meaning only when found comes back true.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int IndexOf([MarshalAs(UnmanagedType.U4), In]WiFiDirectServiceConfigurationMethod item, [MarshalAs(UnmanagedType.U4)] out uint index, [MarshalAs(UnmanagedType.U1)] out bool found);

            /// <summary>
            /// Works like the vector's GetMany. actual is the smaller of capacity and the number of
            /// elements from startIndex to the end.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetMany([MarshalAs(UnmanagedType.U4), In]uint startIndex, [MarshalAs(UnmanagedType.U4), In]uint capacity, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 1), In, Out]WiFiDirectServiceConfigurationMethod[] items, [MarshalAs(UnmanagedType.U4)] out uint actual);
        }

        #endregion

        #region IWiFiDirectServiceProvisioningInfo

        // IWiFiDirectServiceProvisioningInfo
        [ComImport]
        [Guid("8BDB7CFE-97D9-45A2-8E99-DB50910FB6A6")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectServiceProvisioningInfo 
        {
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Gives the configuration method that was settled on for this provisioning, as one
            /// value of the same enum the vectors above hold.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_SelectedConfigurationMethod([MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceConfigurationMethod value);

            /// <summary>
            /// Marshalled as a one-byte boolean to match the Windows Runtime boolean size. A wider
            /// type would read stray bytes.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_IsGroupFormationNeeded([MarshalAs(UnmanagedType.U1)] out bool value);
        }

        #endregion

        #region IWiFiDirectServiceProvisioningInfoAsyncOperationCompletedHandler

        // IWiFiDirectServiceProvisioningInfoAsyncOperationCompletedHandler
        [ComImport]
        [Guid("94cb9568-040a-5186-a3c9-52680ee17984")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectServiceProvisioningInfoAsyncOperationCompletedHandler
        {
            /// <summary>
            /// A managed class implements this and receives the call when the operation finishes.
            /// It gets back the same operation object plus its final status, and it must return an
            /// HRESULT itself because PreserveSig is set.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int Invoke([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceProvisioningInfoAsyncOperation asyncInfo, [In, MarshalAs(UnmanagedType.U4)]AsyncStatus status);
        }

        #endregion

        #region IWiFiDirectServiceProvisioningInfoAsyncOperation

        // IWiFiDirectServiceProvisioningInfoAsyncOperation
        [ComImport]
        [Guid("d7fa4dc4-4730-506e-bff0-801eb4a831a8")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectServiceProvisioningInfoAsyncOperation
        {
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Registers the completion handler that the runtime invokes when the operation
            /// finishes.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_Completed([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceProvisioningInfoAsyncOperationCompletedHandler handler);

            /// <summary>
            /// Returns whichever handler put_Completed registered.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Completed([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceProvisioningInfoAsyncOperationCompletedHandler handler);

            /// <summary>
            /// Yields the provisioning info once the status passed to the handler is Completed.
            /// Calling it in another state gives a failing HRESULT instead of a result.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetResults([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceProvisioningInfo results);
        }

        #endregion

        #region IWiFiDirectServiceRemotePortAddedEventArgs

        // IWiFiDirectServiceRemotePortAddedEventArgs
        [ComImport]
        [Guid("D4CEBAC1-3FD3-4F0E-B7BD-782906F44411")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectServiceRemotePortAddedEventArgs
        {
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Supplies the endpoint pairs of the newly added remote port as a read-only vector
            /// view.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_EndpointPairs([MarshalAs(UnmanagedType.Interface)] out IEndpointPairVectorView value);

            /// <summary>
            /// Reports which IP protocol the new port uses, marshalled as a 4-byte unsigned enum.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Protocol([MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceIPProtocol value);
        }

        #endregion

        #region IWiFiDirectServiceRemotePortAddedEventHandler

        // IWiFiDirectServiceRemotePortAddedEventHandler
        [ComImport]
        [Guid("8326a337-3c19-57a7-80ec-cca2ea62ef12")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectServiceRemotePortAddedEventHandler
        {
            /// <summary>
            /// Called with the session that raised the event and the event arguments above. Like
            /// the completion handler, it returns an HRESULT instead of throwing.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int Invoke([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSession sender, [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceRemotePortAddedEventArgs e);
        }

        #endregion
    }
}
