/*
 * Reads and changes an adapter's IPv4 settings in two ways: by editing the per-interface Tcpip
 * values in the registry, and by switching the adapter's TCP/IP binding through the Windows
 * network configuration COM API. FindAdapter turns part of an adapter's display name into the
 * instance GUID that the other adapter methods take. GetCurrentIpSettings opens the interface key
 * read-only, reads EnableDHCP, then reads either the static or the DHCP-assigned values.
 * WriteIpSettings disables the TCP/IP binding, writes the mode and values through a write-only
 * key, then enables the binding again. Most methods return 0 on success or a nonzero error code.
 */
using System;
using System.Runtime.InteropServices;

using wclCommon;
using wclCommon.Api.Win;
using tordeVo.Api;
using static tordeVo.Api.NetCfg;

namespace tordeVo
{
    internal static partial class Ip
    {
        /// <summary>
        /// Error codes returned by the registry and validation helpers below; 0 means success.
        /// </summary>
        private const int WCL_E_OUT_OF_MEMORY = 0x00010001;
        private const int WCL_E_REGISTRY_READ_FAILED = 0x0002C001;
        private const int WCL_E_IP_SETTINGS_READ_FAILED = 0x0002C002;
        private const int WCL_E_IP_SETTINGS_WRITE_FAILED = 0x0002C003;
        private const int WCL_E_IP_ADDRESS_FORMAT_INVALID = 0x0002C004;
        private const int WCL_E_OLE_INIT_FAILED = 0x0002D000;

        /// <summary>
        /// Write-only access right, used when the interface key is opened for writing, so such a
        /// key cannot be queried.
        /// </summary>
        private const uint KEY_SET_VALUE = 0x00000002;

        /// <summary>
        /// Starts COM on the calling thread and asks for the multithreaded model first. If the
        /// thread already uses the other model (RPC_E_CHANGED_MODE), it retries as
        /// apartment-threaded. On 0 the caller must balance the call with CoUninitialize, as
        /// EnableTcpIp and FindAdapter do; any other failure becomes WCL_E_OLE_INIT_FAILED.
        /// </summary>
        public static int InitCom()
        {
            int Res = Ole.CoInitializeEx(IntPtr.Zero, Ole.COINIT_MULTITHREADED);
            if (Res == Ole.RPC_E_CHANGED_MODE)
                Res = Ole.CoInitializeEx(IntPtr.Zero, Ole.COINIT_APARTMENTTHREADED);

            if (wclHelpers.Failed(Res))
                return WCL_E_OLE_INIT_FAILED;

            return 0;
        }

        /// <summary>
        /// Switches the first ms_tcpip binding path of the adapter on or off and applies the
        /// change. Returns 0 or a 1843xx code that names the failing step.
        /// </summary>
        public static int EnableTcpIp(Guid Id, bool Enable)
        {
            int Res;
            Guid CLSID, IID;
            IEnumNetCfgComponent Enum;
            INetCfgComponent Comp;
            uint Fetched;
            Guid Gd;
            bool Found;
            object Obj;
            INetCfg Cfg;
            INetCfgLock Lock;
            INetCfgComponentBindings Bind;
            IEnumNetCfgBindingPath BindEnum;
            INetCfgBindingPath BindPath;
            bool Bound;
            IntPtr Ptr;
            string Str;

            Res = InitCom();
            if (Res == 0)
            {
                CLSID = NetCfg.CLSID_CNetCfg;
                IID = typeof(INetCfg).GUID;

                // Creates the network configuration object in-process; failure is reported as
                // 184321.
                Res = Ole.CoCreateInstance(CLSID, IntPtr.Zero, Ole.CLSCTX_INPROC_SERVER, IID, out Obj);
                if (wclHelpers.Failed(Res))
                    Res = 184321;
                else
                {
                    Cfg = Obj as INetCfg;
                    Obj = null;

                    try
                    {
                        // The write-lock interface is queried from the same COM object; a failed
                        // cast is reported as 184322.
                        Lock = (INetCfgLock)Cfg;
                    }
                    catch
                    {
                        Lock = null;
                    }
                    if (Lock == null)
                        Res = 184322;
                    else
                    {
                        Ptr = IntPtr.Zero;
                        // Waits up to 5000 ms for the write lock, naming this client. The out
                        // pointer can return a string set by the call, so it is freed whether or
                        // not the lock was granted.
                        if (wclHelpers.Failed(Lock.AcquireWriteLock(5000, "tordeVoFramework", out Ptr)))
                            Res = 184323;
                        else
                            Res = 0;

                        if (Ptr != IntPtr.Zero)
                            Ole.CoTaskMemFree(Ptr);

                        if (Res == 0)
                        {
                            // The write lock is taken before Initialize, and the cleanup runs in
                            // reverse order: Uninitialize, then ReleaseWriteLock, then
                            // CoUninitialize.
                            if (wclHelpers.Failed(Cfg.Initialize(IntPtr.Zero)))
                                Res = 184324;
                            else
                            {
                                if (wclHelpers.Failed(Cfg.EnumComponents(NetCfg.GUID_DEVCLASS_NET, out Enum)))
                                    Res = 184325;
                                else
                                {
                                    Enum.Reset();
                                    Fetched = 0;
                                    Found = false;
                                    // Walks the network-class components one at a time and stops
                                    // at the one whose instance GUID equals Id; if none matches,
                                    // Res becomes 184326.
                                    while (wclHelpers.Succeeded(Enum.Next(1, out Comp, out Fetched)) && (Fetched == 1))
                                    {
                                        if (wclHelpers.Succeeded(Comp.GetInstanceGuid(out Gd)))
                                        {
                                            Found = Gd == Id;
                                            if (Found)
                                            {
                                                try
                                                {
                                                    // The binding interface is queried from the matched
                                                    // component object itself.
                                                    Bind = Comp as INetCfgComponentBindings;
                                                }
                                                catch
                                                {
                                                    Bind = null;
                                                }
                                                if (Bind != null)
                                                {
                                                    // EBP_ABOVE selects the binding paths that lead down to this component.
                                                    if (wclHelpers.Succeeded(Bind.EnumBindingPaths((uint)ENUM_BINDING_PATHS_FLAGS.EBP_ABOVE, out BindEnum)))
                                                    {
                                                        if (BindEnum != null)
                                                        {
                                                            BindEnum.Reset();
                                                            Fetched = 0;
                                                            Bound = false;
                                                            // Only the first binding path whose token starts
                                                            // with the ms_tcpip-> prefix is switched, and Apply
                                                            // then commits the change. If Enable fails the
                                                            // result is 184328, and if Apply fails it is 184329.
                                                            // In both cases Bound stays true, so the loop stops
                                                            // and 184327 does not replace the code.
                                                            while (wclHelpers.Succeeded(BindEnum.Next(1, out BindPath, out Fetched)) && (Fetched == 1))
                                                            {
                                                                if (wclHelpers.Succeeded(BindPath.GetPathToken(out Ptr)))
                                                                {
                                                                    if (Ptr != IntPtr.Zero)
                                                                    {
                                                                        // The path token is a CoTaskMem string; it is copied
                                                                        // to a managed string before being freed.
                                                                        Str = Marshal.PtrToStringUni(Ptr);
                                                                        Ole.CoTaskMemFree(Ptr);
                                                                        Bound = Str.IndexOf("ms_tcpip->") == 0;
                                                                        if (Bound)
                                                                        {
                                                                            if (wclHelpers.Failed(BindPath.Enable(Enable)))
                                                                                Res = 184328;
                                                                            else if (wclHelpers.Failed(Cfg.Apply()))
                                                                                Res = 184329;
                                                                        }
                                                                    }
                                                                }
                                                                if (Bound)
                                                                    break;
                                                            }
                                                            // None of the paths under the adapter started with
                                                            // the TCP/IP prefix.
                                                            if (!Bound)
                                                                Res = 184327;
                                                        }
                                                    }
                                                }
                                            }
                                        }

                                        if (Found)
                                            break;
                                    }
                                    if (!Found)
                                        Res = 184326;
                                }

                                Cfg.Uninitialize();
                            }

                            Lock.ReleaseWriteLock();
                        }
                    }

                    Cfg = null;
                }

                // Balances the successful InitCom at the start of the method.
                Ole.CoUninitialize();
            }

            return Res;
        }

        /// <summary>
        /// Finds the first network-class component that reports device status 0, has NCF_HIDDEN
        /// clear and NCF_VIRTUAL set, and whose display name contains Str (case-sensitive). Its
        /// instance GUID is written to Id. Id stays Guid.Empty if COM start, creation, Initialize
        /// or enumeration fails, or if nothing matches. An empty Str matches the first qualifying
        /// adapter, because IndexOf("") is 0. No write lock is taken, since nothing is changed.
        /// </summary>
        public static void FindAdapter(string Str, out Guid Id)
        {
            Id = Guid.Empty;
            int Res = InitCom();
            if (Res == 0)
            {
                object Obj;

                Guid Iid = typeof(INetCfg).GUID;
                Guid ClassId = NetCfg.CLSID_CNetCfg;
                Res = Ole.CoCreateInstance(ClassId, IntPtr.Zero, Ole.CLSCTX_INPROC_SERVER, Iid, out Obj);
                if (wclHelpers.Succeeded(Res))
                {
                    INetCfg Cfg = Obj as INetCfg;
                    Obj = null;
                    if (wclHelpers.Succeeded(Cfg.Initialize(IntPtr.Zero)))
                    {
                        IEnumNetCfgComponent Enum;

                        Guid ClassGuid = NetCfg.GUID_DEVCLASS_NET;
                        Res = Cfg.EnumComponents(ClassGuid, out Enum);
                        if (wclHelpers.Succeeded(Res))
                        {
                            Enum.Reset();
                            uint Count = 0;
                            INetCfgComponent Component;
                            while (wclHelpers.Succeeded(Enum.Next(1, out Component, out Count)) && Count == 1)
                            {
                                bool Found = false;
                                COMPONENT_CHARACTERISTICS Characteristics;
                                uint DeviceStatus;
                                if (wclHelpers.Succeeded(Component.GetDeviceStatus(out DeviceStatus)))
                                {
                                    if (DeviceStatus == 0)
                                    {
                                        if (wclHelpers.Succeeded(Component.GetCharacteristics(out Characteristics)))
                                        {
                                            // Both flags are checked, so adapters without
                                            // NCF_VIRTUAL are skipped even when visible and
                                            // working.
                                            Found = (Characteristics & COMPONENT_CHARACTERISTICS.NCF_HIDDEN) == 0 &&
                                                    (Characteristics & COMPONENT_CHARACTERISTICS.NCF_VIRTUAL) == COMPONENT_CHARACTERISTICS.NCF_VIRTUAL;

                                            if (Found)
                                            {
                                                IntPtr Wstr;

                                                Found = wclHelpers.Succeeded(Component.GetDisplayName(out Wstr));
                                                if (Found)
                                                {
                                                    string Buffer = Marshal.PtrToStringUni(Wstr);
                                                    Ole.CoTaskMemFree(Wstr);

                                                    // Substring match; for example "Adapter" matches any
                                                    // display name that contains that word.
                                                    Found = Buffer.IndexOf(Str) >= 0;
                                                    if (Found)
                                                        Found = wclHelpers.Succeeded(Component.GetInstanceGuid(out Id));
                                                }
                                            }
                                        }
                                    }
                                }
                                Component = null;
                                if (Found)
                                    break;
                            }
                            Enum = null;
                        }

                        Cfg.Uninitialize();
                    }
                    Cfg = null;
                }

                Ole.CoUninitialize();
            }
        }

        /// <summary>
        /// Returns 0 for a dotted IPv4 string with four parts, each from 0 to 255, and
        /// WCL_E_IP_ADDRESS_FORMAT_INVALID otherwise. An empty string is accepted and returns 0;
        /// WriteIpValue writes an empty string as an empty value.
        /// </summary>
        public static int IsIpAddressValid(string Ip)
        {
            if (Ip != "")
            {
                for (byte i = 0; i < 4; i++)
                {
                    int Pos = Ip.IndexOf(".");
                    // Rejects fewer than three dots (in "1.2.3" the third pass finds none), an
                    // empty part (the ".2.3" left over from "1..2.3" has its dot at 0), and a
                    // trailing dot.
                    if ((Pos == -1 && i < 3) || Pos == 0 || Pos == Ip.Length - 1)
                        return WCL_E_IP_ADDRESS_FORMAT_INVALID;

                    string Buffer;
                    if (i == 3)
                        Buffer = Ip;
                    else
                    {
                        Buffer = Ip.Substring(0, Pos);
                        Ip = Ip.Substring(Pos + 1, Ip.Length - Pos - 1);
                    }
                    int Val;
                    try
                    {
                        // Convert.ToInt32 throws on non-digits, on Int32 overflow, and on a fourth
                        // part that still holds a dot, as in "1.2.3.4.5". Each of these returns
                        // the format error.
                        Val = Convert.ToInt32(Buffer);
                    }
                    catch
                    {
                        return WCL_E_IP_ADDRESS_FORMAT_INVALID;
                    }
                    // Allows a sign or surrounding spaces that Convert.ToInt32 accepts; the range
                    // check still rejects negative values.
                    if (Val < 0 || Val > 255)
                        return WCL_E_IP_ADDRESS_FORMAT_INVALID;
                }
            }
            return 0;
        }

        /// <summary>
        /// Opens the adapter's Tcpip interface key under HKEY_LOCAL_MACHINE. Read mode opens it
        /// with KEY_READ, otherwise with KEY_SET_VALUE only. Any failure returns
        /// WCL_E_REGISTRY_READ_FAILED, even in write mode. On 0 the caller owns Key and must close
        /// it with RegCloseKey.
        /// </summary>
        public static int OpenIpSettingsKey(Guid Id, bool Read, out IntPtr Key)
        {
            Key = IntPtr.Zero;

            string S = @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces\";
            // Guid.ToString gives the hyphenated form without braces, so the braces are added to
            // build the subkey name "{xxxxxxxx-...}".
            S = S + "{" + Id.ToString() + "}";
            uint Mode;
            if (Read)
                Mode = Registry.KEY_READ;
            else
                Mode = KEY_SET_VALUE;
            int Res = Registry.RegOpenKeyEx(Registry.HKEY_LOCAL_MACHINE, S, 0, Mode, out Key);
            if (Res != Registry.ERROR_SUCCESS)
                return WCL_E_REGISTRY_READ_FAILED;

            return 0;
        }

        /// <summary>
        /// Reads the EnableDHCP DWORD (4 bytes); Static is true only when the stored value is 0. A
        /// missing value, or one too large for 4 bytes, gives WCL_E_IP_SETTINGS_READ_FAILED and
        /// leaves Static false.
        /// </summary>
        public static int ReadDhcpEnabled(IntPtr Key, out bool Static)
        {
            Static = false;

            uint DataLen = 4;
            uint Data = 0;
            int Res = Registry.RegQueryValueEx(Key, "EnableDHCP", IntPtr.Zero, IntPtr.Zero, ref Data, ref DataLen);
            if (Res == Registry.ERROR_SUCCESS)
            {
                Static = Data == 0;
            }

            if (Res != Registry.ERROR_SUCCESS)
                return WCL_E_IP_SETTINGS_READ_FAILED;

            return 0;
        }

        /// <summary>
        /// Stores EnableDHCP as 0 for static or 1 for DHCP. Only this write can fail the call.
        /// </summary>
        public static int WriteDhcpEnabled(IntPtr Key, bool Static)
        {
            uint Data;
            if (Static)
                Data = 0;
            else
                Data = 1;
            int Res = Registry.RegSetValueEx(Key, "EnableDHCP", 0, Registry.REG_DWORD, ref Data, 4);
            if (Res != Registry.ERROR_SUCCESS)
                return WCL_E_IP_SETTINGS_WRITE_FAILED;

            byte[] Data1;
            if (Static)
            {
                // A REG_MULTI_SZ in UTF-16 holding the single string "0": the character '0' (2
                // bytes), its terminator (2 bytes) and the list terminator (2 bytes).
                Data1 = new byte[6];
                Data1[0] = (byte)'0';
                Data1[1] = 0;
                Data1[2] = 0;
                if (Data1.Length == 6)
                {
                    Data1[3] = 0;
                    Data1[4] = 0;
                    Data1[5] = 0;
                }
            }
            else
            {
                // Two zero bytes, written as an empty REG_MULTI_SZ.
                Data1 = new byte[2];
                Data1[0] = 0;
                if (Data1.Length == 2)
                    Data1[1] = 0;
            }
            // The result of this write is not checked; the method returns 0 once EnableDHCP was
            // stored.
            Registry.RegSetValueEx(Key, "DefaultGatewayMetric", 0, Registry.REG_MULTI_SZ, Data1, (uint)Data1.Length);

            return 0;
        }

        /// <summary>
        /// Reads a DNS server string of at most 1024 bytes and splits it into two addresses. If the
        /// read fails, the value is empty or it does not fit, both outputs stay empty. The method
        /// returns 0 unless the buffer could not be allocated.
        /// </summary>
        public static int ReadDns(IntPtr Key, string Name, out string Dns1, out string Dns2)
        {
            Dns1 = "";
            Dns2 = "";

            uint DataLen = 1024;
            IntPtr Data = wclHelpers.AllocHGlobal((int)DataLen);
            if (Data == IntPtr.Zero)
                return WCL_E_OUT_OF_MEMORY;

            string Buffer = "";
            // PtrToStringAuto reads up to the first null character, so the stored text must be
            // null-terminated within the buffer.
            int Res = Registry.RegQueryValueEx(Key, Name, IntPtr.Zero, IntPtr.Zero, Data, ref DataLen);
            if (Res == Registry.ERROR_SUCCESS && DataLen != 0)
                Buffer = Marshal.PtrToStringAuto(Data);
            Marshal.FreeHGlobal(Data);

            if (Buffer != "")
            {
                int Pos = Buffer.IndexOf(",");
                if (Pos == -1)
                    Pos = Buffer.IndexOf(" ");
                if (Pos == -1)
                    Dns1 = Buffer;
                else
                {
                    Dns1 = Buffer.Substring(0, Pos);
                    Dns2 = Buffer.Substring(Pos + 1, Buffer.Length - Pos - 1);
                }
            }

            return 0;
        }

        /// <summary>
        /// Joins the two servers as "Dns1,Dns2", or writes whichever one is non-empty, as a REG_SZ.
        /// Write results are ignored and 0 is always returned.
        /// </summary>
        public static int WriteDns(IntPtr Key, string Name, string Dns1, string Dns2)
        {
            string Buffer;
            if (Dns1 != "")
            {
                Buffer = Dns1;
                if (Dns2 != "")
                    Buffer = Buffer + "," + Dns2;
            }
            else
            {
                if (Dns2 != "")
                    Buffer = Dns2;
                else
                    Buffer = "";
            }

            if (Buffer == "")
            {
                uint Value = 0;
                // Writes just the first 2 bytes of the zero uint, which is a lone UTF-16
                // terminator and so an empty string.
                Registry.RegSetValueEx(Key, Name, 0, Registry.REG_SZ, ref Value, 2);
            }
            else
            {
                byte[] S = System.Text.Encoding.Unicode.GetBytes(Buffer);
                Array.Resize(ref S, S.Length + 2);
                Registry.RegSetValueEx(Key, Name, 0, Registry.REG_SZ, S, (uint)S.Length);
            }

            return 0;
        }

        /// <summary>
        /// Reads a registry value of at most 1024 bytes as text and always returns 0 unless
        /// allocation fails. For a multi-string only the first entry is returned, since conversion
        /// stops at the first null.
        /// </summary>
        public static int ReadIpValue(IntPtr Key, string Name, out string Value)
        {
            Value = "";

            uint DataLen = 1024;
            IntPtr Data = wclHelpers.AllocHGlobal((int)DataLen);
            if (Data == IntPtr.Zero)
                return WCL_E_OUT_OF_MEMORY;

            int Res = Registry.RegQueryValueEx(Key, Name, IntPtr.Zero, IntPtr.Zero, Data, ref DataLen);
            if (Res == Registry.ERROR_SUCCESS && DataLen != 0)
                Value = Marshal.PtrToStringAuto(Data);
            Marshal.FreeHGlobal(Data);

            return 0;
        }

        /// <summary>
        /// Stores Value as a one-entry REG_MULTI_SZ, ignores the write result and returns 0.
        /// </summary>
        public static int WriteIpValue(IntPtr Key, string Name, string Value)
        {
            if (Value == "")
            {
                uint V = 0;
                // The first 2 bytes of the zero uint form an empty multi-string.
                Registry.RegSetValueEx(Key, Name, 0, Registry.REG_MULTI_SZ, ref V, 2);
            }
            else
            {
                byte[] S = System.Text.Encoding.Unicode.GetBytes(Value);
                Array.Resize(ref S, S.Length + 4);
                Registry.RegSetValueEx(Key, Name, 0, Registry.REG_MULTI_SZ, S, (uint)S.Length);
            }

            return 0;
        }

        /// <summary>
        /// Reads the manually configured values. Helper results are ignored, so missing values come
        /// back empty and the method returns 0.
        /// </summary>
        public static int ReadStaticIp(IntPtr Key, out string Address, out string Mask, out string Gateway, out string Dns1,
            out string Dns2)
        {
            ReadDns(Key, "NameServer", out Dns1, out Dns2);

            ReadIpValue(Key, "IPAddress", out Address);
            ReadIpValue(Key, "SubnetMask", out Mask);
            ReadIpValue(Key, "DefaultGateway", out Gateway);

            return 0;
        }

        /// <summary>
        /// Writes the manually configured values; helper results are ignored and 0 is returned.
        /// </summary>
        public static int WriteStaticIp(IntPtr Key, string Address, string Mask, string Gateway, string Dns1,
            string Dns2)
        {
            WriteDns(Key, "NameServer", Dns1, Dns2);

            WriteIpValue(Key, "IPAddress", Address);
            WriteIpValue(Key, "SubnetMask", Mask);
            WriteIpValue(Key, "DefaultGateway", Gateway);

            return 0;
        }

        /// <summary>
        /// Reads the Dhcp-prefixed values instead of the static ones; helper results are ignored
        /// and 0 is returned.
        /// </summary>
        public static int ReadDhcpIp(IntPtr Key, out string Address, out string Mask, out string Gateway,
            out string Dns1, out string Dns2)
        {
            ReadDns(Key, "DhcpNameServer", out Dns1, out Dns2);

            ReadIpValue(Key, "DhcpIPAddress", out Address);
            ReadIpValue(Key, "DhcpSubnetMask", out Mask);
            ReadIpValue(Key, "DhcpDefaultGateway", out Gateway);

            return 0;
        }

        /// <summary>
        /// Clears the static DNS, address, mask and gateway values, so a switch to DHCP leaves no
        /// old static entries behind.
        /// </summary>
        public static int WriteDhcpIp(IntPtr Key)
        {
            WriteDns(Key, "NameServer", "", "");

            WriteIpValue(Key, "IPAddress", "");
            WriteIpValue(Key, "SubnetMask", "");
            WriteIpValue(Key, "DefaultGateway", "");

            return 0;
        }

        /// <summary>
        /// Every output starts out as false or empty, so any failure leaves those defaults. The key
        /// is closed whenever it was opened, even if reading EnableDHCP failed.
        /// </summary>
        public static int GetCurrentIpSettings(Guid Id, out bool Static, out string Address, out string Mask,
            out string Gateway, out string Dns1, out string Dns2)
        {
            Static = false;
            Address = "";
            Mask = "";
            Gateway = "";
            Dns1 = "";
            Dns2 = "";

            IntPtr Key;
            int Res = OpenIpSettingsKey(Id, true, out Key);
            if (Res == 0)
            {
                Res = ReadDhcpEnabled(Key, out Static);
                if (Res == 0)
                {
                    if (Static)
                        Res = ReadStaticIp(Key, out Address, out Mask, out Gateway, out Dns1, out Dns2);
                    else
                        Res = ReadDhcpIp(Key, out Address, out Mask, out Gateway, out Dns1, out Dns2);
                }

                Registry.RegCloseKey(Key);
            }

            return Res;
        }

        /// <summary>
        /// Does not validate the addresses; IsIpAddressValid is a separate call. If disabling the
        /// binding fails, nothing is written and that code is returned.
        /// </summary>
        public static int WriteIpSettings(Guid Id, bool Static, string Address, string Mask, string Gateway,
            string Dns1, string Dns2)
        {
            // The TCP/IP binding is switched off before any registry value changes, and switched
            // back on at the end.
            int Res = EnableTcpIp(Id, false);
            if (Res == 0)
            {
                IntPtr Key;
                Res = OpenIpSettingsKey(Id, false, out Key);
                if (Res == 0)
                {
                    Res = WriteDhcpEnabled(Key, Static);
                    if (Res == 0)
                    {
                        if (Static)
                            WriteStaticIp(Key, Address, Mask, Gateway, Dns1, Dns2);
                        else
                            WriteDhcpIp(Key);
                    }

                    Registry.RegCloseKey(Key);
                }

                // Runs even if opening the key or writing failed, so the binding is never left
                // disabled by this method. Its result is not returned; Res reflects the earlier
                // steps only.
                EnableTcpIp(Id, true);
            }

            return Res;
        }
    }
}
