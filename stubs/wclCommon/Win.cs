// Stand-in for the vendor library's Windows API layer (wclCommon.Api.Win). The calls the project
// makes reach the simulated machine in stubs/Windows: DLL exports, the registry, COM classes.
// Sync is an in-process handle table with Win32 results.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace wclCommon.Api.Win
{
    // A DLL name maps to a static class of stubs/Windows whose public static methods stand for its
    // exports.
    public static class Module
    {
        private static readonly Dictionary<IntPtr, Type> FLibraries = new Dictionary<IntPtr, Type>();
        private static int FNextHandle = 0x1000;

        public static IntPtr LoadLibrary(string Name)
        {
            Type Dll = Windows.World.FindLibrary(Name);
            if (Dll == null)
            {
                Marshal.SetLastPInvokeError(126);
                return IntPtr.Zero;
            }
            lock (FLibraries)
            {
                // Each call gives a new handle, whereas Windows returns the same module handle for
                // a DLL that is already loaded and counts references; FreeLibrary here drops just
                // that one handle.
                IntPtr Handle = FNextHandle += 0x10;
                FLibraries.Add(Handle, Dll);
                return Handle;
            }
        }

        public static bool FreeLibrary(IntPtr Handle)
        {
            lock (FLibraries)
                return FLibraries.Remove(Handle);
        }

        public static T GetProcAddress<T>(IntPtr Handle, string Name) where T : Delegate
        {
            Type Dll;
            lock (FLibraries)
            {
                if (!FLibraries.TryGetValue(Handle, out Dll))
                    return null;
            }
            MethodInfo Invoke = typeof(T).GetMethod("Invoke");
            Type[] Params = Array.ConvertAll(Invoke.GetParameters(), p => p.ParameterType);
            // GetProcAddress on Windows finds an export by name alone; here the parameter and
            // return types of T must match too, else the result is null.
            MethodInfo Export = Dll.GetMethod(Name, BindingFlags.Public | BindingFlags.Static, null, Params, null);
            if (Export == null || Export.ReturnType != Invoke.ReturnType)
                return null;
            return (T)Delegate.CreateDelegate(typeof(T), Export);
        }
    }

    public static class Common
    {
        public static bool CloseHandle(IntPtr Handle)
        {
            return Sync.Close(Handle);
        }
    }

    public static class WinErr
    {
        public const int WCL_E_SUCCESS = 0;
        public const int ERROR_ALREADY_EXISTS = 183;
    }

    public static class WinSvc
    {
    }

    public static class WlanSvc
    {
    }

    public static class IpHlpApi
    {
    }

    // Kernel objects of this process: events (manual and auto reset) and mutexes, named or not.
    public static class Sync
    {
        public const uint INFINITE = 0xFFFFFFFF;
        public const uint WAIT_OBJECT_0 = 0;
        public const uint WCL_WAIT_OBJECT_0 = 0;
        public const uint WAIT_TIMEOUT = 258;
        public const uint WAIT_FAILED = 0xFFFFFFFF;

        private sealed class KernelObject
        {
            public string Name;
            public bool Mutex;
            public bool ManualReset;
            public bool Signaled;
            public Thread Owner;
            public int Recursion;
            public int Refs = 1;
        }

        private static readonly object FLock = new object();
        private static readonly Dictionary<IntPtr, KernelObject> FHandles = new Dictionary<IntPtr, KernelObject>();
        private static long FNextHandle = 0x10000;

        /// <summary>
        /// Names are looked up only among this process's open handles and regardless of kind: an
        /// event name that a mutex already has returns that mutex with ERROR_ALREADY_EXISTS.
        /// Windows fails with ERROR_INVALID_HANDLE there and shares names across processes.
        /// </summary>
        private static IntPtr Create(string Name, Func<KernelObject> Make)
        {
            lock (FLock)
            {
                KernelObject Obj = null;
                if (!string.IsNullOrEmpty(Name))
                    foreach (KernelObject o in FHandles.Values)
                        if (o.Name == Name) { Obj = o; break; }
                if (Obj != null)
                {
                    Obj.Refs++;
                    Marshal.SetLastPInvokeError(WinErr.ERROR_ALREADY_EXISTS);
                }
                else
                {
                    Obj = Make();
                    Obj.Name = Name;
                    Marshal.SetLastPInvokeError(0);
                }
                IntPtr Handle = (IntPtr)(FNextHandle += 4);
                FHandles.Add(Handle, Obj);
                return Handle;
            }
        }

        public static IntPtr CreateEvent(IntPtr Attributes, bool ManualReset, bool InitialState, string Name)
        {
            return Create(Name, () => new KernelObject { ManualReset = ManualReset, Signaled = InitialState });
        }

        public static IntPtr CreateMutex(IntPtr Attributes, bool InitialOwner, string Name)
        {
            IntPtr Handle = Create(Name, () => new KernelObject { Mutex = true, Signaled = true });
            if (InitialOwner && Marshal.GetLastPInvokeError() == 0)
                WaitForSingleObject(Handle, 0);
            return Handle;
        }

        public static bool SetEvent(IntPtr Handle)
        {
            lock (FLock)
            {
                KernelObject Obj;
                if (!FHandles.TryGetValue(Handle, out Obj) || Obj.Mutex)
                    return false;
                Obj.Signaled = true;
                Monitor.PulseAll(FLock);
                return true;
            }
        }

        public static bool ReleaseMutex(IntPtr Handle)
        {
            lock (FLock)
            {
                KernelObject Obj;
                if (!FHandles.TryGetValue(Handle, out Obj) || !Obj.Mutex || Obj.Owner != Thread.CurrentThread)
                    return false;
                if (--Obj.Recursion == 0)
                {
                    Obj.Owner = null;
                    Obj.Signaled = true;
                    Monitor.PulseAll(FLock);
                }
                return true;
            }
        }

        internal static bool Close(IntPtr Handle)
        {
            lock (FLock)
            {
                KernelObject Obj;
                if (!FHandles.TryGetValue(Handle, out Obj))
                    return false;
                FHandles.Remove(Handle);
                Obj.Refs--;
                Monitor.PulseAll(FLock);
                return true;
            }
        }

        private static bool IsSignaled(KernelObject Obj)
        {
            return Obj.Signaled || (Obj.Mutex && Obj.Owner == Thread.CurrentThread);
        }

        private static void Acquire(KernelObject Obj)
        {
            if (Obj.Mutex)
            {
                Obj.Owner = Thread.CurrentThread;
                Obj.Recursion++;
                Obj.Signaled = false;
            }
            else if (!Obj.ManualReset)
                Obj.Signaled = false;
        }

        public static uint WaitForSingleObject(IntPtr Handle, uint Milliseconds)
        {
            return WaitForMultipleObjects(1, new IntPtr[] { Handle }, false, Milliseconds);
        }

        // Waits for any (or all) of the handles; the result is WAIT_OBJECT_0 plus the lowest index
        // that is signaled.
        public static uint WaitForMultipleObjects(uint Count, IntPtr[] Handles, bool WaitAll, uint Milliseconds)
        {
            DateTime Until = Milliseconds == INFINITE ? DateTime.MaxValue : DateTime.UtcNow.AddMilliseconds(Milliseconds);
            lock (FLock)
            {
                KernelObject[] Objs = new KernelObject[Count];
                // An unknown handle gives WAIT_FAILED without setting a last error, and Windows'
                // limit of 64 handles is not enforced; a mutex whose owner thread ended is never
                // reported as abandoned.
                for (int i = 0; i < Count; i++)
                    if (!FHandles.TryGetValue(Handles[i], out Objs[i]))
                        return WAIT_FAILED;
                while (true)
                {
                    if (WaitAll)
                    {
                        if (Array.TrueForAll(Objs, IsSignaled))
                        {
                            Array.ForEach(Objs, Acquire);
                            return WAIT_OBJECT_0;
                        }
                    }
                    else
                        for (int i = 0; i < Count; i++)
                            if (IsSignaled(Objs[i]))
                            {
                                Acquire(Objs[i]);
                                return WAIT_OBJECT_0 + (uint)i;
                            }
                    TimeSpan Left = Until == DateTime.MaxValue ? Timeout.InfiniteTimeSpan : Until - DateTime.UtcNow;
                    if (Left != Timeout.InfiniteTimeSpan && Left <= TimeSpan.Zero)
                        return WAIT_TIMEOUT;
                    Monitor.Wait(FLock, Left);
                }
            }
        }
    }

    // The registry of the simulated machine (stubs/Windows). String values read through a buffer
    // come back in the platform's "Auto" character set, as Marshal.PtrToStringAuto reads them.
    public static class Registry
    {
        public static readonly IntPtr HKEY_LOCAL_MACHINE = unchecked((IntPtr)(int)0x80000002);

        public const int ERROR_SUCCESS = 0;
        public const int ERROR_FILE_NOT_FOUND = 2;
        public const int ERROR_ACCESS_DENIED = 5;
        public const int ERROR_INVALID_HANDLE = 6;
        public const int ERROR_MORE_DATA = 234;
        public const int ERROR_NO_MORE_ITEMS = 259;

        public const uint KEY_READ = 0x20019;
        public const uint REG_SZ = 1;
        public const uint REG_DWORD = 4;
        public const uint REG_MULTI_SZ = 7;
        public const uint REG_NOTIFY_CHANGE_LAST_SET = 4;

        /// <summary>
        /// Options and Desired are not passed on, so unlike on Windows the access asked for plays
        /// no part.
        /// </summary>
        public static int RegOpenKeyEx(IntPtr Key, string SubKey, uint Options, uint Desired, out IntPtr Result)
        {
            return Windows.RegistryTree.Open(Key, SubKey, out Result);
        }

        public static int RegCloseKey(IntPtr Key)
        {
            return Windows.RegistryTree.Close(Key);
        }

        public static int RegDeleteKey(IntPtr Key, string SubKey)
        {
            return Windows.RegistryTree.Delete(Key, SubKey);
        }

        public static int RegEnumKeyEx(IntPtr Key, uint Index, StringBuilder Name, ref uint NameLen, IntPtr Reserved,
            IntPtr Class, IntPtr ClassLen, IntPtr LastWriteTime)
        {
            string SubKey;
            int Res = Windows.RegistryTree.EnumKey(Key, Index, out SubKey);
            if (Res != ERROR_SUCCESS)
                return Res;
            if (SubKey.Length >= NameLen)
                return ERROR_MORE_DATA;
            Name.Clear().Append(SubKey);
            NameLen = (uint)SubKey.Length;
            return ERROR_SUCCESS;
        }

        /// <summary>
        /// Type is never written, while Windows stores the value's type there when it is not null.
        /// </summary>
        public static int RegQueryValueEx(IntPtr Key, string Name, IntPtr Reserved, IntPtr Type, ref uint Data, ref uint DataLen)
        {
            object Value;
            int Res = Windows.RegistryTree.Query(Key, Name, out Value);
            if (Res != ERROR_SUCCESS)
                return Res;
            // A value that is not a DWORD fails and leaves DataLen as it was; Windows would report
            // the size needed.
            if (!(Value is uint))
                return ERROR_MORE_DATA;
            if (DataLen < 4)
                return ERROR_MORE_DATA;
            Data = (uint)Value;
            DataLen = 4;
            return ERROR_SUCCESS;
        }

        public static int RegQueryValueEx(IntPtr Key, string Name, IntPtr Reserved, IntPtr Type, IntPtr Data, ref uint DataLen)
        {
            object Value;
            int Res = Windows.RegistryTree.Query(Key, Name, out Value);
            if (Res != ERROR_SUCCESS)
                return Res;
            byte[] Bytes;
            if (Value is uint)
                Bytes = BitConverter.GetBytes((uint)Value);
            else
            {
                // Each string ends with a NUL; a multi-string list ends with one more.
                StringBuilder S = new StringBuilder();
                if (Value is string)
                    S.Append((string)Value).Append('\0');
                else
                {
                    foreach (string Item in (string[])Value)
                        S.Append(Item).Append('\0');
                    S.Append('\0');
                }
                // The project reads them with Marshal.PtrToStringAuto: UTF-16 on Windows, UTF-8 elsewhere.
                Bytes = OperatingSystem.IsWindows() ? Encoding.Unicode.GetBytes(S.ToString()) : Encoding.UTF8.GetBytes(S.ToString());
            }
            uint Size = DataLen;
            DataLen = (uint)Bytes.Length;
            // A null Data fails here when DataLen is too small; Windows then returns ERROR_SUCCESS
            // with just the size.
            if (Bytes.Length > Size)
                return ERROR_MORE_DATA;
            if (Data != IntPtr.Zero)
                Marshal.Copy(Bytes, 0, Data, Bytes.Length);
            return ERROR_SUCCESS;
        }

        public static int RegSetValueEx(IntPtr Key, string Name, uint Reserved, uint Type, ref uint Data, uint DataLen)
        {
            return RegSetValueEx(Key, Name, Reserved, Type, BitConverter.GetBytes(Data), DataLen);
        }

        // Strings arrive as UTF-16 with their terminators, as Windows takes them.
        public static int RegSetValueEx(IntPtr Key, string Name, uint Reserved, uint Type, byte[] Data, uint DataLen)
        {
            object Value;
            if (Type == REG_DWORD)
                Value = BitConverter.ToUInt32(Data, 0);
            else
            {
                string[] Items = Encoding.Unicode.GetString(Data, 0, (int)Math.Min(DataLen, (uint)Data.Length)).Split('\0');
                if (Type == REG_SZ)
                    Value = Items[0];
                else
                    Value = Array.FindAll(Items, s => s.Length > 0);
            }
            return Windows.RegistryTree.Set(Key, Name, Value);
        }

        /// <summary>
        /// WatchSubtree, Filter and Asynchronous are not passed on.
        /// </summary>
        public static int RegNotifyChangeKeyValue(IntPtr Key, bool WatchSubtree, uint Filter, IntPtr Event, bool Asynchronous)
        {
            return Windows.RegistryTree.Notify(Key, Event);
        }
    }

    public static class Ole
    {
        public const uint COINIT_MULTITHREADED = 0;
        public const uint COINIT_APARTMENTTHREADED = 2;
        public const uint CLSCTX_INPROC_SERVER = 1;
        public const int RPC_E_CHANGED_MODE = unchecked((int)0x80010106);
        public const int REGDB_E_CLASSNOTREG = unchecked((int)0x80040154);
        public const int E_NOINTERFACE = unchecked((int)0x80004002);

        public static int CoInitializeEx(IntPtr Reserved, uint CoInit)
        {
            // Always 0, where Windows gives S_FALSE on a thread already initialized and
            // RPC_E_CHANGED_MODE for another model.
            return 0;
        }

        public static void CoUninitialize()
        {
        }

        // The class registered under that CLSID in stubs/Windows.
        public static int CoCreateInstance(Guid ClassId, IntPtr Outer, uint Context, Guid Iid, out object Obj)
        {
            Obj = Windows.World.CreateComObject(ClassId);
            if (Obj == null)
                return REGDB_E_CLASSNOTREG;
            if (!Iid.Equals(Guid.Empty) && Array.Find(Obj.GetType().GetInterfaces(), i => i.GUID == Iid) == null)
            {
                Obj = null;
                return E_NOINTERFACE;
            }
            return 0;
        }

        public static void CoTaskMemFree(IntPtr Ptr)
        {
            Marshal.FreeCoTaskMem(Ptr);
        }
    }

    public static class Security
    {
        public static bool wclIsUserAnAdmin()
        {
            return Windows.World.IsAdmin;
        }
    }

    // The message box of this machine has no window: it writes its caption and text to standard
    // error and returns at once, as if OK was pressed.
    public static class User32
    {
        public static int MessageBox(IntPtr Wnd, string Text, string Caption, uint Type)
        {
            Console.Error.WriteLine(Caption + ": " + Text);
            return 1;
        }
    }

    public static class Socket
    {
        [StructLayout(LayoutKind.Sequential)]
        public struct in_addr
        {
            public byte s_b1;
            public byte s_b2;
            public byte s_b3;
            public byte s_b4;
        }

        [StructLayout(LayoutKind.Sequential)]
        public unsafe struct sockaddr_in
        {
            public short sin_family;
            public ushort sin_port;
            public in_addr sin_addr;
            public fixed byte sin_zero[8];
        }
    }
}
