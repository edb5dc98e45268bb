// Stand-in for the hosted network part of wlanapi.dll: the hosted network of the world ("wlan" part,
// "hostedNetwork"): its settings (enabled, SSID, max peers, key), its state (unavailable,
// idle, active) and the peers of the world that join it once it is started, the WlanHostedNetwork*
// exports and WlanSetPsdIEDataList. Every state, peer or radio change goes out as a hosted network
// notification to every handle registered for it.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using tordeVo.Api;
using static tordeVo.Api.Wlan;

namespace Windows
{
    internal static partial class WlanApi
    {
        internal sealed class HostedNetwork
        {
            public bool Enabled;
            public string Ssid;
            public uint MaxPeers;
            public string Key;
            public bool Persistent;
            public Guid DeviceId;
            public byte[] Bssid;
            public Wlan.DOT11_PHY_TYPE Phy;
            public uint Frequency;
            public Wlan.WLAN_HOSTED_NETWORK_STATE State;
            // The handles that started the network; it runs while one of them still uses it.
            public readonly HashSet<IntPtr> Users = new HashSet<IntPtr>();
            // The peers of the world: their MAC and the SSID each one joins.
            public readonly List<(byte[] Mac, string Ssid)> Near = new List<(byte[], string)>();
            public readonly List<byte[]> Peers = new List<byte[]>();
            // The PSD IE data each handle publishes, by format.
            public readonly Dictionary<IntPtr, Dictionary<string, byte[]>> Psd = new Dictionary<IntPtr, Dictionary<string, byte[]>>();

            public HostedNetwork()
            {
                JsonElement H, V;
                if (!World.Section("wlan").TryGetProperty("hostedNetwork", out H))
                    H = JsonDocument.Parse("{}").RootElement;
                Enabled = H.TryGetProperty("enabled", out V) && V.GetBoolean();
                Ssid = H.TryGetProperty("ssid", out V) ? V.GetString() : "";
                MaxPeers = H.TryGetProperty("maxPeers", out V) ? V.GetUInt32() : 0;
                Key = H.TryGetProperty("key", out V) ? V.GetString() : "";
                Persistent = H.TryGetProperty("persistent", out V) && V.GetBoolean();
                DeviceId = H.TryGetProperty("deviceId", out V) ? Guid.Parse(V.GetString()) : Guid.Empty;
                Bssid = H.TryGetProperty("bssid", out V) ? Mac(V.GetString()) : new byte[6];
                Phy = (Wlan.DOT11_PHY_TYPE)(H.TryGetProperty("phy", out V) ? V.GetUInt32() : 0);
                Frequency = H.TryGetProperty("frequency", out V) ? V.GetUInt32() : 0;
                foreach (JsonElement P in Items(H, "peers"))
                    Near.Add((Mac(P.GetProperty("mac").GetString()), P.GetProperty("ssid").GetString()));
                State = Available(this) ? Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_idle : Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_unavailable;
            }
        }

        internal static HostedNetwork Hosted { get { return World.Part(() => new HostedNetwork()); } }

        // The network runs on the first adapter of the machine, while it is enabled and its radio is on.
        private static bool Available(HostedNetwork H)
        {
            Interface I = Machine.Interfaces.FirstOrDefault();
            return H.Enabled && I != null && I.SoftwareRadio == Wlan.DOT11_RADIO_STATE.dot11_radio_state_on &&
                I.HardwareRadio == Wlan.DOT11_RADIO_STATE.dot11_radio_state_on;
        }

        private static void NewState(HostedNetwork H, Wlan.WLAN_HOSTED_NETWORK_STATE State, Wlan.WLAN_HOSTED_NETWORK_REASON Reason)
        {
            if (H.State == State)
                return;
            Wlan.WLAN_HOSTED_NETWORK_STATE_CHANGE_REC Rec = new Wlan.WLAN_HOSTED_NETWORK_STATE_CHANGE_REC { OldState = H.State, NewState = State, StateChangeReason = Reason };
            H.State = State;
            Notify(Wlan.WLAN_NOTIFICATION_SOURCE_HNWK, (uint)Wlan.WLAN_HOSTED_NETWORK_NOTIFICATION_CODE.wlan_hosted_network_state_change, H.DeviceId, Bytes(Rec));
        }

        private static Wlan.WLAN_HOSTED_NETWORK_PEER_STATE Peer(byte[] Mac, Wlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE Auth)
        {
            return new Wlan.WLAN_HOSTED_NETWORK_PEER_STATE { PeerMacAddress = new Wlan.DOT11_MAC_ADDRESS { a = Mac }, PeerAuthState = Auth };
        }

        private static void PeerChange(HostedNetwork H, byte[] Mac, bool Joined)
        {
            Wlan.WLAN_HOSTED_NETWORK_DATA_PEER_STATE_CHANGE_REC Rec = new Wlan.WLAN_HOSTED_NETWORK_DATA_PEER_STATE_CHANGE_REC
            {
                OldState = Peer(Mac, Joined ? Wlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE.wlan_hosted_network_peer_state_invalid : Wlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE.wlan_hosted_network_peer_state_authenticated),
                NewState = Peer(Mac, Joined ? Wlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE.wlan_hosted_network_peer_state_authenticated : Wlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE.wlan_hosted_network_peer_state_invalid),
                PeerStateChangeReason = Joined ? Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_peer_arrived : Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_peer_departed
            };
            Notify(Wlan.WLAN_NOTIFICATION_SOURCE_HNWK, (uint)Wlan.WLAN_HOSTED_NETWORK_NOTIFICATION_CODE.wlan_hosted_network_peer_state_change, H.DeviceId, Bytes(Rec));
        }

        // Starts the network; the peers of the world set to its SSID join it, up to its maximum.
        private static void Start(HostedNetwork H)
        {
            if (H.State != Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_idle)
                return;
            NewState(H, Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_active, Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success);
            foreach (var P in H.Near.Where(p => p.Ssid == H.Ssid).Take((int)H.MaxPeers))
            {
                H.Peers.Add(P.Mac);
                PeerChange(H, P.Mac, true);
            }
        }

        // Stops the network: its peers leave, then it goes to State.
        private static void Stop(HostedNetwork H, Wlan.WLAN_HOSTED_NETWORK_STATE State, Wlan.WLAN_HOSTED_NETWORK_REASON Reason)
        {
            H.Users.Clear();
            foreach (byte[] Mac in H.Peers)
                PeerChange(H, Mac, false);
            H.Peers.Clear();
            NewState(H, State, Reason);
        }

        // A client handle stops using the network; it stops when no user is left.
        private static uint Release(HostedNetwork H, IntPtr Handle, ref Wlan.WLAN_HOSTED_NETWORK_REASON Reason)
        {
            if (!H.Users.Remove(Handle))
            {
                Reason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_stop_before_start;
                return ERROR_INVALID_STATE;
            }
            if (H.Users.Count == 0)
                Stop(H, Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_idle, Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success);
            Reason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success;
            return ERROR_SUCCESS;
        }

        private static void HostedNetworkClosed(IntPtr Handle)
        {
            lock (World.Lock)
            {
                HostedNetwork H = Hosted;
                Wlan.WLAN_HOSTED_NETWORK_REASON Reason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success;
                Release(H, Handle, ref Reason);
                H.Psd.Remove(Handle);
            }
        }

        // The radio of the adapter the network runs on switched: the network hears of it, and
        // becomes unavailable while the radio is off.
        private static void HostedNetworkRadio(Interface I)
        {
            HostedNetwork H = Hosted;
            if (I != Machine.Interfaces.FirstOrDefault())
                return;
            Notify(Wlan.WLAN_NOTIFICATION_SOURCE_HNWK, (uint)Wlan.WLAN_HOSTED_NETWORK_NOTIFICATION_CODE.wlan_hosted_network_radio_state_change, H.DeviceId,
                Bytes(new Wlan.WLAN_HOSTED_NETWORK_RADIO_STATE { dot11SoftwareRadioState = I.SoftwareRadio, dot11HardwareRadioState = I.HardwareRadio }));
            if (!Available(H))
                Stop(H, Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_unavailable, Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_interface_unavailable);
            else
                NewState(H, Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_idle, Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_interface_available);
        }

        public static UInt32 WlanHostedNetworkStartUsing(IntPtr hClientHandle, ref Wlan.WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            lock (World.Lock)
            {
                HostedNetwork H = Hosted;
                // A network that is not enabled, or has no adapter with its radio on, can't start.
                if (H.State == Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_unavailable)
                {
                    pFailReason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_interface_unavailable;
                    return ERROR_INVALID_STATE;
                }
                H.Users.Add(hClientHandle);
                Start(H);
            }
            pFailReason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success;
            return ERROR_SUCCESS;
        }

        public static UInt32 WlanHostedNetworkStopUsing(IntPtr hClientHandle, ref Wlan.WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            lock (World.Lock)
                return Release(Hosted, hClientHandle, ref pFailReason);
        }

        public static UInt32 WlanHostedNetworkForceStop(IntPtr hClientHandle, ref Wlan.WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            lock (World.Lock)
            {
                HostedNetwork H = Hosted;
                if (H.State == Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_active)
                    Stop(H, Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_idle, Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_user_action);
            }
            pFailReason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success;
            return ERROR_SUCCESS;
        }

        // Sets the SSID and the peer limit when the network has none yet.
        public static UInt32 WlanHostedNetworkInitSettings(IntPtr hClientHandle, ref Wlan.WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            lock (World.Lock)
            {
                HostedNetwork H = Hosted;
                if (H.Ssid == "")
                    H.Ssid = "HostedNetwork-" + H.Bssid[4].ToString("X2") + H.Bssid[5].ToString("X2");
                if (H.MaxPeers == 0)
                    H.MaxPeers = 100;
            }
            pFailReason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success;
            return ERROR_SUCCESS;
        }

        // The security settings come into force again: a running network restarts and its peers
        // join it again.
        public static UInt32 WlanHostedNetworkRefreshSecuritySettings(IntPtr hClientHandle, ref Wlan.WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            lock (World.Lock)
            {
                HostedNetwork H = Hosted;
                if (H.State == Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_active)
                {
                    HashSet<IntPtr> Users = new HashSet<IntPtr>(H.Users);
                    Stop(H, Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_idle, Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_properties_change);
                    H.Users.UnionWith(Users);
                    Start(H);
                }
            }
            pFailReason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success;
            return ERROR_SUCCESS;
        }

        public static UInt32 WlanHostedNetworkQueryProperty(IntPtr hClientHandle, Wlan.WLAN_HOSTED_NETWORK_OPCODE OpCode, ref uint pdwDataSize,
            ref IntPtr ppvData, ref Wlan.WLAN_OPCODE_VALUE_TYPE pWlanOpcodeValueType, IntPtr pvReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            byte[] Data;
            // Only the enable opcode gets an answer in this stub; the other opcodes return
            // ERROR_NOT_SUPPORTED, whereas wlanapi also answers the connection settings, security
            // settings and station profile opcodes.
            lock (World.Lock)
            {
                // The project reads the enable flag only.
                if (OpCode != Wlan.WLAN_HOSTED_NETWORK_OPCODE.wlan_hosted_network_opcode_enable)
                    return ERROR_NOT_SUPPORTED;
                Data = BitConverter.GetBytes(Hosted.Enabled ? 1 : 0);
            }
            pdwDataSize = (uint)Data.Length;
            ppvData = Alloc(Data);
            // This stub always reports the value as set by the user, whereas wlanapi reports where
            // the value came from, such as group policy.
            pWlanOpcodeValueType = Wlan.WLAN_OPCODE_VALUE_TYPE.wlan_opcode_value_type_set_by_user;
            return ERROR_SUCCESS;
        }

        // Enabling makes the network idle; disabling stops it and makes it unavailable. Connection
        // settings take effect when the network starts next.
        public static UInt32 WlanHostedNetworkSetProperty(IntPtr hClientHandle, Wlan.WLAN_HOSTED_NETWORK_OPCODE OpCode, uint dwDataSize, IntPtr pvData,
            ref Wlan.WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            pFailReason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_bad_parameters;
            if (pvData == IntPtr.Zero)
                return ERROR_INVALID_PARAMETER;
            lock (World.Lock)
            {
                HostedNetwork H = Hosted;
                if (OpCode == Wlan.WLAN_HOSTED_NETWORK_OPCODE.wlan_hosted_network_opcode_enable && dwDataSize == 4)
                {
                    H.Enabled = System.Runtime.InteropServices.Marshal.ReadInt32(pvData) != 0;
                    if (!Available(H))
                        Stop(H, Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_unavailable, Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success);
                    else if (H.State == Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_unavailable)
                        NewState(H, Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_idle, Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success);
                }
                else if (OpCode == Wlan.WLAN_HOSTED_NETWORK_OPCODE.wlan_hosted_network_opcode_connection_settings && dwDataSize == 40)
                {
                    Wlan.WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS S = System.Runtime.InteropServices.Marshal.PtrToStructure<Wlan.WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS>(pvData);
                    if (S.hostedNetworkSSID.uSSIDLength == 0 || S.hostedNetworkSSID.uSSIDLength > Wlan.DOT11_SSID_MAX_LENGTH || S.dwMaxNumberOfPeers == 0)
                        return ERROR_INVALID_PARAMETER;
                    H.Ssid = tordeVo.Converter.ConvertSsid(S.hostedNetworkSSID);
                    H.MaxPeers = S.dwMaxNumberOfPeers;
                }
                else
                    return ERROR_INVALID_PARAMETER;
            }
            pFailReason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success;
            return ERROR_SUCCESS;
        }

        // The user key: a passphrase comes with its terminating NUL.
        public static uint WlanHostedNetworkQuerySecondaryKey(IntPtr hClientHandle, ref uint pdwKeyLength, ref IntPtr ppucKeyData,
            ref bool pbIsPassPhrase, ref bool pbPersistent, ref Wlan.WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            lock (World.Lock)
            {
                HostedNetwork H = Hosted;
                byte[] Key = H.Key == "" ? new byte[0] : Encoding.ASCII.GetBytes(H.Key + "\0");
                pdwKeyLength = (uint)Key.Length;
                ppucKeyData = Key.Length == 0 ? IntPtr.Zero : Alloc(Key);
                pbIsPassPhrase = Key.Length != 0;
                pbPersistent = H.Persistent;
            }
            pFailReason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_success;
            return ERROR_SUCCESS;
        }

        // The status header (40 bytes) followed by one entry per peer.
        public static UInt32 WlanHostedNetworkQueryStatus(IntPtr hClientHandle, ref IntPtr ppWlanHostedNetworkStatus, IntPtr pvReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            List<byte> Data = new List<byte>();
            lock (World.Lock)
            {
                HostedNetwork H = Hosted;
                bool Active = H.State == Wlan.WLAN_HOSTED_NETWORK_STATE.wlan_hosted_network_active;
                Wlan.WLAN_HOSTED_NETWORK_STATUS St = new Wlan.WLAN_HOSTED_NETWORK_STATUS
                {
                    HostedNetworkState = H.State,
                    IPDeviceID = Active ? H.DeviceId : Guid.Empty,
                    wlanHostedNetworkBSSID = new Wlan.DOT11_MAC_ADDRESS { a = Active ? H.Bssid : new byte[6] },
                    dot11PhyType = Active ? H.Phy : Wlan.DOT11_PHY_TYPE.dot11_phy_type_unknown,
                    ulChannelFrequency = Active ? H.Frequency : 0,
                    dwNumberOfPeers = (uint)H.Peers.Count,
                    PeerList = new[] { Peer(new byte[6], Wlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE.wlan_hosted_network_peer_state_invalid) }
                };
                byte[] Header = Bytes(St);
                Data.AddRange(Header.Take(Header.Length - Bytes(St.PeerList[0]).Length));
                foreach (byte[] Mac in H.Peers)
                    Data.AddRange(Bytes(Peer(Mac, Wlan.WLAN_HOSTED_NETWORK_PEER_AUTH_STATE.wlan_hosted_network_peer_state_authenticated)));
            }
            ppWlanHostedNetworkStatus = Alloc(Data.ToArray());
            return ERROR_SUCCESS;
        }

        // One data item in the record: dwDataOffset counts from the item's own offset field.
        public static uint WlanSetPsdIEDataList(IntPtr hClientHandle, string strFormat, ref Wlan.WCL_WLAN_RAW_DATA_LIST pPsdIEDataList, IntPtr pReserved)
        {
            if (!Valid(hClientHandle))
                return ERROR_INVALID_HANDLE;
            Wlan.WCL_WLAN_RAW_DATA_LIST L = pPsdIEDataList;
            byte[] Record = Bytes(L);
            long Start = 8 + (long)L.dwDataOffset;
            // This stub takes a list with exactly one data item and rejects any other count with
            // ERROR_INVALID_PARAMETER, whereas wlanapi takes a list that can hold several items.
            if (string.IsNullOrEmpty(strFormat) || L.dwNumberOfItems != 1 || Start + L.dwDataSize > Math.Min(Record.Length, L.dwTotalSize))
                return ERROR_INVALID_PARAMETER;
            lock (World.Lock)
            {
                HostedNetwork H = Hosted;
                if (!H.Psd.TryGetValue(hClientHandle, out Dictionary<string, byte[]> Lists))
                    H.Psd[hClientHandle] = Lists = new Dictionary<string, byte[]>();
                Lists[strFormat] = Record.Skip((int)Start).Take((int)L.dwDataSize).ToArray();
            }
            return ERROR_SUCCESS;
        }
    }
}
