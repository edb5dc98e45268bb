using wclCommon;
using wclSync;
using tordeVo;

namespace tordeVo
{
  /// <summary>
  /// WiFi radio removed event message.
  /// </summary>
  internal class tordeVoRadioRemovedMessage : tordeVoBaseMessage
  {
    /// <summary>
    /// Class constructor.
    /// </summary>
    public tordeVoRadioRemovedMessage() : base((uint)tordeVoMessage.WM_RADIO_REMOVED)
    {
    }
  }

  /// <summary>
  /// WiFi Direct device accept message.
  /// </summary>
  internal sealed class tordeVoDirectAcceptDeviceMessage : tordeVoDirectEventMessage
  {
    /// <summary>
    /// The id string is empty; the request is carried by the params object, which holds the device
    /// and the accept flag.
    /// </summary>
    public tordeVoDirectAcceptDeviceMessage(tordeVoDirectAcceptDeviceMessageParams Accept) : 
      base((uint)tordeVoDirectEvent.WDE_ACCEPT_DEVICE, "", Accept)
    {
    }

    /// <summary>
    /// The flag is set before Signal, so a thread waiting on the event reads the final decision
    /// once it wakes.
    /// </summary>
    public void SetAccept(bool Value)
    {
      ((tordeVoDirectAcceptDeviceMessageParams)this.Params).Accept = Value;
      ((tordeVoDirectAcceptDeviceMessageParams)this.Params).Signal();
    }

    public tordeVoDirectDevice Device
    {
      get
      {
        return ((tordeVoDirectAcceptDeviceMessageParams)this.Params).Device;
      }
    }
  }

  /// <summary>
  /// WiFi Direct device accept message parameters.
  /// </summary>
  internal sealed class tordeVoDirectAcceptDeviceMessageParams : tordeVoDirectNotificationParams
  {
    private bool FAccept;
    private tordeVoDirectDevice FDevice;

    /// <summary>
    /// Class constructor.
    /// </summary>
    /// <param name="Event">WiFi Direct event.</param>
    /// <param name="Device">WiFi Direct device.</param>
    public tordeVoDirectAcceptDeviceMessageParams(wclEvent Event, tordeVoDirectDevice Device) :
      base(Event)
    {
      // Requests start as rejected, so a handler that never calls SetAccept leaves the device
      // refused.
      this.FAccept = false;
      this.FDevice = Device;
    }

    /// <summary>
    /// Accept or reject the new device request.
    /// </summary>
    public bool Accept
    {
      get
      {
        return this.FAccept;
      }
      set
      {
        this.FAccept = value;
      }
    }

    /// <summary>
    /// WiFi Direct device
    /// </summary>
    public tordeVoDirectDevice Device
    {
      get
      {
        return this.FDevice;
      }
    }
  }
}
