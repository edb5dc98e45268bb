/*
 * Exception subclass that only forwards its message to wclException.
 */
using wclCommon;

namespace tordeVo
{
	public class wclEWiFi : wclException
	{
		public wclEWiFi(string message) :
			base(message)
		{
		}

	}
}
