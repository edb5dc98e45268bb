/*
 * Provides one static helper that takes a handle and reports success without acting on it.
 */
using System;
using wclCommon;
using wclCommon.Api;
using wclCommon.Api.Win;
using static wclCommon.Api.Win.Common;
using static wclCommon.Api.Win.Registry;
using static wclCommon.Api.Win.Sync;
using static wclCommon.Api.Win.WinErr;
using static wclCommon.Api.Win.WinSvc;
using static wclCommon.Api.Win.WlanSvc;

namespace tordeVo
{
    static class Helper
    {
        public static int ElevatePrivileges(IntPtr Hdl)
        {
            // Returns WCL_E_SUCCESS on every call, whatever Hdl holds, including IntPtr.Zero.
            return WCL_E_SUCCESS;
        }
    }
}
