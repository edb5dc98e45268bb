// Stand-in for Windows.Security.Credentials.PasswordCredential: a password the library writes and
// reads back (the legacy settings of a Wi-Fi Direct advertisement hold one as their passphrase).
using System;
using wclCommon.Api.Win;

namespace Windows
{
    internal sealed class PasswordCredential : RtObject, Rt.IPasswordCredential
    {
        private string FPassword = "";

        public int get_Password(out IntPtr value)
        {
            lock (this)
                value = Rt.CreateHString(FPassword);
            return 0;
        }

        public int put_Password(IntPtr value)
        {
            lock (this)
                FPassword = Rt.HStringToString(value);
            return 0;
        }

        // The password is held here already; there is no vault to read it from.
        public int RetrievePassword()
        {
            return 0;
        }
    }
}
