using System;

using System.Runtime.InteropServices;

using wclCommon;
using tordeVo.Api;

namespace tordeVo
{
    /// <summary>
    /// Represents Wireless Network Interface.
    /// </summary>
    public partial class tordeVoInterface
    {
        #region Methods

        #region Helper methods
        //
        // Helper methods
        //

        /// <summary>
        /// Converts specified frequency to WiFi band.
        /// </summary>
        /// <param name="Frequency">Specifies frequency value.</param>
        /// <returns>WiFi band.</returns>
        public static tordeVoBand FrequencyToBand(uint Frequency)
        {
            // Ranges are tested in this order, so the 5945..5990 overlap between the 5GHz and 6GHz
            // ranges resolves to 5GHz. For example, 5955 returns wb5GHz here even though
            // FrequencyToChannel maps it to 6GHz channel 1.
            if ((Frequency >= 2401) && (Frequency <= 2495))
                return tordeVoBand.wb24GHz;

            else if ((Frequency >= 3655) && (Frequency <= 3695))
                return tordeVoBand.wb365GHz;

            else if ((Frequency >= 5030) && (Frequency <= 5990))
                return tordeVoBand.wb5GHz;

            else if ((Frequency >= 5945) && (Frequency <= 7125))
                return tordeVoBand.wb6GHz;

            else if ((Frequency >= 57240) && (Frequency <= 70200))
                return tordeVoBand.wb60GHz;

            // Frequencies that fall in none of the ranges, including gaps such as 2496..3654,
            // return wbUnknown rather than failing.
            return tordeVoBand.wbUnknown;
        }

        /// <summary>
        /// Converts specified frequency to Channel.
        /// </summary>
        /// <param name="Frequency">Specifies frequency value.</param>
        /// <returns>Channel.</returns>
        public static byte FrequencyToChannel(uint Frequency)
        {
            // http://www.radio-electronics.com/info/wireless/ralbeno/ieee-802-11-channels-number-frequencies-bandwidth.php

            switch (Frequency)
            {
                // 2.4GHz
                case 2412: return 1;
                // In 2.4GHz, channels 1..13 are spaced 5 apart, so channel = (Frequency - 2407) /
                // 5. For example, 2437 gives 30 / 5 = 6. Channel 14 at 2484 is off that grid and
                // has to stay an explicit case.
                case 2417: return 2;
                case 2422: return 3;
                case 2427: return 4;
                case 2432: return 5;
                case 2437: return 6;
                case 2442: return 7;
                case 2447: return 8;
                case 2452: return 9;
                case 2457: return 10;
                case 2462: return 11;
                case 2467: return 12;
                case 2472: return 13;
                case 2484: return 14;

                // 3.65GHz
                case 3657: case 3660: return 131;
                // In 3.65GHz, two frequencies map to one channel number for several channels,
                // while 134 and 138 each have only one. A lookup from channel back to frequency
                // therefore can't be a plain inverse of this table.
                case 3662: case 3665: return 132;
                case 3667: case 3670: return 133;
                case 3672: return 134;
                case 3677: case 3680: return 135;
                case 3682: case 3685: return 136;
                case 3687: case 3690: return 137;
                case 3692: return 138;

                // 5GHz
                case 5035: return 7;
                // Channel numbers here restart from small values such as 7, 8 and 9, the same as
                // 2.4GHz numbers. A channel value alone doesn't identify the band, so callers need
                // FrequencyToBand as well.
                case 5040: return 8;
                case 5045: return 9;
                case 5055: return 11;
                case 5060: return 12;
                case 5080: return 16;
                case 5170: return 34;
                // From 5170 upward, channel = (Frequency - 5000) / 5. For example, 5180 gives 180
                // / 5 = 36, and 5825 gives 165.
                case 5180: return 36;
                case 5190: return 38;
                case 5200: return 40;
                case 5210: return 42;
                case 5220: return 44;
                case 5230: return 46;
                case 5240: return 48;
                case 5260: return 52;
                case 5280: return 56;
                case 5300: return 60;
                case 5320: return 64;
                case 5500: return 100;
                case 5520: return 104;
                case 5540: return 108;
                case 5560: return 112;
                case 5580: return 116;
                case 5600: return 120;
                case 5620: return 124;
                case 5640: return 128;
                case 5660: return 132;
                case 5680: return 136;
                case 5700: return 140;
                case 5745: return 149;
                case 5765: return 153;
                case 5785: return 157;
                case 5805: return 161;
                case 5825: return 165;

                // 5.9GHz
                case 5915: return 183;
                case 5920: return 184;
                case 5925: return 185;
                case 5935: return 187;
                case 5940: return 188;
                // 5945 appears only once in this switch, as channel 189. C# rejects duplicate case
                // labels, so a frequency can't appear in two band lists.
                case 5945: return 189;
                case 5960: return 192;
                case 5980: return 196;

                // 6GHz
                case 5955: return 1;
                case 5975: return 5;
                case 5995: return 9;
                case 6015: return 13;
                case 6035: return 17;
                case 6055: return 21;
                case 6075: return 25;
                case 6095: return 29;
                case 6115: return 33;
                case 6135: return 37;
                case 6155: return 41;
                case 6175: return 45;
                case 6195: return 49;
                case 6215: return 53;
                case 6235: return 57;
                case 6255: return 61;
                case 6275: return 65;
                case 6295: return 69;
                case 6315: return 73;
                case 6335: return 77;
                case 6355: return 81;
                case 6375: return 85;
                case 6395: return 89;
                case 6415: return 93;
                case 6435: return 97;
                case 6455: return 101;
                case 6475: return 105;
                case 6495: return 109;
                case 6515: return 113;
                case 6535: return 117;
                case 6555: return 121;
                case 6575: return 125;
                case 6595: return 129;
                case 6615: return 133;
                case 6635: return 137;
                case 6655: return 141;
                case 6675: return 145;
                case 6695: return 149;
                case 6715: return 153;
                case 6735: return 157;
                case 6755: return 161;
                case 6775: return 165;
                case 6795: return 169;
                case 6815: return 173;
                case 6835: return 177;
                case 6855: return 181;
                case 6875: return 185;
                case 6895: return 189;
                case 6915: return 193;
                case 6935: return 197;
                case 6955: return 201;
                case 6975: return 205;
                case 6995: return 209;
                case 7015: return 213;
                case 7035: return 217;
                case 7055: return 221;
                case 7075: return 225;
                case 7095: return 229;
                case 7115: return 233;

                // 60GHz
                case 58320: return 1;
                // In 60GHz, channel numbers don't increase with frequency. Base channels 1..6
                // alternate with bonded channels 9..13, so for example 59400 gives channel 9,
                // which lies between channels 1 and 2.
                case 59400: return 9;
                case 60480: return 2;
                case 61560: return 10;
                case 62640: return 3;
                case 63720: return 11;
                case 64800: return 4;
                case 65880: return 12;
                case 66960: return 5;
                case 68040: return 13;
                case 69120: return 6;
            }

            // Zero means the frequency isn't listed. Any frequency off the exact grid gets zero,
            // even if it lies inside a known band.
            return 0;
        }

        #endregion

        #region Properties
        //
        // Properties
        //

        /// <summary>
        /// Gets the wireless network interface ID.
        /// </summary>
        public Guid Id
        {
            get { return FId; }
        }

        /// <summary>
        /// Gets True when the interface is open.
        /// </summary>
        public bool Active
        {
            get { return FHandle != IntPtr.Zero; }
        }

        #endregion

        #region Private methods
        //
        // Private methods
        //

        private nint FHandle;
        private Guid FId;

        /// <summary>
        /// Data must never be used while the result is non-zero, because on failure it is left as
        /// IntPtr.Zero.
        /// </summary>
        private int GetProperty(tordeVo.Api.Wlan.WLAN_INTF_OPCODE PropId, out nint Data)
        {
            Data = IntPtr.Zero;
            // A closed instance reports 135170 and doesn't call the native API. SetProperty and
            // SwitchState use the same check.
            if (!Active)
                return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

            uint LDataSize = 0;
            tordeVo.Api.Wlan.WLAN_OPCODE_VALUE_TYPE LType = 
                tordeVo.Api.Wlan.WLAN_OPCODE_VALUE_TYPE.wlan_opcode_value_type_query_only;
            // LDataSize and LType are filled in by the query but then discarded, so callers only
            // get the raw pointer back. Releasing that buffer is the caller's job.
            return Converter.DecodeWlanError(tordeVo.Api.Wlan.WlanQueryInterface(FHandle, FId, PropId,
                IntPtr.Zero, ref LDataSize, ref Data, ref LType));
        }
        /// <summary>
        /// Data has to hold at least DataSize bytes. The buffer stays owned by the caller, which
        /// frees it after this returns.
        /// </summary>
        private int SetProperty(tordeVo.Api.Wlan.WLAN_INTF_OPCODE PropId, uint DataSize, nint Data)
        {
            if (!Active)
                return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

            return Converter.DecodeWlanError(tordeVo.Api.Wlan.WlanSetInterface(FHandle, FId, PropId,
                DataSize, Data, IntPtr.Zero));
        }
        private int ElevatePrivileges()
        {
            return Helper.ElevatePrivileges(FHandle);
        }
        private int SwitchState(bool TurnOn)
        {
            if (!Active)
                return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

            // Phy is set to phyAny so that all physical layers switch together. HardwareState is
            // left as rsUnknown because only the software switch can be changed.
            tordeVoPhyRadioState LState = new tordeVoPhyRadioState();
            LState.Phy = tordeVoPhy.phyAny;
            LState.HardwareState = tordeVoRadioState.rsUnknown;
            if (TurnOn)
                LState.SoftwareState = tordeVoRadioState.rsOn;
            else
                LState.SoftwareState = tordeVoRadioState.rsOff;

            return SetRadioState(LState);
        }

        #endregion

        #region Public methods
        //
        // Public methods
        //

        /// <summary>
        /// Instantiates tordeVoInterface class. Note that the Open method must be called to use the class.
        /// </summary>
        public tordeVoInterface(Guid Id)
        {
            FHandle = IntPtr.Zero;
            FId = Id;
        }

        /// <summary>
        /// Destroys instance of tordeVoInterface class. The Close method is called automatically by Destructor.
        /// </summary>
        ~tordeVoInterface()
        {
            // Close checks Active first, so finalizing an instance that was never opened, or was
            // already closed, does nothing.
            Close();
        }

        /// <summary>
        /// Closes interface and free resources.
        /// </summary>
        /// <returns>Returns error code.</returns>
        public int Close()
        {
            // Closing twice reports 135169 instead of releasing the handle or unloading the API
            // again.
            if (!Active)
                return 135169;

            tordeVo.Api.Wlan.WlanCloseHandle(FHandle, IntPtr.Zero);
            // The handle is reset before Unload so that Active becomes false. Each Load made by a
            // successful Open is matched by exactly one Unload here.
            FHandle = IntPtr.Zero;

            tordeVo.Api.Wlan.Unload();
            return 0;
        }

        /// <summary>
        /// Opens specified wireless network interface.
        /// </summary>
        /// <returns>Returns error code.</returns>
        public int Open()
        {
            // Opening twice reports 135168, so a second Load isn't stacked on top of the first.
            if (Active)
                return 135168;

            int Result = Wlan.Load();
            if (Result == 0)
            {
                uint LCurVer = 0;
                // WLAN_API_VERSION is the requested client version. LCurVer receives the negotiated
                // version, but it is never used.
                Result = Converter.DecodeWlanError(tordeVo.Api.Wlan.WlanOpenHandle(tordeVo.Api.Wlan.WLAN_API_VERSION,
                    System.IntPtr.Zero, ref LCurVer, ref FHandle));
                if (Result == 0)
                {
                    Result = ElevatePrivileges();
                    if (Result != 0)
                    {
                        // If privilege elevation fails, the handle is closed and cleared so the
                        // instance stays inactive and can be opened again later.
                        tordeVo.Api.Wlan.WlanCloseHandle(FHandle, IntPtr.Zero);
                        FHandle = IntPtr.Zero;
                    }
                }

                // Any failure after a successful Load undoes that Load. Load and Unload stay
                // balanced because Close only runs Unload while Active.
                if (Result != 0)
                    tordeVo.Api.Wlan.Unload();
            }

            return Result;
        }

        /// <summary>
        /// Sets wireless auto configuration state.
        /// </summary>
        /// <param name="Enable">Specifies whether to enable or to disable autoconfiguration.
        /// True value to enable; False to disable.</param>
        /// <returns>Returns error code.</returns>
        public int SetAutoConfState(bool Enable)
        {
            // Each boolean or enum option is passed as a 4-byte value in unmanaged memory. 65537
            // is returned when the allocation fails, and SetProperty is never reached.
            IntPtr LData = wclHelpers.AllocHGlobal(sizeof(int));
            if (LData == IntPtr.Zero)
                return wclErrors.WCL_E_OUTOFMEMORY;

            Marshal.WriteInt32(LData, Convert.ToInt32(Enable));
            int Result = SetProperty(
                tordeVo.Api.Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_autoconf_enabled, sizeof(int), LData);
            // The buffer is freed whether SetProperty succeeded or failed, including when the
            // instance wasn't active.
            Marshal.FreeHGlobal(LData);

            return Result;
        }

        /// <summary>
        /// Sets the value of the background scan property on a primary client wireless connection interface.
        /// </summary>
        /// <param name="Enable">True value to indicate that the WLAN AutoConfig automatically scans for candidate
        /// SSIDs when the interface is disconnected; False to indicate that background scan is disabled.</param>
        /// <returns>Returns error code.</returns>
        /// <remarks>Disabling background scan can affect roaming.</remarks>
        public int SetBackgroundScanState(bool Enable)
        {
            IntPtr LData = wclHelpers.AllocHGlobal(sizeof(int));
            if (LData == IntPtr.Zero)
                return wclErrors.WCL_E_OUTOFMEMORY;

            Marshal.WriteInt32(LData, Convert.ToInt32(Enable));
            int Result = SetProperty(
                tordeVo.Api.Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_background_scan_enabled, sizeof(int), LData);
            Marshal.FreeHGlobal(LData);

            return Result;
        }

        /// <summary>
        /// Sets the basic service set (BSS) type to use for connections.
        /// </summary>
        /// <param name="BssType">Specifies the BSS type to use for connections.</param>
        /// <returns>Returns error code.</returns>
        public int SetBssType(tordeVoBssType BssType)
        {
            // The conversion runs before the allocation, so an unmapped BssType is handled before
            // any unmanaged memory is taken.
            tordeVo.Api.Wlan.DOT11_BSS_TYPE LType = Converter.ConvertBssType(BssType);

            IntPtr LData = wclHelpers.AllocHGlobal(sizeof(int));
            if (LData == IntPtr.Zero)
                return wclErrors.WCL_E_OUTOFMEMORY;

            Marshal.WriteInt32(LData, (int)LType);
            int Result = SetProperty(tordeVo.Api.Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_bss_type,
                sizeof(int), LData);
            Marshal.FreeHGlobal(LData);

            return Result;
        }

        /// <summary>
        /// Sets whether media streaming mode should be enabled for the given wireless adapter.
        /// </summary>
        /// <param name="Enable">Specifies whether media streaming should enabled or disabled.</param>
        /// <returns>Returns error code.</returns>
        public int SetMediaStreaming(bool Enable)
        {
            IntPtr LData = wclHelpers.AllocHGlobal(sizeof(int));
            if (LData == IntPtr.Zero)
                return wclErrors.WCL_E_OUTOFMEMORY;

            Marshal.WriteInt32(LData, Convert.ToInt32(Enable));
            int Result = SetProperty(
                tordeVo.Api.Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_media_streaming_mode, sizeof(int), LData);
            Marshal.FreeHGlobal(LData);

            return Result;
        }

        /// <summary>
        /// Sets the wireless operation mode for a specified client wireless connection interface.
        /// </summary>
        /// <param name="Mode">Specifies the operation mode.</param>
        /// <returns>Returns error code.</returns>
        public int SetOperationMode(tordeVoOperationMode Mode)
        {
            uint LMode = Converter.ConvertOperationMode(Mode);

            IntPtr LData = wclHelpers.AllocHGlobal(sizeof(int));
            if (LData == IntPtr.Zero)
                return wclErrors.WCL_E_OUTOFMEMORY;

            // The converted mode is a uint but is written as a 32-bit int. The bits stay the same,
            // so values above int.MaxValue keep their pattern.
            Marshal.WriteInt32(LData, (int)LMode);
            int Result = SetProperty(
                tordeVo.Api.Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_current_operation_mode,
                sizeof(int), LData);
            Marshal.FreeHGlobal(LData);

            return Result;
        }

        /// <summary>
        /// Sets the value of the secondary synchronized property on client wireless connection interface.
        /// </summary>
        /// <param name="Enable">True value to indicate that connection sessions can be synchronized on
        /// client wireless connection interfaces; False that WLAN AutoConfig enforces the SecondarySta
        /// Synchronization notification option.</param>
        /// <returns>Error code.</returns>
        /// <remarks>Setting this property affects advanced wireless users only. </remarks>
        public int SetSecondarySta(bool Enable)
        {
            IntPtr LData = wclHelpers.AllocHGlobal(sizeof(int));
            if (LData == IntPtr.Zero)
                return wclErrors.WCL_E_OUTOFMEMORY;

            Marshal.WriteInt32(LData, Convert.ToInt32(Enable));
            int Result = SetProperty(
                tordeVo.Api.Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_secondary_sta_synchronized_connections,
                sizeof(int), LData);
            Marshal.FreeHGlobal(LData);

            return Result;
        }

        /// <summary>
        /// Returns current IP settings from the network adapter.
        /// </summary>
        /// <param name="Static">True value to specify that IP settings contains a static IP; False
        /// that it's a DHCP settings.</param>
        /// <param name="Address">IP address of the adapter.</param>
        /// <param name="Mask">IP address mask of the adapter.</param>
        /// <param name="Gateway">Gateway address of the adapter.</param>
        /// <param name="Dns1">Primary DNS server address.</param>
        /// <param name="Dns2">Secondary DNS server address.</param>
        /// <returns>Returns error code.</returns>
        public int GetCurrentIp(out bool Static, out string Address, out string Mask,
            out string Gateway, out string Dns1, out string Dns2)
        {
            // All out values are set to false or empty strings first, so callers always see
            // defined values even on early returns.
            Static = false;
            Address = "";
            Mask = "";
            Gateway = "";
            Dns1 = "";
            Dns2 = "";

            tordeVoInterfaceState LState;
            int Result = GetState(out LState);
            if (Result == 0)
            {
                // The read is refused with 180224 unless the interface is connected. Any error
                // from GetState is passed through unchanged.
                if (LState != tordeVoInterfaceState.isConnected)
                    return 180224;
            }

            if (Result == 0)
            {
                Result = Ip.GetCurrentIpSettings(FId, out Static, out Address, out Mask,
                    out Gateway, out Dns1, out Dns2);
            }

            return Result;
        }

        /// <summary>
        /// Gets an information about current IP settings.
        /// </summary>
        /// <param name="Static">True value to specify that IP settings contains a static IP; False
        /// that it's a DHCP settings.</param>
        /// <param name="Address">IP address of the adapter. Returned only if interface has static IP.</param>
        /// <param name="Mask">IP address mask of the adapter. Returned only if interface has static IP.</param>
        /// <param name="Gateway">Gateway address of the adapter. Returned only if interface has static IP.</param>
        /// <param name="Dns1">Primary DNS server address. Returned only if interface has static IP.</param>
        /// <param name="Dns2">Secondary DNS server address. Returned only if interface has static IP.</param>
        /// <returns>Returns error code.</returns>
        /// <remarks>Note that application must works on the Windows Vista and later. Application must
        /// be run as administrator. Changes will have affect after restart.</remarks>
        public int GetIpSettings(out bool Static, out string Address, out string Mask,
            out string Gateway, out string Dns1, out string Dns2)
        {
            Static = false;
            Address = "";
            Mask = "";
            Gateway = "";
            Dns1 = "";
            Dns2 = "";

            if (!Active)
                return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

            IntPtr LKey;
            // The third argument is true here, while WriteIpSettings is given its own values
            // elsewhere. The settings key must be closed on every path once it is open.
            int Result = Ip.OpenIpSettingsKey(FId, true, out LKey);
            if (Result == 0)
            {
                Result = Ip.ReadDhcpEnabled(LKey, out Static);
                if (Result == 0)
                {
                    // Address and the other fields are only read when the flag returned by
                    // ReadDhcpEnabled is true. Otherwise they stay empty.
                    if (Static)
                        Result = Ip.ReadStaticIp(LKey, out Address, out Mask,
                            out Gateway, out Dns1, out Dns2);
                }

                // The key is closed even when reading failed, so no registry handle is left open.
                wclCommon.Api.Win.Registry.RegCloseKey(LKey);
            }

            return Result;
        }

        /// <summary>
        /// Sets the static IP settings for the network adapter.
        /// </summary>
        /// <param name="Address">IP address of the adapter.</param>
        /// <param name="Mask">IP address mask of the adapter.</param>
        /// <param name="Gateway">Gateway address of the adapter.</param>
        /// <param name="Dns1">Primary DNS server address.</param>
        /// <param name="Dns2">Secondary DNS server address.</param>
        /// <returns>Returns error code.</returns>
        /// <remarks>Note that application must works on the Windows Vista and later. Application must
        /// be run as administrator. Changes will have affect after restart.</remarks>
        public int SetStaticIp(string Address, string Mask, string Gateway, string Dns1,
            string Dns2)
        {
            if (!Active)
                return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

            // Address and Mask are required. Gateway and both DNS values may be empty, provided
            // Ip.IsIpAddressValid accepts an empty string.
            if ((Address == "") || (Mask == ""))
                return wclErrors.WCL_E_INVALIDARG;

            // Every address is validated before the administrator check, so bad input is reported
            // before a permission error. The first failing code is the one returned.
            int Result = Ip.IsIpAddressValid(Address);
            if (Result == 0)
            {
                Result = Ip.IsIpAddressValid(Mask);
                if (Result == 0)
                {
                    Result = Ip.IsIpAddressValid(Gateway);
                    if (Result == 0)
                    {
                        Result = Ip.IsIpAddressValid(Dns1);
                        if (Result == 0)
                        {
                            Result = Ip.IsIpAddressValid(Dns2);
                            if (Result == 0)
                            {
                                // Only an administrator may write the settings, and everyone else
                                // gets 180229. Per the remarks, the changes take effect after a
                                // restart.
                                if (!wclCommon.Api.Win.Security.wclIsUserAnAdmin())
                                    Result = 180229;
                                else
                                    Result = Ip.WriteIpSettings(FId, true, Address, Mask, Gateway, Dns1, Dns2);
                            }
                        }
                    }
                }
            }

            return Result;
        }

        /// <summary>
        /// Sets the DHCP IP settings for the network adapter.
        /// </summary>
        /// <returns>Returns error code.</returns>
        /// <remarks>Note that application must works on the Windows Vista and later. Application must
        /// be run as administrator. Changes will have affect after restart.</remarks>
        public int EnableDhcp()
        {
            if (!Active)
                return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

            if (!wclCommon.Api.Win.Security.wclIsUserAnAdmin())
                return 180229;

            // Passing false with empty strings switches the adapter back to DHCP, and no address
            // values are written.
            return Ip.WriteIpSettings(FId, false, "", "", "", "", "");
        }

        /// <summary>
        /// Gets the interface state.
        /// </summary>
        /// <param name="State">The current state of the interface.</param>
        /// <returns>Returns error code.</returns>
        public int GetState(out tordeVoInterfaceState State)
        {
            State = tordeVoInterfaceState.isNotReady;

            IntPtr LData;
            int Result = GetProperty(tordeVo.Api.Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_interface_state, out LData);
            if (Result == 0)
            {
                // The state is a 4-byte value in memory the WLAN service allocated.
                State = Converter.ConvertInterfaceState(
                    (tordeVo.Api.Wlan.WLAN_INTERFACE_STATE)(uint)Marshal.ReadInt32(LData));
                tordeVo.Api.Wlan.WlanFreeMemory(LData);
            }

            return Result;
        }

        /// <summary>
        /// Sets the software radio state of the interface.
        /// </summary>
        /// <param name="State">The radio state to set. Only the software state can be changed.</param>
        /// <returns>Returns error code.</returns>
        public int SetRadioState(tordeVoPhyRadioState State)
        {
            IntPtr LData = wclHelpers.AllocHGlobal(Marshal.SizeOf(typeof(tordeVo.Api.Wlan.WLAN_PHY_RADIO_STATE)));
            if (LData == IntPtr.Zero)
                return wclErrors.WCL_E_OUTOFMEMORY;

            tordeVo.Api.Wlan.WLAN_PHY_RADIO_STATE LState = new tordeVo.Api.Wlan.WLAN_PHY_RADIO_STATE();
            // The software switch of the first PHY switches the whole radio of the interface.
            LState.dwPhyIndex = 0;
            LState.dot11SoftwareRadioState = Converter.ConvertRadioState(State.SoftwareState);
            LState.dot11HardwareRadioState = Converter.ConvertRadioState(State.HardwareState);
            Marshal.StructureToPtr(LState, LData, false);

            int Result = SetProperty(tordeVo.Api.Wlan.WLAN_INTF_OPCODE.wlan_intf_opcode_radio_state,
                (uint)Marshal.SizeOf(typeof(tordeVo.Api.Wlan.WLAN_PHY_RADIO_STATE)), LData);
            Marshal.FreeHGlobal(LData);

            return Result;
        }

        /// <summary>
        /// Turns off WiFi interface.
        /// </summary>
        /// <returns>Returns error code.</returns>
        public int TurnOff()
        {
            return SwitchState(false);
        }

        /// <summary>
        /// Turns on WiFi interface.
        /// </summary>
        /// <returns>Returns error code.</returns>
        public int TurnOn()
        {
            return SwitchState(true);
        }

        #endregion

        #endregion
    }
}
