/*
 * Declares COM interop views of Windows Runtime Wi-Fi Direct interfaces so managed code can call
 * them through their raw vtables. Each interface lists its methods in vtable slot order, beginning
 * with the three IInspectable slots. The vector interface returns a view interface, and both hand
 * back element interfaces, so callers move from the statics interface to vectors to elements.
 * Every method keeps PreserveSig, so failures come back as HRESULT values that the caller must
 * check instead of as managed exceptions.
 */
using System;
using System.Runtime.InteropServices;

using wclCommon;
using static wclCommon.Api.Win.Rt;

using HRESULT = System.Int32;

namespace tordeVo.Api
{
  internal static partial class WinRtWfd
  {
    /// <summary>
    /// Because the declared type is IUnknown, the runtime supplies only the three IUnknown slots,
    /// so GetIids, GetRuntimeClassName and GetTrustLevel must stay first to fill the IInspectable
    /// slots. Reordering any member shifts every later slot and makes calls land on the wrong
    /// native method.
    /// </summary>
    [ComImport]
    [Guid("DBD02F16-11A5-4E60-8CAA-34772148378A")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectInformationElementStatics
    {
      /// <summary>
      /// SizeParamIndex 0 tells the marshaller to use iidCount as the length when it builds the
      /// managed Guid array from the returned native array.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetIids([MarshalAs(UnmanagedType.U4)]out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);
      /// <summary>
      /// The out IntPtr is a raw HSTRING that the caller owns and must release with the WinRT
      /// string delete call.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)]out IntPtr className);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetTrustLevel([MarshalAs(UnmanagedType.U4)]out TrustLevel trust);
      /// <summary>
      /// Both factory methods produce a vector object, and the caller reads individual elements
      /// from it through GetAt or GetMany.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT CreateFromBuffer([In, MarshalAs(UnmanagedType.Interface)] IBuffer buffer, [MarshalAs(UnmanagedType.Interface)]out IWiFiDirectInformationElementVector result);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT CreateFromDeviceInformation([In, MarshalAs(UnmanagedType.Interface)] IDeviceInformation deviceInformation, [MarshalAs(UnmanagedType.Interface)]out IWiFiDirectInformationElementVector result);
    }

    /// <summary>
    /// Slot order follows the WinRT mutable vector layout: GetAt, get_Size, GetView, IndexOf,
    /// SetAt, InsertAt, RemoveAt, Append, RemoveAtEnd, Clear, GetMany, ReplaceAll.
    /// </summary>
    [ComImport]
    [Guid("b8c55492-e4de-5ba7-8476-d3bab557cdd6")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectInformationElementVector
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetIids([MarshalAs(UnmanagedType.U4)]out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)]out IntPtr className);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetTrustLevel([MarshalAs(UnmanagedType.U4)]out TrustLevel trust);
      /// <summary>
      /// An index at or past get_Size gives a failing HRESULT rather than an exception because of
      /// PreserveSig.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetAt([In, MarshalAs(UnmanagedType.U4)] uint index, [MarshalAs(UnmanagedType.Interface)]out IWiFiDirectInformationElement item);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT get_Size([MarshalAs(UnmanagedType.U4)]out uint size);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetView([MarshalAs(UnmanagedType.Interface)]out IWiFiDirectInformationElementVectorView view);
      /// <summary>
      /// When found is false, the value left in index carries no meaning and should not be used.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT IndexOf([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectInformationElement item, [MarshalAs(UnmanagedType.U4)]out uint index, [MarshalAs(UnmanagedType.U1)]out bool found);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT SetAt([In, MarshalAs(UnmanagedType.U4)] uint index, [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectInformationElement item);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT InsertAt([In, MarshalAs(UnmanagedType.U4)] uint index, [In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectInformationElement item);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT RemoveAt([In, MarshalAs(UnmanagedType.U4)] uint index);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT Append([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectInformationElement item);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT RemoveAtEnd();
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT Clear();
      /// <summary>
      /// The caller allocates items with at least capacity entries. In, Out lets the filled entries
      /// come back, and actual reports how many were written starting at startIndex. For example,
      /// with a size of 5, startIndex 3 and capacity 4, actual comes back as 2.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetMany([In, MarshalAs(UnmanagedType.U4)] uint startIndex, [In, MarshalAs(UnmanagedType.U4)] uint capacity, [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 1)] IWiFiDirectInformationElement[] items, [MarshalAs(UnmanagedType.U4)]out uint actual);
      /// <summary>
      /// SizeParamIndex 0 means count, not the array length, decides how many entries are
      /// marshalled, so count must not exceed value.Length.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT ReplaceAll([In, MarshalAs(UnmanagedType.U4)] uint count, [In, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 0)] IWiFiDirectInformationElement[] value);
    }

    /// <summary>
    /// This is the read-only counterpart returned by GetView. Its slots are GetAt, get_Size,
    /// IndexOf and GetMany, in that order, and the GetMany and IndexOf rules above apply here as
    /// well.
    /// </summary>
    [ComImport]
    [Guid("6dcffadb-04c5-535e-add4-1389b3be6eca")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectInformationElementVectorView
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetIids([MarshalAs(UnmanagedType.U4)]out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)]out IntPtr className);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetTrustLevel([MarshalAs(UnmanagedType.U4)]out TrustLevel trust);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetAt([In, MarshalAs(UnmanagedType.U4)] uint index, [MarshalAs(UnmanagedType.Interface)]out IWiFiDirectInformationElement item);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT get_Size([MarshalAs(UnmanagedType.U4)]out uint size);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT IndexOf([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectInformationElement item, [MarshalAs(UnmanagedType.U4)]out uint index, [MarshalAs(UnmanagedType.U1)]out bool found);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetMany([In, MarshalAs(UnmanagedType.U4)] uint startIndex, [In, MarshalAs(UnmanagedType.U4)] uint capacity, [In, Out, MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 1)] IWiFiDirectInformationElement[] items, [MarshalAs(UnmanagedType.U4)]out uint actual);
    }

    /// <summary>
    /// The get_ and put_ pairs are the accessor slots of WinRT properties. Each pair appears getter
    /// first, matching the native layout.
    /// </summary>
    [ComImport]
    [Guid("A64FDBBA-F2FD-4567-A91B-F5C2F5321057")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectLegacySettings
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetIids([MarshalAs(UnmanagedType.U4)]out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)]out IntPtr className);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetTrustLevel([MarshalAs(UnmanagedType.U4)]out TrustLevel trust);
      /// <summary>
      /// U1 is needed because a WinRT boolean is one byte. The default four-byte bool marshalling
      /// would read neighbouring bytes.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT get_IsEnabled([MarshalAs(UnmanagedType.U1)]out bool value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT put_IsEnabled([In, MarshalAs(UnmanagedType.U1)] bool value);
      /// <summary>
      /// Ssid travels as a raw HSTRING. The getter's result belongs to the caller and must be
      /// deleted, while the HSTRING given to the setter stays owned by the caller.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT get_Ssid([MarshalAs(UnmanagedType.SysInt)]out IntPtr value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT put_Ssid([In, MarshalAs(UnmanagedType.SysInt)] IntPtr value);
      /// <summary>
      /// The passphrase is exchanged as a credential interface rather than a string, so reading it
      /// needs a further call on that interface.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT get_Passphrase([MarshalAs(UnmanagedType.Interface)]out IPasswordCredential value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT put_Passphrase([In, MarshalAs(UnmanagedType.Interface)] IPasswordCredential value);
    }

    /// <summary>
    /// The members cover buffers, a configuration-method view, session settings, an event and
    /// asynchronous connection starters. Each async method returns an operation interface right
    /// away rather than a finished result.
    /// </summary>
    [ComImport]
    [Guid("50AABBB8-5F71-45EC-84F1-A1E4FC7879A3")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectService
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetIids([MarshalAs(UnmanagedType.U4)]out uint iidCount, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)]out Guid[] iids);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)]out IntPtr className);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetTrustLevel([MarshalAs(UnmanagedType.U4)]out TrustLevel trust);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT get_RemoteServiceInfo([MarshalAs(UnmanagedType.Interface)]out IBuffer value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT get_SupportedConfigurationMethods([MarshalAs(UnmanagedType.Interface)]out IWiFiDirectServiceConfigurationMethodVectorView value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT get_PreferGroupOwnerMode([MarshalAs(UnmanagedType.U1)]out bool value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT put_PreferGroupOwnerMode([In, MarshalAs(UnmanagedType.U1)] bool value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT get_SessionInfo([MarshalAs(UnmanagedType.Interface)]out IBuffer value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT put_SessionInfo([In, MarshalAs(UnmanagedType.Interface)] IBuffer value);
      /// <summary>
      /// The enum is marshalled as a 32-bit unsigned value to match the native enum width.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT get_ServiceError([MarshalAs(UnmanagedType.U4)]out WiFiDirectServiceError value);
      /// <summary>
      /// The token written here is the only handle for undoing the subscription. Keep it, or the
      /// handler stays registered.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT add_SessionDeferred([In, MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionDeferredEventHandler handler, out EventRegistrationToken token);
      /// <summary>
      /// The token is passed by value and must be the one returned by add_SessionDeferred.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT remove_SessionDeferred([In] EventRegistrationToken token);
      /// <summary>
      /// The configuration method is passed as a 32-bit value. The result is an async operation
      /// whose completion carries the provisioning info.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT GetProvisioningInfoAsync([In, MarshalAs(UnmanagedType.U4)] WiFiDirectServiceConfigurationMethod selectedConfigurationMethod, [MarshalAs(UnmanagedType.Interface)]out IWiFiDirectServiceProvisioningInfoAsyncOperation result);
      /// <summary>
      /// This slot takes no PIN and must stay directly before ConnectAsyncWithPin, because the two
      /// are separate native slots rather than overloads.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT ConnectAsync([MarshalAs(UnmanagedType.Interface)]out IWiFiDirectServiceSessionAsyncOperation result);
      /// <summary>
      /// The PIN is passed as an HSTRING handle that the caller creates and still owns after the
      /// call returns.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      HRESULT ConnectAsyncWithPin([In, MarshalAs(UnmanagedType.SysInt)] IntPtr pin, [MarshalAs(UnmanagedType.Interface)]out IWiFiDirectServiceSessionAsyncOperation result);
    }
  }
}
