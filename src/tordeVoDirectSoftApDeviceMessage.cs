/*
 * Holds a message id with a device name and an IWiFiDirectDevice reference, both read-only; Free
 * clears only the device reference and leaves the name.
 */
using wclCommon;
using static tordeVo.Api.WinRtWfd;

namespace tordeVo
{
  internal class tordeVoDirectSoftApDeviceMessage : tordeVoBaseMessage
  {
    private string FDeviceName;
    private IWiFiDirectDevice FDevice;

    protected override void Free()
    {
      FDevice = null;
    }

    public tordeVoDirectSoftApDeviceMessage(byte Id, string DeviceName, IWiFiDirectDevice Device) : base(Id)
    {
      FDevice = Device;
      FDeviceName = DeviceName;
    }

    /// <summary>
    /// The copy gets the same Id, name and device reference, so both messages point at one device
    /// object.
    /// </summary>
    protected override object Duplicate()
    {
      return new tordeVoDirectSoftApDeviceMessage(Id, FDeviceName, FDevice);
    }

    public string DeviceName { get { return FDeviceName; } }
    public IWiFiDirectDevice Device { get { return FDevice; } }
  }
}
