/*
 * Checks the interface wrapper by calling its setters and state operations, then reading the same
 * properties straight from the WLAN API through Query. Each test therefore compares the wrapper
 * with what the service reports, not with the wrapper's own getters. The constructor loads the
 * default world and opens the interface with a fixed GUID. Dispose closes it and reloads the
 * world, which undoes any radio, IP or admin change a test made. Connect uses a separate client to
 * put the interface on "HomeNet" for tests that need a connection, and the last test checks the
 * static frequency-to-band and frequency-to-channel mappings.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using tordeVo.Api;
using Xunit;

namespace tordeVo.Tests
{
    [Collection("World")]
    public class InterfaceTests : IDisposable
    {
        /// <summary>
        /// The interface opened by the wrapper and queried by the raw WLAN calls; it must belong to
        /// the default world, or the constructor's Open fails.
        /// </summary>
        private static readonly Guid Id = new Guid("6f1c3a52-8e4b-4d2a-9c1e-2b7d5a9e0c11");
        private static readonly string Default = Path.Combine(AppContext.BaseDirectory, "world.json");
        private readonly tordeVoInterface Iface = new tordeVoInterface(Id);

        public InterfaceTests()
        {
            Windows.World.Load(Default);
            Assert.Equal(0, Iface.Open());
        }

        public void Dispose()
        {
            Iface.Close();
            Windows.World.Load(Default);
        }

        // An interface property as the WLAN service reports it.
        private static T Query<T>(Wlan.WLAN_INTF_OPCODE Op) where T : struct
        {
            // Opens its own WLAN handle with client version 2 and asserts that both the open and
            // the query return 0, so a failed query fails the test instead of reading garbage.
            IntPtr Handle = IntPtr.Zero, Data = IntPtr.Zero;
            uint Version = 0, Size = 0;
            var Type = Wlan.WLAN_OPCODE_VALUE_TYPE.wlan_opcode_value_type_query_only;
            Assert.Equal(0u, Wlan.WlanOpenHandle(2, IntPtr.Zero, ref Version, ref Handle));
            Assert.Equal(0u, Wlan.WlanQueryInterface(Handle, Id, Op, IntPtr.Zero, ref Size, ref Data, ref Type));
            // T must match the layout of the data the opcode returns: uint for the flags and the
            // BSS type, WLAN_RADIO_STATE for the radio state. The structure is copied out before
            // the buffer is freed.
            T Value = Marshal.PtrToStructure<T>(Data);
            Wlan.WlanFreeMemory(Data);
            Wlan.WlanCloseHandle(Handle, IntPtr.Zero);
            return Value;
        }

        private static void Connect()
        {
            var Client = new tordeVoClient();
            Assert.Equal(0, Client.Open());
            // The client is closed straight after connecting; later checks show the interface
            // stays connected anyway.
            Assert.Equal(0, Client.Connect(Id, tordeVoConnectionMode.cmProfile, "HomeNet", "HomeNet", tordeVoBssType.bssInfrastructure, 0));
            Client.Close();
        }

        [Fact]
        public void OpenAndCloseGuardTheHandle()
        {
            // The constructor already opened the interface, so a second Open fails, Close succeeds
            // once, a second Close fails with another code, and calls on the closed interface
            // return a third code; Dispose's Close ignores its result.
            Assert.Equal(135168, Iface.Open());
            Assert.Equal(0, Iface.Close());
            Assert.Equal(135169, Iface.Close());
            Assert.Equal(135170, Iface.TurnOff());
            Assert.Equal(135170, Iface.GetState(out _));
        }

        [Fact]
        public void SettersChangeTheInterfaceProperties()
        {
            Assert.Equal(0, Iface.SetAutoConfState(false));
            Assert.Equal(0, Iface.SetBackgroundScanState(false));
            Assert.Equal(0, Iface.SetBssType(tordeVoBssType.bssAny));
            Assert.Equal(0, Iface.SetMediaStreaming(true));
            Assert.Equal(0, Iface.SetOperationMode(tordeVoOperationMode.omNetworkMonitor));
            Assert.Equal(0, Iface.SetSecondarySta(true));

            // Flags read back as uint, with 0 meaning off and 1 meaning on.
            Assert.Equal(0u, Query<uint>(Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_autoconf_enabled));
            Assert.Equal(0u, Query<uint>(Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_background_scan_enabled));
            Assert.Equal((uint)Wlan.DOT11_BSS_TYPE.dot11_BSS_type_any, Query<uint>(Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_bss_type));
            Assert.Equal(1u, Query<uint>(Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_media_streaming_mode));
            Assert.Equal(Wlan.DOT11_OPERATION_MODE_NETWORK_MONITOR, Query<uint>(Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_current_operation_mode));
            Assert.Equal(1u, Query<uint>(Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_secondary_sta_synchronized_connections));
        }

        [Fact]
        public void TurnOffEndsTheConnectionAndTurnOnSwitchesBack()
        {
            Connect();
            Assert.Equal(0, Iface.GetState(out tordeVoInterfaceState State));
            Assert.Equal(tordeVoInterfaceState.isConnected, State);

            Assert.Equal(0, Iface.TurnOff());
            var Radio = Query<Wlan.WLAN_RADIO_STATE>(Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_radio_state);
            // Only the first dwNumberOfPhys entries are checked; each must report the software
            // radio off.
            Assert.All(Radio.PhyRadioState[..(int)Radio.dwNumberOfPhys],
                p => Assert.Equal(Wlan.DOT11_RADIO_STATE.dot11_radio_state_off, p.dot11SoftwareRadioState));
            // Turning the radio off also ends the connection made by Connect.
            Assert.Equal(0, Iface.GetState(out State));
            Assert.Equal(tordeVoInterfaceState.isDisconnected, State);

            Assert.Equal(0, Iface.TurnOn());
            Radio = Query<Wlan.WLAN_RADIO_STATE>(Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_radio_state);
            // After TurnOn only the first PHY is checked.
            Assert.Equal(Wlan.DOT11_RADIO_STATE.dot11_radio_state_on, Radio.PhyRadioState[0].dot11SoftwareRadioState);
        }

        [Fact]
        public void StaticIpReadsBack()
        {
            // Arguments are address, mask, gateway, then two DNS servers; all five read back
            // unchanged.
            Assert.Equal(0, Iface.SetStaticIp("10.20.30.40", "255.255.0.0", "10.20.0.1", "10.20.0.2", "10.20.0.3"));

            Assert.Equal(0, Iface.GetIpSettings(out bool Static, out string Address, out string Mask, out string Gateway,
                out string Dns1, out string Dns2));
            Assert.True(Static);
            Assert.Equal(new[] { "10.20.30.40", "255.255.0.0", "10.20.0.1", "10.20.0.2", "10.20.0.3" },
                new[] { Address, Mask, Gateway, Dns1, Dns2 });
        }

        [Fact]
        public void DhcpGivesTheLeaseOnceConnected()
        {
            // The static address is set first so EnableDhcp has something to switch away from.
            // Afterwards the configured address is empty, and GetCurrentIp fails while the
            // interface is not connected.
            Assert.Equal(0, Iface.SetStaticIp("10.20.30.40", "255.255.0.0", "", "", ""));
            Assert.Equal(0, Iface.EnableDhcp());

            Assert.Equal(0, Iface.GetIpSettings(out bool Static, out string Address, out _, out _, out _, out _));
            Assert.False(Static);
            Assert.Equal("", Address);
            Assert.Equal(180224, Iface.GetCurrentIp(out _, out _, out _, out _, out _, out _));

            // Once connected, the current settings are the lease values of "HomeNet" in the
            // default world.
            Connect();
            Assert.Equal(0, Iface.GetCurrentIp(out Static, out Address, out string Mask, out string Gateway,
                out string Dns1, out string Dns2));
            Assert.False(Static);
            Assert.Equal(new[] { "192.168.1.23", "255.255.255.0", "192.168.1.1", "192.168.1.1", "192.168.1.2" },
                new[] { Address, Mask, Gateway, Dns1, Dns2 });
        }

        [Fact]
        public void IpChangesAreRefusedForBadAddressesAndNonAdministrators()
        {
            // A gateway octet of 256 is refused with its own code.
            Assert.Equal(180228, Iface.SetStaticIp("10.20.30.40", "255.255.0.0", "10.20.0.256", "", ""));

            string World = Path.Combine(Path.GetTempPath(), "world-user-" + Guid.NewGuid() + ".json");
            // A copy of the default world with the admin flag false, written to a unique temp
            // file; the Replace depends on the exact text "admin": true in world.json.
            File.WriteAllText(World, File.ReadAllText(Default).Replace("\"admin\": true", "\"admin\": false"));
            try
            {
                Windows.World.Load(World);
                // As a non-administrator, both kinds of IP change are refused with the same code.
                Assert.Equal(180229, Iface.SetStaticIp("10.20.30.40", "255.255.0.0", "", "", ""));
                Assert.Equal(180229, Iface.EnableDhcp());
            }
            finally
            {
                // Only the file is deleted; the non-admin world stays loaded until Dispose reloads
                // the default.
                File.Delete(World);
            }
            // Static is still false, so neither the bad address nor the non-admin calls changed
            // anything after EnableDhcp.
            Assert.Equal(0, Iface.GetIpSettings(out bool Static, out _, out _, out _, out _, out _));
            Assert.False(Static);
        }

        [Fact]
        public void FrequenciesGiveBandAndChannel()
        {
            // 2401 still lies in the 2.4 GHz band and 2496 in none, while 3655, 5030, 6115 and
            // 57240 fall in the 3.65, 5, 6 and 60 GHz bands.
            Assert.Equal(tordeVoBand.wb24GHz, tordeVoInterface.FrequencyToBand(2401));
            Assert.Equal(tordeVoBand.wbUnknown, tordeVoInterface.FrequencyToBand(2496));
            Assert.Equal(tordeVoBand.wb365GHz, tordeVoInterface.FrequencyToBand(3655));
            Assert.Equal(tordeVoBand.wb5GHz, tordeVoInterface.FrequencyToBand(5030));
            Assert.Equal(tordeVoBand.wb6GHz, tordeVoInterface.FrequencyToBand(6115));
            Assert.Equal(tordeVoBand.wb60GHz, tordeVoInterface.FrequencyToBand(57240));

            // The expected channels fit the usual spacing: 5180 is 5000 + 5 × 36 and 7115 is 5950
            // + 5 × 233. 2413 is not a channel centre and gives 0.
            Assert.Equal(new byte[] { 1, 14, 131, 138, 7, 36, 165, 1, 233, 1, 6, 0 }, Array.ConvertAll(
                new uint[] { 2412, 2484, 3657, 3692, 5035, 5180, 5825, 5955, 7115, 58320, 69120, 2413 },
                tordeVoInterface.FrequencyToChannel));
        }
    }
}
