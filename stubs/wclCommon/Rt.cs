// Stand-in for the vendor library's WinRT layer (wclCommon.Api.Win.Rt): runtime load and unload,
// the HSTRING handle table, activation of runtime classes and waiting on async operations, plus
// the WinRT types the project passes around. Runtime classes are the stand-ins of stubs/Windows,
// registered here by name; they implement the interfaces below directly, no marshalling happens.
// Each interface declares only the members the project calls (none of the IInspectable slots), in
// WinRT slot order. IIDs are the Windows SDK ones (parameterized interfaces: the pinterface IID of
// that instance).
using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;

namespace wclCommon.Api.Win
{
    public static class Rt
    {
        private const int E_FAIL = unchecked((int)0x80004005);
        private const int E_ABORT = unchecked((int)0x80004004);
        private const int E_NOINTERFACE = unchecked((int)0x80004002);
        private const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);

        private sealed class RuntimeClass
        {
            public Func<object> Factory;
            public Func<object> Create;
        }

        private static readonly Dictionary<IntPtr, string> FStrings = new Dictionary<IntPtr, string>();
        private static long FNextString = 0;

        private static readonly Dictionary<string, RuntimeClass> FClasses = new Dictionary<string, RuntimeClass>(StringComparer.Ordinal);

        #region Runtime load

        // The runtime is always there.
        public static int Load()
        {
            return 0;
        }

        public static void Unload()
        {
        }

        #endregion

        #region HSTRING handles

        // A null or empty string is the empty HSTRING (IntPtr.Zero), as on Windows. Every other
        // string gets a new handle; handles are never reused.
        public static int StringToHString(string S, out IntPtr H)
        {
            H = IntPtr.Zero;
            if (string.IsNullOrEmpty(S))
                return 0;
            lock (FStrings)
            {
                // Handles here are a plain counter (1, 2, 3, ...) and point at no memory, so only
                // HStringToString can read them. The same text given twice gets two handles.
                H = (IntPtr)(++FNextString);
                FStrings.Add(H, S);
            }
            return 0;
        }

        // For stand-ins handing back a new HSTRING.
        public static IntPtr CreateHString(string S)
        {
            StringToHString(S, out IntPtr H);
            return H;
        }

        // The empty HSTRING (and a handle that is not alive) reads as "".
        public static string HStringToString(IntPtr H)
        {
            if (H == IntPtr.Zero)
                return "";
            lock (FStrings)
                return FStrings.TryGetValue(H, out string S) ? S : "";
        }

        public static void DeleteHString(IntPtr H)
        {
            if (H == IntPtr.Zero)
                return;
            lock (FStrings)
                FStrings.Remove(H);
        }

        #endregion

        #region Activation

        // Called by stubs/Windows: Factory gives the activation factory (statics), Create a new
        // instance. Either may be null.
        public static void Register(string ClassName, Func<object> Factory, Func<object> Create)
        {
            lock (FClasses)
                FClasses[ClassName] = new RuntimeClass { Factory = Factory, Create = Create };
        }

        public static int ActivateFactory(string ClassName, Guid Iid, out IInspectable Factory)
        {
            return Activate(ClassName, Iid, true, out Factory);
        }

        public static int CreateInstance(string ClassName, Guid Iid, out IInspectable Instance)
        {
            return Activate(ClassName, Iid, false, out Instance);
        }

        private static int Activate(string ClassName, Guid Iid, bool AsFactory, out IInspectable Result)
        {
            Result = null;
            Windows.Registrations.Run();

            Func<object> Make = null;
            RuntimeClass Class;
            lock (FClasses)
            {
                if (ClassName != null && FClasses.TryGetValue(ClassName, out Class))
                    Make = AsFactory ? Class.Factory : Class.Create;
            }
            if (Make == null)
                return REGDB_E_CLASSNOTREG;

            object Obj;
            try
            {
                Obj = Make();
            }
            catch (Exception E)
            {
                return E.HResult < 0 ? E.HResult : E_FAIL;
            }
            if (Obj == null)
                return REGDB_E_CLASSNOTREG;

            IInspectable Insp = Obj as IInspectable;
            // Windows would call QueryInterface here. This stub only compares Iid with the GUID
            // attributes of the interfaces the object's .NET type implements.
            if (Insp == null || Array.Find(Obj.GetType().GetInterfaces(), i => i.GUID == Iid) == null)
                return E_NOINTERFACE;
            Result = Insp;
            return 0;
        }

        #endregion

        #region Async operations

        // Waits until the operation leaves Started. 0 when it completed, else its error code
        // (E_ABORT for a cancel and E_FAIL for an error that report no code).
        public static int WaitAsync(IAsyncInfo Info)
        {
            if (Info == null)
                return E_FAIL;

            AsyncStatus Status;
            int Res = Info.get_Status(out Status);
            while (Res >= 0 && Status == AsyncStatus.Started)
            {
                Thread.Sleep(1);
                Res = Info.get_Status(out Status);
            }
            if (Res < 0)
                return Res;
            if (Status == AsyncStatus.Completed)
                return 0;

            int Code;
            if (Info.get_ErrorCode(out Code) < 0 || Code == 0)
                Code = Status == AsyncStatus.Canceled ? E_ABORT : E_FAIL;
            return Code;
        }

        #endregion

        #region Enums and structs

        public enum TrustLevel
        {
            /// <summary>
            /// Only BaseTrust is declared, while the WinRT TrustLevel enumeration also has
            /// PartialTrust (1) and FullTrust (2).
            /// </summary>
            BaseTrust = 0
        }

        public enum AsyncStatus
        {
            Started = 0,
            Completed = 1,
            Canceled = 2,
            Error = 3
        }

        [StructLayout(LayoutKind.Sequential)]
        public struct EventRegistrationToken
        {
            public long value;
        }

        // Both spellings stand in the project, so both are declared.
        [Flags]
        public enum DevicePairingKinds : uint
        {
            None = 0,
            ConfirmOnly = 1,
            DisplayPin = 2,
            /// <summary>
            /// WinRT also defines ConfirmPinMatch (8) and more flags after it; this stub declares
            /// only the first three.
            /// </summary>
            ProvidePin = 4,

            DevicePairingKinds_None = None,
            DevicePairingKinds_ConfirmOnly = ConfirmOnly,
            DevicePairingKinds_DisplayPin = DisplayPin,
            DevicePairingKinds_ProvidePin = ProvidePin
        }

        public enum DevicePairingProtectionLevel
        {
            /// <summary>
            /// Only Default is declared, while WinRT also has None (1), Encryption (2) and
            /// EncryptionAndAuthentication (3).
            /// </summary>
            DevicePairingProtectionLevel_Default = 0
        }

        public enum DevicePairingResultStatus
        {
            DevicePairingResultStatus_Paired = 0,
            DevicePairingResultStatus_NotReadyToPair = 1,
            DevicePairingResultStatus_NotPaired = 2,
            DevicePairingResultStatus_AlreadyPaired = 3,
            DevicePairingResultStatus_ConnectionRejected = 4,
            DevicePairingResultStatus_TooManyConnections = 5,
            DevicePairingResultStatus_HardwareFailure = 6,
            DevicePairingResultStatus_AuthenticationTimeout = 7,
            DevicePairingResultStatus_AuthenticationNotAllowed = 8,
            DevicePairingResultStatus_AuthenticationFailure = 9,
            DevicePairingResultStatus_NoSupportedProfiles = 10,
            DevicePairingResultStatus_ProtectionLevelCouldNotBeMet = 11,
            DevicePairingResultStatus_AccessDenied = 12,
            DevicePairingResultStatus_InvalidCeremonyData = 13,
            DevicePairingResultStatus_PairingCanceled = 14,
            DevicePairingResultStatus_OperationAlreadyInProgress = 15,
            DevicePairingResultStatus_RequiredHandlerNotRegistered = 16,
            DevicePairingResultStatus_RejectedByHandler = 17,
            DevicePairingResultStatus_RemoteDeviceHasAssociation = 18,
            DevicePairingResultStatus_Failed = 19
        }

        #endregion

        #region Windows.Foundation

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("AF86E2E0-B12D-4C6A-9C5A-D7AA65101E90"), ComImport]
        public interface IInspectable
        {
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("00000036-0000-0000-C000-000000000046"), ComImport]
        public interface IAsyncInfo
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Status([MarshalAs(UnmanagedType.U4)] out AsyncStatus status);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_ErrorCode([MarshalAs(UnmanagedType.I4)] out int errorCode);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Close();
        }

        // Windows.Foundation.IAsyncAction; the project only passes it on to IAsyncInfo.
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("5A648006-843A-4DA9-865B-9D26E5DFAD7B"), ComImport]
        public interface IAsyncAction
        {
        }

        // IAsyncOperation<Boolean>
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("CDB5EFB3-5788-509D-9BE1-71CCB8A3362A"), ComImport]
        public interface IBooleanAsyncOperation
        {
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("30D5A829-7FA4-4026-83BB-D75BAE4EA99E"), ComImport]
        public interface IClosable
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Close();
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("D6269732-3B7F-46A7-B40B-4FDCA2A2C693"), ComImport]
        public interface IDeferral
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Complete();
        }

        // IVector<String>
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("98B9ACC1-4B56-532E-AC73-03D5291CCA90"), ComImport]
        public interface IHSTRINGVector
        {
        }

        #endregion

        #region Windows.Storage.Streams

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("905A0FE0-BC53-11DF-8C49-001E4FC686DA"), ComImport]
        public interface IBuffer
        {
        }

        #endregion

        #region Windows.Networking

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("71BA143C-598E-49D0-84EB-8FEBAEDCC195"), ComImport]
        public interface IConnectionProfile
        {
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("3B542E03-5388-496C-A8A3-AFFD39AEC2E6"), ComImport]
        public interface INetworkAdapter
        {
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("FF513437-DF9F-4DF0-BF82-0EC5D7B35AAE"), ComImport]
        public interface IStreamSocketListener
        {
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("BF8ECAAD-ED96-49A7-9084-D416CAE88DCB"), ComImport]
        public interface IHostName
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_DisplayName([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_CanonicalName([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
        }

        // IVectorView<HostName>
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F4706AB1-55A3-5270-AFB2-732988FE8227"), ComImport]
        public interface IHostNameVectorView
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetAt([In, MarshalAs(UnmanagedType.U4)] uint index, [MarshalAs(UnmanagedType.Interface)] out IHostName item);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Size([MarshalAs(UnmanagedType.U4)] out uint size);
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("33A0AA36-F8FA-4B30-B856-76517C3BD06D"), ComImport]
        public interface IEndpointPair
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_LocalHostName([MarshalAs(UnmanagedType.Interface)] out IHostName value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_RemoteHostName([MarshalAs(UnmanagedType.Interface)] out IHostName value);
        }

        // IVectorView<EndpointPair>
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("8780A851-6D48-5006-9288-81F3D7045A96"), ComImport]
        public interface IEndpointPairVectorView
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetAt([In, MarshalAs(UnmanagedType.U4)] uint index, [MarshalAs(UnmanagedType.Interface)] out IEndpointPair item);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Size([MarshalAs(UnmanagedType.U4)] out uint size);
        }

        #endregion

        #region Windows.Security.Credentials

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("6AB18989-C720-41A7-A6C1-FEADB36329A0"), ComImport]
        public interface IPasswordCredential
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Password([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int put_Password([In, MarshalAs(UnmanagedType.SysInt)] IntPtr value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int RetrievePassword();
        }

        #endregion

        #region Windows.Devices.Enumeration

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("ABA0FB95-4398-489D-8E44-E6130927011F"), ComImport]
        public interface IDeviceInformation
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Id([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Name([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F156A638-7997-48D9-A10C-269D46533F48"), ComImport]
        public interface IDeviceInformation2
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Pairing([MarshalAs(UnmanagedType.Interface)] out IDeviceInformationPairing value);
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("C17F100E-3A46-4A78-8013-769DC9B97390"), ComImport]
        public interface IDeviceInformationStatics
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int CreateFromIdAsync([In, MarshalAs(UnmanagedType.SysInt)] IntPtr deviceId, [MarshalAs(UnmanagedType.Interface)] out IDeviceInformationAsyncOperation asyncOp);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int FindAllAsync([MarshalAs(UnmanagedType.Interface)] out IDeviceInformationCollectionAsyncOperation asyncOp);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int CreateWatcherAqsFilter([In, MarshalAs(UnmanagedType.SysInt)] IntPtr aqsFilter, [MarshalAs(UnmanagedType.Interface)] out IDeviceWatcher watcher);
        }

        // IAsyncOperation<DeviceInformation>
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("07FAA053-EB2F-5CBA-B25B-D9D57BE6715F"), ComImport]
        public interface IDeviceInformationAsyncOperation
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetResults([MarshalAs(UnmanagedType.Interface)] out IDeviceInformation results);
        }

        // IAsyncOperation<DeviceInformationCollection>
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("45180254-082E-5274-B2E7-AC0517F44D07"), ComImport]
        public interface IDeviceInformationCollectionAsyncOperation
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetResults([MarshalAs(UnmanagedType.Interface)] out IDeviceInformationVectorView results);
        }

        // IVectorView<DeviceInformation> (the default interface of DeviceInformationCollection)
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("E170688F-3495-5BF6-AAB5-9CAC17E0F10F"), ComImport]
        public interface IDeviceInformationVectorView
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetAt([In, MarshalAs(UnmanagedType.U4)] uint index, [MarshalAs(UnmanagedType.Interface)] out IDeviceInformation item);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Size([MarshalAs(UnmanagedType.U4)] out uint size);
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("C9EAB97D-8F6B-4F96-A9F4-ABC814E22271"), ComImport]
        public interface IDeviceWatcher
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int add_Added([In, MarshalAs(UnmanagedType.Interface)] IDeviceInformationEventHandler handler, out EventRegistrationToken token);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int remove_Added([In] EventRegistrationToken token);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int add_EnumerationCompleted([In, MarshalAs(UnmanagedType.Interface)] IDeviceWatcherEventHandler handler, out EventRegistrationToken token);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int remove_EnumerationCompleted([In] EventRegistrationToken token);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int add_Stopped([In, MarshalAs(UnmanagedType.Interface)] IDeviceWatcherEventHandler handler, out EventRegistrationToken token);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int remove_Stopped([In] EventRegistrationToken token);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Start();
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Stop();
        }

        // TypedEventHandler<DeviceWatcher, DeviceInformation>
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("03C5A07B-990C-5D09-B0B8-5734EAA38222"), ComImport]
        public interface IDeviceInformationEventHandler
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Invoke([In, MarshalAs(UnmanagedType.Interface)] IDeviceWatcher sender, [In, MarshalAs(UnmanagedType.Interface)] IDeviceInformation e);
        }

        // TypedEventHandler<DeviceWatcher, Object>: EnumerationCompleted and Stopped
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("9234630F-1FF4-54F6-9E3F-AC20369B7725"), ComImport]
        public interface IDeviceWatcherEventHandler
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Invoke([In, MarshalAs(UnmanagedType.Interface)] IDeviceWatcher sender, [In, MarshalAs(UnmanagedType.Interface)] IInspectable e);
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("2C4769F5-F684-40D5-8469-E8DBAAB70485"), ComImport]
        public interface IDeviceInformationPairing
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_IsPaired([MarshalAs(UnmanagedType.U1)] out bool value);
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F68612FD-0AEE-4328-85CC-1C742BB1790D"), ComImport]
        public interface IDeviceInformationPairing2
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Custom([MarshalAs(UnmanagedType.Interface)] out IDeviceInformationCustomPairing value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int UnpairAsync([MarshalAs(UnmanagedType.Interface)] out IDeviceUnpairingResultAsyncOperation result);
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("85138C02-4EE6-4914-8370-107A39144C0E"), ComImport]
        public interface IDeviceInformationCustomPairing
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int PairWithProtectionLevelAndSettingsAsync([In, MarshalAs(UnmanagedType.U4)] DevicePairingKinds pairingKindsSupported, [In, MarshalAs(UnmanagedType.U4)] DevicePairingProtectionLevel minProtectionLevel, [In, MarshalAs(UnmanagedType.Interface)] IDevicePairingSettings devicePairingSettings, [MarshalAs(UnmanagedType.Interface)] out IDevicePairingResultAsyncOperation result);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int add_PairingRequested([In, MarshalAs(UnmanagedType.Interface)] IDevicePairingRequestedEventHandler handler, out EventRegistrationToken token);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int remove_PairingRequested([In] EventRegistrationToken token);
        }

        // TypedEventHandler<DeviceInformationCustomPairing, DevicePairingRequestedEventArgs>
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("FA65231F-4178-5DE1-B2CC-03E22D7702B4"), ComImport]
        public interface IDevicePairingRequestedEventHandler
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Invoke([In, MarshalAs(UnmanagedType.Interface)] IDeviceInformationCustomPairing sender, [In, MarshalAs(UnmanagedType.Interface)] IDevicePairingRequestedEventArgs e);
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("F717FC56-DE6B-487F-8376-0180ACA69963"), ComImport]
        public interface IDevicePairingRequestedEventArgs
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_DeviceInformation([MarshalAs(UnmanagedType.Interface)] out IDeviceInformation value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_PairingKind([MarshalAs(UnmanagedType.U4)] out DevicePairingKinds value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Pin([MarshalAs(UnmanagedType.SysInt)] out IntPtr value);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int Accept();
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int AcceptWithPin([In, MarshalAs(UnmanagedType.SysInt)] IntPtr pin);
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetDeferral([MarshalAs(UnmanagedType.Interface)] out IDeferral result);
        }

        // No members of its own.
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("482CB27C-83BB-420E-BE51-6602B222DE54"), ComImport]
        public interface IDevicePairingSettings
        {
        }

        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("072B02BF-DD95-4025-9B37-DE51ADBA37B7"), ComImport]
        public interface IDevicePairingResult
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int get_Status([MarshalAs(UnmanagedType.U4)] out DevicePairingResultStatus status);
        }

        // IAsyncOperation<DevicePairingResult>
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("1002DB74-8948-591E-815D-E40B667599A3"), ComImport]
        public interface IDevicePairingResultAsyncOperation
        {
            [MethodImpl(MethodImplOptions.PreserveSig)]
            int GetResults([MarshalAs(UnmanagedType.Interface)] out IDevicePairingResult results);
        }

        // IAsyncOperation<DeviceUnpairingResult>; the project only waits on it through IAsyncInfo.
        [InterfaceType(ComInterfaceType.InterfaceIsIUnknown), Guid("2BB4DF3D-BD7E-5FE0-9020-56DC0D30B935"), ComImport]
        public interface IDeviceUnpairingResultAsyncOperation
        {
        }

        #endregion
    }

    // Runtime class names of the WinRT classes the WiFi Direct components activate.
    public static class wclWinRt
    {
        public const string DEVINFO_CLASS = "Windows.Devices.Enumeration.DeviceInformation";
        public const string WFD_DEVICE_CLASS = "Windows.Devices.WiFiDirect.WiFiDirectDevice";
        public const string WFD_CONN_PARAMS_CLASS = "Windows.Devices.WiFiDirect.WiFiDirectConnectionParameters";
    }
}
