/*
 * Declares raw COM views of the WinRT interfaces used for RalbeNo Direct: a publisher
 * status-changed callback, collections of WiFiDirectConfigurationMethod values, a connection
 * listener, and the connection parameters with their statics. Every interface is IUnknown-based,
 * so the runtime calls each method purely by its slot position. Where present, the first three
 * declared methods fill the IInspectable slots, and the rest follow in declaration order.
 * PreserveSig keeps each HRESULT as an int return, so callers must check it themselves rather than
 * catch exceptions. The types chain together: the parameters hand out a configuration-method
 * vector, a vector gives a read-only view, and an iterable starts an iterator.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using static wclCommon.Api.Win.Rt;

namespace tordeVo.Api
{
    /// <summary>
    /// Contains COM interfaces to work with WinRt RalbeNo Direct.
    /// </summary>
    internal static partial class WinRtWfd
    {
        #region Wfd Publisher

        /// <summary>
        /// Callback interface that a managed object implements so the runtime can notify it. It
        /// declares none of the three IInspectable methods, so Invoke sits directly after the
        /// IUnknown slots. Adding members above Invoke would shift it and break the native call.
        /// </summary>
        [Guid("de73cba7-370d-550c-b23a-53dd0b4e480d")]
        [ComImport()]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectAdvertisementPublisherStatusChangedEventHandler
        {
            /// <summary>
            /// Invoke receives the publisher whose status changed and the matching event args
            /// object. The int it returns goes back to the native caller as an HRESULT, so a
            /// nonzero value reports failure to the code that raised the event.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int Invoke(
                    [In, MarshalAs(UnmanagedType.Interface)]WinRtWfd.IWiFiDirectAdvertisementPublisher sender,
                    [In, MarshalAs(UnmanagedType.Interface)]WinRtWfd.IWiFiDirectAdvertisementPublisherStatusChangedEventArgs e);
        }

        #endregion // Wfd Publisher

        #region Configuration Method

        /// <summary>
        /// Iterable over configuration methods. Beyond the IInspectable slots, it adds only First,
        /// which is the entry point for walking the collection.
        /// </summary>
        [Guid("794f12da-2dc6-5277-82dc-b0781610537b")]
        [ComImport()]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConfigurationMethodIterable
        {
            /// <summary>
            /// The marshaller reads iidCount first and uses it to size the returned array through
            /// SizeParamIndex 0. For example, an iidCount of 2 copies exactly two Guids into iids.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([Out, MarshalAs(UnmanagedType.U4)]out uint iidCount,
                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);

            /// <summary>
            /// The class name comes back as a raw HSTRING handle in an IntPtr rather than a managed
            /// string. The caller must convert it and release it itself.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([Out, MarshalAs(UnmanagedType.SysInt)]out IntPtr className);

            /// <summary>
            /// TrustLevel is marshalled as a 32-bit unsigned value to match the width of the enum
            /// in the native signature.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)]out TrustLevel trust);

            /// <summary>
            /// First returns a new iterator positioned at the first element. On an empty
            /// collection, that iterator reports HasCurrent as false straight away.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int First([Out, MarshalAs(UnmanagedType.Interface)]out IWiFiDirectConfigurationMethodIterator first);
        }

        /// <summary>
        /// Iterator over configuration methods. The walk runs like this: read get_HasCurrent, and
        /// while it is true read get_Current, then call MoveNext, whose out flag replaces
        /// HasCurrent for the next round.
        /// </summary>
        [Guid("201940f9-a368-57f4-9ef2-3f64e243e0a4")]
        [ComImport()]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConfigurationMethodIterator
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([Out, MarshalAs(UnmanagedType.U4)]out uint iidCount,
                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([Out, MarshalAs(UnmanagedType.SysInt)]out IntPtr className);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)]out TrustLevel trust);

            /// <summary>
            /// Each element crosses as a 32-bit unsigned value. Read it only while HasCurrent is
            /// true, because this method's result is an HRESULT and not an exception.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Current([Out, MarshalAs(UnmanagedType.U4)]out WiFiDirectConfigurationMethod current);
            /// <summary>
            /// The bool is marshalled as U1 because a WinRT boolean is one byte. Default bool
            /// marshalling uses the four-byte Win32 BOOL, which would not match the native width.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_HasCurrent([Out, MarshalAs(UnmanagedType.U1)]out bool hasCurrent);

            /// <summary>
            /// MoveNext advances the iterator and reports in the same call whether a new current
            /// element exists. A separate get_HasCurrent call after it is therefore not needed.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int MoveNext([Out, MarshalAs(UnmanagedType.U1)]out bool hasCurrent);

            /// <summary>
            /// GetMany copies up to capacity elements from the current position into the caller's
            /// array and reports the count in actual. SizeParamIndex 0 ties the array length to
            /// capacity. For example, with capacity 8 and 3 elements left, actual is 3 and only
            /// items[0] through items[2] are meaningful.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetMany([In, MarshalAs(UnmanagedType.U4)]uint capacity,
                    [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 0)]WiFiDirectConfigurationMethod[] items,
                    [Out, MarshalAs(UnmanagedType.U4)]out uint actual);
        }

        /// <summary>
        /// Mutable vector of configuration methods. It adds editing slots (SetAt, InsertAt,
        /// RemoveAt, Append, RemoveAtEnd, Clear, ReplaceAll) after the read members. Their order
        /// must match the native layout, because calls go by slot position.
        /// </summary>
        [Guid("9b498bc0-b474-5587-b65c-e600965f8fd0")]
        [ComImport()]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConfigurationMethodVector
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([Out, MarshalAs(UnmanagedType.U4)]out uint iidCount,
                [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([Out, MarshalAs(UnmanagedType.SysInt)]out IntPtr className);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)]out TrustLevel trust);

            /// <summary>
            /// The index is zero-based and must be below the value from get_Size. An out-of-range
            /// index shows up only as a failing HRESULT, because PreserveSig suppresses exceptions.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetAt([In, MarshalAs(UnmanagedType.U4)]uint index,
                    [Out, MarshalAs(UnmanagedType.U4)]out WiFiDirectConfigurationMethod item);

            /// <summary>
            /// Reports the current element count. Use it as the upper bound for GetAt, SetAt and
            /// RemoveAt.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Size([Out, MarshalAs(UnmanagedType.U4)]out uint size);

            /// <summary>
            /// Returns the read-only view interface declared below. It is useful for passing the
            /// elements on without exposing the editing slots.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetView([Out, MarshalAs(UnmanagedType.Interface)]out WinRtWfd.IWiFiDirectConfigurationMethodVectorView view);

            /// <summary>
            /// IndexOf searches for item and sets found. Trust index only when found is true.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int IndexOf([In, MarshalAs(UnmanagedType.U4)]WiFiDirectConfigurationMethod item,
                    [Out, MarshalAs(UnmanagedType.U4)]out uint index,
                    [Out, MarshalAs(UnmanagedType.U1)]out bool found);
            /// <summary>
            /// SetAt overwrites the element at an existing index and leaves the size unchanged.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int SetAt([In, MarshalAs(UnmanagedType.U4)]uint index,
                    [In, MarshalAs(UnmanagedType.U4)]WiFiDirectConfigurationMethod item);

            /// <summary>
            /// InsertAt shifts the element at index and every later one up by one position. For
            /// example, inserting X at 1 into [A, B, C] gives [A, X, B, C].
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int InsertAt([In, MarshalAs(UnmanagedType.U4)]uint index,
                    [In, MarshalAs(UnmanagedType.U4)]WiFiDirectConfigurationMethod item);

            /// <summary>
            /// RemoveAt shifts every later element down by one, so indexes read before the call may
            /// point at different elements afterwards.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int RemoveAt([In, MarshalAs(UnmanagedType.U4)]uint index);

            /// <summary>
            /// Append adds the item after the last element, which grows get_Size by one.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int Append([In, MarshalAs(UnmanagedType.U4)]WiFiDirectConfigurationMethod item);

            /// <summary>
            /// RemoveAtEnd drops the last element, so get_Size shrinks by one.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int RemoveAtEnd();

            /// <summary>
            /// Clear removes every element, after which get_Size reports 0.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int Clear();

            /// <summary>
            /// Here SizeParamIndex is 1, so the array length comes from capacity, not from
            /// startIndex. For example, startIndex 2 and capacity 4 on a five-element vector copy
            /// elements 2 to 4 and set actual to 3.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetMany([In, MarshalAs(UnmanagedType.U4)]uint startIndex,
                    [In, MarshalAs(UnmanagedType.U4)]uint capacity,
                    [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 1)]WiFiDirectConfigurationMethod[] items,
                    [Out, MarshalAs(UnmanagedType.U4)]out uint actual);

            /// <summary>
            /// ReplaceAll replaces the whole contents with the first count entries of value.
            /// SizeParamIndex 0 makes count the array length, so count 0 with an empty array leaves
            /// the vector empty.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int ReplaceAll([In, MarshalAs(UnmanagedType.U4)]uint count,
                    [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 0)]WiFiDirectConfigurationMethod[] value);

        }

        /// <summary>
        /// Read-only view of configuration methods. It keeps only GetAt, get_Size, IndexOf and
        /// GetMany, in that slot order, and has no way to edit the elements.
        /// </summary>
        [Guid("61a32670-04d3-551d-ad66-bd04e9ef5c78")]
        [ComImport()]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConfigurationMethodVectorView
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([Out, MarshalAs(UnmanagedType.U4)]out uint iidCount,
                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([Out, MarshalAs(UnmanagedType.SysInt)]out IntPtr className);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)]out TrustLevel trust);

            /// <summary>
            /// Indexing follows the same zero-based rule as the vector, bounded by this view's
            /// get_Size.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetAt([In, MarshalAs(UnmanagedType.U4)]uint index,
                    [Out, MarshalAs(UnmanagedType.U4)]out WiFiDirectConfigurationMethod item);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_Size([Out, MarshalAs(UnmanagedType.U4)]out uint size);

            /// <summary>
            /// As with the vector, index is meaningful only when found comes back true.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int IndexOf([In, MarshalAs(UnmanagedType.U4)]WiFiDirectConfigurationMethod item,
                    [Out, MarshalAs(UnmanagedType.U4)] out uint index,
                    [Out, MarshalAs(UnmanagedType.U1)] out bool found);

            /// <summary>
            /// Same copying rule as the vector's GetMany: it starts at startIndex, copies at most
            /// capacity elements, and returns the copied count in actual.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetMany([In, MarshalAs(UnmanagedType.U4)]uint startIndex,
                    [In, MarshalAs(UnmanagedType.U4)]uint capacity,
                    [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.U4, SizeParamIndex = 1)]WiFiDirectConfigurationMethod[] items,
                    [Out, MarshalAs(UnmanagedType.U4)]out uint actual);
        }
        #endregion // Configuration Method

        #region Connection Listener

        /// <summary>
        /// Listener object whose only members beyond IInspectable are the add and remove slots of
        /// the ConnectionRequested event.
        /// </summary>
        [Guid("699C1B0D-8D13-4EE9-B9EC-9C72F8251F7D")]
        [ComImport()]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConnectionListener
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([Out, MarshalAs(UnmanagedType.U4)]out uint iidCount,
                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([Out, MarshalAs(UnmanagedType.SysInt)]out IntPtr className);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)]out TrustLevel trust);

            /// <summary>
            /// The handler crosses as a COM interface pointer, and the call returns a registration
            /// token. Keep each token, because removal works only through it.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int add_ConnectionRequested(
                    [In, MarshalAs(UnmanagedType.Interface)]IWiFiDirectConnectionRequestedEventHandler handler,
                    out EventRegistrationToken token);
            /// <summary>
            /// remove_ConnectionRequested takes the token by value. Pass exactly the token returned
            /// by the matching add_ConnectionRequested call so that this handler is detached.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int remove_ConnectionRequested([In]EventRegistrationToken token);
        }

        #endregion

        #region Connection Parameters

        /// <summary>
        /// Connection parameters instance whose only property beyond IInspectable is the group
        /// owner intent.
        /// </summary>
        [Guid("B2E55405-5702-4B16-A02C-BBCD21EF6098")]
        [ComImport()]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConnectionParameters
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([Out, MarshalAs(UnmanagedType.U4)]out uint iidCount,
                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([Out, MarshalAs(UnmanagedType.SysInt)]out IntPtr className);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)]out TrustLevel trust);

            /// <summary>
            /// Group owner intent travels as a 16-bit signed value (I2). RalbeNo Direct defines
            /// intent on a scale from 0 to 15, where higher numbers ask more strongly to become
            /// group owner.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_GroupOwnerIntent([Out, MarshalAs(UnmanagedType.I2)]out Int16 value);

            /// <summary>
            /// The setter takes the same 16-bit signed value as the getter. Any rejection of the
            /// value comes back as a failing HRESULT rather than an exception.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_GroupOwnerIntent([In, MarshalAs(UnmanagedType.I2)]Int16 value);
        }

        /// <summary>
        /// Second parameters interface with its own IID. A managed cast from a parameters object to
        /// this type performs a QueryInterface, and that cast throws InvalidCastException if the
        /// object does not implement it.
        /// </summary>
        [Guid("AB3B0FBE-AA82-44B4-88C8-E3056B89801D")]
        [ComImport()]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConnectionParameters2
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([Out, MarshalAs(UnmanagedType.U4)]out uint iidCount,
                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([Out, MarshalAs(UnmanagedType.SysInt)]out IntPtr className);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)]out TrustLevel trust);

            /// <summary>
            /// Returns the mutable configuration-method vector declared above, so callers can read
            /// or edit it through that interface's slots. Check the HRESULT before using value.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_PreferenceOrderedConfigurationMethods(
                    [Out, MarshalAs(UnmanagedType.Interface)]out IWiFiDirectConfigurationMethodVector value);

            /// <summary>
            /// The pairing procedure enum crosses as a 32-bit unsigned value in both the getter and
            /// the setter.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int get_PreferredPairingProcedure(
                    [Out, MarshalAs(UnmanagedType.U4)]out WiFiDirectPairingProcedure value);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int put_PreferredPairingProcedure([In, MarshalAs(UnmanagedType.U4)]WiFiDirectPairingProcedure value);
        }

        /// <summary>
        /// Static members of the connection parameters. They are called through this interface
        /// without first creating a parameters instance.
        /// </summary>
        [Guid("598AF493-7642-456F-B9D8-E8A9EB1F401A")]
        [ComImport()]
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
        public interface IWiFiDirectConnectionParametersStatics
        {
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetIids([Out, MarshalAs(UnmanagedType.U4)]out uint iidCount,
                    [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetRuntimeClassName([Out, MarshalAs(UnmanagedType.SysInt)]out IntPtr className);

            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetTrustLevel([Out, MarshalAs(UnmanagedType.U4)]out TrustLevel trust);

            /// <summary>
            /// Maps one configuration method to a DevicePairingKinds result, with both enums
            /// marshalled as 32-bit unsigned values. DevicePairingKinds is a flags enum, so the
            /// result may combine several kinds, and callers should test individual bits rather
            /// than compare for equality.
            /// </summary>
            [MethodImplAttribute(MethodImplOptions.InternalCall, MethodCodeType = MethodCodeType.Runtime),
                PreserveSig]
            [return: MarshalAs(UnmanagedType.I4)]
            int GetDevicePairingKinds(
                    [In, MarshalAs(UnmanagedType.U4)]WiFiDirectConfigurationMethod configurationMethod,
                    [Out, MarshalAs(UnmanagedType.U4)]out DevicePairingKinds result);
        }
        #endregion // Connection Parameters
    }
}
