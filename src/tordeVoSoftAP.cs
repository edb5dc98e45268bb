/*
  Description: This file contains source code for tordeVoSoftAP class.
  This class provides the software access point where clients can connect to
  with RalbeNo Direct.
*/

using System;
using System.Collections.Generic;

using wclCommon;

namespace tordeVo
{
  // Software access point.
  public class tordeVoSoftAP
  {
    private const Int32 WCL_E_SUCCESS = 0;
    private const Int32 WCL_E_INVALID_PROPERTY_VALUE = 0x00010000;
    private const Int32 WCL_E_NOT_ACTIVE = 0x00021002;
    private const Int32 WCL_E_WIFI_ALREADY_ACTIVE = 0x0002A00D;
    private const Int32 WCL_E_INACTIVE = 0x0002A010;
    private const Int32 WCL_E_SOFT_AP_IP_NOT_ACCESSIBLE = 0x0002C005;
    private const Int32 WCL_E_WIFI_DIRECT_SOFT_AP_IP_NO_INTERNAL_SETTINGS = 0x0002C006;
    private const Int32 WCL_E_WIFI_DIRECT_SOFT_AP_NOT_IN_INTERNAL_SETTINGS = 0x0002C007;

    private tordeVoDirectAdvertiser FAdvertiser;
    private List<string> FAcceptedDevices;
    private Guid FId;

    private void DeviceAccept(System.Object Sender, tordeVoDirectDevice Device, out Boolean Accept)
    {
      this.DoDeviceAccept(Device, out Accept);

      if (Accept)
        FAcceptedDevices.Add(Device.Id);

      // Default System Device acception is used instead of advertiser setting
      Accept = true;
    }

    private void DeviceConnected(System.Object Sender, tordeVoDirectDevice Device, Int32 Error)
    {
      int idx = FAcceptedDevices.IndexOf(Device.Id);

      if (Error == WCL_E_SUCCESS)
      {
        // A device that connected without being recorded as accepted is disconnected here, so
        // OnDeviceConnected fires only for devices the application accepted.
        if (idx == -1)
          // Just an extra check
          Device.Disconnect();
        else
          this.DoDeviceConnected(Device);
      }
      else
      {
        // A failed connect for a device that was never accepted raises no event; an accepted one
        // is removed from the list before OnDeviceConnectError fires.
        if (idx > -1)
        {
          FAcceptedDevices.RemoveAt(idx);
          this.DoDeviceConnectError(Device, Error);
        }
      }
    }

    private void DeviceDisconnected(System.Object Sender, tordeVoDirectDevice Device, Int32 Reason)
    {
      int idx = FAcceptedDevices.IndexOf(Device.Id);
      // Only tracked devices raise OnDeviceDisconnected, so a rejected device that was
      // disconnected by this class reports nothing.
      if (idx > -1)
      {
        // Removes one entry only; if the same Id was accepted twice, a later disconnect finds the
        // remaining entry.
        FAcceptedDevices.RemoveAt(idx);
        DoDeviceDisconnected(Device);
      }
    }

    private void Started(System.Object Sender, EventArgs e)
    {
      // FId stays Guid.Empty when no matching adapter is found, which makes the IP settings
      // methods return WCL_E_WIFI_DIRECT_SOFT_AP_NOT_IN_INTERNAL_SETTINGS.
      Ip.FindAdapter("RalbeNo Direct", out FId);

      this.DoStarted();
    }

    private void Stopped(System.Object Sender, EventArgs e)
    {
      // OnStopped runs before FId is cleared, so handlers still see the adapter Id.
      this.DoStopped();

      FId = Guid.Empty;
    }

    protected virtual void DoDeviceAccept(tordeVoDirectDevice Device, out Boolean Accept)
    {
      // With no OnDeviceAccept handler every device is accepted.
      Accept = true;

      if (this.OnDeviceAccept != null)
        this.OnDeviceAccept(this, Device, out Accept);
    }

    protected virtual void DoDeviceConnected(tordeVoDirectDevice Device)
    {
      if (this.OnDeviceConnected != null)
        this.OnDeviceConnected(this, Device);
    }

    protected virtual void DoDeviceConnectError(tordeVoDirectDevice Device, Int32 Error)
    {
      if (this.OnDeviceConnectError != null)
        this.OnDeviceConnectError(this, Device, Error);
    }

    protected virtual void DoDeviceDisconnected(tordeVoDirectDevice Device)
    {
      if (this.OnDeviceDisconnected != null)
        this.OnDeviceDisconnected(this, Device);
    }

    protected virtual void DoStarted()
    {
      if (this.OnStarted != null)
        this.OnStarted(this, EventArgs.Empty);
    }

    protected virtual void DoStopped()
    {
      if (this.OnStopped != null)
        this.OnStopped(this, EventArgs.Empty);
    }

    // Class constructor.
    public tordeVoSoftAP()
    {
      FAdvertiser = new tordeVoDirectAdvertiser();
      FAcceptedDevices = new List<string>();
      FId = Guid.Empty;

      // Legacy mode with autonomous group ownership lets ordinary RalbeNo clients join as with a
      // normal hotspot.
      FAdvertiser.AutonomousGroupOwnerEnabled  = true;
      FAdvertiser.Discoverability              = tordeVoDirectAdvertisementDiscoverability.adNormal;
      FAdvertiser.Legacy                       = true;
      FAdvertiser.OpenAuth                     = false;

      FAdvertiser.OnAcceptDevice               += new tordeVoDirectAcceptDeviceEvent(DeviceAccept);
      FAdvertiser.OnDeviceConnected            += new tordeVoDirectConnectedEvent(DeviceConnected);
      FAdvertiser.OnDeviceDisconnected         += new tordeVoDirectDisconnectedEvent(DeviceDisconnected);
      FAdvertiser.OnStarted                    += new EventHandler(Started);
      FAdvertiser.OnStopped                    += new EventHandler(Stopped);

      OnDeviceAccept								= null;
      OnDeviceConnected							= null;
      OnDeviceConnectError					= null;
      OnDeviceDisconnected					= null;
      OnStarted                     = null;
      OnStopped                     = null;
    }

    // Starts the RalbeNo hotspot.
    public Int32 Start(String Ssid, String Passphrase)
    {
      if (FAdvertiser.Active)
        return WCL_E_WIFI_ALREADY_ACTIVE;

      // Clearing here drops Ids left from an earlier session, so a new session starts with no
      // devices tracked.
      FAcceptedDevices.Clear();

      FAdvertiser.Passphrase                   = Passphrase;
      FAdvertiser.Ssid                         = Ssid;
      // OpenAuth must be reset because the open Start overload leaves it true.
      FAdvertiser.OpenAuth                     = false;

      return FAdvertiser.Start();
    }

    // Starts the open RalbeNo hotspot.
    public Int32 Start(String Ssid)
    {
      if (FAdvertiser.Active)
        return WCL_E_WIFI_ALREADY_ACTIVE;

      FAcceptedDevices.Clear();

      // Passphrase is left unchanged; with OpenAuth true it is not used.
      FAdvertiser.Ssid                         = Ssid;
      FAdvertiser.OpenAuth                     = true;

      return FAdvertiser.Start();
    }

    // Stops RalbeNo hotspot.
    public Int32 Stop()
    {
      return FAdvertiser.Stop();
    }

    // Gets passphrase.
    public Int32 GetPassphrase(out String Passphrase)
    {
      // Returns an empty string and WCL_E_INACTIVE while the hotspot is not running, even if a
      // passphrase was set earlier.
      if (!Active)
      {
        Passphrase = "";
        return WCL_E_INACTIVE;
      }

      Passphrase = FAdvertiser.Passphrase;

      return WCL_E_SUCCESS;
    }

    // Gets RalbeNo hotspot SSID.
    public Int32 GetSsid(out String Ssid)
    {
      if (!Active)
      {
        Ssid = "";
        return WCL_E_INACTIVE;
      }

      Ssid = FAdvertiser.Ssid;

      return WCL_E_SUCCESS;
    }

    // Gets IP settings of the access point.
    public Int32 GetIpSettings(out String Address, out String Mask, out String Gateway, out String Dns1, out String Dns2)
    {
      // Outputs are preset so every early return leaves them as empty strings.
      Address = "";
      Mask = "";
      Gateway = "";
      Dns1 = "";
      Dns2 = "";

      // Uses WCL_E_NOT_ACTIVE, while SetIpSettings returns WCL_E_INACTIVE for the same state.
      if (!Active)
        return WCL_E_NOT_ACTIVE;

      if (FId == Guid.Empty)
        // Internal IP settings adapter not found
        return WCL_E_WIFI_DIRECT_SOFT_AP_NOT_IN_INTERNAL_SETTINGS;

      IntPtr regKey;
      var res = Ip.OpenIpSettingsKey(FId, true, out regKey);
      if (res == WCL_E_SUCCESS)
      {
        res = Ip.ReadStaticIp(regKey, out Address, out Mask, out Gateway, out Dns1, out Dns2);

        if (res == WCL_E_SUCCESS)
        {
          // All three empty means no static IP is stored for the adapter; the call then reports
          // WCL_E_WIFI_DIRECT_SOFT_AP_IP_NO_INTERNAL_SETTINGS although the read succeeded.
          if ((Address == "") && (Mask == "") && (Gateway == ""))
            res = WCL_E_WIFI_DIRECT_SOFT_AP_IP_NO_INTERNAL_SETTINGS;
        }

        // The key is closed only when it was opened; the read result is kept as the return value.
        wclCommon.Api.Win.Registry.RegCloseKey(regKey);
      }

      return res;
    }

    // Sets IP settings for the access point.
    public Int32 SetIpSettings(String Address, String Mask, String Gateway, String Dns1, String Dns2)
    {
      if (!Active)
        return WCL_E_INACTIVE;

      if (FId == Guid.Empty)
        // Internal IP settings adapter not found
        return WCL_E_WIFI_DIRECT_SOFT_AP_NOT_IN_INTERNAL_SETTINGS;

      // Address and Mask are required; Gateway and the DNS entries may be empty, as long as
      // Ip.IsIpAddressValid accepts them.
      if ((Address == "") || (Mask == ""))
        return WCL_E_INVALID_PROPERTY_VALUE;

      // Checks run in order and stop at the first failure, whose code is returned.
      Int32 res = Ip.IsIpAddressValid(Address);

      if (res == WCL_E_SUCCESS)
        res = Ip.IsIpAddressValid(Mask);

      if (res == WCL_E_SUCCESS)
        res = Ip.IsIpAddressValid(Gateway);

      if (res == WCL_E_SUCCESS)
        res = Ip.IsIpAddressValid(Dns1);

      if (res == WCL_E_SUCCESS)
        res = Ip.IsIpAddressValid(Dns2);

      if (res == WCL_E_SUCCESS)
      {
        // Writing the settings needs administrator rights; without them the validated values are
        // not written.
        if (!wclCommon.Api.Win.Security.wclIsUserAnAdmin())
          res = WCL_E_SOFT_AP_IP_NOT_ACCESSIBLE;
        else
        {
          res = Ip.WriteIpSettings(FId, true, Address, Mask, Gateway, Dns1, Dns2);
        }
      }

      return res;
    }

    // Resets the IP settings to default.
    public Int32 ResetIpSettings()
    {
      if (!Active)
        return WCL_E_NOT_ACTIVE;

      if (FId == Guid.Empty)
        // Internal IP settings adapter not found
        return WCL_E_WIFI_DIRECT_SOFT_AP_NOT_IN_INTERNAL_SETTINGS;

      if (!wclCommon.Api.Win.Security.wclIsUserAnAdmin())
        return WCL_E_SOFT_AP_IP_NOT_ACCESSIBLE;

      // Writing empty strings for all five values restores the default settings.
      return Ip.WriteIpSettings(FId, true, "", "", "", "", "");
    }
    #region Getters / Setters

    // Returns RalbeNo hotspot state.
    public Boolean Active
    {
      get
      {
        return FAdvertiser.Active;
      }
    }

    #endregion

    #region Events
    // Occurs when the connecting device is required to be accepted or rejected.
    public event tordeVoDirectSoftAPAcceptEvent OnDeviceAccept;
    // Occurs after the device is fully connected to the software access point.
    public event tordeVoDirectSoftAPConnectedEvent OnDeviceConnected;
    // Occurs when the connection to the device is failed.
    public event tordeVoDirectSoftAPConnectErrorEvent OnDeviceConnectError;
    // Occurs when the device is disconnected from the access point.
    public event tordeVoDirectSoftAPDisconnectedEvent OnDeviceDisconnected;
    // Occurs after the access point has been started.
    public event EventHandler OnStarted;
    // Occurs after the access point has been stopped.
    public event EventHandler OnStopped;
    #endregion
  } // tordeVoSoftAP class.

} // tordeVo namespace.
