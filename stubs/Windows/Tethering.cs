// Stand-in for the WinRT classes behind the mobile hotspot: Windows.Networking.Connectivity.
// NetworkInformation (the internet connection profile of the machine) and Windows.Networking.
// NetworkOperators.NetworkOperatorTetheringManager (its statics, the manager of the machine's
// hotspot, access point configurations, start / stop operations, the clients and the
// no-connections timeout). The hotspot is the "hotspot" part of the world: the internet profile,
// SSID, passphrase, band and supported bands, the most clients it takes and the clients that join
// once it is on. Members the library never calls return E_NOTIMPL.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.Json;
using wclCommon.Api.Win;
using static tordeVo.Api.WinRtWfd;
using static wclCommon.Api.Win.Rt;

namespace Windows
{
    internal static class Tethering
    {
        internal sealed class Peer
        {
            public string Mac;
            public string[] HostNames;
        }

        // The hotspot of the machine, made from the world.
        internal sealed class Hotspot
        {
            // The world names the internet connection ("profile"); none when absent or null.
            public readonly bool Profile;
            public string Ssid;
            public string Passphrase;
            public TetheringWiFiBand Band;
            public readonly List<TetheringWiFiBand> Bands;
            public readonly uint MaxClients;
            public readonly List<Peer> Peers;
            public readonly List<Peer> Clients = new List<Peer>();
            public TetheringOperationalState State = TetheringOperationalState.TetheringOperationalState_Off;
            public bool NoConnectionsTimeout;

            public Hotspot()
            {
                JsonElement H = World.Section("hotspot");
                Profile = H.TryGetProperty("profile", out JsonElement P) && P.ValueKind == JsonValueKind.String && P.GetString() != "";
                Ssid = H.TryGetProperty("ssid", out JsonElement S) ? S.GetString() : "";
                Passphrase = H.TryGetProperty("passphrase", out JsonElement K) ? K.GetString() : "";
                Band = H.TryGetProperty("band", out JsonElement B) ? (TetheringWiFiBand)B.GetUInt32() : TetheringWiFiBand.TetheringWiFiBand_Auto;
                Bands = WlanApi.Items(H, "bands").Select(b => (TetheringWiFiBand)b.GetUInt32()).ToList();
                MaxClients = H.TryGetProperty("maxClients", out JsonElement M) ? M.GetUInt32() : 8;
                NoConnectionsTimeout = H.TryGetProperty("noConnectionsTimeout", out JsonElement T) && T.GetBoolean();
                Peers = WlanApi.Items(H, "clients").Select(c => new Peer
                {
                    Mac = c.GetProperty("mac").GetString(),
                    HostNames = WlanApi.Items(c, "hostNames").Select(n => n.GetString()).ToArray()
                }).ToList();
            }

            public bool Supports(TetheringWiFiBand Value)
            {
                return Value == TetheringWiFiBand.TetheringWiFiBand_Auto || Bands.Contains(Value);
            }
        }

        internal static Hotspot Machine { get { return World.Part(() => new Hotspot()); } }

        #region Windows.Networking.Connectivity

        internal sealed class ConnectionProfile : RtObject, IConnectionProfile
        {
        }

        internal sealed class NetworkInformation : RtObject, INetworkInformationStatics
        {
            // null when the machine has no internet connection, with S_OK, as on Windows.
            public int GetInternetConnectionProfile(out IConnectionProfile value)
            {
                value = Machine.Profile ? new ConnectionProfile() : null;
                return 0;
            }

            public int GetConnectionProfiles(out IntPtr value) { value = IntPtr.Zero; return WinRt.E_NOTIMPL; }
            public int GetLanIdentifiers(out IntPtr value) { value = IntPtr.Zero; return WinRt.E_NOTIMPL; }
            public int GetHostNames(out IntPtr value) { value = IntPtr.Zero; return WinRt.E_NOTIMPL; }
            public int GetProxyConfigurationAsync(IntPtr uri, out IntPtr value) { value = IntPtr.Zero; return WinRt.E_NOTIMPL; }
            public int GetSortedEndpointPairs(IntPtr destinationList, uint sortOptions, out IntPtr value) { value = IntPtr.Zero; return WinRt.E_NOTIMPL; }
            public int add_NetworkStatusChanged(IntPtr networkStatusHandler, out EventRegistrationToken eventCookie) { eventCookie = default; return WinRt.E_NOTIMPL; }
            public int remove_NetworkStatusChanged(EventRegistrationToken eventCookie) { return WinRt.E_NOTIMPL; }
        }

        #endregion

        #region Async operations

        // The action and the operation run their work on a thread of the stand-in, as Windows
        // completes them later.
        internal sealed class Action : RtAsync, IAsyncAction
        {
            public Action(Func<int> Work) { Run(Work); }
        }

        internal sealed class OperationResult : RtObject, INetworkOperatorTetheringOperationResult
        {
            private readonly TetheringOperationStatus FStatus;

            public OperationResult(TetheringOperationStatus Status) { FStatus = Status; }

            public int get_Status(out TetheringOperationStatus value) { value = FStatus; return 0; }
            public int get_AdditionalErrorMessage(out IntPtr value) { value = IntPtr.Zero; return WinRt.E_NOTIMPL; }
        }

        internal sealed class Operation : RtAsync, INetworkOperatorTetheringOperationResultAsyncOperation
        {
            private TetheringOperationStatus FResult;

            public Operation(Func<TetheringOperationStatus> Work) { Run(() => { FResult = Work(); return 0; }); }

            public int GetResults(out INetworkOperatorTetheringOperationResult results)
            {
                int Res = Results();
                results = Res == 0 ? new OperationResult(FResult) : null;
                return Res;
            }

            public int put_Completed(INetworkOperatorTetheringOperationResultAsyncOperationCompletedHandler handler) { return WinRt.E_NOTIMPL; }
            public int get_Completed(out INetworkOperatorTetheringOperationResultAsyncOperationCompletedHandler handler) { handler = null; return WinRt.E_NOTIMPL; }
        }

        #endregion

        #region Windows.Networking.NetworkOperators

        internal sealed class AccessPointConfiguration : RtObject,
            INetworkOperatorTetheringAccessPointConfiguration, INetworkOperatorTetheringAccessPointConfiguration2
        {
            public string Ssid;
            public string Passphrase;
            public TetheringWiFiBand Band;

            public int get_Ssid(out IntPtr value) { value = Rt.CreateHString(Ssid); return 0; }
            public int put_Ssid(IntPtr value) { Ssid = Rt.HStringToString(value); return 0; }
            public int get_Passphrase(out IntPtr value) { value = Rt.CreateHString(Passphrase); return 0; }
            public int put_Passphrase(IntPtr value) { Passphrase = Rt.HStringToString(value); return 0; }
            public int get_Band(out TetheringWiFiBand value) { value = Band; return 0; }
            public int put_Band(TetheringWiFiBand value) { Band = value; return 0; }

            public int IsBandSupported(TetheringWiFiBand band, out bool result)
            {
                lock (World.Lock)
                    result = Machine.Supports(band);
                return 0;
            }

            public int IsBandSupportedAsync(TetheringWiFiBand band, out IBooleanAsyncOperation operation) { operation = null; return WinRt.E_NOTIMPL; }
        }

        internal sealed class Client : RtObject, INetworkOperatorTetheringClient
        {
            private readonly Peer FPeer;

            public Client(Peer Peer) { FPeer = Peer; }

            public int get_MacAddress(out IntPtr value) { value = Rt.CreateHString(FPeer.Mac); return 0; }

            public int get_HostNames(out IHostNameVectorView value)
            {
                value = new RtList(FPeer.HostNames.Select(n => new WiFiDirect.HostName(n)).ToArray());
                return 0;
            }
        }

        // The manager of the machine's hotspot; the client manager is on the same object.
        internal sealed class Manager : RtObject, INetworkOperatorTetheringManager, INetworkOperatorTetheringClientManager
        {
            public int get_MaxClientCount(out uint value) { value = Machine.MaxClients; return 0; }

            public int get_ClientCount(out uint value)
            {
                lock (World.Lock)
                    value = (uint)Machine.Clients.Count;
                return 0;
            }

            public int get_TetheringOperationalState(out TetheringOperationalState value)
            {
                lock (World.Lock)
                    value = Machine.State;
                return 0;
            }

            // A copy: edits reach the hotspot only through ConfigureAccessPointAsync.
            public int GetCurrentAccessPointConfiguration(out INetworkOperatorTetheringAccessPointConfiguration configuration)
            {
                lock (World.Lock)
                {
                    Hotspot H = Machine;
                    configuration = new AccessPointConfiguration { Ssid = H.Ssid, Passphrase = H.Passphrase, Band = H.Band };
                }
                return 0;
            }

            // Windows refuses an SSID of more than 32 bytes, a WPA2 passphrase outside 8..63
            // characters and a band the adapter does not have.
            public int ConfigureAccessPointAsync(INetworkOperatorTetheringAccessPointConfiguration configuration, out IAsyncAction asyncInfo)
            {
                asyncInfo = null;
                AccessPointConfiguration Config = configuration as AccessPointConfiguration;
                if (Config == null)
                    return WinRt.E_INVALIDARG;
                string Ssid = Config.Ssid, Passphrase = Config.Passphrase;
                TetheringWiFiBand Band = Config.Band;

                asyncInfo = new Action(() =>
                {
                    lock (World.Lock)
                    {
                        Hotspot H = Machine;
                        int Bytes = Encoding.UTF8.GetByteCount(Ssid);
                        if (Bytes == 0 || Bytes > tordeVo.Api.Wlan.DOT11_SSID_MAX_LENGTH || Passphrase.Length < 8 || Passphrase.Length > 63 || !H.Supports(Band))
                            return WinRt.E_INVALIDARG;
                        H.Ssid = Ssid;
                        H.Passphrase = Passphrase;
                        H.Band = Band;
                    }
                    return 0;
                });
                return 0;
            }

            // The clients of the world join as the hotspot comes on, up to the most it takes.
            public int StartTetheringAsync(out INetworkOperatorTetheringOperationResultAsyncOperation asyncInfo)
            {
                return Switch(TetheringOperationalState.TetheringOperationalState_On, out asyncInfo);
            }

            public int StopTetheringAsync(out INetworkOperatorTetheringOperationResultAsyncOperation asyncInfo)
            {
                return Switch(TetheringOperationalState.TetheringOperationalState_Off, out asyncInfo);
            }

            /// <summary>
            /// Start and stop always end with Success here, and the world's clients join at once
            /// without any check of the internet profile or the Wi-Fi adapter. On Windows these
            /// operations can end with other TetheringOperationStatus values.
            /// </summary>
            private int Switch(TetheringOperationalState Target, out INetworkOperatorTetheringOperationResultAsyncOperation asyncInfo)
            {
                lock (World.Lock)
                    Machine.State = TetheringOperationalState.TetheringOperationalState_InTransition;
                asyncInfo = new Operation(() =>
                {
                    lock (World.Lock)
                    {
                        Hotspot H = Machine;
                        H.Clients.Clear();
                        if (Target == TetheringOperationalState.TetheringOperationalState_On)
                            H.Clients.AddRange(H.Peers.Take((int)H.MaxClients));
                        H.State = Target;
                    }
                    return TetheringOperationStatus.TetheringOperationStatus_Success;
                });
                return 0;
            }

            public int GetTetheringClients(out INetworkOperatorTetheringClientVectorView value)
            {
                lock (World.Lock)
                    value = new RtList(Machine.Clients.Select(p => new Client(p)).ToArray());
                return 0;
            }
        }

        // The activation factory of NetworkOperatorTetheringManager.
        internal sealed class ManagerStatics : RtObject,
            INetworkOperatorTetheringManagerStatics2, INetworkOperatorTetheringManagerStatics4
        {
            // The hotspot needs a Wi-Fi adapter: without one Windows answers "element not found".
            public int CreateFromConnectionProfile(IConnectionProfile profile, out INetworkOperatorTetheringManager ppManager)
            {
                // Only a null profile or a machine with no Wi-Fi interface is refused here, and
                // the profile's contents are never read. Windows builds the manager for the
                // connection that the given profile describes.
                ppManager = null;
                if (profile == null)
                    return WinRt.E_POINTER;
                if (WlanApi.Machine.Interfaces.Count == 0)
                    return WinRt.E_ELEMENT_NOT_FOUND;
                ppManager = new Manager();
                return 0;
            }

            public int IsNoConnectionsTimeoutEnabled(out bool result)
            {
                lock (World.Lock)
                    result = Machine.NoConnectionsTimeout;
                return 0;
            }

            public int EnableNoConnectionsTimeout() { return SetTimeout(true); }
            public int DisableNoConnectionsTimeout() { return SetTimeout(false); }

            /// <summary>
            /// This stub only stores the flag, so State is never switched off later when no client
            /// is connected. On Windows, enabling the timeout lets the hotspot turn itself off
            /// after a period with no connected clients.
            /// </summary>
            private static int SetTimeout(bool Enabled)
            {
                lock (World.Lock)
                    Machine.NoConnectionsTimeout = Enabled;
                return 0;
            }

            public int GetTetheringCapabilityFromConnectionProfile(IConnectionProfile profile, out TetheringCapability result) { result = default; return WinRt.E_NOTIMPL; }
            public int EnableNoConnectionsTimeoutAsync(out IAsyncAction operation) { operation = null; return WinRt.E_NOTIMPL; }
            public int DisableNoConnectionsTimeoutAsync(out IAsyncAction operation) { operation = null; return WinRt.E_NOTIMPL; }
        }

        #endregion
    }
}
