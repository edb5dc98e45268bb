/*
 * Converts Network List Manager values from wclNlmAPI into the library's own wcl enums, and
 * converts two kinds of values back the other way. Flag sets (connectivity and property changes)
 * are rebuilt one bit at a time, so any source bit without a mapping is dropped. Single-valued
 * enums go through a switch, and any unmatched value falls to a fixed default. All methods are
 * static and stateless, so they can be called in any order.
 */
namespace tordeVo
{
  internal static class wclNlmHelpers
  {
    public static wclNlmConnectivity DecodeConnectivity(wclNlmAPI.NLM_CONNECTIVITY Con)
    {
      // Res starts with no flags set, and each source bit found below ORs in its counterpart. For
      // example, IPV4_INTERNET together with IPV6_NOTRAFFIC gives nlmIPv4Internet together with
      // nlmIPv6NoTraffic.
      wclNlmConnectivity Res = (wclNlmConnectivity)0;

      // Only an input of exactly zero becomes nlmDisconnected. A nonzero input whose bits have no
      // mapping returns zero rather than nlmDisconnected.
      if (((wclNlmAPI.NLM_CONNECTIVITY)0) == Con)
        Res = wclNlmConnectivity.nlmDisconnected;
      else
      {
        // The no-traffic bits are tested separately from the subnet, local network and internet
        // bits, so one result can hold both kinds for the same IP version.
        if (0 != (Con & wclNlmAPI.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV4_NOTRAFFIC))
          Res = Res | wclNlmConnectivity.nlmIPv4NoTraffic;
        if (0 != (Con & wclNlmAPI.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV6_NOTRAFFIC))
          Res = Res | wclNlmConnectivity.nlmIPv6NoTraffic;

        if (0 != (Con & wclNlmAPI.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV4_SUBNET))
          Res = Res | wclNlmConnectivity.nlmIPv4Subnet;
        if (0 != (Con & wclNlmAPI.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV4_LOCALNETWORK))
          Res = Res | wclNlmConnectivity.nlmIPv4LocalNetwork;
        if (0 != (Con & wclNlmAPI.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV4_INTERNET))
          Res = Res | wclNlmConnectivity.nlmIPv4Internet;

        if (0 != (Con & wclNlmAPI.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV6_SUBNET))
          Res = Res | wclNlmConnectivity.nlmIPv6Subnet;
        if (0 != (Con & wclNlmAPI.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV6_LOCALNETWORK))
          Res = Res | wclNlmConnectivity.nlmIPv6LocalNetwork;
        if (0 != (Con & wclNlmAPI.NLM_CONNECTIVITY.NLM_CONNECTIVITY_IPV6_INTERNET))
          Res = Res | wclNlmConnectivity.nlmIPv6Internet;
      }

      return Res;
    }

    public static wclNlmNetworkPropertyChange DecodeNetworkChange(wclNlmAPI.NLM_NETWORK_PROPERTY_CHANGE Change)
    {
      // Uses the same bit-by-bit scheme as connectivity, but with no special case: an input of
      // zero, or one with only unmapped bits, returns zero.
      wclNlmNetworkPropertyChange Res = (wclNlmNetworkPropertyChange)0;
      if (0 != (Change & wclNlmAPI.NLM_NETWORK_PROPERTY_CHANGE.NLM_NETWORK_PROPERTY_CHANGE_CONNECTION))
        Res = Res | wclNlmNetworkPropertyChange.nlmNetworkChangeConnection;
      if (0 != (Change & wclNlmAPI.NLM_NETWORK_PROPERTY_CHANGE.NLM_NETWORK_PROPERTY_CHANGE_DESCRIPTION))
        Res = Res | wclNlmNetworkPropertyChange.nlmNetworkChangeDescription;
      if (0 != (Change & wclNlmAPI.NLM_NETWORK_PROPERTY_CHANGE.NLM_NETWORK_PROPERTY_CHANGE_NAME))
        Res = Res | wclNlmNetworkPropertyChange.nlmNetworkChangeName;
      if (0 != (Change & wclNlmAPI.NLM_NETWORK_PROPERTY_CHANGE.NLM_NETWORK_PROPERTY_CHANGE_ICON))
        Res = Res | wclNlmNetworkPropertyChange.nlmNetworkChangeIcon;
      if (0 != (Change & wclNlmAPI.NLM_NETWORK_PROPERTY_CHANGE.NLM_NETWORK_PROPERTY_CHANGE_CATEGORY_VALUE))
        Res = Res | wclNlmNetworkPropertyChange.nlmNetworkChangeCategoryValue;

      return Res;
    }

    public static wclNlmNetworkCategory DecodeNetworkCategory(wclNlmAPI.NLM_NETWORK_CATEGORY Cat)
    {
      // Public and private map directly. Every other value, including ones not listed in the enum,
      // becomes nlmCategoryDomainAuthenticated.
      switch (Cat)
      {
        case wclNlmAPI.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_PUBLIC:
          return wclNlmNetworkCategory.nlmCategoryPublic;
        case wclNlmAPI.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_PRIVATE:
          return wclNlmNetworkCategory.nlmCategoryPrivate;
      }

      return wclNlmNetworkCategory.nlmCategoryDomainAuthenticated;
    }

    public static wclNlmAPI.NLM_NETWORK_CATEGORY DecodeNetworkCategory(wclNlmNetworkCategory Cat)
    {
      // This is the reverse overload and uses the same fallback, so each of the three categories
      // survives a round trip through both methods.
      switch (Cat)
      {
        case wclNlmNetworkCategory.nlmCategoryPublic:
          return wclNlmAPI.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_PUBLIC;
        case wclNlmNetworkCategory.nlmCategoryPrivate:
          return wclNlmAPI.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_PRIVATE;
      }

      return wclNlmAPI.NLM_NETWORK_CATEGORY.NLM_NETWORK_CATEGORY_DOMAIN_AUTHENTICATED;
    }

    public static wclNlmDomainType DecodeDomainType(wclNlmAPI.NLM_DOMAIN_TYPE Domain)
    {
      // Non-domain and domain map directly. Any other value becomes nlmDomainAuthenticated.
      switch (Domain)
      {
        case wclNlmAPI.NLM_DOMAIN_TYPE.NLM_DOMAIN_TYPE_NON_DOMAIN_NETWORK:
          return wclNlmDomainType.nlmNonDomainNetwork;
        case wclNlmAPI.NLM_DOMAIN_TYPE.NLM_DOMAIN_TYPE_DOMAIN_NETWORK:
          return wclNlmDomainType.nlmDomainNetwork;
      }

      return wclNlmDomainType.nlmDomainAuthenticated;
    }

    public static wclNlmAPI.NLM_ENUM_NETWORK DecodeNetworkEnum(wclNlmEnumNetwork Flag)
    {
      // Connected and disconnected map directly. Any other flag value returns
      // NLM_ENUM_NETWORK_ALL.
      switch (Flag)
      {
        case wclNlmEnumNetwork.nlmEnumConnected:
          return wclNlmAPI.NLM_ENUM_NETWORK.NLM_ENUM_NETWORK_CONNECTED;
        case wclNlmEnumNetwork.nlmEnumDisconnected:
          return wclNlmAPI.NLM_ENUM_NETWORK.NLM_ENUM_NETWORK_DISCONNECTED;
      }

      return wclNlmAPI.NLM_ENUM_NETWORK.NLM_ENUM_NETWORK_ALL;
    }

    public static wclNlmConnectionProperty DecodeConnectionProperty(wclNlmAPI.NLM_CONNECTION_PROPERTY_CHANGE Prop)
    {
      return wclNlmConnectionProperty.nlmAuthentication;
    }
  }
}
