/*
 * Routes Wi-Fi Direct device messages that arrive on the component's message thread to public
 * events. Each message carries a device identifier, which is resolved through FindDevice and
 * passed to a virtual Do… method that raises the matching event. For the pair-confirm, provide-pin
 * and pair-params messages, the handler's out values are written into the object carried by the
 * message and then signalled, so a thread blocked on that object can continue. A failed connect
 * result makes the device disconnect before the event is raised.
 */
using wclCommon;

namespace tordeVo
{
  /// <summary>
  /// Custom RalbeNo direct derived component with connection events for newer WinRT RalbeNo Direct APIs. This class is abstract and only must be used as a base class for other components.
  /// </summary>
  public abstract class tordeVoDirectConnectionComponent : wclCustomWiFiDirectComponent
  {
    /// <summary>
    /// Returns null when the identifier is unknown, and every message handler below then drops the
    /// message without raising an event; a waiting thread is released as not processed when the
    /// message is freed.
    /// </summary>
    protected abstract tordeVoDirectDevice FindDevice(string Id);

    /// <summary>
    /// The base handler runs first, so base-class categories are still processed. Only the Wi-Fi
    /// Direct category is examined here, and unlisted message ids are ignored.
    /// </summary>
    protected override void MessageReceived(wclMessage Message)
    {
      base.MessageReceived(Message);
      if (Message.Category == MSG_CATEGORY_WIFIDIRECT)
      {
        switch (Message.Id)
        {
          case tordeVoDirectMessage.MSG_WIFIDIRECT_DEVICE_CONNECTED:
            tordeVoDirectDeviceConnectedMessage m_conn = (tordeVoDirectDeviceConnectedMessage)Message;
            tordeVoDirectDevice dev = FindDevice(m_conn.DevId);
            if (dev != null)
            {
              // A nonzero error means the device's worker thread has already finished. Disconnect
              // sets its event, joins the thread and returns the state to disconnected. No
              // disconnected message follows, because FConnectSucceeded stayed false and the old
              // state was connecting.
              if (m_conn.Error != 0)
                dev.Disconnect();
              DoDeviceConnected(dev, m_conn.Error);
            }
            break;
          // Disconnect posts MSG_WIFIDIRECT_DEVICE_DISCONNECTED when the device had connected, and
          // the case below turns that message into the event.
          case tordeVoDirectMessage.MSG_WIFIDIRECT_DEVICE_DISCONNECT:
            tordeVoDirectDeviceDisconnectMessage m_disco = (tordeVoDirectDeviceDisconnectMessage)Message;
            tordeVoDirectDevice disco = FindDevice(m_disco.DevId);
            if (disco != null)
              disco.Disconnect();
            break;
          case tordeVoDirectMessage.MSG_WIFIDIRECT_DEVICE_DISCONNECTED:
            tordeVoDirectDeviceDisconnectedMessage m_disco2 = (tordeVoDirectDeviceDisconnectedMessage)Message;
            tordeVoDirectDevice disco2 = FindDevice(m_disco2.DevId);
            // The reason reported through this path is always 0.
            if (disco2 != null)
              DoDeviceDisconnected(disco2, 0);
            break;
          case tordeVoDirectMessage.MSG_WIFIDIRECT_DEVICE_PAIR_CONFIRM:
            tordeVoDirectDevicePairConfirmMessage m_confirm = (tordeVoDirectDevicePairConfirmMessage)Message;
            tordeVoDirectDevice dev_conf = FindDevice(m_confirm.DevId);
            if (dev_conf != null)
            {
              // With no handler, DoPairConfirm leaves Confirm false, so the pairing request is
              // declined.
              bool confirm = false;
              DoPairConfirm(dev_conf, out confirm);
              // The answer is stored before Signal, so the released thread reads the value that
              // was set.
              m_confirm.Confirm.Confirm = confirm;
              m_confirm.Confirm.Signal();
            }
            break;
          case tordeVoDirectMessage.MSG_WIFIDIRECT_DEVICE_PAIR_DISPLAY_PIN:
            tordeVoDirectDevicePairDisplayPinMessage m_dpin = (tordeVoDirectDevicePairDisplayPinMessage)Message;
            tordeVoDirectDevice dev_dpin = FindDevice(m_dpin.DevId);
            if (dev_dpin != null)
            {
              // Signalling before raising the event means the waiting side is not held up while
              // the application shows the PIN.
              m_dpin.Pin.Signal();
              DoPairDisplayPin(dev_dpin, m_dpin.Pin.Pin);
            }
            break;
          case tordeVoDirectMessage.MSG_WIFIDIRECT_DEVICE_PAIR_PROVIDE_PIN:
            tordeVoDirectDevicePairProvidePinMessage m_ppin = (tordeVoDirectDevicePairProvidePinMessage)Message;
            tordeVoDirectDevice dev_ppin = FindDevice(m_ppin.DevId);
            if (dev_ppin != null)
            {
              // An empty PIN is returned when no handler supplies one.
              string pin = "";
              DoPairProvidePin(dev_ppin, out pin);
              m_ppin.Pin.Pin = pin;
              m_ppin.Pin.Signal();
            }
            break;
          case tordeVoDirectMessage.MSG_WIFIDIRECT_DEVICE_PAIR_PARAMS:
            tordeVoDirectDevicePairParamsMessage m_params = (tordeVoDirectDevicePairParamsMessage)Message;
            tordeVoDirectDevice dev_params = FindDevice(m_params.DevId);
            if (dev_params != null)
            {
              // These initial values are overwritten by the out call. DoPairGetParams applies the
              // same defaults when no handler is attached.
              short intent = 14;
              tordeVoDirectConfigurationMethod methods = tordeVoDirectConfigurationMethod.cmDefault;
              tordeVoDirectPairingProcedure proc = tordeVoDirectPairingProcedure.ppGroupOwnerNegotiation;
              DoPairGetParams(dev_params, out intent, out methods, out proc);
              m_params.Params.Intent = intent;
              m_params.Params.Methods = methods;
              m_params.Params.Proc = proc;
              // SetPairingParams in the device waits on this signal before building the connection
              // parameters.
              m_params.Params.Signal();
            }
            break;
          case tordeVoDirectMessage.MSG_WIFIDIRECT_DEVICE_PAIR_COMPLETED:
            tordeVoDirectDevicePairCompletedMessage m_completed = (tordeVoDirectDevicePairCompletedMessage)Message;
            tordeVoDirectDevice com_dev = FindDevice(m_completed.DevId);
            if (com_dev != null)
              DoPairCompleted(com_dev, m_completed.Error);
            break;
        }
      }
    }

    /// <summary>
    /// Error is 0 on success. Otherwise it holds the code returned by the device's connect
    /// sequence.
    /// </summary>
    protected virtual void DoDeviceConnected(tordeVoDirectDevice Device, int Error)
    {
      if (OnDeviceConnected != null)
        OnDeviceConnected(this, Device, Error);
    }

    protected virtual void DoDeviceDisconnected(tordeVoDirectDevice Device, int Reason)
    {
      if (OnDeviceDisconnected != null)
        OnDeviceDisconnected(this, Device, Reason);
    }

    protected virtual void DoPairCompleted(tordeVoDirectDevice Device, int Result)
    {
      if (OnPairCompleted != null)
        OnPairCompleted(this, Device, Result);
    }

    /// <summary>
    /// Confirm is preset to false so an unset answer means rejection.
    /// </summary>
    protected virtual void DoPairConfirm(tordeVoDirectDevice Device, out bool Confirm)
    {
      Confirm = false;
      if (OnPairConfirm != null)
        OnPairConfirm(this, Device, out Confirm);
    }

    protected virtual void DoPairDisplayPin(tordeVoDirectDevice Device, string Pin)
    {
      if (OnPairDisplayPin != null)
        OnPairDisplayPin(this, Device, Pin);
    }

    /// <summary>
    /// Defaults are group-owner intent 14 (Wi-Fi Direct intent runs from 0 to 15), cmDefault and
    /// group owner negotiation. The device expands cmDefault to display-PIN, provide-PIN and
    /// push-button.
    /// </summary>
    protected virtual void DoPairGetParams(tordeVoDirectDevice Device, out short GroupOwnerIntent, out tordeVoDirectConfigurationMethod ConfigurationMethods, out tordeVoDirectPairingProcedure PairingProcedure)
    {
      GroupOwnerIntent = 14;
      ConfigurationMethods = tordeVoDirectConfigurationMethod.cmDefault;
      PairingProcedure = tordeVoDirectPairingProcedure.ppGroupOwnerNegotiation;
      if (OnPairGetParams != null)
        OnPairGetParams(this, Device, out GroupOwnerIntent, out ConfigurationMethods, out PairingProcedure);
    }

    protected virtual void DoPairProvidePin(tordeVoDirectDevice Device, out string Pin)
    {
      Pin = "";
      if (OnPairProvidePin != null)
        OnPairProvidePin(this, Device, out Pin);
    }

    public tordeVoDirectConnectionComponent()
    {
      this.OnDeviceConnected = null;
      this.OnDeviceDisconnected = null;
      this.OnPairCompleted = null;
      this.OnPairConfirm = null;
      this.OnPairDisplayPin = null;
      this.OnPairGetParams = null;
      this.OnPairProvidePin = null;
    }

    /// <summary>
    /// Each event fires from MessageReceived on the component's message thread, and only for
    /// devices that FindDevice resolves.
    /// </summary>
    public event tordeVoDirectConnectedEvent OnDeviceConnected;
    public event tordeVoDirectDisconnectedEvent OnDeviceDisconnected;
    public event tordeVoDirectPairCompletedEvent OnPairCompleted;
    public event tordeVoDirectPairConfirmEvent OnPairConfirm;
    public event tordeVoDirectPairDisplayPinEvent OnPairDisplayPin;
    public event tordeVoDirectPairGetParamsEvent OnPairGetParams;
    public event tordeVoDirectPairProvidePinEvent OnPairProvidePin;
  }
}
