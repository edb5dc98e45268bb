/*
 * Drives the mobile hotspot wrapper through its lifecycle: configure, start, list clients, toggle
 * the no-connections timeout, stop and close. It also checks that settings the wrapper refuses
 * leave the stored values unchanged. Calls must come in a fixed order: Open before any getter,
 * setter or Start, and Start before Stop or the timeout calls; a second Open or Start fails until
 * undone. The theory edits one field of the default world in a temporary copy to show that Open
 * fails and leaves the hotspot inactive. Dispose closes an open hotspot and reloads the default
 * world.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.Json.Nodes;
using Windows;
using Xunit;

namespace tordeVo.Tests
{
    [Collection("World")]
    public class MobileHotspotTests : IDisposable
    {
        private static readonly string DefaultWorld = Path.Combine(AppContext.BaseDirectory, "world.json");
        private readonly wclMobileHotspot Hotspot = new wclMobileHotspot();

        public MobileHotspotTests()
        {
            World.Load(DefaultWorld);
        }

        public void Dispose()
        {
            if (Hotspot.Active)
                Hotspot.Close();
            World.Load(DefaultWorld);
        }

        [Fact]
        public void ConfiguresStartsListsClientsTogglesTimeoutAndStops()
        {
            // Comparing the list at the end shows that opened and closed are each raised exactly
            // once, in that order.
            var Raised = new List<string>();
            Hotspot.OnOpened += (s, e) => Raised.Add("opened");
            Hotspot.OnClosed += (s, e) => Raised.Add("closed");

            Assert.Equal(0, Hotspot.Open());
            Assert.Equal(0, Hotspot.SetSsid("Sim Hotspot"));
            Assert.Equal(0, Hotspot.SetPassphrase("hotspot-pass-2"));
            Assert.Equal(0, Hotspot.SetBand(wclMobileHotspotBand.mhbTwoPointFourGigahertz));
            Assert.Equal(0, Hotspot.GetSsid(out string Ssid));
            Assert.Equal(0, Hotspot.GetPassphrase(out string Passphrase));
            Assert.Equal(0, Hotspot.GetBand(out wclMobileHotspotBand Band));
            Assert.Equal(("Sim Hotspot", "hotspot-pass-2", wclMobileHotspotBand.mhbTwoPointFourGigahertz), (Ssid, Passphrase, Band));

            Assert.Equal(0, Hotspot.Start());
            Assert.Equal(0, Hotspot.GetState(out wclMobileHotspotState State));
            Assert.Equal(wclMobileHotspotState.mhsOn, State);
            Assert.Equal(0, Hotspot.GetMaxClientCount(out uint Max));
            Assert.Equal(0, Hotspot.GetClientCount(out uint Count));
            // The maximum of 8 and the two connected clients come from the default world.
            Assert.Equal((8u, 2u), (Max, Count));
            Assert.Equal(0, Hotspot.GetClients(out wclMobileHotspotClient[] Clients));
            Assert.Equal(new[] { "a2:4f:11:20:33:01 phone-anna", "a2:4f:11:20:33:02 laptop-ben" },
                Clients.Select(c => c.Mac + " " + c.Name));

            Assert.Equal(0, Hotspot.DisableNoConnectionsTimeout());
            Assert.Equal(0, Hotspot.IsNoConnectionsTimeoutEnabled(out bool Enabled));
            Assert.False(Enabled);
            Assert.Equal(0, Hotspot.EnableNoConnectionsTimeout());
            Assert.Equal(0, Hotspot.IsNoConnectionsTimeoutEnabled(out Enabled));
            Assert.True(Enabled);

            Assert.Equal(0, Hotspot.Stop());
            Assert.Equal(0, Hotspot.GetState(out State));
            Assert.Equal(wclMobileHotspotState.mhsOff, State);
            // After Stop the client count drops to 0.
            Assert.Equal(0, Hotspot.GetClientCount(out Count));
            Assert.Equal(0u, Count);
            Assert.Equal(0, Hotspot.Close());
            Assert.Equal(new[] { "opened", "closed" }, Raised);
        }

        [Fact]
        public void RefusesAnUnsupportedBandAndAPassphraseWindowsRejects()
        {
            Assert.Equal(0, Hotspot.Open());
            // The default world reports no 5 GHz support, so SetBand fails. The short passphrase
            // is also refused, so both stay at mhbAuto and the world's original passphrase.
            Assert.Equal(0, Hotspot.IsBandSupported(wclMobileHotspotBand.mhbFiveGigahertz, out bool Supported));
            Assert.False(Supported);
            Assert.Equal(188453, Hotspot.SetBand(wclMobileHotspotBand.mhbFiveGigahertz));
            Assert.Equal(188446, Hotspot.SetPassphrase("short"));
            Assert.Equal(0, Hotspot.GetBand(out wclMobileHotspotBand Band));
            Assert.Equal(0, Hotspot.GetPassphrase(out string Passphrase));
            Assert.Equal((wclMobileHotspotBand.mhbAuto, "hotspot-pass-1"), (Band, Passphrase));
        }

        [Fact]
        public void RefusesCallsInTheWrongState()
        {
            // Before Open, getters and Start fail with one code and Close with another. After
            // Open, a second Open fails, and Stop and the timeout call fail until Start; a second
            // Start fails too.
            Assert.Equal(188417, Hotspot.GetSsid(out _));
            Assert.Equal(188417, Hotspot.Start());
            Assert.Equal(188418, Hotspot.Close());
            Assert.Equal(0, Hotspot.Open());
            Assert.Equal(188416, Hotspot.Open());
            Assert.Equal(188441, Hotspot.Stop());
            Assert.Equal(188441, Hotspot.EnableNoConnectionsTimeout());
            Assert.Equal(0, Hotspot.Start());
            Assert.Equal(188428, Hotspot.Start());
        }

        // No internet connection profile, no Wi-Fi adapter, a Windows build without the hotspot.
        [Theory]
        [InlineData("hotspot", "profile", null, 188424)]
        [InlineData("wlan", "interfaces", "[]", 188442)]
        [InlineData("os", "build", "9600", 135197)]
        public void OpenFailsOnAMachineWithoutWhatTheHotspotNeeds(string Section, string Name, string Value, int Expected)
        {
            JsonNode Root = JsonNode.Parse(File.ReadAllText(DefaultWorld));
            // A null value sets that field to null; the other rows replace the interface list with
            // an empty array and the build with 9600.
            Root[Section][Name] = Value == null ? null : JsonNode.Parse(Value);
            string Path = System.IO.Path.GetTempFileName();
            File.WriteAllText(Path, Root.ToJsonString());
            World.Load(Path);
            // The temp file is deleted right after Load, and the following Open still sees the
            // edited values.
            File.Delete(Path);

            Assert.Equal(Expected, Hotspot.Open());
            Assert.False(Hotspot.Active);
        }
    }
}
