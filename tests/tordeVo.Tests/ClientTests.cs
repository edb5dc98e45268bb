/*
 * Tests for tordeVoClient, run against the simulated Windows machine that the constructor reloads
 * from world.json before each test. xUnit creates a new instance for each test, so every test gets
 * a new Client and a fresh world. Dispose closes the client only if the test left it open. The
 * World collection makes xUnit run these tests one at a time, alongside the other classes that
 * share the simulated machine.
 */
using System;
using System.Collections.Generic;
using Windows;
using tordeVo.Api;
using Xunit;

namespace tordeVo.Tests
{
    [Collection("World")]
    public class ClientTests : IDisposable
    {
        /// <summary>
        /// The interface GUID that world.json has to describe, because every test here and in
        /// EventsTests addresses this adapter.
        /// </summary>
        public static readonly Guid Iface = new Guid("6f1c3a52-8e4b-4d2a-9c1e-2b7d5a9e0c11");
        private readonly tordeVoClient Client = new tordeVoClient();

        public ClientTests()
        {
            World.Load(System.IO.Path.Combine(AppContext.BaseDirectory, "world.json"));
        }

        public void Dispose()
        {
            if (Client.Active)
                Client.Close();
        }

        /// <summary>
        /// Looks the interface up again on each read, so the assertions see the state that the
        /// client's last call left in the simulated machine.
        /// </summary>
        private static WlanApi.Interface Adapter { get { return WlanApi.FindInterface(Iface); } }

        [Fact]
        public void OpenAndCloseRaiseTheirEventsOnce()
        {
            var Raised = new List<string>();
            Client.AfterOpen += (s, e) => Raised.Add("open");
            Client.BeforeClose += (s, e) => Raised.Add("close");

            // Before Open, calls are refused with the value of
            // wclErrors.WCL_E_WIFI_INVALID_OPERATION. A second Open and a second Close each return
            // their own code and raise no event again.
            Assert.Equal(0x00021002, Client.Disconnect(Iface));
            Assert.Equal(0, Client.Open());
            Assert.Equal(0x00021000, Client.Open());
            Assert.Equal(0, Client.Close());
            Assert.Equal(0x00021001, Client.Close());
            Assert.Equal(new[] { "open", "close" }, Raised);
        }

        [Fact]
        public void ScansAnInterfaceOfTheMachine()
        {
            Client.Open();
            Assert.Equal(0, Client.Scan(Iface));
            Assert.Equal(0, Client.Scan(Iface, "HomeNet"));
            // A scan can target all networks, one SSID, or carry a raw information element; each
            // form has to succeed.
            Assert.Equal(0, Client.Scan(Iface, new byte[] { 0xDD, 1, 0 }));
        }

        [Fact]
        public void ConnectsByProfileAndBssidThenDisconnects()
        {
            Client.Open();
            Assert.Equal(0, Client.Connect(Iface, tordeVoConnectionMode.cmProfile, "HomeNet", "HomeNet",
                tordeVoBssType.bssInfrastructure, 0, "00:11:22:33:44:02"));
            Assert.Equal(Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_connected, Adapter.State);
            Assert.Equal("HomeNet", Adapter.Network.Ssid);
            // The colon-separated BSSID is parsed into six bytes in order, so "00:11:22:33:44:02"
            // becomes 0x00 0x11 0x22 0x33 0x44 0x02.
            Assert.Equal(new byte[] { 0, 0x11, 0x22, 0x33, 0x44, 2 }, Adapter.Bss.Mac);

            Assert.Equal(0, Client.Disconnect(Iface));
            Assert.Equal(Wlan.WLAN_INTERFACE_STATE.wlan_interface_state_disconnected, Adapter.State);
        }

        /// <summary>
        /// Expects the value of wclErrors.WCL_E_INVALIDARG.
        /// </summary>
        [Fact]
        public void ConnectRefusesWhatItCannotReach()
        {
            Client.Open();
            // Not a MAC: refused before the service is called.
            Assert.Equal(0x00010000, Client.Connect(Iface, tordeVoConnectionMode.cmProfile, "HomeNet", "HomeNet",
                tordeVoBssType.bssInfrastructure, 0, "00-11-22-33-44-01"));
        }

        [Fact]
        public void AcmSettersReachTheService()
        {
            Client.Open();
            Assert.Equal(0, Client.AcmSetShowDeniedNetworks(true));
            Assert.Equal(0, Client.AcmSetAllowExplicitCreds(false));
            Assert.Equal(0, Client.AcmSetBlockPeriod(90));
            Assert.Equal(0, Client.AcmSetVirtualStationExtensibility(true));

            // The service stores one value per opcode: true and false are kept as 1 and 0, and the
            // block period is kept as the number given.
            var Settings = WlanApi.Machine.AutoConfig;
            Assert.Equal(1u, Settings[Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_show_denied_networks]);
            Assert.Equal(0u, Settings[Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_allow_explicit_creds]);
            Assert.Equal(90u, Settings[Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_block_period]);
            Assert.Equal(1u, Settings[Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_allow_virtual_station_extensibility]);
        }
    }
}
