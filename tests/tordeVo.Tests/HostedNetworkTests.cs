/*
 * Exercises the hosted network wrapper against the world loaded from world.json and checks both
 * return codes and the ordered stream of events it raises. The constructor reloads the default
 * world and subscribes to the state, peer and radio notifications. Each handler formats its
 * notification as a string and queues it in Raised, and the constructor then opens the event
 * source. Tests pull these strings one at a time with Next, in the order they were queued, and
 * compare them with text built in the same format. Dispose closes the network if it is still
 * active, then closes the event source.
 */
using System;
using System.Collections.Concurrent;
using System.Text;
using Windows;
using Xunit;

namespace tordeVo.Tests
{
    /// <summary>
    /// Classes in the World collection run one after another in xUnit, never in parallel, so no
    /// other test reloads the shared world while these run.
    /// </summary>
    [Collection("World")]
    public class HostedNetworkTests : IDisposable
    {
        // The peer of the default world that joins the hosted network "LabShare".
        private const string PeerMac = "06:5E:60:1B:2C:3D";
        private readonly tordeVoEvents Events = new tordeVoEvents();
        private readonly tordeVoHostedNetwork Network = new tordeVoHostedNetwork();
        /// <summary>
        /// Filled by the event handlers and drained in order by Next; because the collection
        /// blocks, Next can wait for an event that has not been raised yet.
        /// </summary>
        private readonly BlockingCollection<string> Raised = new BlockingCollection<string>();

        /// <summary>
        /// Expected text for the peer's arrival, in the same format as the peer handler: MAC, old
        /// and new auth state, then the reason code.
        /// </summary>
        private static string Joined { get { return "peer " + PeerMac + " asInvalid -> asAuthenticated " + tordeVoConst.WCL_E_WIFI_HOSTEDNET_PEER_ARRIVED; } }
        private static string Left { get { return "peer " + PeerMac + " asAuthenticated -> asInvalid " + tordeVoConst.WCL_E_WIFI_HOSTEDNET_PEER_DEPARTED; } }

        public HostedNetworkTests()
        {
            World.Load(System.IO.Path.Combine(AppContext.BaseDirectory, "world.json"));
            Events.OnHostedNetworkStateChange += (s, Id, Old, New, Reason) => Raised.Add("state " + Old + " -> " + New + " " + Reason);
            Events.OnHostedNetworkPeerStateChange += (s, Id, Old, New, Reason) => Raised.Add("peer " + New.Mac + " " + Old.AuthState + " -> " + New.AuthState + " " + Reason);
            Events.OnHostedNetworkRadioStateChange += (s, Id, Software, Hardware) => Raised.Add("radio " + Software + " " + Hardware);
            Assert.Equal(0, Events.Open());
        }

        public void Dispose()
        {
            // Some tests end with the network closed, so Close is only called while it is still
            // active.
            if (Network.Active)
                Network.Close();
            Events.Close();
        }

        private string Next()
        {
            // Waits up to 5000 ms for the next queued event and fails with "no event" if none
            // arrives, so a missing event shows up as a timeout instead of a hang.
            Assert.True(Raised.TryTake(out string Event, 5000), "no event");
            return Event;
        }

        /// <summary>
        /// Open with the default settings raises idle to active with reason 0, followed by the
        /// arrival of the peer configured for "LabShare"; every test that needs a running network
        /// starts here.
        /// </summary>
        private void OpenAndJoin()
        {
            Assert.Equal(0, Network.Open());
            Assert.Equal("state hnIdle -> hnActive 0", Next());
            Assert.Equal(Joined, Next());
        }

        [Fact]
        public void OpenStartsTheNetworkAndThePeerJoins()
        {
            OpenAndJoin();
            Assert.Equal(0, Network.GetStatus(out tordeVoHostedNetworkStatus Status));
            Assert.Equal(tordeVoHostedNetworkState.hnActive, Status.State);
            // The GUID and BSSID are the values the default world gives the hosted network.
            Assert.Equal(new Guid("3b9e2d47-61c5-4f0a-8d3e-5a1f7c2b9e64"), Status.Id);
            Assert.Equal("02:1C:3A:52:8E:4B", Status.BssId);
            Assert.Equal(PeerMac, Assert.Single(Status.Peers).Mac);
        }

        [Fact]
        public void CloseStopsTheNetwork()
        {
            OpenAndJoin();
            Assert.Equal(0, Network.Close());
            Assert.Equal(Left, Next());
            Assert.Equal("state hnActive -> hnIdle 0", Next());
        }

        [Fact]
        public void RemoteIpOfAJoinedPeerAndLocalIpAreFound()
        {
            OpenAndJoin();
            // The MAC is passed in lower case, so the lookup does not depend on case; an unknown
            // MAC returns a nonzero code instead of an address.
            Assert.Equal(0, Network.GetRemoteIp(PeerMac.ToLower(), out string Remote));
            Assert.Equal("192.168.173.57", Remote);
            Assert.Equal(147716, Network.GetRemoteIp("06:00:00:00:00:01", out Remote));
            Assert.Equal(0, Network.GetLocalIp(out string Local));
            Assert.Equal("192.168.173.1", Local);
        }

        [Fact]
        public void KeyAndConnectionSettingsReadBack()
        {
            OpenAndJoin();
            Assert.Equal(0, Network.GetKey(out byte[] Key, out bool IsPassPhrase, out bool Persistent));
            // The key comes back with its trailing NUL byte included in the array.
            Assert.Equal(Encoding.ASCII.GetBytes("lab-share-key\0"), Key);
            Assert.True(IsPassPhrase && Persistent);

            // The peer joins "LabShare" only: after a restart under another SSID it stays away.
            tordeVoHostedNetworkConnectionSettings Settings = new tordeVoHostedNetworkConnectionSettings { Ssid = "LabSpare", MaxNumberOfPeers = 2 };
            // SetConnectionSettings raises no event by itself; the Restart that follows produces
            // the peer's departure and both state transitions with reason 0, but no Joined event.
            Assert.Equal(0, Network.SetConnectionSettings(Settings));
            Assert.Equal(0, Network.Restart());
            Assert.Equal(Left, Next());
            Assert.Equal("state hnActive -> hnIdle 0", Next());
            Assert.Equal("state hnIdle -> hnActive 0", Next());
            Assert.Equal(0, Network.GetStatus(out tordeVoHostedNetworkStatus Status));
            Assert.Empty(Status.Peers);

            // A limit of zero peers is refused with BAD_PARAMETERS, whereas the limit of 2 above
            // was accepted.
            Settings.MaxNumberOfPeers = 0;
            Assert.Equal(tordeVoConst.WCL_E_WIFI_HOSTEDNET_BAD_PARAMETERS, Network.SetConnectionSettings(Settings));
        }

        [Fact]
        public void RefreshingSecuritySettingsRestartsTheRunningNetwork()
        {
            OpenAndJoin();
            // Unlike Restart, this stop carries the PROPERTIES_CHANGE reason, and the peer joins
            // again because the SSID is unchanged.
            Assert.Equal(0, Network.RefreshSecuritySettings());
            Assert.Equal(Left, Next());
            Assert.Equal("state hnActive -> hnIdle " + tordeVoConst.WCL_E_WIFI_HOSTEDNET_PROPERTIES_CHANGE, Next());
            Assert.Equal("state hnIdle -> hnActive 0", Next());
            Assert.Equal(Joined, Next());
        }

        [Fact]
        public void ClosedNetworkSetStateThenGetStateAndOpenEnablesItAgain()
        {
            // Called before any Open, the disable takes effect at once and moves the state from
            // idle to unavailable.
            Assert.Equal(0, Network.SetState(false));
            Assert.Equal(0, Network.GetState(out bool Enabled));
            Assert.False(Enabled);
            Assert.Equal("state hnIdle -> hnUnavailable 0", Next());

            // Not configured: Open enables the network and starts it.
            Assert.Equal(0, Network.Open());
            Assert.Equal("state hnUnavailable -> hnIdle 0", Next());
            Assert.Equal("state hnIdle -> hnActive 0", Next());
            Assert.Equal(Joined, Next());
            Assert.Equal(0, Network.GetState(out Enabled));
            Assert.True(Enabled);

            // Disabling while open does not restart, also when already disabled.
            Assert.Equal(0, Network.SetState(false));
            Assert.Equal(0, Network.SetState(false));
            Assert.Equal(0, Network.GetState(out Enabled));
            Assert.False(Enabled);
        }

        [Fact]
        public void RadioOffMakesTheNetworkUnavailableAndOpenFails()
        {
            OpenAndJoin();
            // ClientTests.Iface is the adapter used here; turning its radio off raises, in order,
            // the radio event (software off, hardware on), the peer's departure and the drop to
            // unavailable with INTERFACE_UNAVAILABLE.
            tordeVoInterface Adapter = new tordeVoInterface(ClientTests.Iface);
            Assert.Equal(0, Adapter.Open());
            Assert.Equal(0, Adapter.TurnOff());
            Assert.Equal("radio rsOff rsOn", Next());
            Assert.Equal(Left, Next());
            Assert.Equal("state hnActive -> hnUnavailable " + tordeVoConst.WCL_E_WIFI_HOSTEDNET_INTERFACE_UNAVAILABLE, Next());

            // Still unavailable once enabled: Open gives up.
            Network.Close();
            // The network is still open and must be closed first; with the radio still off, Open
            // then returns NOT_CONFIGURED.
            Assert.Equal(wclCommon.wclErrors.WCL_E_WIFI_HOSTED_NETWORK_NOT_CONFIGURED, Network.Open());
            // The radio is left off, and the next constructor reloads the default world.
            Adapter.Close();
        }

        [Fact]
        public void PsdIeIsSetBeforeOpenOnly()
        {
            // A null element is refused with INVALIDARG, the five-byte element is accepted before
            // Open, and once the network is open the same call returns a nonzero code.
            Assert.Equal(wclCommon.wclErrors.WCL_E_INVALIDARG, Network.SetPsdIe("urn:lab:service", null));
            Assert.Equal(0, Network.SetPsdIe("urn:lab:service", new byte[] { 0xDD, 0x03, 0x01, 0x02, 0x03 }));
            Assert.Equal(0, Network.Open());
            Assert.Equal(135204, Network.SetPsdIe("", null));
        }
    }
}
