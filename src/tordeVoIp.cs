/*
 * Reads and rewrites the IPv4 settings of one network adapter. FindAdapter finds the adapter's
 * instance GUID through the INetCfg COM API, and that GUID names the adapter's subkey under the
 * Tcpip Interfaces registry key. GetCurrentIpSettings opens the subkey for reading, checks
 * EnableDHCP, then reads either the static values or the Dhcp-prefixed ones. WriteIpSettings
 * disables the adapter's TCP/IP binding path, writes EnableDHCP and the address, mask, gateway and
 * DNS values, then enables the binding again. Methods return int status codes, with 0 meaning
 * success, and each COM user calls CoUninitialize only after tordeVoInitCom returned 0.
 */
using System;
using System.Runtime.InteropServices;
using System.Text;
using wclCommon;

namespace tordeVo
{
  internal static class tordeVoIp
  {
    /// <summary>
    /// First tries multithreaded COM (flag 0). If the thread already uses another mode (0x80010106,
    /// RPC_E_CHANGED_MODE), it retries apartment-threaded (flag 2). Any success code counts,
    /// S_FALSE included, and gives 0. Otherwise the result is 184320. Each 0 result must be paired
    /// with one CoUninitialize.
    /// </summary>
    public static int tordeVoInitCom()
    {
      int Res;
      
      Res = wclOle.CoInitializeEx(IntPtr.Zero, 0);
      if (Res == unchecked((int)0x80010106))
        Res = wclOle.CoInitializeEx(IntPtr.Zero, 2);

      if (wclHelpers.Failed(Res))
        return 184320;
      else
        return 0;
    }    

    /// <summary>
    /// Sets Id to the instance GUID of the first network-class component that meets all of these:
    /// device status 0, not hidden, virtual, and a display name containing Str. Id stays Guid.Empty
    /// if COM cannot start or the INetCfg object cannot be created.
    /// </summary>
    public static void FindAdapter(string Str, out Guid Id)
    {
      int Res;
      Guid CLSID, IID;
      wclNetCfgApi.IEnumNetCfgComponent Enum;
      wclNetCfgApi.INetCfgComponent Comp;
      uint Dummy;
      uint DevSt;
      wclNetCfgApi.COMPONENT_CHARACTERISTICS Avl;
      bool Found;
      IntPtr Ptr;
      string DisplayName;
      object Obj;
      wclNetCfgApi.INetCfg Cfg;

      Id = Guid.Empty;

      if (tordeVoInitCom() != 0)
        return;

      CLSID = wclNetCfgApi.CLSID_CNetCfg;
      IID = typeof(wclNetCfgApi.INetCfg).GUID;

      Res = wclOle.CoCreateInstance(CLSID, IntPtr.Zero, 1, IID, out Obj);
      if (wclHelpers.Succeeded(Res))
      {
        Cfg = Obj as wclNetCfgApi.INetCfg;
        Obj = null;

        // Each successful Initialize is matched by the Uninitialize below, which runs before the
        // object reference is dropped.
        Res = Cfg.Initialize(IntPtr.Zero);
        if (wclHelpers.Succeeded(Res))
        {
          IID = wclNetCfgApi.GUID_DEVCLASS_NET;
          Res = Cfg.EnumComponents(IID, out Enum);
          if (wclHelpers.Succeeded(Res))
          {
            Enum.Reset();
            Dummy = 0;
            // Dummy is checked as well as the HRESULT because the end of the enumeration comes
            // back as a success code with zero items fetched.
            while (wclHelpers.Succeeded(Enum.Next(1, out Comp, out Dummy)) && (Dummy == 1))
            {
              Found = false;
              if (wclHelpers.Succeeded(Comp.GetDeviceStatus(out DevSt)))
              {
                if (DevSt == 0)
                {
                  if (wclHelpers.Succeeded(Comp.GetCharacteristics(out Avl)))
                  {
                    Found = (Avl & wclNetCfgApi.COMPONENT_CHARACTERISTICS.NCF_HIDDEN) == 0;
                    if (Found)
                      Found = (Avl & wclNetCfgApi.COMPONENT_CHARACTERISTICS.NCF_VIRTUAL) != 0;
                    if (Found)
                    {
                      Found = wclHelpers.Succeeded(Comp.GetDisplayName(out Ptr));
                      if (Found)
                      {
                        DisplayName = Marshal.PtrToStringUni(Ptr);
                        // The display name is allocated with the COM task allocator, so it is
                        // copied into a managed string first and then freed here.
                        wclOle.CoTaskMemFree(Ptr);

                        // IndexOf(string) is case- and culture-sensitive. An empty Str matches the
                        // first adapter that passes the earlier checks.
                        Found = DisplayName.IndexOf(Str) >= 0;
                        if (Found)
                          Found = wclHelpers.Succeeded(Comp.GetInstanceGuid(out Id));
                      }
                    }
                  }
                }
              }
              Comp = null;

              if (Found)
                break;
            }
            Enum = null;
          }

          Cfg.Uninitialize();
        }

        Cfg = null;
      }

      wclOle.CoUninitialize();
    }

    public static int IsIpAddressValid(string Ip)
    {
      byte i;
      int Len;
      string Str;

      if (Ip != "")
      {
        for (i = 0; i < 4; i++)
        {
          Len = Ip.IndexOf(".");
          // A missing dot is allowed only on the last pass. A dot at the start or end means an
          // empty part.
          if ((Len == -1) && (i < 3))
            return 180228;
          if ((Len == 0) || (Len == (Ip.Length - 1)))
            return 180228;

          if (i == 3)
            Str = Ip;
          else
          {
            Str = Ip.Substring(0, Len);
            Ip = Ip.Substring(Len + 1, Ip.Length - Len - 1);
          }
          try
          {
            // Len is reused here to hold the parsed part instead of the dot position.
            Len = Convert.ToInt32(Str);
          }
          catch
          {
            return 180228;
          }

          if ((Len < 0) || (Len > 0xFF))
            return 180228;
        }
      }

      return 0;
    }

    /// <summary>
    /// Enables or disables, then applies, the first binding path of adapter Id whose token begins
    /// with "ms_tcpip-&gt;". The steps run in this order: COM init, write lock with a 5000 ms
    /// timeout, Initialize, enumeration, Uninitialize, lock release, CoUninitialize. Error results:
    /// 184326 if no component has GUID Id, 184327 if no path starts with that token, 184328 or
    /// 184329 if Enable or Apply fails. Setup failures return the earlier codes.
    /// </summary>
    public static int EnableTcpIp(Guid Id, bool Enable)
    {
      int Res;
      Guid CLSID, IID;
      wclNetCfgApi.IEnumNetCfgComponent Enum;
      wclNetCfgApi.INetCfgComponent Comp;
      uint Dummy;
      Guid Gd;
      bool Found;
      object Obj;
      wclNetCfgApi.INetCfg Cfg;
      wclNetCfgApi.INetCfgLock Lock;
      wclNetCfgApi.INetCfgComponentBindings Bind;
      wclNetCfgApi.IEnumNetCfgBindingPath BindEnum;
      wclNetCfgApi.INetCfgBindingPath BindPath;
      bool Bound;
      IntPtr Ptr;
      string Str;

      Res = tordeVoInitCom();
      if (Res == 0)
      {
        CLSID = wclNetCfgApi.CLSID_CNetCfg;
        IID = typeof(wclNetCfgApi.INetCfg).GUID;

        Res = wclOle.CoCreateInstance(CLSID, IntPtr.Zero, 1, IID, out Obj);
        if (wclHelpers.Failed(Res))
          Res = 184321;
        else
        {
          Cfg = Obj as wclNetCfgApi.INetCfg;
          Obj = null;

          try
          {
            // The cast queries the same COM object for the lock interface. If that query fails,
            // Lock becomes null and the result is 184322.
            Lock = (wclNetCfgApi.INetCfgLock)Cfg;
          }
          catch
          {
            Lock = null;
          }
          if (Lock == null)
            Res = 184322;
          else
          {
            Ptr = IntPtr.Zero;
            // Ptr may receive the name of a client that already holds the lock. It is freed
            // whether or not the lock was acquired.
            if (wclHelpers.Failed(Lock.AcquireWriteLock(5000, "tordeVoFramework", out Ptr)))
              Res = 184323;
            else
              Res = 0;

            if (Ptr != IntPtr.Zero)
              wclOle.CoTaskMemFree(Ptr);

            if (Res == 0)
            {
              if (wclHelpers.Failed(Cfg.Initialize(IntPtr.Zero)))
                Res = 184324;
              else
              {
                IID = wclNetCfgApi.GUID_DEVCLASS_NET;
                if (wclHelpers.Failed(Cfg.EnumComponents(IID, out Enum)))
                  Res = 184325;
                else
                {
                  Enum.Reset();
                  Dummy = 0;
                  Found = false;
                  while (wclHelpers.Succeeded(Enum.Next(1, out Comp, out Dummy)) && (Dummy == 1))
                  {
                    if (wclHelpers.Succeeded(Comp.GetInstanceGuid(out Gd)))
                    {
                      Found = Gd == Id;
                      if (Found)
                      {
                        try
                        {
                          Bind = Comp as wclNetCfgApi.INetCfgComponentBindings;
                        }
                        catch
                        {
                          Bind = null;
                        }
                        if (Bind != null)
                        {
                          if (wclHelpers.Succeeded(Bind.EnumBindingPaths(1, out BindEnum)))
                          {
                            if (BindEnum != null)
                            {
                              BindEnum.Reset();
                              Dummy = 0;
                              Bound = false;
                              while (wclHelpers.Succeeded(BindEnum.Next(1, out BindPath, out Dummy)) && (Dummy == 1))
                              {
                                // The path token is a COM-allocated string, so it is copied and
                                // then freed before it is tested.
                                if (wclHelpers.Succeeded(BindPath.GetPathToken(out Ptr)))
                                {
                                  if (Ptr != IntPtr.Zero)
                                  {
                                    Str = Marshal.PtrToStringUni(Ptr);
                                    wclOle.CoTaskMemFree(Ptr);
                                    // Only the first path whose token starts with ms_tcpip-> is
                                    // toggled. Apply commits that change, and the loop then stops.
                                    Bound = Str.IndexOf("ms_tcpip->") == 0;
                                    if (Bound)
                                    {
                                      if (wclHelpers.Failed(BindPath.Enable(Enable)))
                                        Res = 184328;
                                      else if (wclHelpers.Failed(Cfg.Apply()))
                                        Res = 184329;
                                    }
                                  }
                                }
                                if (Bound)
                                  break;
                              }
                              if (!Bound)
                                Res = 184327;
                            }
                          }
                        }
                      }
                    }

                    if (Found)
                      break;
                  }
                  if (!Found)
                    Res = 184326;
                }

                Cfg.Uninitialize();
              }

              // The lock is released only when it was acquired, and only after Uninitialize.
              Lock.ReleaseWriteLock();
            }
          }

          Cfg = null;
        }

        wclOle.CoUninitialize();
      }

      return Res;
    }

    /// <summary>
    /// Opens HKLM...\Interfaces\{Id} with KEY_READ (0x20019) when Read is true, else KEY_SET_VALUE
    /// (2). Guid.ToString() gives the hyphenated form without braces, so the braces are added here.
    /// On 0 the caller must close Key; a failed open returns 180225.
    /// </summary>
    public static int OpenIpSettingsKey(Guid Id, bool Read, out IntPtr Key)
    {
      string Path;
      uint Access;
      int Res;

      Key = IntPtr.Zero;

      Path = "SYSTEM\\CurrentControlSet\\Services\\Tcpip\\Parameters\\Interfaces\\";
      Path += "{" + Id.ToString() + "}";

      if (Read)
        Access = 0x20019;
      else
        Access = 2;

      Res = (int)wclWinReg.RegOpenKeyEx(wclWinReg.HKEY_LOCAL_MACHINE, Path, 0, Access, out Key);
      if (Res != 0)
        return 180225;

      return 0;
    }

    /// <summary>
    /// Static is true only when EnableDHCP reads as 0. A missing or unreadable value returns 180226
    /// and leaves Static false.
    /// </summary>
    public static int ReadDhcpEnabled(IntPtr Key, out bool Static)
    {
      uint L;
      uint Enabled;
      int Res;

      Static = false;
      L = (uint)sizeof(uint);
      Enabled = 0;
      Res = wclWinReg.RegQueryValueEx(Key, "EnableDHCP", IntPtr.Zero, IntPtr.Zero, ref Enabled, ref L);
      if (Res == 0)
        Static = Enabled == 0;
      if (Res != 0)
        return 180226;

      return 0;
    }

    /// <summary>
    /// Writes EnableDHCP as REG_DWORD (type 4): 0 for static, 1 for DHCP. If that write fails, it
    /// returns 180227. It then writes DefaultGatewayMetric as REG_MULTI_SZ (type 7) without
    /// checking the result.
    /// </summary>
    public static int WriteDhcpEnabled(IntPtr Key, bool Static)
    {
      uint Data;
      byte[] Arr;

      if (Static)
        Data = 0;
      else
        Data = 1;
      if (wclWinReg.RegSetValueEx(Key, "EnableDHCP", 0, 4, ref Data, sizeof(uint)) != 0)
        return 180227;

      if (Static)
      {
        // The six bytes are UTF-16 "0", its terminator and the list terminator, so the list holds
        // one entry "0". The two-byte array below is an empty list.
        Arr = new byte[6];
        Arr[0] = (byte)'0';
        Arr[1] = 0;
        Arr[2] = 0;
        if (Arr.Length == 6)
        {
          Arr[3] = 0;
          Arr[4] = 0;
          Arr[5] = 0;
        }
      }
      else
      {
        Arr = new byte[2];
        Arr[0] = 0;
        if (Arr.Length == 2)
          Arr[1] = 0;
      }

      wclWinReg.RegSetValueEx(Key, "DefaultGatewayMetric", 0, 7, Arr, (uint)Arr.Length);

      return 0;
    }

    public static int ReadDns(IntPtr Key, string Name, out string Dns1, out string Dns2)
    {
      uint L;
      IntPtr DnsPtr;
      string Str;
      int Res;

      Dns1 = "";
      Dns2 = "";

      L = 1024;
      DnsPtr = wclHelpers.AllocHGlobal((int)L);
      if (DnsPtr == IntPtr.Zero)
        return 65537;

      Str = "";
      Res = (int)wclWinReg.RegQueryValueEx(Key, Name, IntPtr.Zero, IntPtr.Zero, DnsPtr, ref L);
      // L comes back as the byte count. PtrToStringAuto stops at the first null character.
      if ((Res == 0) && (L > 0))
        Str = Marshal.PtrToStringAuto(DnsPtr);

      Marshal.FreeHGlobal(DnsPtr);

      if (Str != "")
      {
        Res = Str.IndexOf(",");
        if (Res == -1)
          Res = Str.IndexOf(" ");
        if (Res == -1)
          Dns1 = Str;
        else
        {
          Dns1 = Str.Substring(0, Res);
          Dns2 = Str.Substring(Res + 1, Str.Length - Res - 1);
        }
      }

      return 0;
    }

    /// <summary>
    /// Joins the servers with a comma and writes them as REG_SZ (type 1). If both are empty, it
    /// writes two zero bytes, an empty string. The two extra bytes add the UTF-16 terminator. Write
    /// results are ignored, so it returns 0.
    /// </summary>
    public static int WriteDns(IntPtr Key, string Name, string Dns1, string Dns2)
    {
      string Str;
      byte[] Arr;
      uint E;

      if (Dns1 != "")
      {
        Str = Dns1;
        if (Dns2 != "")
          Str += "," + Dns2;
      }
      else if (Dns2 != "")
        Str = Dns2;
      else
        Str = "";

      if (Str == "")
      {
        E = 0;
        wclWinReg.RegSetValueEx(Key, Name, 0, 1, ref E, sizeof(char));
      }
      else
      {
        Arr = System.Text.Encoding.Unicode.GetBytes(Str);
        Array.Resize<byte>(ref Arr, Arr.Length + 2);
        wclWinReg.RegSetValueEx(Key, Name, 0, 1, Arr, (uint)Arr.Length);
      }

      return 0;
    }

    /// <summary>
    /// Only the first entry of a multi-string is returned, because the conversion stops at the
    /// first null. An unreadable value gives an empty string and still returns 0.
    /// </summary>
    public static int ReadIpValue(IntPtr Key, string Name, out string Value)
    {
      uint L;
      IntPtr ValuePtr;
      int Res;

      Value = "";
      L = 1024;
      ValuePtr = wclHelpers.AllocHGlobal((int)L);
      if (ValuePtr == IntPtr.Zero)
        return 65537;

      Res = (int)wclWinReg.RegQueryValueEx(Key, Name, IntPtr.Zero, IntPtr.Zero, ValuePtr, ref L);
      if ((Res == 0) && (L > 0))
        Value = Marshal.PtrToStringAuto(ValuePtr);

      Marshal.FreeHGlobal(ValuePtr);

      return 0;
    }

    /// <summary>
    /// Writes Value as a one-entry REG_MULTI_SZ. The four extra bytes are the entry terminator and
    /// the list terminator. An empty Value writes two zero bytes, an empty list. Write results are
    /// ignored.
    /// </summary>
    public static int WriteIpValue(IntPtr Key, string Name, string Value)
    {
      byte[] Arr;
      uint E;

      if (Value == "")
      {
        E = 0;
        wclWinReg.RegSetValueEx(Key, Name, 0, 7, ref E, sizeof(char));
      }
      else
      {
        Arr = System.Text.Encoding.Unicode.GetBytes(Value);
        Array.Resize<byte>(ref Arr, Arr.Length + 4);
        wclWinReg.RegSetValueEx(Key, Name, 0, 7, Arr, (uint)Arr.Length);
      }

      return 0;
    }

    /// <summary>
    /// Results of the calls below are discarded, so this returns 0.
    /// </summary>
    public static int ReadStaticIp(IntPtr Key, out string Address, out string Mask, out string Gateway, out string Dns1, out string Dns2)
    {
      ReadDns(Key, "NameServer", out Dns1, out Dns2);
      ReadIpValue(Key, "IPAddress", out Address);
      ReadIpValue(Key, "SubnetMask", out Mask);
      ReadIpValue(Key, "DefaultGateway", out Gateway);

      return 0;
    }

    public static int WriteStaticIp(IntPtr Key, string Address, string Mask, string Gateway, string Dns1, string Dns2)
    {
      WriteDns(Key, "NameServer", Dns1, Dns2);
      WriteIpValue(Key, "IPAddress", Address);
      WriteIpValue(Key, "SubnetMask", Mask);
      WriteIpValue(Key, "DefaultGateway", Gateway);

      return 0;
    }

    /// <summary>
    /// Reads the same fields as ReadStaticIp, but from the Dhcp-prefixed value names; it also
    /// returns 0.
    /// </summary>
    public static int ReadDhcpIp(IntPtr Key, out string Address, out string Mask, out string Gateway, out string Dns1, out string Dns2)
    {
      ReadDns(Key, "DhcpNameServer", out Dns1, out Dns2);
      ReadIpValue(Key, "DhcpIPAddress", out Address);
      ReadIpValue(Key, "DhcpSubnetMask", out Mask);
      ReadIpValue(Key, "DhcpDefaultGateway", out Gateway);

      return 0;
    }

    /// <summary>
    /// Empties the static NameServer, IPAddress, SubnetMask and DefaultGateway values.
    /// </summary>
    public static int WriteDhcpIp(IntPtr Key)
    {
      WriteDns(Key, "NameServer", "", "");
      WriteIpValue(Key, "IPAddress", "");
      WriteIpValue(Key, "SubnetMask", "");
      WriteIpValue(Key, "DefaultGateway", "");

      return 0;
    }

    /// <summary>
    /// The outputs start empty with Static false and keep those defaults on any failure. Key is
    /// closed only if it was opened.
    /// </summary>
    public static int GetCurrentIpSettings(Guid Id, out bool Static, out string Address, out string Mask, out string Gateway, out string Dns1, out string Dns2)
    {
      IntPtr Key;
      int Res;

      Static = false;
      Address = "";
      Mask = "";
      Gateway = "";
      Dns1 = "";
      Dns2 = "";

      Res = OpenIpSettingsKey(Id, true, out Key);
      if (Res == 0)
      {
        Res = ReadDhcpEnabled(Key, out Static);
        if (Res == 0)
        {
          if (Static)
            Res = ReadStaticIp(Key, out Address, out Mask, out Gateway, out Dns1, out Dns2);
          else
            Res = ReadDhcpIp(Key, out Address, out Mask, out Gateway, out Dns1, out Dns2);
        }
        wclWinReg.RegCloseKey(Key);
      }

      return Res;
    }
    /// <summary>
    /// The binding is disabled before the writes and enabled again afterwards whenever disabling
    /// succeeded, even if a write failed. The result of enabling it again is not returned. If
    /// disabling fails, nothing is written. Only failures to open the key or write EnableDHCP reach
    /// Res.
    /// </summary>
    public static int WriteIpSettings(Guid Id, bool Static, string Address, string Mask, string Gateway, string Dns1, string Dns2)
    {
      IntPtr Key;
      int Res;

      Res = EnableTcpIp(Id, false);
      if (Res == 0)
      {
        Res = OpenIpSettingsKey(Id, false, out Key);
        if (Res == 0)
        {
          Res = WriteDhcpEnabled(Key, Static);
          if (Res == 0)
          {
            if (Static)
              WriteStaticIp(Key, Address, Mask, Gateway, Dns1, Dns2);
            else
              WriteDhcpIp(Key);
          }
          wclWinReg.RegCloseKey(Key);
        }
        EnableTcpIp(Id, true);
      }

      return Res;
    }
  }
}
