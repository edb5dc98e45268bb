// Stand-in for Windows.Devices.WiFiDirect over the Wi-Fi Direct peers of the world ("wifiDirect"
// part): WiFiDirectDevice (statics: selectors, FromIdAsync; the connected device with its status,
// its endpoint pairs and the peer's side dropping the link), WiFiDirectConnectionParameters,
// WiFiDirectAdvertisementPublisher with its advertisement and legacy settings, and
// WiFiDirectConnectionListener (the peers that ask to connect once advertising starts).
// A peer of the world: id, name, the pairing kinds it supports (in its order of preference), its
// PIN, whether it is paired and in range, the addresses of a connection with it, whether it asks
// to connect when advertising starts and after how many milliseconds it drops a connection.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using System.Threading;
using wclCommon.Api.Win;
using static tordeVo.Api.WinRtWfd;

namespace Windows
{
    internal static class WiFiDirect
    {
        // The interface class of Wi-Fi Direct devices and the protocol of their association
        // endpoints; the selectors are made of them.
        private const string InterfaceClass = "{439B20AF-8955-405B-99F0-A62AF0C68D43}";
        private const string ProtocolId = "{0407D24E-53DE-4C9A-9BA1-9CED54641188}";

        public const string DeviceInterfaceSelector = "System.Devices.InterfaceClassGuid:=\"" + InterfaceClass +
            "\" AND System.Devices.InterfaceEnabled:=System.StructuredQueryType.Boolean#True";
        public const string AssociationEndpointSelector = "System.Devices.Aep.ProtocolId:=\"" + ProtocolId +
            "\" AND System.Devices.Aep.IsPresent:=System.StructuredQueryType.Boolean#True";

        internal sealed class Peer
        {
            public string Id;
            public string Name;
            // False for the machine's other devices (listed by FindAllAsync only).
            public bool Wfd;
            public Rt.DevicePairingKinds[] Kinds;
            public string Pin;
            public bool Paired;
            public bool InRange;
            public bool RequestsConnection;
            public string LocalAddress;
            public string RemoteAddress;
            public int DropAfterMs;

            // The id of the device node a paired peer has.
            public string InterfaceId { get { return @"\\?\SWD#" + Id + "#" + InterfaceClass; } }
        }

        internal sealed class State
        {
            public readonly List<Peer> Peers = new List<Peer>();
            public readonly bool Radio;
            public readonly int DiscoveryMs;
            public readonly string Ssid;
            public readonly List<ConnectionListener> Listeners = new List<ConnectionListener>();
            // Peers that asked the running advertisement to connect; they may connect unpaired.
            public readonly HashSet<Peer> Requested = new HashSet<Peer>();

            public State()
            {
                JsonElement Part = World.Section("wifiDirect");
                Radio = !Part.TryGetProperty("radio", out JsonElement R) || R.GetBoolean();
                DiscoveryMs = Part.TryGetProperty("discoveryMs", out JsonElement D) ? D.GetInt32() : 0;
                Ssid = Part.TryGetProperty("ssid", out JsonElement S) ? S.GetString() : "";
                foreach (JsonElement P in WlanApi.Items(Part, "peers"))
                    Peers.Add(new Peer
                    {
                        Id = P.GetProperty("id").GetString(),
                        Name = P.GetProperty("name").GetString(),
                        Wfd = true,
                        Kinds = WlanApi.Items(P, "pairing").Select(k => Enum.Parse<Rt.DevicePairingKinds>(k.GetString(), true)).ToArray(),
                        Pin = Text(P, "pin"),
                        Paired = Flag(P, "paired", false),
                        InRange = Flag(P, "inRange", true),
                        RequestsConnection = Flag(P, "requestsConnection", false),
                        LocalAddress = Text(P, "localAddress"),
                        RemoteAddress = Text(P, "remoteAddress"),
                        DropAfterMs = P.TryGetProperty("dropAfterMs", out JsonElement Drop) ? Drop.GetInt32() : 0
                    });
                foreach (JsonElement O in WlanApi.Items(Part, "otherDevices"))
                    Peers.Add(new Peer { Id = O.GetProperty("id").GetString(), Name = O.GetProperty("name").GetString(), Kinds = new Rt.DevicePairingKinds[0], Pin = "" });
            }

            private static string Text(JsonElement E, string Name)
            {
                return E.TryGetProperty(Name, out JsonElement V) ? V.GetString() : "";
            }

            private static bool Flag(JsonElement E, string Name, bool Default)
            {
                return E.TryGetProperty(Name, out JsonElement V) ? V.GetBoolean() : Default;
            }
        }

        internal static State Machine { get { return World.Part(() => new State()); } }

        // Called under World.Lock.
        internal static Peer Find(string Id)
        {
            return Machine.Peers.FirstOrDefault(p => string.Equals(p.Id, Id, StringComparison.OrdinalIgnoreCase));
        }

        #region WiFiDirectDevice

        internal sealed class DeviceStatics : RtObject, IWiFiDirectDeviceStatics, IWiFiDirectDeviceStatics2
        {
            /// <summary>
            /// This overload gives no selector in this stub, unlike Windows, where
            /// GetDeviceSelector() returns an AQS string for Wi-Fi Direct device interfaces.
            /// </summary>
            public int GetDeviceSelector(out IntPtr deviceSelector) { deviceSelector = IntPtr.Zero; return WinRt.E_NOTIMPL; }

            public int GetDeviceSelector(WiFiDirectDeviceSelectorType type, out IntPtr result)
            {
                result = Rt.CreateHString(type == WiFiDirectDeviceSelectorType.WiFiDirectDeviceSelectorType_AssociationEndpoint ?
                    AssociationEndpointSelector : DeviceInterfaceSelector);
                return 0;
            }

            public int FromIdAsync(IntPtr deviceId, out IWiFiDirectDeviceAsyncOperation asyncOp)
            {
                DeviceOperation Op = new DeviceOperation();
                Op.Start(Rt.HStringToString(deviceId));
                asyncOp = Op;
                return 0;
            }

            /// <summary>
            /// The overload with connection parameters is not available in this stub, so a
            /// connection can only be made through the one-argument FromIdAsync. Windows connects
            /// with the given parameters.
            /// </summary>
            public int FromIdAsync(IntPtr deviceId, IWiFiDirectConnectionParameters connectionParameters, out IWiFiDirectDeviceAsyncOperation result) { result = null; return WinRt.E_NOTIMPL; }
        }

        // Connects to a peer in range that is paired or asked the running advertisement to
        // connect.
        internal sealed class DeviceOperation : RtAsync, IWiFiDirectDeviceAsyncOperation
        {
            private Device FResult;

            public void Start(string Id)
            {
                Run(() =>
                {
                    Peer Peer;
                    lock (World.Lock)
                    {
                        Peer = Find(Id);
                        if (Peer == null || !Peer.Wfd || !Peer.InRange)
                            return WinRt.E_ELEMENT_NOT_FOUND;
                        if (!Peer.Paired && !Machine.Requested.Contains(Peer))
                            return WinRt.E_ACCESSDENIED;
                    }
                    FResult = new Device(Peer);
                    return 0;
                });
            }

            /// <summary>
            /// Completion handlers cannot be set in this stub, unlike Windows, where put_Completed
            /// registers the handler that runs when the operation finishes.
            /// </summary>
            public int put_Completed(IWiFiDirectDeviceAsyncOperationCompletedHandler handler)
            {
                return WinRt.E_NOTIMPL;
            }

            public int get_Completed(out IWiFiDirectDeviceAsyncOperationCompletedHandler handler)
            {
                handler = null;
                return WinRt.E_NOTIMPL;
            }

            public int GetResults(out IWiFiDirectDevice results)
            {
                int Res = Results();
                results = Res == 0 ? FResult : null;
                return Res;
            }
        }

        internal sealed class Device : RtObject, IWiFiDirectDevice, Rt.IClosable
        {
            private readonly Peer FPeer;
            private readonly RtEvent<IWiFiDirectDeviceEventHandler> FStatusChanged = new RtEvent<IWiFiDirectDeviceEventHandler>();
            private WiFiDirectConnectionStatus FStatus = WiFiDirectConnectionStatus.WiFiDirectConnectionStatus_Connected;

            public Device(Peer Peer)
            {
                FPeer = Peer;
                int Drop;
                lock (World.Lock)
                    Drop = Peer.DropAfterMs;
                if (Drop > 0)
                    WinRt.Background(() =>
                    {
                        Thread.Sleep(Drop);
                        Dropped();
                    });
            }

            // The peer's side ends the link.
            private void Dropped()
            {
                lock (this)
                {
                    if (FStatus == WiFiDirectConnectionStatus.WiFiDirectConnectionStatus_Disconnected)
                        return;
                    FStatus = WiFiDirectConnectionStatus.WiFiDirectConnectionStatus_Disconnected;
                }
                foreach (IWiFiDirectDeviceEventHandler Handler in FStatusChanged.Handlers)
                    Handler.Invoke(this, null);
            }

            public int get_ConnectionStatus(out WiFiDirectConnectionStatus value)
            {
                lock (this)
                    value = FStatus;
                return 0;
            }

            public int get_DeviceId(out IntPtr value)
            {
                value = Rt.CreateHString(FPeer.Id);
                return 0;
            }

            public int add_ConnectionStatusChanged(IWiFiDirectDeviceEventHandler handler, out Rt.EventRegistrationToken token)
            {
                return FStatusChanged.Add(handler, out token);
            }

            public int remove_ConnectionStatusChanged(Rt.EventRegistrationToken token)
            {
                return FStatusChanged.Remove(token);
            }

            // One pair while connected, none after.
            public int GetConnectionEndpointPairs(out Rt.IEndpointPairVectorView value)
            {
                bool Connected;
                lock (this)
                    Connected = FStatus == WiFiDirectConnectionStatus.WiFiDirectConnectionStatus_Connected;
                value = new RtList(Connected ? new[] { new EndpointPair(FPeer.LocalAddress, FPeer.RemoteAddress) } : new EndpointPair[0]);
                return 0;
            }

            public int Close()
            {
                lock (this)
                    FStatus = WiFiDirectConnectionStatus.WiFiDirectConnectionStatus_Disconnected;
                FStatusChanged.Clear();
                return 0;
            }
        }

        internal sealed class HostName : RtObject, Rt.IHostName
        {
            private readonly string FName;

            public HostName(string Name)
            {
                FName = Name;
            }

            public int get_DisplayName(out IntPtr value)
            {
                value = Rt.CreateHString(FName);
                return 0;
            }

            public int get_CanonicalName(out IntPtr value)
            {
                value = Rt.CreateHString(FName);
                return 0;
            }
        }

        internal sealed class EndpointPair : RtObject, Rt.IEndpointPair
        {
            private readonly HostName FLocal;
            private readonly HostName FRemote;

            public EndpointPair(string Local, string Remote)
            {
                FLocal = new HostName(Local);
                FRemote = new HostName(Remote);
            }

            public int get_LocalHostName(out Rt.IHostName value)
            {
                value = FLocal;
                return 0;
            }

            public int get_RemoteHostName(out Rt.IHostName value)
            {
                value = FRemote;
                return 0;
            }
        }

        #endregion

        #region WiFiDirectConnectionParameters

        // The parameters are taken; nothing of the stand-in reads them back.
        internal sealed class ConnectionParameters : RtObject, IWiFiDirectConnectionParameters, IWiFiDirectConnectionParameters2, Rt.IDevicePairingSettings
        {
            public int get_GroupOwnerIntent(out short value) { value = 0; return WinRt.E_NOTIMPL; }

            // The intent of a group owner negotiation is 0..15.
            public int put_GroupOwnerIntent(short value)
            {
                return value < 0 || value > 15 ? WinRt.E_INVALIDARG : 0;
            }

            /// <summary>
            /// Windows returns a vector that the caller fills with configuration methods in order
            /// of preference. This stub has no such vector to fill.
            /// </summary>
            public int get_PreferenceOrderedConfigurationMethods(out IWiFiDirectConfigurationMethodVector value)
            {
                value = null;
                return WinRt.E_NOTIMPL;
            }

            public int get_PreferredPairingProcedure(out WiFiDirectPairingProcedure value) { value = default; return WinRt.E_NOTIMPL; }

            public int put_PreferredPairingProcedure(WiFiDirectPairingProcedure value)
            {
                return 0;
            }
        }

        #endregion

        #region Advertising

        internal sealed class LegacySettings : RtObject, IWiFiDirectLegacySettings
        {
            private bool FEnabled;
            private string FSsid;
            private Rt.IPasswordCredential FPassphrase;

            public LegacySettings(string Ssid)
            {
                FSsid = Ssid;
            }

            public int get_IsEnabled(out bool value)
            {
                lock (this)
                    value = FEnabled;
                return 0;
            }

            public int put_IsEnabled(bool value)
            {
                lock (this)
                    FEnabled = value;
                return 0;
            }

            public int get_Ssid(out IntPtr value)
            {
                lock (this)
                    value = Rt.CreateHString(FSsid);
                return 0;
            }

            public int put_Ssid(IntPtr value)
            {
                lock (this)
                    FSsid = Rt.HStringToString(value);
                return 0;
            }

            // The credential itself, so a password written to it later applies.
            public int get_Passphrase(out Rt.IPasswordCredential value)
            {
                lock (this)
                    value = FPassphrase;
                return 0;
            }

            public int put_Passphrase(Rt.IPasswordCredential value)
            {
                lock (this)
                    FPassphrase = value;
                return 0;
            }
        }

        internal sealed class Advertisement : RtObject, IWiFiDirectAdvertisement
        {
            private readonly LegacySettings FLegacy;
            private WiFiDirectAdvertisementListenStateDiscoverability FDiscoverability = WiFiDirectAdvertisementListenStateDiscoverability.WiFiDirectAdvertisementListenStateDiscoverability_Normal;
            private bool FAutonomousGroupOwner;

            public Advertisement(string Ssid)
            {
                FLegacy = new LegacySettings(Ssid);
            }

            /// <summary>
            /// Information elements can be neither read nor set in this stub, unlike Windows, where
            /// they are carried in the advertisement.
            /// </summary>
            public int get_InformationElements(out IWiFiDirectInformationElementVector value)
            {
                value = null;
                return WinRt.E_NOTIMPL;
            }

            public int put_InformationElements(IWiFiDirectInformationElementVector value)
            {
                return WinRt.E_NOTIMPL;
            }

            public int get_ListenStateDiscoverability(out WiFiDirectAdvertisementListenStateDiscoverability value)
            {
                lock (this)
                    value = FDiscoverability;
                return 0;
            }

            public int put_ListenStateDiscoverability(WiFiDirectAdvertisementListenStateDiscoverability value)
            {
                lock (this)
                    FDiscoverability = value;
                return 0;
            }

            public int get_IsAutonomousGroupOwnerEnabled(out bool value)
            {
                lock (this)
                    value = FAutonomousGroupOwner;
                return 0;
            }

            public int put_IsAutonomousGroupOwnerEnabled(bool value)
            {
                lock (this)
                    FAutonomousGroupOwner = value;
                return 0;
            }

            public int get_LegacySettings(out IWiFiDirectLegacySettings value)
            {
                value = FLegacy;
                return 0;
            }
        }

        internal sealed class StatusChangedArgs : RtObject, IWiFiDirectAdvertisementPublisherStatusChangedEventArgs
        {
            private readonly WiFiDirectAdvertisementPublisherStatus FStatus;
            private readonly WiFiDirectError FError;

            public StatusChangedArgs(WiFiDirectAdvertisementPublisherStatus Status, WiFiDirectError Error)
            {
                FStatus = Status;
                FError = Error;
            }

            public int get_Status(out WiFiDirectAdvertisementPublisherStatus value)
            {
                value = FStatus;
                return 0;
            }

            public int get_Error(out WiFiDirectError value)
            {
                value = FError;
                return 0;
            }
        }

        // Start reports Started (Aborted when the machine has no Wi-Fi Direct radio), then the
        // peers in range that want to connect ask every connection listener; Stop reports Stopped.
        // Both run on the stand-in's thread, one change at a time.
        internal sealed class Publisher : RtObject, IWiFiDirectAdvertisementPublisher
        {
            private readonly object FChanges = new object();
            private readonly Advertisement FAdvertisement;
            private readonly RtEvent<IWiFiDirectAdvertisementPublisherStatusChangedEventHandler> FStatusChanged =
                new RtEvent<IWiFiDirectAdvertisementPublisherStatusChangedEventHandler>();
            private WiFiDirectAdvertisementPublisherStatus FStatus = WiFiDirectAdvertisementPublisherStatus.WiFiDirectAdvertisementPublisherStatus_Created;

            public Publisher()
            {
                lock (World.Lock)
                    FAdvertisement = new Advertisement(Machine.Ssid);
            }

            public int get_Advertisement(out IWiFiDirectAdvertisement value)
            {
                value = FAdvertisement;
                return 0;
            }

            /// <summary>
            /// The status is kept in the private Status property but is not returned through this
            /// getter. On Windows, the Status property reports the publisher's current status.
            /// </summary>
            public int get_Status(out WiFiDirectAdvertisementPublisherStatus value) { value = default; return WinRt.E_NOTIMPL; }

            public int add_StatusChanged(IWiFiDirectAdvertisementPublisherStatusChangedEventHandler handler, out Rt.EventRegistrationToken token)
            {
                return FStatusChanged.Add(handler, out token);
            }

            public int remove_StatusChanged(Rt.EventRegistrationToken token)
            {
                return FStatusChanged.Remove(token);
            }

            public int Start()
            {
                WinRt.Background(() =>
                {
                    lock (FChanges)
                    {
                        if (Status == WiFiDirectAdvertisementPublisherStatus.WiFiDirectAdvertisementPublisherStatus_Started)
                            return;
                        Peer[] Requesting;
                        lock (World.Lock)
                        {
                            if (!Machine.Radio)
                                Requesting = null;
                            else
                            {
                                Requesting = Machine.Peers.Where(p => p.Wfd && p.InRange && p.RequestsConnection).ToArray();
                                Machine.Requested.UnionWith(Requesting);
                            }
                        }
                        if (Requesting == null)
                        {
                            Change(WiFiDirectAdvertisementPublisherStatus.WiFiDirectAdvertisementPublisherStatus_Aborted, WiFiDirectError.WiFiDirectError_RadioNotAvailable);
                            return;
                        }
                        Change(WiFiDirectAdvertisementPublisherStatus.WiFiDirectAdvertisementPublisherStatus_Started, WiFiDirectError.WiFiDirectError_Success);

                        ConnectionListener[] Listeners;
                        lock (World.Lock)
                            Listeners = Machine.Listeners.ToArray();
                        foreach (Peer Peer in Requesting)
                            foreach (ConnectionListener Listener in Listeners)
                                Listener.Request(Peer);
                    }
                });
                return 0;
            }

            public int Stop()
            {
                WinRt.Background(() =>
                {
                    lock (FChanges)
                    {
                        if (Status != WiFiDirectAdvertisementPublisherStatus.WiFiDirectAdvertisementPublisherStatus_Started)
                            return;
                        lock (World.Lock)
                            Machine.Requested.Clear();
                        Change(WiFiDirectAdvertisementPublisherStatus.WiFiDirectAdvertisementPublisherStatus_Stopped, WiFiDirectError.WiFiDirectError_Success);
                    }
                });
                return 0;
            }

            private WiFiDirectAdvertisementPublisherStatus Status
            {
                get { lock (this) return FStatus; }
            }

            private void Change(WiFiDirectAdvertisementPublisherStatus Status, WiFiDirectError Error)
            {
                lock (this)
                    FStatus = Status;
                StatusChangedArgs Args = new StatusChangedArgs(Status, Error);
                foreach (IWiFiDirectAdvertisementPublisherStatusChangedEventHandler Handler in FStatusChanged.Handlers)
                    Handler.Invoke(this, Args);
            }
        }

        internal sealed class ConnectionListener : RtObject, IWiFiDirectConnectionListener
        {
            private readonly RtEvent<IWiFiDirectConnectionRequestedEventHandler> FRequested = new RtEvent<IWiFiDirectConnectionRequestedEventHandler>();

            // The listener hears requests while it has a handler.
            public int add_ConnectionRequested(IWiFiDirectConnectionRequestedEventHandler handler, out Rt.EventRegistrationToken token)
            {
                int Res = FRequested.Add(handler, out token);
                lock (World.Lock)
                {
                    if (Res == 0 && !Machine.Listeners.Contains(this))
                        Machine.Listeners.Add(this);
                }
                return Res;
            }

            public int remove_ConnectionRequested(Rt.EventRegistrationToken token)
            {
                FRequested.Remove(token);
                lock (World.Lock)
                {
                    if (FRequested.Empty)
                        Machine.Listeners.Remove(this);
                }
                return 0;
            }

            public void Request(Peer Peer)
            {
                foreach (IWiFiDirectConnectionRequestedEventHandler Handler in FRequested.Handlers)
                    Handler.Invoke(this, new ConnectionRequestedArgs(new ConnectionRequest(Peer)));
            }
        }

        internal sealed class ConnectionRequestedArgs : RtObject, IWiFiDirectConnectionRequestedEventArgs
        {
            private readonly ConnectionRequest FRequest;

            public ConnectionRequestedArgs(ConnectionRequest Request)
            {
                FRequest = Request;
            }

            public int GetConnectionRequest(out IWiFiDirectConnectionRequest result)
            {
                result = FRequest;
                return 0;
            }
        }

        internal sealed class ConnectionRequest : RtObject, IWiFiDirectConnectionRequest, Rt.IClosable
        {
            private readonly Peer FPeer;

            public ConnectionRequest(Peer Peer)
            {
                FPeer = Peer;
            }

            public int get_DeviceInformation(out Rt.IDeviceInformation value)
            {
                value = new DeviceEnumeration.Information(FPeer);
                return 0;
            }

            public int Close()
            {
                return 0;
            }
        }

        #endregion
    }
}
