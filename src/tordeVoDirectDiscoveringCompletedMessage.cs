namespace tordeVo
{

internal sealed class tordeVoDirectDiscoveringCompletedMessage
  : tordeVoBaseMessage
{

  private readonly int FError;

  /// <summary>
  /// This message has no device id, so it derives from tordeVoBaseMessage.
  /// </summary>
  public tordeVoDirectDiscoveringCompletedMessage(int Error)
    : base(WD_DISCOVERING_COMPLETED_MESSAGE)
  {
    FError = Error;
  }

  public int Error
    { get { return FError; } }

}

}
