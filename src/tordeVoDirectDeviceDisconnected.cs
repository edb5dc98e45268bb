/*
 * Two device messages that carry only a device id and differ solely in the message id each one
 * passes to the base.
 */
namespace tordeVo
{

internal sealed class tordeVoDirectDeviceDisconnectMessage : tordeVoDirectDeviceMessage
{

  public tordeVoDirectDeviceDisconnectMessage(string DevId)
    : base(WD_DEVICE_DISCONNECT_MESSAGE, DevId)
  {
  }

}

internal sealed class tordeVoDirectDeviceDisconnectedMessage : tordeVoDirectDeviceMessage
{

  public tordeVoDirectDeviceDisconnectedMessage(string DevId)
    : base(WD_DEVICE_DISCONNECTED_MESSAGE, DevId)
  {
  }

}

}
