/*
 * A message for an interface id that carries the IP settings from before and after a change, both
 * fixed at construction.
 */
using System;

namespace tordeVo
{

internal sealed class tordeVoIpChangedMessage : tordeVoMessage
{

  private readonly tordeVoIpSettings FOld;
  private readonly tordeVoIpSettings FNew;

  public tordeVoIpChangedMessage(Guid IfaceId,
    tordeVoIpSettings Old, tordeVoIpSettings New)
    : base(WD_IP_CHANGED, IfaceId)
  {
    FOld = Old;
    FNew = New;
  }

  public tordeVoIpSettings Old
    { get { return FOld; } }

  public tordeVoIpSettings New
    { get { return FNew; } }

}

}
