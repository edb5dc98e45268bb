// Stand-in for Iphlpapi.dll, the IP helper of the simulated machine: its IPv4 neighbour table
// (world "neighbours" part, "ipv4": IP address, MAC (none while unresolved), interface index), handed back by
// GetIpNetTable2 as a native MIB_IPNET_TABLE2 that FreeMibTable frees.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.Json;

namespace Windows
{
    internal static class Iphlpapi
    {
        private const int RowSize = 88;
        private const ushort AF_UNSPEC = 0;
        private const ushort AF_INET = 2;
        private const ushort AF_INET6 = 23;
        private static readonly HashSet<IntPtr> FTables = new HashSet<IntPtr>();

        // MIB_IPNET_TABLE2: the entry count, then from offset 8 one 88-byte MIB_IPNET_ROW2 per
        // entry: SOCKADDR_INET (28 bytes) @0, InterfaceIndex @28, InterfaceLuid @32,
        // PhysicalAddress[32] @40, PhysicalAddressLength @72, State @76, Flags @80,
        // ReachabilityTime @84.
        public static UInt32 GetIpNetTable2(UInt16 Family, out IntPtr Table)
        {
            Table = IntPtr.Zero;
            if (Family != AF_UNSPEC && Family != AF_INET && Family != AF_INET6)
                return tordeVo.Api.Wlan.ERROR_INVALID_PARAMETER;
            List<JsonElement> Rows = Family == AF_INET6 ? new List<JsonElement>() : WlanApi.Items(World.Section("neighbours"), "ipv4").ToList();
            if (Rows.Count == 0)
                return tordeVo.Api.Wlan.ERROR_NOT_FOUND;

            byte[] Data = new byte[8 + RowSize * Rows.Count];
            BitConverter.GetBytes((uint)Rows.Count).CopyTo(Data, 0);
            for (int i = 0; i < Rows.Count; i++)
            {
                int Row = 8 + RowSize * i;
                byte[] Mac = Rows[i].TryGetProperty("mac", out JsonElement M) ? WlanApi.Mac(M.GetString()) : new byte[0];
                BitConverter.GetBytes(AF_INET).CopyTo(Data, Row);
                IPAddress.Parse(Rows[i].GetProperty("ip").GetString()).GetAddressBytes().CopyTo(Data, Row + 4);
                BitConverter.GetBytes(Rows[i].GetProperty("interfaceIndex").GetUInt32()).CopyTo(Data, Row + 28);
                Mac.CopyTo(Data, Row + 40);
                BitConverter.GetBytes((uint)Mac.Length).CopyTo(Data, Row + 72);
                // NlnsReachable, or NlnsIncomplete while the MAC is not known.
                BitConverter.GetBytes(Mac.Length != 0 ? 5u : 1u).CopyTo(Data, Row + 76);
            }
            Table = Marshal.AllocHGlobal(Data.Length);
            Marshal.Copy(Data, 0, Table, Data.Length);
            lock (FTables)
                FTables.Add(Table);
            return 0;
        }

        public static void FreeMibTable(IntPtr Memory)
        {
            lock (FTables)
            {
                if (!FTables.Remove(Memory))
                    return;
            }
            Marshal.FreeHGlobal(Memory);
        }
    }
}
