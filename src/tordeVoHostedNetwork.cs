using System;
using System.Runtime.InteropServices;

using wclCommon;
using wclCommon.Api.Win;
using tordeVo.Api;

namespace tordeVo
{
	/** @html <include file="TechNotes.html" section="Use Hosted Network"/> */

	/// @cond Internal

	//----------------------------------------------------------------------------------------------

	/// @brief
	/// @exclude
	public partial class tordeVoHostedNetwork : wclCustomWiFiSecurableComponent
	{
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		[return: MarshalAs(UnmanagedType.U4)]
		private delegate UInt32 PGetIpNetTable2([In] [MarshalAs(UnmanagedType.U2)] UInt16 Family, [Out] [MarshalAs(UnmanagedType.SysInt)] out IntPtr Table);
		[UnmanagedFunctionPointer(CallingConvention.StdCall)]
		private delegate void PFreeMibTable([In] [MarshalAs(UnmanagedType.SysInt)] IntPtr Memory);

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.None)]
		private struct MIB_IPNET_TABLE2
		{
			[MarshalAs(UnmanagedType.U4)] public UInt32 NumEntries;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 1)] public MIB_IPNET_ROW2[] Table;

			public MIB_IPNET_TABLE2(IntPtr p)
			{
				NumEntries = (UInt32)Marshal.ReadInt32(p);
				// An empty table leaves Table null. Callers must check NumEntries before indexing.
				if (NumEntries == 0)
					Table = null;
				else
				{
					Type T = typeof(MIB_IPNET_TABLE2);
					Table = new MIB_IPNET_ROW2[NumEntries];
					// Rows start at the offset of the Table field, not right after NumEntries, so
					// alignment padding inside the native table is honoured.
					Int32 Offset = Marshal.OffsetOf(T, "Table").ToInt32();
					p = wclHelpers.IncPtr(p, Offset);
					for (UInt32 i = 0; i < NumEntries; i++)
					{
						Table[i] = (MIB_IPNET_ROW2)Marshal.PtrToStructure(p, typeof(MIB_IPNET_ROW2));
						// Each row is read with the managed struct size as the stride. The native
						// rows must therefore have the same size as MIB_IPNET_ROW2 for the walk to
						// stay aligned.
						p = wclHelpers.IncPtr(p, Marshal.SizeOf(typeof(MIB_IPNET_ROW2)));
					}
				}
			}
		}

		[StructLayout(LayoutKind.Sequential, CharSet = CharSet.None)]
		private struct MIB_IPNET_ROW2
		{
			public SOCKADDR_INET Address;
			[MarshalAs(UnmanagedType.U4)] public UInt32 InterfaceIndex;
			[MarshalAs(UnmanagedType.U8)] public UInt64 InterfaceLuid;
			[MarshalAs(UnmanagedType.ByValArray, SizeConst = 32, ArraySubType = UnmanagedType.U1)] public Byte[] PhysicalAddress;
			[MarshalAs(UnmanagedType.U4)] public UInt32 PhysicalAddressLength;
			[MarshalAs(UnmanagedType.U4)] public UInt32 State;
			[MarshalAs(UnmanagedType.U1)] public Byte Flags;
			[MarshalAs(UnmanagedType.U4)] public UInt32 ReachabilityTime;
		}

		/// @cond SHOW_UNIONS
		[StructLayout(LayoutKind.Explicit, CharSet = CharSet.None, Size = 28)]
		private struct SOCKADDR_INET
		{
			/// <summary>
			/// Only the IPv4 view is read, because GetRemoteIp requests the table for AF_INET only.
			/// The union is as large as its IPv6 view, 28 bytes.
			/// </summary>
			[FieldOffset(0)] public Socket.sockaddr_in Ipv4;
		}
		/// @endcond

		private Byte[]		FData;
		private String		FFormat;

		private int GetProperty(Wlan.WLAN_HOSTED_NETWORK_OPCODE OpCode, out IntPtr Data)
		{
			Data = IntPtr.Zero;

			if (!Active)
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

			UInt32 Size = 0;
			Wlan.WLAN_OPCODE_VALUE_TYPE ValueType = Wlan.WLAN_OPCODE_VALUE_TYPE.wlan_opcode_value_type_invalid;
			return Converter.DecodeWlanError(Wlan.WlanHostedNetworkQueryProperty(Handle, OpCode, ref Size, ref Data, ref ValueType, IntPtr.Zero));
		}

		private int SetProperty(Wlan.WLAN_HOSTED_NETWORK_OPCODE OpCode, UInt32 Size, IntPtr Data)
		{
			if (!Active)
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

			Wlan.WLAN_HOSTED_NETWORK_REASON Reason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified;
			int Res = Converter.DecodeWlanError(Wlan.WlanHostedNetworkSetProperty(Handle, OpCode, Size, Data, ref Reason, IntPtr.Zero));
			// A specific hosted network reason, when reported, is more informative than the
			// generic WLAN error, so it replaces it. It is used only on failure.
			if (Res != 0 && Reason != Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified)
			{
				Res = Converter.ConvertHostedNetworkReason(Reason);
			}
			return Res;
		}

		private int AddPsdIe()
		{
			// No vendor data configured means nothing to publish, and opening proceeds as success.
			if (FData == null || FData.Length == 0)
				return wclErrors.WCL_E_SUCCESS;

			Wlan.WCL_WLAN_RAW_DATA_LIST Raw = new Wlan.WCL_WLAN_RAW_DATA_LIST();

			// The total size counts the fixed 240-byte Data buffer in the structure plus the
			// payload length again, so it is larger than the bytes actually used.
			Raw.dwTotalSize = (UInt32)(Marshal.SizeOf(typeof(Wlan.WCL_WLAN_RAW_DATA_LIST)) + FData.Length);
			Raw.dwNumberOfItems = 1;
			// dwDataOffset is measured from the dwDataOffset field itself to the Data field, not
			// from the start of the structure.
			Raw.dwDataOffset = (UInt32)(Marshal.OffsetOf(typeof(Wlan.WCL_WLAN_RAW_DATA_LIST), "Data").ToInt64() - Marshal.OffsetOf(typeof(Wlan.WCL_WLAN_RAW_DATA_LIST), "dwDataOffset").ToInt64());
			Raw.dwDataSize = (UInt32)FData.Length;
			// Data is a fixed 240-byte buffer to match the marshaled layout. SetPsdIe rejects
			// anything longer, so the copy below cannot overflow.
			Raw.Data = new Byte[Wlan.DOT11_PSD_IE_MAX_DATA_SIZE];
			Array.Copy(FData, Raw.Data, Raw.dwDataSize);

			int Result = Converter.DecodeWlanError(Wlan.WlanSetPsdIEDataList(Handle, FFormat, ref Raw, IntPtr.Zero));
			// This error from WlanSetPsdIEDataList is remapped to a component-specific code so
			// callers can tell it apart from the generic profile error.
			if (Result == wclErrors.WCL_E_WIFI_MANUAL_NETWORK_NEEDED_FOR_PROFILE)
				Result = 135205;

			return Result;
		}

		/// <summary>
		/// This path is used while the component is open and reuses its WLAN handle.
		/// </summary>
		private int SetStateOpened(bool Enabled)
		{
			Boolean WasEnabled;
			// The state is read before it is changed so we know whether the network was disabled
			// beforehand.
			int Result = GetState(out WasEnabled);
			if (Result == wclErrors.WCL_E_SUCCESS)
			{
				IntPtr Data = wclHelpers.AllocHGlobal(4);
				if (Data == IntPtr.Zero)
					Result = wclErrors.WCL_E_OUTOFMEMORY;
				else
				{
					// The enable opcode takes a 4-byte BOOL, so true is written as 1 and false as
					// 0.
					Marshal.WriteInt32(Data, Convert.ToInt32(Enabled));
					Result = SetProperty(Wlan.WLAN_HOSTED_NETWORK_OPCODE.wlan_hosted_network_opcode_enable, 4, Data);
					// If the network was previously disabled, it is restarted after enabling so
					// the change takes effect on the running handle.
					if (Result == wclErrors.WCL_E_SUCCESS && Enabled && !WasEnabled)
						Result = Restart();
					Marshal.FreeHGlobal(Data);
				}
			}
			return Result;
		}

		/// <summary>
		/// This path is used while the component is open and reuses its WLAN handle.
		/// </summary>
		private int GetStateOpened(out Boolean Enabled)
		{
			Enabled = false;

			IntPtr Data;
			int Result = GetProperty(Wlan.WLAN_HOSTED_NETWORK_OPCODE.wlan_hosted_network_opcode_enable, out Data);
			if (Result == wclErrors.WCL_E_SUCCESS)
			{
				// The enable opcode returns a 4-byte BOOL.
				Enabled = Marshal.ReadInt32(Data) != 0;
				Wlan.WlanFreeMemory(Data);
			}
			return Result;
		}

		/// <summary>
		/// This path is used while the component is closed. It loads the WLAN API and opens a
		/// temporary handle only for this call, then closes and unloads it on every path.
		/// </summary>
		private int GetStateClosed(out Boolean Enabled)
		{
			Enabled = false;

			int Result = Wlan.Load();
			if (Result == wclErrors.WCL_E_SUCCESS)
			{
				UInt32 Version = 0;
				IntPtr Handle = IntPtr.Zero;

				Result = Converter.DecodeWlanError(Wlan.WlanOpenHandle(Wlan.WLAN_API_VERSION, IntPtr.Zero, ref Version, ref Handle));
				if (Result == wclErrors.WCL_E_SUCCESS)
				{
					UInt32 Size = 0;
					IntPtr Data = IntPtr.Zero;
					Wlan.WLAN_OPCODE_VALUE_TYPE ValueType = Wlan.WLAN_OPCODE_VALUE_TYPE.wlan_opcode_value_type_invalid;
					Result = Converter.DecodeWlanError(Wlan.WlanHostedNetworkQueryProperty(Handle, Wlan.WLAN_HOSTED_NETWORK_OPCODE.wlan_hosted_network_opcode_enable, ref Size, ref Data, ref ValueType, IntPtr.Zero));
					if (Result == wclErrors.WCL_E_SUCCESS)
					{
						Enabled = Marshal.ReadInt32(Data) != 0;
						Wlan.WlanFreeMemory(Data);
					}
					Wlan.WlanCloseHandle(Handle, IntPtr.Zero);
				}
				Wlan.Unload();
			}

			return Result;
		}

		/// <summary>
		/// This path is used while the component is closed. It loads the WLAN API and opens a
		/// temporary handle only for this call, then closes and unloads it on every path.
		/// </summary>
		private int SetStateClosed(bool Enabled)
		{
			IntPtr Data = wclHelpers.AllocHGlobal(4);
			if (Data == IntPtr.Zero)
				return wclErrors.WCL_E_OUTOFMEMORY;
			else
			{
				Marshal.WriteInt32(Data, Convert.ToInt32(Enabled));

				int Result = Wlan.Load();
				if (Result == wclErrors.WCL_E_SUCCESS)
				{
					UInt32 Version = 0;
					IntPtr Handle = IntPtr.Zero;

					// Client version 2 is requested, since the hosted network functions need it.
					Result = Converter.DecodeWlanError(Wlan.WlanOpenHandle(Wlan.WLAN_API_VERSION, IntPtr.Zero, ref Version, ref Handle));
					if (Result == wclErrors.WCL_E_SUCCESS)
					{
						Wlan.WLAN_HOSTED_NETWORK_REASON Reason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified;
						Result = Converter.DecodeWlanError(Wlan.WlanHostedNetworkSetProperty(Handle, Wlan.WLAN_HOSTED_NETWORK_OPCODE.wlan_hosted_network_opcode_enable, 4, Data, ref Reason, IntPtr.Zero));
						if (Result != wclErrors.WCL_E_SUCCESS && Reason != Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified)
						{
							Result = Converter.ConvertHostedNetworkReason(Reason);
						}
						Wlan.WlanCloseHandle(Handle, IntPtr.Zero);
					}
					Wlan.Unload();
				}
				Marshal.FreeHGlobal(Data);
			
				return Result; 
			}
		}

		/// @cond Internal
		//------------------------------------------------------------------------------------------
		//	protected section
		//------------------------------------------------------------------------------------------

		#region Close

		protected override int InternalClose()
		{
			Wlan.WLAN_HOSTED_NETWORK_REASON Reason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified;
			// If a normal stop fails, a forced stop is tried. Close always reports success so the
			// component can still be closed.
			if (Wlan.WlanHostedNetworkStopUsing(base.Handle, ref Reason, IntPtr.Zero) != wclErrors.WCL_E_SUCCESS)
				Wlan.WlanHostedNetworkForceStop(base.Handle, ref Reason, IntPtr.Zero);

			return wclErrors.WCL_E_SUCCESS;
		}

		#endregion

		#region Open

		protected override int InternalOpen()
		{
			// Vendor data must be set before the network starts, because SetPsdIe refuses changes
			// while the component is active.
			int Res = AddPsdIe();
			if (Res == wclErrors.WCL_E_SUCCESS)
			{
				Wlan.WLAN_HOSTED_NETWORK_REASON Reason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified;
				Res = Converter.DecodeWlanError(Wlan.WlanHostedNetworkStartUsing(base.Handle, ref Reason, IntPtr.Zero));
				if (Res != wclErrors.WCL_E_SUCCESS && Reason != Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified)
				{
					Res = Converter.ConvertHostedNetworkReason(Reason);
					// When the network is not configured, support is enabled and the status is
					// checked again. If it is still unavailable, support is disabled again and the
					// original error is returned.
					if (Res == wclErrors.WCL_E_WIFI_HOSTED_NETWORK_NOT_CONFIGURED)
					{
						Res = SetState(true);
						if (Res == wclErrors.WCL_E_SUCCESS)
						{
							tordeVoHostedNetworkStatus Status;
							if (GetStatus(out Status) != wclErrors.WCL_E_SUCCESS)
								Status.State = tordeVoHostedNetworkState.hnUnavailable;
							if (Status.State == tordeVoHostedNetworkState.hnUnavailable)
							{
								SetState(false);
								Res = wclErrors.WCL_E_WIFI_HOSTED_NETWORK_NOT_CONFIGURED;
							}
						}
					}
				}
				if (Res == wclErrors.WCL_E_SUCCESS)
				{
					// Settings are initialised only after a successful start. If that fails, the
					// network just started is stopped so Open leaves nothing running.
					Res = Converter.DecodeWlanError(Wlan.WlanHostedNetworkInitSettings(base.Handle, ref Reason, IntPtr.Zero));
					if (Res != wclErrors.WCL_E_SUCCESS && Reason != Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified)
					{
						Res = Converter.ConvertHostedNetworkReason(Reason);
					}
					if (Res != wclErrors.WCL_E_SUCCESS)
						Wlan.WlanHostedNetworkStopUsing(base.Handle, ref Reason, IntPtr.Zero);
				}
			}
			return Res;
		}

		#endregion

		/// @endcond

		//------------------------------------------------------------------------------------------
		//	public section
		//------------------------------------------------------------------------------------------

		#region Constructor / destructor

		public tordeVoHostedNetwork()
		{
			FData = null;
			FFormat = "";
		}

		#endregion

		#region Public methods

		/// @brief Requests the key for a hosted network.
		/// @param KeyData The encryption key that is used for inter-station authentication and for 802.1X
		/// authentication (EAPOL-Key message exchange) protection with WPA-PSK and WPA2-PSK authentication. 
		/// This is a hexadecimal string representation of the binary key. 
		/// When the hosted network is not secured, this parameter contains an empty string.
		/// @param IsPassPhrase When true - the passphrase is used to generate the PSK; otherwise it is the PSK itself.
		/// @param Persistent When true - this is persistent user profile which is stored on disk in encrypted format;
		/// when false - this is temporary settings that is destroyed after user logoff.
		/// @return
		/// Standard component result code.
		/// @remarks
		/// The tordeVoHostedNetwork component must be in open state.
		public int GetKey(out Byte[] KeyData, out Boolean IsPassPhrase, out Boolean Persistent)
		{
			KeyData = null;
			IsPassPhrase = false;
			Persistent = false;

			if (!Active)
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

			UInt32 Size = 0;
			IntPtr Key = IntPtr.Zero;
			Wlan.WLAN_HOSTED_NETWORK_REASON Reason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified;

			int Result = Converter.DecodeWlanError(Wlan.WlanHostedNetworkQuerySecondaryKey(Handle, ref Size, ref Key,
				ref IsPassPhrase, ref Persistent, ref Reason, IntPtr.Zero));
			if (Result == wclErrors.WCL_E_SUCCESS)
			{
				if (Size != 0)
				{
					KeyData = new Byte[Size];
					Marshal.Copy(Key, KeyData, 0, (int)Size);
				}
				// The buffer returned by the WLAN API is freed even when Size is zero, in which
				// case KeyData stays null.
				Wlan.WlanFreeMemory(Key);
			}
			else
			{
				if (Reason != Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified)
					Result = Converter.ConvertHostedNetworkReason(Reason);
			}
			return Result;
		}

		/// @brief Returns the hosted network status.
		/// @param Status When the method succeeds the hosted network status is returned in this parameter.
		/// @return
		/// Standard component result code.
		/// @remarks
		/// The tordeVoHostedNetwork component must be in open state.
		public int GetStatus(out tordeVoHostedNetworkStatus Status)
		{
			Status = new tordeVoHostedNetworkStatus();

			if (!Active)
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

			IntPtr Data = IntPtr.Zero;
			int Result = Converter.DecodeWlanError(Wlan.WlanHostedNetworkQueryStatus(Handle, ref Data, IntPtr.Zero));
			if (Result == wclErrors.WCL_E_SUCCESS)
			{
				// The status is copied out before the WLAN memory is freed.
				Wlan.WLAN_HOSTED_NETWORK_STATUS St = new Wlan.WLAN_HOSTED_NETWORK_STATUS(Data);
				Wlan.WlanFreeMemory(Data);

				Status.State = Converter.ConvertHostedNetworkState(St.HostedNetworkState);
				Status.Id = St.IPDeviceID;
				Status.BssId = Converter.ConvertMac(St.wlanHostedNetworkBSSID);
				Status.Phy = Converter.ConvertPhy(St.dot11PhyType);
				Status.ChannelFrequency = St.ulChannelFrequency;
				Status.Peers = new tordeVoHostedNetworkPeerState[St.dwNumberOfPeers];
				for (UInt32 i = 0; i < St.dwNumberOfPeers; i++)
				{
					Status.Peers[i].Mac = Converter.ConvertMac(St.PeerList[i].PeerMacAddress);
					Status.Peers[i].AuthState = Converter.ConvertHostedNetworkPeerAuthState(St.PeerList[i].PeerAuthState);
				}
			}

			return Result;
		}

		/// @brief Returns the local IP address.
		/// @param Address Returns the local IP addresses.
		/// @return
		/// Standard component result code.
		/// @remarks
		/// The tordeVoHostedNetwork component must be in open state.
		public int GetLocalIp(out String Address)
		{
			Address = "";

			if (!Active)
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

			IntPtr Key;
			int Res = Registry.RegOpenKeyEx(Registry.HKEY_LOCAL_MACHINE,
				@"SYSTEM\CurrentControlSet\Services\WlanSvc\Parameters\EapolKeyIpAddress", 0, Registry.KEY_READ, out Key);
			// The local address comes from the WLAN service's registry parameters. A missing key
			// or value yields component-specific error codes rather than Win32 ones.
			if (Res != wclErrors.ERROR_SUCCESS)
				return 147712;

			try
			{
				// This is a fixed 1024-byte buffer. RegQueryValueEx updates Size, and a longer
				// value fails with the error below.
				UInt32 Size = 1024;
				IntPtr Addr = wclHelpers.AllocHGlobal((int)Size);
				if (Addr == IntPtr.Zero)
					return wclErrors.WCL_E_OUTOFMEMORY;

				try
				{
					Res = Registry.RegQueryValueEx(Key, "LocalAddress", IntPtr.Zero, IntPtr.Zero, Addr, ref Size);
					if (Res != wclErrors.ERROR_SUCCESS)
						return 147713;

					Address = Marshal.PtrToStringAuto(Addr);
									
					return wclErrors.WCL_E_SUCCESS;
				}
				finally
				{
					Marshal.FreeHGlobal(Addr);
				}
			}
			finally
			{
				Registry.RegCloseKey(Key);
			}
		}

		/// @brief Returns the IP of a remote station by its MAC.
		/// @param Mac The MAC address of hosted device in the form "NN:NN:NN:NN:NN:NN", where "NN" is
		/// a hexadecimal number from "00" to "FF".
		/// @param Address Returns the IP addresses of the corresponding hosted network device.
		/// @return
		/// Standard component result code.
		/// @remarks
		/// The tordeVoHostedNetwork component must be in open state.
		public int GetRemoteIp(String Mac, out String Address)
		{
			Address = "";

			if (!Active)
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;
			if (Mac == "")
				return wclErrors.WCL_E_INVALIDARG;

			// Iphlpapi is loaded at run time, so a missing library or export gives an error code
			// instead of a load failure.
			IntPtr Lib = Module.LoadLibrary("Iphlpapi.dll");
			if (Lib == IntPtr.Zero)
				return 147714;

			PGetIpNetTable2 GetIpNetTable2 = Module.GetProcAddress<PGetIpNetTable2>(Lib, "GetIpNetTable2");
			PFreeMibTable FreeMibTable = Module.GetProcAddress<PFreeMibTable>(Lib, "FreeMibTable");
			if (GetIpNetTable2 == null || FreeMibTable == null)
				return 147714;

			try
			{
				UInt16 AF_INET = 2;
				IntPtr TablePtr;
				// Only the IPv4 neighbour table is requested. Family 2 is AF_INET.
				UInt32 Err = GetIpNetTable2(AF_INET, out TablePtr);
				if (Err != 0)
					return 147715;

				if (TablePtr == IntPtr.Zero)
					return 147716;

				try
				{
					MIB_IPNET_TABLE2 Table = new MIB_IPNET_TABLE2(TablePtr);

					if (Table.NumEntries == 0)
						return 147716;

					for (UInt32 i = 0; i < Table.NumEntries; i++)
					{
						MIB_IPNET_ROW2 Row = Table.Table[i];

						// Rows with no hardware address cannot match a MAC and are skipped.
						if (Row.PhysicalAddressLength == 0)
							continue;

						String StrMac = "";
						// The MAC is built as uppercase hex pairs joined by colons, for example
						// 0A:1B:2C:3D:4E:5F. The comparison below ignores case.
						for (UInt32 j = 0; j < Row.PhysicalAddressLength; j++)
						{
							StrMac += Row.PhysicalAddress[j].ToString("X2");
							if (j != Row.PhysicalAddressLength - 1)
								StrMac += ":";
						}

						// The first matching row wins. If a MAC appears in several rows, only the
						// earliest is returned.
						if (StrMac.ToUpper() == Mac.ToUpper())
						{
							// The address is printed byte by byte in network order, for example
							// bytes 192,168,137,1 become 192.168.137.1.
							Address = Row.Address.Ipv4.sin_addr.s_b1.ToString() + "." + Row.Address.Ipv4.sin_addr.s_b2.ToString() + "." +
								Row.Address.Ipv4.sin_addr.s_b3.ToString() + "." + Row.Address.Ipv4.sin_addr.s_b4.ToString();
							return wclErrors.WCL_E_SUCCESS;
						}
					}
					return 147716;
				}
				finally
				{
					FreeMibTable(TablePtr);
				}
			}
			finally
			{
				Module.FreeLibrary(Lib);
			}
		}

		/// @brief Returns the hosted network activation state.
		/// @param Enabled When the method succeeds the hosted network activation state is returned in this parameter.
		/// @return
		/// Standard component result code.
		public int GetState(out Boolean Enabled)
		{
			// While open, the component's handle is used. Otherwise the closed path handles the
			// query on its own.
			if (Active)
				return GetStateOpened(out Enabled);
			else
				return GetStateClosed(out Enabled);
		}

		/// @brief Sets the hosted network connection parameters.
		/// @param Settings Specifies the new connection settings.
		/// @return
		/// Standard component result code.
		/// @remarks
		/// The tordeVoHostedNetwork component must be in open state.
		public int SetConnectionSettings(tordeVoHostedNetworkConnectionSettings Settings)
		{
			Wlan.WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS ConnSettings = new Wlan.WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS();

			ConnSettings.hostedNetworkSSID = Converter.ConvertSsid(Settings.Ssid);
			ConnSettings.dwMaxNumberOfPeers = Settings.MaxNumberOfPeers;

			int ConSize = Marshal.SizeOf(typeof(Wlan.WLAN_HOSTED_NETWORK_CONNECTION_SETTINGS));

			IntPtr Data = wclHelpers.AllocHGlobal(ConSize);
			if (Data == IntPtr.Zero)
				return wclErrors.WCL_E_OUTOFMEMORY;

			Marshal.StructureToPtr(ConnSettings, Data, false);
			int Result = SetProperty(Wlan.WLAN_HOSTED_NETWORK_OPCODE.wlan_hosted_network_opcode_connection_settings, (UInt32)ConSize, Data);
			Marshal.FreeHGlobal(Data);

			return Result;
		}

		/// @brief Enables or disables hosted network support.
		/// @param Enabled When true - the hosted network support is enabled; otherwise it is disabled.
		/// @return
		/// Standard component result code.
		/// @remarks
		/// If the hosted network support has been enabled then the methods Open() and Close() of the underlaying
		/// network component function; otherwise these method return error.
		public int SetState(bool Enabled)
		{
			if (Active)
				return SetStateOpened(Enabled);
			else
				return SetStateClosed(Enabled);
		}

		/// @brief Refreshes the hosted network security settings.
		/// @return
		/// Standard component result code.
		/// @remarks
		/// The tordeVoHostedNetwork component must be in open state.
		public int RefreshSecuritySettings()
		{
			if (!Active)
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

			Wlan.WLAN_HOSTED_NETWORK_REASON Reason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified;
			int Res = Converter.DecodeWlanError(Wlan.WlanHostedNetworkRefreshSecuritySettings(Handle, ref Reason, IntPtr.Zero));
			if (Res != wclErrors.WCL_E_SUCCESS && Reason != Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified)
			{
				Res = Converter.ConvertHostedNetworkReason(Reason);
			}

			return Res;
		}

		/// @brief Restarts the hosted network.
		/// @return
		/// Standard component result code.
		/// @remarks
		/// This method may be called from WiFi listener. In this case there is no guarantee that the DHCP server
		/// address will not change after method completes. To learn about: (a) request to change in options value,
		/// (b) change in network that requires network restart, (c) change in the PSK passphrase - register for WiFi events of
		/// tordeVoListener::OnHostedNetworkState() kind. The following state values indicate that the network has been
		/// restarted: tordeVoListener::hnsPersistentSecuritySettingsChanged, tordeVoListener::hnsInactive, and tordeVoListener::hnsActive.
		/// Depending on specified value of tordeVoListner.HostedNetworkState(), the DHCP server guaranteed restart either when
		/// tordeVoListener::hnsActive notification is received (after restart) or immediately.
		public int Restart()
		{
			if (!Active)
				return wclErrors.WCL_E_WIFI_INVALID_OPERATION;

			Wlan.WLAN_HOSTED_NETWORK_REASON Reason = Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified;

			// The result of stopping is ignored so the restart also works when the network was not
			// running. Reason is then reused by the start call.
			Wlan.WlanHostedNetworkStopUsing(Handle, ref Reason, IntPtr.Zero);

			int Res = Converter.DecodeWlanError(Wlan.WlanHostedNetworkStartUsing(Handle, ref Reason, IntPtr.Zero));
			if (Res != wclErrors.WCL_E_SUCCESS && Reason != Wlan.WLAN_HOSTED_NETWORK_REASON.wlan_hosted_network_reason_unspecified)
			{
				Res = Converter.ConvertHostedNetworkReason(Reason);
			}

			return Res;
		}

		/// @brief Sets the PSD IE data.
		/// @param Format Specifies the format to set PSD IE data in.
		/// @param Data A array of bytes that should be set.
		/// @return
		/// Standard component result code.
		/// @remarks
		/// If this method is used when hosted network is in active state - the method returns
		/// an error, meaning that this method should be called before starting network.
		public int SetPsdIe(String Format, Byte[] Data)
		{
			// Data longer than 240 bytes is rejected. Format and Data must be given together or
			// both left empty: a format with no data, or data with no format, is invalid.
			if (Data != null && Data.Length > Wlan.DOT11_PSD_IE_MAX_DATA_SIZE || Format != "" && (Data == null || Data.Length == 0) || Format == "" && Data != null && Data.Length != 0)
				return wclErrors.WCL_E_INVALIDARG;
			// Changes are refused while open, because the data is only applied when Open runs
			// AddPsdIe.
			if (Active)
				return 135204;

			// The array is stored by reference, so later changes by the caller to its contents
			// affect what Open sends.
			FData = Data;
			FFormat = Format;

			return wclErrors.WCL_E_SUCCESS;
		}

		#endregion

		#region Public properties

		/// @brief Specifies the data of PSD IE.
		[wclBrowsable(false)]
		public Byte[] Data
		{
			get
			{
				return FData;
			}
		}

		/// @brief Specifies the format of PSD IE data.
		[wclBrowsable(false)]
		public String Format
		{
			get
			{
				return FFormat;
			}
		}

		#endregion
	}

	/// @endcond
}
