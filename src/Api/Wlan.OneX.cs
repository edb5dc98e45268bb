/*
 * Declares managed mirrors of the Windows Native Wifi 802.1X (ONEX) enums and structures, plus
 * StdCall delegate signatures for Wi-Fi Direct (WFD) and WLAN client functions, so native function
 * pointers can be called through the interop marshaler. The structures rely on C#'s default
 * sequential layout, so field order and the marshaled width of each field must match the native
 * definitions exactly. Variable-length ONEX data is reached through ONEX_VARIABLE_BLOB size and
 * offset pairs into the enclosing buffer, not through pointers. Most delegates return a Win32
 * error code, zero meaning success, and hand back native-allocated results through ref IntPtr
 * parameters.
 */
using System;
using System.Runtime.InteropServices;

namespace tordeVo.Api
{
    internal static partial class Wlan
    {
        /// <summary>
        /// The uint base keeps every value four bytes wide, matching the UnmanagedType.U4
        /// marshaling applied where ONEX_CONNECTION_PROFILE stores an ONEX_AUTH_MODE.
        /// </summary>
        public enum ONEX_AUTH_MODE : uint
        {
            OneXAuthModeMachineOrUser = 0,
            OneXAuthModeMachineOnly = 1,
            OneXAuthModeUserOnly = 2,
            OneXAuthModeGuest = 3,
            OneXAuthModeUnspecified = 4
        }

        /// <summary>
        /// Fields are read in declaration order, so adding, removing or reordering a member moves
        /// the offset of every member after it and breaks reads of native data.
        /// </summary>
        public struct ONEX_AUTH_PARAMS
        {
            /// <summary>
            /// UnmanagedType.Bool marshals as a four-byte Win32 BOOL; a one-byte form here would
            /// shift every later field by three bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)] public bool fUpdatePending;
            public ONEX_VARIABLE_BLOB oneXConnProfile;
            [MarshalAs(UnmanagedType.U4)] public ONEX_AUTH_IDENTITY authIdentity;
            [MarshalAs(UnmanagedType.U4)] public ISOLATION_STATE dwQuarantineState;
            [MarshalAs(UnmanagedType.U4)] public uint dwFlags;
            [MarshalAs(UnmanagedType.U4)] public uint dwSessionId;
            /// <summary>
            /// Pointer-sized, so this field and the blob fields after it sit at different offsets
            /// in 32-bit and 64-bit processes.
            /// </summary>
            [MarshalAs(UnmanagedType.SysInt)] public IntPtr hUserToken;
            /// <summary>
            /// Each of these four blobs holds a size and an offset rather than a pointer: reading
            /// one means adding dwOffset to the base address of the enclosing native buffer and
            /// copying dwSize bytes, and a dwSize of zero leaves nothing to read.
            /// </summary>
            public ONEX_VARIABLE_BLOB OneXUserProfile;
            public ONEX_VARIABLE_BLOB Identity;
            public ONEX_VARIABLE_BLOB UserName;
            public ONEX_VARIABLE_BLOB Domain;
        }

        public enum ONEX_AUTH_RESTART_REASON : uint
        {
            OneXRestartReasonPeerInitiated = 0,
            OneXRestartReasonMsmInitiated = 1,
            OneXRestartReasonOneXHeldStateTimeout = 2,
            OneXRestartReasonOneXAuthTimeout = 3,
            OneXRestartReasonOneXConfigurationChanged = 4,
            OneXRestartReasonOneXUserChanged = 5,
            OneXRestartReasonQuarantineStateChanged = 6,
            OneXRestartReasonAltCredsTrial = 7,
            OneXRestartReasonInvalid = 8
        }

        public enum ONEX_AUTH_STATUS : uint
        {
            OneXAuthNotStarted = 0,
            OneXAuthInProgress = 1,
            OneXAuthNoAuthenticatorFound = 2,
            OneXAuthSuccess = 3,
            OneXAuthFailure = 4,
            OneXAuthInvalid = 5
        }

        /// <summary>
        /// Under this managed layout the structure is fifteen consecutive four-byte fields, 60
        /// bytes in all; dwTotalLen is carried as data and is not computed from that size here.
        /// </summary>
        public struct ONEX_CONNECTION_PROFILE
        {
            [MarshalAs(UnmanagedType.U4)] public uint dwVersion;
            [MarshalAs(UnmanagedType.U4)] public uint dwTotalLen;
            [MarshalAs(UnmanagedType.U4)] public uint dwFlags;
            [MarshalAs(UnmanagedType.U4)] public uint dwOneXSupplicantFlags;
            [MarshalAs(UnmanagedType.U4)] public ONEX_SUPPLICANT_MODE supplicantMode;
            [MarshalAs(UnmanagedType.U4)] public ONEX_AUTH_MODE authMode;
            [MarshalAs(UnmanagedType.U4)] public uint dwHeldPeriod;
            [MarshalAs(UnmanagedType.U4)] public uint dwAuthPeriod;
            [MarshalAs(UnmanagedType.U4)] public uint dwStartPeriod;
            [MarshalAs(UnmanagedType.U4)] public uint dwMaxStart;
            [MarshalAs(UnmanagedType.U4)] public uint dwMaxAuthFailures;
            [MarshalAs(UnmanagedType.U4)] public uint dwNetworkAuthTimeout;
            [MarshalAs(UnmanagedType.U4)] public uint dwNetworkAuthWithUITimeout;
            /// <summary>
            /// Both trailing flags marshal as four-byte BOOL values, so they count toward the 60
            /// bytes.
            /// </summary>
            [MarshalAs(UnmanagedType.Bool)] public bool bAllowLogonDialogs;
            [MarshalAs(UnmanagedType.Bool)] public bool bUserBasedVLan;
        }

        public struct ONEX_EAP_ERROR
        {
            [MarshalAs(UnmanagedType.U4)] public uint dwWinError;
            public EAP_METHOD_TYPE type;
            [MarshalAs(UnmanagedType.U4)] public uint dwReasonCode;
            /// <summary>
            /// Three GUIDs of 16 bytes each are stored inline, one after another, rather than
            /// through pointers.
            /// </summary>
            public Guid rootCauseGuid;
            public Guid repairGuid;
            public Guid helpLinkGuid;
            [MarshalAs(UnmanagedType.U4)] public uint dwFlags;
            /// <summary>
            /// The root cause and repair text are not inline strings; like the other ONEX blobs
            /// they are located by size and offset within the buffer holding this error.
            /// </summary>
            public ONEX_VARIABLE_BLOB RootCauseString;
            public ONEX_VARIABLE_BLOB RepairString;
        }

        public enum ONEX_EAP_METHOD_BACKEND_SUPPORT : uint
        {
            OneXEapMethodBackendSupportUnknown = 0,
            OneXEapMethodBackendSupported = 1,
            OneXEapMethodBackendUnsupported = 2
        }

        public enum ONEX_NOTIFICATION_TYPE : uint
        {
            OneXPublicNotificationBase = 0,
            OneXNotificationTypeResultUpdate = 1,
            OneXNotificationTypeAuthRestarted = 2,
            OneXNotificationTypeEventInvalid = 3,
            /// <summary>
            /// OneXNumNotifications shares the value 3 with OneXNotificationTypeEventInvalid, so a
            /// switch cannot list both as case labels and ToString on 3 may return either name.
            /// </summary>
            OneXNumNotifications = 3
        }

        public enum ONEX_REASON_CODE : uint
        {
            ONEX_REASON_CODE_SUCCESS = 0,
            /// <summary>
            /// 327680 is 0x50000, and each later code adds one, so ONEX_UI_NOT_PERMITTED at 327700
            /// is the start value plus 20; success alone sits at zero outside that run.
            /// </summary>
            ONEX_REASON_START = 327680,
            ONEX_UNABLE_TO_IDENTIFY_USER = 327681,
            ONEX_IDENTITY_NOT_FOUND = 327682,
            ONEX_UI_DISABLED = 327683,
            ONEX_UI_FAILURE = 327684,
            ONEX_EAP_FAILURE_RECEIVED = 327685,
            ONEX_AUTHENTICATOR_NO_LONGER_PRESENT = 327686,
            ONEX_NO_RESPONSE_TO_IDENTITY = 327687,
            ONEX_PROFILE_VERSION_NOT_SUPPORTED = 327688,
            ONEX_PROFILE_INVALID_LENGTH = 327689,
            ONEX_PROFILE_DISALLOWED_EAP_TYPE = 327690,
            ONEX_PROFILE_INVALID_EAP_TYPE_OR_FLAG = 327691,
            ONEX_PROFILE_INVALID_ONEX_FLAGS = 327692,
            ONEX_PROFILE_INVALID_TIMER_VALUE = 327693,
            ONEX_PROFILE_INVALID_SUPPLICANT_MODE = 327694,
            ONEX_PROFILE_INVALID_AUTH_MODE = 327695,
            ONEX_PROFILE_INVALID_EAP_CONNECTION_PROPERTIES = 327696,
            ONEX_UI_CANCELLED = 327697,
            ONEX_PROFILE_INVALID_EXPLICIT_CREDENTIALS = 327698,
            ONEX_PROFILE_EXPIRED_EXPLICIT_CREDENTIALS = 327699,
            ONEX_UI_NOT_PERMITTED = 327700
        }

        /// <summary>
        /// The authParams and eapError blobs point into the same notification buffer as this
        /// structure, so that buffer must stay valid until both have been copied out.
        /// </summary>
        public struct ONEX_RESULT_UPDATE_DATA
        {
            /// <summary>
            /// ONEX_STATUS is embedded by value, adding its three four-byte fields, 12 bytes,
            /// before BackendSupport.
            /// </summary>
            public ONEX_STATUS oneXStatus;
            [MarshalAs(UnmanagedType.U4)] public ONEX_EAP_METHOD_BACKEND_SUPPORT BackendSupport;
            [MarshalAs(UnmanagedType.Bool)] public bool fBackendEngaged;
            [MarshalAs(UnmanagedType.U4)] public uint dwFlags;
            public ONEX_VARIABLE_BLOB authParams;
            public ONEX_VARIABLE_BLOB eapError;
        }

        public struct ONEX_STATUS
        {
            [MarshalAs(UnmanagedType.U4)] public ONEX_AUTH_STATUS authStatus;
            /// <summary>
            /// Held as a raw uint so values outside the declared list still marshal; casting to
            /// ONEX_REASON_CODE gives a named code when it matches, for example 327685 becomes
            /// ONEX_EAP_FAILURE_RECEIVED.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)] public uint dwReason;
            [MarshalAs(UnmanagedType.U4)] public uint dwError;
        }

        public enum ONEX_SUPPLICANT_MODE : uint
        {
            OneXSupplicantModeInhibitTransmission = 0,
            OneXSupplicantModeLearn = 1,
            OneXSupplicantModeCompliant = 2
        }

        /// <summary>
        /// Eight bytes in total: a byte count and an offset from the start of the enclosing
        /// structure's buffer, used wherever ONEX data varies in length.
        /// </summary>
        public struct ONEX_VARIABLE_BLOB
        {
            [MarshalAs(UnmanagedType.U4)] public uint dwSize;
            [MarshalAs(UnmanagedType.U4)] public uint dwOffset;
        }

        /// <summary>
        /// Every delegate here is StdCall to match the WINAPI convention of the native functions;
        /// on 32-bit x86 a mismatch leaves the stack unbalanced after the call.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWFDCancelOpenSession([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hSessionHandle);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWFDCloseHandle([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWFDCloseSession([In, MarshalAs(UnmanagedType.SysInt)] IntPtr hSessionHandle);

        /// <summary>
        /// The requested version goes in by value and the version the service accepts comes back in
        /// pdwNegotiatedVersion; the handle written to phClientHandle is the one later passed to
        /// the close delegate.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWFDOpenHandle([In, MarshalAs(UnmanagedType.U4)] uint dwClientVersion,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref uint pdwNegotiatedVersion,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr phClientHandle);

        /// <summary>
        /// The MAC address structure is passed by reference, so the native side receives a pointer
        /// to it; the session handle and the session interface GUID both come back through the last
        /// two parameters.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWFDOpenLegacySession(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, Out] ref DOT11_MAC_ADDRESS pLegacyMacAddress,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr phSessionHandle, out Guid pGuidSessionInterface);

        /// <summary>
        /// The callback is marshaled as a raw function pointer, which does not keep the managed
        /// delegate alive, so the caller must hold a reference to it until the completion callback
        /// has run; pvContext is handed back to that callback unchanged.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWFDStartOpenSession(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, Out] ref DOT11_MAC_ADDRESS pDeviceAddress,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pvContext,
            [In, MarshalAs(UnmanagedType.FunctionPtr)] WFD_OPEN_SESSION_COMPLETE_CALLBACK pfnCallback,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr phSessionHandle);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWFDUpdateDeviceVisibility(
            [In, Out] ref DOT11_MAC_ADDRESS pDeviceAddress);

        /// <summary>
        /// Returns a native pointer rather than a managed buffer; memory from this call is released
        /// through the PWlanFreeMemory signature, not the garbage collector.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.SysInt)]
        private delegate IntPtr PWlanAllocateMemory(
            [In, MarshalAs(UnmanagedType.U4)] uint dwMemorySize);

        /// <summary>
        /// pReserved is part of the native signature and is expected to be IntPtr.Zero.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanCloseHandle(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);

        /// <summary>
        /// UnmanagedType.LPStruct on a Guid marshals it as a pointer to a GUID, matching a const
        /// GUID* native parameter while letting the caller pass the value directly.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanConnect(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, Out] ref WLAN_CONNECTION_PARAMETERS pConnectionParameters,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);

        /// <summary>
        /// Identical to PWlanConnect except that the parameters structure is the V2 type, so each
        /// needs its own delegate type to bind.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanConnect2(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, Out] ref WLAN_CONNECTION_PARAMETERS_V2 pConnectionParameters,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanDeleteProfile(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanDisconnect(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved);

        /// <summary>
        /// On success ppInterfaceList receives a list allocated by the native side, which the
        /// caller must release with WlanFreeMemory once it has copied the entries out.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanEnumInterfaces(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppInterfaceList);

        /// <summary>
        /// The raw IE bytes are passed as a pointer with an explicit size, so the caller owns that
        /// buffer for the call's duration; the resulting list comes back native-allocated through
        /// ppPsdIEDataList.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanExtractPsdIEDataList(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.U4)] uint dwIeDataSize,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pRawIeData,
            [In, MarshalAs(UnmanagedType.LPWStr)] string strFormat,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppPsdIEDataList);

        /// <summary>
        /// Returns nothing, so a release cannot report failure; each pointer given to it must not
        /// be read or freed again afterwards.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        private delegate void PWlanFreeMemory(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pMemory);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanGetAvailableNetworkList(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.U4)] uint dwFlags,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppAvailableNetworkList);

        /// <summary>
        /// Same shape as PWlanGetAvailableNetworkList; only the layout of the list written to
        /// ppAvailableNetworkList differs, so the caller must read it with the matching structure.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanGetAvailableNetworkList2(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.U4)] uint dwFlags,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppAvailableNetworkList);

        /// <summary>
        /// The filter list type enum crosses the boundary as a plain four-byte value.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanGetFilterList(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.U4)] WLAN_FILTER_LIST_TYPE wlanFilterListType,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppNetworkList);

        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanGetInterfaceCapability(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppCapability);

        /// <summary>
        /// The SSID is a raw pointer so the caller can supply either IntPtr.Zero or an unmanaged
        /// SSID structure it allocated and frees itself; bSecurityEnabled marshals as a four-byte
        /// BOOL.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanGetNetworkBssList(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pDot11Ssid,
            [In, MarshalAs(UnmanagedType.U4)] DOT11_BSS_TYPE dot11BssType,
            [In, MarshalAs(UnmanagedType.Bool)] bool bSecurityEnabled,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr ppWlanBssList);

        /// <summary>
        /// The profile XML comes back as a pointer to a native wide string rather than a managed
        /// string, so it must be read with the marshaler and then freed; pdwFlags is in-out,
        /// carrying request flags in and profile flags out.
        /// </summary>
        [UnmanagedFunctionPointer(CallingConvention.StdCall)]
        [return: MarshalAs(UnmanagedType.U4)]
        private delegate UInt32 PWlanGetProfile(
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr hClientHandle,
            [In, MarshalAs(UnmanagedType.LPStruct)] Guid pInterfaceGuid,
            [In, MarshalAs(UnmanagedType.LPWStr)] string strProfileName,
            [In, MarshalAs(UnmanagedType.SysInt)] IntPtr pReserved,
            [In, Out, MarshalAs(UnmanagedType.SysInt)] ref IntPtr pstrProfileXml,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref uint pdwFlags,
            [In, Out, MarshalAs(UnmanagedType.U4)] ref uint pdwGrantedAccess);
    }
}
