using wclCommon;
using wclWinRtWfd;

namespace tordeVo
{
  /// <summary>
  /// Receives only the connected peer's name, not its device handle.
  /// </summary>
  public delegate void tordeVoSoftAPDevceConnectedEvent(object Sender, string DeviceName);
}
