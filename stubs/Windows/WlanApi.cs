// Stand-in for wlanapi.dll, the WLAN service of the simulated machine: client handles, the Wi-Fi
// interfaces and the networks in range of the world ("wlan" part), stored profiles, connecting and
// disconnecting, interface and auto configuration settings, and the notifications Windows sends
// when what they report changes. Each export has the signature of the library's delegate for it.
// Memory handed back is unmanaged memory in the native layout, freed by WlanFreeMemory.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Text.Json;
using System.Threading;
using tordeVo.Api;
using static tordeVo.Api.Wlan;

namespace Windows
{
    internal static partial class WlanApi
    {
        internal sealed class Bss
        {
            public byte[] Mac;
            public uint Quality;
        }

        internal sealed class Network
        {
            public string Ssid;
            public uint Auth;
            public List<Bss> Bss = new List<Bss>();
            public bool Secured { get { return Auth != DOT11_AUTH_ALGORITHM_OPEN_SYSTEM; } }
        }

        internal sealed class Profile
        {
            public string Name;
            public string Ssid;
        }

        internal sealed class Interface
        {
            public Guid Id;
            public string Description;
            public Wlan.DOT11_PHY_TYPE[] Phys;
            public int RemoveAfterMs;
            public Wlan.WLAN_INTERFACE_STATE State = Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_disconnected;
            public Wlan.DOT11_RADIO_STATE SoftwareRadio = Wlan.DOT11_RADIO_STATE.dot11_radio_state_on;
            public Wlan.DOT11_RADIO_STATE HardwareRadio = Wlan.DOT11_RADIO_STATE.dot11_radio_state_on;
            // The 4-byte interface settings by opcode.
            public Dictionary<Wlan.WLAN_INTF_OPCODE, uint> Settings = new Dictionary<Wlan.WLAN_INTF_OPCODE, uint>
            {
                { Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_autoconf_enabled, 1 },
                { Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_background_scan_enabled, 1 },
                { Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_media_streaming_mode, 0 },
                { Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_bss_type, (uint)Wlan.DOT11_BSS_TYPE.dot11_BSS_type_infrastructure },
                { Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_current_operation_mode, Wlan.DOT11_OPERATION_MODE_EXTENSIBLE_STATION },
                { Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_secondary_sta_synchronized_connections, 0 }
            };
            public Network Network;
            public Bss Bss;
            public string Profile = "";
            public Wlan.WLAN_CONNECTION_MODE Mode;
        }

        // The WLAN service state of the machine, made from the world.
        internal sealed class Service
        {
            public readonly List<Interface> Interfaces = new List<Interface>();
            public readonly List<Network> Networks = new List<Network>();
            public readonly List<Profile> Profiles = new List<Profile>();
            public readonly Dictionary<Wlan.WLAN_AUTOCONF_OPCODE, uint> AutoConfig = new Dictionary<Wlan.WLAN_AUTOCONF_OPCODE, uint>();
            // The machine's own changes are timed from the first registration for notifications.
            public bool Registered;

            public Service()
            {
                JsonElement Wlan = World.Section("wlan");
                foreach (JsonElement I in Items(Wlan, "interfaces"))
                    Interfaces.Add(new Interface
                    {
                        Id = Guid.Parse(I.GetProperty("guid").GetString()),
                        Description = I.GetProperty("description").GetString(),
                        Phys = Items(I, "phys").Select(p => (tordeVo.Api.Wlan.DOT11_PHY_TYPE)p.GetUInt32()).ToArray(),
                        RemoveAfterMs = I.TryGetProperty("removeAfterMs", out JsonElement R) ? R.GetInt32() : 0
                    });
                foreach (JsonElement N in Items(Wlan, "networks"))
                    Networks.Add(new Network
                    {
                        Ssid = N.GetProperty("ssid").GetString(),
                        Auth = N.GetProperty("auth").GetUInt32(),
                        Bss = Items(N, "bss").Select(B => new Bss
                        {
                            Mac = Mac(B.GetProperty("bssid").GetString()),
                            Quality = B.GetProperty("quality").GetUInt32()
                        }).ToList()
                    });
                foreach (JsonElement P in Items(Wlan, "profiles"))
                    Profiles.Add(new Profile { Name = P.GetProperty("name").GetString(), Ssid = P.GetProperty("ssid").GetString() });
            }
        }

        internal static IEnumerable<JsonElement> Items(JsonElement Parent, string Name)
        {
            return Parent.TryGetProperty(Name, out JsonElement List) ? List.EnumerateArray() : Enumerable.Empty<JsonElement>();
        }

        internal static byte[] Mac(string Text)
        {
            return Text.Split(':').Select(b => Convert.ToByte(b, 16)).ToArray();
        }

        internal static Service Machine { get { return World.Part(() => new Service()); } }

        internal static Interface FindInterface(Guid Id)
        {
            return Machine.Interfaces.FirstOrDefault(i => i.Id == Id);
        }

        // One client handle: its notification registration and the thread that delivers them,
        // one at a time and in order, outside the service lock.
        internal sealed class Client
        {
            public uint Sources;
            public Wlan.WLAN_NOTIFICATION_CALLBACK Callback;
            public IntPtr Context;
            public readonly Queue<(uint Source, uint Code, Guid Iface, byte[] Data)> Queue = new Queue<(uint, uint, Guid, byte[])>();
            public Thread Thread;
            public bool Busy;
        }

        private static readonly Dictionary<IntPtr, Client> FClients = new Dictionary<IntPtr, Client>();
        private static long FNextHandle = 0x100;
        private static readonly HashSet<IntPtr> FMemory = new HashSet<IntPtr>();

        internal static bool Valid(IntPtr Handle)
        {
            lock (FClients)
                return FClients.ContainsKey(Handle);
        }

        // Memory the service hands back; only WlanFreeMemory releases it.
        internal static IntPtr Alloc(byte[] Data)
        {
            IntPtr Ptr = Marshal.AllocHGlobal(Math.Max(Data.Length, 1));
            Marshal.Copy(Data, 0, Ptr, Data.Length);
            lock (FMemory)
                FMemory.Add(Ptr);
            return Ptr;
        }

        // The bytes of a record in its native layout, with room for Extra bytes after it.
        internal static byte[] Bytes<T>(T Record, int Extra = 0)
        {
            int Size = Marshal.SizeOf(typeof(T));
            IntPtr Ptr = Marshal.AllocHGlobal(Size);
            try
            {
                Marshal.StructureToPtr(Record, Ptr, false);
                byte[] Data = new byte[Size + Extra];
                Marshal.Copy(Ptr, Data, 0, Size);
                return Data;
            }
            finally
            {
                Marshal.DestroyStructure(Ptr, typeof(T));
                Marshal.FreeHGlobal(Ptr);
            }
        }

        // Sends a notification to every handle registered for its source. Every notification has
        // a payload; one without data of its own carries four zero bytes.
        internal static void Notify(uint Source, uint Code, Guid Iface, byte[] Data = null)
        {
            lock (FClients)
                foreach (Client C in FClients.Values)
                    lock (C)
                        if ((C.Sources & Source) != 0 && C.Callback != null)
                        {
                            C.Queue.Enqueue((Source, Code, Iface, Data ?? new byte[4]));
                            Monitor.PulseAll(C);
                        }
        }

        private static void Deliver(object State)
        {
            Client C = (Client)State;
            while (true)
            {
                (uint Source, uint Code, Guid Iface, byte[] Data) N;
                Wlan.WLAN_NOTIFICATION_CALLBACK Callback;
                lock (C)
                {
                    while (C.Thread == Thread.CurrentThread && C.Queue.Count == 0)
                        Monitor.Wait(C);
                    if (C.Thread != Thread.CurrentThread)
                        return;
                    N = C.Queue.Dequeue();
                    Callback = C.Callback;
                    C.Busy = true;
                }
                IntPtr Ptr = Marshal.AllocHGlobal(N.Data.Length);
                try
                {
                    Marshal.Copy(N.Data, 0, Ptr, N.Data.Length);
                    Wlan.WLAN_NOTIFICATION_DATA Data = new Wlan.WLAN_NOTIFICATION_DATA();
                    Data.NotificationSource = N.Source;
                    Data.NotificationCode = N.Code;
                    Data.InterfaceGuid = N.Iface;
                    Data.dwDataSize = (uint)N.Data.Length;
                    Data.pData = Ptr;
                    Callback(ref Data, C.Context);
                }
                finally
                {
                    Marshal.FreeHGlobal(Ptr);
                    lock (C)
                    {
                        C.Busy = false;
                        Monitor.PulseAll(C);
                    }
                }
            }
        }

        // Drops the registration; returns only when no callback of it runs any more (unless
        // called from inside one).
        private static void Unregister(Client C)
        {
            lock (C)
            {
                C.Sources = 0;
                C.Callback = null;
                C.Queue.Clear();
                Thread Deliverer = C.Thread;
                C.Thread = null;
                Monitor.PulseAll(C);
                while (C.Busy && Deliverer != Thread.CurrentThread)
                    Monitor.Wait(C);
            }
        }

        public static UInt32 WlanOpenHandle(UInt32 dwClientVersion, IntPtr pReserved, ref UInt32 pdwNegotiatedVersion, ref IntPtr phClientHandle)
        {
            if (dwClientVersion < WLAN_API_VERSION_1_0 || dwClientVersion > WLAN_API_VERSION_2_0)
                return ERROR_NOT_SUPPORTED;
            pdwNegotiatedVersion = dwClientVersion;
            lock (FClients)
            {
                phClientHandle = (IntPtr)(++FNextHandle);
                FClients.Add(phClientHandle, new Client());
            }
            return ERROR_SUCCESS;
        }

        public static UInt32 WlanCloseHandle(IntPtr hClientHandle, IntPtr pReserved)
        {
            Client C;
            lock (FClients)
            {
                if (!FClients.TryGetValue(hClientHandle, out C))
                    return ERROR_INVALID_HANDLE;
                FClients.Remove(hClientHandle);
            }
            Unregister(C);
            HostedNetworkClosed(hClientHandle);
            return ERROR_SUCCESS;
        }

        public static void WlanFreeMemory(IntPtr pMemory)
        {
            lock (FMemory)
            {
                if (!FMemory.Remove(pMemory))
                    return;
            }
            Marshal.FreeHGlobal(pMemory);
        }

        public static UInt32 WlanEnumInterfaces(IntPtr hClientHandle, IntPtr pReserved, ref IntPtr ppInterfaceList)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            List<byte> List = new List<byte>();
            lock (World.Lock)
            {
                List.AddRange(BitConverter.GetBytes((uint)Machine.Interfaces.Count));
                List.AddRange(BitConverter.GetBytes(0u));
                foreach (Interface I in Machine.Interfaces)
                    List.AddRange(Bytes(new Wlan.WLAN_INTERFACE_INFO { InterfaceGuid = I.Id, strInterfaceDescription = I.Description, isState = I.State }));
            }
            ppInterfaceList = Alloc(List.ToArray());
            return ERROR_SUCCESS;
        }

        /// <summary>
        /// bIgnoreDuplicate is ignored in this stub, so every notification is queued even when it
        /// repeats the one before, unlike Windows, which drops repeated notifications when it is
        /// TRUE.
        /// </summary>
        public static UInt32 WlanRegisterNotification(IntPtr hClientHandle, UInt32 dwNotifSource, bool bIgnoreDuplicate,
            Wlan.WLAN_NOTIFICATION_CALLBACK funcCallback, IntPtr pCallbackContext, IntPtr pReserved, ref UInt32 pdwPrevNotifSource)
        {
            Client C;
            lock (FClients)
            {
                if (!FClients.TryGetValue(hClientHandle, out C))
                    return ERROR_INVALID_HANDLE;
            }
            pdwPrevNotifSource = C.Sources;
            if (dwNotifSource == Wlan.WLAN_NOTIFICATION_SOURCE_NONE)
            {
                Unregister(C);
                return ERROR_SUCCESS;
            }
            if (funcCallback == null)
                return ERROR_INVALID_PARAMETER;
            lock (C)
            {
                C.Sources = dwNotifSource;
                C.Callback = funcCallback;
                C.Context = pCallbackContext;
                if (C.Thread == null)
                {
                    C.Thread = new Thread(Deliver) { IsBackground = true, Name = "wlansvc notifications" };
                    C.Thread.Start(C);
                }
            }
            lock (World.Lock)
            {
                Service S = Machine;
                if (!S.Registered)
                {
                    S.Registered = true;
                    foreach (Interface I in S.Interfaces.Where(i => i.RemoveAfterMs > 0))
                        System.Threading.Tasks.Task.Delay(I.RemoveAfterMs).ContinueWith(t => Removed(S, I));
                }
            }
            return ERROR_SUCCESS;
        }

        // The adapter leaves the machine: it is dropped from the interface list and its removal
        // is sent as Windows sends it.
        private static void Removed(Service S, Interface I)
        {
            lock (World.Lock)
            {
                if (S != Machine || !S.Interfaces.Remove(I))
                    return;
                Notify(Wlan.WLAN_NOTIFICATION_SOURCE_ACM, (uint)Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_interface_removal, I.Id);
                NotifyMsm(Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_adapter_removal, I);
            }
        }

        /// <summary>
        /// This stub only checks the handle and ignores bRegister, so nothing is registered or
        /// unregistered, unlike Windows, which turns virtual station notifications on or off for
        /// the handle.
        /// </summary>
        public static uint WlanRegisterVirtualStationNotification(IntPtr hClientHandle, bool bRegister, IntPtr pReserved)
        {
            return Valid(hClientHandle) ? ERROR_SUCCESS : ERROR_INVALID_HANDLE;
        }

        public static uint WlanSetAutoConfigParameter(IntPtr hClientHandle, Wlan.WLAN_AUTOCONF_OPCODE OpCode, uint dwDataSize, IntPtr pData, IntPtr pReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            if (OpCode <= Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_start || OpCode >= Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_end ||
                OpCode == Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_power_setting || dwDataSize != 4 || pData == IntPtr.Zero)
                return ERROR_INVALID_PARAMETER;
            lock (World.Lock)
                Machine.AutoConfig[OpCode] = (uint)Marshal.ReadInt32(pData);
            return ERROR_SUCCESS;
        }

        /// <summary>
        /// In this stub a parameter exists only after WlanSetAutoConfigParameter has stored it, so
        /// an opcode never set gives ERROR_NOT_FOUND, where Windows reports the machine's current
        /// setting; the value type is always set_by_user here, where Windows can also report group
        /// policy as the source.
        /// </summary>
        public static UInt32 WlanQueryAutoConfigParameter(IntPtr hClientHandle, Wlan.WLAN_AUTOCONF_OPCODE OpCode, IntPtr pReserved,
            ref UInt32 pdwDataSize, ref IntPtr ppData, ref Wlan.WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            uint Value;
            lock (World.Lock)
            {
                if (!Machine.AutoConfig.TryGetValue(OpCode, out Value))
                    return ERROR_NOT_FOUND;
            }
            pdwDataSize = 4;
            ppData = Alloc(BitConverter.GetBytes(Value));
            pWlanOpcodeValueType = Wlan.WLAN_OPCODE_VALUE_TYPE.wlan_opcode_value_type_set_by_user;
            return ERROR_SUCCESS;
        }

        /// <summary>
        /// The capability is made of fixed values in this stub (native 802.11 type, 1 desired SSID,
        /// 255 desired BSSIDs, 802.11d not supported), with only the PHY list taken from the world,
        /// unlike Windows, which reports what the driver supports.
        /// </summary>
        public static UInt32 WlanGetInterfaceCapability(IntPtr hClientHandle, Guid pInterfaceGuid, IntPtr pReserved, ref IntPtr ppCapability)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            Wlan.WLAN_INTERFACE_CAPABILITY Cap = new Wlan.WLAN_INTERFACE_CAPABILITY();
            lock (World.Lock)
            {
                Interface I = FindInterface(pInterfaceGuid);
                if (I == null)
                    return ERROR_INVALID_PARAMETER;
                Cap.interfaceType = Wlan.WLAN_INTERFACE_TYPE.wlan_interface_type_native_802_11;
                Cap.dwMaxDesiredSsidListSize = 1;
                Cap.dwMaxDesiredBssidListSize = 255;
                Cap.dwNumberOfSupportedPhys = (uint)I.Phys.Length;
                Cap.dot11PhyTypes = new Wlan.DOT11_PHY_TYPE[Wlan.WLAN_MAX_PHY_INDEX];
                Array.Copy(I.Phys, Cap.dot11PhyTypes, I.Phys.Length);
            }
            ppCapability = Alloc(Bytes(Cap));
            return ERROR_SUCCESS;
        }

        private static uint[] ValidSetting(Wlan.WLAN_INTF_OPCODE OpCode)
        {
            switch (OpCode)
            {
                case Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_autoconf_enabled:
                case Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_background_scan_enabled:
                case Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_media_streaming_mode:
                case Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_secondary_sta_synchronized_connections:
                    return new uint[] { 0, 1 };
                case Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_bss_type:
                    return new uint[] { 1, 2, 3 };
                case Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_current_operation_mode:
                    return new uint[] { Wlan.DOT11_OPERATION_MODE_EXTENSIBLE_STATION, Wlan.DOT11_OPERATION_MODE_NETWORK_MONITOR,
                        Wlan.DOT11_OPERATION_MODE_EXTENSIBLE_AP };
            }
            return null;
        }

        public static uint WlanSetInterface(IntPtr hClientHandle, Guid pInterfaceGuid, Wlan.WLAN_INTF_OPCODE OpCode, uint dwDataSize, IntPtr pData, IntPtr pReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            if (pData == IntPtr.Zero)
                return ERROR_INVALID_PARAMETER;
            lock (World.Lock)
            {
                Interface I = FindInterface(pInterfaceGuid);
                if (I == null)
                    return ERROR_INVALID_PARAMETER;

                if (OpCode == Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_radio_state)
                {
                    if (dwDataSize != Marshal.SizeOf(typeof(Wlan.WLAN_PHY_RADIO_STATE)))
                        return ERROR_INVALID_PARAMETER;
                    Wlan.WLAN_PHY_RADIO_STATE Radio = Marshal.PtrToStructure<Wlan.WLAN_PHY_RADIO_STATE>(pData);
                    if (Radio.dwPhyIndex >= I.Phys.Length)
                        return ERROR_INVALID_PARAMETER;
                    if (Radio.dot11SoftwareRadioState == I.SoftwareRadio)
                        return ERROR_SUCCESS;
                    // Switching the radio off ends the connection first.
                    if (Radio.dot11SoftwareRadioState == Wlan.DOT11_RADIO_STATE.dot11_radio_state_off)
                        Disconnected(I);
                    I.SoftwareRadio = Radio.dot11SoftwareRadioState;
                    for (uint Phy = 0; Phy < I.Phys.Length; Phy++)
                        Notify(Wlan.WLAN_NOTIFICATION_SOURCE_MSM, (uint)Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_radio_state_change, I.Id,
                            Bytes(new Wlan.WLAN_PHY_RADIO_STATE { dwPhyIndex = Phy, dot11SoftwareRadioState = I.SoftwareRadio, dot11HardwareRadioState = I.HardwareRadio }));
                    HostedNetworkRadio(I);
                    return ERROR_SUCCESS;
                }

                uint[] Allowed = ValidSetting(OpCode);
                if (Allowed == null)
                    return ERROR_NOT_SUPPORTED;
                if (dwDataSize != 4)
                    return ERROR_INVALID_PARAMETER;
                uint Value = (uint)Marshal.ReadInt32(pData);
                if (!Allowed.Contains(Value))
                    return ERROR_INVALID_PARAMETER;
                if (I.Settings[OpCode] == Value)
                    return ERROR_SUCCESS;
                I.Settings[OpCode] = Value;

                switch (OpCode)
                {
                    case Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_autoconf_enabled:
                        Notify(Wlan.WLAN_NOTIFICATION_SOURCE_ACM, (uint)(Value != 0 ? Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_autoconf_enabled :
                            Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_autoconf_disabled), I.Id);
                        break;
                    case Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_background_scan_enabled:
                        Notify(Wlan.WLAN_NOTIFICATION_SOURCE_ACM, (uint)(Value != 0 ? Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_background_scan_enabled :
                            Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_background_scan_disabled), I.Id);
                        break;
                    case Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_bss_type:
                        Notify(Wlan.WLAN_NOTIFICATION_SOURCE_ACM, (uint)Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_bss_type_change, I.Id,
                            BitConverter.GetBytes(Value));
                        break;
                    case Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_current_operation_mode:
                        Notify(Wlan.WLAN_NOTIFICATION_SOURCE_MSM, (uint)Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_adapter_operation_mode_change, I.Id,
                            BitConverter.GetBytes(Value));
                        break;
                }
            }
            return ERROR_SUCCESS;
        }

        /// <summary>
        /// This stub answers only the interface state, the radio state and the opcodes held in
        /// Settings; others that Windows answers, such as current_connection or channel_number,
        /// give ERROR_NOT_SUPPORTED here. The value type is always set_by_user, where Windows can
        /// also report query-only or group policy values.
        /// </summary>
        public static UInt32 WlanQueryInterface(IntPtr hClientHandle, Guid pInterfaceGuid, Wlan.WLAN_INTF_OPCODE OpCode, IntPtr pReserved,
            ref UInt32 pdwDataSize, ref IntPtr ppData, ref Wlan.WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            byte[] Data;
            lock (World.Lock)
            {
                Interface I = FindInterface(pInterfaceGuid);
                if (I == null)
                    return ERROR_INVALID_PARAMETER;
                if (OpCode == Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_interface_state)
                    Data = BitConverter.GetBytes((uint)I.State);
                else if (OpCode == Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_radio_state)
                {
                    Wlan.WLAN_RADIO_STATE Radio = new Wlan.WLAN_RADIO_STATE();
                    Radio.dwNumberOfPhys = (uint)I.Phys.Length;
                    Radio.PhyRadioState = new Wlan.WLAN_PHY_RADIO_STATE[Wlan.WLAN_MAX_PHY_INDEX];
                    for (uint Phy = 0; Phy < I.Phys.Length; Phy++)
                        Radio.PhyRadioState[Phy] = new Wlan.WLAN_PHY_RADIO_STATE { dwPhyIndex = Phy, dot11SoftwareRadioState = I.SoftwareRadio, dot11HardwareRadioState = I.HardwareRadio };
                    Data = Bytes(Radio);
                }
                else if (I.Settings.TryGetValue(OpCode, out uint Value))
                    Data = BitConverter.GetBytes(Value);
                else
                    return ERROR_NOT_SUPPORTED;
            }
            pdwDataSize = (uint)Data.Length;
            ppData = Alloc(Data);
            pWlanOpcodeValueType = Wlan.WLAN_OPCODE_VALUE_TYPE.wlan_opcode_value_type_set_by_user;
            return ERROR_SUCCESS;
        }

        /// <summary>
        /// No scan takes place in this stub: the SSID is only checked for its length, pIeData is
        /// ignored and scan_complete is always queued, unlike Windows, which scans for the given
        /// SSID and can report scan_fail.
        /// </summary>
        public static UInt32 WlanScan(IntPtr hClientHandle, Guid pInterfaceGuid, IntPtr pDot11Ssid, IntPtr pIeData, IntPtr pReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            lock (World.Lock)
            {
                Interface I = FindInterface(pInterfaceGuid);
                if (I == null)
                    return ERROR_INVALID_PARAMETER;
                if (I.SoftwareRadio != Wlan.DOT11_RADIO_STATE.dot11_radio_state_on)
                    return ERROR_NDIS_DOT11_POWER_STATE_INVALID;
                if (pDot11Ssid != IntPtr.Zero && (uint)Marshal.ReadInt32(pDot11Ssid) > Wlan.DOT11_SSID_MAX_LENGTH)
                    return ERROR_INVALID_PARAMETER;
                Notify(Wlan.WLAN_NOTIFICATION_SOURCE_ACM, (uint)Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_scan_complete, I.Id);
            }
            return ERROR_SUCCESS;
        }

        private static string XmlValue(string Xml, string Tag)
        {
            int Start = Xml.IndexOf("<" + Tag + ">");
            int End = Xml.IndexOf("</" + Tag + ">");
            return Start < 0 || End < Start ? null : Xml.Substring(Start + Tag.Length + 2, End - Start - Tag.Length - 2);
        }

        /// <summary>
        /// strProfileXml is always empty in this stub, unlike Windows, which fills it with the
        /// profile used for a discovery connection that succeeds.
        /// </summary>
        private static Wlan.WLAN_CONNECTION_NOTIFICATION_DATA ConnectionData(Interface I, string Ssid, uint Reason, bool Secured)
        {
            return new Wlan.WLAN_CONNECTION_NOTIFICATION_DATA
            {
                wlanConnectionMode = I.Mode,
                strProfileName = I.Profile,
                dot11Ssid = tordeVo.Converter.ConvertSsid(Ssid),
                dot11BssType = Wlan.DOT11_BSS_TYPE.dot11_BSS_type_infrastructure,
                bSecurityEnabled = Secured,
                wlanReasonCode = (Wlan.WLAN_REASON_CODE)Reason,
                strProfileXml = ""
            };
        }

        private static void NotifyConnection(Wlan.WLAN_NOTIFICATION_ACM Code, Interface I, string Ssid, uint Reason, bool Secured)
        {
            Notify(Wlan.WLAN_NOTIFICATION_SOURCE_ACM, (uint)Code, I.Id, Bytes(ConnectionData(I, Ssid, Reason, Secured), 2));
        }

        private static void NotifyMsm(Wlan.WLAN_NOTIFICATION_MSM Code, Interface I)
        {
            Wlan.WLAN_MSM_NOTIFICATION_DATA Data = new Wlan.WLAN_MSM_NOTIFICATION_DATA
            {
                wlanConnectionMode = I.Mode,
                strProfileName = I.Profile,
                dot11Ssid = tordeVo.Converter.ConvertSsid(I.Network?.Ssid ?? ""),
                dot11BssType = Wlan.DOT11_BSS_TYPE.dot11_BSS_type_infrastructure,
                dot11MacAddr = new Wlan.DOT11_MAC_ADDRESS { a = I.Bss?.Mac ?? new byte[6] },
                bSecurityEnabled = I.Network?.Secured ?? false
            };
            Notify(Wlan.WLAN_NOTIFICATION_SOURCE_MSM, (uint)Code, I.Id, Bytes(Data));
        }

        // Ends the connection of the interface, with the notifications of a disconnect.
        private static void Disconnected(Interface I)
        {
            if (I.Network == null)
                return;
            I.State = Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_disconnecting;
            NotifyConnection(Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_disconnecting, I, I.Network.Ssid, 0, I.Network.Secured);
            NotifyMsm(Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_disassociating, I);
            NotifyMsm(Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_disconnected, I);
            NotifyConnection(Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_disconnected, I, I.Network.Ssid, 0, I.Network.Secured);
            I.State = Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_disconnected;
            I.Network = null;
            I.Bss = null;
            I.Profile = "";
        }

        // The connection runs as on Windows: the call only starts it, its progress and outcome
        // arrive as notifications. The interface state changes at once.
        public static UInt32 WlanConnect(IntPtr hClientHandle, Guid pInterfaceGuid, ref Wlan.WLAN_CONNECTION_PARAMETERS pConnectionParameters, IntPtr pReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            Wlan.WLAN_CONNECTION_PARAMETERS P = pConnectionParameters;
            lock (World.Lock)
            {
                Interface I = FindInterface(pInterfaceGuid);
                if (I == null)
                    return ERROR_INVALID_PARAMETER;
                if (I.SoftwareRadio != Wlan.DOT11_RADIO_STATE.dot11_radio_state_on)
                    return ERROR_NDIS_DOT11_POWER_STATE_INVALID;

                string Ssid = null;
                string ProfileName = "";
                switch (P.wlanConnectionMode)
                {
                    case Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_profile:
                        Profile Stored = Machine.Profiles.FirstOrDefault(p => p.Name == P.strProfile);
                        if (Stored == null)
                            return ERROR_NOT_FOUND;
                        Ssid = Stored.Ssid;
                        ProfileName = Stored.Name;
                        break;
                    case Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_temporary_profile:
                        // Only the first name element of the profile XML is read in this stub, and
                        // it serves as the SSID; the SSIDConfig element, the security settings and
                        // any key are ignored, so a secured network connects without its key being
                        // checked, unlike Windows, which connects as the whole profile says.
                        Ssid = P.strProfile == null ? null : XmlValue(P.strProfile, "name");
                        if (Ssid == null)
                            return ERROR_INVALID_PARAMETER;
                        ProfileName = Ssid;
                        break;
                    case Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_secure:
                    case Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_unsecure:
                        if (P.pDot11Ssid == IntPtr.Zero)
                            return ERROR_INVALID_PARAMETER;
                        break;
                    default:
                        return ERROR_INVALID_PARAMETER;
                }
                // The SSID given with the call picks the network the profile connects to.
                if (P.pDot11Ssid != IntPtr.Zero)
                    Ssid = tordeVo.Converter.ConvertSsid(Marshal.PtrToStructure<Wlan.DOT11_SSID>(P.pDot11Ssid));

                List<byte[]> Desired = null;
                if (P.pDesiredBssidList != IntPtr.Zero)
                    Desired = new Wlan.DOT11_BSSID_LIST(P.pDesiredBssidList).BSSIDs.Select(m => m.a).ToList();

                Disconnected(I);
                I.Mode = P.wlanConnectionMode;
                I.Profile = ProfileName;

                Network Target = Machine.Networks.FirstOrDefault(n => n.Ssid == Ssid);
                Bss Bss = Target?.Bss.FirstOrDefault(b => Desired == null || Desired.Any(m => m.SequenceEqual(b.Mac)));
                bool Secured = Target == null || Target.Secured;
                NotifyConnection(Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_start, I, Ssid, 0, Secured);
                // Association and authentication run to completion inside this call in this stub:
                // nothing but a missing network or BSS, or a secured network in unsecure discovery
                // mode, makes an attempt fail, unlike Windows, where authentication can fail and
                // the outcome comes later.
                if (Bss == null || (P.wlanConnectionMode == Wlan.WLAN_CONNECTION_MODE.wlan_connection_mode_discovery_unsecure && Target.Secured))
                {
                    NotifyConnection(Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_attempt_fail, I, Ssid,
                        (uint)Wlan.WLAN_REASON_CODE.WLAN_REASON_CODE_NETWORK_NOT_AVAILABLE, Secured);
                    I.Profile = "";
                    return ERROR_SUCCESS;
                }

                I.Network = Target;
                I.Bss = Bss;
                NotifyMsm(Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_associating, I);
                NotifyMsm(Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_associated, I);
                if (Target.Secured)
                    NotifyMsm(Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_authenticating, I);
                NotifyMsm(Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_connected, I);
                I.State = Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_connected;
                NotifyConnection(Wlan.WLAN_NOTIFICATION_ACM.wlan_notification_acm_connection_complete, I, Ssid, 0, Secured);
                Notify(Wlan.WLAN_NOTIFICATION_SOURCE_MSM, (uint)Wlan.WLAN_NOTIFICATION_MSM.wlan_notification_msm_signal_quality_change, I.Id,
                    BitConverter.GetBytes(Bss.Quality));
            }
            return ERROR_SUCCESS;
        }

        public static UInt32 WlanDisconnect(IntPtr hClientHandle, Guid pInterfaceGuid, IntPtr pReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            lock (World.Lock)
            {
                Interface I = FindInterface(pInterfaceGuid);
                if (I == null)
                    return ERROR_INVALID_PARAMETER;
                Disconnected(I);
            }
            return ERROR_SUCCESS;
        }
    }
}
