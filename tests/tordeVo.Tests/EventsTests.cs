/*
 * Checks that tordeVoEvents reports what tordeVoClient, tordeVoInterface and direct registry
 * writes change in the simulated machine. Events arrive on other threads, so each handler appends
 * a short text line to a blocking collection. Next then takes the lines one by one and fails if
 * none comes within five seconds, which makes each test's order of assertions also its expected
 * order of delivery. The constructor opens Events before Client and consumes the first IP notice,
 * so a test only sees what it causes itself. The last test closes Events itself to check that
 * notices stop.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Text;
using System.Threading;
using Windows;
using wclCommon.Api.Win;
using Xunit;

namespace tordeVo.Tests
{
    [Collection("World")]
    public class EventsTests : IDisposable
    {
        private static readonly Guid Iface = ClientTests.Iface;
        private readonly tordeVoEvents Events = new tordeVoEvents();
        private readonly tordeVoClient Client = new tordeVoClient();
        /// <summary>
        /// A thread-safe queue between the notification threads and the test thread; TryTake with a
        /// timeout lets a test wait for the next line.
        /// </summary>
        private readonly BlockingCollection<string> Raised = new BlockingCollection<string>();

        public EventsTests()
        {
            World.Load(System.IO.Path.Combine(AppContext.BaseDirectory, "world.json"));
            Events.OnAcmConnectionStart += (s, Id, D) => Raised.Add("start " + D.Ssid + " " + D.ProfileName);
            Events.OnAcmConnectionComplete += (s, Id, D) => Raised.Add("complete " + D.Ssid + " " + D.ProfileName + " " + D.Reason);
            Events.OnAcmConnectionAttemptFail += (s, Id, D) => Raised.Add("fail " + D.Ssid + " " + D.Reason);
            Events.OnAcmDisconnected += (s, Id, D) => Raised.Add("disconnected " + D.Ssid);
            Events.OnMsmConnected += (s, Id, D) => Raised.Add("msm connected " + D.Ssid + " " + D.Mac);
            Events.OnAcmScanComplete += (s, Id) => Raised.Add("scan " + (Id == Iface));
            // In the first notice the old address is empty, which gives two spaces before the
            // arrow.
            Events.OnIpChanged += (s, Id, Old, New) => Raised.Add("ip " + Old.Address + " -> " + New.Address);
            Assert.Equal(0, Events.Open());
            Assert.Equal(0, Client.Open());
            // The IP monitor reports the settings it starts with.
            Assert.Equal("ip  -> 192.168.1.23", Next());
        }

        /// <summary>
        /// Client is always open after the constructor. Events may already have been closed by the
        /// test.
        /// </summary>
        public void Dispose()
        {
            Client.Close();
            if (Events.Active)
                Events.Close();
        }

        private string Next()
        {
            Assert.True(Raised.TryTake(out string Event, 5000), "no event");
            return Event;
        }

        [Fact]
        public void ConnectAndDisconnectRaiseTheirEventsInOrder()
        {
            Client.Connect(Iface, tordeVoConnectionMode.cmProfile, "HomeNet", "HomeNet", tordeVoBssType.bssInfrastructure, 0);
            Assert.Equal("start HomeNet HomeNet", Next());
            // Between start and complete, the MSM notice names the BSS that world.json gives
            // HomeNet, although Connect was given no BSSID.
            Assert.Equal("msm connected HomeNet 00:11:22:33:44:01", Next());
            Assert.Equal("complete HomeNet HomeNet 0", Next());

            Client.Disconnect(Iface);
            Assert.Equal("disconnected HomeNet", Next());
        }

        [Fact]
        public void NetworkOutOfRangeRaisesAttemptFailWithItsReason()
        {
            Client.Connect(Iface, tordeVoConnectionMode.cmProfile, "OfficeNet", "OfficeNet", tordeVoBssType.bssInfrastructure, 0);
            Assert.Equal("start OfficeNet OfficeNet", Next());
            // OfficeNet is not in range in the world, so the attempt ends with this reason and no
            // complete line follows.
            Assert.Equal("fail OfficeNet " + tordeVoConst.WCL_E_WIFI_INTERNAL_NETWORK_NOT_AVAILABLE, Next());
        }

        [Fact]
        public void ScanRaisesScanComplete()
        {
            Client.Scan(Iface);
            Assert.Equal("scan True", Next());
        }

        [Fact]
        public void InterfaceSettingsRaiseTheirEventsWithTheirData()
        {
            Events.OnAcmAutoconfDisabled += (s, Id) => Raised.Add("autoconf off");
            Events.OnAcmBssTypeChange += (s, Id, Type) => Raised.Add("bss " + Type);
            Events.OnMsmAdapterOperationModeChange += (s, Id, Mode) => Raised.Add("mode " + Mode);
            Events.OnMsmRadioStateChange += (s, Id, State) => Raised.Add("radio " + State.Phy + " " + State.SoftwareState);
            var Adapter = new tordeVoInterface(Iface);
            Adapter.Open();

            Adapter.SetAutoConfState(false);
            Assert.Equal("autoconf off", Next());
            Adapter.SetBssType(tordeVoBssType.bssAny);
            Assert.Equal("bss bssAny", Next());
            Adapter.SetOperationMode(tordeVoOperationMode.omExtensibleAccessPoint);
            Assert.Equal("mode omExtensibleAccessPoint", Next());
            // Turning the radio off raises one notice per PHY, first phyHt and then phyVht.
            Adapter.TurnOff();
            Assert.Equal("radio phyHt rsOff", Next());
            Assert.Equal("radio phyVht rsOff", Next());
            Adapter.Close();
        }

        [Fact]
        public void IpSettingsWrittenRaiseIpChangedUntilClose()
        {
            // Opens the interface's TCP/IP parameters key directly, bypassing the library, to
            // check that the registry monitor notices outside writes.
            Assert.Equal(0, Registry.RegOpenKeyEx(Registry.HKEY_LOCAL_MACHINE,
                @"SYSTEM\CurrentControlSet\Services\Tcpip\Parameters\Interfaces\{" + Iface + "}", 0, 2, out IntPtr Key));
            // A REG_SZ value is UTF-16 with its terminating null, and its length is given in
            // bytes: 13 characters make 26 bytes.
            byte[] Address = Encoding.Unicode.GetBytes("192.168.1.42\0");
            Registry.RegSetValueEx(Key, "DhcpIPAddress", 0, Registry.REG_SZ, Address, (uint)Address.Length);
            Assert.Equal("ip 192.168.1.23 -> 192.168.1.42", Next());

            // Settings written value by value end in a notice that carries them all.
            tordeVoIpSettings Last = new tordeVoIpSettings();
            // Raised still receives the text lines as well, so the loop below drains them while
            // Last keeps the most recent settings.
            Events.OnIpChanged += (s, Id, Old, New) => Last = New;
            var Adapter = new tordeVoInterface(Iface);
            Adapter.Open();
            Assert.Equal(0, Adapter.SetStaticIp("10.20.30.40", "255.255.0.0", "10.20.0.1", "10.20.0.2", "10.20.0.3"));
            while (Raised.TryTake(out _, 300)) ;
            var Read = new tordeVoIpSettings();
            Assert.Equal(0, Adapter.GetIpSettings(out Read.Static, out Read.Address, out Read.Mask, out Read.Gateway,
                out Read.Dns1, out Read.Dns2));
            Assert.True(Read.Static);
            // The final notice has to match what GetIpSettings reads back, so no value was missing
            // when the last notice was raised.
            Assert.Equal(Read, Last);
            Adapter.Close();

            // Closing Events here makes Dispose skip it, because Active is then false.
            Assert.Equal(0, Events.Close());
            Client.Scan(Iface);
            Registry.RegSetValueEx(Key, "DhcpIPAddress", 0, Registry.REG_SZ, Encoding.Unicode.GetBytes("192.168.1.7\0"), 24);
            Registry.RegCloseKey(Key);
            // Neither the scan nor the registry write may produce a line once Events is closed.
            Assert.False(Raised.TryTake(out string Late, 300));
        }
    }
}
