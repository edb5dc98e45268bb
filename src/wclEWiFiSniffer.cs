/*
 * Exception subclass of wclEWiFi that only forwards its message.
 */
namespace tordeVo
{
	public class wclEWiFiSniffer : wclEWiFi
	{
		public wclEWiFiSniffer(string message) :
			base(message)
		{
		}
	}
}
