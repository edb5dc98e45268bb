/*
 * A device-found message that carries a name fixed at construction alongside the device id.
 */
namespace tordeVo
{

internal sealed class tordeVoDirectDeviceFoundMessage : tordeVoDirectDeviceMessage
{

  private readonly string FName;

  public tordeVoDirectDeviceFoundMessage(string DevId, string Name)
    : base(WD_DEVICE_FOUND_MESSAGE, DevId)
  {
    FName = Name;
  }

  public string Name
    { get { return FName; } }

}

}
