using wclCommon;

namespace tordeVo
{
/// <summary>
/// Base for messages that carry notification params. Each message holds its own reference on the
/// params for as long as the message lives.
/// </summary>
internal abstract class tordeVoDirectEventMessage : tordeVoDirectDeviceMessage
{

  protected override void Free()
  {
    // A message dropped unanswered releases its waiter as not processed; an answered one has
    // signalled already, and this second signal does not count. Then the reference taken in the
    // constructor is released before the base cleanup runs. The params are disposed only when the
    // last holder releases them.
    FEvent.Signal(false);
    FEvent.Release();

    base.Free();
  }

  private readonly tordeVoDirectNotificationParams FEvent;

  protected tordeVoDirectNotificationParams Event
    { get { return FEvent; } }


	public tordeVoDirectEventMessage(byte Id, string DevId,
	  tordeVoDirectNotificationParams Event)
	  : base(Id, DevId)
	{
	  FEvent = Event;
	  // The caller keeps its own reference, so the message adds one instead of taking the caller's
	  // over. Every message built here must be freed once, or the params are never disposed.
	  FEvent.AddRef();
	}

}

internal sealed class tordeVoDirectDevicePairConfirmMessage
  : tordeVoDirectEventMessage
{

  public tordeVoDirectDevicePairConfirmMessage(
    string DevId,
    tordeVoDirectPairConfirmParams Confirm)
    : base(WD_DEVICE_PAIR_CONFIRM_MESSAGE, DevId, Confirm)
  {
  }

  /// <summary>
  /// The cast always holds because the constructor accepts only a tordeVoDirectPairConfirmParams.
  /// </summary>
  public tordeVoDirectPairConfirmParams Confirm
    { get { return (tordeVoDirectPairConfirmParams) Event; } }

}

internal abstract class tordeVoDirectDevicePairPinMessage
  : tordeVoDirectEventMessage
{

  public tordeVoDirectDevicePairPinMessage(byte Id, string DevId,
    tordeVoDirectPairPinParams Pin)
    : base(Id, DevId, Pin)
  {
  }

  /// <summary>
  /// The cast holds because both derived constructors pass a tordeVoDirectPairPinParams.
  /// </summary>
  public tordeVoDirectPairPinParams Pin
    { get { return (tordeVoDirectPairPinParams) Event; } }

}

internal sealed class tordeVoDirectDevicePairDisplayPinMessage
  : tordeVoDirectDevicePairPinMessage
{

  public tordeVoDirectDevicePairDisplayPinMessage(
    string DevId,
    tordeVoDirectPairPinParams Pin)
    : base(WD_DEVICE_PAIR_DISPLAY_PIN_MESSAGE, DevId, Pin)
  {
  }

}

internal sealed class tordeVoDirectDevicePairProvidePinMessage
  : tordeVoDirectDevicePairPinMessage
{

  public tordeVoDirectDevicePairProvidePinMessage(
    string DevId,
    tordeVoDirectPairPinParams Pin)
    : base(WD_DEVICE_PAIR_PROVIDE_PIN_MESSAGE, DevId, Pin)
  {
  }

}

internal sealed class tordeVoDirectDevicePairParamsMessage
  : tordeVoDirectEventMessage
{

  public tordeVoDirectDevicePairParamsMessage(string DevId,
    tordeVoDirectPairParams Params)
    : base(WD_DEVICE_PAIR_PARAMS_MESSAGE, DevId, Params)
  {
  }

  public tordeVoDirectPairParams Params
    { get { return (tordeVoDirectPairParams) Event; } }

}

internal sealed class tordeVoDirectDevicePairCompletedMessage
  : tordeVoDirectDeviceMessage
{

  private readonly int FError;

  /// <summary>
  /// Error is stored exactly as the creator passed it.
  /// </summary>
  public tordeVoDirectDevicePairCompletedMessage(string DevId, int Error)
    : base(WD_DEVICE_PAIR_COMPLETED_MESSAGE, DevId)
  {
    FError = Error;
  }

  public int Error
    { get { return FError; } }

}

}
