/*
 * Handler signature that receives the sender and a device name string.
 */
using wclCommon;
using static tordeVo.Api.WinRtWfd;

namespace tordeVo
{
  public delegate void tordeVoSoftAPDevceConnectedEvent(object Sender, string DeviceName);
}
