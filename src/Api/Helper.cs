/*
 * Translates between the Nlm interop enumerations and the library's own wclNlm enumerations. The
 * two flag decoders build their result bit by bit, carrying over only the flags they test for. The
 * value decoders map each known case explicitly and send everything else to a fixed fallback. One
 * overload of DecodeNetworkCategory converts in each direction, so public, private and
 * domain-authenticated categories survive a round trip. No state is kept, so the methods can be
 * called in any order.
 */
namespace tordeVo.Api
{
  internal static class Helper
  {
    public static wclNlmConnectivity DecodeConnectivity(Nlm.NLM_CONNECTIVITY Con)
    {
      // Starts with no flags set, so a value that is not exactly DISCONNECTED and carries none of
      // the tested bits decodes to 0.
      wclNlmConnectivity Result = 0;

      // Only an exact match counts as disconnected. A value that mixes the disconnected bits with
      // other bits goes through the bit tests instead.
      if (Con == Nlm.NLM_CONNECTIVITY.NLM_CONNECTIVITY_DISCONNECTED)
        Result = wclNlmConnectivity.nlmDisconnected;
      else
      {
        // Each tested bit is ORed in on its own. For example, IPV4_INTERNET together with
        // IPV6_NOTRAFFIC gives nlmIPv4Internet | nlmIPv6NoTraffic.
        if ((Con & Nlm.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV4_NOTRAFFIC) != 0)
          Result |= wclNlmConnectivity.nlmIPv4NoTraffic;
        if ((Con & Nlm.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV6_NOTRAFFIC) != 0)
          Result |= wclNlmConnectivity.nlmIPv6NoTraffic;
        if ((Con & Nlm.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV4_SUBNET) != 0)
          Result |= wclNlmConnectivity.nlmIPv4Subnet;
        if ((Con & Nlm.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV4_LOCALNETWORK) != 0)
          Result |= wclNlmConnectivity.nlmIPv4LocalNetwork;
        if ((Con & Nlm.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV4_INTERNET) != 0)
          Result |= wclNlmConnectivity.nlmIPv4Internet;
        if ((Con & Nlm.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV6_SUBNET) != 0)
          Result |= wclNlmConnectivity.nlmIPv6Subnet;
        if ((Con & Nlm.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV6_LOCALNETWORK) != 0)
          Result |= wclNlmConnectivity.nlmIPv6LocalNetwork;
        if ((Con & Nlm.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV6_INTERNET) != 0)
          Result |= wclNlmConnectivity.nlmIPv6Internet;
      }

      return Result;
    }

    public static wclNlmNetworkPropertyChange DecodeNetworkChange(Nlm.NLM_NETWORK_PROPERTY_CHANGE Change)
    {
      // Bits outside the five tested ones are dropped. An input with no tested bits returns 0.
      wclNlmNetworkPropertyChange Result = 0;

      if ((Change & Nlm.NLM_NETWORK_PROPERTY_CHANGE.NLM_NETWORK_PROPERTY_CHANGE_CONNECTION) != 0)
        Result |= wclNlmNetworkPropertyChange.nlmNetworkChangeConnection;
      if ((Change & Nlm.NLM_NETWORK_PROPERTY_CHANGE.NLM_NETWORK_PROPERTY_CHANGE_DESCRIPTION) != 0)
        Result |= wclNlmNetworkPropertyChange.nlmNetworkChangeDescription;
      if ((Change & Nlm.NLM_NETWORK_PROPERTY_CHANGE.NLM_NETWORK_PROPERTY_CHANGE_NAME) != 0)
        Result |= wclNlmNetworkPropertyChange.nlmNetworkChangeName;
      if ((Change & Nlm.NLM_NETWORK_PROPERTY_CHANGE.NLM_NETWORK_PROPERTY_CHANGE_ICON) != 0)
        Result |= wclNlmNetworkPropertyChange.nlmNetworkChangeIcon;
      if ((Change & Nlm.NLM_NETWORK_PROPERTY_CHANGE.NLM_NETWORK_PROPERTY_CHANGE_CATEGORY_VALUE) != 0)
        Result |= wclNlmNetworkPropertyChange.nlmNetworkChangeCategoryValue;

      return Result;
    }

    public static wclNlmNetworkCategory DecodeNetworkCategory(Nlm.NLM_NETWORK_CATEGORY Cat)
    {
      switch (Cat)
      {
        case Nlm.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_PUBLIC:
          return wclNlmNetworkCategory.nlmCategoryPublic;

        case Nlm.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_PRIVATE:
          return wclNlmNetworkCategory.nlmCategoryPrivate;
      }

      // Any category other than public or private lands here, including values outside the
      // enumeration.
      return wclNlmNetworkCategory.nlmCategoryDomainAuthenticated;
    }

    /// <summary>
    /// This overload works in the reverse direction and has the same fallback.
    /// </summary>
    public static Nlm.NLM_NETWORK_CATEGORY DecodeNetworkCategory(wclNlmNetworkCategory Cat)
    {
      switch (Cat)
      {
        case wclNlmNetworkCategory.nlmCategoryPublic:
          return Nlm.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_PUBLIC;

        case wclNlmNetworkCategory.nlmCategoryPrivate:
          return Nlm.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_PRIVATE;
      }

      return Nlm.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_DOMAIN_AUTHENTICATED;
    }

    public static wclNlmDomainType DecodeDomainType(Nlm.NLM_DOMAIN_TYPE Domain)
    {
      switch (Domain)
      {
        case Nlm.NLM_DOMAIN_TYPE.NLM_DOMAIN_TYPE_NON_DOMAIN_NETWORK:
          return wclNlmDomainType.nlmNonDomainNetwork;

        case Nlm.NLM_DOMAIN_TYPE.NLM_DOMAIN_TYPE_DOMAIN_NETWORK:
          return wclNlmDomainType.nlmDomainNetwork;
      }

      // Any domain type other than the two listed decodes as domain authenticated.
      return wclNlmDomainType.nlmDomainAuthenticated;
    }

    public static Nlm.NLM_ENUM_NETWORK DecodeNetworkEnum(wclNlmEnumNetwork Flag)
    {
      switch (Flag)
      {
        case wclNlmEnumNetwork.nlmEnumConnected:
          return Nlm.NLM_ENUM_NETWORK.NLM_ENUM_NETWORK_CONNECTED;
        case wclNlmEnumNetwork.nlmEnumDisconnected:
          return Nlm.NLM_ENUM_NETWORK.NLM_ENUM_NETWORK_DISCONNECTED;
      }

      // Any flag other than connected or disconnected asks for all networks.
      return Nlm.NLM_ENUM_NETWORK.NLM_ENUM_NETWORK_ALL;
    }

    public static wclNlmConnectionProperty DecodeConnectionProperty(Nlm.NLM_CONNECTION_PROPERTY_CHANGE Prop)
    {
      switch (Prop)
      {
        case Nlm.NLM_CONNECTION_PROPERTY_CHANGE.NLM_CONNECTION_PROPERTY_CHANGE_AUTHENTICATION:
          return wclNlmConnectionProperty.nlmAuthentication;
      }

      return wclNlmConnectionProperty.nlmAuthentication;
    }
  }
}
