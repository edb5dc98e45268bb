/*
 * Wraps the Windows WLAN and Wi-Fi Direct native exports behind static methods that load their
 * entry points at run time and are reference-counted. Load loads wlanapi.dll once under a lock,
 * binds each export into its delegate field through GetFunctions, and runs Init. Later calls only
 * raise DllRefCnt. Each wrapper checks its delegate field and returns 1 without calling native
 * code while the field is null, which is the case before the first Load and after the last Unload.
 * The struct constructors copy variable-length native lists, whose element count is stored in a
 * header field, into managed arrays.
 */
using System;
using System.Runtime.InteropServices;
using wclCommon;
using wclCommon.Api;
using Win = wclCommon.Api.Win;

namespace tordeVo.Api
{
    internal static partial class Wlan
    {
        /// <summary>
        /// Passes every argument unchanged to the bound export and returns its result. When the
        /// delegate field is null, as it is before Load and after the last Unload, it returns 1 and
        /// pFailReason keeps the value the caller put in it.
        /// </summary>
        public static uint WlanHostedNetworkSetSecondaryKey(IntPtr hClientHandle, uint dwKeyLength,
          IntPtr pucKeyData, bool bIsPassPhrase, bool bPersistent,
          ref WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
        {
            if (_WlanHostedNetworkSetSecondaryKey == null)
                return 1;
            else
                return _WlanHostedNetworkSetSecondaryKey(hClientHandle, dwKeyLength,
                  pucKeyData, bIsPassPhrase, bPersistent,
                  ref pFailReason, pvReserved);
        }

        /// <summary>
        /// The ref arguments go straight to the export, so it writes the key length, key pointer,
        /// flags and fail reason directly into the caller's variables. On the fallback path none of
        /// them is touched, so callers should check for a zero result before they read them.
        /// </summary>
        public static uint WlanHostedNetworkQuerySecondaryKey(IntPtr hClientHandle,
          ref uint pdwKeyLength, ref IntPtr ppucKeyData, ref bool pbIsPassPhrase,
          ref bool pbPersistent, ref WLAN_HOSTED_NETWORK_REASON pFailReason, IntPtr pvReserved)
        {
            if (_WlanHostedNetworkQuerySecondaryKey == null)
                return 1;
            else
                return _WlanHostedNetworkQuerySecondaryKey(hClientHandle, ref pdwKeyLength,
                  ref ppucKeyData, ref pbIsPassPhrase, ref pbPersistent,
                  ref pFailReason, pvReserved);
        }

        /// <summary>
        /// Works like the other wrappers: it forwards bRegister and pReserved unchanged when the
        /// export is bound and returns 1 when it is not.
        /// </summary>
        public static uint WlanRegisterVirtualStationNotification(IntPtr hClientHandle, bool bRegister, IntPtr pReserved)
        {
            if (_WlanRegisterVirtualStationNotification == null)
                return 1;
            else
                return _WlanRegisterVirtualStationNotification(hClientHandle, bRegister, pReserved);
        }
    }

    /*********************************************************************************/
    /*                                The Code                                       */
    /*********************************************************************************/
    internal static partial class Wlan
    {
        /// <summary>
        /// Each delegate field starts as null, is set by GetFunctions during the first Load and is
        /// reset by ClearFunctions during the last Unload. The public wrappers test these fields to
        /// decide whether they may call into native code.
        /// </summary>
        static PWlanOpenHandle _WlanOpenHandle = null;
        static PWlanCloseHandle _WlanCloseHandle = null;
        static PWlanEnumInterfaces _WlanEnumInterfaces = null;
        static PWlanSetAutoConfigParameter _WlanSetAutoConfigParameter = null;
        static PWlanQueryAutoConfigParameter _WlanQueryAutoConfigParameter = null;
        static PWlanGetInterfaceCapability _WlanGetInterfaceCapability = null;
        static PWlanSetInterface _WlanSetInterface = null;
        static PWlanQueryInterface _WlanQueryInterface = null;
        static PWlanIhvControl _WlanIhvControl = null;
        static PWlanScan _WlanScan = null;
        static PWlanGetAvailableNetworkList _WlanGetAvailableNetworkList = null;
        static PWlanGetAvailableNetworkList2 _WlanGetAvailableNetworkList2 = null;
        static PWlanGetNetworkBssList _WlanGetNetworkBssList = null;
        static PWlanConnect _WlanConnect = null;
        static PWlanConnect2 _WlanConnect2 = null;
        static PWlanDisconnect _WlanDisconnect = null;
        static PWlanRegisterNotification _WlanRegisterNotification = null;
        static PWlanGetProfile _WlanGetProfile = null;
        static PWlanSetProfileEapUserData _WlanSetProfileEapUserData = null;
        static PWlanSetProfileEapXmlUserData _WlanSetProfileEapXmlUserData = null;
        static PWlanSetProfile _WlanSetProfile = null;
        static PWlanDeleteProfile _WlanDeleteProfile = null;
        static PWlanRenameProfile _WlanRenameProfile = null;
        static PWlanGetProfileList _WlanGetProfileList = null;
        static PWlanSetProfileList _WlanSetProfileList = null;
        static PWlanSetProfilePosition _WlanSetProfilePosition = null;
        static PWlanSetProfileCustomUserData _WlanSetProfileCustomUserData = null;
        static PWlanGetProfileCustomUserData _WlanGetProfileCustomUserData = null;
        static PWlanSetFilterList _WlanSetFilterList = null;
        static PWlanGetFilterList _WlanGetFilterList = null;
        static PWlanSetPsdIEDataList _WlanSetPsdIEDataList = null;
        static PWlanSaveTemporaryProfile _WlanSaveTemporaryProfile = null;
        static PWlanExtractPsdIEDataList _WlanExtractPsdIEDataList = null;
        static PWlanReasonCodeToString _WlanReasonCodeToString = null;
        static PWlanAllocateMemory _WlanAllocateMemory = null;
        static PWlanFreeMemory _WlanFreeMemory = null;
        static PWlanSetSecuritySettings _WlanSetSecuritySettings = null;
        static PWlanGetSecuritySettings _WlanGetSecuritySettings = null;
        static PWlanUIEditProfile _WlanUIEditProfile = null;
        static PWlanHostedNetworkStartUsing _WlanHostedNetworkStartUsing = null;
        static PWlanHostedNetworkStopUsing _WlanHostedNetworkStopUsing = null;
        static PWlanHostedNetworkForceStart _WlanHostedNetworkForceStart = null;
        static PWlanHostedNetworkForceStop _WlanHostedNetworkForceStop = null;
        static PWlanHostedNetworkQueryProperty _WlanHostedNetworkQueryProperty = null;
        static PWlanHostedNetworkSetProperty _WlanHostedNetworkSetProperty = null;
        static PWlanHostedNetworkInitSettings _WlanHostedNetworkInitSettings = null;
        static PWlanHostedNetworkRefreshSecuritySettings _WlanHostedNetworkRefreshSecuritySettings = null;
        static PWlanHostedNetworkQueryStatus _WlanHostedNetworkQueryStatus = null;
        static PWlanHostedNetworkSetSecondaryKey _WlanHostedNetworkSetSecondaryKey = null;
        static PWlanHostedNetworkQuerySecondaryKey _WlanHostedNetworkQuerySecondaryKey = null;
        static PWlanRegisterVirtualStationNotification _WlanRegisterVirtualStationNotification = null;
        /// <summary>
        /// Module handle for wlanapi.dll. Load sets it when the count goes from 0 to 1,
        /// GetFunctions resolves every export from it, and Unload frees it and sets it back to zero
        /// when the count returns to 0.
        /// </summary>
        static IntPtr Dll = IntPtr.Zero;
        static IntPtr UiDll = IntPtr.Zero;
        /// <summary>
        /// Counts the successful Load calls that have not yet been matched by an Unload. It only
        /// changes inside the lock on typeof(Wlan), so it stays in step with Dll and with the
        /// delegate fields.
        /// </summary>
        static int DllRefCnt = 0;

        /// <summary>
        /// The Wi-Fi Direct delegates come from the same Dll handle as the WLAN ones, so one Load
        /// and one Unload control both groups.
        /// </summary>
        static PWFDOpenHandle _WFDOpenHandle = null;
        static PWFDCloseHandle _WFDCloseHandle = null;
        static PWFDStartOpenSession _WFDStartOpenSession = null;
        static PWFDCancelOpenSession _WFDCancelOpenSession = null;
        static PWFDOpenLegacySession _WFDOpenLegacySession = null;
        static PWFDCloseSession _WFDCloseSession = null;
        static PWFDUpdateDeviceVisibility _WFDUpdateDeviceVisibility = null;

        /*******************************************************************/
        /*                      internal structures                        */
        /*******************************************************************/

        public struct WLAN_HOSTED_NETWORK_STATUS
        {
            /// <summary>
            /// Marshaling the enum as U4 gives it four bytes in the layout. The constructor reads
            /// it with ReadInt32 at the offset that Marshal.OffsetOf computes from that layout.
            /// </summary>
            [MarshalAs(UnmanagedType.U4)]
            public WLAN_HOSTED_NETWORK_STATE HostedNetworkState;
            public Guid IPDeviceID;
            public DOT11_MAC_ADDRESS wlanHostedNetworkBSSID;
            [MarshalAs(UnmanagedType.U4)]
            public DOT11_PHY_TYPE dot11PhyType;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 ulChannelFrequency;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwNumberOfPeers;
            /// <summary>
            /// The single inline element only fixes where the peer array starts in the native
            /// layout. The constructor sizes the managed array from dwNumberOfPeers and reads the
            /// peers from memory past the declared size.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public WLAN_HOSTED_NETWORK_PEER_STATE[] PeerList;

            /// <summary>
            /// Reads each header field from p at the offset that Marshal.OffsetOf gives for this
            /// struct's marshaled layout, then reads the peers one after another. Peer i is read at
            /// OffsetOf(PeerList) + i * SizeOf(peer). For example, with 3 peers and an element size
            /// of S, the third peer is read at OffsetOf(PeerList) + 2S. The block at p must hold
            /// dwNumberOfPeers complete entries.
            /// </summary>
            public WLAN_HOSTED_NETWORK_STATUS(IntPtr p)
            {
                int offset;
                int size;
                Type t = typeof(WLAN_HOSTED_NETWORK_STATUS);
                // Every offset is taken from this struct's own declaration, so reordering fields
                // or changing their MarshalAs types moves where the native data is read.
                HostedNetworkState = (WLAN_HOSTED_NETWORK_STATE)Marshal.ReadInt32(p, Marshal.OffsetOf(t, "HostedNetworkState").ToInt32());
                IPDeviceID = (Guid)Marshal.PtrToStructure(wclHelpers.IncPtr(p, Marshal.OffsetOf(t, "IPDeviceID").ToInt32()), typeof(Guid));
                wlanHostedNetworkBSSID = (DOT11_MAC_ADDRESS)Marshal.PtrToStructure(wclHelpers.IncPtr(p, Marshal.OffsetOf(t, "wlanHostedNetworkBSSID").ToInt32()),
                  typeof(DOT11_MAC_ADDRESS));
                dot11PhyType = (DOT11_PHY_TYPE)Marshal.ReadInt32(p, Marshal.OffsetOf(t, "dot11PhyType").ToInt32());
                ulChannelFrequency = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(t, "ulChannelFrequency").ToInt32());
                dwNumberOfPeers = (uint)Marshal.ReadInt32(p, Marshal.OffsetOf(t, "dwNumberOfPeers").ToInt32());
                // When dwNumberOfPeers is 0, the array is empty and the loop below does not run.
                PeerList = new WLAN_HOSTED_NETWORK_PEER_STATE[dwNumberOfPeers];
                offset = Marshal.OffsetOf(t, "PeerList").ToInt32();
                // The variable t now holds the element type. The PeerList offset has to be taken
                // on the line above, while t still names the outer struct, or OffsetOf would look
                // up the field on the wrong type.
                t = typeof(WLAN_HOSTED_NETWORK_PEER_STATE);
                size = Marshal.SizeOf(t);
                for (UInt32 i = 0; i < dwNumberOfPeers; i++)
                {
                    // The index is cast to int before the multiplication, so the byte offset is
                    // computed with int arithmetic.
                    PeerList[i] = (WLAN_HOSTED_NETWORK_PEER_STATE)Marshal.PtrToStructure(wclHelpers.IncPtr(p, offset + size * (int)i), t);
                }
            }
        }

        /// <summary>
        /// The native layout reserves 240 inline bytes for the blob. The constructor copies only
        /// the first dwDataSize of them.
        /// </summary>
        public struct WLAN_RAW_DATA
        {
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwDataSize;

            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 240, ArraySubType = UnmanagedType.U1)]
            public byte[] DataBlob;

            public WLAN_RAW_DATA(IntPtr p)
            {
                Type t = typeof(WLAN_RAW_DATA);
                dwDataSize = (UInt32)Marshal.ReadInt32(p, Marshal.OffsetOf(t, "dwDataSize").ToInt32());
                // The managed DataBlob has exactly dwDataSize bytes, not 240, so a size of 0 gives
                // an empty array.
                DataBlob = new byte[dwDataSize];
                int offset = Marshal.OffsetOf(t, "DataBlob").ToInt32();
                // Copies one byte at a time from the blob's offset. Byte i comes from
                // OffsetOf(DataBlob) + i.
                for (UInt32 i = 0; i < dwDataSize; i++)
                    DataBlob[i] = Marshal.ReadByte(p, offset + (int)i);
            }
        }

        public struct WLAN_RAW_DATA_LIST
        {
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwTotalSize;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwNumberOfItems;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public DataListRec[] DataList;

            /// <summary>
            /// Follows the same pattern as the hosted-network status constructor: it reads the two
            /// header counts, then dwNumberOfItems DataListRec entries placed back to back from the
            /// DataList offset.
            /// </summary>
            public WLAN_RAW_DATA_LIST(IntPtr p)
            {
                int offset;
                int size;
                Type t = typeof(WLAN_RAW_DATA_LIST);
                // dwTotalSize is stored but plays no part in the copy. Only dwNumberOfItems sets
                // how many entries are read.
                dwTotalSize = (UInt32)Marshal.ReadInt32(p, Marshal.OffsetOf(t, "dwTotalSize").ToInt32());
                dwNumberOfItems = (UInt32)Marshal.ReadInt32(p, Marshal.OffsetOf(t, "dwNumberOfItems").ToInt32());
                DataList = new DataListRec[dwNumberOfItems];
                // The DataList offset has to be read before t is switched to DataListRec on the
                // next line.
                offset = Marshal.OffsetOf(t, "DataList").ToInt32();
                t = typeof(DataListRec);
                size = Marshal.SizeOf(t);
                for (UInt32 i = 0; i < dwNumberOfItems; i++)
                {
                    DataList[i] = (DataListRec)Marshal.PtrToStructure(wclHelpers.IncPtr(p, offset + size * (int)i), t);
                }
            }
        }

        public struct WLAN_BSS_LIST
        {
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwTotalSize;
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwNumberOfItems;
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public WLAN_BSS_ENTRY[] wlanBssEntries;

            /// <summary>
            /// Copies dwNumberOfItems BSS entries into a managed array. Entry i is read at
            /// OffsetOf(wlanBssEntries) + i * SizeOf(WLAN_BSS_ENTRY). A count of 0 gives an empty
            /// array.
            /// </summary>
            public WLAN_BSS_LIST(IntPtr p)
            {
                int offset;
                int size;
                Type t = typeof(WLAN_BSS_LIST);
                dwTotalSize = (UInt32)Marshal.ReadInt32(p, Marshal.OffsetOf(t, "dwTotalSize").ToInt32());
                dwNumberOfItems = (UInt32)Marshal.ReadInt32(p, Marshal.OffsetOf(t, "dwNumberOfItems").ToInt32());
                wlanBssEntries = new WLAN_BSS_ENTRY[dwNumberOfItems];
                offset = Marshal.OffsetOf(t, "wlanBssEntries").ToInt32();
                t = typeof(WLAN_BSS_ENTRY);
                size = Marshal.SizeOf(t);
                for (UInt32 i = 0; i < dwNumberOfItems; i++)
                {
                    wlanBssEntries[i] = (WLAN_BSS_ENTRY)Marshal.PtrToStructure(wclHelpers.IncPtr(p, offset + size * (int)i), t);
                }
            }
        }

        public partial struct WLAN_AUTH_CIPHER_PAIR_LIST
        {
            [MarshalAs(UnmanagedType.U4)]
            public UInt32 dwNumberOfItems;
            /// <summary>
            /// As in the lists above, the inline array is declared with one element only to fix its
            /// offset. Default marshaling of this struct copies just that one element, whatever
            /// dwNumberOfItems says.
            /// </summary>
            [MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)]
            public DOT11_AUTH_CIPHER_PAIR[] pAuthCipherPairList;
        }


        /// <summary>
        /// When the export is bound, it writes the negotiated version and the client handle through
        /// the ref arguments. On the fallback path both keep their old values and 1 is returned.
        /// </summary>
        public static uint WFDOpenHandle(uint dwClientVersion, ref uint pdwNegotiatedVersion, ref IntPtr phClientHandle)
        {
            if (_WFDOpenHandle == null)
                return 1;
            else
                return _WFDOpenHandle(dwClientVersion, ref pdwNegotiatedVersion, ref phClientHandle);
        }

        /// <summary>
        /// Forwards the handle to the bound close export, or returns 1 when none is bound.
        /// </summary>
        public static uint WFDCloseHandle(IntPtr hClientHandle)
        {
            if (_WFDCloseHandle == null)
                return 1;
            else
                return _WFDCloseHandle(hClientHandle);
        }

        /// <summary>
        /// pfnCallback is a managed delegate passed to native code. The caller must keep a
        /// reference to it until the session completes, because a delegate reachable only from
        /// native code can be garbage-collected.
        /// </summary>
        public static uint WFDStartOpenSession(IntPtr hClientHandle, ref DOT11_MAC_ADDRESS pDeviceAddress,
          IntPtr pvContext, WFD_OPEN_SESSION_COMPLETE_CALLBACK pfnCallback, ref IntPtr phSessionHandle)
        {
            if (_WFDStartOpenSession == null)
                return 1;
            else
                return _WFDStartOpenSession(hClientHandle, ref pDeviceAddress,
                  pvContext, pfnCallback, ref phSessionHandle);
        }

        /// <summary>
        /// Forwards the session handle to the cancel export, or returns 1 when it is not bound.
        /// </summary>
        public static uint WFDCancelOpenSession(IntPtr hSessionHandle)
        {
            if (_WFDCancelOpenSession == null)
                return 1;
            else
                return _WFDCancelOpenSession(hSessionHandle);
        }

        /// <summary>
        /// Because the last argument is an out parameter, C# requires it to be assigned on every
        /// path. The fallback therefore sets Guid.Empty before it returns 1.
        /// </summary>
        public static uint WFDOpenLegacySession(IntPtr hClientHandle, ref DOT11_MAC_ADDRESS pLegacyMacAddress,
          ref IntPtr phSessionHandle, out Guid pGuidSessionInterface)
        {
            if (_WFDOpenLegacySession == null)
            {
                pGuidSessionInterface = Guid.Empty;
                return 1;
            }
            else
                return _WFDOpenLegacySession(hClientHandle, ref pLegacyMacAddress,
                  ref phSessionHandle, out pGuidSessionInterface);
        }

        /// <summary>
        /// Forwards the session handle to the close-session export, or returns 1 when it is not
        /// bound.
        /// </summary>
        public static uint WFDCloseSession(IntPtr hSessionHandle)
        {
            if (_WFDCloseSession == null)
                return 1;
            else
                return _WFDCloseSession(hSessionHandle);
        }

        /// <summary>
        /// Passes the device address by reference to the export, or returns 1 when it is not bound.
        /// </summary>
        public static uint WFDUpdateDeviceVisibility(ref DOT11_MAC_ADDRESS pDeviceAddress)
        {
            if (_WFDUpdateDeviceVisibility == null)
                return 1;
            else
                return _WFDUpdateDeviceVisibility(ref pDeviceAddress);
        }

        /// <summary>
        /// Binds each delegate field by looking up its export name in the module held in Dll, so
        /// Dll must already be loaded. Load calls it only on the first reference, inside the lock.
        /// Each field takes whatever the helper returns for its name, and the wrappers treat a null
        /// field as an export that is not available.
        /// </summary>
        static private void GetFunctions()
        {
            _WlanOpenHandle = Win.Module.GetProcAddress<PWlanOpenHandle>(Dll, "WlanOpenHandle");
            _WlanCloseHandle = Win.Module.GetProcAddress<PWlanCloseHandle>(Dll, "WlanCloseHandle");
            _WlanEnumInterfaces = Win.Module.GetProcAddress<PWlanEnumInterfaces>(Dll, "WlanEnumInterfaces");
            _WlanSetAutoConfigParameter = Win.Module.GetProcAddress<PWlanSetAutoConfigParameter>(Dll, "WlanSetAutoConfigParameter");
            _WlanQueryAutoConfigParameter = Win.Module.GetProcAddress<PWlanQueryAutoConfigParameter>(Dll, "WlanQueryAutoConfigParameter");
            _WlanGetInterfaceCapability = Win.Module.GetProcAddress<PWlanGetInterfaceCapability>(Dll, "WlanGetInterfaceCapability");
            _WlanSetInterface = Win.Module.GetProcAddress<PWlanSetInterface>(Dll, "WlanSetInterface");
            _WlanQueryInterface = Win.Module.GetProcAddress<PWlanQueryInterface>(Dll, "WlanQueryInterface");
            _WlanIhvControl = Win.Module.GetProcAddress<PWlanIhvControl>(Dll, "WlanIhvControl");
            _WlanScan = Win.Module.GetProcAddress<PWlanScan>(Dll, "WlanScan");
            _WlanGetAvailableNetworkList = Win.Module.GetProcAddress<PWlanGetAvailableNetworkList>(Dll, "WlanGetAvailableNetworkList");
            _WlanGetAvailableNetworkList2 = Win.Module.GetProcAddress<PWlanGetAvailableNetworkList2>(Dll, "WlanGetAvailableNetworkList2");
            _WlanGetNetworkBssList = Win.Module.GetProcAddress<PWlanGetNetworkBssList>(Dll, "WlanGetNetworkBssList");
            _WlanConnect = Win.Module.GetProcAddress<PWlanConnect>(Dll, "WlanConnect");
            _WlanConnect2 = Win.Module.GetProcAddress<PWlanConnect2>(Dll, "WlanConnect2");
            _WlanDisconnect = Win.Module.GetProcAddress<PWlanDisconnect>(Dll, "WlanDisconnect");
            _WlanRegisterNotification = Win.Module.GetProcAddress<PWlanRegisterNotification>(Dll, "WlanRegisterNotification");
            _WlanGetProfile = Win.Module.GetProcAddress<PWlanGetProfile>(Dll, "WlanGetProfile");
            _WlanSetProfileEapUserData = Win.Module.GetProcAddress<PWlanSetProfileEapUserData>(Dll, "WlanSetProfileEapUserData");
            _WlanSetProfileEapXmlUserData = Win.Module.GetProcAddress<PWlanSetProfileEapXmlUserData>(Dll, "WlanSetProfileEapXmlUserData");
            _WlanSetProfile = Win.Module.GetProcAddress<PWlanSetProfile>(Dll, "WlanSetProfile");
            _WlanDeleteProfile = Win.Module.GetProcAddress<PWlanDeleteProfile>(Dll, "WlanDeleteProfile");
            _WlanRenameProfile = Win.Module.GetProcAddress<PWlanRenameProfile>(Dll, "WlanRenameProfile");
            _WlanGetProfileList = Win.Module.GetProcAddress<PWlanGetProfileList>(Dll, "WlanGetProfileList");
            _WlanSetProfileList = Win.Module.GetProcAddress<PWlanSetProfileList>(Dll, "WlanSetProfileList");
            _WlanSetProfilePosition = Win.Module.GetProcAddress<PWlanSetProfilePosition>(Dll, "WlanSetProfilePosition");
            _WlanSetProfileCustomUserData = Win.Module.GetProcAddress<PWlanSetProfileCustomUserData>(Dll, "WlanSetProfileCustomUserData");
            _WlanGetProfileCustomUserData = Win.Module.GetProcAddress<PWlanGetProfileCustomUserData>(Dll, "WlanGetProfileCustomUserData");
            _WlanSetFilterList = Win.Module.GetProcAddress<PWlanSetFilterList>(Dll, "WlanSetFilterList");
            _WlanGetFilterList = Win.Module.GetProcAddress<PWlanGetFilterList>(Dll, "WlanGetFilterList");
            _WlanSetPsdIEDataList = Win.Module.GetProcAddress<PWlanSetPsdIEDataList>(Dll, "WlanSetPsdIEDataList");
            _WlanSaveTemporaryProfile = Win.Module.GetProcAddress<PWlanSaveTemporaryProfile>(Dll, "WlanSaveTemporaryProfile");
            _WlanExtractPsdIEDataList = Win.Module.GetProcAddress<PWlanExtractPsdIEDataList>(Dll, "WlanExtractPsdIEDataList");
            _WlanReasonCodeToString = Win.Module.GetProcAddress<PWlanReasonCodeToString>(Dll, "WlanReasonCodeToString");
            _WlanAllocateMemory = Win.Module.GetProcAddress<PWlanAllocateMemory>(Dll, "WlanAllocateMemory");
            _WlanFreeMemory = Win.Module.GetProcAddress<PWlanFreeMemory>(Dll, "WlanFreeMemory");
            _WlanSetSecuritySettings = Win.Module.GetProcAddress<PWlanSetSecuritySettings>(Dll, "WlanSetSecuritySettings");
            _WlanGetSecuritySettings = Win.Module.GetProcAddress<PWlanGetSecuritySettings>(Dll, "WlanGetSecuritySettings");
            _WlanHostedNetworkStartUsing = Win.Module.GetProcAddress<PWlanHostedNetworkStartUsing>(Dll, "WlanHostedNetworkStartUsing");
            _WlanHostedNetworkStopUsing = Win.Module.GetProcAddress<PWlanHostedNetworkStopUsing>(Dll, "WlanHostedNetworkStopUsing");
            _WlanHostedNetworkForceStart = Win.Module.GetProcAddress<PWlanHostedNetworkForceStart>(Dll, "WlanHostedNetworkForceStart");
            _WlanHostedNetworkForceStop = Win.Module.GetProcAddress<PWlanHostedNetworkForceStop>(Dll, "WlanHostedNetworkForceStop");
            _WlanHostedNetworkQueryProperty = Win.Module.GetProcAddress<PWlanHostedNetworkQueryProperty>(Dll, "WlanHostedNetworkQueryProperty");
            _WlanHostedNetworkSetProperty = Win.Module.GetProcAddress<PWlanHostedNetworkSetProperty>(Dll, "WlanHostedNetworkSetProperty");
            _WlanHostedNetworkInitSettings = Win.Module.GetProcAddress<PWlanHostedNetworkInitSettings>(Dll, "WlanHostedNetworkInitSettings");
            _WlanHostedNetworkRefreshSecuritySettings = Win.Module.GetProcAddress<PWlanHostedNetworkRefreshSecuritySettings>(Dll, "WlanHostedNetworkRefreshSecuritySettings");
            _WlanHostedNetworkQueryStatus = Win.Module.GetProcAddress<PWlanHostedNetworkQueryStatus>(Dll, "WlanHostedNetworkQueryStatus");
            _WlanHostedNetworkSetSecondaryKey = Win.Module.GetProcAddress<PWlanHostedNetworkSetSecondaryKey>(Dll, "WlanHostedNetworkSetSecondaryKey");
            _WlanHostedNetworkQuerySecondaryKey = Win.Module.GetProcAddress<PWlanHostedNetworkQuerySecondaryKey>(Dll, "WlanHostedNetworkQuerySecondaryKey");
            _WlanRegisterVirtualStationNotification = Win.Module.GetProcAddress<PWlanRegisterVirtualStationNotification>(Dll, "WlanRegisterVirtualStationNotification");
            // The Wi-Fi Direct exports are resolved from the same wlanapi.dll handle.
            _WFDOpenHandle = Win.Module.GetProcAddress<PWFDOpenHandle>(Dll, "WFDOpenHandle");
            _WFDCloseHandle = Win.Module.GetProcAddress<PWFDCloseHandle>(Dll, "WFDCloseHandle");
            _WFDStartOpenSession = Win.Module.GetProcAddress<PWFDStartOpenSession>(Dll, "WFDStartOpenSession");
            _WFDCancelOpenSession = Win.Module.GetProcAddress<PWFDCancelOpenSession>(Dll, "WFDCancelOpenSession");
            _WFDOpenLegacySession = Win.Module.GetProcAddress<PWFDOpenLegacySession>(Dll, "WFDOpenLegacySession");
            _WFDCloseSession = Win.Module.GetProcAddress<PWFDCloseSession>(Dll, "WFDCloseSession");
            _WFDUpdateDeviceVisibility = Win.Module.GetProcAddress<PWFDUpdateDeviceVisibility>(Dll, "WFDUpdateDeviceVisibility");
        }

        /// <summary>
        /// Resets every delegate field that GetFunctions sets back to null. After the module is
        /// freed, the wrappers then return 1 instead of calling through pointers into unloaded
        /// code.
        /// </summary>
        static private void ClearFunctions()
        {
            _WlanOpenHandle = null;
            _WlanCloseHandle = null;
            _WlanEnumInterfaces = null;
            _WlanSetAutoConfigParameter = null;
            _WlanQueryAutoConfigParameter = null;
            _WlanGetInterfaceCapability = null;
            _WlanSetInterface = null;
            _WlanQueryInterface = null;
            _WlanIhvControl = null;
            _WlanScan = null;
            _WlanGetAvailableNetworkList = null;
            _WlanGetAvailableNetworkList2 = null;
            _WlanGetNetworkBssList = null;
            _WlanConnect = null;
            _WlanConnect2 = null;
            _WlanDisconnect = null;
            _WlanRegisterNotification = null;
            _WlanGetProfile = null;
            _WlanSetProfileEapUserData = null;
            _WlanSetProfileEapXmlUserData = null;
            _WlanSetProfile = null;
            _WlanDeleteProfile = null;
            _WlanRenameProfile = null;
            _WlanGetProfileList = null;
            _WlanSetProfileList = null;
            _WlanSetProfilePosition = null;
            _WlanSetProfileCustomUserData = null;
            _WlanGetProfileCustomUserData = null;
            _WlanSetFilterList = null;
            _WlanGetFilterList = null;
            _WlanSetPsdIEDataList = null;
            _WlanSaveTemporaryProfile = null;
            _WlanExtractPsdIEDataList = null;
            _WlanReasonCodeToString = null;
            _WlanAllocateMemory = null;
            _WlanFreeMemory = null;
            _WlanSetSecuritySettings = null;
            _WlanGetSecuritySettings = null;
            _WlanHostedNetworkStartUsing = null;
            _WlanHostedNetworkStopUsing = null;
            _WlanHostedNetworkForceStart = null;
            _WlanHostedNetworkForceStop = null;
            _WlanHostedNetworkQueryProperty = null;
            _WlanHostedNetworkSetProperty = null;
            _WlanHostedNetworkInitSettings = null;
            _WlanHostedNetworkRefreshSecuritySettings = null;
            _WlanHostedNetworkQueryStatus = null;
            _WlanHostedNetworkSetSecondaryKey = null;
            _WlanHostedNetworkQuerySecondaryKey = null;
            _WlanRegisterVirtualStationNotification = null;

            _WFDOpenHandle = null;
            _WFDCloseHandle = null;
            _WFDStartOpenSession = null;
            _WFDCancelOpenSession = null;
            _WFDOpenLegacySession = null;
            _WFDCloseSession = null;
            _WFDUpdateDeviceVisibility = null;
        }

        /// <summary>
        /// Loads the library on the first call and binds every export; later calls only count.
        /// Each successful Load must be balanced by one Unload.
        /// </summary>
        public static int Load()
        {
            // The lock makes the count check, the library load and the binding happen as one step,
            // so two threads calling at once cannot both load the library or see half-bound
            // delegates.
            lock (typeof(Wlan))
            {
                if (DllRefCnt == 0)
                {
                    // Only the call that finds the count at 0 loads the module. Every other call
                    // skips straight to the increment.
                    Dll = Win.Module.LoadLibrary("wlanapi.dll");
                    // On a failed load, the code is returned before DllRefCnt is incremented and
                    // before any delegate is bound, so a failed Load must not be paired with an
                    // Unload.
                    if (Dll == IntPtr.Zero)
                        return 0x00021003;
                    // GetFunctions runs before Init, so Init can already use the wrappers.
                    GetFunctions();
                    Init();
                }
                // Reached by both the first and later calls. For example, Load then Load leaves
                // the count at 2, the first Unload takes it to 1 and keeps the module, and the
                // second Unload takes it to 0 and frees it.
                DllRefCnt++;
                return 0;
            }
        }

        /// <summary>
        /// Releases the library when the last user unloads it.
        /// </summary>
        public static void Unload()
        {
            lock (typeof(Wlan))
            {
                // An Unload that has no matching Load does nothing, so the count never goes below
                // zero.
                if (DllRefCnt == 0)
                    return;
                DllRefCnt--;
                if (DllRefCnt == 0)
                {
                    // The delegates are cleared before the module is freed, so no wrapper inside
                    // this locked section still points into released code.
                    ClearFunctions();
                    Win.Module.FreeLibrary(Dll);
                    // Resetting the handle, together with the count being 0, makes the next Load
                    // load and bind everything again.
                    Dll = IntPtr.Zero;
                }
            }
        }
    }
}
