/*
 * Mirrors native WLAN and 802.11 records as .NET structs and enums, and builds managed copies of
 * them from unmanaged memory. Each list struct has a constructor that takes a pointer. It reads
 * the count field at the offset Marshal.OffsetOf gives for the declared layout and allocates a
 * managed array of exactly that count. It then steps through the inline trailing array by the
 * marshalled element size, copying each element with Marshal.PtrToStructure. The one-slot
 * ByValArray declarations only fix where that trailing array begins; the real length always comes
 * from the count. Callers must pass a pointer whose buffer holds at least as many elements as the
 * count states.
 */
using System;
using System.Runtime.InteropServices;
using wclCommon;

namespace tordeVo.Api
{
    internal static partial class Wlan
    {
        /// <summary>
        /// Pairs a byte offset with a byte size, each marshalled as a 4-byte unsigned value; unlike
        /// the list structs below, it has no constructor that reads from a pointer.
        /// </summary>
        public struct DataListRec
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwDataOffset;
            [MarshalAs(UnmanagedType.U4)]
            public uint dwDataSize;
        }

        /// <summary>
        /// Values run from 0 to 5 and are stored as uint, so any field of this type is 4 bytes
        /// wide.
        /// </summary>
        public enum ONEX_AUTH_IDENTITY : uint
        {
            OneXAuthIdentityNone = 0,
            OneXAuthIdentityMachine = 1,
            OneXAuthIdentityUser = 2,
            OneXAuthIdentityExplicitUser = 3,
            OneXAuthIdentityGuest = 4,
            OneXAuthIdentityInvalid = 5,
        };

        /// <summary>
        /// CharSet.Unicode makes the ByValTStr fields fixed UTF-16 buffers, so strProfileName takes
        /// 256 characters, or 512 bytes. The one-character strProfileXml field only marks where the
        /// trailing XML text begins.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
        public struct WLAN_CONNECTION_NOTIFICATION_DATA
        {
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_CONNECTION_MODE wlanConnectionMode;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 256)]
            public string strProfileName;

            public DOT11_SSID dot11Ssid;

            [MarshalAs(UnmanagedType.U4)]
            public DOT11_BSS_TYPE dot11BssType;

            [MarshalAs(UnmanagedType.Bool)]
            public bool bSecurityEnabled;

            [MarshalAs(UnmanagedType.U4)]
            public WLAN_REASON_CODE wlanReasonCode;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwFlags;

            [MarshalAs(UnmanagedType.ByValTStr, SizeConst = 1)]
            public string strProfileXml;

            /// <summary>
            /// Reads each field at its marshalled offset instead of copying the whole struct with
            /// PtrToStructure, because the XML text runs past the one-character slot the layout
            /// declares for it.
            /// </summary>
            public WLAN_CONNECTION_NOTIFICATION_DATA(IntPtr p)
            {
                Type T = typeof(WLAN_CONNECTION_NOTIFICATION_DATA);

                // The enum is 4 bytes wide; ReadInt32 followed by a cast through uint keeps the
                // bit pattern, so values above int.MaxValue survive unchanged.
                wlanConnectionMode = (WLAN_CONNECTION_MODE)(uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "wlanConnectionMode").ToInt32());
                // With an explicit length, PtrToStringUni copies exactly 256 characters, so the
                // string also keeps any null characters that follow the name inside the buffer.
                strProfileName = Marshal.PtrToStringUni(wclHelpers.IncPtr(p, Marshal.OffsetOf(T, "strProfileName").ToInt32()), 256);
                // DOT11_SSID has a fixed 32-byte array, so it can be copied whole from its offset.
                dot11Ssid = (DOT11_SSID)Marshal.PtrToStructure(wclHelpers.IncPtr(p, Marshal.OffsetOf(T, "dot11Ssid").ToInt32()), typeof(DOT11_SSID));
                dot11BssType = (DOT11_BSS_TYPE)(uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dot11BssType").ToInt32());
                // Convert.ToBoolean on an int yields true for any nonzero value, not only for 1.
                bSecurityEnabled = Convert.ToBoolean(Marshal.ReadInt32(p, Marshal.OffsetOf(T, "bSecurityEnabled").ToInt32()));
                wlanReasonCode = (WLAN_REASON_CODE)(uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "wlanReasonCode").ToInt32());
                dwFlags = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwFlags").ToInt32());
                // With no length, the read runs to the first null character, so the pointer must
                // reference null-terminated text that may extend well past the declared
                // one-character field.
                strProfileXml = Marshal.PtrToStringUni(wclHelpers.IncPtr(p, Marshal.OffsetOf(T, "strProfileXml").ToInt32()));
            }
        }

        public partial struct WLAN_AUTH_CIPHER_PAIR_LIST
        {
            /// <summary>
            /// Uses the same count-then-stride pattern as the other list constructors, with the
            /// element type DOT11_AUTH_CIPHER_PAIR.
            /// </summary>
            public WLAN_AUTH_CIPHER_PAIR_LIST(IntPtr p)
            {
                Type T = typeof(WLAN_AUTH_CIPHER_PAIR_LIST);

                // The count must be read first because it sizes the array; a count of zero gives
                // an empty array and skips the loop entirely.
                dwNumberOfItems = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwNumberOfItems").ToInt32());

                pAuthCipherPairList = new DOT11_AUTH_CIPHER_PAIR[dwNumberOfItems];

                // Element i sits at dataOffset + i * dataSize. DOT11_AUTH_CIPHER_PAIR is two
                // 4-byte fields, so dataSize is 8; if the array started at offset 4, element 2
                // would begin at 4 + 16 = 20.
                int dataOffset = Marshal.OffsetOf(T, "pAuthCipherPairList").ToInt32();

                // T is reused here for the element type, so every later OffsetOf or SizeOf call
                // refers to the element and not to the list.
                T = typeof(DOT11_AUTH_CIPHER_PAIR);
                int dataSize = Marshal.SizeOf(T);

                for (uint i = 0; i < dwNumberOfItems; i++)
                {
                    int itemOffset = dataOffset + (dataSize * (int)i);

                    pAuthCipherPairList[i] = (DOT11_AUTH_CIPHER_PAIR)Marshal.PtrToStructure(wclHelpers.IncPtr(p, itemOffset), T);
                }
            }
        };

        public struct WLAN_COUNTRY_OR_REGION_STRING_LIST
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwNumberOfItems;

            /// <summary>
            /// One slot is declared only so that OffsetOf can find where the inline array starts.
            /// The constructor replaces the array with one sized by dwNumberOfItems.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public DOT11_COUNTRY_OR_REGION_STRING[] pCountryOrRegionStringList;

            /// <summary>
            /// DOT11_COUNTRY_OR_REGION_STRING is packed to 3 bytes, so with the array at offset 4
            /// after the count, the elements begin at 4, 7, 10 and so on, with no padding between
            /// them.
            /// </summary>
            public WLAN_COUNTRY_OR_REGION_STRING_LIST(IntPtr p)
            {
                Type T = typeof(WLAN_COUNTRY_OR_REGION_STRING_LIST);

                dwNumberOfItems = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwNumberOfItems").ToInt32());

                pCountryOrRegionStringList = new DOT11_COUNTRY_OR_REGION_STRING[dwNumberOfItems];

                int dataOffset = Marshal.OffsetOf(T, "pCountryOrRegionStringList").ToInt32();

                T = typeof(DOT11_COUNTRY_OR_REGION_STRING);
                int dataSize = Marshal.SizeOf(T);

                for (uint i = 0; i < dwNumberOfItems; i++)
                {
                    int itemOffset = dataOffset + (dataSize * (int)i);

                    pCountryOrRegionStringList[i] = (DOT11_COUNTRY_OR_REGION_STRING)Marshal.PtrToStructure(wclHelpers.IncPtr(p, itemOffset), T);
                }
            }
        };

        public struct WLAN_PROFILE_INFO_LIST
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwNumberOfItems;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwIndex;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public WLAN_PROFILE_INFO[] ProfileInfo;

            public WLAN_PROFILE_INFO_LIST(IntPtr p)
            {
                Type T = typeof(WLAN_PROFILE_INFO_LIST);

                dwNumberOfItems = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwNumberOfItems").ToInt32());
                // dwIndex is copied as it stands and plays no part in which elements are read; the
                // loop always starts at element 0.
                dwIndex = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwIndex").ToInt32());

                ProfileInfo = new WLAN_PROFILE_INFO[dwNumberOfItems];

                int dataOffset = Marshal.OffsetOf(T, "ProfileInfo").ToInt32();

                T = typeof(WLAN_PROFILE_INFO);
                int dataSize = Marshal.SizeOf(T);

                for (uint i = 0; i < dwNumberOfItems; i++)
                {
                    int itemOffset = dataOffset + (dataSize * (int)i);

                    ProfileInfo[i] = (WLAN_PROFILE_INFO)Marshal.PtrToStructure(wclHelpers.IncPtr(p, itemOffset), T);
                }
            }
        };

        public struct WLAN_AVAILABLE_NETWORK_LIST
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwNumberOfItems;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwIndex;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public WLAN_AVAILABLE_NETWORK[] Network;

            /// <summary>
            /// The stride comes from the marshalled size of WLAN_AVAILABLE_NETWORK, so the buffer
            /// must hold elements of that exact layout.
            /// </summary>
            public WLAN_AVAILABLE_NETWORK_LIST(IntPtr p)
            {
                Type T = typeof(WLAN_AVAILABLE_NETWORK_LIST);

                dwNumberOfItems = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwNumberOfItems").ToInt32());
                dwIndex = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwIndex").ToInt32());

                Network = new WLAN_AVAILABLE_NETWORK[dwNumberOfItems];

                int dataOffset = Marshal.OffsetOf(T, "Network").ToInt32();

                T = typeof(WLAN_AVAILABLE_NETWORK);
                int dataSize = Marshal.SizeOf(T);

                for (uint i = 0; i < dwNumberOfItems; i++)
                {
                    int itemOffset = dataOffset + (dataSize * (int)i);

                    Network[i] = (WLAN_AVAILABLE_NETWORK)Marshal.PtrToStructure(wclHelpers.IncPtr(p, itemOffset), T);
                }
            }
        };

        public struct WLAN_AVAILABLE_NETWORK_LIST_V2
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwNumberOfItems;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwIndex;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public WLAN_AVAILABLE_NETWORK_V2[] Network;

            /// <summary>
            /// Matches WLAN_AVAILABLE_NETWORK_LIST except for the element type. The stride is the
            /// marshalled size of WLAN_AVAILABLE_NETWORK_V2, so this constructor must only be given
            /// a buffer of V2 elements, or every element after the first would be read at the wrong
            /// offset.
            /// </summary>
            public WLAN_AVAILABLE_NETWORK_LIST_V2(IntPtr p)
            {
                Type T = typeof(WLAN_AVAILABLE_NETWORK_LIST_V2);

                dwNumberOfItems = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwNumberOfItems").ToInt32());
                dwIndex = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwIndex").ToInt32());

                Network = new WLAN_AVAILABLE_NETWORK_V2[dwNumberOfItems];

                int dataOffset = Marshal.OffsetOf(T, "Network").ToInt32();

                T = typeof(WLAN_AVAILABLE_NETWORK_V2);
                int dataSize = Marshal.SizeOf(T);

                for (uint i = 0; i < dwNumberOfItems; i++)
                {
                    int itemOffset = dataOffset + (dataSize * (int)i);

                    Network[i] = (WLAN_AVAILABLE_NETWORK_V2)Marshal.PtrToStructure(wclHelpers.IncPtr(p, itemOffset), T);
                }
            }
        };

        public struct WLAN_INTERFACE_INFO_LIST
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwNumberOfItems;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwIndex;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public WLAN_INTERFACE_INFO[] InterfaceInfo;

            /// <summary>
            /// Reads dwNumberOfItems interface entries and, as in the other lists, copies dwIndex
            /// without using it.
            /// </summary>
            public WLAN_INTERFACE_INFO_LIST(IntPtr p)
            {
                Type T = typeof(WLAN_INTERFACE_INFO_LIST);

                dwNumberOfItems = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwNumberOfItems").ToInt32());
                dwIndex = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwIndex").ToInt32());

                InterfaceInfo = new WLAN_INTERFACE_INFO[dwNumberOfItems];

                int dataOffset = Marshal.OffsetOf(T, "InterfaceInfo").ToInt32();

                T = typeof(WLAN_INTERFACE_INFO);
                int dataSize = Marshal.SizeOf(T);

                for (uint i = 0; i < dwNumberOfItems; i++)
                {
                    int itemOffset = dataOffset + (dataSize * (int)i);

                    InterfaceInfo[i] = (WLAN_INTERFACE_INFO)Marshal.PtrToStructure(wclHelpers.IncPtr(p, itemOffset), T);
                }
            }
        };

        /// <summary>
        /// Members take the implicit values 0, 1 and 2.
        /// </summary>
        public enum DOT11_RADIO_STATE : uint
        {
            dot11_radio_state_unknown,
            dot11_radio_state_on,
            dot11_radio_state_off
        }

        /// <summary>
        /// dot11_phy_type_any is an alias for unknown, so both equal 0. The uint base type is
        /// needed for the values 0x80000000 and 0xffffffff at the top of the range.
        /// </summary>
        public enum DOT11_PHY_TYPE : uint
        {
            dot11_phy_type_unknown = 0,
            dot11_phy_type_any = dot11_phy_type_unknown,
            dot11_phy_type_fhss = 1,
            dot11_phy_type_dsss = 2,
            dot11_phy_type_irbaseband = 3,
            dot11_phy_type_ofdm = 4,
            dot11_phy_type_hrdsss = 5,
            dot11_phy_type_erp = 6,
            dot11_phy_type_ht = 7,
            dot11_phy_type_vht = 8,
            dot11_phy_type_IHV_start = 0x80000000,
            dot11_phy_type_IHV_end = 0xffffffff
        }

        /// <summary>
        /// Pack = 1 with a 6-byte array gives SizeOf 6, so arrays of addresses, as in
        /// DOT11_BSSID_LIST, are laid out back to back with no padding.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DOT11_MAC_ADDRESS
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
            public byte[] a;
        };

        /// <summary>
        /// Has the same 6-byte packed layout as DOT11_MAC_ADDRESS.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DOT11_HESSID
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 6, ArraySubType = UnmanagedType.U1)]
            public byte[] a;
        };

        /// <summary>
        /// A 36-byte DOT11_SSID followed by a 4-byte BSS type gives 40 bytes per element.
        /// </summary>
        public struct DOT11_NETWORK
        {
            public DOT11_SSID dot11Ssid;

            [MarshalAs(UnmanagedType.U4)]
            public DOT11_BSS_TYPE dot11BssType;
        };

        /// <summary>
        /// After the two uint fields the array starts at offset 8, so with 40-byte elements,
        /// element 3 begins at 8 + 120 = 128.
        /// </summary>
        public struct DOT11_NETWORK_LIST
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint dwNumberOfItems;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwIndex;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public DOT11_NETWORK[] Network;

            public DOT11_NETWORK_LIST(IntPtr p)
            {
                Type T = typeof(DOT11_NETWORK_LIST);

                dwNumberOfItems = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwNumberOfItems").ToInt32());
                dwIndex = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwIndex").ToInt32());

                Network = new DOT11_NETWORK[dwNumberOfItems];

                int dataOffset = Marshal.OffsetOf(T, "Network").ToInt32();

                T = typeof(DOT11_NETWORK);
                int dataSize = Marshal.SizeOf(T);

                for (uint i = 0; i < dwNumberOfItems; i++)
                {
                    int itemOffset = dataOffset + (dataSize * (int)i);

                    Network[i] = (DOT11_NETWORK)Marshal.PtrToStructure(wclHelpers.IncPtr(p, itemOffset), T);
                }
            }
        };

        /// <summary>
        /// Three bytes with Pack = 1, so SizeOf is 3 and no alignment padding is added.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 1)]
        public struct DOT11_COUNTRY_OR_REGION_STRING
        {
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3, ArraySubType = UnmanagedType.U1)]
            public byte[] a;
        };

        /// <summary>
        /// Two 4-byte enum fields, 8 bytes in total, which is the stride used by
        /// WLAN_AUTH_CIPHER_PAIR_LIST.
        /// </summary>
        public struct DOT11_AUTH_CIPHER_PAIR
        {
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_AUTH_ALGORITHM AuthAlgoId;

            [MarshalAs(UnmanagedType.U4)]
            public DOT11_CIPHER_ALGORITHM CipherAlgoId;
        };

        /// <summary>
        /// Two single-byte fields marshalled as U1, 2 bytes in total.
        /// </summary>
        public struct DOT11_VENUEINFO
        {
            [MarshalAs(UnmanagedType.U1)]
            public byte VenueGroup;

            [MarshalAs(UnmanagedType.U1)] 
            public byte VenueType;
        };

        /// <summary>
        /// Five single-byte fields with no padding between them.
        /// </summary>
        public struct DOT11_ACCESSNETWORKOPTIONS
        {
            [MarshalAs(UnmanagedType.U1)] 
            public byte AccessNetworkType;

            [MarshalAs(UnmanagedType.U1)] 
            public byte Internet;

            [MarshalAs(UnmanagedType.U1)] public byte ASRA;
            [MarshalAs(UnmanagedType.U1)] public byte ESR;
            [MarshalAs(UnmanagedType.U1)] public byte UESA;
        };

        /// <summary>
        /// A 2-byte length followed by a fixed 5-byte array. The array is always marshalled as
        /// exactly 5 bytes, whatever value OILength holds.
        /// </summary>
        public struct DOT11_OI
        {
            [MarshalAs(UnmanagedType.U2)] public ushort OILength;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 5, ArraySubType = UnmanagedType.U1)]
            public byte[] OI;
        };

        /// <summary>
        /// The 4-byte header puts uNumOfEntries at offset 4 and uTotalNumOfEntries at offset 8, so
        /// the addresses start at offset 12. With 6-byte entries, entry 2 begins at 12 + 12 = 24.
        /// </summary>
        public struct DOT11_BSSID_LIST
        {
            public NDIS_OBJECT_HEADER Header;

            [MarshalAs(UnmanagedType.U4)]
            public uint uNumOfEntries;

            [MarshalAs(UnmanagedType.U4)]
            public uint uTotalNumOfEntries;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public DOT11_MAC_ADDRESS[] BSSIDs;

            public DOT11_BSSID_LIST(IntPtr p)
            {
                Type T = typeof(DOT11_BSSID_LIST);

                // The header is the first field, so it is copied from p itself with no offset.
                Header = (NDIS_OBJECT_HEADER)Marshal.PtrToStructure(p, typeof(NDIS_OBJECT_HEADER));

                uNumOfEntries = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "uNumOfEntries").ToInt32());
                uTotalNumOfEntries = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "uTotalNumOfEntries").ToInt32());

                // The array is sized by uNumOfEntries, not by uTotalNumOfEntries, so only that
                // many addresses are read from the buffer.
                BSSIDs = new DOT11_MAC_ADDRESS[uNumOfEntries];

                int dataOffset = Marshal.OffsetOf(T, "BSSIDs").ToInt32();

                T = typeof(DOT11_MAC_ADDRESS);
                int dataSize = Marshal.SizeOf(T);

                for (uint i = 0; i < uNumOfEntries; i++)
                {
                    int itemOffset = dataOffset + (dataSize * (int)i);

                    BSSIDs[i] = (DOT11_MAC_ADDRESS)Marshal.PtrToStructure(wclHelpers.IncPtr(p, itemOffset), T);
                }
            }
        };


        /// <summary>
        /// 1 + 1 + 2 bytes, 4 in total, which sets the offsets of the DOT11_BSSID_LIST fields that
        /// follow it.
        /// </summary>
        public struct NDIS_OBJECT_HEADER
        {
            [MarshalAs(UnmanagedType.U1)]
            public byte Type;

            [MarshalAs(UnmanagedType.U1)]
            public byte Revision;

            [MarshalAs(UnmanagedType.U2)]
            public ushort Size;
        };

        /// <summary>
        /// Three 8-byte counters come first, then two nested frame-statistics blocks, then the PHY
        /// count and an inline array of that many PHY entries.
        /// </summary>
        public struct WLAN_STATISTICS
        {
            [MarshalAs(UnmanagedType.U8)]
            public ulong ullFourWayHandshakeFailures;

            [MarshalAs(UnmanagedType.U8)]
            public ulong ullTKIPCounterMeasuresInvoked;

            [MarshalAs(UnmanagedType.U8)]
            public ulong ullReserved;

            public WLAN_MAC_FRAME_STATISTICS MacUcastCounters;
            public WLAN_MAC_FRAME_STATISTICS MacMcastCounters;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwNumberOfPhys;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public WLAN_PHY_FRAME_STATISTICS[] PhyCounters;

            public WLAN_STATISTICS(IntPtr p)
            {
                Type T = typeof(WLAN_STATISTICS);

                // ReadInt64 followed by a cast to ulong keeps the full bit pattern, so counters
                // above long.MaxValue are not lost.
                ullFourWayHandshakeFailures = (ulong)Marshal.ReadInt64(p, Marshal.OffsetOf(T, "ullFourWayHandshakeFailures").ToInt32());
                ullTKIPCounterMeasuresInvoked = (ulong)Marshal.ReadInt64(p, Marshal.OffsetOf(T, "ullTKIPCounterMeasuresInvoked").ToInt32());
                ullReserved = (ulong)Marshal.ReadInt64(p, Marshal.OffsetOf(T, "ullReserved").ToInt32());

                // Each nested block is copied whole from its own marshalled offset.
                MacUcastCounters = (WLAN_MAC_FRAME_STATISTICS)Marshal.PtrToStructure(wclHelpers.IncPtr(p, Marshal.OffsetOf(T, "MacUcastCounters").ToInt32()), typeof(WLAN_MAC_FRAME_STATISTICS));
                MacMcastCounters = (WLAN_MAC_FRAME_STATISTICS)Marshal.PtrToStructure(wclHelpers.IncPtr(p, Marshal.OffsetOf(T, "MacMcastCounters").ToInt32()), typeof(WLAN_MAC_FRAME_STATISTICS));

                dwNumberOfPhys = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(T, "dwNumberOfPhys").ToInt32());

                // dwNumberOfPhys both sizes the array and bounds the loop, so a value of zero
                // gives an empty PhyCounters array.
                PhyCounters = new WLAN_PHY_FRAME_STATISTICS[dwNumberOfPhys];

                int dataOffset = Marshal.OffsetOf(T, "PhyCounters").ToInt32();

                T = typeof(WLAN_PHY_FRAME_STATISTICS);
                int dataSize = Marshal.SizeOf(T);

                for (uint i = 0; i < dwNumberOfPhys; i++)
                {
                    int itemOffset = dataOffset + (dataSize * (int)i);

                    PhyCounters[i] = (WLAN_PHY_FRAME_STATISTICS)Marshal.PtrToStructure(wclHelpers.IncPtr(p, itemOffset), T);
                }
            }
        };

        /// <summary>
        /// A 4-byte length followed by a fixed 32-byte array, 36 bytes in total. ucSSID is always
        /// marshalled in full, regardless of uSSIDLength.
        /// </summary>
        public struct DOT11_SSID
        {
            [MarshalAs(UnmanagedType.U4)]
            public uint uSSIDLength;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)]
            public byte[] ucSSID;
        }

        /// <summary>
        /// DOT11_AUTH_ALGO_WPA3 and DOT11_AUTH_ALGO_WPA3_ENT_192 share the value 8, so
        /// Enum.ToString on 8 may return either name, and a comparison cannot tell them apart.
        /// </summary>
        public enum DOT11_AUTH_ALGORITHM : uint
        {
            DOT11_AUTH_ALGO_80211_OPEN = 1,         // 802.11 Open
            DOT11_AUTH_ALGO_80211_SHARED_KEY = 2,   // 802.11 Shared
            DOT11_AUTH_ALGO_WPA = 3,                // WPA using 802.1X.
            DOT11_AUTH_ALGO_WPA_PSK = 4,            // WPA using preshared key.
            DOT11_AUTH_ALGO_WPA_NONE = 5,           // WPA using any security mode
            DOT11_AUTH_ALGO_RSNA = 6,               // WPA2 using 802.1X.
            DOT11_AUTH_ALGO_RSNA_PSK = 7,           // WPA2 using preshared key.
            DOT11_AUTH_ALGO_WPA3 = 8,               // WPA3 using 192-bit security suite.
            DOT11_AUTH_ALGO_WPA3_ENT_192 = DOT11_AUTH_ALGO_WPA3,
            DOT11_AUTH_ALGO_WPA3_SAE = 9,           // WPA3 using SAE.
            DOT11_AUTH_ALGO_OWE = 10,
            DOT11_AUTH_ALGO_WPA3_ENT = 11,			// Using only EAP and SHA384
            DOT11_AUTH_ALGO_IHV_START = 0x80000000,
            DOT11_AUTH_ALGO_IHV_END = 0xffffffff
        }

        /// <summary>
        /// These are distinct codes, not bit flags. For example, WEP104 (0x05) &amp; CCMP (0x04) is
        /// nonzero, so a bitwise test for CCMP would also match WEP104; compare with equality
        /// instead. WPA_USE_GROUP and RSN_USE_GROUP both equal 0x100.
        /// </summary>
        public enum DOT11_CIPHER_ALGORITHM : uint
        {
            DOT11_CIPHER_ALGO_NONE = 0x00,
            DOT11_CIPHER_ALGO_WEP40 = 0x01,
            DOT11_CIPHER_ALGO_TKIP = 0x02,
            DOT11_CIPHER_ALGO_CCMP = 0x04,
            DOT11_CIPHER_ALGO_WEP104 = 0x05,
            DOT11_CIPHER_ALGO_BIP = 0x06,
            DOT11_CIPHER_ALGO_GCMP = 0x08,
            DOT11_CIPHER_ALGO_GCMP_256 = 0x09,      // AES-GCM-256
            DOT11_CIPHER_ALGO_CCMP_256 = 0x0a,      // AES-CCMP-256
            DOT11_CIPHER_ALGO_BIP_GMAC_128 = 0x0b,  // BIP-GMAC-128
            DOT11_CIPHER_ALGO_BIP_GMAC_256 = 0x0c,  // BIP-GMAC-256
            DOT11_CIPHER_ALGO_BIP_CMAC_256 = 0x0d,  // BIP-CMAC-256
            DOT11_CIPHER_ALGO_WPA_USE_GROUP = 0x100,
            DOT11_CIPHER_ALGO_RSN_USE_GROUP = 0x100,
            DOT11_CIPHER_ALGO_WEP = 0x101,
            DOT11_CIPHER_ALGO_IHV_START = 0x80000000,
            DOT11_CIPHER_ALGO_IHV_END = 0xffffffff
        }

        /// <summary>
        /// A 12-byte EAP_TYPE followed by a 4-byte author id gives 16 bytes in total.
        /// </summary>
        public struct EAP_METHOD_TYPE
        {
            public EAP_TYPE eapType;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwAuthorId;
        };

        /// <summary>
        /// With default sequential layout, the 1-byte type is padded so that dwVendorId starts at
        /// offset 4, which makes the struct 12 bytes rather than 9.
        /// </summary>
        public struct EAP_TYPE
        {
            [MarshalAs(UnmanagedType.U1)]
            public byte type;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwVendorId;

            [MarshalAs(UnmanagedType.U4)]
            public uint dwVendorType;
        };

        /// <summary>
        /// Values run from 0 to 3, with 0 meaning unknown.
        /// </summary>
        public enum ISOLATION_STATE : uint
        {
            ISOLATION_STATE_UNKNOWN = 0,
            ISOLATION_STATE_NOT_RESTRICTED = 1,
            ISOLATION_STATE_IN_PROBATION = 2,
            ISOLATION_STATE_RESTRICTED_ACCESS = 3
        }

        /// <summary>
        /// No member has the value 0, so default(DOT11_BSS_TYPE), or a zeroed native field, matches
        /// none of the named values.
        /// </summary>
        public enum DOT11_BSS_TYPE : uint
        {
            dot11_BSS_type_infrastructure = 1,
            dot11_BSS_type_independent = 2,
            dot11_BSS_type_any = 3
        }
    }
}
