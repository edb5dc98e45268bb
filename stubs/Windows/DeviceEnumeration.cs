// Stand-in for Windows.Devices.Enumeration over the devices of the world ("wifiDirect" part, see
// WiFiDirect.cs): DeviceInformation (statics: CreateFromIdAsync, FindAllAsync,
// CreateWatcherAqsFilter), the device watcher, pairing state, unpairing and the custom pairing
// ceremony. The watcher and the ceremony call the library's handlers from their own threads.
using System;
using System.Linq;
using System.Threading;
using wclCommon.Api.Win;

namespace Windows
{
    internal static class DeviceEnumeration
    {
        internal sealed class Statics : RtObject, Rt.IDeviceInformationStatics
        {
            public int CreateFromIdAsync(IntPtr deviceId, out Rt.IDeviceInformationAsyncOperation asyncOp)
            {
                string Id = Rt.HStringToString(deviceId);
                InformationOperation Op = new InformationOperation();
                Op.Start(Id);
                asyncOp = Op;
                return 0;
            }

            // Every device of the machine: its other devices and the Wi-Fi Direct peers it is
            // paired with (a peer has a device node only once paired), by interface id.
            public int FindAllAsync(out Rt.IDeviceInformationCollectionAsyncOperation asyncOp)
            {
                CollectionOperation Op = new CollectionOperation();
                Op.Start();
                asyncOp = Op;
                return 0;
            }

            public int CreateWatcherAqsFilter(IntPtr aqsFilter, out Rt.IDeviceWatcher watcher)
            {
                watcher = new Watcher(Rt.HStringToString(aqsFilter));
                return 0;
            }
        }

        internal sealed class Information : RtObject, Rt.IDeviceInformation, Rt.IDeviceInformation2
        {
            private readonly WiFiDirect.Peer FPeer;
            private readonly string FId;

            public Information(WiFiDirect.Peer Peer, string Id)
            {
                FPeer = Peer;
                FId = Id;
            }

            public Information(WiFiDirect.Peer Peer) : this(Peer, Peer.Id)
            {
            }

            public int get_Id(out IntPtr value)
            {
                value = Rt.CreateHString(FId);
                return 0;
            }

            public int get_Name(out IntPtr value)
            {
                value = Rt.CreateHString(FPeer.Name);
                return 0;
            }

            public int get_Pairing(out Rt.IDeviceInformationPairing value)
            {
                value = new Pairing(FPeer);
                return 0;
            }
        }

        internal sealed class InformationOperation : RtAsync, Rt.IDeviceInformationAsyncOperation
        {
            private Information FResult;

            public void Start(string Id)
            {
                Run(() =>
                {
                    WiFiDirect.Peer Peer;
                    lock (World.Lock)
                        Peer = WiFiDirect.Find(Id);
                    if (Peer == null)
                        return WinRt.E_ELEMENT_NOT_FOUND;
                    FResult = new Information(Peer);
                    return 0;
                });
            }

            public int GetResults(out Rt.IDeviceInformation results)
            {
                int Res = Results();
                results = Res == 0 ? FResult : null;
                return Res;
            }
        }

        internal sealed class CollectionOperation : RtAsync, Rt.IDeviceInformationCollectionAsyncOperation
        {
            private RtList FResult;

            public void Start()
            {
                Run(() =>
                {
                    lock (World.Lock)
                        FResult = new RtList(WiFiDirect.Machine.Peers.Where(p => !p.Wfd || p.Paired)
                            .Select(p => new Information(p, p.Wfd ? p.InterfaceId : p.Id)).ToArray());
                    return 0;
                });
            }

            public int GetResults(out Rt.IDeviceInformationVectorView results)
            {
                int Res = Results();
                results = Res == 0 ? FResult : null;
                return Res;
            }
        }

        // Lists the Wi-Fi Direct peers in range when its filter is the association endpoint
        // selector of WiFiDirectDevice (nothing for another filter), after the time a discovery
        // takes; then reports the enumeration completed. Stop ends it and reports Stopped.
        internal sealed class Watcher : RtObject, Rt.IDeviceWatcher
        {
            /// <summary>
            /// The statuses here have no Aborted, and the watcher has no Updated or Removed events.
            /// After EnumerationCompleted it reports no further changes, whereas the WinRT
            /// DeviceWatcher keeps reporting additions, updates and removals until it is stopped.
            /// </summary>
            private enum Status { Created, Started, EnumerationCompleted, Stopping, Stopped }

            private readonly string FFilter;
            private readonly RtEvent<Rt.IDeviceInformationEventHandler> FAdded = new RtEvent<Rt.IDeviceInformationEventHandler>();
            private readonly RtEvent<Rt.IDeviceWatcherEventHandler> FCompleted = new RtEvent<Rt.IDeviceWatcherEventHandler>();
            private readonly RtEvent<Rt.IDeviceWatcherEventHandler> FStopped = new RtEvent<Rt.IDeviceWatcherEventHandler>();
            private Status FStatus = Status.Created;
            private ManualResetEventSlim FStop;
            private Thread FThread;

            public Watcher(string Filter)
            {
                FFilter = Filter;
            }

            public int add_Added(Rt.IDeviceInformationEventHandler handler, out Rt.EventRegistrationToken token)
            {
                return FAdded.Add(handler, out token);
            }

            public int remove_Added(Rt.EventRegistrationToken token)
            {
                return FAdded.Remove(token);
            }

            public int add_EnumerationCompleted(Rt.IDeviceWatcherEventHandler handler, out Rt.EventRegistrationToken token)
            {
                return FCompleted.Add(handler, out token);
            }

            public int remove_EnumerationCompleted(Rt.EventRegistrationToken token)
            {
                return FCompleted.Remove(token);
            }

            public int add_Stopped(Rt.IDeviceWatcherEventHandler handler, out Rt.EventRegistrationToken token)
            {
                return FStopped.Add(handler, out token);
            }

            public int remove_Stopped(Rt.EventRegistrationToken token)
            {
                return FStopped.Remove(token);
            }

            public int Start()
            {
                lock (this)
                {
                    if (FStatus != Status.Created && FStatus != Status.Stopped)
                        return WinRt.E_ILLEGAL_METHOD_CALL;
                    FStatus = Status.Started;
                    FStop = new ManualResetEventSlim(false);
                    FThread = new Thread(Enumerate) { IsBackground = true, Name = "DeviceWatcher" };
                    FThread.Start(FStop);
                }
                return 0;
            }

            public int Stop()
            {
                Thread Enumerator;
                lock (this)
                {
                    if (FStatus != Status.Started && FStatus != Status.EnumerationCompleted)
                        return WinRt.E_ILLEGAL_METHOD_CALL;
                    FStatus = Status.Stopping;
                    FStop.Set();
                    Enumerator = FThread;
                }
                WinRt.Background(() =>
                {
                    Enumerator.Join();
                    lock (this)
                        FStatus = Status.Stopped;
                    foreach (Rt.IDeviceWatcherEventHandler Handler in FStopped.Handlers)
                        Handler.Invoke(this, null);
                });
                return 0;
            }

            private void Enumerate(object State)
            {
                ManualResetEventSlim Stop = (ManualResetEventSlim)State;
                WiFiDirect.Peer[] Found;
                int Time;
                lock (World.Lock)
                {
                    Time = WiFiDirect.Machine.DiscoveryMs;
                    // Any filter string other than that exact selector finds nothing in this stub.
                    // WinRT evaluates the AQS query itself, so a filter written differently but
                    // meaning the same would still find devices there.
                    Found = FFilter != WiFiDirect.AssociationEndpointSelector ? new WiFiDirect.Peer[0] :
                        WiFiDirect.Machine.Peers.Where(p => p.Wfd && p.InRange).ToArray();
                }
                if (Stop.Wait(Time))
                    return;
                foreach (WiFiDirect.Peer Peer in Found)
                {
                    if (Stop.IsSet)
                        return;
                    foreach (Rt.IDeviceInformationEventHandler Handler in FAdded.Handlers)
                        Handler.Invoke(this, new Information(Peer));
                }
                lock (this)
                {
                    if (Stop.IsSet)
                        return;
                    FStatus = Status.EnumerationCompleted;
                }
                foreach (Rt.IDeviceWatcherEventHandler Handler in FCompleted.Handlers)
                    Handler.Invoke(this, null);
            }
        }

        internal sealed class Pairing : RtObject, Rt.IDeviceInformationPairing, Rt.IDeviceInformationPairing2
        {
            private readonly WiFiDirect.Peer FPeer;
            private CustomPairing FCustom;

            public Pairing(WiFiDirect.Peer Peer)
            {
                FPeer = Peer;
            }

            public int get_IsPaired(out bool value)
            {
                lock (World.Lock)
                    value = FPeer.Paired;
                return 0;
            }

            public int get_Custom(out Rt.IDeviceInformationCustomPairing value)
            {
                lock (this)
                {
                    if (FCustom == null)
                        FCustom = new CustomPairing(FPeer);
                    value = FCustom;
                }
                return 0;
            }

            /// <summary>
            /// Unpairing always succeeds here and clears Paired even for a peer that was not
            /// paired, and no result status is produced. WinRT gives a DeviceUnpairingResult whose
            /// status is AlreadyUnpaired in that case.
            /// </summary>
            public int UnpairAsync(out Rt.IDeviceUnpairingResultAsyncOperation result)
            {
                UnpairingOperation Op = new UnpairingOperation();
                Op.Start(FPeer);
                result = Op;
                return 0;
            }
        }

        internal sealed class UnpairingOperation : RtAsync, Rt.IDeviceUnpairingResultAsyncOperation
        {
            public void Start(WiFiDirect.Peer Peer)
            {
                Run(() =>
                {
                    lock (World.Lock)
                        Peer.Paired = false;
                    return 0;
                });
            }
        }

        // The pairing ceremony with a peer: the ceremony is the first kind the peer supports (in
        // its own order) among those offered; the library's handler is asked on the ceremony's
        // thread and must accept (with the peer's PIN for ProvidePin).
        internal sealed class CustomPairing : RtObject, Rt.IDeviceInformationCustomPairing
        {
            private readonly WiFiDirect.Peer FPeer;
            private readonly RtEvent<Rt.IDevicePairingRequestedEventHandler> FRequested = new RtEvent<Rt.IDevicePairingRequestedEventHandler>();

            public CustomPairing(WiFiDirect.Peer Peer)
            {
                FPeer = Peer;
            }

            /// <summary>
            /// This stub ignores minProtectionLevel and devicePairingSettings, so a pairing never
            /// fails for its protection level. WinRT can end such a pairing with
            /// ProtectionLevelCouldNotBeMet.
            /// </summary>
            public int PairWithProtectionLevelAndSettingsAsync(Rt.DevicePairingKinds pairingKindsSupported, Rt.DevicePairingProtectionLevel minProtectionLevel,
                Rt.IDevicePairingSettings devicePairingSettings, out Rt.IDevicePairingResultAsyncOperation result)
            {
                PairingOperation Op = new PairingOperation();
                Op.Start(() => Ceremony(pairingKindsSupported));
                result = Op;
                return 0;
            }

            public int add_PairingRequested(Rt.IDevicePairingRequestedEventHandler handler, out Rt.EventRegistrationToken token)
            {
                return FRequested.Add(handler, out token);
            }

            public int remove_PairingRequested(Rt.EventRegistrationToken token)
            {
                return FRequested.Remove(token);
            }

            private Rt.DevicePairingResultStatus Ceremony(Rt.DevicePairingKinds Offered)
            {
                Rt.DevicePairingKinds Kind;
                string Pin;
                lock (World.Lock)
                {
                    // A peer out of range never answers.
                    if (!FPeer.Wfd || !FPeer.InRange)
                        return Rt.DevicePairingResultStatus.DevicePairingResultStatus_AuthenticationTimeout;
                    if (FPeer.Paired)
                        return Rt.DevicePairingResultStatus.DevicePairingResultStatus_AlreadyPaired;
                    Kind = FPeer.Kinds.FirstOrDefault(k => (Offered & k) != 0);
                    Pin = FPeer.Pin;
                }
                if (Kind == Rt.DevicePairingKinds.None)
                    return Rt.DevicePairingResultStatus.DevicePairingResultStatus_NoSupportedProfiles;
                Rt.IDevicePairingRequestedEventHandler[] Handlers = FRequested.Handlers;
                if (Handlers.Length == 0)
                    return Rt.DevicePairingResultStatus.DevicePairingResultStatus_RequiredHandlerNotRegistered;

                // DisplayPin: this machine shows the PIN and the peer's user types it in.
                RequestedArgs Args = new RequestedArgs(FPeer, Kind, Kind == Rt.DevicePairingKinds.DisplayPin ? Pin : "");
                foreach (Rt.IDevicePairingRequestedEventHandler Handler in Handlers)
                    Handler.Invoke(this, Args);
                string Accepted = Args.Answer();

                if (Accepted == null)
                    return Rt.DevicePairingResultStatus.DevicePairingResultStatus_RejectedByHandler;
                if (Kind == Rt.DevicePairingKinds.ProvidePin && Accepted != Pin)
                    return Rt.DevicePairingResultStatus.DevicePairingResultStatus_AuthenticationFailure;
                lock (World.Lock)
                    FPeer.Paired = true;
                return Rt.DevicePairingResultStatus.DevicePairingResultStatus_Paired;
            }
        }

        internal sealed class RequestedArgs : RtObject, Rt.IDevicePairingRequestedEventArgs
        {
            private readonly WiFiDirect.Peer FPeer;
            private readonly Rt.DevicePairingKinds FKind;
            private readonly string FPin;
            private readonly ManualResetEventSlim FCompleted = new ManualResetEventSlim(true);
            private string FAccepted;

            public RequestedArgs(WiFiDirect.Peer Peer, Rt.DevicePairingKinds Kind, string Pin)
            {
                FPeer = Peer;
                FKind = Kind;
                FPin = Pin;
            }

            // The answer once every deferral completed: the accepted PIN ("" for an accept without
            // one), or null when the request was not accepted.
            public string Answer()
            {
                FCompleted.Wait();
                lock (this)
                    return FAccepted;
            }

            public int get_DeviceInformation(out Rt.IDeviceInformation value)
            {
                value = new Information(FPeer);
                return 0;
            }

            public int get_PairingKind(out Rt.DevicePairingKinds value)
            {
                value = FKind;
                return 0;
            }

            public int get_Pin(out IntPtr value)
            {
                value = Rt.CreateHString(FPin);
                return 0;
            }

            public int Accept()
            {
                lock (this)
                    FAccepted = "";
                return 0;
            }

            public int AcceptWithPin(IntPtr pin)
            {
                lock (this)
                    FAccepted = Rt.HStringToString(pin);
                return 0;
            }

            public int GetDeferral(out Rt.IDeferral result)
            {
                FCompleted.Reset();
                result = new Deferral(FCompleted);
                return 0;
            }
        }

        internal sealed class Deferral : RtObject, Rt.IDeferral
        {
            private readonly ManualResetEventSlim FCompleted;

            public Deferral(ManualResetEventSlim Completed)
            {
                FCompleted = Completed;
            }

            public int Complete()
            {
                FCompleted.Set();
                return 0;
            }
        }

        internal sealed class PairingResult : RtObject, Rt.IDevicePairingResult
        {
            private readonly Rt.DevicePairingResultStatus FStatus;

            public PairingResult(Rt.DevicePairingResultStatus Status)
            {
                FStatus = Status;
            }

            public int get_Status(out Rt.DevicePairingResultStatus status)
            {
                status = FStatus;
                return 0;
            }
        }

        internal sealed class PairingOperation : RtAsync, Rt.IDevicePairingResultAsyncOperation
        {
            private PairingResult FResult;

            public void Start(Func<Rt.DevicePairingResultStatus> Ceremony)
            {
                Run(() =>
                {
                    FResult = new PairingResult(Ceremony());
                    return 0;
                });
            }

            public int GetResults(out Rt.IDevicePairingResult results)
            {
                int Res = Results();
                results = Res == 0 ? FResult : null;
                return Res;
            }
        }
    }
}
