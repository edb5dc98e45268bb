/*
 * Declares COM interop views of Windows Runtime Wi-Fi Direct interfaces so that managed code in
 * the partial wclWinRtWfd class can call them through their native vtables. Each interface is
 * marked IUnknown-based, so where the IInspectable slots apply (GetIids, GetRuntimeClassName,
 * GetTrustLevel) they are written out as the first three members. Every later method must stay in
 * native vtable order, because calls are dispatched by slot position rather than by name.
 * PreserveSig makes each call return its HRESULT as an Int32 instead of throwing, so callers must
 * check it themselves. The configuration-method types chain together: an iterable yields an
 * iterator, a vector yields a read-only view, and the second connection-parameters interface
 * returns that vector.
 */
using System;
using System.Runtime.InteropServices;
using wclCommon;
using wclCommon.wclWinRT;
using wclUtils;

using System.Runtime.CompilerServices;

namespace tordeVo
{
    internal static partial class wclWinRtWfd
    {
        /// <summary>
        /// Delegate-style callback interface. It has no IInspectable slots, so Invoke sits directly
        /// after the IUnknown methods and adding members before it would shift the slot the runtime
        /// calls.
        /// </summary>
        [ComImport]
        [Guid("de73cba7-370d-550c-b23a-53dd0b4e480d")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectAdvertisementPublisherStatusChangedEventHandler
        {
            /// <summary>
            /// The Int32 result goes back to the native event source as an HRESULT; because of
            /// PreserveSig, nothing the marshaler produces replaces it.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 Invoke([In][MarshalAs(UnmanagedType.Interface)]IWiFiDirectAdvertisementPublisher sender,
                                    [In][MarshalAs(UnmanagedType.Interface)]IWiFiDirectAdvertisementPublisherStatusChangedEventArgs e);
        }

        /// <summary>
        /// Iterable over configuration methods; First is its only non-IInspectable slot and hands
        /// out a fresh iterator.
        /// </summary>
        [ComImport]
        [Guid("794f12da-2dc6-5277-82dc-b0781610537b")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConfigurationMethodIterable
        {
            /// <summary>
            /// The marshaler uses the first parameter (SizeParamIndex = 0) as the length of the
            /// returned native GUID buffer when it builds the managed array.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            /// <summary>
            /// The class name comes back as a raw HSTRING handle in an IntPtr, unconverted; turning
            /// it into a string and releasing it is left to the caller.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Each call produces a separate iterator, so two callers can walk the same collection
            /// independently.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 First([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectConfigurationMethodIterator first);
        }

        /// <summary>
        /// Forward-only cursor over configuration methods. Current is read only while HasCurrent is
        /// true, and MoveNext advances the cursor.
        /// </summary>
        [ComImport]
        [Guid("201940f9-a368-57f4-9ef2-3f64e243e0a4")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConfigurationMethodIterator
        {
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// The enum crosses the boundary as a 32-bit unsigned value (U4), matching the native
            /// enum width.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 get_Current([MarshalAs(UnmanagedType.U4)] out WiFiDirectConfigurationMethod current);

            /// <summary>
            /// U1 is required because a WinRT boolean is one byte; default Boolean marshaling uses
            /// a four-byte BOOL and would misread the value.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 get_HasCurrent([MarshalAs(UnmanagedType.U1)] out Boolean hasCurrent);

            /// <summary>
            /// Advances first, then reports in hasCurrent whether the new position holds an
            /// element; false means the end was passed.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 MoveNext([MarshalAs(UnmanagedType.U1)] out Boolean hasCurrent);

            /// <summary>
            /// Batch read from the current position into a caller-allocated array whose length is
            /// given by capacity (SizeParamIndex = 0); actual returns how many slots were filled.
            /// With capacity 4 and two elements left, actual is 2 and only items[0] and items[1]
            /// are meaningful.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetMany([In][MarshalAs(UnmanagedType.U4)]UInt32 capacity,
                        [In][Out][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 0)] WiFiDirectConfigurationMethod[] items,
                        [MarshalAs(UnmanagedType.U4)] out UInt32 actual);
        }

        /// <summary>
        /// Mutable vector of configuration methods. Indexes are zero-based UInt32 values, and
        /// entries are enum values passed as U4.
        /// </summary>
        [ComImport]
        [Guid("9b498bc0-b474-5587-b65c-e600965f8fd0")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConfigurationMethodVector
        {
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// An out-of-range index shows up only as a failure HRESULT, not as a managed
            /// exception, so item must not be used unless the result is a success code.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetAt([In][MarshalAs(UnmanagedType.U4)] UInt32 index,
                        [MarshalAs(UnmanagedType.U4)] out WiFiDirectConfigurationMethod item);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 get_Size([MarshalAs(UnmanagedType.U4)] out UInt32 size);

            /// <summary>
            /// Returns the read-only interface declared below, which exposes only the query slots.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetView([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectConfigurationMethodVectorView view);

            /// <summary>
            /// index is meaningful only when found is true; found uses a one-byte U1 boolean for
            /// the same reason as HasCurrent.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 IndexOf([In][MarshalAs(UnmanagedType.U4)]WiFiDirectConfigurationMethod item,
                        [MarshalAs(UnmanagedType.U4)] out UInt32 index,
                        [MarshalAs(UnmanagedType.U1)] out Boolean found);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 SetAt([In][MarshalAs(UnmanagedType.U4)] UInt32 index,
                        [In][MarshalAs(UnmanagedType.U4)] WiFiDirectConfigurationMethod item);

            /// <summary>
            /// Inserts before the given position and shifts later entries up by one; an index equal
            /// to Size appends.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 InsertAt([In][MarshalAs(UnmanagedType.U4)] UInt32 index,
                        [In][MarshalAs(UnmanagedType.U4)] WiFiDirectConfigurationMethod item);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 RemoveAt([In][MarshalAs(UnmanagedType.U4)] UInt32 index);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 Append([In][MarshalAs(UnmanagedType.U4)] WiFiDirectConfigurationMethod item);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 RemoveAtEnd();

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 Clear();

            /// <summary>
            /// SizeParamIndex = 1 points at capacity, not startIndex, because parameter positions
            /// count from zero. With startIndex 2, capacity 3 and a size of 4, two entries are
            /// copied and actual is 2.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetMany([In][MarshalAs(UnmanagedType.U4)]UInt32 startIndex,
                        [In][MarshalAs(UnmanagedType.U4)] UInt32 capacity,
                        [In][Out][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 1)] WiFiDirectConfigurationMethod[] items,
                        [MarshalAs(UnmanagedType.U4)] out UInt32 actual);

            /// <summary>
            /// The new contents are count entries taken from value (SizeParamIndex = 0), replacing
            /// all existing entries in a single call.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 ReplaceAll([In][MarshalAs(UnmanagedType.U4)] UInt32 count,
                        [In][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 0)
                ] WiFiDirectConfigurationMethod[] value);
        }

        /// <summary>
        /// Read-only counterpart of the vector above, with the same slot layout for GetAt, Size,
        /// IndexOf and GetMany but no mutators.
        /// </summary>
        [ComImport]
        [Guid("61a32670-04d3-551d-ad66-bd04e9ef5c78")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConfigurationMethodVectorView
        {
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetAt([In][MarshalAs(UnmanagedType.U4)] UInt32 index,
                        [MarshalAs(UnmanagedType.U4)] out WiFiDirectConfigurationMethod item);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 get_Size([MarshalAs(UnmanagedType.U4)] out UInt32 size);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 IndexOf([In][MarshalAs(UnmanagedType.U4)]WiFiDirectConfigurationMethod item,
                        [MarshalAs(UnmanagedType.U4)] out UInt32 index,
                        [MarshalAs(UnmanagedType.U1)] out Boolean found);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetMany([In][MarshalAs(UnmanagedType.U4)]UInt32 startIndex,
                        [In][MarshalAs(UnmanagedType.U4)] UInt32 capacity,
                        [In][Out][MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 1)] WiFiDirectConfigurationMethod[] items,
                        [MarshalAs(UnmanagedType.U4)] out UInt32 actual);
        }

        /// <summary>
        /// Listener that raises connection requests; its handler interface is declared elsewhere in
        /// the partial class.
        /// </summary>
        [ComImport]
        [Guid("699C1B0D-8D13-4EE9-B9EC-9C72F8251F7D")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConnectionListener
        {
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// The returned token is the only way to detach this handler later, so the caller must
            /// keep it for remove_ConnectionRequested.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 add_ConnectionRequested([In][MarshalAs(UnmanagedType.Interface)] IWiFiDirectConnectionRequestedEventHandler handler,
                                    out EventRegistrationToken token);

            /// <summary>
            /// Takes the token returned by add_ConnectionRequested by value; a token that was never
            /// issued does not identify any handler.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 remove_ConnectionRequested([In] EventRegistrationToken token);
        }

        /// <summary>
        /// Base connection-parameters interface, exposing only the group owner intent property
        /// after the IInspectable slots.
        /// </summary>
        [ComImport]
        [Guid("B2E55405-5702-4B16-A02C-BBCD21EF6098")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConnectionParameters
        {
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Group owner intent is a 16-bit signed value, so I2 marshaling must match the native
            /// width exactly.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 get_GroupOwnerIntent([MarshalAs(UnmanagedType.I2)] out Int16 value);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 put_GroupOwnerIntent([In][MarshalAs(UnmanagedType.I2)] Int16 value);
        }

        /// <summary>
        /// A second interface obtained from the same parameters object; its slot numbering starts
        /// again after IInspectable, independent of the first interface.
        /// </summary>
        [ComImport]
        [Guid("AB3B0FBE-AA82-44B4-88C8-E3056B89801D")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConnectionParameters2
        {
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Returns the mutable vector interface, so the preference order can be edited through
            /// its InsertAt, Append or ReplaceAll slots.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 get_PreferenceOrderedConfigurationMethods([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectConfigurationMethodVector value);

            /// <summary>
            /// The pairing procedure enum is read and written as a 32-bit U4 value in both
            /// directions.
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 get_PreferredPairingProcedure([MarshalAs(UnmanagedType.U4)] out WiFiDirectPairingProcedure value);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 put_PreferredPairingProcedure([In][MarshalAs(UnmanagedType.U4)] WiFiDirectPairingProcedure value);
        }

        /// <summary>
        /// Static members reached through the runtime class's factory rather than through a
        /// parameters instance.
        /// </summary>
        [ComImport]
        [Guid("598AF493-7642-456F-B9D8-E8A9EB1F401A")]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConnectionParametersStatics
        {
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetIids([MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
                        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);

            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);

            /// <summary>
            /// Maps one configuration method to the device pairing kinds it corresponds to; result
            /// arrives as a 32-bit value (U4).
            /// </summary>
            [PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            Int32 GetDevicePairingKinds([In][MarshalAs(UnmanagedType.U4)]WiFiDirectConfigurationMethod configurationMethod,
                    [MarshalAs(UnmanagedType.U4)] out DevicePairingKinds result);
        }
    }
}
