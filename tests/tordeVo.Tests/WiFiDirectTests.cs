/*
 * Exercises the Wi-Fi Direct watcher, client and advertiser against a simulated Windows world
 * loaded from JSON. The tests check return codes, the order in which events fire and the state
 * left behind. Because pairing and unpairing change that world, every test reloads the default in
 * the constructor and Dispose, and the World collection keeps these tests from running in
 * parallel. Client tests share the Caller helper, which records each handler call in a locked log
 * so whole sequences can be compared as lists. Asynchronous results are awaited with five-second
 * timeouts, so a missing event fails an assertion instead of hanging.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using System.Threading.Tasks;
using tordeVo;
using wclCommon;
using Xunit;

namespace tordeVo.Tests
{
    // Wi-Fi Direct against the peers of the default world (stubs/Windows/world.json, "wifiDirect").
    [Collection("World")]
    public class WiFiDirectTests : IDisposable
    {
        /// <summary>
        /// These are device ids as the watcher reports them. Expected strings are built by joining
        /// them with peer names, so they must match the world file exactly.
        /// </summary>
        private const string Tv = "WiFiDirect#02:1a:7d:4e:50:01";          // unpaired, ProvidePin first, PIN 38271946
        private const string Printer = "WiFiDirect#02:1a:7d:4e:50:02";     // paired, drops the link
        private const string Phone = "WiFiDirect#02:1a:7d:4e:50:03";       // paired, asks to connect
        private const string Tablet = "WiFiDirect#02:1a:7d:4e:50:04";      // paired, out of range
        private const string Laptop = "WiFiDirect#02:1a:7d:4e:50:05";      // asks to connect

        /// <summary>
        /// Resolved against the test output directory, so world.json has to be copied next to the
        /// test assembly.
        /// </summary>
        private static readonly string DefaultWorld = Path.Combine(AppContext.BaseDirectory, "world.json");

        // Pairing changes the world: every test starts from the default one.
        public WiFiDirectTests()
        {
            Windows.World.Load(DefaultWorld);
        }

        /// <summary>
        /// Reloading here as well restores the default world for the next test, even when this test
        /// loaded a temporary world.
        /// </summary>
        public void Dispose()
        {
            Windows.World.Load(DefaultWorld);
        }

        [Fact]
        public void DiscoverFindsPeersInRangeAndTerminateStops()
        {
            var Watcher = new tordeVoDirectDeviceWatcher();
            var Found = new List<string>();
            var Started = new ManualResetEventSlim();
            var Completed = new ManualResetEventSlim();
            int Error = -1;
            // Handlers are attached before Discover is called, because the start event is only
            // checked as already set once completion arrives.
            Watcher.OnDiscoveringStarted += (s, e) => Started.Set();
            // The lock guards the list because the found event may be raised on another thread.
            Watcher.OnDeviceFound += (s, Id, Name) => { lock (Found) Found.Add(Id + " " + Name); };
            Watcher.OnDiscoveringCompleted += (s, Err) => { Error = Err; Completed.Set(); };

            // Discover returns 0 at once and completion arrives later. The tablet is missing from
            // the expected list because the world puts it out of range, and the list order is the
            // order in which peers are reported.
            Assert.Equal(0, Watcher.Discover());
            Assert.True(Completed.Wait(5000));
            Assert.True(Started.IsSet);
            Assert.Equal(0, Error);
            Assert.False(Watcher.Discovering);
            Assert.Equal(new[] { Tv + " Living Room TV", Printer + " Office Printer", Phone + " Pixel Phone", Laptop + " Guest Laptop" }, Found);

            // Stopped by the caller before the peers answer.
            Completed.Reset();
            Found.Clear();
            Assert.Equal(0, Watcher.Discover());
            // While discovery is still running, IsPaired returns 176128, and its Paired output is
            // not examined.
            Assert.Equal(176128, Watcher.IsPaired(Tv, out bool Paired));
            // Terminate raises OnDiscoveringCompleted before it returns, with error 176141 and no
            // peers reported. Calling Terminate again with nothing running returns 176131.
            Assert.Equal(0, Watcher.Terminate());
            Assert.True(Completed.IsSet);
            Assert.Equal(176141, Error);
            Assert.Empty(Found);
            Assert.Equal(176131, Watcher.Terminate());
        }

        [Fact]
        public void AdapterLeavingEndsDiscoveryAndRaisesItsRemoval()
        {
            // The adapter leaves the machine before the peers answer.
            string World = Path.Combine(Path.GetTempPath(), "world-removal-" + Guid.NewGuid() + ".json");
            // The copy lengthens discovery to 5000 ms and makes the adapter with phys 7 and 8
            // leave after 300 ms, so the removal lands mid-discovery. Both replacements depend on
            // the exact text in world.json; if that text changes, Replace does nothing and the
            // waits below time out.
            File.WriteAllText(World, File.ReadAllText(DefaultWorld).Replace("\"discoveryMs\": 200", "\"discoveryMs\": 5000")
                .Replace("\"phys\": [7, 8]", "\"phys\": [7, 8], \"removeAfterMs\": 300"));
            Windows.World.Load(World);
            // Deleting the file right after Load relies on the world having been read in full by
            // then.
            File.Delete(World);
            var Events = new tordeVoEvents();
            var Removals = new List<string>();
            Events.OnAcmInterfaceRemoval += (s, Id) => { lock (Removals) Removals.Add("interface " + Id); };
            var Removed = new ManualResetEventSlim();
            Events.OnMsmAdapterRemoval += (s, Id, Data) => { lock (Removals) Removals.Add("adapter " + Id); Removed.Set(); };
            // The event source is opened before discovery starts, so the removal notifications are
            // delivered to it.
            Assert.Equal(0, Events.Open());
            var Watcher = new tordeVoDirectDeviceWatcher();
            var Completed = new ManualResetEventSlim();
            int Error = -1;
            Watcher.OnDiscoveringCompleted += (s, Err) => { Error = Err; Completed.Set(); };

            Assert.Equal(0, Watcher.Discover());
            Assert.True(Completed.Wait(5000));
            // When the adapter leaves, discovery completes with 159744 instead of 0.
            Assert.Equal(159744, Error);
            Assert.True(Removed.Wait(5000));
            Events.Close();
            // The interface removal is expected before the adapter removal, and both name the
            // interface that ClientTests uses.
            Assert.Equal(new[] { "interface " + ClientTests.Iface, "adapter " + ClientTests.Iface }, Removals);
        }

        [Fact]
        public void PairedDevicesAnswerFromTheWorld()
        {
            var Watcher = new tordeVoDirectDeviceWatcher();
            // IsPaired returns 0 for both paired and unpaired peers; the answer comes through
            // Paired.
            Assert.Equal(0, Watcher.IsPaired(Printer, out bool Paired));
            Assert.True(Paired);
            Assert.Equal(0, Watcher.IsPaired(Tv, out Paired));
            Assert.False(Paired);
            // The tablet is out of range yet still has a name, so GetName answers from the paired
            // records rather than from discovery. An unknown id gives a nonzero result.
            Assert.Equal(0, Watcher.GetName(Tablet, out string Name));
            Assert.Equal("Old Tablet", Name);
            Assert.NotEqual(0, Watcher.GetName("WiFiDirect#02:1a:7d:4e:50:99", out Name));

            // The machine's other devices are left out.
            var Devices = new List<string>();
            // Only the Wi-Fi Direct peers are listed.
            Assert.Equal(0, Watcher.EnumPairedDevices(Devices));
            Assert.Equal(new[] { Printer, Phone, Tablet }, Devices);

            Assert.Equal(0, Watcher.Unpair(Printer));
            Assert.Equal(0, Watcher.IsPaired(Printer, out Paired));
            Assert.False(Paired);
            // The same list is reused and must come back with exactly two entries, so
            // EnumPairedDevices replaces its contents instead of appending.
            Assert.Equal(0, Watcher.EnumPairedDevices(Devices));
            Assert.Equal(new[] { Phone, Tablet }, Devices);
        }

        // A client that logs its events in order and answers the pairing with Methods and Pin
        // (null: refuses a confirmation).
        private sealed class Caller
        {
            public readonly tordeVoDirectClient Client = new tordeVoDirectClient();
            public readonly List<string> Log = new List<string>();
            public readonly ManualResetEventSlim Connected = new ManualResetEventSlim();
            public readonly ManualResetEventSlim Disconnected = new ManualResetEventSlim();

            public Caller(tordeVoDirectConfigurationMethod Methods, string Pin)
            {
                // Every out parameter is assigned before the entry is logged. Intent 14 and group
                // owner negotiation are used for every pairing.
                Client.OnPairGetParams += (object s, tordeVoDirectDevice d, out short Intent, out tordeVoDirectConfigurationMethod M, out tordeVoDirectPairingProcedure P) =>
                {
                    Intent = 14;
                    M = Methods;
                    P = tordeVoDirectPairingProcedure.ppGroupOwnerNegotiation;
                    Add("params");
                };
                Client.OnPairProvidePin += (object s, tordeVoDirectDevice d, out string P) => { P = Pin; Add("pin"); };
                // A confirmation is accepted only when a PIN was given.
                Client.OnPairConfirm += (object s, tordeVoDirectDevice d, out bool Confirm) => { Confirm = Pin != null; Add("confirm"); };
                Client.OnPairCompleted += (s, d, Result) => Add("paired " + Result);
                Client.OnDeviceConnected += (s, d, Error) => { Add("connected " + Error); Connected.Set(); };
                Client.OnDeviceDisconnected += (s, d, Reason) => { Add("disconnected " + Reason); Disconnected.Set(); };
            }

            private void Add(string Event)
            {
                // Handlers run on the client's threads while the test thread reads Log, so every
                // addition is locked.
                lock (Log)
                    Log.Add(Event);
            }
        }

        [Fact]
        public void ConnectPairsWithPinAndDisconnects()
        {
            var C = new Caller(tordeVoDirectConfigurationMethod.cmDefault, "38271946");
            // Connect returns 0 at once. Because the TV is unpaired, the parameter and PIN
            // requests and OnPairCompleted come before OnDeviceConnected.
            Assert.Equal(0, C.Client.Connect(Tv));
            Assert.True(C.Connected.Wait(5000));
            Assert.Equal(new[] { "params", "pin", "paired 0", "connected 0" }, C.Log);
            Assert.Equal(tordeVoDirectDeviceState.dsConnected, C.Client.State);
            Assert.Equal("192.168.137.1", C.Client.LocalAddress);
            Assert.Equal("192.168.137.41", C.Client.RemoteAddress);

            Assert.Equal(0, C.Client.Disconnect());
            Assert.True(C.Disconnected.Wait(5000));
            // The disconnect must be the fifth log entry, after the four connect events.
            Assert.Equal("disconnected 0", C.Log[4]);
            Assert.Equal(tordeVoDirectDeviceState.dsDisconnected, C.Client.State);
            // A new watcher sees the TV as paired, so the successful pairing was written into the
            // world.
            Assert.Equal(0, new tordeVoDirectDeviceWatcher().IsPaired(Tv, out bool Paired));
            Assert.True(Paired);
        }

        // A wrong PIN, and a push button pairing whose confirmation is refused.
        [Theory]
        [InlineData(tordeVoDirectConfigurationMethod.cmDefault, "11111111", "pin", wclErrors.WCL_E_WIFI_PAIR_AUTH_FAILED)]
        [InlineData(tordeVoDirectConfigurationMethod.cmPushButton, null, "confirm", wclErrors.WCL_E_WIFI_PAIR_REJECTED_BY_HANDLER)]
        public void FailedPairingFailsTheConnect(tordeVoDirectConfigurationMethod Methods, string Pin, string Asked, int PairError)
        {
            // With the default method the TV asks for a PIN, and the wrong one is given. With push
            // button it asks for a confirmation, which is refused because Pin is null.
            var C = new Caller(Methods, Pin);
            // Connect itself still returns 0. The failure arrives as OnPairCompleted with the
            // theory's error, then OnDeviceConnected with 167959, and the TV stays unpaired.
            Assert.Equal(0, C.Client.Connect(Tv));
            Assert.True(C.Connected.Wait(5000));
            Assert.Equal(new[] { "params", Asked, "paired " + PairError, "connected 167959" }, C.Log);
            Assert.Equal(tordeVoDirectDeviceState.dsDisconnected, C.Client.State);
            Assert.Equal(0, new tordeVoDirectDeviceWatcher().IsPaired(Tv, out bool Paired));
            Assert.False(Paired);
        }

        // Disconnecting while the application answers the pairing: the connect is reported once.
        [Fact]
        public void DisconnectDuringPairingReportsTheConnectOnce()
        {
            var C = new Caller(tordeVoDirectConfigurationMethod.cmDefault, "38271946");
            var Asked = new ManualResetEventSlim();
            // This second PIN handler runs alongside Caller's. It signals, then sleeps, keeping
            // the pairing in progress while the test thread calls Disconnect.
            C.Client.OnPairProvidePin += (object s, tordeVoDirectDevice d, out string P) => { Asked.Set(); Thread.Sleep(200); P = "38271946"; };
            Assert.Equal(0, C.Client.Connect(Tv));
            Assert.True(Asked.Wait(5000));
            Assert.Equal(0, C.Client.Disconnect());
            // The pause gives late events time to appear. The log must then show no pairing result
            // and a single connect report with 167948.
            Thread.Sleep(200);
            Assert.Equal(new[] { "params", "pin", "connected 167948" }, C.Log);
        }

        // The device disconnected by the application while it still connects: the connect that
        // then succeeds is followed by its disconnect, which releases the client.
        [Fact]
        public void DeviceDisconnectedWhileConnectingReportsTheDisconnect()
        {
            var C = new Caller(tordeVoDirectConfigurationMethod.cmDefault, "38271946");
            // The device passed to OnPairCompleted is disconnected from inside that handler. The
            // connect still completes with 0 and is followed by a disconnect with reason 0.
            C.Client.OnPairCompleted += (s, d, Result) => d.Disconnect();
            Assert.Equal(0, C.Client.Connect(Tv));
            Assert.True(C.Disconnected.Wait(5000));
            Assert.Equal(new[] { "params", "pin", "paired 0", "connected 0", "disconnected 0" }, C.Log);
        }

        [Fact]
        public void PeerDroppingTheLinkDisconnects()
        {
            // The printer is already paired, so no pairing handler runs, the empty PIN is never
            // asked for, and the log begins at the connect.
            var C = new Caller(tordeVoDirectConfigurationMethod.cmDefault, "");
            Assert.Equal(0, C.Client.Connect(Printer));
            Assert.True(C.Disconnected.Wait(5000));
            Assert.Equal(new[] { "connected 0", "disconnected 0" }, C.Log);
            Assert.Equal(tordeVoDirectDeviceState.dsDisconnected, C.Client.State);
        }

        [Fact]
        public void AdvertiserAcceptsRequestingPeerAndStops()
        {
            var Advertiser = new tordeVoDirectAdvertiser
            {
                Legacy = true,
                Ssid = "DIRECT-tV-Lab",
                Passphrase = "lab-pass-2024",
                Discoverability = tordeVoDirectAdvertisementDiscoverability.adIntensive
            };
            var Asked = new List<string>();
            var Started = new ManualResetEventSlim();
            var Connected = new ManualResetEventSlim();
            var Events = new List<string>();
            Advertiser.OnAcceptDevice += (object s, tordeVoDirectDevice d, out bool Accept) =>
            {
                // Only the phone is accepted. The laptop is asked too, and its refusal leaves it
                // out of the advertiser's device list.
                Accept = d.Id == Phone;
                lock (Asked)
                    Asked.Add(d.Name);
            };
            Advertiser.OnStarted += (s, e) => Started.Set();
            Advertiser.OnStopped += (s, e) => Events.Add("stopped");
            Advertiser.OnDeviceConnected += (s, d, Error) => { Events.Add(d.Id + " connected " + Error); Connected.Set(); };
            Advertiser.OnDeviceDisconnected += (s, d, Reason) => Events.Add(d.Id + " disconnected " + Reason);

            Assert.Equal(0, Advertiser.Start());
            Assert.True(Started.IsSet);
            Assert.True(Connected.Wait(5000));
            // Connected can be set before the laptop's request arrives, so the number of accept
            // calls is polled separately.
            Assert.True(SpinWait.SpinUntil(() => { lock (Asked) return Asked.Count == 2; }, 5000));
            Assert.Equal(new[] { "Pixel Phone", "Guest Laptop" }, Asked);
            Assert.Equal(1, Advertiser.Count);
            Assert.Equal(Phone, Advertiser[0].Id);
            Assert.Equal("192.168.137.77", Advertiser[0].RemoteAddress);
            Assert.Equal("lab-pass-2024", Advertiser.Passphrase);
            // One advertiser at a time on the machine.
            Assert.Equal(172050, new tordeVoDirectAdvertiser().Start());

            // Stop disconnects the phone with reason 167948, raises OnStopped after that, and
            // empties the device list.
            Assert.Equal(0, Advertiser.Stop());
            Assert.Equal(0, Advertiser.Count);
            Assert.Equal(new[] { Phone + " connected 0", Phone + " disconnected 167948", "stopped" }, Events);
        }

        // Stopping while the application answers a peer's pairing: the pairing's next request goes
        // unanswered and Stop still returns.
        [Fact]
        public async Task AdvertiserStopsWhileAPeerPairs()
        {
            var Advertiser = new tordeVoDirectAdvertiser();
            var Asked = new ManualResetEventSlim();
            var Events = new List<string>();
            // Only the laptop is accepted, so OnPairGetParams runs for its pairing.
            Advertiser.OnAcceptDevice += (object s, tordeVoDirectDevice d, out bool Accept) => Accept = d.Id == Laptop;
            Advertiser.OnPairGetParams += (object s, tordeVoDirectDevice d, out short Intent, out tordeVoDirectConfigurationMethod M, out tordeVoDirectPairingProcedure P) =>
            {
                Intent = 14;
                M = tordeVoDirectConfigurationMethod.cmDefault;
                P = tordeVoDirectPairingProcedure.ppGroupOwnerNegotiation;
                Asked.Set();
                // The sleep keeps the application busy answering while the test calls Stop.
                Thread.Sleep(200);
            };
            Advertiser.OnDeviceConnected += (s, d, Error) => Events.Add(d.Id + " connected " + Error);

            Assert.Equal(0, Advertiser.Start());
            Assert.True(Asked.Wait(5000));
            // Stop runs on a pool thread bounded to five seconds, so a Stop that blocks on the
            // pairing fails with a timeout instead of hanging the test run.
            Assert.Equal(0, await Task.Run(Advertiser.Stop).WaitAsync(TimeSpan.FromSeconds(5)));
            // The interrupted pairing reports the laptop's connect once, with 167948.
            Assert.Equal(new[] { Laptop + " connected 167948" }, Events);
        }
    }
}
