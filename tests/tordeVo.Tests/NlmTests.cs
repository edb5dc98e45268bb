/*
 * Checks that deleting a network profile through the network list manager removes its profile key
 * and one signature key under the NetworkList registry path, while another signature stays. A
 * second delete of the same GUID returns an error code. The default world is reloaded in finally,
 * so the deletion does not carry over into later tests.
 */
using System;
using System.IO;
using wclCommon.Api.Win;
using Xunit;

namespace tordeVo.Tests
{
    [Collection("World")]
    public class NlmTests
    {
        private const string NetworkList = @"SOFTWARE\Microsoft\Windows NT\CurrentVersion\NetworkList\";

        /// <summary>
        /// Probes a key by opening and closing it; any nonzero result from RegOpenKeyEx counts as
        /// missing.
        /// </summary>
        private static bool KeyExists(string Path)
        {
            if (Registry.RegOpenKeyEx(Registry.HKEY_LOCAL_MACHINE, Path, 0, Registry.KEY_READ, out IntPtr Key) != 0)
                return false;
            Registry.RegCloseKey(Key);
            return true;
        }

        [Fact]
        public void DeleteNetworkRemovesTheProfileAndItsSignature()
        {
            string Default = Path.Combine(AppContext.BaseDirectory, "world.json");
            Windows.World.Load(Default);
            try
            {
                var Manager = new wclNetworkListManager();
                Guid Home = new Guid("4a2b6c8d-1e3f-4a5b-9c7d-0e1f2a3b4c5d");

                Assert.Equal(0, Manager.DeleteNetwork(Home));
                // The profile key name is the GUID in upper case inside braces.
                Assert.False(KeyExists(NetworkList + @"Profiles\{4A2B6C8D-1E3F-4A5B-9C7D-0E1F2A3B4C5D}"));
                Assert.False(KeyExists(NetworkList + @"Signatures\Unmanaged\010103000F0000F0080000000F0000F0A1C37E5B9D2F4068B1E3C5A7092D4F6E"));
                // The other unmanaged signature must be left in place.
                Assert.True(KeyExists(NetworkList + @"Signatures\Unmanaged\010103000F0000F0080000000F0000F03E5A7C9B1D3F50628A4C6E8F0B2D4A6C"));

                Assert.Equal(151580, Manager.DeleteNetwork(Home));
            }
            finally
            {
                Windows.World.Load(Default);
            }
        }
    }
}
