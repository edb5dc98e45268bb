/*
 * Adds a privilege step to Open by passing the newly opened handle to Helper.ElevatePrivileges; a
 * non-zero result aborts Open.
 */
using tordeVo.Api;

namespace tordeVo
{
	public abstract class wclCustomWiFiSecurableComponent : wclCustomWiFiComponent
	{
		//------------------------------------------------------------
		protected override int ElevatePrivileges()
		{
			return Helper.ElevatePrivileges(Handle);
		}

		//------------------------------------------------------------
		public wclCustomWiFiSecurableComponent()
		{
		}
	}
}
