/*
 * Runs the soft AP wrapper against the default world: start with an SSID and passphrase, accept
 * and track the peer that joins, set the IP settings of its adapter, and stop. Events arrive from
 * other threads, so the handlers add to a concurrent bag and Await polls it for up to five
 * seconds. Only whether each event occurs is checked, not the order. The accept handler always
 * sets Accept to true, so the joining device is admitted. Dispose stops a running soft AP and
 * reloads the default world.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using System.Linq;
using System.Threading;
using Windows;
using Xunit;

namespace tordeVo.Tests
{
    [Collection("World")]
    public class SoftApTests : IDisposable
    {
        private readonly tordeVoSoftAP SoftAP = new tordeVoSoftAP();
        private readonly ConcurrentBag<string> Raised = new ConcurrentBag<string>();

        public SoftApTests()
        {
            World.Load(Path.Combine(AppContext.BaseDirectory, "world.json"));
            SoftAP.OnStarted += (s, e) => Raised.Add("started");
            SoftAP.OnStopped += (s, e) => Raised.Add("stopped");
            SoftAP.OnDeviceAccept += (object s, tordeVoDirectDevice d, out bool Accept) => { Accept = true; Raised.Add("accept " + d.Name); };
            SoftAP.OnDeviceConnected += (s, d) => Raised.Add("connected " + d.Name);
            SoftAP.OnDeviceDisconnected += (s, d) => Raised.Add("disconnected " + d.Name);
        }

        public void Dispose()
        {
            if (SoftAP.Active)
                SoftAP.Stop();
            World.Load(Path.Combine(AppContext.BaseDirectory, "world.json"));
        }

        // The advertiser raises its own events and those of its peers from different threads.
        private void Await(string Event)
        {
            // SpinUntil polls Contains; the awaited event string doubles as the failure message.
            Assert.True(SpinWait.SpinUntil(() => Raised.Contains(Event), 5000), Event);
        }

        [Fact]
        public void StartsAcceptsAJoiningPeerAndStops()
        {
            Assert.Equal(0, SoftAP.Start("SIM-SoftAP", "soft-ap-pass-1"));
            Assert.True(SoftAP.Active);
            Await("started");
            Assert.Equal(0, SoftAP.GetSsid(out string Ssid));
            Assert.Equal(0, SoftAP.GetPassphrase(out string Passphrase));
            Assert.Equal(("SIM-SoftAP", "soft-ap-pass-1"), (Ssid, Passphrase));
            Await("accept Pixel Phone");
            Await("connected Pixel Phone");

            Assert.Equal(0, SoftAP.Stop());
            Await("disconnected Pixel Phone");
            Await("stopped");
            Assert.False(SoftAP.Active);
            // After Stop, getters fail with the same code that SetIpSettings returns before Start.
            Assert.Equal(0x0002A010, SoftAP.GetSsid(out Ssid));
        }

        [Fact]
        public void IpSettingsOfItsAdapterReadBack()
        {
            Assert.Equal(0x0002A010, SoftAP.SetIpSettings("192.168.140.1", "255.255.255.0", "", "", ""));
            // Start also succeeds without a passphrase.
            Assert.Equal(0, SoftAP.Start("SIM-SoftAP"));
            Await("started");

            Assert.Equal(0, SoftAP.SetIpSettings("192.168.140.1", "255.255.255.0", "", "", ""));
            Assert.Equal(0, SoftAP.GetIpSettings(out string Address, out string Mask, out string Gateway, out _, out _));
            Assert.Equal(("192.168.140.1", "255.255.255.0", ""), (Address, Mask, Gateway));
            // An octet of 300 is refused. After ResetIpSettings, reading the settings fails with
            // yet another code.
            Assert.Equal(0x0002C004, SoftAP.SetIpSettings("192.168.140.300", "255.255.255.0", "", "", ""));

            Assert.Equal(0, SoftAP.ResetIpSettings());
            Assert.Equal(0x0002C006, SoftAP.GetIpSettings(out Address, out Mask, out Gateway, out _, out _));
        }

        [Fact]
        public void DoesNotStartWhileTheMobileHotspotIsOn()
        {
            var Hotspot = new wclMobileHotspot();
            Assert.Equal(0, Hotspot.Open());
            Assert.Equal(0, Hotspot.Start());
            // While the hotspot is on, Start returns a nonzero code and Active stays false. The
            // hotspot is stopped and closed here because Dispose only handles the soft AP.
            Assert.Equal(172052, SoftAP.Start("SIM-SoftAP", "soft-ap-pass-1"));
            Assert.False(SoftAP.Active);
            Hotspot.Stop();
            Hotspot.Close();
        }
    }
}
