/*
 * A message with no payload beyond its id, WIFI_WFD_SOCT_AP_RADIO_REMOVED, so Duplicate simply
 * builds a new instance.
 */
using wclCommon;

namespace tordeVo
{
  internal class tordeVoDirectSoftApRadioRemovedMessage : tordeVoCategoryMessage
  {
    protected override object Duplicate()
    {
      return new tordeVoDirectSoftApRadioRemovedMessage();
    }

    public tordeVoDirectSoftApRadioRemovedMessage() : base((byte)wclMessage.wclMessages.WIFI_WFD_SOCT_AP_RADIO_REMOVED)
    {
    }
  }
}
