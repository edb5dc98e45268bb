/*
 * Wraps one WLAN client handle to scan, connect, disconnect and set auto-configuration options on
 * a wireless interface identified by its GUID. Each public operation first checks Active, which
 * the base class sets once Open has obtained a handle, and returns an error code instead of
 * throwing. Arguments are marshalled into unmanaged blocks from wclHelpers.AllocHGlobal, passed to
 * the native Wlan call, then freed before the decoded result is returned. The four Acm setters
 * each write one 32-bit value and route it through AcmSetProperty.
 */
using System;
using System.Runtime.InteropServices;

using wclCommon;
using tordeVo.Api;

namespace tordeVo
{
	public partial class tordeVoClient : wclCustomWiFiSecurableComponent
	{
		//------------------------------------------------------------
		private int AcmGetProperty(Wlan.WLAN_AUTOCONF_OPCODE PropId, out IntPtr Data)
		{
			// Data is cleared first, so an inactive component hands back a null pointer and no
			// query runs.
			Data = IntPtr.Zero;

			if (!Active)
			{
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;
			}

			uint DataSize = 0;
			Wlan.WLAN_OPCODE_VALUE_TYPE OpcodeType = Wlan.WLAN_OPCODE_VALUE_TYPE.wlan_opcode_value_type_invalid;

			// DataSize and OpcodeType are filled by the native query but not returned; only the
			// data pointer reaches the caller.
			return Converter.DecodeWlanError(Wlan.WlanQueryAutoConfigParameter(Handle, PropId,
				IntPtr.Zero, ref DataSize, ref Data, ref OpcodeType));
		}

		//------------------------------------------------------------
		private int AcmSetProperty(Wlan.WLAN_AUTOCONF_OPCODE PropId, uint DataSize, IntPtr Data)
		{
			if (!Active)
			{
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;
			}

			// Data is not freed here; each setter below frees its own block after this returns.
			return Converter.DecodeWlanError(Wlan.WlanSetAutoConfigParameter(Handle, PropId, DataSize, Data, IntPtr.Zero));
		}

		//------------------------------------------------------------
		// wclCustomWiFiComponent Protected methods
		//------------------------------------------------------------
		protected override int InternalClose()
		{
			// Nothing extra to release; the base Close closes the handle itself after this runs.
			return 0;
		}

		//------------------------------------------------------------
		protected override int InternalOpen()
		{
			// No setup is needed beyond opening the handle and the privilege step, both done in
			// the base Open.
			return 0;
		}

		//------------------------------------------------------------
		// Constructor and destructors
		//------------------------------------------------------------
		public tordeVoClient() :
			base()
		{
		}

		//------------------------------------------------------------
		// Public methods
		//------------------------------------------------------------
		public int Scan(Guid IfaceId)
		{
			// An empty SSID passes no SSID pointer, so the scan is not narrowed to one network.
			return Scan(IfaceId, "");
		}

		//------------------------------------------------------------
		public int Scan(Guid IfaceId, string Ssid) {
            // A null IE passes no raw data block.
            return Scan(IfaceId, Ssid, null);
        }

		//------------------------------------------------------------
		public int Scan(Guid IfaceId, byte[] Ie)
		{
			return Scan(IfaceId, "", Ie);
		}

		//------------------------------------------------------------
		public int Scan(Guid IfaceId, string Ssid, byte[] Ie)
		{
			if (!Active)
			{
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;
			}

			// The SSID and the IE are handed over in native memory; an empty SSID and a null or
			// empty IE pass a null pointer, which means none.
			IntPtr SsidPtr = IntPtr.Zero;
			if (Ssid != "")
			{
				SsidPtr = wclHelpers.AllocHGlobal(Marshal.SizeOf(typeof(Wlan.DOT11_SSID)));
				// Nothing else is allocated yet, so returning here leaves nothing to free.
				if (SsidPtr == IntPtr.Zero)
					return wclErrors.WCL_E_OUTOFMEMORY;
				Marshal.StructureToPtr(Converter.ConvertSsid(Ssid), SsidPtr, false);
			}

			IntPtr IePtr = IntPtr.Zero;
			if (Ie != null && Ie.Length > 0)
			{
				// WLAN_RAW_DATA is the size followed by the bytes.
				IePtr = wclHelpers.AllocHGlobal(sizeof(uint) + Ie.Length);
				// The SSID block may already be allocated and must be released before this early
				// return.
				if (IePtr == IntPtr.Zero)
				{
					if (SsidPtr != IntPtr.Zero)
						Marshal.FreeHGlobal(SsidPtr);
					return wclErrors.WCL_E_OUTOFMEMORY;
				}
				// Example: a 10-byte IE gives a 14-byte block whose first four bytes hold 10 and
				// whose bytes from offset 4 hold the IE.
				Marshal.WriteInt32(IePtr, Ie.Length);
				Marshal.Copy(Ie, 0, wclHelpers.IncPtr(IePtr, sizeof(uint)), Ie.Length);
			}

			// Both blocks must stay valid until WlanScan returns; they are released afterwards
			// whatever its result.
			int Result = Converter.DecodeWlanError(Wlan.WlanScan(Handle, IfaceId, SsidPtr, IePtr, IntPtr.Zero));

			if (IePtr != IntPtr.Zero)
				Marshal.FreeHGlobal(IePtr);
			if (SsidPtr != IntPtr.Zero)
				Marshal.FreeHGlobal(SsidPtr);

			return Result;
		}

		//------------------------------------------------------------
		public int Connect(Guid IfaceId, tordeVoConnectionMode Mode, string Profile, string Ssid, tordeVoBssType BssType,
			tordeVoConnectFlag Flags, string[] BssList)
		{
			if (!Active)
			{
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;
			}

			// Every BSSID must be a MAC address before anything is allocated.
			if (BssList != null)
			{
				// 255 is the number of slots in the BSSIDs array built below, so a longer list is
				// rejected rather than truncated.
				if (BssList.Length > 255)
					return wclErrors.WCL_E_INVALIDARG;
				foreach (string Mac in BssList)
				{
					// Null entries are rejected along with malformed ones, so the conversion loop
					// below only sees validated strings.
					if (Mac == null || !Converter.IsBssMacValid(Mac))
						return wclErrors.WCL_E_INVALIDARG;
				}
			}

			Wlan.WLAN_CONNECTION_PARAMETERS Params = new Wlan.WLAN_CONNECTION_PARAMETERS();
			Params.wlanConnectionMode = Converter.ConvertConnectionMode(Mode);
			// In profile mode this is the profile name, in temporary profile mode the profile XML.
			Params.strProfile = Profile;
			Params.dot11BssType = Converter.ConvertBssType(BssType);
			// The flags are passed bit for bit as the native flag word.
			Params.dwFlags = (uint)Flags;
			Params.pDot11Ssid = IntPtr.Zero;
			Params.pDesiredBssidList = IntPtr.Zero;

			// Result holds the first failure; each later step runs only while it is still 0, and
			// the cleanup at the end frees whatever did get allocated.
			int Result = 0;
			if (Ssid != "")
			{
				Params.pDot11Ssid = wclHelpers.AllocHGlobal(Marshal.SizeOf(typeof(Wlan.DOT11_SSID)));
				if (Params.pDot11Ssid == IntPtr.Zero)
					Result = wclErrors.WCL_E_OUTOFMEMORY;
				else
					Marshal.StructureToPtr(Converter.ConvertSsid(Ssid), Params.pDot11Ssid, false);
			}

			// An empty list is treated like null, so no BSSID list pointer is sent.
			if (Result == 0 && BssList != null && BssList.Length > 0)
			{
				Wlan.WCL_CONNECT_BSSID_LIST List = new Wlan.WCL_CONNECT_BSSID_LIST();
				List.Header.Type = Wlan.NDIS_OBJECT_TYPE_DEFAULT;
				List.Header.Revision = Wlan.DOT11_BSSID_LIST_REVISION_1;
				// Size covers the whole marshalled structure with all 255 slots, not only the used
				// entries.
				List.Header.Size = (ushort)Marshal.SizeOf(typeof(Wlan.WCL_CONNECT_BSSID_LIST));
				List.uNumOfEntries = (uint)BssList.Length;
				List.uTotalNumOfEntries = (uint)BssList.Length;
				// Example: with two BSSIDs, slots 0 and 1 hold the converted MACs and slots 2 to
				// 254 get zeroed six-byte arrays, so every slot has data to marshal.
				List.BSSIDs = new Wlan.DOT11_MAC_ADDRESS[255];
				for (int i = 0; i < List.BSSIDs.Length; i++)
				{
					if (i < BssList.Length)
						List.BSSIDs[i] = Converter.ConvertMac(BssList[i]);
					else
						List.BSSIDs[i].a = new byte[6];
				}

				// The block is sized from Header.Size so it exactly fits the structure copied into
				// it.
				Params.pDesiredBssidList = wclHelpers.AllocHGlobal(List.Header.Size);
				if (Params.pDesiredBssidList == IntPtr.Zero)
					Result = wclErrors.WCL_E_OUTOFMEMORY;
				else
					Marshal.StructureToPtr(List, Params.pDesiredBssidList, false);
			}

			// WlanConnect is called only when every allocation above succeeded.
			if (Result == 0)
				Result = Converter.DecodeWlanError(Wlan.WlanConnect(Handle, IfaceId, ref Params, IntPtr.Zero));

			// Both blocks are freed whether the connect succeeded, failed or was never attempted.
			if (Params.pDesiredBssidList != IntPtr.Zero)
				Marshal.FreeHGlobal(Params.pDesiredBssidList);
			if (Params.pDot11Ssid != IntPtr.Zero)
				Marshal.FreeHGlobal(Params.pDot11Ssid);

			return Result;
		}

		//------------------------------------------------------------
		public int Connect(Guid IfaceId, tordeVoConnectionMode Mode, string Profile, string Ssid, tordeVoBssType BssType,
			tordeVoConnectFlag Flags, string Bss)
		{
			string[] BssList = null;

			// An empty Bss means no BSSID preference; a non-empty one becomes a one-entry list
			// that the full overload validates.
			if (Bss != "")
			{
				BssList = new string[1];
				BssList[0] = Bss;
			}

			return Connect(IfaceId, Mode, Profile,  Ssid, BssType, Flags, BssList);
        }

		//------------------------------------------------------------
		public int Connect(Guid IfaceId, tordeVoConnectionMode Mode, string Profile, string Ssid, tordeVoBssType BssType,
			tordeVoConnectFlag Flags)
		{
			// Passes an empty BSSID, so no BSSID list is sent.
			return Connect(IfaceId, Mode, Profile, Ssid, BssType, Flags, "");
        }

		//------------------------------------------------------------
		public int Disconnect(Guid IfaceId)
		{
			if (!Active)
			{
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;
			}

			return Converter.DecodeWlanError(Wlan.WlanDisconnect(Handle, IfaceId, IntPtr.Zero));
		}

		//------------------------------------------------------------
		public int AcmSetShowDeniedNetworks(bool Show)
		{
			// The native call takes the setting as a 32-bit value in unmanaged memory, which lives
			// only for the duration of the set call.
			IntPtr Data = wclHelpers.AllocHGlobal(sizeof(int));
			if (Data == IntPtr.Zero)
				return wclErrors.WCL_E_OUTOFMEMORY;

			// Convert.ToInt32 turns true into 1 and false into 0.
			Marshal.WriteInt32(Data, Convert.ToInt32(Show));
			int Result = AcmSetProperty(Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_show_denied_networks, sizeof(int), Data);
			Marshal.FreeHGlobal(Data);

			return Result;
		}

		//------------------------------------------------------------
		public int AcmSetAllowExplicitCreds(bool Allow)
		{
			IntPtr Data = wclHelpers.AllocHGlobal(sizeof(int));
			if (Data == IntPtr.Zero)
				return wclErrors.WCL_E_OUTOFMEMORY;

			Marshal.WriteInt32(Data, Convert.ToInt32(Allow));
			int Result = AcmSetProperty(Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_allow_explicit_creds, sizeof(int), Data);
			Marshal.FreeHGlobal(Data);

			return Result;
		}

		//------------------------------------------------------------
		public int AcmSetBlockPeriod(uint Period)
		{
			IntPtr Data = wclHelpers.AllocHGlobal(sizeof(int));
			if (Data == IntPtr.Zero)
				return wclErrors.WCL_E_OUTOFMEMORY;

			// The unchecked cast keeps the bit pattern, so a Period above int.MaxValue still
			// reaches the native call as the same unsigned value.
			Marshal.WriteInt32(Data, (int)Period);
			int Result = AcmSetProperty(Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_block_period, sizeof(int), Data);
			Marshal.FreeHGlobal(Data);

			return Result;
		}

		//------------------------------------------------------------
		public int AcmSetVirtualStationExtensibility(bool Allowed)
		{
			IntPtr Data = wclHelpers.AllocHGlobal(sizeof(int));
			if (Data == IntPtr.Zero)
				return wclErrors.WCL_E_OUTOFMEMORY;

			Marshal.WriteInt32(Data, Convert.ToInt32(Allowed));
			int Result = AcmSetProperty(Wlan.WLAN_AUTOCONF_OPCODE.wlan_autoconf_opcode_allow_virtual_station_extensibility, sizeof(int), Data);
			Marshal.FreeHGlobal(Data);

			return Result;
		}
	}
}
