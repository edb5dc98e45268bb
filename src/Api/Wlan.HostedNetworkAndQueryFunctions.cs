/*
 * Declares, as StdCall delegate types, the unmanaged signatures of wlanapi functions for profiles,
 * security settings, the hosted network, interface and auto-configuration queries, scanning and
 * notification registration, so that a function pointer to each export can be marshaled into a
 * callable delegate. Every delegate returns the Win32 error code as a UInt32, with zero for
 * success, so failures come back as values and not as exceptions. Most of the hosted network calls
 * also report a WLAN_HOSTED_NETWORK_REASON through pFailReason. Handles and pointers are marshaled
 * as SysInt, so they keep pointer width in both 32-bit and 64-bit processes. Buffers that the API
 * allocates and returns through a ref IntPtr stay raw pointers, so the marshaler never frees them;
 * the caller copies the data out and releases each one with WlanFreeMemory.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace tordeVo.Api
{
    internal static partial class Wlan
    {
        /// <summary>
        /// The exports between WlanGetProfile and WlanSetAutoConfigParameter, and the hosted
        /// network ones. Each has the shape of the wrapper that calls it; strings are passed as
        /// UTF-16, as wlanapi takes them.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanGetProfileCustomUserData(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref UInt32 pdwDataSize,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppData);

        /// <summary>
        /// ppProfileList receives a WLAN_PROFILE_INFO_LIST allocated by wlanapi. The Guid marshaled
        /// as LPStruct reaches the native side as a pointer to a GUID, which is what the export
        /// takes, and pReserved must be IntPtr.Zero.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanGetProfileList(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppProfileList);

        /// <summary>
        /// pstrCurrentSDDL receives a wide string allocated by wlanapi and is kept as an IntPtr so
        /// the marshaler does not try to free it. It is read with Marshal.PtrToStringUni and then
        /// released with WlanFreeMemory. pdwGrantedAccess receives the access bits granted to the
        /// caller.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanGetSecuritySettings(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.U4)] WLAN_SECURABLE_OBJECT SecurableObject,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_OPCODE_VALUE_TYPE pValueType,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr pstrCurrentSDDL,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref UInt32 pdwGrantedAccess);

        /// <summary>
        /// Starts the hosted network without tying it to this client handle, so it keeps running
        /// until a force stop. When the call fails, pFailReason tells why.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanHostedNetworkForceStart(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_HOSTED_NETWORK_REASON pFailReason,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// Stops the hosted network whichever client started it. pFailReason is filled only as an
        /// explanation when the returned code is not zero.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanHostedNetworkForceStop(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_HOSTED_NETWORK_REASON pFailReason,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// Sets up and stores default hosted network settings where none are configured yet.
        /// pvReserved must be IntPtr.Zero.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanHostedNetworkInitSettings(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_HOSTED_NETWORK_REASON pFailReason,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// OpCode selects the property. ppvData receives a buffer of pdwDataSize bytes allocated by
        /// wlanapi, and the value type tells where the setting comes from, such as group policy.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanHostedNetworkQueryProperty(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.U4)] WLAN_HOSTED_NETWORK_OPCODE OpCode,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref uint pdwDataSize,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppvData,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// The key bytes come back in a buffer allocated by wlanapi, pdwKeyLength bytes long. The
        /// two bool parameters are marshaled as 4-byte Win32 BOOLs, which report whether the key is
        /// a passphrase and whether it persists.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanHostedNetworkQuerySecondaryKey(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref uint pdwKeyLength,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppucKeyData,
            [In, Out, MarshalAs(UnmanagedType.Bool)] ref bool pbIsPassPhrase,
            [In, Out, MarshalAs(UnmanagedType.Bool)] ref bool pbPersistent,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_HOSTED_NETWORK_REASON pFailReason,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// This is the only hosted network query here with no fail reason.
        /// ppWlanHostedNetworkStatus receives a WLAN_HOSTED_NETWORK_STATUS allocated by wlanapi, to
        /// be copied out and freed.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanHostedNetworkQueryStatus(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppWlanHostedNetworkStatus,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// Makes the hosted network pick up changed security settings. pFailReason explains a
        /// nonzero result.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanHostedNetworkRefreshSecuritySettings(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_HOSTED_NETWORK_REASON pFailReason,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// pucKeyData points to dwKeyLength bytes held in unmanaged memory that the caller owns, so
        /// it must stay valid until the call returns. With bPersistent set, the key is stored and
        /// used again after the hosted network restarts.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanHostedNetworkSetSecondaryKey(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.U4)] uint dwKeyLength,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pucKeyData,
            [In, MarshalAs(UnmanagedType.Bool)] bool bIsPassPhrase,
            [In, MarshalAs(UnmanagedType.Bool)] bool bPersistent,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_HOSTED_NETWORK_REASON pFailReason,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// pvData points to dwDataSize bytes holding the structure that OpCode calls for. The
        /// buffer belongs to the caller and is only read during the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanHostedNetworkSetProperty(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.U4)] WLAN_HOSTED_NETWORK_OPCODE OpCode,
            [In, MarshalAs(UnmanagedType.U4)] uint dwDataSize,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvData,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_HOSTED_NETWORK_REASON pFailReason,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// Starts the hosted network on behalf of this client handle. It keeps running while at
        /// least one such user has not stopped using it or closed its handle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanHostedNetworkStartUsing(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_HOSTED_NETWORK_REASON pFailReason,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// Ends this client's use started with StartUsing. When no other user remains, the hosted
        /// network stops.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanHostedNetworkStopUsing(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_HOSTED_NETWORK_REASON pFailReason,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvReserved);

        /// <summary>
        /// The call passes a caller-owned input buffer to the vendor's driver or service and writes
        /// up to dwOutBufferSize bytes into pOutBuffer. pdwBytesReturned tells how many bytes were
        /// actually written.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanIhvControl(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.U4)] WLAN_IHV_CONTROL_TYPE Type,
            [In, MarshalAs(UnmanagedType.U4)] UInt32 dwInBufferSize,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pInBuffer,
            [In, MarshalAs(UnmanagedType.U4)] UInt32 dwOutBufferSize,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pOutBuffer,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref UInt32 pdwBytesReturned);

        /// <summary>
        /// dwClientVersion asks for an API version, 1 or 2, and pdwNegotiatedVersion returns the
        /// one agreed on. The handle returned in phClientHandle is the first argument of every
        /// other call here and is released with WlanCloseHandle.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanOpenHandle(
            [In, MarshalAs(UnmanagedType.U4)] UInt32 dwClientVersion,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref UInt32 pdwNegotiatedVersion,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr phClientHandle);

        /// <summary>
        /// OpCode selects the parameter. ppData receives a buffer of pdwDataSize bytes allocated by
        /// wlanapi, and the value type tells whether group policy or the user set it.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanQueryAutoConfigParameter(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.U4)] WLAN_AUTOCONF_OPCODE OpCode,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref UInt32 pdwDataSize,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppData,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType);

        /// <summary>
        /// OpCode selects what to read about the interface, for example its state or its current
        /// connection. The result comes back in a buffer allocated by wlanapi, pdwDataSize bytes
        /// long, to be copied out and freed.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanQueryInterface(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.U4)] WLAN_INTF_OPCODE OpCode,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref UInt32 pdwDataSize,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppData,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType);

        /// <summary>
        /// The marshaler hands the native side a buffer sized from the StringBuilder's capacity and
        /// copies the text back after the call. dwBufferSize counts WCHARs and must not exceed that
        /// capacity.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanReasonCodeToString(
            [In, MarshalAs(UnmanagedType.U4)] UInt32 dwReasonCode,
            [In, MarshalAs(UnmanagedType.U4)] UInt32 dwBufferSize,
            [In, Out, MarshalAs(UnmanagedType.LPWStr)] StringBuilder pStringBuffer,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);

        /// <summary>
        /// The callback and its context are kept by the service until the registration is
        /// cleared with source WLAN_NOTIFICATION_SOURCE_NONE.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanRegisterNotification(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.U4)] UInt32 dwNotifSource,
            [In, MarshalAs(UnmanagedType.Bool)] bool bIgnoreDuplicate,
            [In, MarshalAs(UnmanagedType.FunctionPtr)] WLAN_NOTIFICATION_CALLBACK funcCallback,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pCallbackContext,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref UInt32 pdwPrevNotifSource);

        /// <summary>
        /// With bRegister true, this handle also receives notifications for virtual stations such
        /// as the hosted network; false turns them off again.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate uint PWlanRegisterVirtualStationNotification(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.Bool)] bool bRegister,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);

        /// <summary>
        /// Renames a profile stored on the interface. Both names are passed as UTF-16 strings.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanRenameProfile(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.LPWStr)] string strOldProfileName,
            [In, MarshalAs(UnmanagedType.LPWStr)] string strNewProfileName,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);

        /// <summary>
        /// Stores the temporary profile of the interface's current connection as a saved profile.
        /// strAllUserProfileSecurity may be null to get the default security, and bOverWrite
        /// decides whether a profile with the same name is replaced.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanSaveTemporaryProfile(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName,
            [In, MarshalAs(UnmanagedType.LPWStr)] string strAllUserProfileSecurity,
            [In, MarshalAs(UnmanagedType.U4)] UInt32 dwFlags,
            [In, MarshalAs(UnmanagedType.Bool)] bool bOverWrite,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);

        /// <summary>
        /// pDot11Ssid and pIeData may be IntPtr.Zero to scan for every network.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanScan(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pDot11Ssid,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pIeData,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);
    }
}
