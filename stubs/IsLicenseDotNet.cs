// Stand-in for the licensing interop and its licence server, which can't be had here.
// It always refuses: no key is valid and nothing here can make the check pass.
// Compiled into SP_Presentation through <Compile Include="..\stubs\IsLicenseDotNet.cs" />.
using System;

namespace Interop.IsLicenseDotNet
{
    /// <summary>Licence client stand-in: every check is refused.</summary>
    public class LicenseClient
    {
        /// <summary>Asks the licence server about the key; the stand-in always answers no.</summary>
        public bool ValidateLicense(string key)
        {
            return false;
        }
    }
}
