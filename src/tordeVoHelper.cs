/*
 * Holds ElevatePrivileges, which returns 0 for any handle and never reads it.
 */
using System;

namespace tordeVo
{
  internal static class tordeVoHelper
  {
    public static int ElevatePrivileges(IntPtr Hdl)
    {
      return 0;
    }
  }
}
