// Stand-in for the vendor common library (wclCommon): helpers, error codes, exceptions, OS version
// and the message queue the components post their events through. Only the members the project
// calls are here; the Windows side they reach is stubs/Windows.
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;

namespace wclCommon
{
    public static class wclHelpers
    {
        public static bool Succeeded(int Res) { return Res >= 0; }
        public static bool Failed(int Res) { return Res < 0; }

        public static IntPtr IncPtr(IntPtr Ptr, int Offset) { return IntPtr.Add(Ptr, Offset); }

        // Callers free the memory with Marshal.FreeHGlobal; IntPtr.Zero when it can't be allocated.
        public static IntPtr AllocHGlobal(int Size)
        {
            try { return Marshal.AllocHGlobal(Size); }
            catch (OutOfMemoryException) { return IntPtr.Zero; }
        }
    }

    public static class wclConsts
    {
        public const int S_OK = 0;
    }

    // Vendor error codes. Where the project compares one of these with a code it computes itself,
    // the two have the same value (the hosted network reason, the WLAN error decoder).
    public static class wclErrors
    {
        public const int WCL_E_SUCCESS = 0;
        public const int ERROR_SUCCESS = 0;
        public const int WCL_E_INVALIDARG = 0x00010000;
        public const int WCL_E_OUTOFMEMORY = 0x00010001;

        public const int WCL_E_WIFI_INVALID_OPERATION = 0x00021002;
        // ERROR_BAD_PROFILE as Converter.DecodeWlanError maps it.
        public const int WCL_E_WIFI_MANUAL_NETWORK_NEEDED_FOR_PROFILE = 135187;
        // wlan_hosted_network_reason_interface_unavailable as Converter.ConvertHostedNetworkReason maps it.
        public const int WCL_E_WIFI_HOSTED_NETWORK_NOT_CONFIGURED = 147467;

        public const int WCL_E_WINRT_DEV_INFO_CREATE_FAILED = 0x00029004;
        public const int WCL_E_WINRT_ASYNC_OP_FAILED = 0x00029005;
        public const int WCL_E_WIFI_GET_DEVINFO2_FAILED = 0x00029007;
        public const int WCL_E_WIFI_PAIRING_FAILED = 0x00029008;
        public const int WCL_E_WIFI_PAIRING2_FAILED = 0x00029009;
        public const int WCL_E_WIFI_GET_NAME_FAILED = 0x0002900A;

        public const int WCL_E_WIFI_ADD_EVENT_HANDLER_FAILED = 0x00029100;
        public const int WCL_E_WIFI_ALREADY_CONNECTED = 0x00029101;
        public const int WCL_E_WIFI_ALREADY_DISCONNECTED = 0x00029102;
        public const int WCL_E_WIFI_CREATE_P2P_DEVICE_FAILED = 0x00029103;
        public const int WCL_E_WIFI_CREATE_P2P_EVENT_FAILED = 0x00029104;
        public const int WCL_E_WIFI_CREATE_P2P_PAIR_PARAMS_EVENT_FAILED = 0x00029105;
        public const int WCL_E_WIFI_CREATE_P2P_PAIR_PARAMS_FAILED = 0x00029106;
        public const int WCL_E_WIFI_CREATE_P2P_THREAD_FAILED = 0x00029107;
        public const int WCL_E_WIFI_CUSTOM_PAIRING_FAILED = 0x00029108;
        public const int WCL_E_WIFI_DEVICE_FROM_ID_FAILED = 0x00029109;
        public const int WCL_E_WIFI_DEVICE_GET_FAILED = 0x0002910A;
        public const int WCL_E_WIFI_GET_CANONICAL_FAILED = 0x0002910B;
        public const int WCL_E_WIFI_GET_CONNPARAMS2_FAILED = 0x0002910C;
        public const int WCL_E_WIFI_GET_CUSTOM_PAIRING_FAILED = 0x0002910D;
        public const int WCL_E_WIFI_GET_ENDPOINTPAIR_FAILED = 0x0002910E;
        public const int WCL_E_WIFI_GET_ENDPOINT_FAILED = 0x0002910F;
        public const int WCL_E_WIFI_GET_ENDPOINT_SIZE_FAILED = 0x00029110;
        public const int WCL_E_WIFI_GET_HOSTNAME_FAILED = 0x00029111;
        public const int WCL_E_WIFI_GET_PAIRING_SETTINGS_FAILED = 0x00029112;
        public const int WCL_E_WIFI_NO_DEVICE_ADDRESS = 0x00029113;
        public const int WCL_E_WIFI_OBJECT_ISREG = 0x00029114;
        public const int WCL_E_WIFI_P2P_GETRESULTS_FAILED = 0x00029115;
        public const int WCL_E_WIFI_PUT_PAIR_PROC_FAILED = 0x00029116;
        public const int WCL_E_WIFI_SET_PAIRINGREQUEST_HANDLER_FAILED = 0x00029117;

        public const int WCL_E_WIFI_PAIR_ACCESS_DENIED = 0x00029120;
        public const int WCL_E_WIFI_PAIR_ALREADY_PAIRED = 0x00029121;
        public const int WCL_E_WIFI_PAIR_AUTH_FAILED = 0x00029122;
        public const int WCL_E_WIFI_PAIR_AUTH_NOT_ALLOWED = 0x00029123;
        public const int WCL_E_WIFI_PAIR_AUTH_TIMEOUT = 0x00029124;
        public const int WCL_E_WIFI_PAIR_CANCELED = 0x00029125;
        public const int WCL_E_WIFI_PAIR_FAILED = 0x00029126;
        public const int WCL_E_WIFI_PAIR_HARDWARE_FAILED = 0x00029127;
        public const int WCL_E_WIFI_PAIR_INVALID_CEREMONY_DATA = 0x00029128;
        public const int WCL_E_WIFI_PAIR_IN_PROGRESS = 0x00029129;
        public const int WCL_E_WIFI_PAIR_NOT_PAIRED = 0x0002912A;
        public const int WCL_E_WIFI_PAIR_NOT_READY = 0x0002912B;
        public const int WCL_E_WIFI_PAIR_NO_HANDLER = 0x0002912C;
        public const int WCL_E_WIFI_PAIR_NO_SUPPORTED_PROF = 0x0002912D;
        public const int WCL_E_WIFI_PAIR_PARAMS_ABORTED = 0x0002912E;
        public const int WCL_E_WIFI_PAIR_PARAMS_FAILED = 0x0002912F;
        public const int WCL_E_WIFI_PAIR_PROTECTION_NOT_MET = 0x00029130;
        public const int WCL_E_WIFI_PAIR_REJECTED = 0x00029131;
        public const int WCL_E_WIFI_PAIR_REJECTED_BY_HANDLER = 0x00029132;
        public const int WCL_E_WIFI_PAIR_REMOTE_HAS_ASSOC = 0x00029133;
        public const int WCL_E_WIFI_PAIR_TO_MANY_CONN = 0x00029134;
    }

    public class wclException : Exception
    {
        public wclException(string Message) : base(Message) { }
    }

    public class wclECritical : wclException
    {
        public wclECritical(string Message) : base(Message) { }
    }

    public class wclEInvalidArgument : wclException
    {
        public wclEInvalidArgument(string Message) : base(Message) { }
    }

    [AttributeUsage(AttributeTargets.All)]
    public sealed class wclBrowsableAttribute : Attribute
    {
        public wclBrowsableAttribute(bool Browsable) { }
    }

    public static class wclWinVer
    {
        public const wclOsVersion.wclOsVersionType OsW8 = wclOsVersion.wclOsVersionType.wclWin8;
    }

    // The version of the machine the library runs on: the stand-in's (stubs/Windows/world.json).
    public static class wclOsVersion
    {
        public enum wclOsVersionType
        {
            wclWinUnknown = 0,
            wclWin2000 = 1,
            wclWinXP = 2,
            wclWin2003 = 3,
            wclWinVista = 4,
            wclWin2008 = 5,
            wclWin7 = 6,
            wclWin8 = 7
        }

        public static wclOsVersionType OsVersion { get { return Windows.World.OsVersion; } }
        public static int OsBuild { get { return Windows.World.OsBuild; } }
        public static bool IsWinIot { get { return Windows.World.OsIot; } }
    }

    public static class wclMessageCategory
    {
        public const byte Hardware = 1;
        public const byte RalbeNo = 2;
    }

    public static class wclMessageHardwareId
    {
        public const byte HardwareChange = 1;
    }

    // A message is reference counted: it starts with one reference, Post adds one for the queue
    // and Release drops one; Free runs once, when the last reference goes.
    public class wclMessage
    {
        private int FRefCount;

        public enum wclMessages : byte
        {
            WIFI_WFD_SOCT_AP_RADIO_REMOVED = 50
        }

        public wclMessage(byte Id, byte Category)
        {
            this.Id = Id;
            this.Category = Category;
            FRefCount = 1;
        }

        public byte Id { get; }
        public byte Category { get; }

        protected virtual void Free() { }
        protected virtual object Duplicate() { return MemberwiseClone(); }

        public void AddRef() { Interlocked.Increment(ref FRefCount); }

        public void Release()
        {
            if (Interlocked.Decrement(ref FRefCount) == 0)
                Free();
        }
    }

    public class wclHardwareChangeMessage : wclMessage
    {
        public wclHardwareChangeMessage(bool Inserted, string Instance)
            : base(wclMessageHardwareId.HardwareChange, wclMessageCategory.Hardware)
        {
            this.Inserted = Inserted;
            this.Instance = Instance;
        }

        public bool Inserted { get; }
        public string Instance { get; }
    }

    public delegate void wclMessageEvent(wclMessage Message);

    // Delivers posted messages in order on its own thread while it is open. Post never blocks;
    // Close drops what is queued and may be called from inside a handler.
    public class wclMessageReceiver
    {
        private readonly object FLock = new object();
        private Queue<wclMessage> FQueue;
        private Thread FThread;

        public event wclMessageEvent OnMessage;

        public bool Listening { get { lock (FLock) return FQueue != null; } }
        public bool HasListeners { get { return Listening && OnMessage != null; } }

        public int Open()
        {
            lock (FLock)
            {
                if (FQueue != null)
                    return 0x00010003;
                FQueue = new Queue<wclMessage>();
                FThread = new Thread(Dispatch) { IsBackground = true, Name = "wclMessageReceiver" };
                FThread.Start(FQueue);
            }
            return wclErrors.WCL_E_SUCCESS;
        }

        public int Close()
        {
            Thread Thread;
            lock (FLock)
            {
                if (FQueue == null)
                    return 0x00010004;
                foreach (wclMessage Message in FQueue)
                    Message.Release();
                FQueue.Clear();
                FQueue = null;
                Thread = FThread;
                FThread = null;
                Monitor.PulseAll(FLock);
            }
            if (Thread != Thread.CurrentThread)
                Thread.Join();
            return wclErrors.WCL_E_SUCCESS;
        }

        public void Post(wclMessage Message, bool Wait)
        {
            lock (FLock)
            {
                if (FQueue == null)
                    return;
                Message.AddRef();
                FQueue.Enqueue(Message);
                Monitor.PulseAll(FLock);
            }
        }

        private void Dispatch(object State)
        {
            Queue<wclMessage> Queue = (Queue<wclMessage>)State;
            while (true)
            {
                wclMessage Message;
                lock (FLock)
                {
                    while (FQueue == Queue && Queue.Count == 0)
                        Monitor.Wait(FLock);
                    if (FQueue != Queue)
                        return;
                    Message = Queue.Dequeue();
                }
                try
                {
                    OnMessage?.Invoke(Message);
                }
                finally
                {
                    Message.Release();
                }
            }
        }
    }
}
