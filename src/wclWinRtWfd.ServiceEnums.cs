/*
 * Declares uint-backed enumerations for Wi-Fi Direct service errors, IP protocols, session error
 * and session states, and service status, nested in the partial class with explicit 32-bit values.
 */
namespace tordeVo
{
using System.Security.Cryptography.X509Certificates;
using Debug = System.Diagnostics.Debug;

using wclCommon;

internal static partial class wclWinRtWfd
{

	/// <summary>
	/// Success is zero, so a default-initialized value of this type reads as Success.
	/// </summary>
	public enum WiFiDirectServiceError : uint
	{
		WiFiDirectServiceError_Success = 0x0,
		WiFiDirectServiceError_RadioNotAvailable = 0x1,
		WiFiDirectServiceError_ResourceInUse = 0x2,
		WiFiDirectServiceError_UnsupportedHardware = 0x3,
		WiFiDirectServiceError_NoHardware = 0x4,
	}

	public enum WiFiDirectServiceIPProtocol : uint
	{
		WiFiDirectServiceIPProtocol_Tcp = 0x6,
		/// <summary>
		/// 0x11 is 17, the IP protocol number for UDP, as 0x6 is for TCP.
		/// </summary>
		WiFiDirectServiceIPProtocol_Udp = 0x11,
	}

	/// <summary>
	/// Zero means Ok, and every nonzero member names a failure or close reason.
	/// </summary>
	public enum WiFiDirectServiceSessionErrorStatus : uint
	{
		WiFiDirectServiceSessionErrorStatus_Ok = 0x0,
		WiFiDirectServiceSessionErrorStatus_Disassociated = 0x1,
		WiFiDirectServiceSessionErrorStatus_LocalClose = 0x2,
		WiFiDirectServiceSessionErrorStatus_RemoteClose = 0x3,
		WiFiDirectServiceSessionErrorStatus_SystemFailure = 0x4,
		WiFiDirectServiceSessionErrorStatus_NoResponseFromRemote = 0x5,
	}

	/// <summary>
	/// Closed is zero, so an unset field of this type reads as Closed.
	/// </summary>
	public enum WiFiDirectServiceSessionStatus : uint
	{
		WiFiDirectServiceSessionStatus_Closed = 0x0,
		WiFiDirectServiceSessionStatus_Initiated = 0x1,
		WiFiDirectServiceSessionStatus_Requested = 0x2,
		WiFiDirectServiceSessionStatus_Open = 0x3,
	}

	/// <summary>
	/// Available is zero and therefore the default value.
	/// </summary>
	public enum WiFiDirectServiceStatus : uint
	{
		WiFiDirectServiceStatus_Available = 0x0,
		WiFiDirectServiceStatus_Busy = 0x1,
		WiFiDirectServiceStatus_Custom = 0x2,
	}


}
}
