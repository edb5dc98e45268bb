namespace tordeVo
{
  /// <summary>
  /// Base WiFi event exception.
  /// </summary>
  public class wclEWiFiEvents : wclEWiFi
  {
    /// <summary>
    /// Class constructor.
    /// </summary>
    /// <param name="message">Message.</param>
    public wclEWiFiEvents(string message) : base(message)
    {
    }
  }

  /// <summary>
  /// Base WiFi Direct exception.
  /// </summary>
  public class wclEWiFiDirect : wclEWiFi
  {
    /// <summary>
    /// Class constructor.
    /// </summary>
    /// <param name="message">Message.</param>
    public wclEWiFiDirect(string message) : base(message)
    {
    }
  }

  /// <summary>
  /// Base WiFi NLM exception.
  /// </summary>
  public class wclEWiFiNlm : wclEWiFi
  {
    /// <summary>
    /// Class constructor.
    /// </summary>
    /// <param name="message">Message.</param>
    public wclEWiFiNlm(string message) : base(message)
    {
    }
  }
}
