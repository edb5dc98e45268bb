/*
 * Defines five UInt32-backed enumerations in the partial WinRtWfd class, for service errors, IP
 * protocols, session error status, session status and service status. Each member is
 * UInt32.MinValue plus an offset, and UInt32.MinValue is zero, so every member's value equals its
 * offset.
 */
using System;

namespace tordeVo.Api
{
    internal static partial class WinRtWfd
    {
        /// <summary>
        /// Success is 0 and the failure codes run from 1 upward, so comparing against zero
        /// separates success from every listed error.
        /// </summary>
        public enum WiFiDirectServiceError : UInt32
        {
            WiFiDirectServiceError_Success = UInt32.MinValue + 0,
            WiFiDirectServiceError_RadioNotAvailable = UInt32.MinValue + 1,
            WiFiDirectServiceError_ResourceInUse = UInt32.MinValue + 2,
            WiFiDirectServiceError_UnsupportedHardware = UInt32.MinValue + 3,
            WiFiDirectServiceError_NoHardware = UInt32.MinValue + 4
        }

        /// <summary>
        /// These are the IP protocol numbers for TCP (6) and UDP (17), which is why the values are
        /// not consecutive.
        /// </summary>
        public enum WiFiDirectServiceIPProtocol : UInt32
        {
            WiFiDirectServiceIPProtocol_Tcp = UInt32.MinValue + 6,
            WiFiDirectServiceIPProtocol_Udp = UInt32.MinValue + 17
        }

        public enum WiFiDirectServiceSessionErrorStatus : UInt32
        {
            WiFiDirectServiceSessionErrorStatus_Ok = UInt32.MinValue + 0,
            WiFiDirectServiceSessionErrorStatus_Disassociated = UInt32.MinValue + 1,
            WiFiDirectServiceSessionErrorStatus_LocalClose = UInt32.MinValue + 2,
            WiFiDirectServiceSessionErrorStatus_RemoteClose = UInt32.MinValue + 3,
            WiFiDirectServiceSessionErrorStatus_SystemFailure = UInt32.MinValue + 4,
            WiFiDirectServiceSessionErrorStatus_NoResponseFromRemote = UInt32.MinValue + 5
        }

        /// <summary>
        /// Closed is 0, so a default-initialized value of this type reads as Closed.
        /// </summary>
        public enum WiFiDirectServiceSessionStatus : UInt32
        {
            WiFiDirectServiceSessionStatus_Closed = UInt32.MinValue + 0,
            WiFiDirectServiceSessionStatus_Initiated = UInt32.MinValue + 1,
            WiFiDirectServiceSessionStatus_Requested = UInt32.MinValue + 2,
            WiFiDirectServiceSessionStatus_Open = UInt32.MinValue + 3
        }

        /// <summary>
        /// Available is 0, so a default value of this type reads as Available.
        /// </summary>
        public enum WiFiDirectServiceStatus : UInt32
        {
            WiFiDirectServiceStatus_Available = UInt32.MinValue + 0,
            WiFiDirectServiceStatus_Busy = UInt32.MinValue + 1,
            WiFiDirectServiceStatus_Custom = UInt32.MinValue + 2
        }

    }
}
