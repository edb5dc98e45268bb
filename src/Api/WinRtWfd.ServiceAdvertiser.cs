/*
 * Declares the COM interop shapes that managed code uses to call the Windows Runtime Wi-Fi Direct
 * service advertiser through raw vtables. The shapes are the advertiser itself, the factory that
 * creates one from a service name, the callback interfaces the runtime invokes on events and async
 * completion, the event-args type for auto-accepted sessions, and an iterable of configuration
 * methods. Each interface is declared IUnknown-based, so the inspectable methods are written out
 * by hand and every later method takes the vtable slot its declaration order gives it. Every
 * method keeps its HRESULT as an Int32 instead of throwing, and strings cross as HSTRING handles
 * held in IntPtr.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.InteropServices;

using wclCommon;
using static wclCommon.Api.Win.Rt;

[module: SuppressMessage("Design", "CA1008:Enums should have zero value", Justification = "Needed for PInvoke")]

namespace tordeVo.Api
{
  internal static partial class WinRtWfd
  {
    /// <summary>
    /// The Guid is the interface ID used in QueryInterface when a COM object is cast to this type.
    /// Because InterfaceIsIUnknown makes the marshaler add only the three IUnknown slots, the
    /// declaration order below must match the native vtable exactly. Inserting, removing or
    /// reordering a method shifts every later call into the wrong slot.
    /// </summary>
    [ComImport]
    [Guid("A4AA1EE1-9D8F-4F4F-93EE-7DDEA2E37F46")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectServiceAdvertiser
    {
      /// <summary>
      /// GetIids, GetRuntimeClassName and GetTrustLevel fill the IInspectable slots that follow
      /// IUnknown, so they must stay first and in this order even if never called. SizeParamIndex =
      /// 0 makes the marshaler read iidCount to know how many Guids to copy into the managed array.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetIids(
        [MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
      /// <summary>
      /// className is an HSTRING created by the callee, so the caller owns it and releases it with
      /// WindowsDeleteString after reading it.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
      /// <summary>
      /// Properties use the ABI names get_X and put_X, and a getter with no matching put_, like
      /// this one, is read-only. The returned HSTRING belongs to the caller and must be deleted
      /// after use.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_ServiceName(
        [MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
      /// <summary>
      /// The prefixes come back as a live vector interface rather than a copied array, so reading
      /// them means calling through the returned object.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_ServiceNamePrefixes(
        [MarshalAs(UnmanagedType.Interface)] out IHSTRINGVector value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_ServiceInfo(
        [MarshalAs(UnmanagedType.Interface)] out IBuffer value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 put_ServiceInfo(
        [In] [MarshalAs(UnmanagedType.Interface)] IBuffer value);
      /// <summary>
      /// Boolean is marshaled as U1 because the WinRT boolean is one byte wide. The default
      /// four-byte BOOL marshaling would read or write the wrong amount of memory.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_AutoAcceptSession(
        [MarshalAs(UnmanagedType.U1)] out Boolean value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 put_AutoAcceptSession(
        [In] [MarshalAs(UnmanagedType.U1)] Boolean value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_PreferGroupOwnerMode(
        [MarshalAs(UnmanagedType.U1)] out Boolean value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 put_PreferGroupOwnerMode(
        [In] [MarshalAs(UnmanagedType.U1)] Boolean value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_PreferredConfigurationMethods(
        [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceConfigurationMethodVector value);
      /// <summary>
      /// The status is passed as a raw 32-bit value, so the managed WiFiDirectServiceStatus members
      /// must carry the same numbers as the native enum.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_ServiceStatus(
        [MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceStatus value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 put_ServiceStatus(
        [In] [MarshalAs(UnmanagedType.U4)] WiFiDirectServiceStatus value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_CustomServiceStatusCode(
        [MarshalAs(UnmanagedType.U4)] out UInt32 value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 put_CustomServiceStatusCode(
        [In] [MarshalAs(UnmanagedType.U4)] UInt32 value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_DeferredSessionInfo(
        [MarshalAs(UnmanagedType.Interface)] out IBuffer value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 put_DeferredSessionInfo(
        [In] [MarshalAs(UnmanagedType.Interface)] IBuffer value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_AdvertisementStatus(
        [MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceAdvertisementStatus value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_ServiceError(
        [MarshalAs(UnmanagedType.U4)] out WiFiDirectServiceError value);
      /// <summary>
      /// The out token identifies this one registration, and remove_SessionRequested needs that
      /// same token to unregister. The caller must therefore keep it for as long as the handler
      /// stays attached.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 add_SessionRequested(
        [In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceSessionRequestedEventHandler handler,
        out EventRegistrationToken token);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 remove_SessionRequested(
        [In] EventRegistrationToken token);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 add_AutoAcceptSessionConnected(
        [In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceAutoAcceptSessionConnectedEventHandler handler,
        out EventRegistrationToken token);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 remove_AutoAcceptSessionConnected([In] EventRegistrationToken token);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 add_AdvertisementStatusChanged(
        [In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceAdvertiserEventHandler handler,
        out EventRegistrationToken token);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 remove_AdvertisementStatusChanged([In] EventRegistrationToken token);
      /// <summary>
      /// The HRESULT only reports whether the operation could be started. The connected session is
      /// obtained later through the returned async operation object.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 ConnectAsync(
        [In] [MarshalAs(UnmanagedType.Interface)] IDeviceInformation deviceInfo,
        [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceSessionAsyncOperation result);
      /// <summary>
      /// pin is an HSTRING the caller creates and the callee only borrows, so the caller deletes it
      /// once the call returns.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 ConnectAsyncWithPin(
        [In] [MarshalAs(UnmanagedType.Interface)] IDeviceInformation deviceInfo,
        [In] [MarshalAs(UnmanagedType.SysInt)] IntPtr pin,
        [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceSessionAsyncOperation result);
      /// <summary>
      /// Start and Stop take no arguments and act on whatever properties were already put on this
      /// object. Their HRESULT says whether the request was accepted, while get_AdvertisementStatus
      /// reports the state that follows.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 Start();
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 Stop();
    }

    /// <summary>
    /// Managed code implements this callback and the runtime calls it. Being IUnknown-based, it
    /// carries only Invoke after the IUnknown slots, with no inspectable methods. The args arrive
    /// as a bare IInspectable, which the handler must query for any concrete type.
    /// </summary>
    [ComImport]
    [Guid("67fc3121-c1a0-5c23-af58-ecb7f2a7d773")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectServiceAdvertiserEventHandler
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 Invoke(
        [In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceAdvertiser sender,
        [In] [MarshalAs(UnmanagedType.Interface)] IInspectable e);
    }

    [ComImport]
    [Guid("3106AC0D-B446-4F13-9F9A-8AE925FEBA2B")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectServiceAdvertiserFactory
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetIids(
        [MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
      /// <summary>
      /// serviceName is an HSTRING owned by the caller, who deletes it after the call. On success,
      /// result is a new advertiser bound to that name.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 CreateWiFiDirectServiceAdvertiser(
        [In] [MarshalAs(UnmanagedType.SysInt)] IntPtr serviceName,
        [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceAdvertiser result);
    }

    [ComImport]
    [Guid("c4fa2ae8-4ff7-5aa0-af97-ed85ea66f9ae")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectServiceAsyncOperation
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetIids(
        [MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
      /// <summary>
      /// put_Completed attaches the completion callback the runtime invokes when the operation
      /// ends. get_Completed reads back whatever callback is currently attached.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 put_Completed([In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceAsyncOperationCompletedHandler handler);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_Completed([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceAsyncOperationCompletedHandler handler);
      /// <summary>
      /// GetResults yields a service object only after the operation has completed successfully.
      /// Calling it earlier, or after failure or cancellation, returns a failing HRESULT instead.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetResults([MarshalAs(UnmanagedType.Interface)] out IWiFiDirectService results);
    }

    [ComImport]
    [Guid("f505a3c8-4837-5e0e-8a4d-1e2af5477e5c")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectServiceAsyncOperationCompletedHandler
    {
      /// <summary>
      /// status reports how the operation ended, and the handler should call GetResults on
      /// asyncInfo only when that status is Completed.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 Invoke(
        [In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceAsyncOperation asyncInfo,
        [In] [MarshalAs(UnmanagedType.U4)] AsyncStatus status);
    }

    [ComImport]
    [Guid("DCD9E01E-83DF-43E5-8F43-CBE8479E84EB")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectServiceAutoAcceptSessionConnectedEventArgs
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetIids(
        [MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
      /// <summary>
      /// The session arrives already connected, because auto-accept skips the SessionRequested
      /// round trip. The caller receives its own reference to the session.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_Session(
        [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceSession value);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 get_SessionInfo(
        [MarshalAs(UnmanagedType.Interface)] out IBuffer value);
    }

    [ComImport]
    [Guid("3be2d508-a856-5c09-9998-522597b44b07")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectServiceAutoAcceptSessionConnectedEventHandler
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 Invoke(
        [In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceAdvertiser sender,
        [In] [MarshalAs(UnmanagedType.Interface)] IWiFiDirectServiceAutoAcceptSessionConnectedEventArgs e);
    }

    [ComImport]
    [Guid("d9773b1a-a148-58bf-9c4b-afeac9be3ab4")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface IWiFiDirectServiceConfigurationMethodIterable
    {
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetIids(
        [MarshalAs(UnmanagedType.U4)] out UInt32 iidCount,
        [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] out Guid[] iids);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetRuntimeClassName([MarshalAs(UnmanagedType.SysInt)] out IntPtr className);
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 GetTrustLevel([MarshalAs(UnmanagedType.U4)] out TrustLevel trust);
      /// <summary>
      /// First returns an iterator positioned at the first configuration method. Callers walk the
      /// collection through that iterator rather than by index.
      /// </summary>
      [PreserveSig]
      [return: MarshalAs(UnmanagedType.I4)]
      Int32 First(
        [MarshalAs(UnmanagedType.Interface)] out IWiFiDirectServiceConfigurationMethodIterator first);
    }
  }
}
